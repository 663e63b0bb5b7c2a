/*
 * Writes mobile shift records to the local data store: creating inserts a field-by-field copy of
 * the given shift, while updating hands the caller's object straight to the repository. Each call
 * opens its own DbContext and write transaction and commits only after the repository call
 * returns.
 */
using SELROZO.Anywhere.DataService;

namespace SELROZO.Anywhere.Service.Helpers
{
    public static class ShiftLogHelper
    {
        public static void CreateShiftLog(DataService.Models.MobileShift mobileShift, string merchantReferenceNumber = null)
        {
            var dbContext = new DbContext();
            using (var transaction = dbContext.BeginWrite())
            {
                // The repository receives a new object rather than the caller's; a field added to
                // MobileShift must also be copied in CreateShift or it is lost on create.
                var shift = CreateShift(mobileShift);
                dbContext.ShiftRepository.Create(shift);
                transaction.Commit();
            }
        }

        public static void UpdateShiftLog(DataService.Models.MobileShift mobileShift, string merchantReferenceNumber = null)
        {
            var dbContext = new DbContext();
            using (var transaction = dbContext.BeginWrite())
            {
                // No copy is made here, so the caller's own instance is what gets updated.
                dbContext.ShiftRepository.Update(mobileShift);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates a shift data object.
        /// </summary>
        /// <returns></returns>
        private static DataService.Models.MobileShift CreateShift(DataService.Models.MobileShift mobileShift)
        {
            var shift = new DataService.Models.MobileShift()
            {
                Id = mobileShift.Id,
                PhoneNumber = mobileShift.PhoneNumber,
                StoreKey = mobileShift.StoreKey,
                CorrelationId = mobileShift.CorrelationId,
                ShiftKey = mobileShift.ShiftKey,
                Name = mobileShift.Name,
                EndingCash = mobileShift.EndingCash,
                StartingCash = mobileShift.StartingCash,
                Notes = mobileShift.Notes,
                StartingDate = mobileShift.StartingDate,
                EndingDate = mobileShift.EndingDate,
                DeviceName = mobileShift.DeviceName,
                LastModifiedDate = mobileShift.LastModifiedDate,
                CloseOut = mobileShift.CloseOut
            };

            return shift;
        }
    }
}
