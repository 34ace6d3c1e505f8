namespace ValbeVio.MvxPlugins.NFC
{
    /// <summary>
    /// Why a tag could not be written.
    /// </summary>
    public enum FailureReasons
    {
        Unknown,
        TagReadOnly,
        TagTooSmall
    }
}
