/*
 * Transaction request body: a reference, plus its payment and category.
 */
namespace CALNOREN.Card.Reader.Devices.Quest.RequestModels;

public class Transaction
{
    public string? Reference { get; set; }

    public Payment? Payment { get; set; }

    public Category? Category { get; set; }
}
