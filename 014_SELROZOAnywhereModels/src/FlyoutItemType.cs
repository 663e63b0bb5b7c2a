/*
 * Flyout item kinds; MainFlyout is the only member, fixed at zero.
 */
namespace SELROZO.Anywhere.Models
{
    public enum FlyoutItemType
    {
        MainFlyout = 0
    }
}
