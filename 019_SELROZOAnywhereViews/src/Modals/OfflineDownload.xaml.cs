/*
 * Code-behind for a compiled XAML modal page typed to OfflineDownloadViewModel through
 * BaseContentPage; its own code only loads the markup.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Core.Extensions;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.DataControls;

namespace SELROZO.Anywhere.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfflineDownload : BaseContentPage<OfflineDownloadViewModel>
    {
        public OfflineDownload()
        {
            // Builds the controls declared in the XAML; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
