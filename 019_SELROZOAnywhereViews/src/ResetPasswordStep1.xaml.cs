/*
 * On tablets only, sets ContentStack's padding from screen shape, with wider side padding in
 * landscape. It is applied on each size allocation by comparing width with height, and again when
 * the page's orientation-changed event fires.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResetPasswordStep1 : BaseContentPage<ResetPasswordStep1ViewModel>
    {
        /// <summary>
        /// Landscape pads 250 units left and right, portrait 150; both pad 100 top and bottom.
        /// </summary>
        private readonly Thickness _landscapeThickness = new Thickness(250, 100, 250, 100);
        private readonly Thickness _portraitThickness = new Thickness(150, 100, 150, 100);

        public ResetPasswordStep1()
        {
            InitializeComponent();
            OnOrientationChanged += CustomOnOrientationChanged;

        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (Device.Idiom != TargetIdiom.Tablet) return;

            // A square size, where width equals height, gets portrait padding.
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
            if (Device.Idiom != TargetIdiom.Tablet) return;

            // Any orientation other than Horizontal gets portrait padding.
            if (e.Orientation == DeviceOrientation.Horizontal)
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
