/*
 * A flyout menu entry that turns its navigation type into a Shell route string. The leading "///"
 * makes each route absolute from the Shell root.
 */
using System;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class NavigationMenuItem : Notifier
    {
        public MenuNavigationType MenuNavigationType { get; set; }

        public string MenuName { get; set; }

        public Type ViewModelType { get; set; }

        public string Route
        {
            get
            {
                // Only the four listed types get their own page. Any other value falls back to the
                // bare flyout route.
                switch (MenuNavigationType)
                {
                    case MenuNavigationType.Products:
                        return "///MainFlyout/Store";

                    case MenuNavigationType.Invoices:
                        return "///MainFlyout/Invoices";

                    case MenuNavigationType.MealPayments:
                        return "///MainFlyout/Meals";

                    case MenuNavigationType.PayInPerson:
                        return "///MainFlyout/InPerson";

                    default: return "///MainFlyout";
                }
            }
        }
    }
}
