/*
 * Adapts two expression engines to the BaseCalctor contract used by the CalcUtils pool.
 * CalcEngineEx is an empty subclass of CalcEngine that serves as the engine type for CeCalctor,
 * and MqCalctor does the same for MQ. Each Calculate override sets a busy flag, evaluates, and
 * converts the result. On any exception it writes a trace error and returns a default value with
 * false. The flag is cleared in finally, so IsCalcing reports the instance as idle again for the
 * pool's next lookup.
 */
using System;
using RaldaZa.Framework.Common.Parsers;
using System.Diagnostics;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Common.Exps;
using RaldaZa.Framework.Extension;
using CalcEngine;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Core.Parsers
{
    public class CalcEngineEx : CalcEngine.CalcEngine
    { }

    public class CeCalctor : BaseCalctor<CalcEngineEx>
    {
        /// <summary>
        /// Busy flag read by IsCalcing; it is true only while an evaluation on this instance is in
        /// progress.
        /// </summary>
        bool _calcing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CeCalctor()
        {            
            // Turns off the wrapped engine's expression cache for every new instance.
            CacheExpressions = false;
        }        

        public bool CacheExpressions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Calctor.CacheExpressions;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.Calctor.CacheExpressions = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CacheContainExpression(string exp)
        {
            return this.Calctor.CacheContainExpression(exp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Calculate(string exp, out double calcvalue, System.Func<string, object> evaluatefunc)
        {
            try
            {
                _calcing = true;

                var obj = Calctor.Evaluate(exp, evaluatefunc);

                // A NaN result is reported as 0 with success true, not as a failure.
                calcvalue = obj.ToFloat();
                if (double.IsNaN(calcvalue))
                    calcvalue = 0;

                return true;
            }
            catch (System.Exception ex)
            {
                // The log entry holds the expression, the exception type and the message in
                // parentheses.
                System.Diagnostics.Trace.TraceError("表达式计算出错。(" + string.Format("{0},{1},{2})", exp, ex.GetType(), ex.Message));
                calcvalue = 0;
                return false;
            }
            finally
            {
                _calcing = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Calculate(string exp, out string calcvalue, System.Func<string, object> evaluatefunc)
        {
            try
            {
                _calcing = true;

                var obj = Calctor.Evaluate(exp, evaluatefunc);

                // A null result makes ToString throw, and the catch turns that into "" and false.
                calcvalue = obj.ToString();               

                return true;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.TraceError("表达式计算出错。(" + string.Format("{0},{1},{2})", exp, ex.GetType(), ex.Message));
                calcvalue = "";
                return false;
            }
            finally
            {
                _calcing = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CalculateExp<T>(string exp, out T calcvalue, System.Func<string, object> evaluatefunc)
        {
            try
            {
                _calcing = true;

                var obj = Calctor.Evaluate(exp, evaluatefunc);

                // This is an unboxing cast, so T must match the boxed type exactly: a boxed double
                // read as int throws InvalidCastException and yields default(T) and false.
                calcvalue = (T)obj;

                return true;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.TraceError("表达式计算出错。(" + string.Format("{0},{1},{2})", exp, ex.GetType(), ex.Message));
                calcvalue = default(T);
                return false;
            }
            finally
            {
                // The flag is cleared even on exception; otherwise this instance would always look
                // busy and the pool would keep creating new ones.
                _calcing = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsCalcing()
        {
            return _calcing;
        }
    }

    public class MqCalctor : BaseCalctor<RaldaZa.Framework.Common.Parsers.MQ>
    {
        /// <summary>
        /// Busy flag with the same role as in CeCalctor, checked by the pool through IsCalcing.
        /// </summary>
        bool _calcing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Calculate(string exp, out double calcvalue, System.Func<string, object> evaluatefunc)
        {
            try
            {
                _calcing = true;

                var ret = Calctor.Calculate(exp, evaluatefunc);

                // There is no NaN-to-0 step here, unlike in CeCalctor, so whatever ToFloat returns
                // is passed on as a success.
                calcvalue = ret.ToFloat();
                return true;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.TraceError("表达式计算出错。(" + string.Format("{0},{1},{2})", exp, ex.GetType(), ex.Message));
                calcvalue = 0;
                return false;
            }
            finally
            {
                // Cleared in finally so that a failed evaluation still frees the instance for
                // reuse.
                _calcing = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsCalcing()
        {
            return _calcing;
        }
    }
}
