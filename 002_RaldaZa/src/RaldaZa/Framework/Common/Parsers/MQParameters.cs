/*
 * Wraps a list of doubles that is handed to custom function callbacks. Code outside the assembly
 * can only count, index and enumerate it, while internal members add, remove, clear, search and
 * copy the values.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using RaldaZa.Framework.Common.Parsers;

namespace RaldaZa.Framework.Common.Parsers
{
	/// <summary>
	/// It is a collection of <see cref="Double"/> values that get passed to custom function callbacks.
	/// </summary>
	public sealed class MQParameters : IEnumerable<Double>
	{
		private List<Double> value;
		public MQParameters()
		{
			this.value = new List<double>();
		}

		public int Count
		{
			get { return value.Count; }
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		/// <summary>
		/// An index outside 0 to Count minus one throws ArgumentOutOfRangeException from the
		/// underlying List.
		/// </summary>
		public Double this[int index]
		{
			get { return value[index]; }
		}

		/// <summary>
		/// Values keep the order they were added in, so index 0 is the first value added, and
		/// duplicates are kept.
		/// </summary>
		internal void AddValue(Double a)
		{
			value.Add(a);
		}

		internal void Clear()
		{
			value.Clear();
		}

		internal bool ContainsValue(Double a)
		{
			return value.Contains(a);
		}

		internal void CopyValuesTo(Double[] a, Int32 b)
		{
			value.CopyTo(a, b);
		}

		internal bool RemoveValue(Double a)
		{
			return value.Remove(a);
		}

		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)value).GetEnumerator();
		}

		public IEnumerator<Double> GetEnumerator()
		{
			return value.GetEnumerator();
		}
	}
}
