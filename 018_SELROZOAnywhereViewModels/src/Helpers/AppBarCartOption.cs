/*
 * An app bar button that also carries a badge count, which raises change notifications when set.
 */
namespace SELROZO.Anywhere.ViewModels.Helpers
{
    public class AppBarCartOption : AppBarButtonOption
    {
        private int _badgeCount;

        public int BadgeCount
        {
            get => _badgeCount;
            set => SetProperty(ref _badgeCount, value);
        }
    }
}
