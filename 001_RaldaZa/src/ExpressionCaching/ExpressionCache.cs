/*
 * Caches parsed expressions by their source text, holding each only through a weak reference so
 * the garbage collector can still reclaim expressions nothing else uses. The indexer returns a
 * live cached expression or parses the text with the engine and stores the result, and once over
 * 100 keys are stored it periodically sweeps out dead entries first.
 */
using System;
using System.Collections.Generic;
namespace ExpressionCaching
{
    internal class ExpressionCache
    {
        private System.Collections.Generic.Dictionary<string, System.WeakReference> _dictionary;
        private object _calcEngine;
        private int _addCount;

        public ExpressionCache(CalcEngine.CalcEngine calcEngine)
        {
            _calcEngine = calcEngine;
            _dictionary = new System.Collections.Generic.Dictionary<string, System.WeakReference>();
        }

        /// <summary>
        /// True for any stored key, even one whose expression was collected, so the indexer may
        /// still parse.
        /// </summary>
        public bool Contains(string expression)
        {
            if (_dictionary.ContainsKey(expression)) { return true; }
            return false;
        }

        public CalcEngine.Expression this[string expression]
        {
            get
            {
                System.WeakReference reference;
                if (_dictionary.TryGetValue(expression, out reference) && reference.IsAlive)
                {
                    return reference.Target as CalcEngine.Expression;
                }
                // Every lookup that must parse while more than 100 keys are stored
                // advances the counter. Because the old value is compared, the 102nd such lookup
                // triggers a purge.
                if (_dictionary.Count > 100 && _addCount++ > 100)
                {
                    PurgeCache();
                    _addCount = 0;
                }
                CalcEngine.Expression parsed = ((CalcEngine.CalcEngine)_calcEngine).Parse(expression);
                // Indexer assignment replaces a dead entry for the same text, where Add would
                // throw on the duplicate key.
                _dictionary[expression] = new System.WeakReference((object)parsed);
                return parsed;
            }
        }

        private void PurgeCache()
        {
            bool done = false;
            while (!done)
            {
                done = true;
                // Removing inside foreach breaks the enumerator, so each removal restarts the scan
                // and only a pass with no removal ends the loop.
                foreach (string key in _dictionary.Keys)
                {
                    if (!_dictionary[key].IsAlive)
                    {
                        _dictionary.Remove(key);
                        done = false;
                        break;
                    }
                }
            }
        }
    }
}
