/*
 * Fills static delegate fields of a type with delegates built from methods found by metadata
 * token. The static constructor stores the manifest module of a token-resolved type's assembly in
 * ManifestModule, and WireDelegateFields resolves all its tokens against that module. A static
 * constructor runs before the first static member access, so ManifestModule is set before
 * WireDelegateFields reads it.
 */
using System;

namespace fgPhjv0T1KcVDqSqOU7
{
internal partial class ProxyDelegateLoader
	{
	internal delegate void StaticFieldHandler(object o);
	
	
	internal static object ManifestModule;
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void WireDelegateFields( int typemdt ) 
		{
		// 0x02000000 is the ECMA-335 TypeDef table, so typemdt is a row number: 5 gives
		// 0x02000005. This type is also the delegate type given to CreateDelegate, which throws
		// ArgumentException for a non-delegate type.
		System.Type proxyType = ResolveModuleType(ManifestModule, 0x02000000 + typemdt);
		// GetFields() with no arguments returns only public fields, so non-public fields stay
		// unset.
		System.Reflection.FieldInfo[] fields = proxyType.GetFields();
		for (int index = 0; index < fields.Length; index++)
			{
			System.Reflection.FieldInfo field = fields[index];
			// Field tokens start with 0x04, so adding 0x06000000 gives a 0x0A MemberRef token on
			// the same row: 0x04000012 becomes 0x0A000012.
			System.Reflection.MethodInfo method = (System.Reflection.MethodInfo)ResolveModuleMethod(ManifestModule, GetMetadataToken(field) + 0x06000000);
			// The null target requires static fields; the method must be static with a signature
			// matching the delegate type.
			SetFieldValue(field, null, CreateDelegateFor(proxyType, method));
			}
		}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Type ResolveModuleType(object a, int b) { return ((System.Reflection.Module)a).ResolveType(b); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetMetadataToken(object a) { return ((System.Reflection.MemberInfo)a).MetadataToken; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ResolveModuleMethod(object a, int b) { return ((System.Reflection.Module)a).ResolveMethod(b); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object CreateDelegateFor(System.Type a, object b) { return System.Delegate.CreateDelegate(a, (System.Reflection.MethodInfo)b); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetFieldValue(object a, object b, object c) { ((System.Reflection.FieldInfo)a).SetValue(b, c); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool ReturnTrue() { return true; }	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool ReturnFalse() { return false; }	
	
	/// <summary>
	/// Calls InitializeStub and then passes the new instance to O5lylCi0zkYYLlkTcf1W.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public ProxyDelegateLoader () { InitializeStub (); O5lylCi0zkYYLlkTcf1W(this); }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void InitializeStub () { cqHDWgqn8pGuctUG9IL.RuntimeBootstrap.APlYt1ZzXbpgg(); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.RuntimeTypeHandle ResolveTypeHandle(int token) { return ChSS7eqgDevFRpCIF9o.qUgc9GqUNItqI5kFdTN.D58Yt1jykKCDW(token); }	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Type TypeFromHandle(System.RuntimeTypeHandle a) { return System.Type.GetTypeFromHandle(a); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetManifestModule(object a) { return ((System.Reflection.Assembly)a).ManifestModule; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static ProxyDelegateLoader () { InitializeStub(); ManifestModule = GetManifestModule(TypeFromHandle(ResolveTypeHandle(33556056)).Assembly); }}
}
