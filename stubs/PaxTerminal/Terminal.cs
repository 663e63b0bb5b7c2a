// Stands in for the PAX EMV terminal: one request a connection, framed STX fields ETX LRC (fields split by FS,
// units by US), ACKed or NAKed, answered with a framed reply, ACKed by the client and closed with EOT.
// It answers A00 initialize, T00 sale (waiting for the card), A14 cancel (no reply; aborts a waiting sale)
// and R02 detail report over the sales it approved in this run.
using System.Globalization;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using CardTerminal;

namespace PaxTerminal
{
    public sealed class Terminal
    {
        private const byte STX = 0x02, ETX = 0x03, EOT = 0x04, ACK = 0x06, NAK = 0x15;
        private const char FS = '\u001c', US = '\u001f';

        private readonly object _gate = new();
        private readonly string _serial;
        private readonly Answers _answers;
        private readonly List<Sale> _approved = new();
        private readonly List<CancellationTokenSource> _waitingSales = new();
        private int _transactionNumber;

        public Terminal(string serial, Answers answers)
        {
            _serial = serial;
            _answers = answers;
        }

        public static void Log(string message) => Console.WriteLine($"[{DateTime.Now:HH:mm:ss}] {message}");

        public async Task Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var frame = await ReadFrame(stream);
                    if (frame == null)
                        return;

                    if (Lrc(frame, 1, frame.Length - 1) != frame[^1])
                    {
                        Log("Request with a wrong LRC: NAK");
                        stream.WriteByte(NAK);
                        return;
                    }

                    stream.WriteByte(ACK);
                    var fields = Encoding.UTF8.GetString(frame, 1, frame.Length - 3).Split(FS);
                    var next = ReadByte(stream);
                    string[] reply;

                    switch (fields[0])
                    {
                        case "A00":
                            reply = Initialize(fields);
                            break;
                        case "T00":
                            using (var clientGone = new CancellationTokenSource())
                            {
                                var sale = Credit(fields, clientGone.Token);
                                if (await Task.WhenAny(sale, next) != sale)
                                    clientGone.Cancel();
                                reply = await sale;
                            }
                            break;
                        case "A14":
                            reply = Cancel();
                            break;
                        case "R02":
                            reply = DetailReport(fields);
                            break;
                        default:
                            Log($"{fields[0]}: not a command this terminal answers");
                            reply = Reply(fields, "100003", "NOT SUPPORTED");
                            break;
                    }

                    if (reply != null)
                        await stream.WriteAsync(Frame(reply));

                    // the client ACKs the reply (after a NAK when it gave up waiting) and the terminal ends with EOT
                    for (var b = await next; b >= 0; b = await (next = ReadByte(stream)))
                    {
                        if (b == ACK)
                        {
                            stream.WriteByte(EOT);
                            return;
                        }
                        if (b == NAK)
                            Log("The POS stopped waiting for the reply (NAK)");
                    }
                }
                catch (IOException)
                {
                }
                catch (Exception ex)
                {
                    Log($"Request failed: {ex}");
                }
            }
        }

        private string[] Initialize(string[] request)
        {
            Log("A00 initialize");
            return Reply(request, "000000", "OK", _serial, "A920", "9.0", string.Empty, "10", "32");
        }

        private string[] Cancel()
        {
            lock (_gate)
            {
                Log(_waitingSales.Count > 0 ? "A14 cancel: the waiting sale is aborted" : "A14 cancel: no sale is waiting");
                foreach (var sale in _waitingSales)
                    sale.Cancel();
            }
            return null;
        }

        private async Task<string[]> Credit(string[] request, CancellationToken clientGone)
        {
            var transactionType = Field(request, 1);
            var amounts = Units(request, 2);
            var account = Units(request, 3);
            var trace = Units(request, 4);
            var reference = Unit(trace, 0);
            if (transactionType != "01")
            {
                Log($"T00 transaction type {transactionType}: not supported here");
                return Reply(request, "100003", "NOT SUPPORTED", Empty(9));
            }

            var amount = Cents(Unit(amounts, 0));
            Log($"T00 sale {amount / 100m:0.00} ref {reference}: waiting for a card (type a card number, decline or timeout)");

            Answer answer;
            using (var aborted = new CancellationTokenSource())
            using (var waiting = CancellationTokenSource.CreateLinkedTokenSource(aborted.Token, clientGone))
            {
                lock (_gate)
                    _waitingSales.Add(aborted);
                try
                {
                    answer = await _answers.Next(waiting.Token);
                }
                catch (OperationCanceledException)
                {
                    if (clientGone.IsCancellationRequested)
                    {
                        Log($"Sale ref {reference}: the POS stopped waiting, the sale is dropped");
                        return null;
                    }
                    Log($"Sale ref {reference}: aborted");
                    return Reply(request, "100002", "ABORTED", Empty(9));
                }
                finally
                {
                    lock (_gate)
                        _waitingSales.Remove(aborted);
                }
            }

            if (answer.Kind == "timeout")
            {
                Log($"Sale ref {reference}: no card presented, TIMEOUT");
                return Reply(request, "100001", "TIMEOUT", Empty(9));
            }

            var sale = new Sale
            {
                TransactionNumber = Interlocked.Increment(ref _transactionNumber).ToString(CultureInfo.InvariantCulture),
                Reference = reference,
                Invoice = Unit(trace, 1),
                Amount = amount,
                Tip = Cents(Unit(amounts, 1)),
                CashBack = Cents(Unit(amounts, 2)),
                Tax = Cents(Unit(amounts, 4)),
                Card = answer,
                Expiry = DateTime.Today.AddYears(3).ToString("MMyy", CultureInfo.InvariantCulture),
                Timestamp = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                HostReference = RandomNumberGenerator.GetString("0123456789", 12),
                Tc = RandomNumberGenerator.GetHexString(16),
                Approved = answer.Kind == "card"
            };

            if (!sale.Approved)
            {
                Log($"Sale ref {reference}: DECLINE");
                return Reply(request, "000100", "DECLINE", Host(sale, "05", "DECLINE"), transactionType, Amounts(sale),
                    string.Empty, Trace(sale), string.Empty, string.Empty, string.Empty, string.Empty);
            }

            sale.AuthCode = RandomNumberGenerator.GetString("ABCDEFGHJKLMNPQRSTUVWXYZ0123456789", 6);
            lock (_gate)
                _approved.Add(sale);
            Log($"Sale ref {reference}: APPROVED {sale.Amount / 100m:0.00} {sale.Card}, auth {sale.AuthCode}, transaction {sale.TransactionNumber}");
            return Reply(request, "000000", "OK", Host(sale, "00", "APPROVAL"), transactionType, Amounts(sale),
                Account(sale, account), Trace(sale), string.Empty, string.Empty, string.Empty, Additional(sale));
        }

        private string[] DetailReport(string[] request)
        {
            var edcType = Field(request, 1);
            var transactionType = Field(request, 2);
            var cardType = Field(request, 3);
            var recordNumber = int.TryParse(Field(request, 4), out var number) ? number : 0;
            var transactionNumber = Field(request, 5);
            var authCode = Field(request, 6);
            var reference = Field(request, 7);

            List<Sale> records;
            lock (_gate)
            {
                records = _approved.Where(s =>
                    (edcType.Length == 0 || edcType == "00" || edcType == "01")
                    && (transactionType.Length == 0 || transactionType == "01")
                    && (cardType.Length == 0 || cardType == s.Card.CardType)
                    && (transactionNumber.Length == 0 || transactionNumber == s.TransactionNumber)
                    && (authCode.Length == 0 || authCode == s.AuthCode)
                    && (reference.Length == 0 || reference == s.Reference)).ToList();
            }

            Log($"R02 detail report record {recordNumber} of {records.Count}");
            if (recordNumber < 0 || recordNumber >= records.Count)
                return Reply(request, "100023", "NOT FOUND", new[] { records.Count.ToString(CultureInfo.InvariantCulture), recordNumber.ToString(CultureInfo.InvariantCulture) }.Concat(Empty(11)).ToArray());

            var sale = records[recordNumber];
            return Reply(request, "000000", "OK", records.Count.ToString(CultureInfo.InvariantCulture), recordNumber.ToString(CultureInfo.InvariantCulture),
                Host(sale, "00", "APPROVAL"), "01", "01", string.Empty, Amounts(sale), Account(sale, null), Trace(sale),
                string.Empty, string.Empty, string.Empty, Additional(sale));
        }

        public void PrintHistory()
        {
            lock (_gate)
            {
                Log($"{_approved.Count} approved sale(s) in this run");
                foreach (var sale in _approved)
                    Log($"  #{sale.TransactionNumber} ref {sale.Reference} {sale.Amount / 100m:0.00} {sale.Card} auth {sale.AuthCode} href {sale.HostReference}");
            }
        }

        private static string Host(Sale sale, string code, string message) =>
            Join(code, message, sale.AuthCode, sale.HostReference, sale.TransactionNumber, "1");

        private static string Amounts(Sale sale) =>
            Join(Amount(sale.Approved ? sale.Amount + sale.Tip + sale.CashBack : 0), Amount(sale.Approved ? 0 : sale.Amount + sale.Tip + sale.CashBack),
                Amount(sale.Tip), Amount(sale.CashBack), "0", Amount(sale.Tax), string.Empty, string.Empty);

        // entry mode 4 = chip; the card present indicator is left empty
        private static string Account(Sale sale, string[] request) =>
            Join(sale.Card.Last4, "4", sale.Expiry, Unit(request, 3), Unit(request, 4), string.Empty, sale.Card.CardType, sale.Card.Name,
                string.Empty, string.Empty, string.Empty);

        private static string Trace(Sale sale) => Join(sale.TransactionNumber, sale.Reference, sale.Timestamp, sale.Invoice);

        // CVM 2 = online PIN
        private static string Additional(Sale sale) =>
            Join($"HRef={sale.HostReference}", $"AID={sale.Card.Application.Aid}", $"TC={sale.Tc}", $"APPLAB={sale.Card.Application.Label}", "CVM=2");

        /// <summary>A reply: status, the request's command + 1 (A00 → A01), its version, the response code and message, then the fields.</summary>
        private static string[] Reply(string[] request, string code, string message, params string[] fields) =>
            new[] { "0", request[0].Substring(0, 1) + (int.Parse(request[0].Substring(1), CultureInfo.InvariantCulture) + 1).ToString("00", CultureInfo.InvariantCulture),
                Field(request, 0), code, message }.Concat(fields).ToArray();

        private static byte[] Frame(string[] fields)
        {
            var body = Encoding.UTF8.GetBytes(string.Join(FS, fields));
            var frame = new byte[body.Length + 3];
            frame[0] = STX;
            body.CopyTo(frame, 1);
            frame[^2] = ETX;
            frame[^1] = Lrc(frame, 1, frame.Length - 1);
            return frame;
        }

        private static byte Lrc(byte[] bytes, int from, int to)
        {
            byte lrc = 0;
            for (var i = from; i < to; i++)
                lrc ^= bytes[i];
            return lrc;
        }

        /// <summary>Reads STX … ETX and the LRC byte that follows; null when the client closes first.</summary>
        private static async Task<byte[]> ReadFrame(Stream stream)
        {
            var frame = new List<byte>();
            int b;
            while ((b = await ReadByte(stream)) >= 0)
            {
                if (frame.Count == 0 && b != STX)
                    continue;
                frame.Add((byte)b);
                if (b == ETX)
                {
                    b = await ReadByte(stream);
                    if (b < 0)
                        return null;
                    frame.Add((byte)b);
                    return frame.ToArray();
                }
            }
            return null;
        }

        private static async Task<int> ReadByte(Stream stream)
        {
            var buffer = new byte[1];
            try
            {
                return await stream.ReadAsync(buffer) == 1 ? buffer[0] : -1;
            }
            catch (IOException)
            {
                return -1;
            }
        }

        // the field after the command and version: index 1 is the request's first field
        private static string Field(string[] request, int index) => index + 1 < request.Length ? request[index + 1] : string.Empty;

        private static string[] Units(string[] request, int index) => Field(request, index).Split(US);

        private static string Unit(string[] units, int index) => units != null && index < units.Length ? units[index] : string.Empty;

        private static int Cents(string value) => int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var cents) ? cents : 0;

        private static string Amount(int cents) => cents.ToString(CultureInfo.InvariantCulture);

        // a reply carries every field of its kind, empty ones left empty, so the client reads ETX only after the last
        private static string[] Empty(int count) => Enumerable.Repeat(string.Empty, count).ToArray();

        private static string Join(params string[] units) => string.Join(US, units.Select(u => u ?? string.Empty));

        private sealed class Sale
        {
            public string TransactionNumber { get; set; }
            public string Reference { get; set; }
            public string Invoice { get; set; }
            public int Amount { get; set; }
            public int Tip { get; set; }
            public int CashBack { get; set; }
            public int Tax { get; set; }
            public Answer Card { get; set; }
            public string Expiry { get; set; }
            public string Timestamp { get; set; }
            public string HostReference { get; set; }
            public string Tc { get; set; }
            public string AuthCode { get; set; }
            public bool Approved { get; set; }
        }
    }

    public static class CardBrand
    {
        extension(Answer card)
        {
            /// <summary>The PAX card type code of the card's brand, told by its number.</summary>
            public string CardType =>
                card.Number.StartsWith('4') ? "01"
                : card.Prefix(51, 55, 2) || card.Prefix(2221, 2720, 4) ? "02"
                : card.Number.StartsWith("34") || card.Number.StartsWith("37") ? "03"
                : card.Number.StartsWith("6011") || card.Number.StartsWith("65") || card.Prefix(644, 649, 3) ? "04"
                : card.Number.StartsWith("36") || card.Number.StartsWith("38") || card.Prefix(300, 305, 3) ? "05"
                : card.Number.StartsWith("35") ? "07"
                : "99";

            /// <summary>The EMV application of the card's brand: AID and label.</summary>
            public (string Aid, string Label) Application => card.CardType switch
            {
                "01" => ("A0000000031010", "VISA CREDIT"),
                "02" => ("A0000000041010", "MASTERCARD"),
                "03" => ("A00000002501", "AMERICAN EXPRESS"),
                "04" => ("A0000001523010", "DISCOVER"),
                "05" => ("A0000001523010", "DINERS CLUB"),
                "07" => ("A0000000651010", "JCB"),
                _ => ("A0000000000000", "CREDIT")
            };
        }
    }
}
