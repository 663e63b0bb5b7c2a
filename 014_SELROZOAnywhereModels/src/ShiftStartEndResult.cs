using AutoMapper.Configuration.Annotations;
using System;

namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// Model for result information sent when starting or ending a shift.
    /// </summary>
    public class ShiftStartEndResult
    {
        /// <summary>
        /// Enum for retrun code
        /// 0 - indicates success.
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// Message associated with result.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Type indicates start or end of shift.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Shift key
        /// </summary>
        public string ShiftKey { get; set; }

        /// <summary>
        /// Status of the EOD action
        /// </summary>
        public string Status { get; set; }
    }
}
