/*
 * Constructing a Callback first calls a static method on another class, then allocates a 16-byte
 * buffer; proc accepts a message and two pointer-sized values and does nothing with them.
 */
using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.Secure.SS
{
	public partial class Callback
	{
		private byte[] buffer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void proc(uint massage, IntPtr wparam, IntPtr lparam)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Callback()
		{
			InitializeRuntime();
			// The buffer is still null while InitializeRuntime runs, since it is assigned only
			// afterwards.
			buffer = new byte[16];
			FJ2Qu7hRMXpiMoEOeCEv(this);
		}

		// 构造函数开头对基类构造的调用，无事可做
		static void FJ2Qu7hRMXpiMoEOeCEv(object o)
		{
		}

		/// <summary>
		/// NoInlining keeps each call to these constant-returning helpers as a real call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
		}
	}
}
