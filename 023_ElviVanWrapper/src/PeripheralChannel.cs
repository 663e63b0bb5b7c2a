/*
 * Declares two enums: Pdf417Level, from ECC0 = 0 to ECC8 = 8, and PeripheralChannel, with No1 = 0
 * and No2 = 1.
 */
namespace ElviVanWrapper
{
    public enum Pdf417Level
    {
        ECC0,
        ECC1,
        ECC2,
        ECC3,
        ECC4,
        ECC5,
        ECC6,
        ECC7,
        ECC8
    }
    public enum PeripheralChannel
    {
        No1,
        No2
    }
}
