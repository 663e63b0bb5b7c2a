// Stands in for the real back-end server: its data, seeded from seed.json and kept in memory.
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SELROZO.Anywhere.Service.Common.Models;

namespace Backend
{
    public class Seed
    {
        public List<string> ApiKeys { get; set; } = new();
        public Dictionary<string, string> FeatureFlags { get; set; } = new();
        public SeedDistrict District { get; set; }
        public List<User> Users { get; set; } = new();
        public List<MobileSchool> Schools { get; set; } = new();
        public List<SeedStore> Stores { get; set; } = new();
        public List<MobileProductGroup> ProductGroups { get; set; } = new();
        public List<SeedProduct> Products { get; set; } = new();
        public List<MobileStudent> Students { get; set; } = new();
        public List<SeedInvoice> Invoices { get; set; } = new();
        public List<MobileShiftUser> ShiftUsers { get; set; } = new();
        public List<MobilePromoCodeDetails> PromoCodes { get; set; } = new();
        public List<Cart> Carts { get; set; } = new();
    }

    public class SeedDistrict : MobileDistrict
    {
        public List<string> PaymentTypes { get; set; } = new();
        public string Country { get; set; } = "US";
    }

    public class User
    {
        public string LoginId { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Role { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public bool Mfa { get; set; }
        public bool Locked { get; set; }
        public List<MobileIdentityProvider> IdentityProviders { get; set; } = new();
        [JsonIgnore] public string UserKey { get; set; } = Guid.NewGuid().ToString("N");
        [JsonIgnore] public int FailedLogins { get; set; }
        [JsonIgnore] public HashSet<string> MfaSessionKeys { get; } = new();
        public bool IsAdmin => Role is "super" or "clientadmin" or "storeadmin" or "businessadmin";
    }

    [DataContract]
    public class SeedStore : MobileStore
    {
        [DataMember] public List<string> PaymentTypes { get; set; } = new();
    }

    [DataContract]
    public class SeedProduct : MobileProduct
    {
        [DataMember] public List<string> ProductGroups { get; set; } = new();
        [DataMember] public bool DistrictWide { get; set; }
        [DataMember] public int PurchaseLimit { get; set; }
        [DataMember] public bool RestrictOnInvoiceDue { get; set; }
    }

    public class SeedInvoice : MobileMultiLineInvoice
    {
        public string StudentKey { get; set; }
    }

    public class Cart
    {
        public string CartId { get; set; }
        public List<MobileStoreItem> StoreItems { get; set; } = new();
        public bool Paid { get; set; }
    }

    public class Session
    {
        public string Token { get; set; }
        public string AppToken { get; set; }
        public User User { get; set; }
    }

    public class MfaRequest
    {
        public string RequestId { get; set; }
        public User User { get; set; }
        public string Code { get; set; }
        public DateTime Expires { get; set; }
    }

    public class PasswordReset
    {
        public User User { get; set; }
        public string Pin { get; set; }
        public int Attempts { get; set; }
        public bool Validated { get; set; }
        public string ResetKey { get; set; }
        public DateTime Expires { get; set; }
    }

    /// <summary>A sale or refund as the server keeps it; answered as a MobilePayment.</summary>
    public class Payment
    {
        public MobilePayment Wire { get; set; }
        public string PaymentCode { get; set; }
        public string DeviceName { get; set; }
        public string UserLoginId { get; set; }
        public decimal TaxableSales { get; set; }
        public List<Line> Lines { get; set; } = new();
    }

    /// <summary>One priced line of a cart: a product, an invoice payment or a meal-account deposit.</summary>
    public class Line
    {
        public string Kind { get; set; }
        public string ItemRef { get; set; }
        public SeedProduct Product { get; set; }
        public MobileStockOption StockOption { get; set; }
        public SeedInvoice Invoice { get; set; }
        public MobileStudent Student { get; set; }
        public string StoreId { get; set; }
        public int Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal UnitPriceBeforePromo { get; set; }
        public decimal Amount => UnitPrice * Quantity;
        public decimal Tax { get; set; }
        public Dictionary<string, string> FormFields { get; set; }
        public bool Refunded { get; set; }
    }

    /// <summary>All the server's state; every request runs under <see cref="Gate"/>.</summary>
    public class State
    {
        public static readonly SemaphoreSlim Gate = new(1, 1);

        public State(Seed seed)
        {
            Seed = seed;
        }

        public Seed Seed { get; }
        public Dictionary<string, Session> Sessions { get; } = new();
        public Dictionary<string, MfaRequest> MfaRequests { get; } = new();
        public Dictionary<string, PasswordReset> PasswordResets { get; } = new();
        public Dictionary<string, byte[]> Images { get; } = new(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, List<MobileProductSort>> Sorts { get; } = new();
        public Dictionary<string, MobileReceiptContactInfo> ReceiptContacts { get; } = new();
        public List<string> Receipts { get; } = new();
        public List<string> DrawerOpenings { get; } = new();
        public List<Payment> Payments { get; } = new();
        public List<MobileShift> Shifts { get; } = new();
        public Dictionary<string, int> PromoUses { get; } = new(StringComparer.OrdinalIgnoreCase);
        private int _counter = 1000;

        public string NextId() => (++_counter).ToString();

        public User FindUser(string loginId) =>
            Seed.Users.FirstOrDefault(u => string.Equals(u.LoginId, loginId, StringComparison.OrdinalIgnoreCase));

        public SeedProduct FindProduct(string productRef) =>
            Seed.Products.FirstOrDefault(p => string.Equals(p.ProductKey, productRef, StringComparison.OrdinalIgnoreCase));

        public MobileStudent FindStudent(string studentKey) =>
            Seed.Students.FirstOrDefault(s => s.StudentKey == studentKey);

        public SeedStore FindStore(string storeId) => Seed.Stores.FirstOrDefault(s => s.StoreId == storeId);

        public bool FlagOn(string name) =>
            Seed.FeatureFlags.TryGetValue(name, out var value) && bool.TryParse(value, out var on) && on;

        public decimal AmountDue(SeedInvoice invoice) =>
            invoice.InvoiceItemDetails.Sum(i => i.InvoiceItemPrice - i.InvoiceItemTotalPayments);
    }
}
