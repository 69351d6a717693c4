/*
 * Turns calculator button symbols into edits of an expression string, and evaluates that string
 * with CalcEngine. IsEdit is the entry point. It sends digits and operators to Edit and named
 * functions to IsFunc, and it handles C, % and DEL itself, returning the new text and cursor
 * through out parameters together with whether the text changed. PointRound evaluates through
 * IsResult and then rounds to a requested number of decimal places.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalcEngine;

namespace Calculator
{
    public class CalcHelper
    {
        /// <summary>
        /// Created lazily on the first GetInstance call and returned by every later call; the
        /// private constructor stops other code from making more.
        /// </summary>
        private static CalcHelper instance;
        private CalcHelper()
        {
        }
        
        public static CalcHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new CalcHelper();
            }
            return instance;
        }

        string bs;
        /// <summary>
        /// Holds the expression most recently passed to IsEdit, which the DEL and fallback paths
        /// return unchanged.
        /// </summary>
        string OldExp
        {
            get { return bs; }
            set { bs=value; }
        }

        /// <summary>
        /// A true result means str holds a rewritten expression and newstart the new cursor; false
        /// means str is the input expression and newstart is oldstart.
        /// </summary>
        public bool IsEdit(string expression,string symbol,int oldstart,string selectedtext,out string str,out int newstart)
        {
            OldExp=expression;
            switch (symbol)
            {                
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case ".":
                case "×":
                case "÷":
                case "+":
                case "-":
                case"(":
                case")":
                case "(-":
                case "N!":
                case "^2":
                    return Edit(expression, symbol, oldstart, out str, out newstart);
                // % returns true with a null string and the cursor at 0, so the caller gets no
                // text back.
                case "%":
                    newstart = 0;
                    str = null;
                    return true;                    
                case "DEL":
                    str = OldExp;
                    newstart = oldstart;
                    return IsDel();
                // C clears everything: an empty expression with the cursor at the start.
                case "C":
                    str = string.Empty;
                    newstart = 0;
                    return true;
                case "log":
                case "log2":
                case "abs":
                case "mod":
                case "exp":
                case "1/":
                case "^":
                case "2^":
                case "ln":
                case "sqrt":
                case "sqrt3":
                case "ceil":
                case "floor":
                case "sum":
                case "mean":
                case "stdev":
                case "var":
                case "product":
                case "min":
                case "max":
                case "gcd":
                case "lcm":
                case "perm":
                case "comb":
                case "sin":
                case "cos":
                case "tan":
                case "sec":
                case "csc":
                case "cot":
                case "asin":
                case "acos":
                case "atan":
                case "asec":
                case "acsc":
                case "acot":
                    return IsFunc(expression,symbol, oldstart, out str, out  newstart);                                                          
            }
            // Any symbol not listed above ends here, leaving the expression and cursor as they
            // were and reporting false.
            str = OldExp;
            newstart = oldstart;
            return false ;
        }

        /// <summary>
        /// Cuts the selected span out of the expression; start plus the selection length must lie
        /// within it or string.Remove throws. For "12+34" with "+3" selected at 2, the result is
        /// "124".
        /// </summary>
        public string IsSelect(string expression,string selectedtext, int start)
        {
            return expression.Remove(start, selectedtext.Length);
        }

        /// <summary>
        /// Inserts the symbol verbatim at the cursor; start must lie between 0 and the expression
        /// length or Insert throws. For "15" with "+" at 2, str becomes "15+".
        /// </summary>
        private bool Edit(string expression,string symbol,int start, out string str, out int newstart)
        {             
            str = expression.Insert(start, symbol);
            // The cursor advances past the whole inserted symbol; for "(-" inserted at 4 it
            // lands at 6, after the minus.
            newstart = start + symbol.Length;
            return true;
        }

        public bool IsDel()
        {            
            // Deletion is left to the focused control by sending a backspace keystroke, so
            // DEL only acts on whatever has focus, and the returned false means the
            // expression was not rewritten here.
            SendKeys.Send("{BACKSPACE}");
            return false;
        }

        /// <summary>
        /// Empty input gives false and a null result. Otherwise × is replaced with ∗ before
        /// evaluation, and the value is returned as text. Any exception from the engine becomes the
        /// fixed error text and false.
        /// </summary>
        private bool IsResult(string expression, out string str) 
        {
            if (expression == "")
            {
                str = null;
                return false;
            }
            else 
            {
                CalcEngine.CalcEngine evaluator = new CalcEngine.CalcEngine();
                try
                {              
                    string strs = expression.Replace("×", "∗");
                    str = evaluator.Evaluate(strs).ToString();
                    return true;
                }
                catch
                {
                    str = "表达式错误！";
                    return false;
                }
            }
            
        }

        /// <summary>
        /// Returns null for an empty expression, and the unrounded result when point or round is
        /// empty. A round value matching neither case gives an empty string.
        /// </summary>
        public string PointRound(string point,string round,string expression) 
        {
            
            if (expression == "")
            {
                return null;
            }
            else 
            {
                CalcEngine.CalcEngine evaluator = new CalcEngine.CalcEngine();
                string str;
                // The success flag is ignored; on failure str already holds the error text, which
                // the decimal conversion below rejects, so the same error text is returned.
                this.IsResult(expression, out str);
                if (point != "" && round != "")
                {
                    try
                    {
                        string result = string.Empty;
                        switch (round)
                        {
                            // Midpoints round away from zero: 2.345 to 2 places gives 2.35.
                            case "四舍五入":
                                result = Math.Round(Convert.ToDecimal(str), Convert.ToInt32(point), MidpointRounding.AwayFromZero).ToString();
                                break;
                            // With no mode given, decimal Math.Round sends midpoints to the even
                            // digit: 2.345 to 2 places gives 2.34.
                            case "银行家算法":
                                result = Math.Round(Convert.ToDecimal(str), Convert.ToInt32(point)).ToString();
                                break;
                        }
                        return result;
                    }
                    catch
                    {
                        return "表达式错误！";
                    }
                }
                else
                    return str;
            }
        }

        /// <summary>
        /// Inserts the function name and an opening parenthesis and leaves the closing one to be
        /// typed later; for "2+" with "sin" at 2 the result is "2+sin(".
        /// </summary>
        private bool IsFunc(string expression, string symbol, int start, out string str, out int newstart)
        {            
            string text = symbol + "(";
            str = expression.Insert(start,text);
            // The cursor lands just past the inserted text: "sqrt" at 3 gives 3 + 4 + 1 = 8, ready
            // for the argument.
            newstart = start + text.Length;
            return true;
        }
    }
}
