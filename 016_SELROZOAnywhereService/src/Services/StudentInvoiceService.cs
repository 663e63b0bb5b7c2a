/*
 * Fetches a student's multi-line invoices from the endpoint client by student id and maps them to
 * app invoice models with AutoMapper.
 */
using System.Collections.Generic;
using AutoMapper;
using Newtonsoft.Json;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Services
{
    public class StudentInvoiceService : ServiceBase, IStudentInvoiceService
    {
        public StudentInvoiceService(IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper) { }

        public IEnumerable<MultiLineInvoice> GetStudentInvoices(string studentID)
        {
            // The whole sequence is mapped in one call, so one unmappable invoice fails the call.
            return Mapper.Map<IEnumerable<MobileMultiLineInvoice>, IEnumerable<MultiLineInvoice>>(Endpoint.GetStudentInvoices(studentID));
        }
    }
}
