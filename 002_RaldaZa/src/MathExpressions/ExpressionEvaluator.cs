/*
 * Evaluates an arithmetic expression string. ToPostfix turns it into a postfix queue by a
 * shunting-yard pass over an operator stack seeded with a '#' sentinel, and Evaluate folds that
 * queue on a stack of doubles. Precedence comes from the shared static Priorities table, which the
 * static constructor fills after calling Initialize, so it is ready before any conversion runs.
 * Any failure during evaluation surfaces as one Exception carrying a looked-up message.
 */
#pragma warning disable
namespace MathExpressions
{
    using System.Collections.Generic;
    using System;

    partial class ExpressionEvaluator
    {
        #region Private -|-------------- Properties & Fields

        /// <summary>
        /// Higher values bind tighter. '#' at -1 is below every operator, so the precedence loop in
        /// ToPostfix never pops the sentinel.
        /// </summary>
        private static Dictionary<char, int> Priorities;

        #endregion

        #region Static Constructor -|-------- static ExpressionEvaluator

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ExpressionEvaluator()
        {
			Initialize();
			Priorities = new Dictionary<char, int>();
			Priorities.Add('#', -1);
			Priorities.Add('+', 0);
			Priorities.Add('-', 0);
			Priorities.Add('*', 1);
			Priorities.Add('/', 1);
			Priorities.Add('%', 1);
			Priorities.Add('^', 2);
        }
        #endregion

        #region Public -|-------------- Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExpressionEvaluator()
        {
            Initialize();
			FYxpRAcoSaGe0sInV1Vm(this);
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void FYxpRAcoSaGe0sInV1Vm(object o)
        {
        }
        #endregion

        #region Private -|-------------- Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double Compute(double a, double b, char c)
        {
			// a is the left operand, so '-' with 8 and 3 gives 5. '/' and '%' follow double rules:
			// dividing by zero gives infinity or NaN instead of throwing, and '%' keeps the sign
			// of a (-7 % 3 is -1). Any other char, '.' and ',' included, yields 0.
			switch (c)
			{
				case '+': return a + b;
				case '-': return a - b;
				case '*': return a * b;
				case '/': return a / b;
				case '%': return a % b;
				case '^': return Power(a, b);
                case '.':
			    case ',': return 0;
				default: return 0;
			}
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsOperator(char a)
        {
            // Accepts whatever chars the looked-up string holds. ToPostfix indexes Priorities with
            // each accepted char, so every one needs an entry there.
            return ExpressionEvaluator.IndexOfChar(ResourceHub.StringLookup.HXmL7Rp51Te(76456), a) >= 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsLeftAssociative(char a)
        {
			// '^' is not listed, so ToPostfix takes the right-associative branch for it.
			if (a == '-' || a == '*' || a == '/' || a == '%' || a == '+')
				return true;
			return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Queue<object> ToPostfix(object a)
        {
            Queue<object> queue = new Queue<object>();
            Stack<char> stack = new Stack<char>();
            // The sentinel keeps Peek from running on an empty stack while operators are compared.
            stack.Push('#');
            char c;
            // A leading minus gets a looked-up string prepended before scanning. An empty input
            // throws here, and Evaluate rewraps that.
            if ((c = ((string)a)[0]) == '-')
            {
                a = ResourceHub.StringLookup.HXmL7Rp51Te(2728) + ((string)a);
            }
            char c2 = '\0';
            int num = 0;
            while (num < ((string)a).Length)
            {
                c = ((string)a)[num++];
                c2 = stack.Peek();
                if (c == '(')
                {
                    stack.Push(c);
                }
                else if (ExpressionEvaluator.IsOperator(c))
                {
                    // A left-associative c pops operators of equal or higher priority. Any other c
                    // found in Priorities, such as '^', pops only strictly higher ones. '(' has no
                    // entry, which stops the second test. With '^' as an operator, 2^3^2 keeps
                    // both '^' stacked and gives 2^(3^2) = 512.
                    while (ExpressionEvaluator.IsOperator(c2) && ExpressionEvaluator.IsLeftAssociative(c) && ExpressionEvaluator.Priorities[c] <= ExpressionEvaluator.Priorities[c2] || !ExpressionEvaluator.IsLeftAssociative(c) && ExpressionEvaluator.Priorities.ContainsKey(c2) && ExpressionEvaluator.Priorities[c] < ExpressionEvaluator.Priorities[c2])
                    {
                        queue.Enqueue(stack.Pop());
                        c2 = stack.Peek();
                    }
                    stack.Push(c);
                }
                else if (c == ')')
                {
                    char c3;
                    // Moves operators to the output until the matching '(' is popped; the '('
                    // itself is discarded.
                    while (stack.Count > 0 && (c3 = stack.Pop()) != '(')
                    {
                        queue.Enqueue(c3);
                    }
                }
                else
                {
                    // Any other char starts an operand and takes every following digit and '.', so
                    // a run like 12.5 becomes one queue entry and scanning resumes after it.
                    string str = c.ToString();
                    int num2 = num;
                    while (num2 < ((string)a).Length && (((string)a)[num2] == '.' || (((string)a)[num2] >= '0' && ((string)a)[num2] <= '9')))
                    {
                        str += ((string)a)[num2++].ToString();
                    }
                    num = num2;
                    queue.Enqueue(str);
                }
            }
            // Flushes the remaining operators in stack order and drops the sentinel.
            while (stack.Count > 0)
            {
                c = stack.Pop();
                if (c != '#')
                {
                    queue.Enqueue(c);
                }
            }
            return queue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double Evaluate(object a)
        {
            // Errors from conversion, parsing or popping an empty stack are all replaced by one
            // Exception, with no inner exception attached.
            try
            {
                Queue<object> queue = ToPostfix(a);
                Stack<double> stack = new Stack<double>();
                while (ExpressionEvaluator.QueueCount(queue) > 0)
                {
                    object c = queue.Dequeue();
                    // Operators are queued as chars and operands as strings. The first pop is the
                    // right operand, so postfix 8 3 - computes 8 - 3 = 5.
                    if (c is char)
                    {
                        double b = stack.Pop();
                        double a2 = stack.Pop();
                        stack.Push(ExpressionEvaluator.ApplyOperator(a2, b, (char)c));
                    }
                    else
                    {
                        stack.Push(ExpressionEvaluator.ParseNumber(c.ToString()));
                    }
                }
                // Only the top value is returned; any extra values left on the stack are ignored.
                return stack.Pop();
            }
            catch
            {
                throw new System.Exception(ResourceHub.StringLookup.HXmL7Rp51Te(76472));
            } 
        }

        #endregion

        #region External -|-------------- Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            // Both constructors run this first.
            Runtime2.ExternalStartup.kXZaIp1zteCd9();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Power(double a, double b)
        {
            return System.Math.Pow(a, b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object a, char b)
        {
            return ((string)a).IndexOf(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ApplyOperator(double a, double b, char c)
        {
            return ExpressionEvaluator.Compute(a, b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseNumber(object a)
        {
            // double.Parse follows the current culture, so which decimal separator is accepted
            // depends on it.
            return double.Parse((string)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int QueueCount(object a)
        {
            return ((Queue<object>)a).Count;
        }
        #endregion
    }

}
#pragma warning restore
