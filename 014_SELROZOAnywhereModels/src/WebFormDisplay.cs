/*
 * Field display modes, 0 to 4; HideBlank aliases HideWhenBlank, and None is the default.
 */
namespace SELROZO.Anywhere.Models
{
    public enum WebFormDisplay
    {
        None = 0,
        Visible = 1,
        Encrypted = 2,
        Hidden = 3,
        HideWhenBlank = 4,
        HideBlank = HideWhenBlank
    }
}
