/*
 * Generic base page that tracks its own size to detect orientation changes and exposes a bindable
 * back-button override. The constructor reports a starting orientation from the IDeviceOrientation
 * service. OnSizeAllocated reports a new one when the width changes. Both paths go through
 * SetOrientation, which raises the instance event and then publishes an OrientationChangedMessage.
 */
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Views;
using System;
using TinyIoC;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Pages
{
    public class BaseContentPage<T> : BasePage<T>, IBackButtonActionProvider
        where T : class, INavigationViewModel
    {
        private double _width;
        private double _height;

        public event EventHandler<DeviceOrientationEventArgs> OnOrientationChanged;

        public static readonly BindableProperty EnableBackButtonOverrideProperty = BindableProperty.Create(
            nameof(EnableBackButtonOverride), typeof(bool), typeof(BaseContentPage<>), false, BindingMode.OneWay);

        public BaseContentPage() : base()
        {
            // These values are taken before any layout has run, so the first real size allocation
            // differs from them and reports an orientation.
            _width = Width;
            _height = Height;

            IDeviceOrientation deviceOrientation = TinyIoCContainer.Current.Resolve<IDeviceOrientation>();

            // The service's value is cast to this DeviceOrientation, and a null service gives
            // Portrait. No handler can have subscribed to OnOrientationChanged during
            // construction, so only the published message reaches listeners.
            SetOrientation(deviceOrientation != null ? (DeviceOrientation)deviceOrientation.GetOrientation() : DeviceOrientation.Portrait);

        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            var oldWidth = _width;
            // A repeated allocation of the same size returns early and reports nothing.
            if (Equals(_width, width) && Equals(_height, height)) return;
            _width = width;
            _height = height;
   
            // Only a change of width reports an orientation. For example, 400x800 followed by
            // 800x400 reports Landscape. A height-only change is stored but reports nothing, and a
            // square size counts as Landscape.
            if (!Equals(width, oldWidth)) // Switched orientations
            {
                SetOrientation(width < height ? DeviceOrientation.Portrait : DeviceOrientation.Landscape);
            }
        }

        public Action CustomBackButtonAction { get; set; }
        public bool EnableBackButtonOverride
        {
            get { return (bool)GetValue(EnableBackButtonOverrideProperty); }
            set { this.SetValue(EnableBackButtonOverrideProperty, value); }
        }

        private void SetOrientation(DeviceOrientation orientation)
        {
            OnOrientationChanged?.Invoke(this, new DeviceOrientationEventArgs(orientation));

            MessagingCenter.Publish(new OrientationChangedMessage(this, orientation));
        }
    }
}
