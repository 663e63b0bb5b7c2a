/*
 * Adds nothing to AppBarButtonOption; the type alone distinguishes this option.
 */
namespace SELROZO.Anywhere.ViewModels.Helpers
{
    public class AppBarDrawerOption : AppBarButtonOption
    {

    }
}
