namespace ValbeVio.MvxPlugins.NFC
{
    /// <summary>
    /// Whether the device can read and write NFC tags.
    /// </summary>
    public interface INFC
    {
        bool IsSupported { get; }
    }
}
