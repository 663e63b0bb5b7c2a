using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
    {
        public EndOfDayReconciliation()
        {
            InitializeComponent();
        }
    }
}
