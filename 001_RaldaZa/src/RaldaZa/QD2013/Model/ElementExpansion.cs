using System;
using System.Linq.Expressions;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 元素的备忘
    /// </summary>
    public static class ElementExpansion
    {
        // 元素某一属性（由表达式指出）修改前的备忘
        public static IMemento GenerateMementoEx<T>(T element, Expression<Func<T, object>> prop) where T : Element
        {
            Expression body = prop.Body is UnaryExpression u ? u.Operand : prop.Body;
            return element.GenerateMemento(MementoKind.ChangedPropValue, ((MemberExpression)body).Member.Name);
        }
    }
}
