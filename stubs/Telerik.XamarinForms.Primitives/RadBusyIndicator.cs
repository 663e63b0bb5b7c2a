// Stand-in for Telerik UI for Xamarin, RadBusyIndicator (not served by any registry here): shows its Content while
// not busy, and while busy its BusyContentTemplate (or a plain one) presenting AnimationContent and BusyContent.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum AnimationType
    {
        Animation1, Animation2, Animation3, Animation4, Animation5, Animation6, Animation7, Animation8, Animation9, Animation10
    }

    [ContentProperty(nameof(Content))]
    public class RadBusyIndicator : Grid
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(RadBusyIndicator), null, propertyChanged: (b, o, n) => ((RadBusyIndicator)b).OnContentChanged((View)o, (View)n));
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(RadBusyIndicator), false, propertyChanged: (b, o, n) => ((RadBusyIndicator)b).UpdateState());
        public static readonly BindableProperty BusyContentProperty = BindableProperty.Create(nameof(BusyContent), typeof(object), typeof(RadBusyIndicator), null);
        public static readonly BindableProperty BusyContentTemplateProperty = BindableProperty.Create(nameof(BusyContentTemplate), typeof(ControlTemplate), typeof(RadBusyIndicator), null, propertyChanged: (b, o, n) => ((RadBusyIndicator)b).UpdateState());
        public static readonly BindableProperty AnimationTypeProperty = BindableProperty.Create(nameof(AnimationType), typeof(AnimationType), typeof(RadBusyIndicator), AnimationType.Animation1);
        public static readonly BindableProperty AnimationContentColorProperty = BindableProperty.Create(nameof(AnimationContentColor), typeof(Color), typeof(RadBusyIndicator), Color.Default);
        public static readonly BindableProperty AnimationContentWidthRequestProperty = BindableProperty.Create(nameof(AnimationContentWidthRequest), typeof(double), typeof(RadBusyIndicator), -1d);
        public static readonly BindableProperty AnimationContentHeightRequestProperty = BindableProperty.Create(nameof(AnimationContentHeightRequest), typeof(double), typeof(RadBusyIndicator), -1d);

        private readonly ContentView _busyView = new BusyPresenter();

        public RadBusyIndicator()
        {
            // AnimationType is only stored in this stub, and the busy view always holds a platform
            // ActivityIndicator. Telerik instead draws whichever of its built-in animations
            // AnimationType selects.
            var animation = new ActivityIndicator { IsRunning = true };
            animation.SetBinding(ActivityIndicator.ColorProperty, new Binding(nameof(AnimationContentColor), source: this));
            animation.SetBinding(WidthRequestProperty, new Binding(nameof(AnimationContentWidthRequest), source: this));
            animation.SetBinding(HeightRequestProperty, new Binding(nameof(AnimationContentHeightRequest), source: this));
            _busyView.SetValue(BusyPresenter.AnimationContentProperty, animation);
            _busyView.SetBinding(BusyPresenter.BusyContentProperty, new Binding(nameof(BusyContent), source: this));
            Children.Add(_busyView);
            UpdateState();
        }

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public object BusyContent { get => GetValue(BusyContentProperty); set => SetValue(BusyContentProperty, value); }
        public ControlTemplate BusyContentTemplate { get => (ControlTemplate)GetValue(BusyContentTemplateProperty); set => SetValue(BusyContentTemplateProperty, value); }
        public AnimationType AnimationType { get => (AnimationType)GetValue(AnimationTypeProperty); set => SetValue(AnimationTypeProperty, value); }
        public Color AnimationContentColor { get => (Color)GetValue(AnimationContentColorProperty); set => SetValue(AnimationContentColorProperty, value); }
        public double AnimationContentWidthRequest { get => (double)GetValue(AnimationContentWidthRequestProperty); set => SetValue(AnimationContentWidthRequestProperty, value); }
        public double AnimationContentHeightRequest { get => (double)GetValue(AnimationContentHeightRequestProperty); set => SetValue(AnimationContentHeightRequestProperty, value); }

        private void OnContentChanged(View oldContent, View newContent)
        {
            if (oldContent != null)
                Children.Remove(oldContent);
            if (newContent != null)
                Children.Insert(0, newContent);
            UpdateState();
        }

        private void UpdateState()
        {
            if (Content != null)
                Content.IsVisible = !IsBusy;
            _busyView.ControlTemplate = IsBusy ? BusyContentTemplate ?? DefaultBusyTemplate : null;
            _busyView.IsVisible = IsBusy;
        }

        private static readonly ControlTemplate DefaultBusyTemplate = new ControlTemplate(() =>
        {
            var animation = new ContentPresenter();
            animation.SetBinding(ContentPresenter.ContentProperty, new Binding("AnimationContent", source: RelativeBindingSource.TemplatedParent));
            var busy = new ContentPresenter { HorizontalOptions = LayoutOptions.Center };
            busy.SetBinding(ContentPresenter.ContentProperty, new Binding("BusyContent", source: RelativeBindingSource.TemplatedParent));
            return new StackLayout { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, Children = { animation, busy } };
        });

        // The templated parent of the busy template: what its TemplateBindings (AnimationContent, BusyContent) read.
        private class BusyPresenter : ContentView
        {
            public static readonly BindableProperty AnimationContentProperty = BindableProperty.Create("AnimationContent", typeof(View), typeof(BusyPresenter), null);
            public static readonly BindableProperty BusyContentProperty = BindableProperty.Create("BusyContent", typeof(object), typeof(BusyPresenter), null);
            public View AnimationContent => (View)GetValue(AnimationContentProperty);
            public object BusyContent => GetValue(BusyContentProperty);
        }
    }
}
