/*
 * First SocketMobile setup step: always valid, so the wizard can advance, and it hides the back
 * action.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;

namespace SELROZO.Anywhere.ViewModels
{
    public class SocketMobileStep1 : StepBase
    {
        public SocketMobileStep1(int step, IScannerService scannerService) : base(step, scannerService) { }
        public override bool BackVisible => false;
        public override bool IsValid => true;
    }
}
