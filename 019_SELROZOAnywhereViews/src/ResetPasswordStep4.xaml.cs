/*
 * Sets the side padding of the page's content stack on non-phone devices, choosing a wider fixed
 * thickness in landscape and a narrower one otherwise, both when the page is resized and when an
 * orientation change is reported.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Common.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResetPasswordStep4 : BaseContentPage<ResetPasswordStep4ViewModel>
    {
        /// <summary>
        /// Landscape adds 100 units to each horizontal side compared with portrait, while top and
        /// bottom stay at 100.
        /// </summary>
        private readonly Thickness _landscapeThickness = new Thickness(250, 100, 250, 100);
        private readonly Thickness _portraitThickness = new Thickness(150, 100, 150, 100);

        public ResetPasswordStep4()
        {
            InitializeComponent();
            // Padding is also updated from the reported orientation, not only from size
            // allocation.
            OnOrientationChanged += CustomOnOrientationChanged;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Phones return early, so their padding stays as the XAML sets it.
            if (Device.Idiom == TargetIdiom.Phone)
                return;

            // A square size, where width equals height, gets the portrait padding.
            if (width > height)
            {
                ContentStack.Padding = _landscapeThickness;
            }
            else
            {
                ContentStack.Padding = _portraitThickness;
            }
        }

        private void CustomOnOrientationChanged(object sender, DeviceOrientationEventArgs e)
        {
            if (Device.Idiom == TargetIdiom.Phone)
                return;

            // Any orientation other than Landscape gets the portrait padding.
            if (e.Orientation == DeviceOrientation.Landscape)
            {
                ContentStack.Padding = _landscapeThickness;
            }
            else
            {
                ContentStack.Padding = _portraitThickness;
            }
        }
    }
}
