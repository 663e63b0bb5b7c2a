/*
 * Defines a compiled-XAML content view that exposes two two-way bindable properties, the ticket
 * button's text and whether that button is shown, for bound pages to set.
 */
using Telerik.XamarinForms.Common.Data;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentMealPaymentView : ContentView
    {
        /// <summary>
        /// The two-way default also writes changes made inside the view back to the bound source;
        /// unset, the text is "Add To Cart".
        /// </summary>
        public static readonly BindableProperty TicketButtonTextProperty =
            BindableProperty.Create(
                propertyName: nameof(TicketButtonText),
                returnType: typeof(string),
                declaringType: typeof(StudentMealPaymentView),
                defaultValue: "Add To Cart",
                defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Defaults to true, so the ticket button starts visible until a binding or setter supplies
        /// false.
        /// </summary>
        public static readonly BindableProperty ShowTicketButtonProperty =
            BindableProperty.Create(
                propertyName: nameof(ShowTicketButton),
                returnType: typeof(bool),
                declaringType: typeof(StudentMealPaymentView),
                defaultValue: true,
                defaultBindingMode: BindingMode.TwoWay);
    }
}
