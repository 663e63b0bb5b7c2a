/*
 * A XAML-compiled content view with one bindable string property, HeaderTitle, which defaults to
 * empty and binds one way unless a binding says otherwise.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderTemplate : ContentView
    {
        public HeaderTemplate()
        {
            InitializeComponent ();
        }

        public static readonly BindableProperty CardTitleProperty = BindableProperty.Create("HeaderTitle", typeof(string), typeof(HeaderTemplate), string.Empty, BindingMode.OneWay, null);
        /// <summary>
        /// Same object as CardTitleProperty, so both names reach the one property registered as
        /// "HeaderTitle" and used by the HeaderTitle accessors.
        /// </summary>
        public static readonly BindableProperty HeaderTitleProperty = CardTitleProperty;
        public string HeaderTitle
        {
            get { return (string)GetValue(CardTitleProperty); }
            set { SetValue(CardTitleProperty, value); }
        }
    }
}
