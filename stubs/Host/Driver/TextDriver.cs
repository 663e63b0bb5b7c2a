// Stand-in for the Android user: prints the screen after each step and reads commands from standard input
// (typed or piped): tap <id or text>, type <id> <text>, select <list id> <row>, drag <list id> <from row> <to row>, scan <barcode>, back,
// answer <button>, show, quit; a card at the card reader: swipe <card>, dip <card> [app1,app2], tap <card number>; a
// stroke on a signature pad, as the touch renderer hands it over: sign <pad id> <x,y> <x,y>...; a link tapped in the
// page a web view shows: follow <web view id> <link text>. A command whose element
// or dialog isn't there yet waits for it a while. "<id or text>#n" names the n-th of several elements that share it.
// What the page itself lacks is looked for in the lists' rows (and in lists shown inside a row); a tap, also in what
// the flyout's menu items draw with their own templates. select on a control drawn around a picker chooses in its picker.
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Host
{
    public class TextDriver
    {
        private readonly MainLoop _loop;
        private readonly HostPlatform _platform;
        private readonly Dialogs _dialogs;
        private readonly Screen _screen;
        private object _shown;

        public TextDriver(MainLoop loop, HostPlatform platform, Dialogs dialogs)
        {
            _loop = loop;
            _platform = platform;
            _dialogs = dialogs;
            _screen = new Screen(platform);
        }

        /// <summary>
        /// How long the app must be quiet before the screen is printed.
        /// </summary>
        public TimeSpan Settle { get; set; } = TimeSpan.FromMilliseconds(300);

        /// <summary>
        /// How long a command waits for its element or dialog to appear.
        /// </summary>
        public TimeSpan Wait { get; set; } = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Barcode scanners: `scan` hands the barcode to each.
        /// </summary>
        public event Action<string> Scanned;

        /// <summary>
        /// The activity's own back handling, run before the page's; true when it handled back.
        /// </summary>
        public Func<bool> BackPressed { get; set; }

        /// <summary>
        /// The card reader: (swipe|dip|tap, card and its applications) gives null when the reader took the card, else why not.
        /// </summary>
        public Func<string, string, string> CardPresented { get; set; }

        /// <summary>
        /// Reads commands on a thread of its own; each runs on the main thread. Returns once quit or input ends.
        /// </summary>
        public void Start()
        {
            new Thread(ReadCommands) { IsBackground = true, Name = "text driver" }.Start();
            _loop.PostTimer(WatchScreen);
        }

        private void ReadCommands()
        {
            WaitSettled();
            Show();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }

                Console.WriteLine($"> {line}");
                if (line == "quit")
                {
                    break;
                }

                var done = new TaskCompletionSource<bool>();
                var until = DateTime.UtcNow + Wait;
                void Attempt()
                {
                    string error;
                    try
                    {
                        error = Execute(line);
                    }
                    catch (Exception ex)
                    {
                        error = $"failed: {ex}";
                    }

                    if (error != null && error.StartsWith("?") && DateTime.UtcNow < until)
                    {
                        Task.Delay(100).ContinueWith(_ => _loop.Post(Attempt));
                        return;
                    }

                    if (error != null)
                    {
                        Console.WriteLine($"! {error.TrimStart('?')}");
                    }

                    done.SetResult(true);
                }

                _loop.Post(Attempt);
                done.Task.Wait();
                WaitSettled();
                Show();
            }

            _loop.Quit();
        }

        private void WaitSettled()
        {
            var until = DateTime.UtcNow + Wait;
            while (!_loop.IsIdleFor(Settle) && DateTime.UtcNow < until)
            {
                Thread.Sleep(20);
            }
        }

        private void Show()
        {
            using var shown = new ManualResetEventSlim();
            _loop.Post(() =>
            {
                Print();
                shown.Set();
            });
            shown.Wait();
        }

        // Between commands: print again when the page or the open dialog changes by itself.
        private void WatchScreen()
        {
            if (_loop.IsIdleFor(Settle) && !Equals(_shown, (_screen.Page, _dialogs.Current)))
            {
                Print();
            }

            Task.Delay(250).ContinueWith(_ => _loop.PostTimer(WatchScreen));
        }

        private void Print()
        {
            _shown = (_screen.Page, _dialogs.Current);
            foreach (var line in _screen.Describe())
            {
                Console.WriteLine(line);
            }

            foreach (var line in _dialogs.Current?.Describe() ?? Enumerable.Empty<string>())
            {
                Console.WriteLine("!! " + line);
            }
        }

        /// <summary>
        /// Runs one command on the main thread: null when done, an error, or "?..." when what it needs isn't there yet.
        /// </summary>
        private string Execute(string line)
        {
            var parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var command = parts[0].ToLowerInvariant();
            var rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            switch (command)
            {
                case "show":
                    return null;
                case "answer":
                    return _dialogs.Current == null ? "?no dialog is open" : _dialogs.Answer(rest);
                case "back":
                    return Back();
                case "scan":
                    // a camera scanner view that is scanning reads the barcode; else the registered scanner does
                    if (_screen.Elements().OfType<ZXing.Net.Mobile.Forms.ZXingScannerView>().FirstOrDefault(v => v.IsScanning) is { } camera)
                    {
                        camera.RaiseScanResult(new ZXing.Result(rest, null, null, ZXing.BarcodeFormat.All_1D));
                        return null;
                    }

                    if (Scanned == null)
                    {
                        return "no scanner listens";
                    }

                    Scanned(rest);
                    return null;
                case "swipe":
                case "dip":
                case "tap" when rest.Length > 0 && rest.All(char.IsDigit):
                    return CardPresented == null ? "no card reader listens" : CardPresented(command, rest);
            }

            if (_dialogs.Current != null)
            {
                return "?a dialog is open: answer it or go back";
            }

            switch (command)
            {
                case "tap":
                    return Tap(rest);
                case "type":
                    var typed = rest.Split(' ', 2);
                    return Type(typed[0], typed.Length > 1 ? typed[1] : string.Empty);
                case "select":
                    var selected = rest.Split(' ', 2);
                    return Select(selected[0], selected.Length > 1 ? selected[1] : string.Empty);
                case "drag":
                    var dragged = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    return dragged.Length == 3 ? Drag(dragged[0], dragged[1], dragged[2]) : "?drag <list id> <from row> <to row>";
                case "sign":
                    return Sign(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                case "follow":
                    var followed = rest.Split(' ', 2);
                    return Follow(followed[0], followed.Length > 1 ? followed[1] : string.Empty);
                default:
                    return "commands: tap <id or text>, type <id> <text>, select <list id> <row>, scan <barcode>, swipe <card>, dip <card> [app1,app2], tap <card>, sign <pad id> <x,y> <x,y>..., follow <web view id> <link text>, back, answer <button>, show, quit";
            }
        }

        private string Back()
        {
            if (_dialogs.Current != null)
            {
                _dialogs.Cancel();
                return null;
            }

            if (BackPressed?.Invoke() == true || _platform.SendBackButtonPressed())
            {
                return null;
            }

            return "nothing handled back (Android would close the app)";
        }

        private Element Find(string idOrText, Func<Element, bool> usable, bool inRows = false)
        {
            // inRows: what the lists' rows show (and the rows of lists inside them), for what the page itself lacks
            return Match((inRows ? _screen.Elements().Where(Screen.IsList).SelectMany(Screen.RowElements) : _screen.Elements()).Where(usable).ToList(), idOrText);
        }

        private static Element Match(List<Element> elements, string idOrText)
        {
            return Names(idOrText).Select(n => elements.Where(e => Screen.Id(e) == n.Name).Skip(n.Skip).FirstOrDefault()
                ?? elements.Where(e => string.Equals(Screen.Text(e)?.Trim(), n.Name, StringComparison.OrdinalIgnoreCase)).Skip(n.Skip).FirstOrDefault()
                ?? elements.Where(e => Screen.Text(e)?.Contains(n.Name, StringComparison.OrdinalIgnoreCase) == true).Skip(n.Skip).FirstOrDefault())
                .FirstOrDefault(e => e != null);
        }

        // What an element is called by: the whole id or text, or else "name#n", the n-th of the elements called name.
        private static IEnumerable<(string Name, int Skip)> Names(string idOrText)
        {
            yield return (idOrText, 0);
            var nth = Regex.Match(idOrText, @"^(.+)#(\d+)$");
            if (nth.Success && int.TryParse(nth.Groups[2].Value, out var number) && number >= 1)
            {
                yield return (nth.Groups[1].Value, number - 1);
            }
        }

        private string Tap(string target)
        {
            var page = _screen.Page;
            var toolbarItem = page?.ToolbarItems.FirstOrDefault(t => t.AutomationId == target || string.Equals(t.Text, target, StringComparison.OrdinalIgnoreCase));
            if (toolbarItem != null)
            {
                ((IMenuItemController)toolbarItem).Activate();
                return null;
            }

            var element = Find(target, e => TapTarget(e) != null);
            if (element == null)
            {
                var shell = _screen.Shell;
                var shellItem = shell == null ? null : Screen.FlyoutItems(shell).Cast<BaseShellItem>().Concat(shell.CurrentItem?.Items ?? Enumerable.Empty<BaseShellItem>())
                    .FirstOrDefault(i => i.AutomationId == target || string.Equals(i.Title, target, StringComparison.OrdinalIgnoreCase) || FlyoutViewShows(i, target));
                if (shellItem != null)
                {
                    return TapShellItem(shell, shellItem);
                }

                // else a row's element, or one a flyout menu item's own template draws
                element = Find(target, e => TapTarget(e) != null, true)
                    ?? (shell == null ? null : Match(Screen.FlyoutElements(shell).Where(e => TapTarget(e) != null).ToList(), target));
                if (element == null)
                {
                    return $"?nothing to tap called '{target}'";
                }
            }

            if (element is VisualElement visual && !visual.IsEnabled)
            {
                return $"'{target}' is disabled";
            }

            TapTarget(element)();
            return null;
        }

        // What a touch on the element does, or null when it does nothing: buttons click, switches and check boxes
        // toggle, and otherwise the nearest view (this one or a parent) with a tap gesture gets it.
        private static Action TapTarget(Element element)
        {
            switch (element)
            {
                case Button button:
                    return ((IButtonController)button).SendClicked;
                case ImageButton imageButton:
                    return ((IButtonController)imageButton).SendClicked;
                case Switch toggle:
                    return () => toggle.IsToggled = !toggle.IsToggled;
                case CheckBox checkBox:
                    return () => checkBox.IsChecked = !checkBox.IsChecked;
                case View _ when Screen.IsList(element):
                    return null;
            }

            var isChecked = element.GetType().GetProperty("IsChecked");
            if (element is View && isChecked?.PropertyType == typeof(bool) && isChecked.CanWrite)
            {
                return () => isChecked.SetValue(element, !(bool)isChecked.GetValue(element));
            }

            for (var e = element; e is View view; e = e.Parent)
            {
                var tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tap != null)
                {
                    return () => tap.SendTapped(view);
                }
            }

            return null;
        }

        // A flyout menu item drawn by its own template is touched where its view shows the id or text (what the template
        // makes tappable itself, such as Need Help's number, is tapped as a row's element).
        private static bool FlyoutViewShows(BaseShellItem item, string target)
        {
            var view = Screen.FlyoutView(item).View;
            return view != null && new Element[] { view }.Concat(((IElementController)view).Descendants())
                .Any(e => (Screen.Id(e) == target || string.Equals(Screen.Text(e)?.Trim(), target, StringComparison.OrdinalIgnoreCase)) && TapTarget(e) == null);
        }

        private static string TapShellItem(Shell shell, BaseShellItem item)
        {
            var menuItem = item.GetType().GetProperty("MenuItem", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(item) as MenuItem;
            if (menuItem != null)
            {
                ((IMenuItemController)menuItem).Activate();
            }
            else if (item is ShellItem shellItem)
            {
                shell.CurrentItem = shellItem;
            }
            else if (item is ShellSection section)
            {
                shell.CurrentItem.CurrentItem = section;
            }

            shell.FlyoutIsPresented = false;
            return null;
        }

        private string Type(string target, string text)
        {
            Func<Element, bool> usable = e => e is InputView || e.GetType().GetProperty("Text")?.CanWrite == true && !(e is Label) && !(e is Button);
            // an entry shown in a list's row (the first visible one of that id, or the n-th of "id#n")
            var element = Find(target, usable) ?? Names(target).Select(n => _screen.Elements().Where(Screen.IsList).SelectMany(Screen.Rows).Where(r => r.View != null)
                .SelectMany(r => ((IElementController)r.View).Descendants().Where(e => Screen.Id(e) == n.Name && usable(e) && ShownIn(e, r.View)))
                .Skip(n.Skip).FirstOrDefault()).FirstOrDefault(e => e != null);
            if (element == null)
            {
                return $"?no entry called '{target}'";
            }

            if (element is VisualElement visual && !visual.IsEnabled)
            {
                return $"'{target}' is disabled";
            }

            // as a user types: into the entry itself, also where a layout of the app's is drawn around it (its style entry)
            if ((element as InputView ?? (element is Layout ? ((IElementController)element).Descendants().OfType<InputView>().FirstOrDefault() : null)) is InputView input)
            {
                input.Text = text;
            }
            else
            {
                element.GetType().GetProperty("Text").SetValue(element, text);
            }

            return null;
        }

        private string Sign(string[] parts)
        {
            if (parts.Length < 2)
            {
                return "sign <pad id> <x,y> <x,y>...";
            }

            if ((Find(parts[0], e => e is RadSignaturePad) ?? Find(parts[0], e => e is RadSignaturePad, true)) is not RadSignaturePad pad)
            {
                return $"?no signature pad called '{parts[0]}'";
            }

            pad.AddStroke(parts.Skip(1).Select(p => p.Split(',')).Select(xy => new Point(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture))));
            return null;
        }

        // The page is fetched from the web view's URL; the view is told of the navigation, as the platform's web view
        // tells it, and goes to the link unless its handler cancels it.
        private string Follow(string viewId, string linkText)
        {
            if (Find(viewId, e => e is WebView) is not WebView view || view.Source is not UrlWebViewSource source)
            {
                return $"?no web view called '{viewId}' shows a page";
            }

            using var http = new HttpClient();
            var link = Regex.Matches(http.GetStringAsync(source.Url).GetAwaiter().GetResult(), "<a href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.Singleline)
                .FirstOrDefault(m => WebUtility.HtmlDecode(m.Groups[2].Value).Contains(linkText, StringComparison.OrdinalIgnoreCase));
            if (link == null)
            {
                return $"?no link '{linkText}' on {source.Url}";
            }

            var url = new Uri(new Uri(source.Url), WebUtility.HtmlDecode(link.Groups[1].Value)).AbsoluteUri;
            var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
            ((IWebViewController)view).SendNavigating(navigating);
            if (!navigating.Cancel)
            {
                view.Source = url;
            }

            return null;
        }

        private static bool ShownIn(Element element, Element row)
        {
            for (var e = element; e != null && e != row.Parent; e = e.Parent)
            {
                if (e is VisualElement visual && !visual.IsVisible)
                {
                    return false;
                }
            }

            return true;
        }

        // A drag of a list's row (by number) onto another: dropped after it when dragged down, before it when dragged up.
        private string Drag(string target, string from, string to)
        {
            if (!(Find(target, Screen.IsList) is Telerik.XamarinForms.DataControls.RadListView list))
            {
                return $"?no list called '{target}' that reorders";
            }

            var rows = Screen.Rows(list);
            if (!int.TryParse(from, out var source) || !int.TryParse(to, out var destination) || source < 1 || destination < 1 || source > rows.Count || destination > rows.Count || source == destination)
            {
                return $"?'{target}' has no rows {from} and {to}";
            }

            list.Reorder(rows[source - 1].Item, rows[destination - 1].Item, source < destination ? Telerik.XamarinForms.DataControls.ListView.ItemReorderPlacement.After : Telerik.XamarinForms.DataControls.ListView.ItemReorderPlacement.Before);
            return null;
        }

        private string Select(string target, string row)
        {
            var element = Find(target, e => Screen.IsList(e) || e is Picker) ?? Find(target, e => Screen.IsList(e) || e is Picker, true);
            if (element == null)
            {
                return $"?no list called '{target}'";
            }

            // a control drawn around a picker (a DropDown): its picker takes the choice
            if (element is Layout layout && BindableLayout.GetItemsSource(layout) == null && ((IElementController)layout).Descendants().OfType<Picker>().FirstOrDefault() is Picker drawn)
            {
                element = drawn;
            }

            if (element is Picker picker)
            {
                var index = int.TryParse(row, out var number) && number >= 1 && number <= picker.Items.Count
                    ? number - 1
                    : picker.Items.ToList().FindIndex(i => string.Equals(i, row, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                {
                    return $"?'{target}' has no item '{row}'";
                }

                picker.SelectedIndex = index;
                return null;
            }

            var rows = Screen.Rows(element);
            var position = int.TryParse(row, out var rowNumber) && rowNumber >= 1 && rowNumber <= rows.Count
                ? rowNumber - 1
                : rows.FindIndex(r => Screen.RowText(r.Item, r.View)?.Contains(row, StringComparison.OrdinalIgnoreCase) == true);
            if (position < 0)
            {
                return $"?'{target}' has no row '{row}'";
            }

            var (item, view) = rows[position];
            switch (element)
            {
                case ListView listView:
                    listView.NotifyRowTapped(position, (Cell)view);
                    return null;
                case SelectableItemsView selectable when selectable.SelectionMode == SelectionMode.Single:
                    selectable.SelectedItem = item;
                    break;
                case SelectableItemsView selectable when selectable.SelectionMode == SelectionMode.Multiple:
                    if (!selectable.SelectedItems.Remove(item))
                    {
                        selectable.SelectedItems.Add(item);
                    }

                    break;
            }

            // The row's view (or the first view in it) that has a tap gesture gets the touch; as on a device, a layout
            // inside it with a tap gesture of its own takes the touch first.
            var tapped = view == null ? null : new[] { view }.Concat(((IElementController)view).Descendants()).OfType<View>()
                .FirstOrDefault(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
            while (tapped != null && ((IElementController)tapped).Descendants().OfType<Layout>()
                .FirstOrDefault(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any()) is Layout inner)
            {
                tapped = inner;
            }

            if (tapped == null)
            {
                // no tap gesture nor selection: the touch goes to the row's first element that takes one (a check box, a button)
                if (element is SelectableItemsView choice && choice.SelectionMode != SelectionMode.None)
                {
                    return null;
                }

                (view == null ? null : new[] { view }.Concat(((IElementController)view).Descendants()).Select(TapTarget).FirstOrDefault(a => a != null))?.Invoke();
                return null;
            }

            tapped.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(tapped);
            return null;
        }
    }
}
