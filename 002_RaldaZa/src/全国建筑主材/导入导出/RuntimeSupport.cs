/*
 * Groups small static helpers that are never inlined: one forwards initialization to an outside
 * call, one fills an array from field data, and two return fixed booleans.
 */
using System;
using System.Runtime.CompilerServices;
using N40SjE5UeiwVBfAvKLR;

namespace 全国建筑主材.导入导出
{
	internal static class RuntimeSupport
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			I9vTi15yOhQM5GNpEA9.EBOjMW6zKNpmd();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeArray(object array, RuntimeFieldHandle fieldHandle)
		{
			// The cast throws when array is not an Array, and fieldHandle must name a field whose
			// static data fits the array's element type and length.
			RuntimeHelpers.InitializeArray((Array)array, fieldHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse()
		{
			return false;
		}

		internal static readonly object State;
	}
}
