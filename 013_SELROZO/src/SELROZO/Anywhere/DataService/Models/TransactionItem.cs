/*
 * Models an entry held in Transaction.TransactionItems as a Realm object. While the object is
 * unmanaged, each stored property reads and writes a private backing field and raises
 * PropertyChanged; once IsManaged is true, it goes through GetValue and SetValue, and Id, the
 * primary key, uses SetValueUnique. The nested RealmHelper creates instances and reports Id as the
 * primary key. Its CopyToRealm moves backing-field values into the realm after the object has
 * become managed, adding the linked RealmDecimal Price first.
 */
using Realms;
using SELROZO.Anywhere.DataService;
using PropertyChanged;
namespace SELROZO.Anywhere.DataService.Models
{
    /// <summary>
    /// Ties the class to its nested RealmHelper and marks all members as preserved.
    /// </summary>
    [Preserve(AllMembers = true)]
    [Woven(typeof(RealmHelper))]
    public class TransactionItem : RealmObject
    {
        /// <summary>
        /// These backing fields are used only while the object is unmanaged. After it is added, the
        /// properties ignore them, and CopyToRealm reads them once to move their values across.
        /// </summary>
        private string _Id;
        private string _ProductKey;
        private string _InvoiceKey;
        private string _StudentKey;
        private string _StockOptionID;
        private string _Name;
        private int _Quantity;
        private RealmDecimal _Price;
        private string _TransactionResult;

        /// <summary>
        /// As the primary key, a managed write uses SetValueUnique, and CopyToRealm does not copy
        /// Id, leaving it to TryGetPrimaryKeyValue.
        /// </summary>
        [ PrimaryKey, DoNotNotify, Preserve, WovenProperty]
        public string Id {
            get {
                // IsManaged is checked on every access, so an instance returns field values before
                // it is in a realm and stored values after.
                if(IsManaged) {
                    return (string)GetValue("Id");
                }
                return _Id;
            }

            set {
                 if (!IsManaged) {
                    _Id = value;
                    RaisePropertyChanged("Id");
                } else {
                    SetValueUnique("Id",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string ProductKey {
            get {
                if(IsManaged) {
                    return (string)GetValue("ProductKey");
                }
                return _ProductKey;
            }

            set {
                 if (!IsManaged) {
                    _ProductKey = value;
                    RaisePropertyChanged("ProductKey");
                } else {
                    SetValue("ProductKey",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string InvoiceKey {
            get {
                if(IsManaged) {
                    return (string)GetValue("InvoiceKey");
                }
                return _InvoiceKey;
            }

            set {
                 if (!IsManaged) {
                    _InvoiceKey = value;
                    RaisePropertyChanged("InvoiceKey");
                } else {
                    SetValue("InvoiceKey",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string StudentKey {
            get {
                if(IsManaged) {
                    return (string)GetValue("StudentKey");
                }
                return _StudentKey;
            }

            set {
                 if (!IsManaged) {
                    _StudentKey = value;
                    RaisePropertyChanged("StudentKey");
                } else {
                    SetValue("StudentKey",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string StockOptionID {
            get {
                if(IsManaged) {
                    return (string)GetValue("StockOptionID");
                }
                return _StockOptionID;
            }

            set {
                 if (!IsManaged) {
                    _StockOptionID = value;
                    RaisePropertyChanged("StockOptionID");
                } else {
                    SetValue("StockOptionID",value);
                }
             }
         }

        [  DoNotNotify, Preserve, WovenProperty]
        public string Name {
            get {
                if(IsManaged) {
                    return (string)GetValue("Name");
                }
                return _Name;
            }

            set {
                 if (!IsManaged) {
                    _Name = value;
                    RaisePropertyChanged("Name");
                } else {
                    SetValue("Name",value);
                }
             }
         }

        /// <summary>
        /// A plain int, so an unmanaged item starts at 0, and with skipDefaults true a Quantity of
        /// 0 is not written by CopyToRealm.
        /// </summary>
        [  DoNotNotify, Preserve, WovenProperty]
        public int Quantity {
            get {
                if(IsManaged) {
                    return (int)GetValue("Quantity");
                }
                return _Quantity;
            }

            set {
                 if (!IsManaged) {
                    _Quantity = value;
                    RaisePropertyChanged("Quantity");
                } else {
                    SetValue("Quantity",value);
                }
             }
         }

        /// <summary>
        /// Links to a separate RealmDecimal object, so it can be null; CopyToRealm adds that object
        /// to the realm before setting the link.
        /// </summary>
        [  DoNotNotify, Preserve, WovenProperty]
        public RealmDecimal Price {
            get {
                if(IsManaged) {
                    return (RealmDecimal)GetValue("Price");
                }
                return _Price;
            }

            set {
                 if (!IsManaged) {
                    _Price = value;
                    RaisePropertyChanged("Price");
                } else {
                    SetValue("Price",value);
                }
             }
         }

        /// <summary>
        /// Transaction has its own TransactionResult; the two are stored separately, and nothing
        /// here keeps them in step.
        /// </summary>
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
        /// Indicates to Fody that this type is Realm-woven
        /// </summary>
        [Preserve]
        public TransactionItem() { }

        /// <summary>
        /// This is the helper named by Woven. It implements IRealmObjectHelper to create instances,
        /// copy unmanaged values into the realm, and report the primary key.
        /// </summary>
        private class RealmHelper : global::Realms.Weaving.IRealmObjectHelper
        {
            public global::Realms.IRealmObjectBase CreateInstance()
            {
                return new global::SELROZO.Anywhere.DataService.Models.TransactionItem();
            }
            public ManagedAccessor CreateAccessor()
            {
                return null;
            }
            /// <summary>
            /// Assumes the instance is already managed, so the setters write to the realm and
            /// typedInstance.Realm is available for Price. No list is copied, as this type has
            /// none.
            /// </summary>
            [global::Realms.Preserve]
            public void CopyToRealm(global::Realms.IRealmObjectBase instance, bool update, bool skipDefaults)
            {
                var typedInstance = (global::SELROZO.Anywhere.DataService.Models.TransactionItem)instance;
                // With skipDefaults true, null strings are left unwritten. For example, a null
                // _StudentKey is skipped, while with skipDefaults false it is written as null.
                if(!skipDefaults || typedInstance._ProductKey != null) {
                    typedInstance.ProductKey = typedInstance._ProductKey;
                }
                if(!skipDefaults || typedInstance._InvoiceKey != null) {
                    typedInstance.InvoiceKey = typedInstance._InvoiceKey;
                }
                if(!skipDefaults || typedInstance._StudentKey != null) {
                    typedInstance.StudentKey = typedInstance._StudentKey;
                }
                if(!skipDefaults || typedInstance._StockOptionID != null) {
                    typedInstance.StockOptionID = typedInstance._StockOptionID;
                }
                if(!skipDefaults || typedInstance._Name != null) {
                    typedInstance.Name = typedInstance._Name;
                }
                if(!skipDefaults || typedInstance._Quantity != default(int)) {
                    typedInstance.Quantity = typedInstance._Quantity;
                }
                // A non-null Price is added with the update flag passed on. A null Price is not
                // added, yet the next line still sets the link to null.
                if(typedInstance._Price != null)
                {
                    typedInstance.Realm.Add(typedInstance._Price, update);
                }
                typedInstance.Price = typedInstance._Price;
                if(!skipDefaults || typedInstance._TransactionResult != null) {
                    typedInstance.TransactionResult = typedInstance._TransactionResult;
                }
            }
            [global::Realms.Preserve]
            public bool TryGetPrimaryKeyValue(global::Realms.IRealmObjectBase instance, out RealmValue value)
            {
                // Reports Id as the primary key and returns true even for a null Id.
                value = ((global::SELROZO.Anywhere.DataService.Models.TransactionItem)instance).Id;
                return true;
            }
            [global::Realms.Preserve]
            public RealmHelper() { }
        }
    }
} // SELROZO.Anywhere.DataService.Models
