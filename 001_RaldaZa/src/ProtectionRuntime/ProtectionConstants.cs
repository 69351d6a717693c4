using System.Media;
using System.Windows.Forms;


namespace ProtectionRuntime
{
	internal static class ProtectionConstants
	{
		internal static readonly int ConstantA;
		internal static readonly int ConstantB;
		internal static readonly int ConstantC;
		internal static readonly int TableSize;
		internal static readonly int ExtraSize;
		internal static readonly int TotalSize;
		internal static readonly int ConstantD;
		internal static readonly int ConstantE;
		internal static readonly int ConstantF;
		internal static readonly int ConstantG;
		
		/// <summary>
		/// NoInlining keeps the constructor and helpers as distinct calls the JIT cannot fold into
		/// callers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ProtectionConstants()
		{
			// Runs before any field below is assigned, so anything it reaches that reads these
			// fields sees 0.
			InitializeRuntime();
			ConstantA = 15;
			ConstantB = 19;
			ConstantC = 30;
			TableSize = 256;
			ExtraSize = 29;
			// Must follow the TableSize and ExtraSize assignments, or it sums zeros; here 256 + 1
			// + 29 = 286.
			TotalSize = TableSize + 1 + ExtraSize;
			ConstantD = 7;
			ConstantE = 16;
			ConstantF = 17;
			ConstantG = 18;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
		}
		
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
	}
}
