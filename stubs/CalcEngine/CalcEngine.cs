// Stand-in for the CalcEngine expression library: parses formulas into Expression trees and evaluates them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace CalcEngine
{
    /// <summary>
    /// Precedence, lowest first: || ; &amp;&amp; ; comparisons ; &amp; (join) ; + - ; * / % ; unary - + ! ; ^ (right).
    /// Brackets are ( ) or the full-width （ ） that the program's quantity expressions use.
    /// A name is read from DataContext (a.b path, needs "." in IdentifierChars), else from the evaluate function.
    /// </summary>
    public class CalcEngine
    {
        static readonly string[][] Ops =
        {
            new[] { "||" }, new[] { "&&" },
            new[] { "==", "<>", "!=", "<=", ">=", "=", "<", ">" },
            new[] { "&" }, new[] { "+", "-" }, new[] { "*", "/", "%", "∗", "÷" },
        };
        static readonly string[] Pow = { "^" }, Comma = { "," };

        readonly Dictionary<string, FunctionDefinition> _fns = new Dictionary<string, FunctionDefinition>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Expression> _cache = new Dictionary<string, Expression>();
        bool _cacheOn = true;
        Func<string, object> _evaluatefunc;
        string _exp;
        int _pos;

        public CalcEngine()
        {
            RegisterFunction("IF", 2, 3, p => (bool)p[0] ? p[1].Evaluate() : p.Count > 2 ? p[2].Evaluate() : false);
            RegisterFunction("AND", 1, int.MaxValue, p => p.All(x => (bool)x));
            RegisterFunction("OR", 1, int.MaxValue, p => p.Any(x => (bool)x));
            RegisterFunction("NOT", 1, p => !(bool)p[0]);
            RegisterFunction("ABS", 1, p => Math.Abs((double)p[0]));
            RegisterFunction("INT", 1, p => Math.Floor((double)p[0]));
            RegisterFunction("ROUND", 1, 2, p => Math.Round((double)p[0], p.Count > 1 ? (int)(double)p[1] : 0, MidpointRounding.AwayFromZero));
            RegisterFunction("SQRT", 1, p => Math.Sqrt((double)p[0]));
            RegisterFunction("MAX", 1, int.MaxValue, p => p.Max(x => (double)x));
            RegisterFunction("MIN", 1, int.MaxValue, p => p.Min(x => (double)x));
            RegisterFunction("SUM", 1, int.MaxValue, p => p.Sum(x => (double)x));
        }

        public object DataContext { get; set; }
        public string IdentifierChars { get; set; } = "";

        /// <summary>When on, Evaluate keeps each parsed formula; turning it off empties the cache.</summary>
        public bool CacheExpressions
        {
            get { return _cacheOn; }
            set { _cacheOn = value; if (!value) _cache.Clear(); }
        }

        public bool CacheContainExpression(string exp) { return _cache.ContainsKey(exp); }

        public void RegisterFunction(string name, int parmCount, CalcEngineFunction fn) { RegisterFunction(name, parmCount, parmCount, fn); }
        public void RegisterFunction(string name, int parmMin, int parmMax, CalcEngineFunction fn) { _fns[name] = new FunctionDefinition(parmMin, parmMax, fn); }

        public object Evaluate(string exp) { return Evaluate(exp, null); }

        public object Evaluate(string exp, Func<string, object> evaluatefunc)
        {
            Expression x;
            if (!_cacheOn || !_cache.TryGetValue(exp, out x))
            {
                x = Parse(exp);
                if (_cacheOn) _cache[exp] = x;
            }
            var outer = _evaluatefunc;
            _evaluatefunc = evaluatefunc;
            try { return x.Evaluate(); }
            finally { _evaluatefunc = outer; }
        }

        public Expression Parse(string exp)
        {
            _exp = exp;
            _pos = 0;
            var x = ParseBinary(0);
            Skip();
            if (_pos < _exp.Length) throw Error("Unexpected '" + _exp[_pos] + "'");
            return x;
        }

        Expression ParseBinary(int level)
        {
            if (level == Ops.Length) return ParseUnary();
            var x = ParseBinary(level + 1);
            for (string op; (op = Match(Ops[level])) != null; )
            {
                var o = op;
                var l = x;
                var r = ParseBinary(level + 1);
                x = new Fn(() => Binary(o, l, r));
            }
            return x;
        }

        Expression ParseUnary()
        {
            Skip();
            char c = At(_pos);
            if (c != '-' && c != '+' && (c != '!' || At(_pos + 1) == '=')) return ParsePower();
            _pos++;
            var x = ParseUnary();
            if (c == '-') return new Fn(() => -(double)x);
            if (c == '+') return new Fn(() => (double)x);
            return new Fn(() => !(bool)x);
        }

        Expression ParsePower()
        {
            var x = ParseAtom();
            if (Match(Pow) == null) return x;
            var r = ParseUnary();
            return new Fn(() => Math.Pow((double)x, (double)r));
        }

        Expression ParseAtom()
        {
            Skip();
            char c = At(_pos);
            int start = _pos;
            if (c == '(' || c == '（')
            {
                _pos++;
                var x = ParseBinary(0);
                Expect(c == '(' ? ')' : '）');
                return x;
            }
            if (c == '"')
            {
                var s = "";
                for (int i = ++_pos; ; i = ++_pos)
                {
                    while (_pos < _exp.Length && _exp[_pos] != '"') _pos++;
                    if (_pos == _exp.Length) throw Error("Missing '\"'");
                    s += _exp.Substring(i, _pos++ - i);
                    if (At(_pos) != '"') return new Expression(s);
                    s += "\"";
                }
            }
            if (char.IsDigit(c) || c == '.')
            {
                while (char.IsDigit(At(_pos)) || At(_pos) == '.') _pos++;
                return new Expression(double.Parse(_exp.Substring(start, _pos - start), CultureInfo.InvariantCulture));
            }
            if (!char.IsLetter(c) && c != '_')
                throw Error(c == '\0' ? "Unexpected end" : "Unexpected '" + c + "'");
            while (char.IsLetterOrDigit(At(_pos)) || At(_pos) == '_' || IdentifierChars.IndexOf(At(_pos)) >= 0) _pos++;
            string name = _exp.Substring(start, _pos - start);
            Skip();
            if (At(_pos) != '(') return new Fn(() => GetValue(name));
            FunctionDefinition fn;
            if (!_fns.TryGetValue(name, out fn)) throw Error("Unknown function '" + name + "'");
            _pos++;
            var args = new List<Expression>();
            Skip();
            if (At(_pos) == ')') _pos++;
            else
            {
                do args.Add(ParseBinary(0)); while (Match(Comma) != null);
                Expect(')');
            }
            if (args.Count < fn.ParmMin || args.Count > fn.ParmMax) throw Error("Wrong number of parameters for '" + name + "'");
            return new Fn(() => fn.Function(args));
        }

        static object Binary(string op, Expression l, Expression r)
        {
            switch (op)
            {
                case "||": return (bool)l || (bool)r;
                case "&&": return (bool)l && (bool)r;
                case "&": return (string)l + (string)r;
                case "+": return (double)l + (double)r;
                case "-": return (double)l - (double)r;
                case "*": case "∗": return (double)l * (double)r;
                case "/": case "÷": return (double)l / (double)r;
                case "%": return (double)l % (double)r;
            }
            object a = l.Evaluate(), b = r.Evaluate();
            int c = a is string || b is string
                ? string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.OrdinalIgnoreCase)
                : Expression.ToDouble(a).CompareTo(Expression.ToDouble(b));
            switch (op)
            {
                case "<": return c < 0;
                case ">": return c > 0;
                case "<=": return c <= 0;
                case ">=": return c >= 0;
                case "<>": case "!=": return c != 0;
                default: return c == 0;
            }
        }

        object GetValue(string name)
        {
            object v = DataContext;
            if (v != null && name.Split('.').All(part => Bind(ref v, part))) return v;
            if (_evaluatefunc != null) return _evaluatefunc(name);
            throw new Exception("Unknown identifier '" + name + "'");
        }

        static bool Bind(ref object v, string part)
        {
            var p = v?.GetType().GetProperty(part, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            if (p == null) return false;
            v = p.GetValue(v, null);
            return true;
        }

        string Match(string[] ops)
        {
            Skip();
            foreach (var op in ops)
                if (string.CompareOrdinal(_exp, _pos, op, 0, op.Length) == 0 && (op != "&" || At(_pos + 1) != '&'))
                {
                    _pos += op.Length;
                    return op;
                }
            return null;
        }

        void Expect(char c)
        {
            Skip();
            if (At(_pos) != c) throw Error("Expected '" + c + "'");
            _pos++;
        }

        void Skip() { while (char.IsWhiteSpace(At(_pos))) _pos++; }
        char At(int i) { return i < _exp.Length ? _exp[i] : '\0'; }
        Exception Error(string msg) { return new Exception(msg + " at " + _pos + " in: " + _exp); }
    }
}
