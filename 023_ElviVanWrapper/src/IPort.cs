/*
 * Declares a port contract: WritePort takes part of a byte buffer, and the checked-block and
 * status calls return IPrinterStatus.
 */
namespace ElviVanWrapper
{
    public interface IPort
    {
        int EndCheckedBlockTimeoutMillis { get; set; }
        string PortName { get; }
        string PortSettings { get; }

        IPrinterStatus BeginCheckedBlock();
        IPrinterStatus EndCheckedBlock();
        IPrinterStatus GetParsedStatus();
        int WritePort(byte[] writeBuffer, int offSet, int size);
    }
}
