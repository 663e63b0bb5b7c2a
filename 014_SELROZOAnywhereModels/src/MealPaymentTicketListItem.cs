/*
 * A meal-payment line on a ticket list. It reuses the base ticket item, shows the student's full
 * name as its description and a fixed default meal image, and hides the quantity. Two items count
 * as equal when they belong to the same student.
 */
using System;
using SELROZO.Anywhere.Core.Interfaces;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Models
{
    public class MealPaymentTicketListItem : TicketListItem, IParameter, IEquatable<MealPaymentTicketListItem>
    {
        public const string ParameterKey = "MealPaymentTicketListItem";

        public override string Description => Student?.FullName;

        public override string Group => "Meals";

        public override bool ShowQuantity => false;

        public override ImageSource ImageSource => ImageSource.FromFile("DefaultMealImage");

        public override string Key => ParameterKey;

        public override bool Equals(object other)
        {
            return other is MealPaymentTicketListItem item && Equals(item);
        }

        public bool Equals(MealPaymentTicketListItem other)
        {
            // Equality rests only on StudentKey. If the other item has no student or no key the
            // result is false. A missing key on this item is compared as an empty string.
            return other.Student?.StudentKey?.Equals(Student?.StudentKey ?? string.Empty) ?? false;
        }
    }
}
