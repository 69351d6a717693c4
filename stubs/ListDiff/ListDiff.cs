// Stand-in for the ListDiff library: pairs the items of two lists through a match function.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ListDiff
{
    /// <summary>Calls the match function once for every source/destination pair, in list order.</summary>
    public class ListDiff<S, D>
    {
        public ListDiff(IEnumerable<S> sources, IEnumerable<D> destinations, Func<S, D, bool> match)
        {
            D[] y = destinations.ToArray();
            foreach (S x in sources)
                foreach (D d in y)
                    match(x, d);
        }
    }

    public static class ListDiffExtensions
    {
        public static ListDiff<S, D> Diff<S, D>(this IEnumerable<S> sources, IEnumerable<D> destinations, Func<S, D, bool> match)
        {
            return new ListDiff<S, D>(sources, destinations, match);
        }
    }
}
