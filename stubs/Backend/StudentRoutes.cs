// Stands in for the real back-end server: student search, a student by key and a student's open invoices.
using SELROZO.Anywhere.Service.Common.Models;

namespace Backend
{
    public static class StudentRoutes
    {
        private const string Api = "/mobilepay/3.0/";

        public static void Map(WebApplication app, State state)
        {
            // The text matches a first, last or full name or a student number; the flags narrow the list (whether a student
            // may buy a product is answered by productstudentdata).
            app.MapGet(Api + "students/search/{searchText?}", (HttpContext context, string searchText) =>
            {
                context.SignedIn(state);
                var text = searchText?.Trim() ?? string.Empty;
                var schoolNumber = context.Query("schoolNumber");
                var students = state.Seed.Students
                    .Where(s => text.Length == 0
                        || $"{s.FirstName} {s.LastName}".Contains(text, StringComparison.OrdinalIgnoreCase)
                        || $"{s.LastName} {s.FirstName}".Contains(text, StringComparison.OrdinalIgnoreCase)
                        || $"{s.LastName}, {s.FirstName}".Contains(text, StringComparison.OrdinalIgnoreCase)
                        || s.StudentNumber == text)
                    .Where(s => !context.QueryBool("showHasInvoicesOnly") || HasInvoices(state, s))
                    .Where(s => !context.QueryBool("activeStudentsOnly") || s.EnrollmentActive)
                    .Where(s => !context.QueryBool("showMealsOnly") || s.CanBeFunded)
                    .Where(s => schoolNumber == null || state.Seed.Schools.Any(x => x.SchoolID == s.SchoolSID && x.SchoolNumber == schoolNumber))
                    .OrderBy(s => s.LastName).ThenBy(s => s.FirstName)
                    .Select(s => ToWire(state, s))
                    .ToList();
                return Wire.Json(students);
            });

            app.MapGet(Api + "students/by-key/{studentKey}", (HttpContext context, string studentKey) =>
            {
                context.SignedIn(state);
                return Wire.Json(ToWire(state, state.FindStudent(studentKey) ?? throw new ApiError(404, "Student not found.")));
            });

            app.MapGet(Api + "invoices/students/{studentId}", (HttpContext context, string studentId) =>
            {
                context.SignedIn(state);
                var student = state.FindStudent(studentId) ?? throw new ApiError(404, "Student not found.");
                var invoices = state.Seed.Invoices
                    .Where(i => i.StudentKey == student.StudentKey && state.AmountDue(i) > 0)
                    .Select(i => new MobileMultiLineInvoice
                    {
                        InvoiceKey = i.InvoiceKey,
                        InvoiceID = i.InvoiceID,
                        ClientKey = state.Seed.District.DistrictSID,
                        InvoiceSchedule = i.InvoiceSchedule,
                        NextPaymentDate = i.NextPaymentDate,
                        NextPaymentAmount = i.NextPaymentAmount,
                        InvoiceItemDetails = i.InvoiceItemDetails
                            .Where(d => d.InvoiceItemPrice > d.InvoiceItemTotalPayments)
                            .Select(d => new MobileInvoice
                            {
                                InvoiceItemKey = d.InvoiceItemKey,
                                StudentName = $"{student.FirstName} {student.LastName}",
                                InvoiceItemPrice = d.InvoiceItemPrice,
                                InvoiceItemTotalPayments = d.InvoiceItemTotalPayments,
                                InvoiceItemPaymentCount = d.InvoiceItemPaymentCount,
                                InvoiceFeeName = d.InvoiceFeeName,
                                InvoiceFeeDesc = d.InvoiceFeeDesc,
                                AllowPartialPayments = d.AllowPartialPayments,
                                PaymentMethodKey = d.PaymentMethodKey,
                                Status = d.InvoiceItemTotalPayments > 0 ? "Partially paid" : "Unpaid"
                            })
                            .ToList()
                    })
                    .ToList();
                return Wire.Json(invoices);
            });
        }

        private static bool HasInvoices(State state, MobileStudent student) =>
            state.Seed.Invoices.Any(i => i.StudentKey == student.StudentKey && state.AmountDue(i) > 0);

        private static MobileStudent ToWire(State state, MobileStudent s) => new MobileStudent
        {
            FirstName = s.FirstName,
            LastName = s.LastName,
            StudentKey = s.StudentKey,
            StudentNumber = s.StudentNumber,
            Grade = s.Grade,
            SchoolSID = s.SchoolSID,
            SchoolName = state.Seed.Schools.FirstOrDefault(x => x.SchoolID == s.SchoolSID)?.SchoolName,
            BirthDate = s.BirthDate,
            CanBeFunded = s.CanBeFunded,
            Balance = s.Balance,
            BalanceLastUpdated = s.BalanceLastUpdated,
            PendingAmount = s.PendingAmount,
            HasInvoices = HasInvoices(state, s),
            Eligibility = s.Eligibility,
            EnrollmentActive = s.EnrollmentActive
        };
    }
}
