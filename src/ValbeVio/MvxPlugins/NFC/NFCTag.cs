/*
 * Holds only the identifier string of an NFC tag.
 */
namespace ValbeVio.MvxPlugins.NFC
{
    public class NFCTag
    {
        public string Id { get; set; }
    }
}
