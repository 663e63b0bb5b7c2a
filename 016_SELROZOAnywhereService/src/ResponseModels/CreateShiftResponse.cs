/*
 * Shift reply that extends MobileShift and can be built by copying another shift's fields.
 */
using SELROZO.Anywhere.Service.Common.Models;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    [DataContract]
    public class CreateShiftResponse : MobileShift
    {
        /// <summary>
        /// Redeclared with DataMember so the data contract includes it; both accessors go to the
        /// base property, so there is one stored value.
        /// </summary>
        [DataMember]
        public new string CorrelationId
        {
            get => base.CorrelationId;
            set => base.CorrelationId = value;
        }

        public CreateShiftResponse(){ }

        /// <summary>
        /// Copies eight fields from the given shift; CorrelationId is not among them.
        /// </summary>
        public CreateShiftResponse(MobileShift shift)
        {
            this.ShiftKey = shift.ShiftKey;
            this.Name = shift.Name;
            this.PhoneNumber = shift.PhoneNumber;
            this.StartingDate = shift.StartingDate;
            this.EndingDate = shift.EndingDate;
            this.StartingCash = shift.StartingCash;
            this.EndingCash = shift.EndingCash;
            this.Notes = shift.Notes;
        }
    }
}
