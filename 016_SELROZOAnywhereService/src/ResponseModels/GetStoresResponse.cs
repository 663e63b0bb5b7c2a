/*
 * Store list in the standard envelope; it has no initializer, so it stays null until set.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetStoresResponse : ResponseBase
    {
        public IEnumerable<MobileStore> Stores { get; set; }
    }
}
