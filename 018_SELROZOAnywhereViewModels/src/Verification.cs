/*
 * Carries the code entered on the second step, together with the request id it answers and the
 * invalid-code and remember-me flags, and raises change notices for binding.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.ViewModels
{
    public class Verification : Notifier, IOut
    {
        private string _code;
        private bool _invalidOTP;
        private string _requestId;

        public string Code
        {
            get => _code;
            set
            {
                SetProperty(ref _code, value);
                // ShowVerifyButton depends on Code, so its notice is raised here.
                RaisePropertyChanged(() => ShowVerifyButton);
            }
        }

        public bool InvalidOTP
        {
            get => _invalidOTP;
            set => SetProperty(ref _invalidOTP, value);
        }
        public bool RememberMe { get; set; }

        /// <summary>
        /// False for both a null and an empty code, because a null length compares false.
        /// </summary>
        public bool ShowVerifyButton => Code?.Length > 0;

        public string RequestId
        {
            get => _requestId;
            set => SetProperty(ref _requestId, value);
        }

        public VerificationResult ResultType { get; }
        public (string title, string content) Result { get; }
    }
}
