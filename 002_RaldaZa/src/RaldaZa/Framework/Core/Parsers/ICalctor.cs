using System;

namespace RaldaZa.Framework.Core.Parsers
{
    /// <summary>
    /// 表达式计算接口类型。
    /// </summary>
    public interface ICalctor
    {
        /// <summary>
        /// 获取当前组件是否处于计算状态
        /// </summary>
        bool IsCalcing();

        /// <summary>
        /// This overload returns the value itself. The bool overloads below report success and put
        /// the result in calcvalue.
        /// </summary>
        double Calculate(string exp, Func<string, object> evaluatefunc);

        bool Calculate(string exp, out double calcvalue, Func<string, object> evaluatefunc, bool isExistDescr);

        /// <summary>
        /// Same contract as the overload above, but the result comes back as text.
        /// </summary>
        bool Calculate(string exp, out string calcvalue, Func<string, object> evaluatefunc, bool isExistDescr);
        //
        // 摘要:
        //     用表达式求布尔表达式的值
        // 
        // 参数:
        // exp:
        //   表达式
        // 
        // evaluatefunc:
        //   用于求值的委托(变量名可以实时从表达式传入)
        // 返回值:
        //     求值的结果
        bool CalculateBool(string exp, Func<string, object> evaluatefunc);
        //
        // 摘要:
        //     用表达式求布尔表达式的值
        // 
        // 参数:
        // exp:
        //   表达式
        // 
        // calcvalue:
        //   布尔表达式计算结果
        // 
        // evaluatefunc:
        //   用于求值的委托(变量名可以实时从表达式传入)
        // 返回值:
        //     求值的结果
        bool CalculateBool(string exp, out bool calcvalue, Func<string, object> evaluatefunc);



    }
}
