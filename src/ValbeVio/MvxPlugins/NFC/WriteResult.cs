/*
 * Outcome of a tag write; success means a tag was set, with a failure reason otherwise.
 */
namespace ValbeVio.MvxPlugins.NFC
{
    public class WriteResult
    {
        public bool DidSucceed
        {
            get { return NFCTag != null; }
        }
        public NFCTag NFCTag { get; set; }
        public FailureReasons ReasonForFailure { get; set; }
    }
}
