/*
 * An entry with a bindable ReturnKeyType that defaults to Done, plus two plain flags for the
 * border and clear button that the constructor sets to true. The plain flags are not bindable and
 * raise no change notification.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Controls
{
    public class CustomEntry : Entry
    {
        public const string ReturnKeyPropertyName = "ReturnKeyType";

        public static readonly BindableProperty ReturnKeyTypeProperty = BindableProperty.Create(
          ReturnKeyPropertyName,
          typeof(ReturnKeyTypes),
          typeof(CustomEntry),
          ReturnKeyTypes.Done);


        public bool HasBorder { get; set; }
        public bool HasClearButton { get; set; }
        public ReturnKeyTypes ReturnKeyType
        {
            get => (ReturnKeyTypes)GetValue(ReturnKeyTypeProperty);
            set => SetValue(ReturnKeyTypeProperty, value);
        }

        public CustomEntry()
        {
            HasBorder = true;
            HasClearButton = true;
        }
    }
}
