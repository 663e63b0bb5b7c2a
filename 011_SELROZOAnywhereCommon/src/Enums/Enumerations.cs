using System.ComponentModel;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Enums
{
    public enum IconPosition
    {
        Left,
        Right
    }

    public enum PrinterList
    {
        [Description("AirPrint")]
        Airprint,
        [Description("Cloud Print")]
        Androidprint,
    }
    
    public enum ViewType
    {
        Card,
        List
    }
}
