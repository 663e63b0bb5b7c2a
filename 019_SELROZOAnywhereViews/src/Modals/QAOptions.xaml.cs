/*
 * Code-behind for a compiled XAML modal page typed to QAOptionsViewModel through BaseContentPage;
 * the constructor only loads the markup.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Core.Extensions;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QAOptions : BaseContentPage<QAOptionsViewModel>
    {
        public QAOptions()
        {
            // Named XAML elements stay unset until this call builds them.
            this.InitializeComponent();
        }
    }
}
