/*
 * Parses query strings into a dictionary and appends escaped parameters to URIs. ParseQuery walks
 * the string by alternating '=' and '&' positions. The two public AddQueryString overloads check
 * their arguments and pass the pairs to a private builder that keeps any '#' fragment at the end.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class QueryHelper
    {
        public static Dictionary<string, string> ParseQuery(string queryString)
        {
            var result = new Dictionary<string, string>();
            // Null, empty or a lone "?" gives an empty dictionary.
            if (string.IsNullOrEmpty(queryString) || queryString == "?")
            {
                return result;
            }

            int startIndex = 0;
            if (queryString[0] == '?')
            {
                startIndex = 1;
            }

            int stringLength = queryString.Length;
            // equalSignIndex holds the next '=' at or after the current pair, or the string length
            // when none remains.
            int equalSignIndex = queryString.IndexOf('=');
            if (equalSignIndex == -1)
            {
                equalSignIndex = stringLength;
            }

            while (startIndex < stringLength)
            {
                int andSignIndex = queryString.IndexOf('&', startIndex);
                if (andSignIndex == -1)
                {
                    andSignIndex = stringLength;
                }

                // An '=' before the next '&' means a name=value pair; otherwise the segment is a
                // bare name stored with an empty value and no unescaping. For "?a=1&b&c=x+y" the
                // result is a = "1", b = "" and c = "x y".
                if (equalSignIndex < andSignIndex)
                {
                    // Leading whitespace is trimmed from names only in this branch.
                    while (startIndex != equalSignIndex && char.IsWhiteSpace(queryString[startIndex]))
                    {
                        ++startIndex;
                    }

                    string name = queryString.Substring(startIndex, equalSignIndex - startIndex);
                    string value = queryString.Substring(equalSignIndex + 1, andSignIndex - equalSignIndex - 1);
                    // '+' is turned into a space before percent-decoding; a repeated name keeps
                    // its last value.
                    result[Uri.UnescapeDataString(name.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
                    equalSignIndex = queryString.IndexOf('=', andSignIndex);
                    if (equalSignIndex == -1)
                    {
                        equalSignIndex = stringLength;
                    }
                }
                else
                {
                    // Empty segments, as in "&&", add nothing.
                    if (andSignIndex > startIndex)
                    {
                        result[queryString.Substring(startIndex, andSignIndex - startIndex)] = string.Empty;
                    }
                }

                startIndex = andSignIndex + 1;
            }

            return result;
        }

        public static string AddQueryString(string uri, string name, string value)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }

            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            return AddQueryString(uri, new[] { new KeyValuePair<string, string>(name, value) });
        }

        public static string AddQueryString(string uri, IDictionary<string, string> queryString)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }

            if (queryString == null)
            {
                throw new ArgumentNullException("queryString");
            }

            // The cast picks the private enumerable overload; without it this call would resolve
            // to this same method and recurse.
            return AddQueryString(uri, (IEnumerable<KeyValuePair<string, string>>)queryString);
        }

        private static string AddQueryString(string uri, IEnumerable<KeyValuePair<string, string>> queryString)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }

            if (queryString == null)
            {
                throw new ArgumentNullException("queryString");
            }

            // The fragment is cut off and re-appended after the new parameters, so they land in
            // the query part.
            int fragmentIndex = uri.IndexOf('#');
            string fragmentText = "";
            if (fragmentIndex != -1)
            {
                fragmentText = uri.Substring(fragmentIndex);
                uri = uri.Substring(0, fragmentIndex);
            }

            bool containsQuestionMark = uri.IndexOf('?') != -1;
            var sb = new StringBuilder();
            sb.Append(uri);
            foreach (var parameter in queryString)
            {
                // The first added pair uses '?' unless the URI already has one, and later pairs
                // use '&'; "page#top" with a = "b c" gives "page?a=b%20c#top".
                sb.Append((containsQuestionMark) ? '&' : '?');
                sb.Append(Uri.EscapeDataString(parameter.Key));
                sb.Append('=');
                sb.Append(Uri.EscapeDataString(parameter.Value));
                containsQuestionMark = true;
            }

            sb.Append(fragmentText);
            return sb.ToString();
        }
    }
}
