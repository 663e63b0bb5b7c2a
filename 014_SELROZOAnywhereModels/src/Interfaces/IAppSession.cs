/*
 * Contract for per-login session state: tokens, the current district, stores and shift, user
 * settings, district feature flags and policy switches such as oversell, blind day-close counts
 * and the signature floor. Every member is a plain settable property, so the interface imposes no
 * call order or validation, and any checks belong to callers or implementations.
 */
using System.Collections.Generic;
using System.Threading;

namespace SELROZO.Anywhere.Models.Interfaces
{
    public interface IAppSession
    {
        string SessionToken { get; set; }

        string MfaSessionKey { get; set; }

        CancellationToken SessionCancellationToken { get; set; }

        District CurrentDistrict { get; set; }

        IUserSettings UserSettings { get; set; }

        IEnumerable<Store> CurrentStores { get; set; }

        Shift CurrentShift { get; set; }

        bool ShiftModeEnabled { get; set; }

        bool IsEndShiftAlert { get; set; }

        bool AllowOversell { get; set; }

        bool CloseDayBlindCount { get; set; }

        bool ShowAllStudentsInInvoice { get; set; }

        decimal SignatureFloor { get; set; }

        /// <summary>
        /// A Queue hands students back in first-in, first-out order.
        /// </summary>
        Queue<Student> StudentsQueue { get; set; }

        IEnumerable<FeatureFlag> DistrictFeatureFlags { get; set; }
        bool MFAEnabled { get; set; }
        bool IsSSOLogin { get; set; }
        bool EnableCreditCardCVV { get; set; }
        string AppToken { get; set; }
    }
}
