/*
 * Extension helpers that run an action on each item, join items' text, and map blank strings to
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Utils.Utils
{
    public static class Util
    {
        public static void ForEach<TItem>(this IEnumerable<TItem> sequence, Action<TItem> action)
        {
            foreach (TItem item in sequence)
            {
                action(item);
            }
        }
        public static string ListToString<T>(this IEnumerable<T> list, string separator = ", \r\n")
        {
            // The default separator puts a comma and a CRLF line break between items, so each item
            // sits on its own line.
            return string.Join(separator, list.Select(item => item.ToString()).ToArray());
        }

        public static string GetEmptyIfNotDefined(this string value)
        {
            return !string.IsNullOrWhiteSpace(value) ? value : string.Empty;
        }
    }
}
