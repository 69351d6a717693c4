/*
 * A call node that evaluates by handing its argument expressions to the function definition's
 * delegate. Optimize optimizes each argument in place and, when every result's kind equals
 * ExpressionKind.Function.Literal, replaces the call with an Expression built from its evaluated
 * value.
 */
using System.Collections.Generic;
namespace FunctionExpressions
{
    internal class FunctionCallExpression : CalcEngine.Expression
    {
        private object _function;
        private System.Collections.Generic.List<CalcEngine.Expression> _parameters;

        internal FunctionCallExpression()
        {
        }

        public FunctionCallExpression(CalcEngine.FunctionDefinition function, System.Collections.Generic.List<CalcEngine.Expression> parameters)
        {
            _function = function;
            _parameters = parameters;
        }

        public override object Evaluate()
        {
            // The delegate receives the argument expressions themselves, not their values.
            return ((CalcEngine.FunctionDefinition)_function).Function(_parameters);
        }

        public override CalcEngine.Expression Optimize()
        {
            bool allLiterals = true;
            if (_parameters != null)
            {
                for (int i = 0; i < _parameters.Count; i++)
                {
                    CalcEngine.Expression optimized = _parameters[i].Optimize();
                    // This writes into the list given to the constructor, so that list changes
                    // too.
                    _parameters[i] = optimized;
                    if (optimized.YNvZuXIyJ7.BctjVFC0yX != ExpressionKind.Function.Literal)
                    {
                        allLiterals = false;
                    }
                }
            }
            // A null or empty argument list leaves allLiterals true, so such a call is evaluated
            // here.
            if (allLiterals)
            {
                return new CalcEngine.Expression(Evaluate());
            }
            return this;
        }
    }
}
