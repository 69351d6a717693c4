/*
 * Lets dynamic code read and write members of a dictionary-backed row by name. When the runtime
 * asks this meta object to bind a member get, invoke or set, it builds an expression that casts
 * the target to its runtime type and calls a cached method, with the member name passed as a
 * constant string. Reads go through the IDictionary<string, object> indexer and writes through a
 * two-argument DapperRow method. Each binding is restricted to that runtime type, so the cached
 * rule is reused only for targets of the same type.
 */
using Dapper;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Text;

namespace Dapper

{
    /// <summary>

    /// Dapper, a light weight object mapper for ADO.NET

    /// </summary>

    public static partial class SqlMapper
    {
        private sealed partial class DynamicDictionaryMetaObject : DynamicMetaObject
        {
            /// <summary>
            /// Indexer getter, so a read is a plain dictionary lookup keyed by the member name.
            /// </summary>
            private static readonly MethodInfo TryGetValueMethod = typeof(IDictionary<string, object>).GetProperty("Item").GetGetMethod();

            /// <summary>
            /// Resolved with the exact parameter types (string, object) so that overload is the one
            /// chosen.
            /// </summary>
            private static readonly MethodInfo TrySetValueMethod = typeof(DapperRow).GetMethod(ResourceStrings.ResourceStrings.BVFctyIUC6u(31934), new Type[2]
            {
                typeof(string),
                typeof(object)
            });

            public DynamicDictionaryMetaObject(Expression expression, BindingRestrictions restrictions, object value)
                : base(expression, restrictions, value)
            {
            }

            public override DynamicMetaObject BindGetMember(GetMemberBinder binder)
            {
                Expression[] args = new Expression[1]
                {
                    Expression.Constant(binder.Name)
                };
                return CallMethod(TryGetValueMethod, args);
            }

            /// <summary>
            /// Method calls use the same lookup as member reads, and the binder's arguments are not
            /// passed on.
            /// </summary>
            public override DynamicMetaObject BindInvokeMember(InvokeMemberBinder binder, DynamicMetaObject[] args)
            {
                Expression[] args2 = new Expression[1]
                {
                    Expression.Constant(binder.Name)
                };
                return CallMethod(TryGetValueMethod, args2);
            }

            public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value)
            {
                Expression[] args = new Expression[2]
                {
                    Expression.Constant(binder.Name),
                    value.Expression
                };
                return CallMethod(TrySetValueMethod, args);
            }

            private DynamicMetaObject CallMethod(MethodInfo method, Expression[] args)
            {
                // The cast lets the call target the concrete type.
                return new DynamicMetaObject(Expression.Call(Expression.Convert(Expression, LimitType), method, args), BindingRestrictions.GetTypeRestriction(Expression, LimitType));
            }
        }
    }
}
