// Stand-in for Telerik UI for Xamarin, RadSideDrawer (not served by any registry here): main content, and drawer
// content shown over it while IsOpen.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    [ContentProperty(nameof(MainContent))]
    public class RadSideDrawer : Grid
    {
        public static readonly BindableProperty MainContentProperty = BindableProperty.Create(nameof(MainContent), typeof(View), typeof(RadSideDrawer), null, propertyChanged: (b, o, n) => ((RadSideDrawer)b).Build());
        public static readonly BindableProperty DrawerContentProperty = BindableProperty.Create(nameof(DrawerContent), typeof(View), typeof(RadSideDrawer), null, propertyChanged: (b, o, n) => ((RadSideDrawer)b).Build());
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadSideDrawer), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((RadSideDrawer)b).Build());

        public View MainContent { get => (View)GetValue(MainContentProperty); set => SetValue(MainContentProperty, value); }
        public View DrawerContent { get => (View)GetValue(DrawerContentProperty); set => SetValue(DrawerContentProperty, value); }
        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

        /// <summary>
        /// The drawer content sits in the same grid cell, on top of the main content, and each
        /// change rebuilds both children. Telerik's drawer slides in from a side.
        /// </summary>
        private void Build()
        {
            Children.Clear();
            if (MainContent != null)
                Children.Add(MainContent);
            if (DrawerContent != null)
            {
                DrawerContent.IsVisible = IsOpen;
                Children.Add(DrawerContent);
            }
        }
    }
}
