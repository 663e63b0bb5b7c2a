// Stands in for the Quest terminal API: POST transactions/terminals starts a card-present (or mail) sale on a
// terminal and answers it pending; GET transactions/terminals/{id} gives its state (pending, approved, declined);
// GET transactions lists the approved ones. Every call needs x-api-key; a POST needs x-idempotency-key, and a
// repeated key gives back the transaction it started. JSON as System.Net.Http.Json reads and writes it (web defaults).
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using CardTerminal;

namespace QuestApi
{
    public sealed class Terminals
    {
        private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web) { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };

        private readonly object _gate = new();
        private readonly string _apiKey;
        private readonly string[] _terminalIds;
        private readonly Answers _answers;
        private readonly List<Transaction> _transactions = new();
        private readonly Dictionary<(string ApiKey, string Idempotency), Transaction> _byIdempotencyKey = new();

        public Terminals(string apiKey, string[] terminalIds, Answers answers)
        {
            _apiKey = apiKey;
            _terminalIds = terminalIds;
            _answers = answers;
        }

        public static void Log(string message) => Console.WriteLine($"[{DateTime.Now:HH:mm:ss}] {message}");

        public async Task<IResult> Create(HttpRequest http)
        {
            var apiKey = http.Headers["x-api-key"].ToString();
            if (!KnownKey(apiKey))
                return Error(401, "unauthorized", "x-api-key is missing or not known");

            var idempotency = http.Headers["x-idempotency-key"].ToString();
            if (idempotency.Length == 0)
                return Error(400, "validation_error", "x-idempotency-key is required");

            Request request;
            try
            {
                request = await JsonSerializer.DeserializeAsync<Request>(http.Body, Json);
            }
            catch (JsonException ex)
            {
                return Error(400, "validation_error", $"body: {ex.Message}");
            }

            var terminalId = request?.Payment?.TerminalId;
            if (string.IsNullOrEmpty(terminalId))
                return Error(400, "validation_error", "terminalid is required");
            if (_terminalIds != null && !_terminalIds.Contains(terminalId))
                return Error(400, "validation_error", $"terminalid {terminalId} is not registered");
            if (request.Payment.Amount <= 0)
                return Error(400, "validation_error", "amount must be greater than zero");

            Transaction transaction;
            lock (_gate)
            {
                if (_byIdempotencyKey.TryGetValue((apiKey, idempotency), out var started))
                {
                    Log($"POST transactions/terminals repeated with idempotency key {idempotency}: transaction {started.Id}");
                    return Answer(started, 200);
                }

                transaction = new Transaction
                {
                    Id = Guid.NewGuid().ToString(),
                    ApiKey = apiKey,
                    Reference = request.Reference,
                    TerminalId = terminalId,
                    Amount = request.Payment.Amount,
                    Origin = request.Category?.Origin ?? "card_present",
                    Status = "pending",
                    Created = DateTime.UtcNow
                };
                _transactions.Add(transaction);
                _byIdempotencyKey[(apiKey, idempotency)] = transaction;
            }

            Log($"Terminal {terminalId}: sale {transaction.Amount / 100m:0.00} ref {transaction.Reference} ({transaction.Origin}) waiting for a card "
                + "(type a card number or decline)");
            // answered as created (pending); the card comes to it after, even when an answer is already queued
            var created = Answer(transaction, 201);
            _ = Present(transaction);
            return created;
        }

        public IResult Get(HttpRequest http, string id)
        {
            var apiKey = http.Headers["x-api-key"].ToString();
            if (!KnownKey(apiKey))
                return Error(401, "unauthorized", "x-api-key is missing or not known");

            lock (_gate)
            {
                var transaction = _transactions.FirstOrDefault(t => t.Id == id && t.ApiKey == apiKey);
                return transaction == null ? Error(404, "not_found", $"transaction {id} not found") : Answer(transaction, 200);
            }
        }

        public IResult List(HttpRequest http)
        {
            var apiKey = http.Headers["x-api-key"].ToString();
            if (!KnownKey(apiKey))
                return Error(401, "unauthorized", "x-api-key is missing or not known");

            lock (_gate)
            {
                var approved = _transactions.Where(t => t.ApiKey == apiKey && t.Status == "approved").ToList();
                Log($"GET transactions: {approved.Count} approved");
                return Results.Json(approved.Select(Body).ToList(), Json);
            }
        }

        public void PrintHistory()
        {
            lock (_gate)
            {
                Log($"{_transactions.Count} transaction(s) in this run");
                foreach (var t in _transactions)
                    Log($"  {t.Id} {t.Status} ref {t.Reference} {t.Amount / 100m:0.00} {t.Card} auth {t.AuthCode} gateway {t.GatewayTxnId}");
            }
        }

        private async Task Present(Transaction transaction)
        {
            var answer = await _answers.Next();
            lock (_gate)
            {
                transaction.Card = answer;
                if (answer.Kind != "card")
                {
                    transaction.Status = "declined";
                    Log($"Transaction {transaction.Id} ref {transaction.Reference}: declined");
                    return;
                }

                transaction.AuthCode = RandomNumberGenerator.GetString("ABCDEFGHJKLMNPQRSTUVWXYZ0123456789", 6);
                transaction.GatewayTxnId = RandomNumberGenerator.GetHexString(16);
                transaction.Expiry = DateTime.Today.AddYears(3);
                var brand = answer.Brand;
                transaction.Receipt = string.Join("\n",
                    "CUSTOMER COPY",
                    brand.Label,
                    new string('*', answer.Number.Length - 4) + answer.Last4,
                    $"AID {brand.Aid}",
                    $"TC {RandomNumberGenerator.GetHexString(16)}",
                    $"SALE {(transaction.Amount / 100m).ToString("0.00", CultureInfo.InvariantCulture)}",
                    $"AUTH CODE {transaction.AuthCode}",
                    "APPROVED");
                transaction.Status = "approved";
                Log($"Transaction {transaction.Id} ref {transaction.Reference}: approved {transaction.Amount / 100m:0.00} {answer}, auth {transaction.AuthCode}");
            }
        }

        private bool KnownKey(string apiKey) => apiKey.Length > 0 && (_apiKey == null || apiKey == _apiKey);

        private static IResult Answer(Transaction transaction, int status) => Results.Json(Body(transaction), Json, statusCode: status);

        private static IResult Error(int status, string result, string message)
        {
            Log($"{status} {result}: {message}");
            return Results.Json(new { Result = new { Status = result, Codes = new[] { new { Message = message } } } }, Json, statusCode: status);
        }

        // the transaction as the API shows it (read under the lock)
        private static object Body(Transaction t) => new
        {
            t.Id,
            t.Reference,
            Result = new { t.Status, Codes = t.Status == "declined" ? new[] { new { Message = "declined" } } : Array.Empty<object>() },
            Payment = new
            {
                t.TerminalId,
                t.Amount,
                Instrument = t.Status == "approved"
                    ? new
                    {
                        Card = new
                        {
                            t.Card.Name,
                            ExpireMonth = t.Expiry.ToString("MM", CultureInfo.InvariantCulture),
                            ExpiryYear = t.Expiry.ToString("yy", CultureInfo.InvariantCulture),
                            t.Card.Last4,
                            CardType = t.Card.Brand.Code
                        }
                    }
                    : null,
                t.Receipt
            },
            Category = new { t.Origin },
            MerchantReferenceNumber = t.Reference,
            t.AuthCode,
            t.GatewayTxnId,
            Created = t.Created.ToString("o", CultureInfo.InvariantCulture)
        };

        private sealed class Request
        {
            public string Reference { get; set; }
            public RequestPayment Payment { get; set; }
            public RequestCategory Category { get; set; }
        }

        private sealed class RequestPayment
        {
            public string TerminalId { get; set; }
            public decimal Amount { get; set; }
        }

        private sealed class RequestCategory
        {
            public string Origin { get; set; }
        }

        private sealed class Transaction
        {
            public string Id { get; set; }
            public string ApiKey { get; set; }
            public string Reference { get; set; }
            public string TerminalId { get; set; }
            public decimal Amount { get; set; }
            public string Origin { get; set; }
            public string Status { get; set; }
            public DateTime Created { get; set; }
            public Answer Card { get; set; }
            public DateTime Expiry { get; set; }
            public string AuthCode { get; set; }
            public string GatewayTxnId { get; set; }
            public string Receipt { get; set; }
        }
    }

    public static class CardBrand
    {
        extension(Answer card)
        {
            /// <summary>The card type code, label and EMV AID of the card's brand, told by its number.</summary>
            public (string Code, string Label, string Aid) Brand =>
                card.Number.StartsWith('4') ? ("VI", "VISA CREDIT", "A0000000031010")
                : card.Prefix(51, 55, 2) || card.Prefix(2221, 2720, 4) ? ("MC", "MASTERCARD", "A0000000041010")
                : card.Number.StartsWith("34") || card.Number.StartsWith("37") ? ("AX", "AMERICAN EXPRESS", "A00000002501")
                : card.Number.StartsWith("6011") || card.Number.StartsWith("65") || card.Prefix(644, 649, 3) ? ("DI", "DISCOVER", "A0000001523010")
                : card.Number.StartsWith("35") ? ("JC", "JCB", "A0000000651010")
                : ("OT", "CREDIT", "A0000000000000");
        }
    }
}
