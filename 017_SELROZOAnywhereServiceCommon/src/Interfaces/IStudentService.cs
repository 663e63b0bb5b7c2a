/*
 * Declares a filtered student search and a lookup by student key. Unlike in IEndpoint,
 * showMealsOnly is optional here and defaults to false.
 */
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IStudentService
{
    IEnumerable<Student> GetStudents(string searchText, bool hasInvoicesOnly, bool activeStudentsOnly, bool showMealsOnly = false, string productKey = null, string schoolNumber = null);

    Student GetStudentByStudentKey(string studentKey);
}
