/*
 * Declares enumerations for icon placement, printer models and view layouts. Start and End alias
 * Left and Right, and only the first two printers carry Description text.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Enums
{
    public enum IconPosition
    {
        Left,
        Right,
        Start = Left,
        End = Right
    }

    public enum PrinterList
    {
        [Description("AirPrint")]
        Airprint,
        [Description("Cloud Print")]
        Androidprint,
        Stardust,
        Socketmobile,
        FusionMobile,
        Hohoonn,
        Datecs,
        Sunmi,
        CenterPay,
        MultiTech,
    }
    
    public enum ViewType
    {
        Card,
        List,
        FixedAmounts
    }
}
