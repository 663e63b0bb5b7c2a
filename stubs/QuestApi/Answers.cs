// Stands in for the customer at the Quest terminal: the card presented (or a decline), typed into the console or
// given by an option, handed to the terminal transactions that wait for it.
namespace QuestApi
{
    public sealed class Answer
    {
        public bool Approve { get; private set; }

        public string Number { get; private set; }

        public string Name { get; private set; }

        public string Last4 => Number.Substring(Number.Length - 4);

        /// <summary>A card number (12 to 19 digits, then an optional cardholder name) or decline; null for anything else.</summary>
        public static Answer Parse(string line)
        {
            var parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 1 && parts[0] == "decline")
                return new Answer();
            if (parts.Length == 0 || parts[0].Length < 12 || parts[0].Length > 19 || !parts[0].All(char.IsAsciiDigit))
                return null;
            return new Answer { Approve = true, Number = parts[0], Name = parts.Length > 1 ? parts[1].Trim().ToUpperInvariant() : string.Empty };
        }

        /// <summary>The card type code, label and EMV AID of the card's brand, told by its number.</summary>
        public (string Code, string Label, string Aid) Brand =>
            Number.StartsWith('4') ? ("VI", "VISA CREDIT", "A0000000031010")
            : Prefix(51, 55, 2) || Prefix(2221, 2720, 4) ? ("MC", "MASTERCARD", "A0000000041010")
            : Number.StartsWith("34") || Number.StartsWith("37") ? ("AX", "AMERICAN EXPRESS", "A00000002501")
            : Number.StartsWith("6011") || Number.StartsWith("65") || Prefix(644, 649, 3) ? ("DI", "DISCOVER", "A0000001523010")
            : Number.StartsWith("35") ? ("JC", "JCB", "A0000000651010")
            : ("OT", "CREDIT", "A0000000000000");

        private bool Prefix(int from, int to, int digits) =>
            int.TryParse(Number.Substring(0, digits), out var prefix) && prefix >= from && prefix <= to;

        public override string ToString() => Approve ? $"card ****{Last4}{(Name.Length > 0 ? " " + Name : "")}" : "decline";
    }

    public sealed class Answers
    {
        private readonly object _gate = new();
        private readonly Queue<Answer> _queue = new();
        private readonly Queue<TaskCompletionSource<Answer>> _waiting = new();

        /// <summary>The answer for every transaction when none is queued (from --card or --decline).</summary>
        public Answer Standing { get; set; }

        /// <summary>Gives the answer to the oldest waiting transaction; with none waiting, keeps it for the next. True when one took it.</summary>
        public bool Add(Answer answer)
        {
            lock (_gate)
            {
                if (_waiting.Count > 0)
                {
                    _waiting.Dequeue().SetResult(answer);
                    return true;
                }

                _queue.Enqueue(answer);
                return false;
            }
        }

        /// <summary>The next answer: a queued one, else the standing one, else the next typed one.</summary>
        public Task<Answer> Next()
        {
            lock (_gate)
            {
                if (_queue.Count > 0)
                    return Task.FromResult(_queue.Dequeue());
                if (Standing != null)
                    return Task.FromResult(Standing);

                var transaction = new TaskCompletionSource<Answer>(TaskCreationOptions.RunContinuationsAsynchronously);
                _waiting.Enqueue(transaction);
                return transaction.Task;
            }
        }
    }
}
