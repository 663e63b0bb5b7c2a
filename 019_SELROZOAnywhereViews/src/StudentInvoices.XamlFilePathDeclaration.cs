using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms.Xaml;
namespace SELROZO.Anywhere.Views
{
    [XamlFilePath("StudentInvoices.xaml")]

    public partial class StudentInvoices : BaseContentPage<StudentInvoicesViewModel>
    {
    }
}
