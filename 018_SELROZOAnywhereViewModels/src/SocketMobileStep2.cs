/*
 * Setup step that is valid only while the scanner service reports Bluetooth as connected; it
 * tracks the status through the service's change event and offers a command that opens the
 * Bluetooth settings.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class SocketMobileStep2 : StepBase
    {
        public SocketMobileStep2(int step, IScannerService scannerService) : base(step, scannerService)
        {
            _currentStatus = scannerService.GetBluetoothStatus();
            // Each event carries the new status; raising IsValid lets bound views and the wizard
            // read it again.
            scannerService.BluetoothStatusChanged += (s,e) =>
            {
                _currentStatus = e;
                RaisePropertyChanged(() => IsValid);
            };
            
        }

        private BluetoothStatus _currentStatus;

        public override bool IsValid => _currentStatus == BluetoothStatus.Connected;

        private ICommand _settingsCommand;
        public ICommand SettingsCommand =>
        _settingsCommand ?? (_settingsCommand = new Command(() =>
        {
            ScannerService.GoToBluetoothSettings();
        }));
    }
}
