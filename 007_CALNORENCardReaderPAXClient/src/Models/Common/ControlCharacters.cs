namespace CALNOREN.Card.Reader.PAX.Client.Models.Common
{
    public enum ControlCharacters : byte
    {
        STX = 0x02,  // Start of communication
        ETX = 0x03,  // End of communication
        EOT = 0x04,  // Communication is finished
        ENQ = 0x05,  // Waiting for message
        ACK = 0x06,  // Message received
        NAK = 0x15,  // Message not-received
        FS = 0x1C,   // File Seperator
        GS = 0x1D,   // Group Seperator
        US = 0x1F,   // Unit Seperator
    }
}
