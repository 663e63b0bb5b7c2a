/*
 * Four rotations, with Normal = 0 as the default; ICommandBuilder also uses them for page-mode
 * rotation.
 */
namespace ElviVanWrapper
{
    public enum BitmapConverterRotation
    {
        Normal,
        Right90,
        Left90,
        Rotate180
    }
}
