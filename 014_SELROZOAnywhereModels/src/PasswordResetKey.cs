/*
 * A password-reset key together with the status reported for it.
 */
using System.Diagnostics.CodeAnalysis;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Models NEED public members!")]
    public class PasswordResetKey : Notifier
    {
        public string ResetKey { get; set; }

        public PasswordResetStatus Status { get; set; }
    }
}
