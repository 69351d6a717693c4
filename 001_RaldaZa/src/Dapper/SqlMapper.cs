/*
 * Handles dynamic member access on a row object by building expression trees. When a caller reads,
 * invokes or sets a member through `dynamic`, the bind methods cast the target to its runtime type
 * and call one of two methods found in the static constructor. The member name goes in as a
 * constant, and for a set the assigned value's expression goes in as well. Each result carries a
 * type restriction, so the binding is reused only for targets of the same runtime type. The static
 * constructor calls InitializeRuntime before resolving either method. The small static members
 * below each wrap one framework call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Dynamic;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
namespace Dapper
{
    public static partial class SqlMapper
    {
        private sealed partial class DapperRowMetaObject : DynamicMetaObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private DynamicMetaObject CallMethod(MethodInfo method, Expression[] arguments)
            {
                // The target is cast to LimitType so Expression.Call can bind the method on that
                // type. GetTypeRestriction ties the rule to that exact runtime type, so a target
                // of another type makes the binder build a new rule.
                return new DynamicMetaObject((Expression)CallExpression(ConvertExpression(GetExpression(this), GetLimitType(this)), method, arguments), (System.Dynamic.BindingRestrictions)GetTypeRestriction(GetExpression(this), GetLimitType(this)));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override DynamicMetaObject BindGetMember(System.Dynamic.GetMemberBinder binder)
            {
                // The name is read from the binder at bind time and fixed in the tree as a
                // constant.
                Expression[] arguments = new Expression[] { (Expression)MakeConstant(GetGetMemberName(binder)) };
                return CallMethod((MethodInfo)FNqvHLqNlF, arguments);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override DynamicMetaObject BindInvokeMember(System.Dynamic.InvokeMemberBinder binder, DynamicMetaObject[] args)
            {
                // Only the member name is passed and the args meta-objects are left out, so this
                // builds the same call as BindGetMember.
                Expression[] arguments = new Expression[] { (Expression)MakeConstant(GetInvokeMemberName(binder)) };
                return CallMethod((MethodInfo)FNqvHLqNlF, arguments);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override DynamicMetaObject BindSetMember(System.Dynamic.SetMemberBinder binder, DynamicMetaObject value)
            {
                // The arguments are the name constant, then the value's expression. Their order
                // and types must match the two parameter types y4WvQsZKoc was looked up with.
                Expression[] arguments = new Expression[] { (Expression)MakeConstant(GetSetMemberName(binder)), (Expression)GetValueExpression(value) };
                return CallMethod((MethodInfo)y4WvQsZKoc, arguments);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DapperRowMetaObject()
            {
                // Runs first, ahead of the name and type-token lookups in the next two steps.
                InitializeRuntime();
                // FNqvHLqNlF is the get accessor of a property declared on IDictionary<string,
                // object>. GetGetMethod returns null if that property has no public getter.
                FNqvHLqNlF = (MethodInfo)GetGetMethod(TypeFromHandle(typeof(IDictionary<string, object>).TypeHandle).GetProperty(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4454)));
                // Looked up by name with an exact two-parameter signature; GetMethod returns null
                // when no such overload exists.
                y4WvQsZKoc = TypeFromHandle(ResolveTypeHandle(33554760)).GetMethod(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(32268), new Type[] { TypeFromHandle(ResolveTypeHandle(16777225)), TypeFromHandle(ResolveTypeHandle(16777241)) });
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime()
            {
                QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetExpression(object metaObject)
            {
                return ((DynamicMetaObject)metaObject).Expression;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Type GetLimitType(object metaObject)
            {
                return ((DynamicMetaObject)metaObject).LimitType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConvertExpression(object expression, Type type)
            {
                // For a reference type the cast node is checked when the tree runs, so a
                // mismatched target throws InvalidCastException then.
                return System.Linq.Expressions.Expression.Convert((Expression)expression, type);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CallExpression(object instance, object method, object arguments)
            {
                return System.Linq.Expressions.Expression.Call((Expression)instance, (MethodInfo)method, (Expression[])arguments);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetTypeRestriction(object expression, Type type)
            {
                return System.Dynamic.BindingRestrictions.GetTypeRestriction((Expression)expression, type);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetGetMemberName(object binder)
            {
                return ((System.Dynamic.GetMemberBinder)binder).Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object MakeConstant(object value)
            {
                return System.Linq.Expressions.Expression.Constant(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetInvokeMemberName(object binder)
            {
                return ((System.Dynamic.InvokeMemberBinder)binder).Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetSetMemberName(object binder)
            {
                return ((System.Dynamic.SetMemberBinder)binder).Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetValueExpression(object metaObject)
            {
                // Same read as GetExpression. BindSetMember uses it to pass the assigned value's
                // tree into the call.
                return ((DynamicMetaObject)metaObject).Expression;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Type TypeFromHandle(RuntimeTypeHandle handle)
            {
                return System.Type.GetTypeFromHandle(handle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetGetMethod(object property)
            {
                return ((PropertyInfo)property).GetGetMethod();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static RuntimeTypeHandle ResolveTypeHandle(int token)
            {
                // Passes the token to Y5I8L3cIkec1v and returns the handle it yields, which
                // TypeFromHandle turns into a Type.
                return BrJmaAKt9iJwMMiNonl.B7ZhccKJM7BHr1OpWdU.Y5I8L3cIkec1v(token);
            }
        }
    }
}
