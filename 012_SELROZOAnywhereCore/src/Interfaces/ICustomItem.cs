/*
 * Item contract with hidden and visible flags, a font icon string, and a type setter that takes
 * any object.
 */
namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface ICustomItem
    {
        bool IsHidden { get; set; }

        bool IsVisible { get; set; }

        void SetType(object val);

        string FontIcon { get; set; }
    }
}
