/*
 * Evaluates arithmetic expression text in two passes: NewrList turns the infix string into a
 * postfix queue using an operator stack and the precedence table built by the static constructor,
 * then CalcResult replays that queue on a number stack. Numbers travel through the queue as
 * strings and operators as chars, and that type difference is how the second pass tells them
 * apart.
 */
using System;
using System.Collections.Generic;

namespace ExpressionCalculation
{
    /// <summary>
    /// 表达式计算类，采用逆波兰式实现。
    /// </summary>
    internal class ExpCalc
    {
        /// <summary>
        /// 保存运算符的优先级，加减小于乘除。
        /// </summary>
        private static Dictionary<char, int> level;

        /// <summary>
        /// 静态构造方法，根据各运算符的优先级，设置运算符的优先级。
        /// </summary>
        static ExpCalc()
        {
            // '#' gets -1 so that, as the stack-bottom sentinel, it is lower than every real
            // operator; '^' is highest at 2, and '*', '/', '%' at 1 bind tighter than '+', '-' at
            // 0.
            level = new Dictionary<char, int>();

            level.Add('#', -1);
            level.Add('/', 1);
            level.Add('*', 1);
            level.Add('+', 0);
            level.Add('-', 0);
            level.Add('%', 1);
            level.Add('^', 2);
        }

        /// <summary>
        /// 根据当前运算符对前两个操作数进行运算，以实现更复杂的运算。
        /// </summary>
        private static double NewDouble(double left, double right, char op)
        {
            // left is the earlier operand in the expression; any char not listed falls through and
            // yields 0.
            switch (op)
            {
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
            }
            return 0;
        }

        /// <summary>
        /// 判断传入的字符是否是运算符。
        /// </summary>
        private static bool IsOperator(char op)
        {
            // The parentheses count as operators here, so NewrList must test for '(' and ')'
            // before its general operator branch.
            return "+-*/()^%".IndexOf(op) >= 0;
        }

        /// <summary>
        /// 判断传入的字符是否是左运算符，此运算符与右运算符有水平优先级上的差异。
        /// </summary>
        private static bool IsLOperator(char op)
        {
            // Only the left-associative operators return true; '^' does not, which gives it
            // right-to-left grouping in NewrList.
            bool res = false;
            if (op == '+' || op == '-' || op == '/' || op == '*')
                res = true;
            else if (op == '%')
                res = true;

            return res;
        }

        /// <summary>
        /// 将传入的字符串转换为逆波兰式
        /// </summary>
        private static Queue<object> NewrList(object expression)
        {
            Queue<object> result = new Queue<object>();
            ///符号栈。
            Stack<char> s = new Stack<char>();
            // The '#' sentinel keeps Peek from failing on an empty stack; below it, a leading
            // minus is turned into a subtraction from zero, so "-5+2" is read as "0-5+2".
            s.Push('#');
            //计算负数的补丁。
            if (((string)expression)[0] == '-')
                expression = "0" + (string)expression;
            char c, ch;
            char top;
            string num;
            int i;
            for (i = 0; i < ((string)expression).Length; ) //循环，直到表达式计算完毕。
            {
                c = ((string)expression)[i++];  //依次读入表达式中的每个字符。
                top = s.Peek();  //获取栈顶符号的引用。永远不会为空。
                if (c == '(')   //如果当前符号为“(”，直接压入栈。
                {
                    s.Push(c);
                }
                //如果当前符号是运算符且符号栈不为空，将栈中优先级不低于新符号的符号压入结果栈中。
                else if (IsOperator(c) && c != ')')
                {
                    // A left-associative operator pops while the top is at least as high, while
                    // '^' pops only on a strictly higher top, so "2^3^2" becomes 2 3 2 ^ ^ and
                    // gives 2^9 = 512; '(' and the '#' sentinel always stop the loop.
                    while (top != '(' && ((IsOperator(top) && IsLOperator(c) && level[c] <= level[top])
                        || (!IsLOperator(c) && level[c] < level[top])))
                    {
                        result.Enqueue(s.Pop());
                        top = s.Peek();
                    }
                    //栈中剩余符号的优先级都低于新符号，将新符号压入栈中。
                    s.Push(c);
                }
                //如果当前符号为“）”，将栈中所有符号压入结果栈，直到栈中的操作符为“（”；
                else if (c == ')')
                {
                    // Pops down to the matching '(' and drops it; ')' itself is never pushed.
                    while (s.Count > 0 && (ch = s.Pop()) != '(')
                        result.Enqueue(ch);
                }
                else   //字符不是符号，而是表达式中的操作数，将它压入结果栈中。
                {
                    // The first character is taken whatever it is, then only digits and '.' are
                    // appended, so "12.5" becomes one token.
                    num = c.ToString();       //操作数可能是一个复杂的数字，
                                              //可能含有小数点和多个数字，因此，查找符号所在位置。
                    for (; i < ((string)expression).Length && (((string)expression)[i] == '.' || ((string)expression)[i] >= '0'
                         && ((string)expression)[i] <= '9'); i++)
                    {
                        num += ((string)expression)[i].ToString();
                    }
                    result.Enqueue(num);   //将整个数字压入结果栈中，实现操作数与操作符之间的区分。 
                }
            }

            //如果符号栈不为空，将符号栈中的所有符号压入结果栈中。
            while (s.Count > 0)
            {
                // Remaining operators are drained in stack order and '#' is dropped, so "2+3*4"
                // ends as 2 3 4 * +.
                c = s.Pop();
                if (c != '#') //不压入字符栈底部的“#”。
                {
                    if (s.Count > 0)
                        top = s.Peek();
                    //压入字符栈中的符号，因为逆波兰式比正常算术式少了对优先级的描述
                    //不会出现出栈的符号异常。
                    result.Enqueue(c);
                }
            }
            return result;  //返回优先级排序完毕后的结果栈。
        }

        /// <summary>
        /// 结果计算函数
        /// </summary>
        private static double CalcResult(object expression)
        {
            Stack<double> queue;
            double numLeft, numRight;
            object o;
            try
            {
                Queue<object> result = NewrList(expression);
                queue = new Stack<double>();
                while (true)
                {
                    o = result.Dequeue();
                    if (o is char)   //如果当前操作数为运算符，将此运算符对栈顶的两个操作数进行运算，并将结果压入栈中。
                    {
                        // The first pop is the right operand, hence the swapped arguments below: 8
                        // 2 / gives 8/2 = 4.
                        numLeft = queue.Pop();
                        numRight = queue.Pop();
                        queue.Push(NewDouble(numRight, numLeft, (char)o));
                    }
                    else
                        queue.Push(double.Parse((string)o)); //如果当前操作数不是运算符，将其转换为数字，并压入栈中。

                    if (result.Count <= 0)
                        break;
                }
                // After the whole queue is consumed, the single value left is the result.
                return queue.Pop(); //栈中剩余的数字为最后的计算结果。
            }
            catch
            {
                 // Any failure, such as empty input, an unparsable token or too few operands, is
                 // replaced by one general exception and the original error is lost.
                 throw(new System.Exception("公式计算出错"));
            }
        }
    }
}
