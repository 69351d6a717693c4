/*
 * Holds two calculators. ExpressionCalculator converts an infix string to a postfix queue using an
 * operator stack seeded with '#', then evaluates that queue on a stack of doubles. Numbers travel
 * through the queue as strings and operators as boxed chars, which is how the evaluator tells them
 * apart. MqCalctor evaluates through the object returned by AykKmIFDPZ(), converts the result with
 * ObjExtension.ToFloat, and reports failure as false with a zero result.
 */
using System;
using System.Collections.Generic;
using RaldaZa.Framework.Extension;
namespace RaldaZa.Framework.Core.Exp {
    /// <summary>
    /// 四则运算表达式计算工具类
    /// </summary>
    internal class ExpressionCalculator {
        #region 属性
        /// <summary>
        /// A higher value binds tighter: '^' (2) beats '*', '/' and '%' (1), which beat '+' and '-'
        /// (0). The sentinel '#' sits lowest at -1.
        /// </summary>
        static Dictionary<char, int> operatorPriority;
        #endregion
        #region 构造方法
        static ExpressionCalculator() {
            operatorPriority = new Dictionary<char, int>();

            operatorPriority.Add('#', -1);
            operatorPriority.Add('+', 0);
            operatorPriority.Add('-', 0);
            operatorPriority.Add('*', 1);
            operatorPriority.Add('/', 1);
            operatorPriority.Add('%', 1);
            operatorPriority.Add('^', 2);
        }
        #endregion
        #region 计算toke的值
        /// <summary>
        /// Operations follow double arithmetic, so dividing by zero gives infinity or NaN instead
        /// of throwing. An operator outside the switch yields 0.
        /// </summary>
        static double Compute(double left, double right, char op) {
            switch (op) {
                case '+':
                    return left + right;
                case '-':
                    return left - right;
                case '*':
                    return left * right;
                case '/':
                    return left / right;
                case '%':
                    return left % right;
                case '^':
                    return Math.Pow(left, right);
                default:
                    return 0;
            }
        }
        #endregion
        #region 判断token是否为运算符
        static bool IsOperator(char token) {
            return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(67972).IndexOf(token) >= 0;
        }
        #endregion
        #region 判断token为左结合还是右结合
        /// <summary>
        /// Only '^' is right-associative, so 2^3^2 groups as 2^(3^2) = 512, while 8-3-2 groups as
        /// (8-3)-2 = 3.
        /// </summary>
        static bool IsLeftAssociative(char token) {
            if (token == '+' || token == '*' || token == '/' || token == '%') return true;
            if (token == '-') return true;
            if (token == '^') return false;
            return false;
        }
        #endregion       
        #region 中缀表达式 转换为后缀表达式
        static Queue<object> ToPostfix(object expression)
        {
            Queue<object> output = new Queue<object>();
            Stack<char> operators = new Stack<char>();
            // The sentinel lets Peek succeed before any real operator is pushed. The precedence
            // loop never pops it, and the final drain skips it.
            operators.Push('#');
            // An empty string throws here, and EvaluatePostfix rewraps that into its own
            // exception.
            if (((string)expression)[0] == '-')
                expression = string.Concat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31912), (string)expression);

            char top, current, popped;
            string number;

            int index = 0;
            while (index < ((string)expression).Length) {
                current = ((string)expression)[index++];
                top = (char)operators.Peek();
                if (current == '(')
                    operators.Push(current);
                else if (IsOperator(current))
                 {
                    // Stacked operators are moved to the output while they bind at least as
                    // tightly as current (for a left-associative current) or strictly tighter (for
                    // a right-associative one). For 2+3*4, the '+' stays under the '*', giving 2 3
                    // 4 * +, which evaluates to 14.
                    while (IsOperator(top) && ((IsLeftAssociative(current) == true && operatorPriority[current] <= operatorPriority[top])
                            || (IsLeftAssociative(current) == false && operatorPriority[current] < operatorPriority[top])))
                    {
                        output.Enqueue(operators.Pop());
                        top = (char)operators.Peek();
                    }
                    operators.Push(current);
                } else if (current == ')') {
                    // Pops back to the matching '('. The '(' itself is discarded, and ')' is never
                    // pushed.
                    while (operators.Count > 0) {
                        popped = (char)operators.Pop();
                        if (popped != '(')
                            output.Enqueue(popped);
                        else
                            break;
                    }
                } else
                {
                    // Any other character starts a number token and absorbs the digits and dots
                    // that follow, so "12.5+3" yields "12.5" and "3". The token is only validated
                    // later by double.Parse.
                    number = current.ToString();
                    for (int i = index; i < ((string)expression).Length; i++) {
                        if (((string)expression)[i] == '.' || (((string)expression)[i] >= '0' && ((string)expression)[i] <= '9')) {
                            number += ((string)expression)[i].ToString();
                            index++;
                        } else
                            break;
                    }
                    output.Enqueue(number);
                }
            }
            while (operators.Count > 0) {
                current = (char)operators.Pop();
                if (current != '#') {
                    output.Enqueue(current);
                }
            }
            return output;
        }
        #endregion
        #region 后缀表达式 运算
        static double EvaluatePostfix(object expression) {
            try {
                Queue<object> postfix = ToPostfix(expression);
                Stack<double> values = new Stack<double>();
                double left, right;
                object token;

                while (postfix.Count > 0) {
                    token = (object)postfix.Dequeue();
                    // For an operator, the first pop is the right operand, so the queue 8 3 -
                    // yields 5, not -5.
                    if (token is char) {
                        right = values.Pop();
                        left = values.Pop();
                        values.Push(Compute(left, right, (char)token));
                    } else {
                        values.Push(double.Parse(token.ToString()));
                    }
                }
                // A well-formed expression leaves exactly one value here. A missing operand makes
                // Pop throw, and the catch rewraps that exception.
                return values.Pop();
            } catch {
                throw (new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(67988)));
            }
        }
        #endregion
    }
}

namespace RaldaZa.Framework.Core.Parsers {
    /// <summary>
    /// MQC表达式解析
    /// </summary>
    public class MqCalctor : BaseCalctor<RaldaZa.Framework.Common.Parsers.MQ> {
        #region Implementations of IBizCalctor
        private bool isCalcing = false;
        /// <summary>
        /// 计算一个mqc表达式
        /// </summary>
        /// <param name="exp">表达式</param>
        /// <param name="calcvalue">计算结果</param>
        /// <param name="evaluatefunc">表达式内变量计算值获取委托</param>
        /// <returns>计算是否成功</returns>
        public override bool Calculate(string exp, out double calcvalue, Func<string, object> evaluatefunc) {
            try {
                // The flag is raised before delegating and lowered in finally, so IsCalcing
                // reports true only while this method is running, including when the call throws.
                isCalcing = true;
                var r = this.AykKmIFDPZ().Calculate(exp, evaluatefunc);
                calcvalue = ObjExtension.ToFloat(r);
                return true;
            } catch (Exception ex) {
                // Failures are traced rather than rethrown, so callers see them only as a false
                // return with calcvalue set to 0.0.
                System.Diagnostics.Trace.TraceError($"表达式计算时出错：{exp} ，发生异常：（{ex.GetType()}）{ex.Message}");
                calcvalue = 0.0;
                return false;
            } finally {
                isCalcing = false;
            }
        }

        public override bool IsCalcing() {
            return isCalcing;
        }
        #endregion
    }
}
