/*
 * Builds a new Dictionary from key/value pairs, optionally filtering an existing dictionary first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Taldetec.Api.Extensions
{
    public static class DictExtensions
    {
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> src_)
        {
            return src_.ToDictionary(kv_ => kv_.Key, kv_ => kv_.Value);
        }

        public static Dictionary<TKey, TValue> Where<TKey, TValue>(this IDictionary<TKey, TValue> src_, Func<KeyValuePair<TKey, TValue>, bool> predicate_)
        {
            // The cast makes Where bind to the LINQ method instead of calling this extension
            // again.
            return ((IEnumerable<KeyValuePair<TKey, TValue>>)src_).Where(predicate_).ToDictionary();
        }
    }
}
