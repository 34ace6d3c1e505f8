/*
 * Maps MvvmCross trace levels onto Android log calls: errors and warnings go to their own log
 * levels, every other level goes to debug, and tag and message pass through as given.
 */
using Android.Util;
using Cirrious.CrossCore.Platform;

namespace gardaRel.Droid
{
    /// <summary>
    /// Writes MvvmCross's trace to Android's log.
    /// </summary>
    public class DebugTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, string message)
        {
            switch (level)
            {
                case MvxTraceLevel.Error:
                    Log.Error(tag, message);
                    break;
                case MvxTraceLevel.Warning:
                    Log.Warn(tag, message);
                    break;
                default:
                    Log.Debug(tag, message);
                    break;
            }
        }
    }
}
