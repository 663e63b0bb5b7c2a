using System;
using System.Linq;
using System.Reflection;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Views;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Converters
{
    /// <summary>
    /// All this is needed if you choose not to code the ImmutableDataWrapper as shown.
    /// Plus a ContentPage instance for where this is done, and a ContentView defined ala the next step.
    /// </summary>
    public class FormsImmutableDataConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Uses the first IHasImmutableData<T> interface found and wraps the value in
            // ImmutableDataWrapper<T> with a new PlatformUiContext. Any other value, including
            // null, is returned unchanged.
            var immutableType = value?.GetType().GetTypeInfo().ImplementedInterfaces
                .FirstOrDefault(x => x.IsConstructedGenericType && x.GetGenericTypeDefinition() == typeof(IHasImmutableData<>));
            return immutableType != null
                ? Activator.CreateInstance(
                    typeof(ImmutableDataWrapper<>).MakeGenericType(immutableType.GenericTypeArguments), value,
                    new PlatformUiContext())
                : value;
        }

        /// <summary>
        /// Passes the value back as is, so a wrapper is not unwrapped.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value;
    }
}
