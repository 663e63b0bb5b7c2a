// Stand-in for Telerik UI for Xamarin, RadArcGauge and its scales and fills (not served by any registry here): a
// gauge that holds its scales (bound to its binding context) and shows their annotation content.
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input.NumericInput
{
    public enum GaugePlacement
    {
        Inside,
        Center,
        Outside
    }

    public class RadArcGauge : StackLayout
    {
        public RadArcGauge()
        {
            Scales.CollectionChanged += (s, e) =>
            {
                foreach (ArcScale scale in e.NewItems ?? Array.Empty<ArcScale>())
                {
                    SetInheritedBindingContext(scale, BindingContext);
                    if (scale.AnnotationContent != null)
                        Children.Add(scale.AnnotationContent);
                }
            };
        }

        public ObservableCollection<ArcScale> Scales { get; } = new ObservableCollection<ArcScale>();
        public double MinimumAngle { get; set; }
        public double MaximumAngle { get; set; }
        public bool IsAnimated { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var scale in Scales)
                SetInheritedBindingContext(scale, BindingContext);
        }
    }

    public class ArcScale : BindableObject
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(ArcScale), 0d);

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public View AnnotationContent { get; set; }
        public object RangeArcFill { get; set; }
        public double Radius { get; set; }
        public double ArcStartWidth { get; set; }
        public double ArcEndWidth { get; set; }
        public double RangeStart { get; set; }
        public double RangeEnd { get; set; }
        public double RangeArcStartWidth { get; set; }
        public double RangeArcEndWidth { get; set; }
        public GaugePlacement RangePlacement { get; set; }
        public int MajorTicks { get; set; }
        public int MinorTicks { get; set; }
        public bool ShowLabels { get; set; }
        public bool ShowTicks { get; set; }
        public bool ShowPointer { get; set; }
        public bool ShowThumb { get; set; }
        public double TickLength { get; set; }
        public double TickThickness { get; set; }
        public double TickRadius { get; set; }
        public Color TickColor { get; set; }
        public double LabelRadius { get; set; }
        public Color LabelColor { get; set; }
        public double PointerLength { get; set; }
        public double PointerThickness { get; set; }
        public double ThumbRadius { get; set; }
    }

    [ContentProperty(nameof(Stops))]
    public class LinearGradientFill
    {
        public IList<LinearGradientFillStop> Stops { get; } = new List<LinearGradientFillStop>();
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double EndX { get; set; }
        public double EndY { get; set; }
    }

    public class LinearGradientFillStop
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    [ContentProperty(nameof(Stops))]
    public class RadialGradientFill
    {
        public IList<RadialGradientFillStop> Stops { get; } = new List<RadialGradientFillStop>();
        public double Radius { get; set; }
    }

    public class RadialGradientFillStop
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }
}
