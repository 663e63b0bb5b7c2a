/*
 * Transaction kinds numbered from 0, so sale is the default value.
 */
namespace SELROZO.Anywhere.Service.Common.Models;

public enum MobileTransactionType
{
    sale,
    credit,
    refund,
    reversal,
    preauth,
    postauth,
    waiver
}
