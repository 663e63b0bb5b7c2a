// Stands in for the PAX terminal's customer side: the card (or a decline, or no card at all) presented at the
// terminal, typed into the console or given by an option, handed to the sales that wait for it.
namespace PaxTerminal
{
    public sealed class Answer
    {
        public string Kind { get; private set; }

        public string Number { get; private set; }

        public string Name { get; private set; }

        public string Last4 => Number.Substring(Number.Length - 4);

        /// <summary>A card number (12 to 19 digits, then an optional cardholder name), decline or timeout; null for anything else.</summary>
        public static Answer Parse(string line)
        {
            var parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return null;
            if (parts.Length == 1 && (parts[0] == "decline" || parts[0] == "timeout"))
                return new Answer { Kind = parts[0] };
            if (parts[0].Length < 12 || parts[0].Length > 19 || !parts[0].All(char.IsAsciiDigit))
                return null;
            return new Answer { Kind = "card", Number = parts[0], Name = parts.Length > 1 ? parts[1].Trim().ToUpperInvariant() : string.Empty };
        }

        /// <summary>The PAX card type code of the card's brand, told by its number.</summary>
        public string CardType =>
            Number.StartsWith('4') ? "01"
            : Prefix(51, 55, 2) || Prefix(2221, 2720, 4) ? "02"
            : Number.StartsWith("34") || Number.StartsWith("37") ? "03"
            : Number.StartsWith("6011") || Number.StartsWith("65") || Prefix(644, 649, 3) ? "04"
            : Number.StartsWith("36") || Number.StartsWith("38") || Prefix(300, 305, 3) ? "05"
            : Number.StartsWith("35") ? "07"
            : "99";

        /// <summary>The EMV application of the card's brand: AID and label.</summary>
        public (string Aid, string Label) Application => CardType switch
        {
            "01" => ("A0000000031010", "VISA CREDIT"),
            "02" => ("A0000000041010", "MASTERCARD"),
            "03" => ("A00000002501", "AMERICAN EXPRESS"),
            "04" => ("A0000001523010", "DISCOVER"),
            "05" => ("A0000001523010", "DINERS CLUB"),
            "07" => ("A0000000651010", "JCB"),
            _ => ("A0000000000000", "CREDIT")
        };

        private bool Prefix(int from, int to, int digits) =>
            int.TryParse(Number.Substring(0, digits), out var prefix) && prefix >= from && prefix <= to;

        public override string ToString() => Kind == "card" ? $"card ****{Last4}{(Name.Length > 0 ? " " + Name : "")}" : Kind;
    }

    public sealed class Answers
    {
        private readonly object _gate = new();
        private readonly Queue<Answer> _queue = new();
        private readonly LinkedList<TaskCompletionSource<Answer>> _waiting = new();

        /// <summary>The answer for every sale when none is queued (from --card, --decline or --timeout).</summary>
        public Answer Standing { get; set; }

        /// <summary>Gives the answer to the oldest waiting sale; with none waiting, keeps it for the next. True when a sale took it.</summary>
        public bool Add(Answer answer)
        {
            lock (_gate)
            {
                while (_waiting.Count > 0)
                {
                    var sale = _waiting.First.Value;
                    _waiting.RemoveFirst();
                    if (sale.TrySetResult(answer))
                        return true;
                }

                _queue.Enqueue(answer);
                return false;
            }
        }

        /// <summary>The next answer: a queued one, else the standing one, else the next typed one (until cancelled).</summary>
        public Task<Answer> Next(CancellationToken cancel)
        {
            lock (_gate)
            {
                if (_queue.Count > 0)
                    return Task.FromResult(_queue.Dequeue());
                if (Standing != null)
                    return Task.FromResult(Standing);

                var sale = new TaskCompletionSource<Answer>(TaskCreationOptions.RunContinuationsAsynchronously);
                var node = _waiting.AddLast(sale);
                cancel.Register(() =>
                {
                    lock (_gate)
                    {
                        if (node.List != null)
                            _waiting.Remove(node);
                    }
                    sale.TrySetCanceled();
                });
                return sale.Task;
            }
        }
    }
}
