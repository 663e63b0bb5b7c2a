/*
 * Drives the signature step of checkout. Stroke and clear events toggle whether saving is allowed.
 * Saving renders the pad to PNG bytes, stores them on the shared checkout state and moves to
 * payment processing. Closing the pad asks for confirmation, then clears the pad and returns to
 * payment method selection. Each command is created on first access and cached, so every binding
 * gets the same instance.
 */
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using CALNOREN.Card.Reader.Core.Interfaces;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;
using Telerik.XamarinForms.Input;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class SignatureHandler : AbstractHandler
    {
        private readonly IDialogService _dialogService;
        private IAsyncCommand<RadSignaturePad> _saveSignatureCommand;
        private bool _signatureButtonEnabled;
        private ICommand _signatureClearedCommand;
        private ICommand _signatureStrokeStartedCommand;
        private IAsyncCommand<RadSignaturePad> _closeSignaturePad;

        public SignatureHandler(decimal amount, IMediator mediator) : base(amount, mediator)
        {
            TinyIoCContainer.Current.TryResolve(out _dialogService);
        }

        public override int Step => 9;

        public IAsyncCommand<RadSignaturePad> CloseSignaturePad =>
            _closeSignaturePad ?? (_closeSignaturePad = new AsyncCommand<RadSignaturePad>(async pad =>
                {
                    // Answering No keeps the user on the pad with the drawn strokes intact.
                    if (!await _dialogService.ConfirmAsync("Signature is required for card swipe.  Are you sure?", "Warning", "Yes", "No"))
                        return;
                    // Clearing before the transition means a later return to this step starts with
                    // an empty pad.
                    pad?.ClearCommand.Execute(null);
                    await Mediator.TransitionTo<PaymentMethodHandler>(State);
                }
            ));

        public ICommand SignatureStrokeStartedCommand => _signatureStrokeStartedCommand ?? (_signatureStrokeStartedCommand = new Command(() =>
        {
            SignatureButtonEnabled = true;
        }));

        public ICommand SignatureClearedCommand => _signatureClearedCommand ?? (_signatureClearedCommand = new Command(() =>
        {
            SignatureButtonEnabled = false;
        }));

        /// <summary>
        /// Starts false, so saving stays off until the first stroke, and a clear turns it off
        /// again.
        /// </summary>
        public bool SignatureButtonEnabled
        {
            get => _signatureButtonEnabled;
            set => SetProperty(ref _signatureButtonEnabled, value);
        }

        public IAsyncCommand<RadSignaturePad> SaveSignatureCommand => _saveSignatureCommand ?? (_saveSignatureCommand = new AsyncCommand<RadSignaturePad>(async signaturePad =>
        {
            // The stream is disposed when the command body ends, after its bytes have been copied
            // out with ToArray.
            using var stream = new MemoryStream();
            var settings = new SaveImageSettings()
            {
                ImageFormat = ImageFormat.Png, 
                ScaleFactor = 0.7, 
                ImageQuality = 1,
                BackgroundColor = Color.LightGray, 
                StrokeColor = Color.DarkBlue, 
                StrokeThickness = 5
            };
            await signaturePad.SaveImageAsync(stream, settings);

            var data = stream.ToArray();
            // Overwrites any signature bytes stored earlier on the state, so only the latest save
            // reaches payment processing.
            State.SignatureBytes = data;

            // The pad is cleared only after the image has been saved and stored.
            signaturePad?.ClearCommand.Execute(null);
           await Mediator.TransitionTo<ProcessPaymentHandler>(State);
        }));

        protected override async Task DoWork(CheckoutState state)
        {
            // Adds nothing beyond the base step work.
            await base.DoWork(state);
        }
    }
}
