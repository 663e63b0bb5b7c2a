namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// Shift Currencies ojbect
    /// </summary>
    public class ShiftCurrencies
    {
        /// <summary>
        /// Currency name
        /// </summary>
        public string MobileShiftCurrencyName { get; set; }

        /// <summary>
        /// Currency value
        /// </summary>
        public decimal MobileShiftCurrencyValue { get; set; }
        
        /// <summary>
        /// Currency count
        /// </summary>
        public int MobileShiftCurrencyCount { get; set; }

        /// <summary>
        /// Currency origin
        /// </summary>
        public string MobileShiftCurrencyOrigin { get; set; }
    }
}
