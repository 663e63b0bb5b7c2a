/*
 * Code-behind for the password reset start page that, on non-phone idioms, sets ContentStack's
 * side padding by orientation, both on resize and on the page's orientation event.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class ResetPasswordStart : BaseContentPage<ViewModels.ResetPasswordStartViewModel>
    {
        /// <summary>
        /// Landscape uses 250 units left and right against 150 in portrait; top and bottom stay
        /// 100.
        /// </summary>
        private readonly Thickness _landscapeThickness = new Thickness(250.0, 100.0, 250.0, 100.0);
        private readonly Thickness _portraitThickness = new Thickness(150.0, 100.0, 150.0, 100.0);

        public ResetPasswordStart()
        {
            InitializeComponent();
            OnOrientationChanged += CustomOnOrientationChanged;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Phones keep the padding set in XAML.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                return;
            }

            // A square size counts as portrait, so 800 by 800 gets 150 side padding.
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
            {
                return;
            }

            // Any orientation other than Landscape falls through to portrait padding.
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
