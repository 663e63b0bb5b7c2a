// Stand-in for Telerik UI for Xamarin, RadExpander (not served by any registry here): a header that a tap toggles,
// and content shown while expanded.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    [ContentProperty(nameof(Content))]
    public class RadExpander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(RadExpander), null, propertyChanged: (b, o, n) => ((RadExpander)b).Build());
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(RadExpander), null, propertyChanged: (b, o, n) => ((RadExpander)b).Build());
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(RadExpander), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((RadExpander)b).Build());

        private readonly TapGestureRecognizer _headerTap;

        public RadExpander()
        {
            Spacing = 0;
            _headerTap = new TapGestureRecognizer { Command = new Command(() => IsExpanded = !IsExpanded) };
        }

        public View Header { get => (View)GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }

        private void Build()
        {
            Children.Clear();
            if (Header != null)
            {
                if (!Header.GestureRecognizers.Contains(_headerTap))
                    Header.GestureRecognizers.Add(_headerTap);
                Children.Add(Header);
            }
            if (Content != null)
            {
                Content.IsVisible = IsExpanded;
                Children.Add(Content);
            }
        }
    }

    /// <summary>
    /// This stub's ExpanderHeader is an empty ContentView, so a header shows only the content
    /// placed in it. Telerik's ExpanderHeader also draws an expand/collapse indicator.
    /// </summary>
    public class ExpanderHeader : ContentView
    {
    }
}
