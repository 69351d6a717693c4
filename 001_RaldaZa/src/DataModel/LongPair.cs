using System.Media;
using System.Windows.Forms;


namespace DataModel
{
	internal partial class LongPair
	{
		/// <summary>
		/// Both values start at 0 and accept any long, including negatives and long.MinValue or
		/// MaxValue, with no checks.
		/// </summary>
		private long _first;

		private long _second;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public long GetFirst()
		{
			return _first;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetFirst(long value)
		{
			_first = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public long GetSecond()
		{
			return _second;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetSecond(long value)
		{
			_second = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LongPair()
		{
			// The shared runtime setup runs before etp9A39V63CW6RHFWce sees this instance, whose
			// fields are still 0 at that point.
			InitializeRuntime();
			etp9A39V63CW6RHFWce(this);
		}

		// 构造函数开头对基类构造的调用，无事可做
		static void etp9A39V63CW6RHFWce(object o)
		{
		}

		/// <summary>
		/// NoInlining means the constant result stays behind a real call rather than being folded
		/// into callers by the JIT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
		}
	}
}
