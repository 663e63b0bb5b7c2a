// Stands in for the real back-end server: shifts (start, end, close-out) and the shift users kept as client properties.
using System.Globalization;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.RequestModels;
using SELROZO.Anywhere.Service.ResponseModels;

namespace Backend
{
    public static class ShiftRoutes
    {
        private const string Api = "/mobilepay/3.0/";

        public static void Map(WebApplication app, State state)
        {
            // Shifts of the device that started on the day of startDate.
            app.MapGet(Api + "shifts", (HttpContext context) =>
            {
                context.SignedIn(state);
                var start = context.QueryDate("startDate") ?? DateTime.UtcNow.Date;
                var device = context.Query("deviceName");
                var shifts = state.Shifts
                    .Where(s => s.StartingDate >= start && s.StartingDate < start.AddDays(1) && (device == null || s.DeviceName == device))
                    .OrderBy(s => s.StartingDate)
                    .Take(context.QueryInt("rowCount", 50))
                    .ToList();
                return Wire.Json(new GetShiftsResponse { Result = 1, Items = shifts });
            });

            app.MapGet(Api + "shifts/by-key/{shiftKey}", (HttpContext context, string shiftKey) =>
            {
                context.SignedIn(state);
                return Wire.Json(new GetShiftResponse { Result = 1, MobileShift = Find(state, shiftKey) });
            });

            app.MapPost(Api + "shifts/{shiftId?}", (HttpContext context) =>
            {
                var session = context.SignedIn(state);
                var body = context.Body<PostShiftRequest>();
                if (string.IsNullOrWhiteSpace(body.Name))
                {
                    throw new ApiError(400, "A shift needs a user name.");
                }

                var shift = new MobileShift { ShiftKey = Guid.NewGuid().ToString(), StoreId = body.StoreId, DeviceName = body.DeviceName };
                Update(shift, body);
                state.Shifts.Add(shift);
                Console.WriteLine($"[backend] shift {shift.ShiftKey} of {shift.Name} started by {session.User.LoginId} with {Wire.Money(shift.StartingCash)} at location \"{shift.SalesTag}\"");
                return Wire.Json(new MobileShiftStartEndResult { Result = 1, ShiftKey = shift.ShiftKey, Status = "Created", Type = "Shift" });
            });

            // Ends a shift or closes it out; closing out the entire day closes every shift of the device that day.
            app.MapPut(Api + "shifts/{shiftId}", (HttpContext context, string shiftId) =>
            {
                context.SignedIn(state);
                var body = context.Body<PostShiftRequest>();
                var shift = Find(state, shiftId);
                if (shift.CloseOut)
                {
                    throw new ApiError(400, "The shift is already closed out.");
                }

                Update(shift, body);
                if (body.CloseOut && body.CloseOutEntireDay)
                {
                    foreach (var other in state.Shifts.Where(s => s.DeviceName == shift.DeviceName && s.StartingDate.Date == shift.StartingDate.Date))
                    {
                        other.ShiftClosed = true;
                        other.CloseOut = true;
                        other.EndingDate ??= shift.EndingDate ?? DateTime.UtcNow;
                    }
                }

                Console.WriteLine($"[backend] shift {shift.ShiftKey} of {shift.Name} {(shift.CloseOut ? "closed out" : shift.ShiftClosed ? "ended" : "updated")}");
                return Wire.Json(new MobileShiftStartEndResult { Result = 1, ShiftKey = shift.ShiftKey, Status = "Updated", Type = "Shift" });
            });

            app.MapGet(Api + "clientProperty", (HttpContext context) =>
            {
                context.SignedIn(state);
                return Wire.Json(new GetClientPropertiesResponse { Result = 1, Items = state.Seed.ShiftUsers.Take(context.QueryInt("rowCount", 100)).ToList() });
            });

            app.MapPost(Api + "clientProperty", (HttpContext context) =>
            {
                var session = context.SignedIn(state);
                var body = context.Body<AddClientPropertyRequest>();
                Wire.RequireAdmin(state, session, body.AdminUserName, body.AdminPassword);
                if (string.IsNullOrWhiteSpace(body.Name) || string.IsNullOrWhiteSpace(body.Value))
                {
                    throw new ApiError(400, "Enter a first and last name.");
                }

                if (state.Seed.ShiftUsers.Any(u => string.Equals(u.Name, body.Name, StringComparison.OrdinalIgnoreCase) || string.Equals(u.Value, body.Value, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new ApiError(400, "Entered name already exists!");
                }

                state.Seed.ShiftUsers.Add(new MobileShiftUser { Name = body.Name, Value = body.Value });
                return Wire.Json(new MobileAddShiftUserResult { Result = 1, ClientPropertyName = body.Name, Status = "Success", Type = "ClientProperty" });
            });

            app.MapPost(Api + "clientProperty/{name}/delete", (HttpContext context, string name) =>
            {
                var session = context.SignedIn(state);
                var body = context.Body<DeleteClientPropertyRequest>();
                Wire.RequireAdmin(state, session, body.AdminUserName, body.AdminPassword);
                var user = state.Seed.ShiftUsers.FirstOrDefault(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase))
                           ?? throw new ApiError(400, "Entered name does not exist!");
                state.Seed.ShiftUsers.Remove(user);
                return Wire.Json(new MobileAddShiftUserResult { Result = 1, ClientPropertyName = user.Name, Status = "Success", Type = "ClientProperty" });
            });
        }

        private static MobileShift Find(State state, string shiftKey) =>
            state.Shifts.FirstOrDefault(s => s.ShiftKey == shiftKey) ?? throw new ApiError(404, $"Shift {shiftKey} not found.");

        private static void Update(MobileShift shift, PostShiftRequest body)
        {
            shift.Name = body.Name;
            shift.PhoneNumber = body.PhoneNumber;
            shift.Notes = body.Notes;
            shift.SalesTag = body.SalesTag;
            shift.DeviceName = body.DeviceName ?? shift.DeviceName;
            shift.StartingDate = Date(body.StartingDate) ?? shift.StartingDate;
            shift.EndingDate = Date(body.EndingDate) ?? shift.EndingDate;
            shift.StartingCash = body.StartingCash;
            shift.ShiftClosed = body.ShiftClosed || shift.EndingDate != null;
            shift.CloseOut = body.CloseOut;
            shift.CloseOutEntireDay = body.CloseOutEntireDay;
            shift.MobileShiftCurrencies = body.MobileShiftCurrencies ?? shift.MobileShiftCurrencies;
            shift.EndingCheckAmount = body.EndingCheckAmount;
            shift.EndingCheckCount = body.EndingCheckCount;
            shift.TotalAmount = body.TotalAmount;
            shift.ShortAmount = body.ShortAmount;
            shift.ExpectedEndCash = body.ExpectedEndCash;
            shift.ExpectedEndCheck = body.ExpectedEndCheck;
            shift.TaxableSales = body.TaxableSales;
            shift.NonTaxableSales = body.NonTaxableSales;
            shift.TotalSalesBeforeTax = body.TotalSalesBeforeTax;
            shift.SalesTax = body.SalesTax;
            shift.TotalSaleswithTax = body.TotalSaleswithTax;
            shift.LastModifiedDate = DateTime.UtcNow;
        }

        private static DateTime? Date(string text) =>
            DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var date) ? date : null;
    }
}
