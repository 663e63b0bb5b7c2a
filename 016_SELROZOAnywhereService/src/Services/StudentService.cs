/*
 * Student lookups over the endpoint client, mapping each mobile student to an app Student with
 * AutoMapper.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Services
{
    public class StudentService : ServiceBase, IStudentService
    {
        public StudentService(IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper) { }

        public IEnumerable<Student> GetStudents(string searchText, bool hasInvoicesOnly, bool activeStudentsOnly, bool showMealsOnly = false, string productKey = null, string schoolNumber = null)
        {
            // A null result becomes an empty list. Otherwise Select is lazy, so each student is
            // mapped only when enumerated, and again on every enumeration.
            return Endpoint.GetStudents(searchText, hasInvoicesOnly, activeStudentsOnly, showMealsOnly, productKey, schoolNumber)?.Select( x => Mapper.Map<Student>(x)) ?? new List<Student>();
        }

        public Student GetStudentByStudentKey(string studentKey)
        {
            return Mapper.Map<Student>(Endpoint.GetStudentByStudentKey(studentKey));
        }
    }
}
