/*
 * Binds dynamic member access on a dictionary-backed object to direct method calls on that object.
 * Reading or invoking a member becomes a call to the dictionary's getter with the member name as a
 * constant key, and assigning becomes a call to a setter method with the name and the assigned
 * value's expression. CallMethod builds each of these calls, and the static constructor resolves
 * both methods before any bind can run. The small static helpers each cast an object argument and
 * forward it to one expression, binder or reflection member.
 */
namespace Dapper
{
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Reflection;

    public static partial class SqlMapper
    {
        private sealed partial class DynamicDictionaryMetaObject : DynamicMetaObject
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private DynamicMetaObject CallMethod(MethodInfo method, Expression[] parameters)
            {
                // The meta object's expression is converted to its LimitType so that the instance
                // method can be called on it, and the binding is limited to that same type. The
                // rule built here is reused only while the receiver has exactly that type; for any
                // other type, the binder is asked again.
                return new DynamicMetaObject((Expression) CreateCallExpression(ConvertExpression(GetMetaExpression(this), GetMetaLimitType(this)), method, parameters), (BindingRestrictions) CreateTypeRestriction(GetMetaExpression(this), GetMetaLimitType(this)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override DynamicMetaObject BindGetMember(GetMemberBinder binder)
            {
                // The member name becomes the only argument, a string constant, so reading
                // obj.Total looks up the value stored under the key "Total".
                Expression[] parameters = new Expression[] { 
                    (Expression) CreateConstantExpression(GetMemberName(binder))
                 };
                return CallMethod((MethodInfo) dictionaryItemGetter, parameters);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override DynamicMetaObject BindInvokeMember(InvokeMemberBinder binder, DynamicMetaObject[] args)
            {
                // The values in args are not put into the expression, so invoking a member yields
                // the value stored under the member's name, just as reading it would.
                Expression[] parameters = new Expression[] { 
                    (Expression) CreateConstantExpression(GetInvokeMemberName(binder))
                 };
                return CallMethod((MethodInfo) dictionaryItemGetter, parameters);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value)
            {
                // The key comes first and the assigned value's own expression second, matching the
                // order of the two parameters the static constructor uses to look up the setter.
                Expression[] parameters = new Expression[] { (Expression) CreateConstantExpression(GetSetMemberName(binder)), (Expression) GetValueExpression(value) };
                return CallMethod((MethodInfo) dictionaryItemSetter, parameters);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static DynamicDictionaryMetaObject()
            {
                // Takes the public getter of an IDictionary<string, object> property whose name
                // comes from the string resources. GetGetMethod returns null if that property has
                // no public getter.
                dictionaryItemGetter = GetGetterMethod(typeof(IDictionary<string, object>).GetProperty(Resources.StringResources.cp20Ar5uOTg(4188)));
                // The setter is found by name on a type resolved from a token, with an exact
                // two-parameter signature; GetMethod returns null if no method matches.
                dictionaryItemSetter = ToType(GetTypeHandleFromToken(33554760)).GetMethod(Resources.StringResources.cp20Ar5uOTg(31938), new Type[] { ToType(GetTypeHandleFromToken(16777225)), ToType(GetTypeHandleFromToken(16777241)) });
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetMetaExpression(object meta)
            {
                return ((DynamicMetaObject) meta).Expression;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Type GetMetaLimitType(object meta)
            {
                return ((DynamicMetaObject) meta).LimitType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConvertExpression(object expression, Type type)
            {
                return System.Linq.Expressions.Expression.Convert((Expression) expression, type);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object CreateCallExpression(object instance, object method, object arguments)
            {
                // Expression.Call checks the argument count and types against the method's
                // parameters and throws ArgumentException if they do not match.
                return System.Linq.Expressions.Expression.Call((Expression) instance, (MethodInfo) method, (Expression[]) arguments);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object CreateTypeRestriction(object expression, Type type)
            {
                return BindingRestrictions.GetTypeRestriction((Expression) expression, type);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetMemberName(object binder)
            {
                return ((GetMemberBinder) binder).Name;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object CreateConstantExpression(object value)
            {
                // Expression.Constant types the constant by the value's runtime type, so a member
                // name yields a string-typed constant.
                return System.Linq.Expressions.Expression.Constant(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetInvokeMemberName(object binder)
            {
                return ((InvokeMemberBinder) binder).Name;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSetMemberName(object binder)
            {
                return ((SetMemberBinder) binder).Name;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetValueExpression(object meta)
            {
                return ((DynamicMetaObject) meta).Expression;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Type ToType(RuntimeTypeHandle handle)
            {
                return Type.GetTypeFromHandle(handle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetGetterMethod(object property)
            {
                return ((PropertyInfo) property).GetGetMethod();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
            {
                // Tokens are resolved by TypeResolver.SW4En0TyyAKxt, and ToType then turns the
                // returned handle into a Type.
                return o9BX4WP6f7nuQNdbRZx.TypeResolver.SW4En0TyyAKxt(token);
            }
        }
    }
}
