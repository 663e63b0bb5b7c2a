// Stand-in for 004's C2XReader (the C2X/C3X card reader over the vendor's Android-only SDK): a simulated reader that
// stands in for the device, not a rebuild of the SDK. This part: waiting for a card, and the driver hooks through which
// the host presents one (PresentSwipe, PresentChip, PresentTap). A swipe gives OnSwipe with the card's track;
// a dip or tap gives OnDipTapDetected, then OnApplicationRequest when a dipped card holds several applications
// (answered by SelecteApplication), then OnEmv with the chip data; the app's online result (EmvProcessOnlineResult)
// ends the transaction. A card with a bad check digit can't be read, an expired chip card declines, and a wait that
// sees no card times out: each through OnReaderError. TLV is BER-TLV, written and read with 004's BerEncoding.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Helpers;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Devices.C2X;

public sealed partial class C2XReader
{
    private CardWait _wait;
    private EmvTransaction _emv;

    public Action<SwipeData> OnSwipe { get; set; }

    public event Action<EmvData> OnEmv;

    public Action<IEnumerable<ApplicationIdentifier>> OnApplicationRequest { get; set; }

    public Action<ContactlessType> OnDipTapDetected { get; set; }

    public Action<string> OnReversal { get; set; }

    /// <summary>
    /// Waits for a card for the given seconds; the mode says which of swipe, dip and tap the reader takes.
    /// </summary>
    public Task<bool> WaitForCard(int timeout, decimal amount = 0.00m, string referenceNumber = null,
        CheckCardMode mode = CheckCardMode.SwipeOrInsertOrTap, TransactionType transactionType = TransactionType.Sale)
    {
        var wait = new CardWait { Amount = amount, Mode = mode, TransactionType = transactionType };
        lock (_gate)
        {
            if (_connected == null)
            {
                wait = null;
            }
            else
            {
                _wait?.Timeout.Cancel();
                _wait = wait;
            }
        }

        if (wait == null)
        {
            Log("Device not connected", LogType.WaitForCardError);
            return Task.FromResult(false);
        }

        Log("Waiting for card", LogType.WaitingForCard, new Dictionary<string, string> { { "Mode", $"{mode}" } });
        if (timeout > 0)
        {
            _ = TimeOut(wait, timeout);
        }

        return Task.FromResult(true);
    }

    private async Task TimeOut(CardWait wait, int seconds)
    {
        try
        {
            await Task.Delay(TimeSpan.FromSeconds(seconds), wait.Timeout.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return;
        }

        lock (_gate)
        {
            if (_wait != wait)
            {
                return;
            }

            _wait = null;
        }

        Error(ErrorType.NoCard, "Waiting for card timed out.");
    }

    /// <summary>
    /// Stops waiting for a card; a reset also ends a chip transaction waiting for its online result.
    /// </summary>
    public Task<bool> StopWaitForCard(bool reset = false)
    {
        CardWait wait;
        lock (_gate)
        {
            wait = _wait;
            _wait = null;
            if (reset)
            {
                _emv = null;
            }
        }

        if (wait != null)
        {
            wait.Timeout.Cancel();
            Log("Check card cancelled", LogType.CancelCheckCard);
        }

        return Task.FromResult(true);
    }

    /// <summary>
    /// Driver hook: swipes a card (12 to 19 digits; expiry MM/YY, three years ahead when not given).
    /// </summary>
    /// <returns>Whether the reader took the swipe: it is connected and waits for a card in a mode with swipe.</returns>
    public bool PresentSwipe(string cardNumber, string expiry = null, string cardholderName = null)
    {
        var card = new PresentedCard(cardNumber, expiry);
        if (!TakeCard(CardEntry.Swipe, out var unit, out _))
        {
            return false;
        }

        if (!card.Readable)
        {
            Error(ErrorType.BadSwipe, "Bad card swipe, try again.");
            return true;
        }

        var name = cardholderName ?? string.Empty;
        var track1 = $"%B{card.Number}^{name}^{card.Yymm}101?";
        var track2 = $";{card.Number}={card.Yymm}101?";
        var data = new SwipeData
        {
            EntryType = EntryType.Swipe,
            MaskedPan = card.MaskedPan,
            PanLastFour = card.LastFour,
            CardType = card.Type,
            ExpiryDate = card.Yymm,
            Ksn = Convert.ToBase64String(Convert.FromHexString(unit.NextKsn())),
            CardHolderName = name,
            Track1Length = track1.Length,
            Track2Length = track2.Length,
            EncodedTracks = Convert.ToBase64String(Encoding.ASCII.GetBytes(track1)),
            EncryptedDataVersion = "05"
        };
        Log("Card Swiped", LogType.CardSwiped);
        Raise(() => OnSwipe?.Invoke(data));
        return true;
    }

    /// <summary>
    /// Driver hook: inserts a chip card holding the given applications (by label; one for the card's brand when none).
    /// </summary>
    /// <returns>Whether the reader took the card: it is connected and waits for a card in a mode with insert.</returns>
    public bool PresentChip(string cardNumber, IList<string> applications = null, string expiry = null)
        => PresentEmv(CardEntry.Dip, new PresentedCard(cardNumber, expiry), applications);

    /// <summary>
    /// Driver hook: taps a contactless card.
    /// </summary>
    /// <returns>Whether the reader took the card: it is connected and waits for a card in a mode with tap.</returns>
    public bool PresentTap(string cardNumber, string expiry = null)
        => PresentEmv(CardEntry.Tap, new PresentedCard(cardNumber, expiry), null);

    private bool PresentEmv(CardEntry entry, PresentedCard card, IList<string> applications)
    {
        if (!TakeCard(entry, out var unit, out var wait))
        {
            return false;
        }

        Raise(() => OnDipTapDetected?.Invoke(entry == CardEntry.Tap ? ContactlessType.Tap : ContactlessType.Dip));
        if (!card.Readable)
        {
            if (entry == CardEntry.Tap)
            {
                Error(ErrorType.NfcCardError, "Card tap failed, try again.");
            }
            else
            {
                Error(ErrorType.NotIcc, "Card dip failed, try again.");
            }

            return true;
        }

        var labels = applications?.Where(a => !string.IsNullOrWhiteSpace(a)).ToList();
        if (labels == null || labels.Count == 0)
        {
            labels = new List<string> { card.Label };
        }

        var transaction = new EmvTransaction { Unit = unit, Wait = wait, Card = card, Entry = entry, Labels = labels };
        lock (_gate)
        {
            _emv = transaction;
        }

        Log("Request select application", LogType.RequestSelectApplication);
        if (labels.Count > 1 && OnApplicationRequest != null)
        {
            var identifiers = labels.Select((label, index) => new ApplicationIdentifier { Index = index, Name = label }).ToList();
            Raise(() => OnApplicationRequest?.Invoke(identifiers));
        }
        else
        {
            Continue(transaction, 0);
        }

        return true;
    }

    public void SelecteApplication(ApplicationIdentifier identifier)
    {
        EmvTransaction transaction;
        lock (_gate)
        {
            transaction = _emv;
        }

        if (transaction == null || transaction.Application >= 0 || identifier == null || identifier.Index < 0 || identifier.Index >= transaction.Labels.Count)
        {
            Log("No application to select", LogType.Error);
            return;
        }

        Continue(transaction, identifier.Index);
    }

    private void Continue(EmvTransaction transaction, int application)
    {
        transaction.Application = application;
        if (transaction.Card.Expired)
        {
            lock (_gate)
            {
                if (_emv == transaction)
                {
                    _emv = null;
                }
            }

            Log("Transaction result returned", LogType.TransactionReturnResult, new Dictionary<string, string> { { "Result", $"{TransactionResult.Declined}" } });
            Error(ErrorType.TransactionFailure, "Credit card transaction decline");
            return;
        }

        var data = ReadChip(transaction);
        Log("Request online process", LogType.RequestOnlineProcess);
        Raise(() => OnEmv?.Invoke(data));
    }

    private EmvData ReadChip(EmvTransaction transaction)
    {
        var card = transaction.Card;
        var unit = transaction.Unit;
        var label = transaction.Labels[transaction.Application];
        var aid = card.Aid(transaction.Application);
        var ksn = unit.NextKsn();
        var now = DateTime.Now;
        var serial = unit.SerialNumber.Length > 8 ? unit.SerialNumber[^8..] : unit.SerialNumber;
        var tags = new Dictionary<string, string>
        {
            { "4F", aid },
            { "50", Convert.ToHexString(Encoding.ASCII.GetBytes(label)) },
            { "9F12", Convert.ToHexString(Encoding.ASCII.GetBytes(label)) },
            { "5F24", $"{card.Yymm}{DateTime.DaysInMonth(card.Year, card.Month):D2}" },
            { "5F34", "01" },
            { "9F02", $"{decimal.ToInt64(decimal.Round(transaction.Wait.Amount * 100)):D12}" },
            { "9F03", "000000000000" },
            { "9A", now.ToString("yyMMdd", CultureInfo.InvariantCulture) },
            { "9F21", now.ToString("HHmmss", CultureInfo.InvariantCulture) },
            { "9C", $"{(int)transaction.Wait.TransactionType:D2}" },
            { "5F2A", "0840" },
            { "9F1A", "0840" },
            { "9F36", $"{unit.Reads & 0xFFFF:X4}" },
            { "9F37", Convert.ToHexString(RandomNumberGenerator.GetBytes(4)) },
            { "95", "0000000000" },
            { "9F27", "80" },
            { "9F39", transaction.Entry == CardEntry.Tap ? "07" : "05" },
            { "9F1E", Convert.ToHexString(Encoding.ASCII.GetBytes(serial)) }
        };
        tags["9F26"] = Convert.ToHexString(RandomNumberGenerator.GetBytes(8));

        return new EmvData
        {
            EntryType = transaction.Entry == CardEntry.Tap ? EntryType.Tap : EntryType.ChipEmv,
            CardType = card.Type,
            Ksn = ksn,
            TagValues = EncodeTlv(tags),
            ExpiryMonth = card.Month,
            ExpiryYear = card.Year,
            // A reader's data differs at each read (its key serial number moves on), which the app's duplicate check relies on.
            EncryptedTrackData = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{ksn};{card.Number}D{card.Yymm}201")),
            EncryptedDataVersion = "05",
            AccountNumberLastFour = card.LastFour,
            ApplicationLabel = label,
            ApplicationIdentifier = aid,
            ApplicationCryptogram = tags["9F26"]
        };
    }

    /// <summary>
    /// Ends the chip transaction with the host's answer: an authorisation response code (tag 8A) of 00, 10 or 11
    /// approves, any other answer declines.
    /// </summary>
    public Task<TransactionResult> EmvProcessOnlineResult(string tlv)
    {
        EmvTransaction transaction;
        lock (_gate)
        {
            transaction = _emv;
            _emv = null;
        }

        if (transaction == null)
        {
            Log("No transaction waits for an online result", LogType.Error);
            return Task.FromResult(TransactionResult.Terminated);
        }

        string code = null;
        try
        {
            code = DecodeTlv(tlv).TryGetValue("8A", out var arc) ? Encoding.ASCII.GetString(Convert.FromHexString(arc)) : null;
        }
        catch (Exception ex) when (ex is ArgumentException || ex is FormatException)
        {
        }

        var result = code is "00" or "10" or "11" ? TransactionResult.Approved : TransactionResult.Declined;
        Log("Transaction result returned", LogType.TransactionReturnResult, new Dictionary<string, string> { { "Result", $"{result}" }, { "ResponseCode", code ?? string.Empty } });
        return Task.FromResult(result);
    }

    /// <summary>
    /// Writes BER-TLV from hex tags and hex values, in the dictionary's order.
    /// </summary>
    public string EncodeTlv(IDictionary<string, string> dict)
        => string.Concat(dict.Select(entry =>
        {
            var value = Convert.FromHexString(entry.Value);
            return new BerTag(Convert.ToInt32(entry.Key, 16), value.Length, 0, value).ToHexString();
        }));

    /// <summary>
    /// Reads BER-TLV into hex tags and hex values, the tags inside constructed ones included.
    /// </summary>
    public IDictionary<string, string> DecodeTlv(string tlv)
    {
        var result = new Dictionary<string, string>();

        void Add(IEnumerable<BerTag> tags)
        {
            foreach (var tag in tags)
            {
                result[$"{tag.Tag:X2}"] = tag.HexValue;
                Add(tag.Children);
            }
        }

        Add(BerEncoding.Parse(tlv));
        return result;
    }

    private bool TakeCard(CardEntry entry, out ReaderUnit unit, out CardWait wait)
    {
        lock (_gate)
        {
            unit = _connected;
            wait = _wait;
            if (unit == null || wait == null || !Accepts(wait.Mode, entry))
            {
                return false;
            }

            _wait = null;
        }

        wait.Timeout.Cancel();
        return true;
    }

    /// <summary>
    /// Which entries a wait mode takes. Unknown (the mode before the app has picked one) takes all three; Manual (EMV
    /// not allowed) takes a swipe only.
    /// </summary>
    private static bool Accepts(CheckCardMode mode, CardEntry entry) => entry switch
    {
        CardEntry.Swipe => mode is not (CheckCardMode.Insert or CheckCardMode.InsertOrTap or CheckCardMode.Tap or CheckCardMode.Contact
            or CheckCardMode.Contactless or CheckCardMode.CheckCardDip or CheckCardMode.QrCode or CheckCardMode.ManualPanEntry
            or CheckCardMode.ManualEntryOnly or CheckCardMode.ManualEntryOnDevice),
        CardEntry.Dip => mode is CheckCardMode.Unknown or CheckCardMode.Insert or CheckCardMode.InsertOrTap or CheckCardMode.SwipeOrInsert
            or CheckCardMode.SwipeOrInsertOrTap or CheckCardMode.AllModes or CheckCardMode.CheckCardDip or CheckCardMode.Contact
            or CheckCardMode.ManualEntryAndSwipeOrInsertOrTap or CheckCardMode.Swipe_Insert or CheckCardMode.Swipe_Insert_Tap,
        _ => mode is CheckCardMode.Unknown or CheckCardMode.Tap or CheckCardMode.InsertOrTap or CheckCardMode.SwipeOrTap
            or CheckCardMode.SwipeOrInsertOrTap or CheckCardMode.AllModes or CheckCardMode.Contactless
            or CheckCardMode.ManualEntryAndSwipeOrInsertOrTap or CheckCardMode.Swipe_Insert_Tap or CheckCardMode.Swipe_Tap
    };

    private enum CardEntry
    {
        Swipe,
        Dip,
        Tap
    }

    private sealed class CardWait
    {
        public decimal Amount { get; set; }
        public CheckCardMode Mode { get; set; }
        public TransactionType TransactionType { get; set; }
        public CancellationTokenSource Timeout { get; } = new CancellationTokenSource();
    }

    private sealed class EmvTransaction
    {
        public ReaderUnit Unit { get; set; }
        public CardWait Wait { get; set; }
        public PresentedCard Card { get; set; }
        public CardEntry Entry { get; set; }
        public IList<string> Labels { get; set; }
        public int Application { get; set; } = -1;
    }

    /// <summary>
    /// A card the host presents: its number, expiry, brand, and whether its check digit reads right.
    /// </summary>
    private sealed class PresentedCard
    {
        public PresentedCard(string number, string expiry)
        {
            Number = new string((number ?? string.Empty).Where(c => c != ' ' && c != '-').ToArray());
            if (Number.Length < 12 || Number.Length > 19 || !Number.All(char.IsAsciiDigit))
            {
                throw new ArgumentException("A card number has 12 to 19 digits.", nameof(number));
            }

            var date = DateTime.Today.AddYears(3);
            if (!string.IsNullOrEmpty(expiry) &&
                !DateTime.TryParseExact(expiry.Replace("/", string.Empty), "MMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                throw new ArgumentException("An expiry date reads MM/YY.", nameof(expiry));
            }

            Month = date.Month;
            Year = date.Year;
            MaskedPan = Number[..6] + new string('F', Number.Length - 10) + Number[^4..];
            Type = CreditCardHelper.GetCardType(MaskedPan);
        }

        public string Number { get; }
        public int Month { get; }
        public int Year { get; }
        public string MaskedPan { get; }
        public CardType Type { get; }
        public string LastFour => Number[^4..];
        public string Yymm => $"{Year % 100:D2}{Month:D2}";
        public bool Expired => new DateTime(Year, Month, 1).AddMonths(1) <= DateTime.Today;

        public bool Readable => Number.Reverse().Select((c, i) => (c - '0') * (i % 2 + 1)).Sum(d => d > 9 ? d - 9 : d) % 10 == 0;

        public string Label => Type switch
        {
            CardType.Visa => "VISA CREDIT",
            CardType.MasterCard => "MASTERCARD",
            CardType.AmericanExpress => "AMERICAN EXPRESS",
            CardType.Discover => "DISCOVER",
            _ => "CREDIT"
        };

        /// <summary>
        /// The application identifier: the brand's registered id, then an application number.
        /// </summary>
        public string Aid(int application) => Type switch
        {
            CardType.Visa => "A000000003",
            CardType.MasterCard => "A000000004",
            CardType.AmericanExpress => "A000000025",
            CardType.Discover => "A000000152",
            _ => "A000000000"
        } + $"{1010 + application * 1000:D4}";
    }
}
