/*
 * Lets a row object be used through C# dynamic member syntax by turning each member get, invoke or
 * set into a method call expression on the row. The static constructor resolves two MethodInfo
 * values once into WajwddxSxi and MmgwD1ncD0. The bind methods pass one of them, with the member
 * name and, for a set, the value, to CallMethod, which builds the call and its binding
 * restriction. Each small static helper is one cast plus one property read or library call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq.Expressions;
using System.Dynamic;
using System.Reflection;

namespace Dapper
{
    public static partial class SqlMapper
    {
        private sealed partial class DynamicRowMetaObject : DynamicMetaObject
        {
            /// <summary>
            /// Runs once, before any bind method reads the stored MethodInfo fields, so the
            /// reflection lookups are not repeated per binding; RuntimeBootstrap.APlYt1ZzXbpgg is
            /// called before any string or token is resolved.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static DynamicRowMetaObject () {
				WarmUpStub();
				// WajwddxSxi holds the getter of an IDictionary<string,object> property whose name
				// comes from StringLookup.jqHaF7P1wga.
				WajwddxSxi = GetGetterMethod(TypeFromHandle(typeof(System.Collections.Generic.IDictionary<string,object>).TypeHandle).GetProperty(VkdE8I0y8OVNWjolp0Y.StringLookup.jqHaF7P1wga(13234)));
				// MmgwD1ncD0 is a two-parameter method found by name on a token-resolved type,
				// with both parameter types also resolved from tokens; BindSetMember supplies
				// exactly two arguments, name then value.
				MmgwD1ncD0 = TypeFromHandle(ResolveTypeHandle(33554809)).GetMethod(VkdE8I0y8OVNWjolp0Y.StringLookup.jqHaF7P1wga(40988), new System.Type[]{TypeFromHandle(ResolveTypeHandle(16777225)), TypeFromHandle(ResolveTypeHandle(16777240))});
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				internal static void WarmUpStub() { cqHDWgqn8pGuctUG9IL.RuntimeBootstrap.APlYt1ZzXbpgg(); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				internal static bool ReturnTrue() { return true; }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				internal static bool ReturnFalse() { return false; }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetExpression(object a) { return ((DynamicMetaObject)a).Expression; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static System.Type GetLimitType(object a) { return ((DynamicMetaObject)a).LimitType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ConvertExpression(object a, System.Type b) { return System.Linq.Expressions.Expression.Convert((System.Linq.Expressions.Expression)a, b); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object CallExpression(object a, object b, object c) { return System.Linq.Expressions.Expression.Call((System.Linq.Expressions.Expression)a, (System.Reflection.MethodInfo)b, (System.Linq.Expressions.Expression[])c); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object CreateTypeRestriction(object a, System.Type b) { return BindingRestrictions.GetTypeRestriction((System.Linq.Expressions.Expression)a, b); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetMemberName(object a) { return ((GetMemberBinder)a).Name; }
			/// <summary>
			/// Expression.Constant(object) types the constant by the runtime value, so a member
			/// name becomes a string constant.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ConstantExpression(object a) { return System.Linq.Expressions.Expression.Constant(a); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetInvokeMemberName(object a) { return ((InvokeMemberBinder)a).Name; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetSetMemberName(object a) { return ((SetMemberBinder)a).Name; }
			/// <summary>
			/// Reads the same Expression property as GetExpression, applied to the value being
			/// assigned rather than to this object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetValueExpression(object a) { return ((DynamicMetaObject)a).Expression; }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static System.Type TypeFromHandle(System.RuntimeTypeHandle a) { return System.Type.GetTypeFromHandle(a); }
			/// <summary>
			/// GetGetMethod() with no arguments returns only a public get accessor.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetGetterMethod(object a) { return ((System.Reflection.PropertyInfo)a).GetGetMethod();		 }
			/// <summary>
			/// Passes the token to qUgc9GqUNItqI5kFdTN.D58Yt1jykKCDW and returns its handle
			/// unchanged.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static System.RuntimeTypeHandle ResolveTypeHandle(int token) { return ChSS7eqgDevFRpCIF9o.qUgc9GqUNItqI5kFdTN.D58Yt1jykKCDW(token); }			

			/// <summary>
			/// Converts this object's expression to LimitType so the method is called on the typed
			/// row, and adds a type restriction on that same LimitType, so the DLR reuses the
			/// cached rule only while the runtime type matches.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private DynamicMetaObject CallMethod(System.Reflection.MethodInfo info, System.Linq.Expressions.Expression[] args) { return new DynamicMetaObject ( (System.Linq.Expressions.Expression)CallExpression(ConvertExpression(GetExpression(this), GetLimitType(this)), info, args), (BindingRestrictions)CreateTypeRestriction(GetExpression(this), GetLimitType(this))); } 
            /// <summary>
            /// A member get becomes a call to WajwddxSxi with the name as its only argument: row.Id
            /// passes "Id".
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    public override DynamicMetaObject BindGetMember(GetMemberBinder binder) { return CallMethod( (System.Reflection.MethodInfo)WajwddxSxi , new System.Linq.Expressions.Expression[]{(System.Linq.Expressions.Expression)ConstantExpression(GetMemberName(binder)) }); } 
		    /// <summary>
		    /// An invoke is bound like a get: only the name goes into the call, and args are not
		    /// used.
		    /// </summary>
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    public override DynamicMetaObject BindInvokeMember(InvokeMemberBinder binder, DynamicMetaObject[] args) { return CallMethod( (System.Reflection.MethodInfo)WajwddxSxi , new System.Linq.Expressions.Expression[]{(System.Linq.Expressions.Expression)ConstantExpression(GetInvokeMemberName(binder)) }); } 
		    /// <summary>
		    /// A set calls MmgwD1ncD0 with the name constant then the value's expression: row.Id =
		    /// 5 passes "Id" and the expression for 5. Expression.Call checks each argument against
		    /// its parameter type, so a value expression that does not fit makes binding throw.
		    /// </summary>
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value) { return CallMethod( (System.Reflection.MethodInfo)MmgwD1ncD0 , new System.Linq.Expressions.Expression[]{(System.Linq.Expressions.Expression)ConstantExpression(GetSetMemberName(binder)), (System.Linq.Expressions.Expression)GetValueExpression(value)}); } 
        }
    }

}
