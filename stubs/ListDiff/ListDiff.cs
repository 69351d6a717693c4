// Stand-in for the ListDiff library: longest-common-subsequence diff of two lists, items paired by a match function.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ListDiff
{
    public enum ListDiffActionType { Update, Add, Remove }

    public class ListDiffAction<S, D>
    {
        private ListDiffActionType ActionType;
        private S SourceItem;
        private D DestinationItem;

        public ListDiffAction(ListDiffActionType type, S source, D dest)
        {
            ActionType = type;
            SourceItem = source;
            DestinationItem = dest;
        }
    }

    /// <summary>Steps that turn the source list into the destination list: matched pairs are updates.</summary>
    public class ListDiff<S, D>
    {
        public List<ListDiffAction<S, D>> Actions { get; } = new List<ListDiffAction<S, D>>();

        public ListDiff(IEnumerable<S> sources, IEnumerable<D> destinations, Func<S, D, bool> match)
        {
            S[] x = sources.ToArray();
            D[] y = destinations.ToArray();
            int n = x.Length, m = y.Length;
            int[,] c = new int[n + 1, m + 1];
            bool[,] eq = new bool[n + 1, m + 1];
            for (int i = 1; i <= n; i++)
                for (int j = 1; j <= m; j++)
                {
                    eq[i, j] = match(x[i - 1], y[j - 1]);
                    c[i, j] = eq[i, j] ? c[i - 1, j - 1] + 1 : Math.Max(c[i, j - 1], c[i - 1, j]);
                }
            int a = n, b = m;
            while (a > 0 || b > 0)
            {
                if (a > 0 && b > 0 && eq[a, b])
                {
                    Actions.Add(new ListDiffAction<S, D>(ListDiffActionType.Update, x[a - 1], y[b - 1]));
                    a--; b--;
                }
                else if (b > 0 && (a == 0 || c[a, b - 1] >= c[a - 1, b]))
                {
                    Actions.Add(new ListDiffAction<S, D>(ListDiffActionType.Add, default(S), y[b - 1]));
                    b--;
                }
                else
                {
                    Actions.Add(new ListDiffAction<S, D>(ListDiffActionType.Remove, x[a - 1], default(D)));
                    a--;
                }
            }
            Actions.Reverse();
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
