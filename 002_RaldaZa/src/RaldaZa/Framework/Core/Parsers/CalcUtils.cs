/*
 * Static entry points that evaluate formula strings into numbers, strings or booleans. Empty input
 * and plain literals are answered directly. Anything else goes to an idle evaluator taken from a
 * per-thread pool, and a new CeCalctor is added to the pool when every existing one reports it is
 * busy. The value-returning overloads sit on top of the out-parameter ones and turn a failed
 * evaluation into 0 or false.
 */
using RaldaZa.Framework.Common.Parsers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Core.Parsers
{
    public static partial class CalcUtils
    {
        /// <summary>
        /// ThreadStatic gives each thread its own list. A field initializer would run only for the
        /// first thread, so the list is created lazily in the getter instead.
        /// </summary>
        [ThreadStatic]
        static List<ICalctor> _calctors;

        static List<ICalctor> Calctors
        {
            // The list is created on first use in each thread. Entries are added but never
            // removed, so a thread's pool stays at the largest number of evaluators that were busy
            // on it at once.
            get { return _calctors ?? (_calctors = new List<ICalctor>()); }
        }

        /// <returns>表达式是否成功执行.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Calculate(string exp, out double calcvalue, bool isExistDescr = false)
        {
            return Calculate(exp, out calcvalue, null, isExistDescr);
        }

        /// <returns>表达式是否成功执行.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Calculate(string exp, out double calcvalue, Func<string, object> evaluatefunc, bool isExistDescr = false)
        {
            if (string.IsNullOrEmpty(exp))
            {
                calcvalue = 0;
                return false;
            }

            // A plain number skips the evaluator: "3.5" returns 3.5 and true at once. Parsing uses
            // the current culture.
            if (double.TryParse(exp, out calcvalue))
                return true;

            // Reuses the first pooled evaluator whose IsCalcing is false, so a formula evaluated
            // while another is still running (such as from inside evaluatefunc) gets its own
            // instance. Each thread keeps its own list.
            var calctor = Calctors.FirstOrDefault(p => p.IsCalcing() == false);
            if (calctor == null)
            {                
                calctor = new CeCalctor();
                Calctors.Add(calctor);
            }

            return calctor.Calculate(exp, out calcvalue, evaluatefunc, isExistDescr);
        }

        /// <returns>表达式是否成功执行.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Calculate(string exp, out string calcvalue, Func<string, object> evaluatefunc, bool isExistDescr = false)
        {
            if (string.IsNullOrEmpty(exp))
            {
                calcvalue = "";
                return false;
            }

            // Unlike the numeric overload, there is no literal shortcut here, so every non-empty
            // expression goes through the evaluator.
            var calctor = Calctors.FirstOrDefault(p => p.IsCalcing() == false);
            if (calctor == null)
            {
                calctor = new CeCalctor();
                Calctors.Add(calctor);
            }

            return calctor.Calculate(exp, out calcvalue, evaluatefunc, isExistDescr);
        }

        /// <returns>表达式是否成功执行.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CalculateBool(string exp, out bool calcvalue, Func<string, object> evaluatefunc)
        {
            if (string.IsNullOrEmpty(exp))
            {
                calcvalue = false;
                return false;
            }

            // bool.TryParse accepts "true" or "false" in any letter case, so those bypass the
            // evaluator.
            if (bool.TryParse(exp, out calcvalue))
                return true;

            var calctor = Calctors.FirstOrDefault(p => p.IsCalcing() == false);
            if (calctor == null)
            {
                calctor = new CeCalctor();
                Calctors.Add(calctor);
            }

            return calctor.CalculateBool(exp, out calcvalue, evaluatefunc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CalculateBool(string exp, Func<string, object> evaluatefunc)
        {
            // Failure and a genuine false both yield false; callers that need to tell them apart
            // should use the out overload.
            bool value;            
            if (CalculateBool(exp, out value, evaluatefunc))
                return value;

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Calculate(string exp, Func<string, object> evaluatefunc, bool isExistDescr = false)
        {
            double value;
            // A failed evaluation returns 0, which cannot be told apart from a real result of 0.
            if (Calculate(exp, out value, evaluatefunc, isExistDescr))
                return value;

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryToCalc(string exp, out double value, bool isExistDescr = false)
        {
            // Takes the same path as Calculate with a null evaluatefunc, so the empty-input and
            // literal shortcuts still apply.
            return Calculate(exp, out value, null, isExistDescr);
        }

        /// <summary>
        /// 计算表达式,如果失败返回零.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double TryToCalc(string exp, bool isExistDescr = false)
        {
            // Goes through the value-returning Calculate, so an empty or failing expression gives
            // 0.
            return Calculate(exp, null, isExistDescr);
        }
    }
}
