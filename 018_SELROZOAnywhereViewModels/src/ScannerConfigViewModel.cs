/*
 * Drives a step-by-step scanner setup wizard. The navigation query supplies a key, which is used
 * to obtain the scanner type from NavContext. For a SocketMobile scanner a SocketMobileSteps list
 * is built and the wizard starts at step 1. StepForward and StepBack move CurrentStep by step
 * number and keep SelectedIndex at the matching list position.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class ScannerConfigViewModel : ViewModelBase, IQueryAttributable
    {
        #region Commands and Properties
        private IAsyncCommand _closeCommand;
        public IAsyncCommand CloseCommand =>
        _closeCommand ?? (_closeCommand = new AsyncCommand(NavigateBack));

        private IAsyncCommand _nextCommand;
        /// <summary>
        /// Refuses to advance while the current step is invalid; otherwise it looks up the step
        /// numbered one higher, for example from step 1 to step 2 at list position 1, and awaits
        /// that step's Init.
        /// </summary>
        public IAsyncCommand StepForward =>
        _nextCommand ?? (_nextCommand = new AsyncCommand(async () =>
        {
            if (!CurrentStep.IsValid)
                return;

            CurrentStep = ScannerSteps[CurrentStep.Step + 1];
            SelectedIndex = ScannerSteps.IndexOf(CurrentStep);
            await CurrentStep.Init();
        }));

        private ICommand _backCommand;
        /// <summary>
        /// Moves to the step numbered one lower without checking validity or calling Init.
        /// </summary>
        public ICommand StepBack =>
        _backCommand ?? (_backCommand = new Command(() =>
        {
            CurrentStep = ScannerSteps[CurrentStep.Step - 1];
            SelectedIndex = ScannerSteps.IndexOf(CurrentStep);
        }));

        private IScannerSteps _scannerSteps;
        public IScannerSteps ScannerSteps
        {
            get => _scannerSteps;
            private set => SetProperty(ref _scannerSteps, value);
        }

        private IScannerStep _currentStep;
        public IScannerStep CurrentStep
        {
            get => _currentStep;
            set => SetProperty(ref _currentStep, value);
        }

        private int _selectedIndex;
        public int SelectedIndex
        {
            get => _selectedIndex;
            set => SetProperty(ref _selectedIndex, value);
        }
        #endregion

        public override async Task Initialize()
        {
            await base.Initialize();
        }

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query == null || !query.ContainsKey("key"))
                return;

            string  passed = HttpUtility.UrlDecode(query["key"]);
            var scannerType = NavContext.Pop<BarcodeScannerType>(passed);
            // Other scanner types leave ScannerSteps and CurrentStep as they were.
            if (scannerType == BarcodeScannerType.SocketMobile)
            {
                ScannerSteps = new SocketMobileSteps(ScannerService);
                // The indexer looks up by Step number, so 1 is the first step, not list position
                // 1.
                CurrentStep = ScannerSteps[1];
            }
        }
    }
}
