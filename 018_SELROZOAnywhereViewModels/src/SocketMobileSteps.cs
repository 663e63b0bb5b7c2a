/*
 * Ordered list of the three SocketMobile setup steps, numbered 1 to 3 as they are added, with an
 * indexer that addresses steps by their Step number.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class SocketMobileSteps : List<IScannerStep>, IScannerSteps
    {
        public SocketMobileSteps(IScannerService scannerService)
        {
            ScannerService = scannerService;
            int stepCount = 0;
            Add(new SocketMobileStep1(++stepCount, scannerService));
            Add(new SocketMobileStep2(++stepCount, scannerService));
            Add(new SocketMobileStep3(++stepCount, scannerService));
        }
        public int TotalSteps => Count;
        public IScannerService ScannerService { get; }
        /// <summary>
        /// Hides the positional List indexer, which code holding this object as
        /// List&lt;IScannerStep&gt; still reaches; for an unknown number the getter returns null
        /// and the setter throws, because IndexOf(null) gives -1.
        /// </summary>
        public new IScannerStep this[int step]
        {
            get => Find(x => x.Step == step);
            set
            {
                var current = Find(x => x.Step == step);
                var index = IndexOf(current);
                base[index] = value;
            }
        }
    }
}
