using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
#if DNXCORE50
#endif
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using Dapper;

#if !NET40
using System.Data.Common;
#endif

namespace Dapper
{
    /// <summary>
    /// Dapper, a light weight object mapper for ADO.NET
    /// </summary>
    public static partial class SqlMapper
    {
        private sealed partial class DictionaryMetaObject : DynamicMetaObject
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private System.Dynamic.DynamicMetaObject CallMethod(MethodInfo method, Expression[] parameters)
            {
                return new DynamicMetaObject(Expression.Call(Expression.Convert(this.Expression, this.LimitType), method, parameters),
                    BindingRestrictions.GetTypeRestriction(this.Expression, this.LimitType));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override DynamicMetaObject BindGetMember(GetMemberBinder binder)
            {
                var args = new Expression[] { Expression.Constant(binder.Name) };
                return CallMethod((MethodInfo)UHcbqyltMN, args);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override DynamicMetaObject BindInvokeMember(InvokeMemberBinder binder, DynamicMetaObject[] args)
            {
                var callArgs = new Expression[] { Expression.Constant(binder.Name) };
                return CallMethod((MethodInfo)UHcbqyltMN, callArgs);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value)
            {
                var callArgs = new Expression[]{
                        Expression.Constant(binder.Name),
                        value.Expression
                    };

                return CallMethod((MethodInfo)Rysb6TMWKn, callArgs);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static DictionaryMetaObject()
            {
                Bootstrap2.StartupBootstrap.AL9fnHYzDFiGH();
                UHcbqyltMN = typeof(IDictionary<string, object>).GetProperty(ResourceStrings.StringTable.lCt3WjtfUFd(4454)).GetGetMethod();
                Rysb6TMWKn = Type.GetTypeFromHandle(GetTypeHandleFromToken(33554760)).GetMethod(ResourceStrings.StringTable.lCt3WjtfUFd(32268), new Type[] { Type.GetTypeFromHandle(GetTypeHandleFromToken(16777225)), Type.GetTypeFromHandle(GetTypeHandleFromToken(16777241)) });
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.RuntimeTypeHandle GetTypeHandleFromToken(int token)
            {
                return YtX4wQpO9sxRniQm1VI.TokenResolver.IIefnHOSQ2SFc(token);
            }
        }
    }
}
