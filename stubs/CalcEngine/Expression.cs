// Stand-in for the CalcEngine expression library: the parsed expression and its conversions.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CalcEngine
{
    public delegate object CalcEngineFunction(List<Expression> parms);

    public interface IValueObject
    {
        object GetValue();
    }

    public class FunctionDefinition
    {
        public FunctionDefinition(int parmMin, int parmMax, CalcEngineFunction function)
        {
            ParmMin = parmMin;
            ParmMax = parmMax;
            Function = function;
        }
        internal int ParmMin { get; }
        internal int ParmMax { get; }
        public CalcEngineFunction Function { get; }
    }

    /// <summary>A literal value; parsed operators, names and calls are subclasses.</summary>
    public class Expression
    {
        readonly object _value;

        public Expression() { }
        public Expression(object value) { _value = value; }

        public virtual object Evaluate() { return _value; }

        public static explicit operator string(Expression x)
        {
            return Convert.ToString(x.Evaluate(), CultureInfo.CurrentCulture) ?? "";
        }
        public static explicit operator double(Expression x) { return ToDouble(x.Evaluate()); }
        public static explicit operator bool(Expression x)
        {
            var v = x.Evaluate();
            return v is string s ? bool.Parse(s) : ToDouble(v) != 0;
        }

        internal static double ToDouble(object v)
        {
            var s = v as string;
            if (s != null)
                return s.Length == 0 ? 0 : double.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }
    }

    sealed class Fn : Expression
    {
        readonly Func<object> _f;
        internal Fn(Func<object> f) { _f = f; }
        public override object Evaluate() { return _f(); }
    }
}
