/*
 * Parses an arithmetic formula into a tree of PairList nodes and evaluates that tree to a double.
 * Calculate rejects empty input and unbalanced parenthesis counts, builds the tree with ParseCode,
 * and passes the root to Interpreter. ParseCode records operands and the operator codes 3 '+', 4
 * '-', 5 '*', 6 '/' and 7 '%' in each node's Used list; ParseNumber and ParseIdentifier add
 * numbers, functions and variables to the same node. Interpreter applies the operators in the
 * order held by Order, calls entries of Functions by name, and resolves variables through the
 * caller's evaluator. Any exception is turned into a result of 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Common;

namespace RaldaZa.Framework.Common.Parsers
{
    /// <summary>
    /// 数学公式引擎，可以执行表达式并输出数值。
    /// </summary>
    public sealed class MQ
    {
        /// <summary>
        /// Each handler reads its arguments from the parameter list by position and relies on the
        /// function entry's parameter-count limits, checked in Interpreter before the callback
        /// runs, to make those positions exist.
        /// </summary>
        private static MQFunctionHandler AbsHandler = param => Math.Abs(param[0]);
        private static MQFunctionHandler CeilingHandler = param => Math.Ceiling(param[0]);
        private static MQFunctionHandler CosHandler = param => Math.Cos(param[0]);
        private static MQFunctionHandler FloorHandler = param => Math.Floor(param[0]);
        /// <summary>
        /// The second argument is the logarithm base, so log(8, 2) gives 3.
        /// </summary>
        private static MQFunctionHandler LogHandler = param => Math.Log(param[0], param[1]);
        private static MQFunctionHandler Log10Handler = param => Math.Log10(param[0]);
        private static MQFunctionHandler MaxHandler = param => Math.Max(param[0], param[1]);
        private static MQFunctionHandler MinHandler = param => Math.Min(param[0], param[1]);
        private static MQFunctionHandler SquareHandler = param => Math.Pow(param[0], 2);
        /// <summary>
        /// With exactly two arguments the second one is truncated to int and used as the number of
        /// decimal places, so round(2.345, 2) gives 2.35 or 2.34 depending on Math.Round's midpoint
        /// rule; with one argument it rounds to a whole number.
        /// </summary>
        private static MQFunctionHandler RoundHandler = param => Math.Round(param[0], param.Count == 2 ? (int)param[1] : 0);
        private static MQFunctionHandler SinHandler = param => Math.Sin(param[0]);
        private static MQFunctionHandler SqrtHandler = param => Math.Sqrt(param[0]);
        private static MQFunctionHandler TanHandler = param => Math.Tan(param[0]);

        /// <summary>
        /// Operator codes in the order Interpreter applies them; the position of a code in this
        /// array sets its precedence.
        /// </summary>
        private byte[] Order;

        /// <summary>
        /// 获取所有定义的函数。
        /// </summary>
        public List<MQFunction> Functions { get; private set; }
        /// <summary>
        /// 计算公式。
        /// </summary>
        /// <param name="code">公式。</param>
        /// <returns>返回计算结果。</returns>
        public double Calculate(string code)
        {
            // With no evaluator every variable in the formula evaluates to 0.
            return Calculate(code, null);
        }
        /// <summary>
        /// 计算公式。
        /// </summary>
        /// <param name="code">公式。</param>
        /// <param name="evaluatefunc">文本化表达式求值函数，参数是表达式文本，返回的值为具体约束后的参数变量的值。</param>
        /// <returns>返回计算结果。</returns>
        public double Calculate(string code, Func<string, object> evaluatefunc)
        {
            double result = 0;
            try
            {
                // 如果公式为空则返回 0
                if (String.IsNullOrEmpty(code))
                {
                    return result;
                }
                // 如果左括号和右括号数量不一致则返回 0
                if (CountOfCharInString(ref code, '(') != CountOfCharInString(ref code, ')'))
                {
                    return result;
                }

                // Root node of the parse tree, created with room for 16 child pairs and 64 Used
                // entries.
                PairList p = new PairList { Pairs = new PairList[16], Used = new byte[64] };
                int index = 0;
                if (ParseCode(ref code, ref index, ref p))
                {
                    // Interpreter writes the final value of the root node into result through the
                    // ref parameter.
                    Interpreter(ref p, ref result, evaluatefunc);
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception ex)
            {
                // Parse errors, unknown functions, wrong argument counts and division by zero all
                // end up here and give 0, with the message and formula written to the trace.
                result = 0;
                System.Diagnostics.Trace.TraceError("MathQuery运行遇到错误：" + String.Format("{0}，公式：{1}", ex.Message, code));
            }
            return result;
        }
        #region 分析
        /// <summary>
        /// Parses one group of the formula into node, starting at index and leaving index after
        /// what it consumed. It stops at the end of the text, after a ')' or before a ','. Returns
        /// false on any character it cannot place, which makes Calculate return 0.
        /// </summary>
        private bool ParseCode(ref string text, ref int index, ref PairList node)
        {
            // Bit 1 means the last item was an operand and bit 2 means an operator is waiting for
            // its right operand; ParseNumber reads these bits to tell a binary minus from a sign,
            // and sets 4 or 5 when a minus precedes '(' or a name.
            int state = 0;
            double value = 0;
            char ss;

            while (text.Length > index)
            {
                SkipBlankChar(ref text, ref index);
                if (index_overflow(text, index))
                    return true;
                ss = text[index];

                if (ss == '(')
                {
                    index++;
                    // A new child pair is added, its index recorded as an operand, and the nested
                    // group is parsed into that child until its ')'.
                    PairList.AppendPair(ref node);
                    node.AppendUsed((byte)(node.Count - 1));
                    if (!ParseCode(ref text, ref index, ref node.Pairs[node.Count - 1]))
                        return false;
                    state = (state | 1) & ~2;
                }
                else if (ss == ')')
                {
                    // The closing parenthesis is consumed here, so the caller's index already
                    // points past it.
                    index++;
                    return true;
                }
                else if (ss == '-' || IsDigit(ss))
                {
                    value = 0;
                    // '-' is not in the operator switch below; ParseNumber decides whether it is
                    // subtraction, a sign on a number, or a sign on the following group or name.
                    if (ParseNumber(ref text, ref index, ref node, ref state, ref value))
                    {
                        PairList.AppendNumber(ref node, value);
                        node.AppendUsed((byte)(node.Count - 1));
                        state = (state | 1) & ~2;
                    }
                    else if (state == 4 || state == 5)
                    {
                        state = 3;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (IsIdentifierFirstChar(ss) || ss == '_')
                {
                    if (!ParseIdentifier(ref text, ref index, ref node, ref state))
                        return false;
                    state = (state | 1) & ~2;
                }
                else if (ss == ',')
                {
                    // The comma is left unconsumed; ParseIdentifier reads it as the separator
                    // between function arguments.
                    return true;
                }
                else
                {
                    // Operator characters record only their code; the operands around them were or
                    // will be recorded as pair indexes.
                    switch (ss)
                    {
                        case '%':
                            node.AppendUsed(7);
                            break;

                        case '*':
                            node.AppendUsed(5);
                            break;

                        case '+':
                            node.AppendUsed(3);
                            break;

                        case '/':
                            node.AppendUsed(6);
                            break;

                        default:
                            return false;
                    }
                    index++;
                    state |= 2;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a name starting at index and adds it to node either as a function call with its
        /// parsed arguments or as a variable. Blanks may only follow the name, never split it, and
        /// any character other than a name character, blank, operator, parenthesis or comma makes
        /// it fail.
        /// </summary>
        private bool ParseIdentifier(ref string text, ref int index, ref PairList node, ref int state)
        {
            int length, count, blanks = 0;
            int start;
            string consumed;
            bool closed = false;
            string name;
            char ss;
            PairList[] parameters;
            PairList function, parameter;

            SkipBlankChar(ref text, ref index);
            if (index_overflow(text, index))
                return false;

            // length runs to the first operator, parenthesis or comma, so it includes trailing
            // blanks, which Trim removes from name.
            for (length = 0; index + length < text.Length; length++)
            {
                ss = text[index + length];
                if (IsIdentifierChar(ss) || ss == '_' || ss == '.')
                {
                    if (blanks > 0)
                        return false;
                }
                else if (ss == '(' || ss == ')' || ss == '+' || ss == '-' || ss == '*' || ss == '/' || ss == ',' || ss == '%')
                {
                    break;
                }
                else if (ss == ' ')
                {
                    blanks++;
                }
                else
                {
                    return false;
                }
            }
            if (length == 0)
                return false;

            name = text.Substring(index, length).Trim();

            // The name is treated as a function when the character right after it, trailing
            // blanks included, is '('; otherwise the name falls to the variable path.
            if (index + length < text.Length && text[index + length] == '(')
            {
                index = index + length + 1;
                // The argument array starts with room for four and doubles when full; it is cut to
                // the real count after the loop.
                parameters = new PairList[4];
                function = PairList.AppendFunction(ref node, name, null);
                count = 0;
                while (text.Length > index)
                {
                    if (index <= 0 || closed)
                        break;
                    SkipBlankChar(ref text, ref index);
                    if (index_overflow(text, index) || text[index] == ')')
                        break;
                    // From the second argument on, the next character must be the comma that
                    // ParseCode left unconsumed; it is consumed here.
                    if (count > 0 && text[index++] != ',')
                        throw new MQParseException("函数参数之间缺少逗号：" + name);
                    parameter = PairList.AppendPair(ref function);
                    start = index;
                    ParseCode(ref text, ref index, ref parameter);
                    consumed = text.Substring(start, index - start);
                    // An argument that ends the call has consumed the call's ')', so it holds more
                    // ')' than '('. For example, in max(1,(2)) the second argument consumes
                    // "(2))", with two ')' and one '(', which ends the loop.
                    closed = CountOfCharInString(ref consumed, ')') > CountOfCharInString(ref consumed, '(');
                    if (count == parameters.Length)
                        Array.Resize(ref parameters, parameters.Length * 2);
                    parameters[count] = parameter;
                    count++;
                }
                Array.Resize(ref parameters, count);
                // The finished argument list is attached to the function entry, the last pair of
                // node, and that pair is recorded as an operand.
                node.Pairs[node.Count - 1].Function.Parameters = parameters;
                node.AppendUsed((byte)(node.Count - 1));
                return true;
            }

            // Without a following '(' the name becomes a variable, and Interpreter later resolves
            // it through the evaluator.
            index = index + length;
            PairList.AppendVariable(ref node, name);
            node.AppendUsed((byte)(node.Count - 1));
            return true;
        }

        /// <summary>
        /// Reads an optionally signed decimal number at index into value. Returns false when the
        /// text does not form a number, including when the minus sign precedes '(' or a name; in
        /// that case state is set to 4 or 5 for ParseCode.
        /// </summary>
        private bool ParseNumber(ref string text, ref int index, ref PairList node, ref int state, ref double value)
        {
            long divisor = -1;
            int blanks = 0;
            int count;
            bool negative = false;
            bool hasPoint = false;
            char ss;

            value = 0;
            if (index_overflow(text, index))
                return false;
            negative = text[index] == '-';
            if (negative)
                index++;
            SkipBlankChar(ref text, ref index);
            if (index_overflow(text, index))
                return false;

            // An operand directly before the minus makes it subtraction: code 4 is recorded, the
            // number itself is read as positive, and state marks an operator as pending.
            if ((state & 3) == 1)
            {
                node.AppendUsed(4);
                negative = false;
                state |= 2;
                if ((state & 3) == 3)
                {
                    // A further '-' after the subtraction sign is consumed here and recorded in
                    // Used at position PairCount.
                    SkipBlankChar(ref text, ref index);
                    negative = text[index] == '-';
                    if (negative)
                    {
                        node.Used[node.PairCount] = 3;
                        index++;
                    }
                    SkipBlankChar(ref text, ref index);
                    if (index_overflow(text, index))
                        return false;
                }
            }

            for (count = 0; text.Length > index; index++, count++)
            {
                ss = text[index];
                // Only '.' counts as a decimal point; a comma ends the number, so inside function
                // arguments "1,5" is read as two arguments.
                if (ss == '.')
                {
                    if (blanks > 0 || hasPoint)
                        return false;
                    hasPoint = true;
                    // divisor gains a factor of 10 for each digit after the point; starting it at
                    // 1 here keeps a bare "5." at 5.
                    divisor = 1;
                }
                else if (ss >= '0' && ss <= '9')
                {
                    if (blanks > 0)
                        return false;
                    if (hasPoint)
                        divisor *= 10;
                    // Subtracting 48 turns the digit character into its value.
                    value = value * 10 + (ss - 48);
                }
                else if (ss == ' ')
                {
                    blanks++;
                }
                else if (ss == '+' || ss == '-' || ss == '*' || ss == '/' || ss == ')' || ss == ',' || ss == '%')
                {
                    break;
                }
                else if (ss == '(')
                {
                    // A minus directly before '(' or a name is handed back to ParseCode; for a
                    // sign, AppendNegation first adds -1 and a multiplication so the group or name
                    // is negated.
                    if (count == 0)
                        state = 4;
                    if (count == 0 && negative)
                        AppendNegation(ref node);
                    return false;
                }
                else if (IsIdentifierFirstChar(ss))
                {
                    if (count == 0)
                        state = 5;
                    if (count == 0 && negative)
                        AppendNegation(ref node);
                    return false;
                }
            }

            if (count == 0)
                return false;
            // For "12.34", value collects 1234 and divisor reaches 100, giving 12.34.
            if (hasPoint && divisor > 1)
                value = value / divisor;
            value = negative ? (0 - value) : value;
            return true;
        }
        #endregion
        #region 计算
        /// <summary>
        /// Evaluates node recursively and stores the result in nTotal and node.Value. Afterwards
        /// the node is collapsed to a bare value by clearing Pairs, Used and the counts, so parent
        /// nodes read only Value.
        /// </summary>
        private void Interpreter(ref PairList node, ref double nTotal, Func<string, object> evaluatefunc)
        {
            // Number leaves, which have no Used list, function or variable, keep the Value they
            // already hold.
            if (node.Used == null && node.Function.Method == null && node.Variable.Data == null)
            {
                return;
            }

            if (!String.IsNullOrEmpty(node.Variable.Data))
            {
                double c = 0;
                if (evaluatefunc != null)
                {
                    // The evaluator receives the variable name and its result is converted with
                    // ToFloat; without an evaluator the variable is 0.
                    c = evaluatefunc(node.Variable.Data).ToFloat();
                }
                node.Pairs = null;
                node.Used = null;
                node.Count = 0;
                node.PairCount = 0;
                node.Value = c;
                return;
            }

            if (!string.IsNullOrEmpty(node.Function.Method))
            {
                string method = node.Function.Method;
                double total = 0;
                // Function names are matched against Functions ignoring case under the current
                // culture; the first match is used.
                var func = Functions.FirstOrDefault(fu => fu.Name.Equals(method, StringComparison.CurrentCultureIgnoreCase));
                if (func == null)
                {
                    throw new MQParseException("函数未定义：" + node.Function.Method + "，请定义后使用。");
                }
                // An argument count outside the entry's MinimumParams to MaximumParams range
                // throws before any argument is evaluated.
                if (func.MinimumParams > node.Function.count)
                {
                    throw new MQParseException("函数" + node.Function.Method + "的参数过少，请查看后再试。");
                }
                if (func.MaximumParams < node.Function.count)
                {
                    throw new MQParseException("函数" + node.Function.Method + "的参数过多，请查看后再试。");
                }
                MQParameters paras = new MQParameters();
                for (int i = 0; i < node.Function.count; i++)
                {
                    // Each argument is evaluated in turn into total and added to the parameter
                    // list in call order.
                    Interpreter(ref node.Function.Parameters[i], ref total, evaluatefunc);
                    paras.Add(total);
                }
                // An entry with no callback leaves nTotal as the caller passed it, and that value
                // becomes the node's Value.
                if (func.Callback != null)
                {
                    nTotal = func.Callback(paras);
                }
                node.Pairs = null;
                node.Used = null;
                node.Count = 0;
                node.PairCount = 0;
                node.Value = nTotal;
                return;
            }
            int nIndex = 0;
            // Used alternates operand indexes at even positions with operator codes at odd
            // positions, so every operand is evaluated first and holds its Value before any
            // operator is applied.
            for (int i = 0; i < node.PairCount; i += 2)
            {
                double total = 0;
                Interpreter(ref node.Pairs[node.Used[i]], ref total, evaluatefunc);
            }
            // With no operators the group's value is its first operand, so "(5)" gives 5.
            nTotal = node.Pairs[0].Value;
            // Operators are applied one precedence level at a time in the order of Order, and
            // within a level from left to right.
            for (int i = 0; i < Order.Length; i++)
            {
                for (int j = 1; j < node.PairCount; j += 2)
                {
                    if (node.Used[j] == Order[i])
                    {
                        double n1 = node.Pairs[node.Used[j - 1]].Value;
                        double n2 = node.Pairs[node.Used[j + 1]].Value;
                        double r = 0;
                        switch (node.Used[j])
                        {
                            case 3:
                                r = n1 + n2;
                                break;
                            case 4:
                                r = n1 - n2;
                                break;
                            case 5:
                                r = n1 * n2;
                                break;
                            case 7:
                                // A zero divisor for % or / throws MQParseException, which
                                // Calculate turns into 0.
                                if (n2 == 0)
                                {
                                    throw new MQParseException("公式计算错误：除数不可为0");
                                }
                                r = n1 % n2;
                                break;
                            case 6:
                                if (n2 == 0)
                                {
                                    throw new MQParseException("公式计算错误：除数不可为0");
                                }
                                r = n1 / n2;
                                break;
                            default:
                                throw new MQParseException("无法识别的运算符");
                        }
                        // The result replaces both operands' values so that a later operator next
                        // to either one reads the combined value.
                        node.Pairs[node.Used[j - 1]].Value = r;
                        node.Pairs[node.Used[j + 1]].Value = r;
                        nIndex++;
                        // nIndex stamps each applied operation; pairs reached by walking outward
                        // from the two operands, until a Total of -1 is met, take the result when
                        // their stamp is older.
                        for (int k = node.Used[j - 1]; k >= 0 && node.Pairs[k].Total != -1; k--)
                        {
                            if (node.Pairs[k].Total < nIndex)
                            {
                                node.Pairs[k].Value = r;
                                node.Pairs[k].Total = nIndex;
                            }
                        }
                        for (int k = node.Used[j + 1]; k < node.Count && node.Pairs[k].Total != -1; k++)
                        {
                            if (node.Pairs[k].Total < nIndex)
                            {
                                node.Pairs[k].Value = r;
                                node.Pairs[k].Total = nIndex;
                            }
                        }
                        node.Pairs[node.Used[j - 1]].Total = nIndex;
                        node.Pairs[node.Used[j + 1]].Total = nIndex;
                        // The group's result is the value of the last operator applied.
                        nTotal = r;
                    }
                }
            }
            node.Pairs = null;
            node.Used = null;
            node.Count = 0;
            node.PairCount = 0;
            node.Value = nTotal;
        }
        #endregion
        #region 工具
        /// <summary>
        /// Uses char.IsWhiteSpace, so tabs and line breaks are skipped too, while ParseIdentifier
        /// accepts only ' ' as a blank after a name.
        /// </summary>
        private void SkipBlankChar(ref string text, ref int index)
        {
            while (index < text.Length && IsBlankChar(text, index))
            {
                index++;
            }
        }
        /// <summary>
        /// Counts every occurrence in the whole text; Calculate and ParseIdentifier compare only
        /// these totals, not where the characters are.
        /// </summary>
        private int CountOfCharInString(ref string text, char cCompare)
        {
            int index = 0, j = 0;
            while (index < text.Length)
            {
                if (text[index] == cCompare)
                {
                    j++;
                }
                index++;
            }
            return j;
        }

        #endregion
        #region 助手
        /// <summary>
        /// 检查索引是否超出或小于0 。
        /// </summary>
        /// <param name="text">字符串。</param>
        /// <param name="index">索引。</param>
        /// <returns>超出为 true， 没有超出为 false。</returns>
        private bool index_overflow(string text, int index)
        {
            // True when index is negative or at or past the end of text.
            return index >= 0 && text.Length > index ? false : true;
        }

        /// <summary>
        /// char.IsNumber accepts more than '0' to '9', but ParseNumber adds only ASCII digits to
        /// the value.
        /// </summary>
        bool IsDigit(char c)
        {
            return char.IsNumber(c);
        }
        bool IsIdentifierFirstChar(char c)
        {
            return char.IsLetter(c);
        }
        private bool IsIdentifierChar(char c)
        {
            return char.IsLetterOrDigit(c);
        }
        private bool IsBlankChar(string text, int index)
        {
            return char.IsWhiteSpace(text, index);
        }
        /// <summary>
        /// Adds the operand -1 followed by the multiply code, so "-(3)" is evaluated as -1 * (3)
        /// and "-x" as -1 * x.
        /// </summary>
        private void AppendNegation(ref PairList node)
        {
            PairList.AppendNumber(ref node, -1.0);
            node.AppendUsed((byte)(node.Count - 1));
            node.AppendUsed(5);
        }
        #endregion
    }
}
