using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.DataControls;
using SELROZO.Anywhere.Models;
using Xamarin.CommunityToolkit.Behaviors;
using SELROZO.Anywhere.Common.Services;
using SELROZO.Anywhere.Common;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
    {
        #region VIRTUAL PROPERTIES
        /// <summary>
        /// Called when binding context is changed.
        /// 
        /// NOTE: This is not a usual virtual property, it is a virtual function that is
        /// called by the parent container and NOT because this property is changed.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext == null)
            {
                return;
            }
            var step = (BindingContext as EndOfDayReconciliationViewModel)?.Step;
            CloseoutAllUsersCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(step.CloseoutAllShifts), BindingMode.TwoWay, source: step));
            ClockOutTrayList.SetBinding(RadListView.ItemsSourceProperty, new Binding(nameof(step.ShiftUsers), source: step));
            ClockOutTrayList.SetBinding(RadListView.SelectedItemProperty, new Binding(nameof(step.SelectedShiftUser), BindingMode.TwoWay, source: step));
        }
        #endregion VIRTUAL PROPERTIES
    }
}
