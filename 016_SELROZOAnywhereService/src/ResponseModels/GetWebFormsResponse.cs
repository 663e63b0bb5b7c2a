/*
 * Web form field definitions in the standard envelope, starting as an empty list.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetWebFormsResponse : ResponseBase
    {
        public IEnumerable<MobileWebForm> WebFormFields { get; set; } = new List<MobileWebForm>();
    }
}
