/*
 * Schools list in the standard envelope; it is initialised empty, so it is not null unless
 * reassigned.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetSchoolsResponse : ResponseBase
    {
        public IEnumerable<MobileSchool> Schools { get; set; } = new List<MobileSchool>();
    }
}
