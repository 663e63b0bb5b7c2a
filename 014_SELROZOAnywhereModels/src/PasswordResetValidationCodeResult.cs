/*
 * The result of checking a password-reset code: the login ID and the status of the PIN.
 */
using System.Diagnostics.CodeAnalysis;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Models NEED public members!")]
    public class PasswordResetValidationCodeResult : Notifier
    {
        public string UserLoginID { get; set; }

        public PasswordResetStatus PinStatus { get; set; }
    }
}
