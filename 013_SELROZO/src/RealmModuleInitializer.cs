/*
 * When Initialize runs, it registers MobileShift, RealmDecimal, Transaction and TransactionItem
 * with RealmSchema.AddDefaultTypes as the default set of Realm model types.
 */
using Realms;

internal class RealmModuleInitializer
{
    [global::Realms.Preserve]
    public static void Initialize()
    {
        Realms.Schema.RealmSchema.AddDefaultTypes(new[]
        {
            typeof(SELROZO.Anywhere.DataService.Models.MobileShift),
            typeof(SELROZO.Anywhere.DataService.Models.RealmDecimal),
            typeof(SELROZO.Anywhere.DataService.Models.Transaction),
            typeof(SELROZO.Anywhere.DataService.Models.TransactionItem)
        });

    }
}// ProcessedByFody 
