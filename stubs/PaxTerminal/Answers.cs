// Stands in for the customer at a card terminal, compiled into both terminal stand-ins (PaxTerminal, QuestApi): the
// card presented (or a decline, or at the PAX terminal no card at all), typed into the console or given by an option,
// handed to the sales that wait for it.
namespace CardTerminal
{
    public sealed class Answer
    {
        public string Kind { get; private set; }

        public string Number { get; private set; }

        public string Name { get; private set; }

        public string Last4 => Number.Substring(Number.Length - 4);

        /// <summary>A card number (12 to 19 digits, then an optional cardholder name) or one of the words (decline, timeout); null for anything else.</summary>
        public static Answer Parse(string line, string[] words)
        {
            var parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return null;
            if (parts.Length == 1 && words.Contains(parts[0]))
                return new Answer { Kind = parts[0] };
            if (parts[0].Length < 12 || parts[0].Length > 19 || !parts[0].All(char.IsAsciiDigit))
                return null;
            return new Answer { Kind = "card", Number = parts[0], Name = parts.Length > 1 ? parts[1].Trim().ToUpperInvariant() : string.Empty };
        }

        public bool Prefix(int from, int to, int digits) =>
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
        public Task<Answer> Next(CancellationToken cancel = default)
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

        /// <summary>Reads the typed lines (an answer, history or quit) until quit or the end of the input; true at the end of the input.</summary>
        public bool ReadConsole(string[] words, Action printHistory, Action<string> log)
        {
            string typed;
            while ((typed = Console.ReadLine()) != null)
            {
                typed = typed.Trim();
                if (typed.Length == 0)
                    continue;
                if (typed == "quit")
                    return false;
                if (typed == "history")
                {
                    printHistory();
                    continue;
                }

                var answer = Answer.Parse(typed, words);
                if (answer == null)
                    log($"Type a card number (12 to 19 digits, optionally followed by the cardholder's name), {string.Join(", ", words)}, history or quit.");
                else if (Add(answer))
                    log($"Presented: {answer}");
                else
                    log($"No sale is waiting; {answer} is kept for the next one.");
            }

            return true;
        }
    }
}
