/*
 * Extension helpers for a Xamarin.Forms Shell app: route-based page navigation, null-tolerant
 * dictionary lookup, hash combining, UI-thread and fire-and-forget task running, loops over
 * sequences, culture-invariant formatting, reflection checks and searches through the Shell item
 * tree. The methods are independent except for two groups. The FindShellItems and FindShellItem
 * overloads call each other down the tree from Shell to ShellItem to ShellSection. RunAsync hands
 * its work to an IUiExecutionContext.
 */
namespace SELROZO.Anywhere.Core
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using Interfaces;
    using Xamarin.Forms;

    public static class MvvmExtensionMethods
    {
        public static Task NavigateToModalPageAsync(this Shell shell, string route, bool animated = false)
        {
            // When the route yields no Page, whether null or another element type, nothing is
            // pushed and a completed task comes back instead of an error.
            if (!(Routing.GetOrCreateContent(route) is Page pageToNavigate))
            {
                return Task.CompletedTask;
            }

            return shell.Navigation.PushModalAsync(pageToNavigate, animated);
        }

        public static Task NavigateToPageAsync(this Shell shell, string route, bool animated = false)
        {
            if (!(Routing.GetOrCreateContent(route) is Page pageToNavigate))
            {
                return Task.CompletedTask;
            }

            return shell.Navigation.PushAsync(pageToNavigate, animated);
        }

        public static TValue SafeValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            // A null dictionary or key gives default(TValue), just as a missing key does, so the
            // caller gets 0 or null rather than an exception.
            if (dictionary == null || key == null)
            {
                return default(TValue);
            }

            return !dictionary.TryGetValue(key, out TValue value) ? default(TValue) : value;
        }

        public static int CombineHashCode<T>(this int hashCode, T arg)
        {
            // Mixes in arg as 31 * hashCode + its hash, so 17 and an arg hashing to 5 give 532,
            // and overflow wraps in the default unchecked context. A null arg makes the nullable
            // sum null, and GetValueOrDefault then returns 0 whatever hashCode was.
            return (31 * hashCode + arg?.GetHashCode()).GetValueOrDefault();
        }

        public static async Task RunAsync(this IUiExecutionContext context, Func<Task> action, CancellationToken cancellationToken = default)
        {
            // Without a context the action runs at once on the calling thread; otherwise the
            // context decides where it runs.
            if (context == null)
            {
                await action();
                return;
            }

            await context.RunOnUiThreadAsync(action, cancellationToken);
        }

        public static async void SafeFireAndForget(this Task task, Action<Exception> onException = null, bool continueOnCapturedContext = false)
        {
            // The filter catches exceptions only when a handler is given. With no handler, the
            // exception leaves this async void method and is rethrown on the captured
            // synchronization context or the thread pool.
            try
            {
                await task.ConfigureAwait(continueOnCapturedContext);
            }
            catch (Exception ex) when (onException != null)
            {
                onException(ex);
            }
        }

        public static bool DoForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Returns false only for a null source or action; an empty source still returns true
            // after running nothing.
            if (source is null || action is null)
            {
                return false;
            }

            foreach (T element in source)
            {
                action(element);
            }

            return true;
        }

        public static async Task<bool> DoForEachAsync<T>(this IEnumerable<T> source, Func<T, Task> action)
        {
            if (source is null || action is null)
            {
                return false;
            }

            // Elements are processed one at a time, each awaited before the next starts, and an
            // exception stops the loop and propagates.
            foreach (T element in source)
            {
                await action(element);
            }

            return true;
        }

        public static string ToStringInvariant(this object value)
        {
            // DateTime uses the round-trip "o" format and double and float use "r", so the text
            // parses back to the same value under any current culture.
            switch (value)
            {
                case DateTime time:
                    return time.ToString("o", CultureInfo.InvariantCulture);
                case double number:
                    return number.ToString("r", CultureInfo.InvariantCulture);
                case float number:
                    return number.ToString("r", CultureInfo.InvariantCulture);
            }

            // Other IFormattable values such as int or decimal format with the invariant culture,
            // and everything else uses its own ToString. A null value matches no case and throws
            // NullReferenceException at value.ToString().
            return value is IFormattable formattable ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        public static bool StartsWithIgnoreCase(this string value, string token)
        {
            // Uses invariant-culture casing, so "ABC" starts with "ab"; a null value throws
            // NullReferenceException and a null token throws ArgumentNullException.
            return value.StartsWith(token, StringComparison.InvariantCultureIgnoreCase);
        }

        // Performs a Silly Comparison (not a hash comparison)
        public static bool Implements(this Type @this, Type @interface)
        {
            if (@this == null || @interface == null)
            {
                return false;
            }

            // A type with no generic arguments, including an open definition like IList<>, is
            // matched only by interface Name, so IList<> matches any IList<X> through the shared
            // name "IList`1"; a closed generic interface uses IsAssignableFrom.
            return @interface.GenericTypeArguments.Length == 0 ? @this.GetInterfaces().Any(c => c.Name == @interface.Name) : @interface.IsAssignableFrom(@this);
        }

        public static IEnumerable<TControl> FindShellItems<TControl>(this Shell shell) where TControl : class
        {
            // Walks from Shell to ShellItem to ShellSection and collects matches in pre-order, so
            // each TControl is added before the matches found beneath it.
            var list = new List<TControl>();
            foreach (var element in shell.Items)
            {
                if (element is TControl control)
                {
                    list.Add(control);
                }

                list.AddRange(element.FindShellItems<TControl>());
            }

            return list;
        }

        public static IEnumerable<TControl> FindShellItems<TControl>(this ShellItem shell) where TControl : class
        {
            var list = new List<TControl>();
            foreach (var element in shell.Items)
            {
                if (element is TControl control)
                {
                    list.Add(control);
                }

                list.AddRange(element.FindShellItems<TControl>());
            }

            return list;
        }

        public static IEnumerable<TControl> FindShellItems<TControl>(this ShellSection shell) where TControl : class
        {
            var list = new List<TControl>();
            // The recursion stops at this level: only the section's direct ShellContent children
            // are tested.
            foreach (var element in shell.Items)
            {
                if (element is TControl control)
                {
                    list.Add(control);
                }
            }

            return list;
        }

        public static IEnumerable<BaseShellItem> FindShellItem(this Shell shell, Func<BaseShellItem, bool> func)
        {
            // Same walk as FindShellItems but with a predicate; func sees every ShellItem,
            // ShellSection and ShellContent, and a parent is listed before its children.
            var list = new List<BaseShellItem>();
            foreach (var element in shell.Items)
            {
                if (func(element))
                {
                    list.Add(element);
                }

                list.AddRange(element.FindShellItem(func));
            }

            return list;
        }

        public static IEnumerable<BaseShellItem> FindShellItem(this ShellItem shell, Func<BaseShellItem, bool> func)
        {
            var list = new List<BaseShellItem>();
            foreach (var element in shell.Items)
            {
                if (func(element))
                {
                    list.Add(element);
                }

                list.AddRange(element.FindShellItem(func));
            }

            return list;
        }

        public static IEnumerable<BaseShellItem> FindShellItem(this ShellSection shell, Func<BaseShellItem, bool> func)
        {
            // Tests direct children only; Cast widens ShellContent to BaseShellItem, and ToList
            // runs func once per item right away.
            return shell.Items
                .Where(item => func(item))
                .Cast<BaseShellItem>()
                .ToList();
        }

        /// <summary>
        /// The name of the member that the expression reads, as in () => Name; null for any other body.
        /// </summary>
        public static string GetPropertyNameFromExpression<T>(this object source, System.Linq.Expressions.Expression<Func<T>> property)
        {
            return (property.Body as System.Linq.Expressions.MemberExpression)?.Member.Name;
        }

        public static bool TryGetAttributes<T>(this Type type, out IEnumerable<T> routable) where T : Attribute
        {
            // Keeps attributes whose runtime type is T or derives from it.
            var result = type.GetCustomAttributes()
                .Where(a => a.GetType() == typeof(T) || a.GetType().IsSubclassOf(typeof(T)))
                .ToArray();

            // When nothing matches, routable is null rather than an empty sequence.
            if (!result.Any())
            {
                routable = null;
                return false;
            }

            routable = result.Cast<T>();
            return true;
        }
    }
}
