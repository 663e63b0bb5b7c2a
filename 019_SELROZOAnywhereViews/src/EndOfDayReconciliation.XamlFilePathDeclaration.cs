using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlFilePath("EndOfDayReconciliation.xaml")]
    public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
    {
    }
}
