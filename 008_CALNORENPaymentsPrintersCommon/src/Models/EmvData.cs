/*
 * Chip application data, printed on receipts as APP Name, AID and TC lines.
 */
namespace CALNOREN.Payments.Printers.Common.Models
{
    public class EmvData
    {
        public string ApplicationLabel { get; set; }

        public string AID { get; set; }

        public string TC { get; set; }
    }
}
