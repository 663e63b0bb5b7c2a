/*
 * Holds the state of the code-entry stage: the Verification being filled in, the option the code
 * was sent through, and header text built from that option.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Core.Interfaces;
using System;

namespace SELROZO.Anywhere.ViewModels
{
    public class CodeStep : BaseStep<Verification>
    {
        private Verification _verification = new Verification();
        public CodeStep(Action<Verification> next) : base(next)
        {
        }

        public Verification Verification {
            get { return _verification; }
            set {
                _verification = value;
                RaisePropertyChanged();
            }
        }

        public IAsyncCommand BackCommand { get; set; }
        public VerificationOption SelectedOption { get; private set; }
        /// <summary>
        /// Stays empty until Update sets an option; after that it is the option type's description
        /// followed by the fixed sentence, with the masked value shown separately.
        /// </summary>
        public string SubHeader => SelectedOption == null
            ? string.Empty
            : $"{SelectedOption.VerificationType.ToDescription()} containing a temporary verification code was sent to ";
        public string SubHeaderMaskedValue => SelectedOption?.MaskedValue;
        public override int Step => 2;


        /// <summary>
        /// Clears the entered code and the invalid flag so an earlier attempt does not carry over.
        /// It then raises change notices for the three derived properties, since they have no
        /// setters of their own to raise them.
        /// </summary>
        public void Update(VerificationOption option)
        {
            SelectedOption = option;
            Verification.InvalidOTP = false;
            Verification.Code = string.Empty;
            RaisePropertyChanged(() => SelectedOption);
            RaisePropertyChanged(() => SubHeader);
            RaisePropertyChanged(() => SubHeaderMaskedValue);
        }
    }
}
