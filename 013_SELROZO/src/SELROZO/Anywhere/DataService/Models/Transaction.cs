/*
 * Models a payment transaction as a Realm object whose properties each branch on IsManaged. Before
 * the object belongs to a realm, they read and write private backing fields and raise
 * PropertyChanged; afterwards they go through GetValue and SetValue. The nested RealmHelper
 * creates instances and reports Id as the primary key. Its CopyToRealm moves the backing-field
 * values into the realm once the object is managed, adding linked RealmDecimal amounts and the
 * TransactionItems list as it goes. PaymentType is stored as the int PaymentTypeRaw and converted
 * on each access, so values set before adding live only in the fields until CopyToRealm runs.
 */
using System;
using System.Collections.Generic;
using Realms;
using SELROZO.Anywhere.DataService;
using PropertyChanged;
namespace SELROZO.Anywhere.DataService.Models
{
    /// <summary>
    /// Marks all members as preserved, and Woven names the nested RealmHelper as the helper for
    /// creating and copying this type.
    /// </summary>
    [Preserve(AllMembers = true)]
    [Woven(typeof(RealmHelper))]
    public class Transaction : RealmObject, IEntity
    {
        /// <summary>
        /// These backing fields hold values only while the object is unmanaged; once it is in a
        /// realm the properties bypass them, and CopyToRealm reads them one last time to move their
        /// values across.
        /// </summary>
        private string _Id;
        private string _MerchantReferenceNumber;
        private string _OrderKey;
        private DateTimeOffset _Date;
        private string _AccountNumber;
        private string _CheckNumber;
        private string _PaymentMethod;
        private DateTimeOffset? _ProcessedDate;
        private DateTimeOffset? _LastAttemptedDate;
        private int _PaymentTypeRaw;
        private string _AuthCode;
        private string _GatewayTxnId;
        private RealmDecimal _SubTotal;
        private RealmDecimal _Tax;
        private RealmDecimal _Total;
        private string _TransactionResult;
        /// <summary>
        /// Unlike the other fields, this one caches the list returned by GetListValue rather than a
        /// plain value, and it has no matching setter.
        /// </summary>
        private IList<TransactionItem> _TransactionItems;
        private string _VoidAuthCode;
        private string _VoidCorrelationId;
        private string _CreditCardType;

        /// <summary>
        /// Id is the primary key, so a managed write goes through SetValueUnique rather than
        /// SetValue. CopyToRealm never copies Id; TryGetPrimaryKeyValue reports it instead.
        /// </summary>
        [ PrimaryKey, DoNotNotify, Preserve, WovenProperty]
        public string Id {
            get {
                // IsManaged decides the source on every read, so the same instance returns field
                // values before it is added to a realm and stored values after.
                if(IsManaged) {
                    return (string)GetValue("Id");
                }
                return _Id;
            }

            set {
                 if (!IsManaged) {
                    _Id = value;
                    // Only the unmanaged branch of this setter raises PropertyChanged; the managed
                    // branch just writes through SetValueUnique.
                    RaisePropertyChanged("Id");
                } else {
                    SetValueUnique("Id",value);
                }
             }
         }

        /// <summary>
        /// Follows the same pattern as Id, except that a managed write uses plain SetValue. The
        /// DoNotNotify marker sits on every stored property here except TransactionItems.
        /// </summary>
        [  DoNotNotify, Preserve, WovenProperty]
        public string MerchantReferenceNumber {
            get {
                if(IsManaged) {
                    return (string)GetValue("MerchantReferenceNumber");
                }
                return _MerchantReferenceNumber;
            }

            set {
                 if (!IsManaged) {
                    _MerchantReferenceNumber = value;
                    RaisePropertyChanged("MerchantReferenceNumber");
                } else {
                    SetValue("MerchantReferenceNumber",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string OrderKey {
            get {
                if(IsManaged) {
                    return (string)GetValue("OrderKey");
                }
                return _OrderKey;
            }

            set {
                 if (!IsManaged) {
                    _OrderKey = value;
                    RaisePropertyChanged("OrderKey");
                } else {
                    SetValue("OrderKey",value);
                }
             }
         }

        /// <summary>
        /// Date is a non-nullable DateTimeOffset, so an unmanaged Transaction holds
        /// default(DateTimeOffset) until set, and CopyToRealm writes it even when skipDefaults is
        /// true.
        /// </summary>
        [  DoNotNotify, Preserve, WovenProperty]
        public DateTimeOffset Date {
            get {
                if(IsManaged) {
                    return (DateTimeOffset)GetValue("Date");
                }
                return _Date;
            }

            set {
                 if (!IsManaged) {
                    _Date = value;
                    RaisePropertyChanged("Date");
                } else {
                    SetValue("Date",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string AccountNumber {
            get {
                if(IsManaged) {
                    return (string)GetValue("AccountNumber");
                }
                return _AccountNumber;
            }

            set {
                 if (!IsManaged) {
                    _AccountNumber = value;
                    RaisePropertyChanged("AccountNumber");
                } else {
                    SetValue("AccountNumber",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string CheckNumber {
            get {
                if(IsManaged) {
                    return (string)GetValue("CheckNumber");
                }
                return _CheckNumber;
            }

            set {
                 if (!IsManaged) {
                    _CheckNumber = value;
                    RaisePropertyChanged("CheckNumber");
                } else {
                    SetValue("CheckNumber",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string PaymentMethod {
            get {
                if(IsManaged) {
                    return (string)GetValue("PaymentMethod");
                }
                return _PaymentMethod;
            }

            set {
                 if (!IsManaged) {
                    _PaymentMethod = value;
                    RaisePropertyChanged("PaymentMethod");
                } else {
                    SetValue("PaymentMethod",value);
                }
             }
         }

        /// <summary>
        /// Nullable, so both the cast from GetValue and the backing field allow null. CopyToRealm
        /// writes it with no skipDefaults check, so a null is written as well.
        /// </summary>
        [  DoNotNotify, Preserve, WovenProperty]
        public DateTimeOffset? ProcessedDate {
            get {
                if(IsManaged) {
                    return (DateTimeOffset?)GetValue("ProcessedDate");
                }
                return _ProcessedDate;
            }

            set {
                 if (!IsManaged) {
                    _ProcessedDate = value;
                    RaisePropertyChanged("ProcessedDate");
                } else {
                    SetValue("ProcessedDate",value);
                }
             }
         }
        
        [  DoNotNotify, Preserve, WovenProperty]
        public DateTimeOffset? LastAttemptedDate {
            get {
                if(IsManaged) {
                    return (DateTimeOffset?)GetValue("LastAttemptedDate");
                }
                return _LastAttemptedDate;
            }

            set {
                 if (!IsManaged) {
                    _LastAttemptedDate = value;
                    RaisePropertyChanged("LastAttemptedDate");
                } else {
                    SetValue("LastAttemptedDate",value);
                }
             }
         }

        /// <summary>
        /// This private int column actually stores the payment kind. PaymentType below converts to
        /// and from it, so writes through PaymentType follow the same managed and unmanaged split.
        /// </summary>
        [  DoNotNotify, Preserve, WovenProperty]
        private int PaymentTypeRaw {
            get {
                if(IsManaged) {
                    return (int)GetValue("PaymentTypeRaw");
                }
                return _PaymentTypeRaw;
            }

            set {
                 if (!IsManaged) {
                    _PaymentTypeRaw = value;
                    RaisePropertyChanged("PaymentTypeRaw");
                } else {
                    SetValue("PaymentTypeRaw",value);
                }
             }
         }
        /// <summary>
        /// Ignored keeps this enum view out of the schema; only PaymentTypeRaw is stored.
        /// </summary>
        [Ignored]
        public PaymentType PaymentType {
            // The cast does not validate: a stored 2 reads as Cash, while a stored 9 reads as an
            // unnamed PaymentType value 9.
            get => (PaymentType)this.PaymentTypeRaw;
            set => this.PaymentTypeRaw = (int)value;
        }

        [  DoNotNotify, Preserve, WovenProperty]
        public string AuthCode {
            get {
                if(IsManaged) {
                    return (string)GetValue("AuthCode");
                }
                return _AuthCode;
            }

            set {
                 if (!IsManaged) {
                    _AuthCode = value;
                    RaisePropertyChanged("AuthCode");
                } else {
                    SetValue("AuthCode",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string GatewayTxnId {
            get {
                if(IsManaged) {
                    return (string)GetValue("GatewayTxnId");
                }
                return _GatewayTxnId;
            }

            set {
                 if (!IsManaged) {
                    _GatewayTxnId = value;
                    RaisePropertyChanged("GatewayTxnId");
                } else {
                    SetValue("GatewayTxnId",value);
                }
             }
         }

        /// <summary>
        /// SubTotal, Tax and Total each link to a separate RealmDecimal object rather than holding
        /// a number. A link can therefore be null, and CopyToRealm adds each object to the realm
        /// before linking it.
        /// </summary>
        [  DoNotNotify, Preserve, WovenProperty]
        public RealmDecimal SubTotal {
            get {
                if(IsManaged) {
                    return (RealmDecimal)GetValue("SubTotal");
                }
                return _SubTotal;
            }

            set {
                 if (!IsManaged) {
                    _SubTotal = value;
                    RaisePropertyChanged("SubTotal");
                } else {
                    SetValue("SubTotal",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public RealmDecimal Tax {
            get {
                if(IsManaged) {
                    return (RealmDecimal)GetValue("Tax");
                }
                return _Tax;
            }

            set {
                 if (!IsManaged) {
                    _Tax = value;
                    RaisePropertyChanged("Tax");
                } else {
                    SetValue("Tax",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public RealmDecimal Total {
            get {
                if(IsManaged) {
                    return (RealmDecimal)GetValue("Total");
                }
                return _Total;
            }

            set {
                 if (!IsManaged) {
                    _Total = value;
                    RaisePropertyChanged("Total");
                } else {
                    SetValue("Total",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string TransactionResult {
            get {
                if(IsManaged) {
                    return (string)GetValue("TransactionResult");
                }
                return _TransactionResult;
            }

            set {
                 if (!IsManaged) {
                    _TransactionResult = value;
                    RaisePropertyChanged("TransactionResult");
                } else {
                    SetValue("TransactionResult",value);
                }
             }
         }

        /// <summary>
        /// This list is read-only. The getter fetches it once through GetListValue and caches it in
        /// _TransactionItems, so later reads return that same object until CopyToRealm clears the
        /// cache.
        /// </summary>
        [  Preserve, WovenProperty]
        public IList<TransactionItem> TransactionItems {
            get {
                if(_TransactionItems == null) {
                    _TransactionItems = GetListValue<TransactionItem>("TransactionItems");
                }
                return _TransactionItems;
            }
        }

        [  DoNotNotify, Preserve, WovenProperty]
        public string VoidAuthCode {
            get {
                if(IsManaged) {
                    return (string)GetValue("VoidAuthCode");
                }
                return _VoidAuthCode;
            }

            set {
                 if (!IsManaged) {
                    _VoidAuthCode = value;
                    RaisePropertyChanged("VoidAuthCode");
                } else {
                    SetValue("VoidAuthCode",value);
                }
             }
         }

        /// <summary>
        /// Indexed asks the realm to keep an index on this column, which serves queries that filter
        /// on VoidCorrelationId.
        /// </summary>
        [ Indexed , DoNotNotify, Preserve, WovenProperty]
        public string VoidCorrelationId {
            get {
                if(IsManaged) {
                    return (string)GetValue("VoidCorrelationId");
                }
                return _VoidCorrelationId;
            }

            set {
                 if (!IsManaged) {
                    _VoidCorrelationId = value;
                    RaisePropertyChanged("VoidCorrelationId");
                } else {
                    SetValue("VoidCorrelationId",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string CreditCardType {
            get {
                if(IsManaged) {
                    return (string)GetValue("CreditCardType");
                }
                return _CreditCardType;
            }

            set {
                 if (!IsManaged) {
                    _CreditCardType = value;
                    RaisePropertyChanged("CreditCardType");
                } else {
                    SetValue("CreditCardType",value);
                }
             }
         }


        /// <summary>
        /// Indicates to Fody that this type is Realm-woven
        /// </summary>
        [Preserve]
        public Transaction() { }

        /// <summary>
        /// This is the helper named by the Woven attribute. It implements IRealmObjectHelper to
        /// build instances, copy unmanaged values into a realm, and report the primary key.
        /// </summary>
        private class RealmHelper : global::Realms.Weaving.IRealmObjectHelper
        {
            /// <summary>
            /// Creates a blank instance through the parameterless constructor, which has an empty
            /// body.
            /// </summary>
            public global::Realms.IRealmObjectBase CreateInstance()
            {
                return new global::SELROZO.Anywhere.DataService.Models.Transaction();
            }
            public ManagedAccessor CreateAccessor()
            {
                return null;
            }
            /// <summary>
            /// Expects the instance to be managed already: typedInstance.Realm is used directly,
            /// and only in that state do the setters write to the realm. Each line therefore moves
            /// a backing-field value into storage.
            /// </summary>
            [global::Realms.Preserve]
            public void CopyToRealm(global::Realms.IRealmObjectBase instance, bool update, bool skipDefaults)
            {
                var typedInstance = (global::SELROZO.Anywhere.DataService.Models.Transaction)instance;
                // With skipDefaults true, a null string is not written, and the stored value is
                // left as it is; with it false, every value is written. For example, a null
                // _MerchantReferenceNumber is skipped when skipDefaults is true but written as
                // null when it is false.
                if(!skipDefaults || typedInstance._MerchantReferenceNumber != null) {
                    typedInstance.MerchantReferenceNumber = typedInstance._MerchantReferenceNumber;
                }
                if(!skipDefaults || typedInstance._OrderKey != null) {
                    typedInstance.OrderKey = typedInstance._OrderKey;
                }
                // Unlike the strings, Date has no skipDefaults check, so default(DateTimeOffset)
                // is written if Date was never set.
                typedInstance.Date = typedInstance._Date;
                if(!skipDefaults || typedInstance._AccountNumber != null) {
                    typedInstance.AccountNumber = typedInstance._AccountNumber;
                }
                if(!skipDefaults || typedInstance._CheckNumber != null) {
                    typedInstance.CheckNumber = typedInstance._CheckNumber;
                }
                if(!skipDefaults || typedInstance._PaymentMethod != null) {
                    typedInstance.PaymentMethod = typedInstance._PaymentMethod;
                }
                typedInstance.ProcessedDate = typedInstance._ProcessedDate;
                typedInstance.LastAttemptedDate = typedInstance._LastAttemptedDate;
                // Zero is the int default, so with skipDefaults true a PaymentType of None is not
                // written.
                if(!skipDefaults || typedInstance._PaymentTypeRaw != default(int)) {
                    typedInstance.PaymentTypeRaw = typedInstance._PaymentTypeRaw;
                }
                if(!skipDefaults || typedInstance._AuthCode != null) {
                    typedInstance.AuthCode = typedInstance._AuthCode;
                }
                if(!skipDefaults || typedInstance._GatewayTxnId != null) {
                    typedInstance.GatewayTxnId = typedInstance._GatewayTxnId;
                }
                // A non-null RealmDecimal is added to the same realm before being linked, with the
                // update flag passed on. A null one is not added, but the next line still assigns
                // null to the link.
                if(typedInstance._SubTotal != null)
                {
                    typedInstance.Realm.Add(typedInstance._SubTotal, update);
                }
                typedInstance.SubTotal = typedInstance._SubTotal;
                if(typedInstance._Tax != null)
                {
                    typedInstance.Realm.Add(typedInstance._Tax, update);
                }
                typedInstance.Tax = typedInstance._Tax;
                if(typedInstance._Total != null)
                {
                    typedInstance.Realm.Add(typedInstance._Total, update);
                }
                typedInstance.Total = typedInstance._Total;
                if(!skipDefaults || typedInstance._TransactionResult != null) {
                    typedInstance.TransactionResult = typedInstance._TransactionResult;
                }
                if(!skipDefaults || typedInstance._VoidAuthCode != null) {
                    typedInstance.VoidAuthCode = typedInstance._VoidAuthCode;
                }
                if(!skipDefaults || typedInstance._VoidCorrelationId != null) {
                    typedInstance.VoidCorrelationId = typedInstance._VoidCorrelationId;
                }
                if(!skipDefaults || typedInstance._CreditCardType != null) {
                    typedInstance.CreditCardType = typedInstance._CreditCardType;
                }
                // Keeps the unmanaged list, then clears the cache so the TransactionItems getter
                // fetches the realm-backed list instead of returning this same list.
                // PopulateCollection then copies the old items into it with the same update and
                // skipDefaults flags.
                var oldList = typedInstance._TransactionItems;
                typedInstance._TransactionItems = null;
                oldList.PopulateCollection(typedInstance.TransactionItems, update, skipDefaults);
            }
            [global::Realms.Preserve]
            public bool TryGetPrimaryKeyValue(global::Realms.IRealmObjectBase instance, out RealmValue value)
            {
                // Returns Id as the primary key and reports success even when Id is null.
                value = ((global::SELROZO.Anywhere.DataService.Models.Transaction)instance).Id;
                return true;
            }
            [global::Realms.Preserve]
            public RealmHelper() { }
        }
     }

} // SELROZO.Anywhere.DataService.Models
