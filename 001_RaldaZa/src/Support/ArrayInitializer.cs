using System;
using System.Runtime.CompilerServices;

namespace Support;

internal static class ArrayInitializer
{
	internal static readonly object Sentinel;

	/// <summary>
	/// NoInlining keeps each helper as a real call at every call site.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RunStartup()
	{
		RuntimeBootstrap.StartupHelper.IciSa5qzdvZLd();
	}

	/// <summary>
	/// Casts to Array before copying, so a non-array argument throws InvalidCastException; the
	/// field handle must point at data sized for this array's element type and length.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeArrayFromHandle(object array, RuntimeFieldHandle fieldHandle)
	{
		RuntimeHelpers.InitializeArray((Array)array, fieldHandle);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsEnabled()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsDisabled()
	{
		return false;
	}
}
