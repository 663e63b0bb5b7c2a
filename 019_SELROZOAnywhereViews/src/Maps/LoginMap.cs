/*
 * Implements INavigationMapper with an empty Register, so this mapper registers nothing.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Views.Modals;

namespace SELROZO.Anywhere.Views.Maps
{
    public class LoginMap : INavigationMapper
    {
        public void Register()
        {
        }
    }
}
