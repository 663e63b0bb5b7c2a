/*
 * Takes card payments through the Quest HTTP API instead of a local reader. Init stores the base
 * URL, API key and terminal ID, and WaitForCard and GetTransactionHistory refuse to run until it
 * has. WaitForCard posts a terminal transaction and polls it until it is no longer pending, then
 * reports the outcome through the OnSwipe or OnReaderError callbacks. Requests go through the
 * shared QuestClient, whose headers are reset with the stored key before each call.
 */
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.Devices.Quest.Enums;
using CALNOREN.Card.Reader.Devices.Quest.Exceptions;
using CALNOREN.Card.Reader.Devices.Quest.RequestModels;

namespace CALNOREN.Card.Reader.Devices.Quest;

public sealed class QuestReaderProvider : ISwipeProvider, ITransactionProvider<ITransaction>
{
    public static QuestReaderProvider Instance { get; } = new();

    private bool _hasBeenInitialized;
    private string _terminalId;
    public Action<SwipeData>? OnSwipe { get; set; }
    public Action<ReaderError>? OnReaderError { get; set; }
    public Action? OnTimeout { get; set; }
    public Action<LogInfo>? OnLog { get; set; }
    public Action<BatteryStatus>? OnBatteryStatusChanged { get; set; }

    public Task<DeviceInfo?> GetDeviceInfo()
    {
        return Task.FromResult<DeviceInfo?>(null);
    }

    public bool IsConnected()
    {
        return true;
    }

    public IDevice CurrentDevice { get; set; } = new QuestDevice();
    
    public bool OutOfScope => true;

    public string ApiKey { get; private set; }

    public string BaseUrl { get; private set; }

    public Task<bool> StopWaitForCard(bool reset = false)
    {
        return Task.FromResult(true);
    }

    /// <summary>
    /// Blocks overlapping transactions: a second WaitForCard call while one is in flight returns
    /// true at once and starts nothing.
    /// </summary>
    private bool _isRunning = false;

    /// <summary>
    /// Returns true on every path that does not throw, so callers learn the outcome only through
    /// the callbacks.
    /// </summary>
    public async Task<bool> WaitForCard(int timeout, decimal amount = 0, string? referenceNumber = null,
        CheckCardMode mode = CheckCardMode.ManualEntryAndSwipeOrInsertOrTap,
        TransactionType transactionType = TransactionType.Sale)
    {
        if (_isRunning) return true;
        if (!_hasBeenInitialized)
        {
            throw new QuestNotInitializedException();
        }
        _isRunning = true;
        try
        {
            var transaction = new Transaction
            {
                Reference = referenceNumber, 
                Payment = new Payment
                {
                    TerminalId = _terminalId,
                    Amount = (decimal)Math.Truncate(amount * 100)
                },
                Category = new Category()
                {
                    Origin = mode == CheckCardMode.ManualEntryOnly ? "mail" : "card_present"
                }
            };
            var client = QuestClient.Instance.Client;
            // A new GUID for each call means each WaitForCard call creates a separate server-side
            // transaction.
            QuestClient.ApplyApiKeyHeader(client, Guid.NewGuid().ToString());
            var response = await client.PostAsJsonAsync("transactions/terminals", transaction);
            var content = await response.Content.ReadFromJsonAsync<ResponseModels.Transaction>();
            // Polls every two seconds with no upper bound on attempts; a null response body also
            // ends the loop.
            while (content?.Result?.Status == "pending")
            {
                await Task.Delay(TimeSpan.FromSeconds(2));
                response = await client.GetAsync($"transactions/terminals/{content.Id}");
                content = await response.Content.ReadFromJsonAsync<ResponseModels.Transaction>();
            }

            if (content?.Result?.Status == "system_error")
            {
                OnReaderError?.Invoke(new ReaderError
                {
                    ErrorMessage = "Failed to connect to Quest device",
                    ErrorType = ErrorType.FailedToConnect
                });
                _isRunning = false;
                return true;
            }

            if (content?.Result?.Status == "validation_error")
            {
                OnReaderError?.Invoke(new ReaderError()
                {
                    ErrorMessage = content?.Result?.Codes?.FirstOrDefault()?.Message.Contains("terminalid") ?? false ? "Invalid Terminal ID" : content?.Result?.Codes?.FirstOrDefault()?.Message,
                    ErrorType = ErrorType.Validation
                });
                _isRunning = false;
                return true;
            }

            if (content?.Result?.Status == "declined")
            {
                OnReaderError?.Invoke(new ReaderError()
                {
                    ErrorMessage = "Transaction Declined / Cancelled",
                    ErrorType = ErrorType.Cancelled
                });
                _isRunning = false;
                return true;
            }
            
            // Any other status, or a missing response body, is reported with the status text or
            // "Unknown error".
            if (content?.Result?.Status != "approved")
            {
                OnReaderError?.Invoke(new ReaderError()
                {
                    ErrorMessage = content?.Result?.Status ?? "Unknown error",
                    ErrorType = ErrorType.FailedToDecryptData
                });
                _isRunning = false;
                return true;
            }
            
            var data = new EmvSwipeData
            {
                CardHolderName = content.Payment.Instrument.Card.Name,
                ExpiryDate = string.Concat(content.Payment.Instrument.Card.ExpireMonth, content.Payment.Instrument.Card.ExpiryYear),
                PanLastFour = content.Payment.Instrument.Card.Last4,
                CardType = GetCardType(content.Payment.Instrument.Card.CardType), 
                GatewayTxnId = content.GatewayTxnId,
                AuthCode = content.AuthCode,
                AID = GetAID(content.Payment.Receipt),
                TC = GetTC(content.Payment.Receipt),
                EntryType = EntryType.ContactChip,
                CardholderVerificationMethod = CardholderVerificationMethod.NotSpecified,
                Receipt = content.Payment.Receipt
            };

            OnSwipe?.Invoke(data);

            _isRunning = false;
            
            return true;
        }
        finally
        {
            // Runs on exceptions too, such as network failures, so the guard is cleared while the
            // exception still reaches the caller.
            _isRunning = false;
        }
    }

    private string GetTC(string value)
    {
        // Takes the first "TC" in the text; e.g. "TC 1A2B" yields "1A2B", but "TC: 1A2B" yields an
        // empty string because only whitespace may separate label and value.
        var regex = new Regex(@"TC\s*([A-Za-z0-9]*)");
        if (regex.IsMatch(value))
        {
            return regex.Match(value).Groups[1].Value;
        }

        return string.Empty;
    }
    
    private string GetAID(string value)
    {
        // Same matching rule as GetTC, keyed on the first "AID" in the receipt text.
        var regex = new Regex(@"AID\s*([A-Za-z0-9]*)");
        if (regex.IsMatch(value))
        {
            return regex.Match(value).Groups[1].Value;
        }

        return string.Empty;
    }

    private CardType GetCardType(string cardType)
    {
        // Only the "VI" and "MC" codes are recognised; any other code maps to Unknown.
        switch(cardType)
        {
            case "VI":
                return CardType.Visa;
            case "MC":
                return CardType.MasterCard;
            default:
                return CardType.Unknown;
        }
    }

    public async Task<IEnumerable<ITransaction>> GetTransactionHistory()
    {
        if (!_hasBeenInitialized)
        {
            throw new QuestNotInitializedException();
        }
        // Even this read request gets a new idempotency key, because the header is reset on every
        // call.
        QuestClient.ApplyApiKeyHeader(QuestClient.Instance.Client, Guid.NewGuid().ToString());
        return await QuestClient.Instance.Client.GetFromJsonAsync<IEnumerable<ResponseModels.Transaction>>("transactions");
    }

    public void Init(string baseUrl, string apiKey, string terminalId)
    {
        // All three values are checked before any is stored, so a failed call leaves the provider
        // unchanged.
        if (string.IsNullOrEmpty(baseUrl)) throw new ArgumentNullException(baseUrl);
        if (string.IsNullOrEmpty(apiKey)) throw new ArgumentNullException(apiKey);
        if (string.IsNullOrEmpty(terminalId)) throw new ArgumentNullException(terminalId);
        // BaseUrl matters only until QuestClient is first created, while ApiKey is read again on
        // every request.
        BaseUrl = baseUrl;
        ApiKey = apiKey;
        _terminalId = terminalId;
        _hasBeenInitialized = true;
    }
}
