/*
 * Extends IDevice with the platform's own Bluetooth device object, typed T.
 */
namespace CALNOREN.Card.Reader.Core.Interfaces
{
    public interface IBluetoothDevice<out T> : IDevice
    {
        T BluetoothDevice { get; }
    }
}
