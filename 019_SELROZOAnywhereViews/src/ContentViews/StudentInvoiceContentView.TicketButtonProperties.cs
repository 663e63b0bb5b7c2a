/*
 * Declares two bindable properties for the invoice view, a ticket button's text and a flag for
 * showing it, and builds the view's XAML content in the constructor.
 */
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentInvoiceContentView
    {
        /// <summary>
        /// Static, so it is registered once for the type; each instance keeps its own value and
        /// falls back to the default text.
        /// </summary>
        public static readonly BindableProperty TicketButtonTextProperty = 
            BindableProperty.Create(nameof(TicketButtonText), typeof(string), typeof(StudentInvoiceContentView), defaultValue: "Add To Cart");

        /// <summary>
        /// Defaults to true, so views that never set it get the flag on.
        /// </summary>
        public static readonly BindableProperty ShowTicketButtonProperty = 
            BindableProperty.Create(nameof(ShowTicketButton), typeof(bool), typeof(StudentInvoiceContentView), defaultValue: true);

        public StudentInvoiceContentView()
        {
            // Loads the compiled XAML; named elements can be used only after this call.
            InitializeComponent();
        }
    }
}
