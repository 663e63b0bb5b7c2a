using System.Linq;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class StudentMealPaymentView : ContentView
    {
        /// <summary>
        /// Gets or sets the ticket button text.
        /// </summary>
        public string TicketButtonText
        {
            get => (string)GetValue(TicketButtonTextProperty); 
            set => SetValue(TicketButtonTextProperty, value);
        } 

        /// <summary>
        /// Gets or sets a value indicating whether the ticket button is visible [show ticket button].
        /// </summary>
        public bool ShowTicketButton
        {
            get => (bool) GetValue(ShowTicketButtonProperty);
            set => SetValue(ShowTicketButtonProperty, value);
        } 

        public StudentMealPaymentView()
        {
            InitializeComponent();
            MealAmountList.ItemTemplate = new TemplateSelectors.MealAmountTemplateSelector
            {
                FixedMealAmountTemplate = new DataTemplate(CreateAmountTemplateCell),
                CustomMealAmountTemplate = new DataTemplate(CreateOtherAmountCell)
            };
        } 

        /// <summary>
        /// Invoked whenever the Xamarin layout Parent property is set.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();

            // Both values are copied once, when the parent is set, so later changes reach the
            // button only after re-parenting.
            TicketButton.Text = TicketButtonText;
            TicketButton.IsVisible = ShowTicketButton;
        }

        /// <summary>
        /// Prevents the popup from taking focus.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void MinMaxPopup_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only non-public instance properties named "Focusable" on the sender's runtime type
            // are matched; none found leaves it untouched, more than one throws.
            var property = sender.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SingleOrDefault(pi => pi.Name == "Focusable");
            // Resetting on every property change keeps the popup unfocusable even if another
            // change turns it back on.
            property?.SetValue(sender, false);
        }

        /// <summary>
        /// Called when [size allocated].
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // This runs on every size allocation, not only rotation, and reads the parent's
            // binding context; without a parent or that view model nothing runs.
            if (Parent?.BindingContext is StudentMealPaymentViewModelBase vm && vm.DeviceOrientationChangedCommand.CanExecute(null))
            {
                vm.DeviceOrientationChangedCommand.Execute(null);
            }
        }
    }
}
