// NdefLibrary stand-in (outside code that no registry here serves): the NdefMessage members that
// gardaRel's NFC code calls, kept as the message's raw bytes.
namespace NdefLibrary.Ndef
{
    /// <summary>
    /// An NDEF message as the bytes that a tag holds.
    /// </summary>
    public class NdefMessage
    {
        private byte[] _bytes = new byte[0];

        public static NdefMessage FromByteArray(byte[] rawMessage)
        {
            return new NdefMessage { _bytes = rawMessage ?? new byte[0] };
        }

        public byte[] ToByteArray()
        {
            return _bytes;
        }
    }
}
