/*
 * Binds the generic repository to MobileShift records, inheriting all its operations unchanged.
 */
using SELROZO.Anywhere.DataService.Models;
using Realms;

namespace SELROZO.Anywhere.DataService
{
    public class ShiftRepository : Repository<MobileShift>
    {
        public ShiftRepository(RealmConfiguration configuration) : base(configuration)
        {
        }
    }
}
