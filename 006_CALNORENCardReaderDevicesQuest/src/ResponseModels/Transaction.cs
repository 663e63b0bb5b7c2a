/*
 * Transaction response holding its id, result and payment, and also the ITransaction reference
 * number, auth code and gateway id.
 */
using CALNOREN.Card.Reader.Core.Interfaces;

namespace CALNOREN.Card.Reader.Devices.Quest.ResponseModels;

public class Transaction : ITransaction
{
    public string? Id { get; set; }

    public Result? Result { get; set; }

    public Payment? Payment { get; set; }

    public string MerchantReferenceNumber { get; set; }

    public string AuthCode { get; set; }

    public string GatewayTxnId { get; set; }
}
