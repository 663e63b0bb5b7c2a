/*
 * An ordered list of scanner steps that also reports a total step count.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.ViewModels
{
    public interface IScannerSteps : IList<IScannerStep>
    {
        int TotalSteps { get; }
    }
}
