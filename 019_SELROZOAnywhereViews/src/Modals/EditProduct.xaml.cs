/*
 * Page typed to EditProductViewModel through BaseContentPage; its layout comes from the partial
 * XAML class.
 */
using System.CodeDom.Compiler;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class EditProduct : BaseContentPage<EditProductViewModel>
    {
        /// <summary>
        /// InitializeComponent builds the XAML-declared controls, so it must run before they are
        /// accessed.
        /// </summary>
        public EditProduct()
            => InitializeComponent();
    }
}
