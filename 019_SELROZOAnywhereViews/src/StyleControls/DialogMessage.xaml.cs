/*
 * A dialog view whose open state, texts and submit action are exposed as bindable properties, so a
 * page can drive it through data binding. OpenPopup is two-way, so closing the dialog through
 * ClosePopupCommand also sets the bound source to false. SubmitCommand is supplied from outside,
 * while closing is handled by the control itself.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.StyleControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DialogMessage : StackLayout
    {
        /// <summary>
        /// Defaults to false; TwoWay means setting it inside the control updates the bound
        /// view-model property too.
        /// </summary>
        public static readonly BindableProperty OpenPopupProperty = BindableProperty.Create(nameof(OpenPopup), typeof(bool), typeof(DialogMessage), false, BindingMode.TwoWay);
        /// <summary>
        /// The title and button texts fall back to "Warning", "Cancel" and "OK" when unbound, and
        /// MessageText starts empty.
        /// </summary>
        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(nameof(TitleText), typeof(string), typeof(DialogMessage), "Warning", BindingMode.TwoWay);
        public static readonly BindableProperty MessageTextProperty = BindableProperty.Create(nameof(MessageText), typeof(string), typeof(DialogMessage), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty CancelButtonTextProperty = BindableProperty.Create(nameof(CancelButtonText), typeof(string), typeof(DialogMessage), "Cancel", BindingMode.TwoWay);
        public static readonly BindableProperty OkButtonTextProperty = BindableProperty.Create(nameof(OkButtonText), typeof(string), typeof(DialogMessage), "OK", BindingMode.TwoWay);
        /// <summary>
        /// OneWay with a null default: the consumer provides this command, and the control never
        /// writes it back.
        /// </summary>
        public static readonly BindableProperty SubmitCommandProperty = BindableProperty.Create(nameof(SubmitCommand), typeof(ICommand), typeof(DialogMessage), null, BindingMode.OneWay);

        public bool OpenPopup
        {
            get => (bool)GetValue(OpenPopupProperty);
            set => SetValue(OpenPopupProperty, value);
        }

        public string TitleText
        {
            get => (string)GetValue(TitleTextProperty);
            set => SetValue(TitleTextProperty, value);
        }

        public string MessageText
        {
            get => (string)GetValue(MessageTextProperty);
            set => SetValue(MessageTextProperty, value);
        }

        public string CancelButtonText
        {
            get => (string)GetValue(CancelButtonTextProperty);
            set => SetValue(CancelButtonTextProperty, value);
        }

        public string OkButtonText
        {
            get => (string)GetValue(OkButtonTextProperty);
            set => SetValue(OkButtonTextProperty, value);
        }

        public ICommand SubmitCommand
        {
            get => (ICommand)GetValue(SubmitCommandProperty);
            set => SetValue(SubmitCommandProperty, value);
        }

        private ICommand _closePopupCommand;
        public ICommand ClosePopupCommand
        {
            get
            {
                // Created lazily on first read and cached, so every read returns the same Command
                // instance; it only clears OpenPopup and does not invoke SubmitCommand.
                return _closePopupCommand ?? (_closePopupCommand = new Command(() =>
                {
                    OpenPopup = false;
                }));
            }
        }

        public DialogMessage()
        {
            InitializeComponent();
        }
    }
}
