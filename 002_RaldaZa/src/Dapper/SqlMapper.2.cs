/*
 * Turns dynamic member access on an object into calls on dictionary methods, so that reading,
 * invoking or assigning a member by name becomes a keyed get or set. Each Bind override builds an
 * argument array whose first element is the member name as a constant, and passes it to
 * CallDictionaryMethod with one of two MethodInfo fields. The static constructor fills both fields
 * once, before any binding runs. The small static helpers each wrap a single cast or Expression
 * factory call.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Dynamic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace Dapper
{
	/// <summary>
	/// Dapper, a light weight object mapper for ADO.NET
	/// </summary>
	public static partial class SqlMapper
	{
		private sealed partial class DictionaryMetaObject : DynamicMetaObject
		{
			/// <summary>
			/// Builds the call on this meta object's expression, cast to its LimitType. It adds a
			/// type restriction on that same LimitType, so the cached rule is reused only while the
			/// receiver has that runtime type; a receiver of another type makes the binder bind
			/// again.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private DynamicMetaObject CallDictionaryMethod(MethodInfo a, Expression[] b)
			{
				return new DynamicMetaObject(CreateCallExpression(ConvertExpression(GetExpression(this), GetLimitType(this)), a, b), GetTypeRestriction(GetExpression(this), GetLimitType(this)));
			}
			/// <summary>
			/// Reading obj.Foo becomes a call to dictionaryGetMethod with the constant key "Foo".
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override DynamicMetaObject BindGetMember(GetMemberBinder a)
			{
				var b = new Expression[] {
					CreateConstant(GetMemberName(a))
				};
				return CallDictionaryMethod((MethodInfo)dictionaryGetMethod, b);
			}
			/// <summary>
			/// A call such as obj.Foo(...) is bound exactly like a member read: the only argument
			/// built is the constant name, so the result is the value stored under "Foo".
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override DynamicMetaObject BindInvokeMember(InvokeMemberBinder a, DynamicMetaObject[] b)
			{
				var c = new Expression[] {
					CreateConstant(GetInvokeName(a))
				};
				return CallDictionaryMethod((MethodInfo)dictionaryGetMethod, c);
			}
			/// <summary>
			/// obj.Foo = v becomes a call to dictionarySetMethod with the arguments ("Foo",
			/// expression of v). The value expression is passed without conversion, so its type
			/// must fit the set method's second parameter.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override DynamicMetaObject BindSetMember(SetMemberBinder a, DynamicMetaObject b)
			{
				var c = new Expression[] {
					CreateConstant(GetSetMemberName(a)), GetValueExpression(b)
				};
				return CallDictionaryMethod((MethodInfo)dictionarySetMethod, c);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static DictionaryMetaObject()
			{
				// The getter of a property of IDictionary<string, object>, whose name comes from a
				// string lookup. GetGetMethod returns only a public getter.
				dictionaryGetMethod = GetGetterMethod(GetTypeFromHandle(typeof(IDictionary<string, object>).TypeHandle).GetProperty(uv9wG3xXmRMfLJtK0Yg.hORRPBxkUhGSVRnPx2C.DUSywG2egW2(13152)));
				// The set method is matched by name and by exactly two parameter types, in the
				// same order as the name and value arguments that BindSetMember passes.
				dictionarySetMethod = GetTypeFromHandle(ResolveTypeHandle(33554809)).GetMethod(uv9wG3xXmRMfLJtK0Yg.hORRPBxkUhGSVRnPx2C.DUSywG2egW2(40836), new[] {
					GetTypeFromHandle(ResolveTypeHandle(16777225)), GetTypeFromHandle(ResolveTypeHandle(16777240))
				});
			}
			/// <summary>
			/// These helpers take object and cast it, so an argument of the wrong type throws
			/// InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Expression GetExpression(object a)
			{
				return ((DynamicMetaObject)a).Expression;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Type GetLimitType(object a)
			{
				return ((DynamicMetaObject)a).LimitType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Expression ConvertExpression(object a, Type b)
			{
				return Expression.Convert((Expression)a, b);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Expression CreateCallExpression(object a, object b, object c)
			{
				return Expression.Call((Expression)a, (MethodInfo)b, (Expression[])c);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static BindingRestrictions GetTypeRestriction(object a, Type b)
			{
				return BindingRestrictions.GetTypeRestriction((Expression)a, b);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetMemberName(object a)
			{
				return ((GetMemberBinder)a).Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Expression CreateConstant(object a)
			{
				return Expression.Constant(a);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetInvokeName(object a)
			{
				return ((InvokeMemberBinder)a).Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetSetMemberName(object a)
			{
				return ((SetMemberBinder)a).Name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Expression GetValueExpression(object a)
			{
				return ((DynamicMetaObject)a).Expression;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
			{
				return Type.GetTypeFromHandle(a);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static MethodInfo GetGetterMethod(object a)
			{
				return ((PropertyInfo)a).GetGetMethod();
			}
			/// <summary>
			/// Maps an integer token to a RuntimeTypeHandle through an external lookup;
			/// GetTypeFromHandle then turns the handle into a Type.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static RuntimeTypeHandle ResolveTypeHandle(int token)
			{
				return kiZmwjmpvVbjcQ43vGZ.iTRZtmmLjwaYpQ2OT4x.QoVbS9jHs6iRS(token);
			}
		}
	}
}
