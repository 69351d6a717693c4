/*
 * Holds an ordered list of double values that code in the same assembly fills and edits through
 * the internal Add, Clear and Remove members, while outside callers can only read the count, index
 * into it and enumerate it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.Framework.Common.Parsers
{
      public sealed class MQParameters : IEnumerable<double>
      {
            public MQParameters()
            {
                  this.parameters = new List<double>();
            }

            public int Count
            {
                  get
                  {
                        return this.parameters.Count;
                  }
            }

            /// <summary>
            /// Reports true even though internal members can still change the list.
            /// </summary>
            public bool IsReadOnly
            {
                  get
                  {
                        return true;
                  }
            }

            /// <summary>
            /// An index outside 0 to Count minus one throws, as List indexing does.
            /// </summary>
            public double this[int index]
            {
                  get
                  {
                        return this.parameters[index];
                  }
            }

            internal void Add(double value)
            {
                  this.parameters.Add(value);
            }

            internal void Clear()
            {
                  this.parameters.Clear();
            }

            /// <summary>
            /// Compares with exact double equality, so a value that differs in its last bit is not
            /// found.
            /// </summary>
            internal bool Contains(double item)
            {
                  return this.parameters.Contains(item);
            }

            internal void CopyTo(double[] target, int index)
            {
                  this.parameters.CopyTo(target, index);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                  return (IEnumerator)this.parameters.GetEnumerator();
            }

            /// <summary>
            /// The list enumerator throws if the list changes during enumeration.
            /// </summary>
            public IEnumerator<double> GetEnumerator()
            {
                  return (IEnumerator<double>)this.parameters.GetEnumerator();
            }

            /// <summary>
            /// Removes only the first equal value and returns false when none matches.
            /// </summary>
            internal bool Remove(double item)
            {
                  return this.parameters.Remove(item);
            }

            private List<double> parameters;
      }
}
