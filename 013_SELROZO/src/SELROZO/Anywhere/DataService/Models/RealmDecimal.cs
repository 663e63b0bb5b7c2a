using PropertyChanged;
using Realms;
using System;

namespace SELROZO.Anywhere.DataService.Models
{
    /// <summary>
    /// Stores money as a scaled long. With precision 2, 12.34 is stored as 1234.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class RealmDecimal : RealmObject, IFormattable
    {
        private const int DEFAULT_PRECISION = 2;
        private const int DEFAULT_MULTIPLIER = 100;
        /// <summary>
        /// Precision property, modify with care. Any change to this will recalculate the multiplier.
        /// I.e. do not set then later try to get precision, as result may be nonsense.
        /// </summary>
        public int Precision
        {
            get { return _precision; }
            set
            {
                _precision = value;
                // Precision 3 gives multiplier 1000, so a stored 1234 now reads as 1.234.
                Multiplier = (decimal)Math.Pow(10, _precision); // Assume size change
            }
        }

        [Ignored]
        private decimal Multiplier { get; set; } = DEFAULT_MULTIPLIER;
        public int _precision = DEFAULT_PRECISION;

        [Preserve]
        public RealmDecimal() { }
        /// <param name="d">Value to initialise with.</param>
        public RealmDecimal(decimal d)
        {
            Value = d;
        }

        /// <summary>
        /// Returns the decimal value
        /// </summary>
        [Ignored]
        private decimal Value
        {
            get { return (decimal)DatabaseValue / Multiplier; }
            // The cast truncates toward zero: 12.345 stores 1234 and reads back 12.34, and -12.345
            // gives -1234. Values too large for a long throw OverflowException.
            set { DatabaseValue = (long)(value * Multiplier); }
        }

        // We store the value * multiplier, so we avoid floating point round off errors.
        [Preserve]
        long DatabaseValue { get; set; }


        #region operator overloads

        /// <summary>
        /// Multiply two RealmDecimals together and return a new RealmDecimal instance with the result.
        /// </summary>
        public static RealmDecimal operator *(RealmDecimal d1, RealmDecimal d2)
        {
            // Results use the default precision, so they are cut to two places. For example, 0.5 *
            // 0.05 = 0.025 is stored as 2 and reads 0.02.
            return new RealmDecimal(d1.Value * d2.Value);
        }

        /// <summary>
        /// Perform division on two RealmDecimals and return a new RealmDecimal instance with the result.
        /// </summary>
        public static RealmDecimal operator /(RealmDecimal d1, RealmDecimal d2)
        {
            // A zero divisor throws DivideByZeroException.
            return new RealmDecimal(d1.Value / d2.Value);
        }

        public static RealmDecimal operator -(RealmDecimal d1, RealmDecimal d2)
        {
            return new RealmDecimal(d1.Value - d2.Value);
        }

        /// <summary>
        /// Add two RealmDecimals and return a new RealmDecimal instance with the result.
        /// </summary>
        public static RealmDecimal operator +(RealmDecimal d1, RealmDecimal d2)
        {
            return new RealmDecimal(d1.Value + d2.Value);
        }

        /// <summary>
        /// Implicitly convert a decimal to a RealmDecimal object.
        /// This assumes that precision is set to default unless reassigned later.
        /// </summary>
        public static implicit operator RealmDecimal(decimal d)
        {
            return new RealmDecimal(d);
        }

        /// <summary>
        /// Implicitly convert this RealmDecimal object to a decimal value.
        /// If precision was recalculated, could lead to strange results.
        /// </summary>
        public static implicit operator decimal(RealmDecimal realmDecimal)
        {
            // A null operand throws NullReferenceException here and in every operator above.
            return realmDecimal.Value;
        }

        #endregion

        #region string methods

        public override string ToString()
        {
            // Not really considered whether the output should be parsable.
            return Value.ToString();
        }

        /// <summary>
        /// string level, equivalent to <see cref="decimal.ToString(string, IFormatProvider)"/>
        /// format is arbiterary, could be any format the decimal can handle, such as "C2" or "{0} Dollars {1} Cents"
        /// Considered that format is optional, so currently this doesn't support just the format provider, but maybe should.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            return Value.ToString(format, formatProvider);
        }

        #endregion
    }
}
