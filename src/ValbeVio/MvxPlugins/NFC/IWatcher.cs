namespace ValbeVio.MvxPlugins.NFC
{
    /// <summary>
    /// Lets tags reach the app while it is in front.
    /// </summary>
    public interface IWatcher
    {
        bool Start();
        void Stop();
    }
}
