// The part of DropDown that no file held: its constructor (it loads DropDown.xaml) and the CLR wrappers of its
// bindable properties, which callers (EndOfDayReconciliation.SetupStepTemplate.cs) and the property callbacks use.
using System.Collections;
using SELROZO.Anywhere.Common.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.StyleControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DropDown
    {
        /// <summary>
        /// Does nothing beyond InitializeComponent; all other state lives in the bindable
        /// properties below.
        /// </summary>
        public DropDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each wrapper goes through GetValue and SetValue, so a value set here, by a style or by a
        /// binding is the same stored value, and setting it runs that bindable property's change
        /// callback. The getters cast, so a stored value of another type throws
        /// InvalidCastException.
        /// </summary>
        public Thickness BorderThickness { get => (Thickness)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }

        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }

        public string Icon1 { get => (string)GetValue(Icon1Property); set => SetValue(Icon1Property, value); }

        public string Icon2 { get => (string)GetValue(Icon2Property); set => SetValue(Icon2Property, value); }

        public string IconFontFamily { get => (string)GetValue(IconFontFamilyProperty); set => SetValue(IconFontFamilyProperty, value); }

        public IconPosition Icon1Position { get => (IconPosition)GetValue(Icon1PositionProperty); set => SetValue(Icon1PositionProperty, value); }

        public IconPosition Icon2Position { get => (IconPosition)GetValue(Icon2PositionProperty); set => SetValue(Icon2PositionProperty, value); }

        public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }

        public string ErrorText { get => (string)GetValue(ErrorTextProperty); set => SetValue(ErrorTextProperty, value); }

        public string WatermarkText { get => (string)GetValue(WatermarkTextProperty); set => SetValue(WatermarkTextProperty, value); }

        public Color WatermarkTextColor { get => (Color)GetValue(WatermarkTextColorProperty); set => SetValue(WatermarkTextColorProperty, value); }

        /// <summary>
        /// IsValid, IsRequired and ShowWatermark unbox to bool, so reading one whose stored value
        /// is null throws.
        /// </summary>
        public bool IsValid { get => (bool)GetValue(IsValidProperty); set => SetValue(IsValidProperty, value); }

        public bool IsRequired { get => (bool)GetValue(IsRequiredProperty); set => SetValue(IsRequiredProperty, value); }

        public bool ShowWatermark { get => (bool)GetValue(ShowWatermarkProperty); set => SetValue(ShowWatermarkProperty, value); }

        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

        /// <summary>
        /// Typed IList, so a sequence that only implements IEnumerable can't be assigned through
        /// this wrapper.
        /// </summary>
        public IList ItemsSource { get => (IList)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

        public string DisplayMemberPath { get => (string)GetValue(DisplayMemberPathProperty); set => SetValue(DisplayMemberPathProperty, value); }

        /// <summary>
        /// The text of the selected item (its DisplayMemberPath value, else its ToString), set when SelectedItem changes.
        /// </summary>
        public string SelectedDisplay { get; set; }
    }
}
