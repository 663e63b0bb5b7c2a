/*
 * Builds the settings page's side menu from three entries, Home, Watchlist and General, binds them
 * to the list view with a tap handler and a selection, then passes to the base page's setup.
 */
using SELROZO.Anywhere.ViewModels.Models;
using SELROZO.Anywhere.Common.Cards;
using SELROZO.Anywhere.Common.Converters;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Common.Views;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.ViewModels;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Xaml;
using static SELROZO.Anywhere.Models.Enums;

namespace SELROZO.Anywhere.Views
{
    /// <summary>
    /// A settings class that initializes the form associated with it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Settings : BaseContentPage<SettingsViewModel>
    {
        /// <inheritdoc/>
        protected override void SetupViewCells(out List<SideMenuModel> sideMenu)
        {
            sideMenu = new List<SideMenuModel> {
            {
                new SideMenuModel
                {
                    // Each entry is identified only by its navigation tag cast to an int.
                    MenuId = (int)NavigationTags.Home
                }
            },   new SideMenuModel
                {
                    MenuId = (int)NavigationTags.Watchlist
                }
        , new SideMenuModel
                {
                    MenuId = (int)NavigationTags.General
                }
        };
            listView.ItemsSource = sideMenu;

            listView.ItemTapped += ListView_ItemTapped;
            // FirstOrDefault yields null when no entry reports IsSelected, leaving the list
            // unselected.
            listView.SelectedItem = sideMenu.FirstOrDefault(c => c.IsSelected);

            // Since sideMenu is an out parameter, the base call assigns it again, so the caller
            // gets the base's value while the list view keeps this list.
            base.SetupViewCells(out sideMenu);
        }
    }
}
