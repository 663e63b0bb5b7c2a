/*
 * Searches for students by text placed in the route path and returns a sequence of MobileStudent.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.Common.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/students/search/{SearchText}")]
    public class GetStudentsRequest: IReturn<IEnumerable<MobileStudent>>
    {
        /// <summary>
        /// Every property in this class is marked JsonIgnore. The flags and filters travel in the
        /// query string, and SearchText fills the route, so nothing here goes in a body.
        /// </summary>
        [QueryString("showHasInvoicesOnly")]
        [JsonIgnore]
        public bool ShowHasInvoicesOnly { get; set; }

        [QueryString("activeStudentsOnly")]
        [JsonIgnore]
        public bool ActiveStudentsOnly { get; set; }

        [QueryString("showMealsOnly")]
        [JsonIgnore]
        public bool ShowMealsOnly { get; set; }

        [JsonIgnore]
        public string SearchText { get; set; }

        [QueryString("productRef")]
        [JsonIgnore]
        public string ProductRef { get; set; }

        [QueryString("schoolNumber")]
        [JsonIgnore]
        public string SchoolNumber { get; set; }
    }
}
