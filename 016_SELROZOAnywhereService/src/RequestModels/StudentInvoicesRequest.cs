/*
 * Fetches a student's invoices as a list of MobileMultiLineInvoice. StudentID fills the route
 * segment and stays out of the body.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/invoices/students/{StudentID}")]
    public class StudentInvoicesRequest : IReturn<List<MobileMultiLineInvoice>>
    {
        [JsonIgnore]
        public string StudentID { get; set; }
    }
}
