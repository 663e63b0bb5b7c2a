// Stand-in for what an Android user sees: the page on top (through Shell, navigation, tab and flyout pages), its
// visible labels, entries, buttons, switches, pickers and list rows, each with its AutomationId or x:Name, and the
// elements the text driver acts on.
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Host
{
    public class Screen
    {
        private static readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> ItemViews = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        private readonly HostPlatform _platform;

        public Screen(HostPlatform platform) => _platform = platform;

        public Page Page => Unwrap(_platform.TopPage);

        public Shell Shell => _platform.TopPage as Shell;

        private static Page Unwrap(Page page)
        {
            switch (page)
            {
                case Shell shell:
                    return shell.CurrentPage ?? shell;
                case NavigationPage navigationPage:
                    return Unwrap(navigationPage.CurrentPage);
                case FlyoutPage flyoutPage:
                    return flyoutPage.IsPresented ? flyoutPage.Flyout : Unwrap(flyoutPage.Detail);
                case MultiPage<Page> multiPage:
                    return Unwrap(multiPage.CurrentPage) ?? multiPage;
                default:
                    return page;
            }
        }

        public static string Id(Element element) => element.AutomationId ?? element.StyleId;

        /// <summary>
        /// The visible elements of the page (its title view first), depth first; lists are given, not their insides.
        /// </summary>
        public IEnumerable<Element> Elements()
        {
            var page = Page;
            if (page == null)
            {
                return Enumerable.Empty<Element>();
            }

            var found = new List<Element>();
            var seen = new HashSet<Element>();
            var titleView = Shell.GetTitleView(page) ?? NavigationPage.GetTitleView(page);
            if (titleView != null)
            {
                Walk(titleView, found, seen);
            }

            Walk(page, found, seen);
            return found;
        }

        private static void Walk(Element element, List<Element> found, HashSet<Element> seen)
        {
            // Only each element's own IsVisible is checked, so elements scrolled out of a
            // ScrollView or clipped by their parent are still listed, unlike the Android screen,
            // where the user sees only what is in view.
            if (!seen.Add(element) || element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }

            found.Add(element);
            if (IsList(element))
            {
                return;
            }

            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                Walk(child, found, seen);
            }
        }

        public static bool IsList(Element element) => element is ItemsView || element is ListView || (element is Layout && BindableLayout.GetItemsSource(element) != null)
            || (!(element is Picker) && ItemsSourceProperty(element) != null);

        private static PropertyInfo ItemsSourceProperty(Element element) => element.GetType().GetProperty("ItemsSource", BindingFlags.Public | BindingFlags.Instance) is PropertyInfo p && typeof(IEnumerable).IsAssignableFrom(p.PropertyType) ? p : null;

        /// <summary>
        /// The rows of a list: each item with the view (or cell) that shows it.
        /// </summary>
        public static List<(object Item, Element View)> Rows(Element list)
        {
            var rows = new List<(object, Element)>();
            switch (list)
            {
                case ListView listView:
                    // TemplatedItems gives a cell for every item, where Android's ListView creates
                    // cells only for the rows on screen and reuses them while scrolling.
                    var cells = listView.TemplatedItems;
                    for (var i = 0; i < cells.Count; i++)
                    {
                        rows.Add((cells[i].BindingContext, cells[i]));
                    }

                    break;
                case ItemsView itemsView:
                    // Every item gets a view built from its template. The view is kept per item
                    // for the life of the list, so repeated reads return the same view. Android's
                    // CollectionView creates views only for the rows on screen and recycles them.
                    var views = ItemViews.GetOrCreateValue(itemsView);
                    foreach (var item in itemsView.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
                    {
                        if (!views.TryGetValue(item, out var view))
                        {
                            var template = itemsView.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, itemsView) : itemsView.ItemTemplate;
                            view = template?.CreateContent() as View ?? new Label { Text = item?.ToString() };
                            view.BindingContext = item;
                            itemsView.AddLogicalChild(view);
                            views[item] = view;
                        }

                        rows.Add((item, view));
                    }

                    break;
                case Layout layout when BindableLayout.GetItemsSource(layout) != null:
                    foreach (var child in layout.Children)
                    {
                        rows.Add((child.BindingContext, child));
                    }

                    break;
                default:
                    var items = (ItemsSourceProperty(list).GetValue(list) as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
                    var descendants = ((IElementController)list).Descendants().ToList();
                    foreach (var item in items)
                    {
                        rows.Add((item, descendants.FirstOrDefault(d => d.BindingContext == item && d.Parent?.BindingContext != item)));
                    }

                    break;
            }

            return rows;
        }

        public static string Text(Element element)
        {
            switch (element)
            {
                case Label label:
                    return label.FormattedText?.ToString() ?? label.Text;
                case Button button:
                    return button.Text;
                case Entry entry:
                    return entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text;
                case InputView input:
                    return input.Text;
                case TextCell cell:
                    return string.Join(" | ", new[] { cell.Text, cell.Detail }.Where(t => !string.IsNullOrEmpty(t)));
                case Picker picker:
                    return picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : null;
                default:
                    return element.GetType().GetProperty("Text", BindingFlags.Public | BindingFlags.Instance)?.GetValue(element) as string;
            }
        }

        /// <summary>
        /// The texts a row (or any view) shows, joined.
        /// </summary>
        public static string RowText(object item, Element view)
        {
            if (view == null)
            {
                return item?.ToString();
            }

            var root = view is ViewCell cell ? cell.View : view;
            var found = new List<Element>();
            if (root != null)
            {
                Walk(root, found, new HashSet<Element>());
            }

            var texts = found.Prepend(view).Distinct().Select(Text).Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
            return texts.Count > 0 ? string.Join(" | ", texts) : item?.ToString();
        }

        public IEnumerable<string> Describe()
        {
            var page = Page;
            if (page == null)
            {
                yield return "== (no page)";
                yield break;
            }

            yield return $"== page: {page.Title} ({page.GetType().Name}{(Id(page) != null ? " " + Id(page) : string.Empty)})";
            var shell = Shell;
            if (shell != null)
            {
                var flyout = FlyoutItems(shell).Select(i => i.Title).ToList();
                if (flyout.Count > 0)
                {
                    yield return "flyout: " + string.Join(" | ", flyout);
                }

                // a flyout menu item drawn by its own template (bound to the menu item): what it shows; one whose
                // template shows nothing is not drawn
                foreach (var (menuItem, view) in FlyoutItems(shell).Select(FlyoutView).Where(v => v.View != null))
                {
                    var text = RowText(null, view);
                    if (text != null)
                    {
                        yield return $"flyout {Id(menuItem) ?? "-"}: {text}";
                    }
                }

                var tabs = shell.CurrentItem?.Items.Where(s => s.IsVisible).ToList();
                if (tabs?.Count > 1)
                {
                    yield return "tabs: " + string.Join(" | ", tabs.Select(t => t == shell.CurrentItem.CurrentItem ? $"[{t.Title}]" : t.Title));
                }
            }

            var toolbar = page.ToolbarItems.Select(t => t.Text).ToList();
            if (toolbar.Count > 0)
            {
                yield return "toolbar: " + string.Join(" | ", toolbar);
            }

            foreach (var element in Elements())
            {
                var line = Describe(element);
                if (line != null)
                {
                    yield return "  " + line;
                }

                if (IsList(element))
                {
                    foreach (var row in DescribeRows(element, "      "))
                    {
                        yield return row;
                    }
                }
            }
        }

        // The rows of a list, and under a row the lists shown in it with their rows.
        private static IEnumerable<string> DescribeRows(Element list, string indent)
        {
            var index = 1;
            foreach (var (item, view) in Rows(list))
            {
                yield return $"{indent}#{index++} {RowText(item, view)}";
                foreach (var nested in InRow(view).Where(e => IsList(e) && e != view))
                {
                    yield return $"{indent}  list   {Id(nested) ?? "-"}:";
                    foreach (var line in DescribeRows(nested, indent + "    "))
                    {
                        yield return line;
                    }
                }
            }
        }

        // The visible elements a row shows (lists in it given, not their insides).
        private static List<Element> InRow(Element row)
        {
            var found = new List<Element>();
            if ((row is ViewCell cell ? cell.View : row) is Element root)
            {
                Walk(root, found, new HashSet<Element>());
            }

            return found;
        }

        /// <summary>
        /// The visible elements shown in a list's rows, depth first, and those in the rows of lists inside them.
        /// </summary>
        public static IEnumerable<Element> RowElements(Element list)
        {
            foreach (var (_, view) in Rows(list))
            {
                foreach (var element in InRow(view))
                {
                    yield return element;
                    if (IsList(element) && element != list)
                    {
                        foreach (var nested in RowElements(element))
                        {
                            yield return nested;
                        }
                    }
                }
            }
        }

        private static string Describe(Element element)
        {
            var id = Id(element) ?? "-";
            var disabled = element is VisualElement visual && !visual.IsEnabled ? " (disabled)" : string.Empty;
            switch (element)
            {
                case Label label:
                    return $"label  {id}: {Text(label)}";
                case Button button:
                    return $"button {id}: {button.Text}{disabled}";
                case ImageButton imageButton:
                    return $"button {id}: (image){disabled}";
                case Entry entry:
                    return $"entry  {id}: \"{Text(entry)}\"{(string.IsNullOrEmpty(entry.Placeholder) ? string.Empty : $" (placeholder: {entry.Placeholder})")}{disabled}";
                case InputView input:
                    return $"entry  {id}: \"{Text(input)}\"{disabled}";
                case Switch toggle:
                    return $"switch {id}: {(toggle.IsToggled ? "on" : "off")}{disabled}";
                case CheckBox checkBox:
                    return $"check  {id}: {(checkBox.IsChecked ? "[x]" : "[ ]")}{disabled}";
                case Picker picker:
                    return $"picker {id}: {Text(picker) ?? "(none)"}  [{string.Join(" | ", picker.Items)}]{disabled}";
                case DatePicker datePicker:
                    // The date is always written as yyyy-MM-dd, whatever DatePicker.Format is set
                    // to, while Android shows the date in that format ("d" by default).
                    return $"date   {id}: {datePicker.Date:yyyy-MM-dd}{disabled}";
                case ActivityIndicator indicator:
                    return indicator.IsRunning ? $"busy   {id}" : null;
                case WebView webView:
                    return $"web    {id}: {(webView.Source as UrlWebViewSource)?.Url}";
                case View _:
                    if (IsList(element))
                    {
                        return $"list   {id}:";
                    }

                    var isChecked = element.GetType().GetProperty("IsChecked")?.GetValue(element);
                    if (isChecked is bool value)
                    {
                        return $"check  {id}: {(value ? "[x]" : "[ ]")}{disabled}";
                    }

                    var text = Text(element);
                    return string.IsNullOrEmpty(text) ? null : $"text   {id}: {text}{disabled}";
                default:
                    return null;
            }
        }

        /// <summary>
        /// The visible elements that the flyout's menu items draw with their own templates (the Need Help box's links).
        /// </summary>
        public static IEnumerable<Element> FlyoutElements(Shell shell) => FlyoutItems(shell).Select(FlyoutView).Where(v => v.View != null).SelectMany(t => InRow(t.View));

        /// <summary>
        /// A flyout menu item drawn by its own template: the menu item and the view the template gives, bound to it.
        /// </summary>
        public static (MenuItem MenuItem, View View) FlyoutView(BaseShellItem item)
        {
            if (item.GetType().GetProperty("MenuItem", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(item) is MenuItem menuItem
                && Shell.GetMenuItemTemplate(menuItem)?.CreateContent() is View view)
            {
                view.BindingContext = menuItem;
                return (menuItem, view);
            }

            return (null, null);
        }

        /// <summary>
        /// The shell's flyout entries: the visible flyout items and menu items.
        /// </summary>
        public static IEnumerable<BaseShellItem> FlyoutItems(Shell shell)
        {
            return shell.Items.Where(i => i.IsVisible && Shell.GetFlyoutItemIsVisible(i) && shell.FlyoutBehavior != FlyoutBehavior.Disabled && !(i is TabBar));
        }
    }
}
