/*
 * Every property starts non-null: an empty Result, an empty Errors list and a fresh RequestStatus,
 * so a default instance needs no null checks.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class CashDrawerOpenResponse
    {
        public string Result { get; set; } = string.Empty;

        public IEnumerable<string> Errors { get; set; } = new List<string>();

        public RequestStatus RequestStatus { get; set; } = new RequestStatus();
    }
}
