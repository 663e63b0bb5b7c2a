using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Contracts;
using System;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    /// <summary>
    /// Main View for Application. Handles State and MenuBar Actions and rendering.
    /// </summary>
    /// <seealso cref="Xamarin.Forms.ContentView" />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainView : ContentView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MainView"/> class.
        /// </summary>
        public MainView ()
        {
            InitializeComponent ();

            this.SetBinding(IsMenuBarShownProperty, new MultiBinding { 
                Converter = new MultiBoolAndConverter(), 
                Bindings = 
                {
                    new Binding(nameof(ValidationConfiguration.IsMandatoryConfigured), converter: new NullToFalseConverter()), // Null check needed.
                    new Binding(nameof(ValidationConfiguration.AccountBlocked)),
                    new Binding("Value."+nameof(ConfigOptionViewModel.AccountEnabledDegratedMode), mode: BindingMode.OneWay),
                }
            });

            SetupViewStateBindings();

            _ScanView.QRCodeScanned += (s, e) =>
            {
                ViewModel.QRCodeScanned(e);
            };

            //Disable Menubar if any validations failed.
            this.BindingContextChanged += (s, e) =>
            {
                var binding = this.BindingContext as ValidationConfiguration;
                if (binding == null)
                    return;

                //Disable MenuBar if MandatoryFiles is not configured.
                this.IsMenuBarEnabled = ConfigOptionViewModel.DegradedMode || binding.IsMandatoryConfigured;
            };
        }

        /// <summary>
        /// Occurs when NavigationPage is Popped
        /// </summary>
        /// <param name="pagePopped">if set to <c>true</c> [page popped].</param>
        /// <param name="refreshMenubar">if set to <c>true</c> [refresh menubar].</param>
        public async void NavigationPagePopped(bool pagePopped, bool refreshMenubar)
        {
            IsMenuBarEnabled = false;

            await RemoveRightMenuItems();

            await Task.Delay(100);

            IsMenuBarEnabled = refreshMenubar;
        }
        /// <summary>
        /// BeginSession.
        /// </summary>
        public void BeginSession()
        {
            this.IsMenuBarEnabled = true;
        }
        /// <summary>
        /// EndSession
        /// </summary>
        public void EndSession()
        {
            _ScanView?.Clear();
            _ImageView?.Clear();
            IsMenuBarEnabled = false;
        }
    }
}
