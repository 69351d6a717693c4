/*
 * Immutable value pair with a Create helper that infers both type arguments. Equality and hashing
 * treat null members as values, so pairs with null in the same slot compare equal.
 */
using System;
namespace RaldaZa.Framework.Common
{
	public static class Pair
	{
		public static Pair<T, U> Create<T, U>(T first, U second)
		{
			return new Pair<T, U>(first, second);
		}
	}
	[Serializable]
	public struct Pair<T, U>
	{
		private T first;
		private U second;
		public T First
		{
			get
			{
				return this.first;
			}
		}
		public U Second
		{
			get
			{
				return this.second;
			}
		}
		public override int GetHashCode()
		{
			// Null members hash as 0; with XOR, swapped values of the same type hash alike and two
			// equal members hash to 0.
			int firstHash = ((object)this.first != null) ? this.first.GetHashCode() : 0;
			int secondHash = ((object)this.second != null) ? this.second.GetHashCode() : 0;
			return firstHash ^ secondHash;
		}
		public override bool Equals(object obj)
		{
			// Only a boxed pair with the same type arguments can be equal.
			return obj != null && obj is Pair<T, U> && this == (Pair<T, U>)obj;
		}
		public static bool operator ==(Pair<T, U> lhs, Pair<T, U> rhs)
		{
			bool firstEqual;
			// A slot matches when both are null or the left value's Equals returns true.
			if ((object)lhs.First == null && (object)rhs.First == null)
			{
				firstEqual = true;
			}
			else if ((object)lhs.First == null || (object)rhs.First == null)
			{
				firstEqual = false;
			}
			else
			{
				firstEqual = lhs.First.Equals(rhs.First);
			}
			bool secondEqual;
			if ((object)lhs.Second == null && (object)rhs.Second == null)
			{
				secondEqual = true;
			}
			else if ((object)lhs.Second == null || (object)rhs.Second == null)
			{
				secondEqual = false;
			}
			else
			{
				secondEqual = lhs.Second.Equals(rhs.Second);
			}
			return firstEqual & secondEqual;
		}
		public static bool operator !=(Pair<T, U> lhs, Pair<T, U> rhs)
		{
			return !(lhs == rhs);
		}
		public Pair(T first, U second)
		{
			this.first = first;
			this.second = second;
		}
	}
}
