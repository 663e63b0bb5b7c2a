using SELROZO.Anywhere.Common.DependencyServices;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    [XamlFilePath("Modals/AddStudent.xaml")]
    public partial class AddStudent : BaseContentPage<AddStudentViewModel, IAddStudentViewModel>
    {
    }
}
