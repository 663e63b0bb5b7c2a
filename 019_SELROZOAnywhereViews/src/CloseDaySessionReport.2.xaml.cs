using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class CloseDaySessionReport : BaseContentPage<CloseDaySessionReportViewModel>
    {

    }
}
