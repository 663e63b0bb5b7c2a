/*
 * Realm-persisted record of one shift, keyed by the string Id that the repositories look up. It
 * holds store and device details, start and end times, starting and ending cash, and notes.
 */
using Realms;
using PropertyChanged;

namespace SELROZO.Anywhere.DataService.Models
{
    public class MobileShift : RealmObject, IEntity
    {
        [PrimaryKey]
        public string Id { get; set; }
        public string ShiftKey { get; set; }
        public bool CloseOut { get; set; }
        public string StoreKey { get; set; }
        public string Name { get; set; }
        public string DeviceName { get; set; }
        public string PhoneNumber { get; set; }
        public System.DateTimeOffset StartingDate { get; set; }
        /// <summary>
        /// Nullable, unlike StartingDate, so a shift can be stored without an end.
        /// </summary>
        public System.DateTimeOffset? EndingDate { get; set; }
        /// <summary>
        /// Cash amounts are RealmDecimal objects, which keep a scaled long rather than a decimal.
        /// </summary>
        public RealmDecimal StartingCash { get; set; }
        public RealmDecimal EndingCash { get; set; }
        public string Notes { get; set; }
        public string CorrelationId { get; set; }
        public System.DateTimeOffset LastModifiedDate { get; set; }
    }
}
