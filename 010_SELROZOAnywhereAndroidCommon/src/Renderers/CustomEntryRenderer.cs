namespace SELROZO.Anywhere.Android.Common.Renderers
{
    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Text;
    using SELROZO.Anywhere.Common.Controls;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;
    using global::Android.Views.InputMethods;

    /// <summary>
    /// Entry that can drop its underline background, label the keyboard action key, and restrict
    /// numeric input.
    /// </summary>
    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(
            ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // We need to access the native implementation of the entry since we can't get to these properties
                // through the Xamarin.Forms.Entry object.
                if (Element is CustomEntry element)
                {
                    // Removing the background removes the native underline, leaving no border.
                    if (!element.HasBorder)
                    {
                        Control.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
                        Control.Background = null;
                    }

                    // Set the return key type, by default the return key type will by "done" but the user can 
                    // specify a BCReturnKeyType for the keyboard in the entry with the "ReturnKeyType" property in the Entry.
                    Control.SetImeActionLabel(element.ReturnKeyType.ToString(), ImeAction.Done);

                    if (element.IsPassword)
                    {
                        // Make sure the input type of the un-empty entry's don't lose their password formatting.
                        Control.InputType = InputTypes.ClassText | InputTypes.TextFlagNoSuggestions | InputTypes.TextVariationPassword;
                    }

                    // Make numeric entry show numbers only
                    if (Element.Keyboard == Keyboard.Numeric)
                    {
                        Control.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagSigned;
                    }
                }
            }
        }
    }
}
