/*
 * Holds the signed-in session's state as plain settable properties with no logic of their own;
 * other code fills and reads them.
 */
using System.Collections.Generic;
using System.Threading;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;

namespace SELROZO.Anywhere.Common
{
    /// <summary>
    /// The signed-in user's session: tokens, district, stores, shift and the district's options.
    /// </summary>
    public class AppSession : IAppSession
    {
        public string SessionToken { get; set; }

        public string MfaSessionKey { get; set; }

        /// <summary>
        /// It starts as default(CancellationToken), which is CancellationToken.None and can never
        /// be cancelled, until something assigns a real token.
        /// </summary>
        public CancellationToken SessionCancellationToken { get; set; }

        public District CurrentDistrict { get; set; }

        /// <summary>
        /// UserSettings and StudentsQueue start as fresh instances, so they are non-null until
        /// reassigned. The other reference properties start null.
        /// </summary>
        public IUserSettings UserSettings { get; set; } = new UserSettings();

        public IEnumerable<Store> CurrentStores { get; set; }

        public Shift CurrentShift { get; set; }

        public bool ShiftModeEnabled { get; set; }

        public bool IsEndShiftAlert { get; set; }

        public bool AllowOversell { get; set; }

        public bool CloseDayBlindCount { get; set; }

        public bool ShowAllStudentsInInvoice { get; set; }

        public decimal SignatureFloor { get; set; }

        public Queue<Student> StudentsQueue { get; set; } = new Queue<Student>();

        public IEnumerable<FeatureFlag> DistrictFeatureFlags { get; set; }

        public bool MFAEnabled { get; set; }

        public bool IsSSOLogin { get; set; }

        public bool EnableCreditCardCVV { get; set; }

        public string AppToken { get; set; }
    }
}
