/*
 * Builds text as a tree of edits: each TextNode holds a base string and a list of pending edits,
 * and each edit splices another TextNode into a range of that string. Append, Insert, InsertAfter
 * and Replace only record an edit. WriteTo sorts the edits by position and writes the base text
 * with each child's rendered output spliced in, recursing through child nodes. GetLength works out
 * the rendered length the same recursive way without building the string. Edit positions refer to
 * the node's unchanged base text, so one edit never moves another's offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PriceMaintenance
{
    class TextNode
    {
        public readonly object Text;
        /// <summary>
        /// Holds edits in call order until WriteTo sorts this list in place.
        /// </summary>
        private readonly List<TextNode.Insertion> insertions;

        /// <summary>
        /// One pending edit: Node replaces the characters from Start up to End of the parent's
        /// text, and when Start equals End it is a pure insertion. Kind and Order break ties
        /// between edits on the same range.
        /// </summary>
        private class Insertion
        {
            public object Node;
            public int Start;
            public int End;
            public int Kind;
            public int Order;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Insertion()
            {
                Insertion.EnsureRuntime();
            }

            public override string ToString()
            {
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147006)
                    + ((TextNode)this.Node).Text;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object Concat(object a, object b)
            {
                return (string)a + (string)b;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EnsureRuntime()
            {
                N40SjE5UeiwVBfAvKLR.I9vTi15yOhQM5GNpEA9.EBOjMW6zKNpmd();
            }
        }

        public TextNode(string str)
        {
            TextNode.EnsureRuntime();
            this.Text = str;
            this.insertions = new List<TextNode.Insertion>();
        }

        public override string ToString()
        {
            return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(68452)
                    + this.Text;
        }

        /// <summary>
        /// Inserts at the end of the base text; Kind 1 with the current count as Order keeps
        /// repeated appends in call order.
        /// </summary>
        public void Append(TextNode b)
        {
            this.insertions.Add(new TextNode.Insertion
            {
                Node = b,
                Start = ((string)this.Text).Length,
                End = ((string)this.Text).Length,
                Kind = 1,
                Order = this.insertions.Count,
            });
        }

        /// <summary>
        /// Replaces the characters from nCloserPos up to, but not including, nOpenerPos with b;
        /// Kind 0 sorts it ahead of insertions with the same Start and End. For "abcdef",
        /// Replace(1, 4, node "Z") renders "aZef".
        /// </summary>
        public void Replace(int nCloserPos, int nOpenerPos, TextNode b)
        {
            this.insertions.Add(new TextNode.Insertion
            {
                Node = b,
                Start = nCloserPos,
                End = nOpenerPos,
                Kind = 0,
                Order = 0,
            });
        }

        /// <summary>
        /// Kind 2 places this after any Insert or Append at the same position, whatever the call
        /// order.
        /// </summary>
        public void InsertAfter(int p, TextNode b)
        {
            this.insertions.Add(new TextNode.Insertion
            {
                Node = b,
                Start = p,
                End = p,
                Kind = 2,
                Order = this.insertions.Count,
            });
        }

        /// <summary>
        /// Uses the same Kind as Append, so several inserts at one position keep their call order
        /// among themselves.
        /// </summary>
        public void Insert(int p, TextNode b)
        {
            this.insertions.Add(new TextNode.Insertion
            {
                Node = b,
                Start = p,
                End = p,
                Kind = 1,
                Order = this.insertions.Count,
            });
        }

        public void WriteTo(StringBuilder sb)
        {
            // Sorts ascending by Start, then End, then Kind, then Order; two distinct edits equal
            // on all four throw rather than being written in an arbitrary order.
            this.insertions.Sort((a, b) =>
            {
                if ((object)a == (object)b) return 0;
                if (a.Start == b.Start)
                {
                    if (a.End == b.End)
                    {
                        if (a.Kind == b.Kind)
                        {
                            if (a.Order == b.Order)
                            {
                                throw new InvalidOperationException(string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147038),
                                    a.Start, a.End, a.Kind, a.Order, ((TextNode)a.Node).Text, ((TextNode)b.Node).Text));
                            }
                            return a.Order - b.Order;
                        }
                        return a.Kind - b.Kind;
                    }
                    return a.End - b.End;
                }
                return a.Start - b.Start;
            });

            // nPos is the next base-text offset not yet written.
            int nPos = 0;
            foreach (Insertion commentPosition in this.insertions)
            {
                // Add any text up to this position.
                if (commentPosition.Start < nPos)
                {
                    // An edit that starts before nPos overlaps the range the previous edit
                    // replaced, so it throws instead of duplicating or reordering text.
                    throw new InvalidOperationException(string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(68474),
                        commentPosition.Start, commentPosition.End, nPos, this.Text));
                }

                // Copies the base text up to the edit, then the child's full rendering; for
                // "abcdef" with Insert(2, node "12") this writes "ab" and "12", and the final
                // Append after the loop adds "cdef".
                sb.Append((string)this.Text, nPos, commentPosition.Start - nPos);

                TextNode.WriteNode(commentPosition.Node, sb);
                // Moving to End skips the replaced characters; for an insertion End equals Start,
                // so nothing is skipped.
                nPos = commentPosition.End;
            }
            sb.Append((string)this.Text, nPos, ((string)this.Text).Length - nPos);
        }

        /// <summary>
        /// Adds each child's rendered length to the base length and subtracts the characters the
        /// child replaces: "abcdef" with Replace(1, 4, node "Z") gives 6 + 1 - 3 = 4. Unlike
        /// WriteTo, it does not check for overlapping edits.
        /// </summary>
        public int GetLength()
        {
            int result = ((string)this.Text).Length;
            foreach (Insertion commentPosition in this.insertions)
            {
                result += TextNode.LengthOfNode(commentPosition.Node);
                result -= commentPosition.End - commentPosition.Start;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureRuntime()
        {
            N40SjE5UeiwVBfAvKLR.I9vTi15yOhQM5GNpEA9.EBOjMW6zKNpmd();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat(object a, object b)
        {
            return (string)a + (string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LengthOf(object a)
        {
            return ((string)a).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountOf(object a)
        {
            return ((List<TextNode.Insertion>)a).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatText(object a, object b)
        {
            return string.Format((string)a, (object[])b);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendRange(object a, object b, int c, int d)
        {
            return ((StringBuilder)a).Append((string)b, c, d);
        }

        /// <summary>
        /// Recurses into the child's WriteTo, so nested nodes render depth-first into the same
        /// builder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteNode(object a, object b)
        {
            ((TextNode)a).WriteTo((StringBuilder)b);
        }

        /// <summary>
        /// Recursive counterpart used by GetLength to include each nested node's own edits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LengthOfNode(object a)
        {
            return ((TextNode)a).GetLength();
        }
    }
}
