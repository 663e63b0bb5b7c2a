using Telerik.XamarinForms.DataGrid;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Core.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Core.Interfaces.IPointForce;
using SELROZO.Anywhere.Core.ViewModels.PointForce.OrderStatusPad;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Views.ContentViews {
    [XamlFilePath("ContentViews/ProductsPhoneView.xaml")]
    public partial class ProductsPhoneView : ContentView {
    }

}
