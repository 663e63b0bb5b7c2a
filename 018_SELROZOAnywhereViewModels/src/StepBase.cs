/*
 * Base for scanner wizard steps, holding a fixed step number, an optional scanner service,
 * visibility flags that default to true and an abstract IsValid. Init does nothing by default and
 * is awaited by ScannerConfigViewModel when the wizard moves forward onto a step.
 */
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public abstract class StepBase : Notifier, IScannerStep
    {
        /// <summary>
        /// Leaves ScannerService null; subclasses that need it use the two-argument constructor.
        /// </summary>
        public StepBase(int step)
        {
            Step = step;
        }
        public StepBase(int step, IScannerService scannerService) : this(step)
        {
            ScannerService = scannerService;
        }
        #region Properties
        public int Step { get; }
        public virtual bool NextVisible => true;

        #region backvisible
        private bool _backVisible = true;
        public virtual bool BackVisible
        {
            get => _backVisible;
            set => SetProperty(ref _backVisible, value);
        }
        #endregion
        protected IScannerService ScannerService { get; }
        public abstract bool IsValid { get; }
        #endregion

        #region Methods
        public virtual Task Init() => Task.CompletedTask;
        #endregion
    }
}
