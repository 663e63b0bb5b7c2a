/*
 * Holds a product purchase check for one student: whether purchase is allowed, error messages,
 * quantity available and priced stock options, plus the small option model it uses.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models;

public class MobileProductStudent
{
    public string StudentNumber { get; set; }
    public bool CanStudentPurchase { get; set; }
    public string[] ErrorMessages { get; set; }
    public int QuantityAvailableToStudent { get; set; }
    public List<MobileStockOptionModel> StockOptions { get; set; }
}

public class MobileStockOptionModel
{
    public string StockOptionID { get; set; }
    public decimal StockOptionPrice { get; set; }
}
