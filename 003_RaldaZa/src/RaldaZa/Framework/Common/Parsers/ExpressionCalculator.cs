/*
 * Evaluates an arithmetic expression string to a double, with + - * / %, parentheses, decimal
 * literals, signs, named variables read through a caller-supplied callback, and a table of named
 * math functions. Calculate rejects empty text and unbalanced parentheses, then Parse, with
 * ParseNumber and ParseMethodOrVariable, turns the text into a tree of ExpressionNode values: one
 * level per bracket group or function argument, with operand indexes and operator codes
 * interleaved in each node's data. Execute walks that tree depth first, resolves variables and
 * calls, and folds each level's operators in the order of the priorities array. Calculate builds a
 * new tree on each call, and Execute collapses each node to its value as it goes. Any exception
 * along the way is traced and makes the result 0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace RaldaZa.Framework.Common.Parsers
{
    public sealed class ExpressionCalculator
    {
        /// <summary>
        /// One shared handler delegate per built-in function, set by the static constructor.
        /// </summary>
        private static MQFunctionHandler _abs;

        private static MQFunctionHandler _ceil;

        private static MQFunctionHandler _cos
            ;

        private static MQFunctionHandler _floor;

        private static MQFunctionHandler _log
            ;

        private static MQFunctionHandler _log10;

        private static MQFunctionHandler _max;

        private static MQFunctionHandler _min;

        private static MQFunctionHandler _pow2;

        private static MQFunctionHandler _round;

        private static MQFunctionHandler _sin;

        private static MQFunctionHandler _sqrt;

        private static MQFunctionHandler _tan;

        /// <summary>
        /// Operator codes in the order Execute applies them: 8 (a sign's -1 *), 7 '%', 6 '/',
        /// 5 '*', 4 '-', 3 '+'.
        /// Each pass over the operators handles one code left to right, so changing this order
        /// changes precedence.
        /// </summary>
        private byte[] priorities = new byte[]
        {
            8, 
            7, 
            6, 
            5, 
            4, 
            3
        };

        private List<MQFunction> functions;

        /// <summary>
        /// Creates each handler delegate once for the type; every instance's function table reuses
        /// these same delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ExpressionCalculator()
        {
            _abs = new MQFunctionHandler(Abs);
            _ceil = new MQFunctionHandler(Ceiling);
            _cos = new MQFunctionHandler(Cos);
            _floor = new MQFunctionHandler(Floor);
            _log = new MQFunctionHandler(Log);
            _log10 = new MQFunctionHandler(Log10);
            _max = new MQFunctionHandler(Max);
            _min = new MQFunctionHandler(Min);
            _pow2 = new MQFunctionHandler(Pow2);
            _round = new MQFunctionHandler(Round);
            _sin = new MQFunctionHandler(Sin);
            _sqrt = new MQFunctionHandler(Sqrt);
            _tan = new MQFunctionHandler(Tan);
        }

        /// <summary>
        /// Each instance builds its own table, so entries added to one calculator's Functions list
        /// do not affect another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExpressionCalculator()
        {
            var list = new List<MQFunction>();
            list.Add(new MQFunction("abs", _abs, 1));
            list.Add(new MQFunction("ceil", _ceil, 1));
            list.Add(new MQFunction("cos", _cos
                , 1));
            list.Add(new MQFunction("floor", _floor, 1));
            // log is registered with 2, matching Log, which reads a value and then a base.
            list.Add(new MQFunction("log", _log
                , 2));
            list.Add(new MQFunction("log10", _log10, 1));
            list.Add(new MQFunction("max", _max, 2));
            list.Add(new MQFunction("min", _min, 2));
            list.Add(new MQFunction("pow2", _pow2, 1));
            // round is the only entry given two counts, so it takes one or two arguments; Round
            // reads the second as a digit count.
            list.Add(new MQFunction("round", _round, 1, 2));
            list.Add(new MQFunction("sin", _sin, 1));
            list.Add(new MQFunction("sqrt", _sqrt, 1));
            list.Add(new MQFunction("tan", _tan, 1));
            List<MQFunction> list2 = list;
            this.Functions = list2;
        }

        /// <summary>
        /// The getter returns the list itself, so callers can add entries that Execute will then
        /// find by name; only the constructor sets it.
        /// </summary>
        public List<MQFunction> Functions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.functions;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.functions = value;
            }
        }

        /// <summary>
        /// Returns 0 for empty text, unbalanced parentheses, a failed parse or any exception, so 0
        /// alone cannot tell a result from a failure. evaluatefunc may be null, and then every
        /// variable reads as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Calculate(string code, Func<string, object> evaluatefunc)
        {
            double num = 0.0;
            double result;
            try
            {
                if (string.IsNullOrEmpty(code))
                {
                    result = num;
                    return result;
                }
                // Only the totals are compared, not their order; "(()" returns 0 here without
                // parsing.
                if (this.GetCountOf(ref code, '(') != this.GetCountOf(ref code, ')'))
                {
                    result = num;
                    return result;
                }
                // The root starts with room for 16 children and 64 data bytes; child indexes are
                // stored as bytes throughout.
                var root = new ExpressionNode
                {
                    children = new ExpressionNode[16],
                    data = new byte[64]
                };
                int pos = 0;
                // A false parse, such as an unknown character like '^', gives 0 without
                // evaluating.
                if (this.Parse(ref code, ref pos, ref root))
                {
                    this.Execute(ref root, ref num, evaluatefunc);
                }
                else
                {
                    num = 0.0;
                }
                result = num;
            }
            catch (Exception ex)
            {
                num = 0.0;
                // The failure goes to the trace listeners with the exception message and the
                // expression text.
                Trace.TraceError(new StringBuilder("CX_tampon: ").AppendFormat("{0} Code:[{1}]", (object)ex.Message, (object)code).ToString());
                result = num;
            }

            return result;
        }

        /// <summary>
        /// Builds the node tree for one parenthesised level. In block.data, even slots hold child
        /// indexes and odd slots hold operator codes (3 to 8), so "2*3" becomes [0,5,1]. It returns
        /// at ')' or ',' so that the caller, either a '(' branch or a method argument loop, can
        /// resume after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Parse(ref string code, ref int pos, ref ExpressionNode block)
        {
            // state is a bit set: 1 means an operand was just read, 2 means an operator followed
            // it; 4 and 5 come only from ParseNumber, reporting a sign followed by '(' or by a
            // name.
            int state = 0;
            while (code.Length > pos)
            {
                this.ParseWhiteSpace(ref code, ref pos);
                if (this.IsEOF(ref code, pos))
                {
                    break;
                }
                char c = code[pos];
                // '(' opens a child level whose own Parse consumes up to and including the
                // matching ')'; the child's index goes into data as an operand.
                if (c == '(')
                {
                    pos++;
                    ExpressionNode.AsChild(ref block);
                    block.Add((byte)(block.count - 1));
                    if (this.Parse(ref code, ref pos, ref block.children[block.count - 1]))
                    {
                        // (state | 1) & -3 sets bit 1 and clears bit 2, so state becomes 1
                        // whatever it was; ParseNumber reads this to treat a following '-' as
                        // subtraction.
                        state = ((state | 1) & -3);
                        continue;
                    }
                    return false;
                }
                if (c == ')')
                {
                    pos++;
                    return true;
                }
                // Every '-' is handed to ParseNumber, which decides between a sign, a subtraction,
                // and a negated bracket or name.
                if (c == '-' || char.IsNumber(c))
                {
                    double number = 0.0;
                    if (this.ParseNumber(ref code, ref pos, ref block, ref state, ref number))
                    {
                        ExpressionNode.AsValue(ref block, number);
                        block.Add((byte)(block.count - 1));
                        state = ((state | 1) & -3);
                        continue;
                    }
                    // ParseNumber has already appended any negation and left pos at the '(' or
                    // name; state 3 lets the next pass parse that term as the right-hand operand.
                    if (state == 4)
                    {
                        state = 3;
                        continue;
                    }
                    if (state == 5)
                    {
                        state = 3;
                        continue;
                    }
                    return false;
                }
                // Letters or '_' start a variable or a function call; the node goes into data like
                // any operand.
                if (char.IsLetter(c) || c == '_')
                {
                    if (this.ParseMethodOrVariable(ref code, ref pos, ref block, ref state))
                    {
                        state = ((state | 1) & -3);
                        continue;
                    }
                    return false;
                }
                // ',' ends a function argument and is left unconsumed so ParseMethodOrVariable can
                // check for it; at the top level it ends parsing, so "1,2" evaluates to 1.
                if (c == ',')
                {
                    return true;
                }
                // Each operator appends its code to the next odd slot; the codes match the
                // priorities table, and any other character fails the parse.
                switch (c)
                {
                    case '+':
                        block.Add(3);
                        break;
                    case '-':
                        block.Add(4);
                        break;
                    case '*':
                        block.Add(5);
                        break;
                    case '/':
                        block.Add(6);
                        break;
                    case '%':
                        block.Add(7);
                        break;
                    default:
                        return false;
                }
                pos++;
                // Marks that an operator follows the last operand, so a following '-' is read as a
                // sign: "2*-3" multiplies by -3.
                state |= 2;
            }
            return true;
        }

        /// <summary>
        /// Reads a name made of letters, digits, '_' and '.', then decides by the next character:
        /// '(' makes a call node with one child per argument, anything else a variable node whose
        /// value Execute asks evaluatefunc for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ParseMethodOrVariable(ref string code, ref int pos, ref ExpressionNode block, ref int state)
        {
            int spaces = 0;
            this.ParseWhiteSpace(ref code, ref pos);
            if (this.IsEOF(ref code, pos))
            {
                return false;
            }

            int length = 0;
            while (pos + length < code.Length)
            {
                char c = code[pos + length];
                if (char.IsLetterOrDigit(c) || c == '_' || c == '.')
                {
                    // A name character after a space fails, so "a b" is rejected, while spaces
                    // before an operator or '(' are trimmed; "max (1,2)" is still a call.
                    if (spaces > 0)
                    {
                        return false;
                    }
                }
                else
                {
                    if (c == '(')
                    {
                        break;
                    }
                    if (c == ')' || c == '+' || c == '-' || c == '*' || c == '/' || c == '%' || c == ',')
                    {
                        break;
                    }
                    // Only ' ' is skipped inside a name; any other character, a tab included,
                    // fails.
                    if (c == ' ')
                    {
                        spaces++;
                    }
                    else
                    {
                        return false;
                    }
                }
                length++;
            }

            if (length == 0)
            {
                return false;
            }

            string text = code.Substring(pos, length).Trim();
            bool isMethod = pos + length < code.Length && code[pos + length] == '(';
            if (isMethod)
            {
                // pos moves past the '(' so argument parsing starts inside the call. For
                // "max(2,3)", the first Parse reads "2" and stops at ','; the second consumes that
                // ',' and reads "3)", whose extra ')' ends the loop with two arguments.
                pos += length + 1;
                ExpressionNode[] array = new ExpressionNode[4];
                ExpressionNode method = ExpressionNode.AsMethod(ref block, text, null);
                int count = 0;
                bool closed = false;
                // The loop ends once the nested Parse has consumed the call's closing ')', seen as
                // one more ')' than '(' in the argument's text; "max((1+2),3)" reads both. It also
                // ends at end of input or at a ')' right after a comma or an open paren, as in
                // "max()".
                while (code.Length > pos && pos > 0 && !closed)
                {
                    this.ParseWhiteSpace(ref code, ref pos);
                    if (this.IsEOF(ref code, pos) || code[pos] == ')')
                    {
                        break;
                    }

                    // Every argument after the first must begin with the ',' that the previous
                    // Parse left in place.
                    if (count > 0)
                    {
                        if (code[pos++] != ',')
                        {
                            throw new MQParseException("Missing ',' after the parameter.");
                        }
                    }

                    ExpressionNode parameter = ExpressionNode.AsChild(ref method);
                    int start = pos;
                    this.Parse(ref code, ref pos, ref parameter);
                    string consumed = code.Substring(start, pos - start);
                    closed = this.GetCountOf(ref consumed, ')') > this.GetCountOf(ref consumed, '(');
                    // The argument array starts at four slots and doubles when full; it is trimmed
                    // to the number read after the loop.
                    if (count == array.Length)
                    {
                        Array.Resize<ExpressionNode>(ref array, array.Length * 2);
                    }

                    array[count] = parameter;
                    count++;
                }

                Array.Resize<ExpressionNode>(ref array, count);
                // The arguments are attached to the child AsMethod added, the last in block's
                // children, and its index goes into data like any operand.
                block.children[block.count - 1].method.parameters = array;
                block.Add((byte)(block.count - 1));
            }
            else
            {
                pos += length;
                // Any name not followed by '(' is a variable; its value is looked up only when
                // Execute runs.
                ExpressionNode.AsVariable(ref block, text);
                block.Add((byte)(block.count - 1));
            }

            return true;
        }

        /// <summary>
        /// Reads a decimal literal at pos into num, handles a leading sign, and decides whether a
        /// '-' is subtraction. It returns false when no literal is there; state 4 or 5 tells Parse
        /// the reason was a signed bracket or name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ParseNumber(ref string code, ref int pos, ref ExpressionNode block, ref int state, ref double num)
        {
            bool result = true;
            int count;
            // divisor stays -1 until a '.' is read, then gains a factor of ten per fraction digit;
            // "3.25" builds num 325 and divisor 100, giving 3.25 below.
            long divisor = -1L;
            int spaces = 0;
            bool negative = false;
            bool hasDecimal = false;
            num = 0.0;
            if (this.IsEOF(ref code, pos))
            {
                return false;
            }

            // The sign is consumed here and whitespace may follow it, so "- 5" at the start reads
            // as -5.
            negative = (code[pos] == '-');
            if (negative)
            {
                pos++;
            }

            this.ParseWhiteSpace(ref code, ref pos);
            if (this.IsEOF(ref code, pos))
            {
                return false;
            }

            // A '-' right after an operand, with no operator between, is taken as subtraction:
            // code 4 is appended and the sign dropped, so "x-3" gives x, 4, 3 rather than x
            // followed by -3.
            if ((state & 3) == 1)
            {
                block.Add(4);
                negative = false;
                state |= 2;
                if ((state & 3) == 3)
                {
                    this.ParseWhiteSpace(ref code, ref pos);
                    negative = (code[pos] == '-');
                    if (negative)
                    {
                        block.data[block.length] = 3;
                        pos++;
                    }

                    this.ParseWhiteSpace(ref code, ref pos);
                    if (this.IsEOF(ref code, pos))
                    {
                        return false;
                    }
                }
            }

            count = 0;
            while (code.Length > pos)
            {
                char c = code[pos];
                // A second '.', or a '.' after a space, fails the literal.
                if (c == '.')
                {
                    if (spaces > 0)
                    {
                        return false;
                    }

                    if (hasDecimal)
                    {
                        return false;
                    }

                    hasDecimal = true;
                    divisor = 1L;
                }
                else if (c >= '0' && c <= '9')
                {
                    // A digit after a space fails the literal, so "1 2" is rejected, while
                    // trailing spaces before an operator, as in "12 +", are skipped.
                    if (spaces > 0)
                    {
                        return false;
                    }

                    if (hasDecimal)
                    {
                        divisor *= 10L;
                    }

                    num = num * 10.0 + (double)(c - '0');
                }
                else if (c == ' ')
                {
                    spaces++;
                }
                else
                {
                    // Operators, ')' and ',' end the literal without being consumed, leaving them
                    // for Parse.
                    if (c == '+' || c == '-' || c == '*' || c == '/' || c == '%' || c == ')' || c == ',')
                    {
                        break;
                    }

                    // A '(' with nothing read yet is reported as state 4. If a sign was read, -1
                    // and code 8 are appended first: "-(2+3)" becomes -1, 8, then the bracket,
                    // giving -5. A '(' after digits, as in "2(", fails.
                    if (c == '(')
                    {
                        if (count == 0)
                        {
                            state = 4;
                            if (negative)
                                AppendNegation(ref block);
                            return false;
                        }

                        return false;
                    }

                    // A name works the same way with state 5, so "-x" becomes -1 times x, while
                    // "2x" fails.
                    if (char.IsLetter(c))
                    {
                        if (count == 0)
                        {
                            state = 5;
                            if (negative)
                                AppendNegation(ref block);
                            return false;
                        }

                        return false;
                    }
                }

                pos++;
                count++;
            }

            // No characters read, as in "-)", means no literal.
            if (count == 0)
            {
                return false;
            }

            // A literal ending in '.', such as "3.", leaves divisor at 1 and keeps the whole
            // number.
            if (hasDecimal && divisor > 1L)
            {
                num /= (double)divisor;
            }

            num = (negative ? (0.0 - num) : num);
            return result;
        }

        // A sign before a bracket or a name becomes -1 times the term, with code 8 (multiply,
        // applied first), so "8/-x" divides by -x.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AppendNegation(ref ExpressionNode block)
        {
            ExpressionNode.AsValue(ref block, -1.0);
            block.Add((byte)(block.count - 1));
            block.Add(8);
        }

        /// <summary>
        /// Skips any Unicode whitespace, tabs included, although ParseNumber and
        /// ParseMethodOrVariable skip only ' ' inside a token.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseWhiteSpace(ref string code, ref int pos)
        {
            while (code.Length > pos && char.IsWhiteSpace(code, pos))
            {
                pos++;
            }
        }

        /// <summary>
        /// A negative pos counts as end of input as well as one at or past the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsEOF(ref string code, int pos)
        {
            return pos < 0 || !(code.Length > pos);
        }

        /// <summary>
        /// Evaluates a node in place and leaves its result in the node's value field; method and
        /// expression nodes also write it to value. A node is treated as a variable, a call or an
        /// operator level, checked in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Execute(ref ExpressionNode block, ref double value, Func<string, object> evaluatefunc)
        {
            // A node with no data and no names has nothing to compute, and value is left as the
            // caller passed it.
            if (block.data == null && block.method.name == null && block.variable.name == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(block.variable.name))
            {
                double variableValue;
                if (evaluatefunc != null)
                {
                    object evaluated = evaluatefunc(block.variable.name);
                    variableValue = Convert.ToDouble(evaluated);
                }
                else
                {
                    variableValue = 0.0;
                }

                // Collapsing the node leaves only value, which the enclosing level reads through
                // its children array.
                block.children = null;
                block.data = null;
                block.length = 0;
                block.count = 0;
                block.value = variableValue;
            }
            else if (!string.IsNullOrEmpty(block.method.name))
            {
                double parameterValue = 0.0;
                var matcher = new MethodNameMatcher();
                matcher.method = block.method.name;
                // The lookup ignores case under the current culture and takes the first match, so
                // "MAX(1,2)" finds max, and a duplicate name added to Functions later is never
                // reached.
                MQFunction function = this.Functions.FirstOrDefault(matcher.MatchesName);
                if (function == null)
                {
                    throw new MQParseException(new StringBuilder("Calculation exception. Unexpected method '").Append(block.method.name).Append("'").ToString());
                }

                // Arity is checked before any argument is evaluated, so a call with too many
                // arguments fails without running them.
                if (function.MinimumParams > block.method.count)
                {
                    throw new MQParseException(new StringBuilder("Calculation exception. Too few parameters for method '").Append(block.method.name).Append("'").ToString());
                }

                if (function.MaximumParams < block.method.count)
                {
                    throw new MQParseException(new StringBuilder("Calculation exception. Too many parameters for method '").Append(block.method.name).Append("'").ToString());
                }

                MQParameters parameters = new MQParameters();
                int i = 0;
                while (block.method.count > i)
                {
                    this.Execute(ref block.method.parameters[i], ref parameterValue, evaluatefunc);
                    parameters.Add(parameterValue);
                    i++;
                }

                // With no callback, value keeps what the caller passed in, and that becomes the
                // node's value.
                if (function.Callback != null)
                {
                    value = function.Callback(parameters);
                }

                block.children = null;
                block.data = null;
                block.length = 0;
                block.count = 0;
                block.value = value;
            }
            else
            {
                // Operator level: every operand is evaluated first, then one pass per entry in
                // priorities applies that operator code to each odd slot holding it, left to
                // right.
                int operationCount = 0;
                int j = 0;
                while (block.length > j)
                {
                    // Each child's result is read back from its value field; childValue itself is
                    // not used afterwards.
                    double childValue = 0.0;
                    this.Execute(ref block.children[(int)block.data[j]], ref childValue, evaluatefunc);
                    j += 2;
                }

                // With a single operand no pass matches, so this stays the result: "5" or "(5)"
                // yields 5.
                value = block.children[0].value;
                int k = 0;
                // For "2+3*4", data is [0,3,1,5,2]; the pass for code 5 sets children 1 and 2 to
                // 12, then the pass for code 3 reads child 0 (2) and child 1 (12) and gives 14.
                // Since % and / come before *, "10*7%3" computes 7%3 first and gives 10.
                while (this.priorities.Length > k)
                {
                    int l = 1;
                    while (block.length > l)
                    {
                        if (block.data[l] == this.priorities[k])
                        {
                            double left = block.children[(int)block.data[l - 1]].value;
                            double right = block.children[(int)block.data[l + 1]].value;
                            double operationResult = 0.0;
                            switch (this.priorities[k])
                            {
                                case 3:
                                    operationResult = left + right;
                                    break;
                                case 4:
                                    operationResult = left - right;
                                    break;
                                case 5:
                                case 8:
                                    operationResult = left * right;
                                    break;
                                case 6:
                                    {
                                        // Division and modulo by exactly 0.0 throw, which
                                        // Calculate turns into 0, rather than producing infinity
                                        // or NaN.
                                        if (right == 0.0)
                                        {
                                            throw new MQParseException("Calculation exception. Divider reached 0.");
                                        }

                                        operationResult = left / right;
                                        break;
                                    }
                                case 7:
                                    {
                                        if (right == 0.0)
                                        {
                                            throw new MQParseException("Calculation exception. Mod parameter 0.");
                                        }

                                        operationResult = left % right;
                                        break;
                                    }
                                default:
                                    throw new MQParseException("CX_tampon Unhandled calculation type");
                            }

                            // Both operands receive the result, so the next operation touching
                            // either one sees it; in "10-3-2" the second subtraction reads child 1
                            // as 7 and gives 5.
                            block.children[(int)block.data[l - 1]].value = operationResult;
                            block.children[(int)block.data[l + 1]].value = operationResult;
                            operationCount++;
                            // Walks left from the left operand, stopping at the first child with
                            // link -1, and gives the new result to each child whose link is older
                            // than this operation, so operands merged earlier carry the combined
                            // value.
                            for (int n = (int)block.data[l - 1]; n >= 0; n--)
                            {
                                if (block.children[n].link == -1)
                                {
                                    break;
                                }

                                if (block.children[n].link < operationCount)
                                {
                                    block.children[n].value = operationResult;
                                    block.children[n].link = operationCount;
                                }
                            }

                            // The same walk rightwards, up to the last child of the level.
                            for (int m = (int)block.data[l + 1]; m < block.count; m++)
                            {
                                if (block.children[m].link == -1)
                                {
                                    break;
                                }

                                if (block.children[m].link < operationCount)
                                {
                                    block.children[m].value = operationResult;
                                    block.children[m].link = operationCount;
                                }
                            }

                            // Tagging both operands with this operation's number marks them as
                            // merged, so later walks pass through them.
                            block.children[(int)block.data[l - 1]].link = operationCount;
                            block.children[(int)block.data[l + 1]].link = operationCount;
                            // value ends as the result of the last operation applied.
                            value = operationResult;
                        }

                        l += 2;
                    }

                    k++;
                }

                block.children = null;
                block.data = null;
                block.length = 0;
                block.count = 0;
                block.value = value;
            }
        }

        /// <summary>
        /// Counts every occurrence of chr in code, inside names as well; Calculate and
        /// ParseMethodOrVariable use it to compare bracket totals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetCountOf(ref string code, char chr)
        {
            int num = 0;
            int num2 = 0;
            while (code.Length > num)
            {
                if (code[num] == chr)
                {
                    num2++;
                }

                num++;
            }

            return num2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Abs(MQParameters param)
        {
            return Math.Abs(param[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Ceiling(MQParameters param)
        {
            return Math.Ceiling(param[0]);
        }

        /// <summary>
        /// Cos, Sin and Tan take their argument in radians, as Math does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Cos(MQParameters param)
        {
            return Math.Cos(param[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Floor(MQParameters param)
        {
            return Math.Floor(param[0]);
        }

        /// <summary>
        /// Logarithm of the first argument in the base given by the second, so log(8,2) is 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Log(MQParameters param)
        {
            return Math.Log(param[0], param[1]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Log10(MQParameters param)
        {
            return Math.Log10(param[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Max(MQParameters param)
        {
            return Math.Max(param[0], param[1]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Min(MQParameters param)
        {
            return Math.Min(param[0], param[1]);
        }

        /// <summary>
        /// Squares its argument: pow2(3) is 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Pow2(MQParameters param)
        {
            return Math.Pow(param[0], 2.0);
        }

        /// <summary>
        /// Math.Round rounds halves to even by default, so round(2.5) is 2. The optional second
        /// argument is truncated to an int digit count; a count outside 0 to 15 throws, and
        /// Calculate then returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Round(MQParameters param)
        {
            return Math.Round(param[0], param.Count == 2 ? ((int)param[1]) : 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Sin(MQParameters param)
        {
            return Math.Sin(param[0]);
        }

        /// <summary>
        /// A negative argument gives NaN, which is returned rather than thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Sqrt(MQParameters param)
        {
            return Math.Sqrt(param[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Tan(MQParameters param)
        {
            return Math.Tan(param[0]);
        }

        /// <summary>
        /// Holds the name being looked up so that MatchesName can serve as the predicate for
        /// FirstOrDefault.
        /// </summary>
        private sealed class MethodNameMatcher
        {
            public string method;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MethodNameMatcher()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool MatchesName(MQFunction fu)
            {
                return fu.Name.Equals(this.method, StringComparison.CurrentCultureIgnoreCase);
            }
        }
    }
}
