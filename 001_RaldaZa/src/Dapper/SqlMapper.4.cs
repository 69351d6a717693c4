/*
 * Turns dynamic member access on a dictionary-backed object into method calls. Getting or invoking
 * member N calls ed7v20SBEk with the string N, and setting it calls D1LvOm0NHM with N and the
 * assigned value. The static constructor resolves both methods before any bind runs, with
 * ed7v20SBEk taken as a property getter on IDictionary<string, object>.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq.Expressions;
using System.Reflection;

namespace Dapper
{
	public static partial class SqlMapper
	{
		private sealed partial class DictionaryMetaObject : DynamicMetaObject
		{
			private DynamicMetaObject CallMethod(MethodInfo method, Expression[] parameters)
			{
				// Converting to LimitType binds the call to the object's runtime type, and the
				// type restriction limits the cached rule to later objects of that same type.
				return new DynamicMetaObject(Expression.Call(Expression.Convert(Expression, LimitType), method, parameters), BindingRestrictions.GetTypeRestriction(Expression, LimitType));
			}

			public override DynamicMetaObject BindGetMember(GetMemberBinder binder)
			{
				Expression[] parameters = new Expression[] { Expression.Constant(binder.Name) };
				return CallMethod((MethodInfo)ed7v20SBEk, parameters);
			}

			public override DynamicMetaObject BindInvokeMember(InvokeMemberBinder binder, DynamicMetaObject[] args)
			{
				Expression[] parameters = new Expression[] { Expression.Constant(binder.Name) };
				return CallMethod((MethodInfo)ed7v20SBEk, parameters);
			}

			public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value)
			{
				Expression[] parameters = new Expression[] { Expression.Constant(binder.Name), value.Expression };
				return CallMethod((MethodInfo)D1LvOm0NHM, parameters);
			}

			static DictionaryMetaObject()
			{
				ed7v20SBEk = typeof(IDictionary<string, object>).GetProperty(MessageTable.v3D8OsjXb79(4114)).GetGetMethod();
				D1LvOm0NHM = ResolveType(33554760).GetMethod(MessageTable.v3D8OsjXb79(31934), new Type[] { ResolveType(16777225), ResolveType(16777241) });
			}

			private static Type ResolveType(int token)
			{
				return Type.GetTypeFromHandle(TokenResolver.jRvACRydihVfE(token));
			}
		}
	}
}
