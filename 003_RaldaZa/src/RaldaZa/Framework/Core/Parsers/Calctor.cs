using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using RaldaZa.Framework.Common.Parsers;

/// 公式求解器
namespace RaldaZa.Framework.Core.Parsers
{
    /// <summary>
    ///		求解器 基类
    /// </summary>
    public abstract class BaseCalctor<TCalctor> : ICalctor where TCalctor : class, new()
    {
        /// <summary>
        /// Created on first access to Calctor and reused for the life of this instance. Engine
        /// settings such as the expression cache therefore carry over between calls.
        /// </summary>
        private TCalctor _calctor;
        internal TCalctor Calctor
        {
            get
            {
                if (this._calctor == null)
                {
                    this._calctor = new TCalctor();
                }
                return this._calctor;
            }
        }

        #region pveCalctor
        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 double 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public abstract bool Calculate(string exp, out double calcvalue, Func<string, object> evaluatefunc);

        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 bool 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public abstract bool CalculateExp<T>(string exp, out T calcvalue, Func<string, object> evaluatefunc);

        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 string 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public abstract bool Calculate(string exp, out string calcvalue, Func<string, object> evaluatefunc);

        /// <summary>
        ///		求解器 是否处于求解状态
        /// </summary>
        /// <returns> true为 正在求解， false为 其他 </returns>
        public abstract bool IsCalcing();
        #endregion

        /// <summary>
        /// Only a bracketed part at the very start, after optional whitespace, that is followed by
        /// at least one more character triggers the replacement. Any other input is returned
        /// unchanged.
        /// </summary>
        static readonly string ExpDescRegPartten = @"^\s*\[.+?\](?=.)"; // 为了删除公式中汉字描述性注释
        private string TrimDescr(string exp)
        {
            // A null exp makes Regex throw ArgumentNullException. This happens outside the try
            // blocks of the subclasses, so the caller gets the exception instead of a false
            // result.
            return (Regex.IsMatch(exp, ExpDescRegPartten)) ? Regex.Replace(exp, ExpDescRegPartten, "") : exp;
        }


        #region Calculate 方法 加重载
        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 double 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式  </param>
        /// <param name="calcvalue">	计算值              </param>
        /// <param name="isExistDescr">	参数表达式公式是否存在汉字描述性，默认不存在      </param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public bool Calculate(string exp, out Double calcvalue, Func<string, object> evaluatefunc, bool isExistDescr)
        {
            if (isExistDescr) exp = TrimDescr(exp); // 去除汉字描述性后为纯公式
            return this.Calculate(exp, out calcvalue, evaluatefunc);
        }

        /// <summary>
        ///     求解器 求解方法 枚举
        ///     结果将为 string 类型
        /// </summary>
        /// <param name="exp">      要求解的 公式表达式  </param>
        /// <param name="calcvalue">    计算值             </param>
        /// <param name="isExistDescr"> 参数表达式公式是否存在汉字描述性，默认不存在     </param>
        /// <returns> 是否求解 true为成功,可以通过calcvalue得到求解值; false为失败,calcvalue无效 </returns>
        public bool Calculate(string exp, out string calcvalue, Func<string, object> evaluatefunc, bool isExistDescr)
        {
            if (isExistDescr) exp = TrimDescr(exp);
            return this.Calculate(exp, out calcvalue, evaluatefunc);
        }

        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 Double 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <returns>计算值<returns>
        /// <param name="isExistDescr">	参数表达式公式是否存在汉字描述性，默认不存在      </param>
        public Double Calculate(string exp, Func<string, object> evaluatefunc, bool isExistDescr)
        {
            // Returns 0 on failure, which cannot be told apart from a real zero result. Use the
            // out overload when the difference matters.
            Double calcvalue;
            if (this.Calculate(exp, out calcvalue, evaluatefunc, isExistDescr))
            {
                return calcvalue;
            }
            else return default(Double);
        }

        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 Double 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <returns>计算值<returns>
        public Double Calculate(string exp, Func<string, object> evaluatefunc)
        {
            Double calcvalue;
            if (this.Calculate(exp, out calcvalue, evaluatefunc))
            {
                return calcvalue;
            }
            else return default(Double);
        }
        #endregion


        #region CalculateBool 方法 for 提示语言公式计算判断
        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 bool 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public bool CalculateBool(string exp, out bool calcvalue, Func<string, object> evaluatefunc)
        {
            // No description stripping is done here; exp goes straight to the abstract
            // CalculateExp. On MqCalctor this throws NotSupportedException instead of returning
            // false.
            if (this.CalculateExp<bool>(exp, out calcvalue, evaluatefunc))
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 bool 类型 直接得到公式结果
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <returns>计算值<returns>
        public bool CalculateBool(string exp, Func<string, object> evaluatefunc)
        {
            // Failure yields false, the same as a formula that evaluates to false.
            bool calcvalue;
            if (this.CalculateBool(exp, out calcvalue, evaluatefunc))
            {
                return calcvalue;
            }
            else return default(bool);
        }
        #endregion


        #region CalculateExp 方法 for 提示右键公式计算
        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为表达式泛型结果 ,for 提示右键公式计算
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <param name="isExistDescr">	参数表达式公式是否存在汉字描述性，默认不存在      </param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public bool CalculateExp<T>(string exp, out T calcvalue, Func<string, object> evaluatefunc, bool isExistDescr)
        {
            if (isExistDescr) exp = TrimDescr(exp); // 去除汉字描述性后为纯公式
            return this.CalculateExp<T>(exp, out calcvalue, evaluatefunc);
        }

        /// <summary>
        ///		求解器 求解方法 Exp 表达式
        ///		结果将为 表达式公式返回值 for属性的参数表达式
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <returns>计算值<returns>
        /// <param name="isExistDescr">	参数表达式公式是否存在汉字描述性，默认不存在      </param>
        public T CalculateExp<T>(string exp, Func<string, object> evaluatefunc, bool isExistDescr = false)
        {
            // isExistDescr defaults to false, so a leading bracketed description is kept unless
            // the caller asks for it to be removed.
            T value;
            if (this.CalculateExp<T>(exp, out value, evaluatefunc, isExistDescr))
            {
                return value;
            }
            else return default(T);
        }
        #endregion


    }

    /// <summary>
    ///		这是MQ公式的工具类
    /// </summary>
    public class MqCalctor : BaseCalctor<ExpressionCalculator>
    {
        private Boolean _isCalcing;

        /// <summary>
        ///     构造函数
        /// </summary>
        public MqCalctor()
        {
            this._isCalcing = false;
        }

        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 double 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public override bool Calculate(string exp, out double calcvalue, Func<string, object> evaluatefunc)
        {
            try
            {
                // The flag is set inside try and cleared in finally, so IsCalcing reads false
                // again after both success and failure.
                this._isCalcing = true;
                object val = Calctor.Calculate(exp, evaluatefunc);
                // A null result converts to 0 and counts as success. A result that cannot be
                // converted throws, which is caught below and gives false.
                calcvalue = Convert.ToDouble(val);
                return true;
            }
            catch (Exception ex)
            {
                // The formula text and the exception type are logged, and the exception is not
                // rethrown. Callers only see false and 0.
                Trace.TraceError("Calctor_BaseOperation 公式计算错误！" + string.Format("公式：{0}，异常{1}：{2}", exp, ex.GetType(), ex.Message));
                calcvalue = 0;
                return false;
            }
            finally
            {
                this._isCalcing = false;
            }
        }

        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 bool 类型，for 提示右键公式计算
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public override bool CalculateExp<T>(string exp, out T calcvalue, Func<string, object> evaluatefunc)
        {
            // This class supports only the double overload. The string and generic overloads, and
            // every base wrapper built on them, throw here.
            throw new NotSupportedException();
        }

        /// <summary>
        ///		求解器 是否处于求解状态
        /// </summary>
        /// <returns> true为 正在求解， false为 其他 </returns>
        public override bool IsCalcing()
        {
            return this._isCalcing;
        }

        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 string 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public override bool Calculate(string exp, out string calcvalue, Func<string, object> evaluatefunc)
        {
            throw new NotSupportedException();
        }
    }

    public class CalcEngineEx : CalcEngine.CalcEngine
    {
        /// <summary>
        ///		构造函数
        /// </summary>
        public CalcEngineEx()
            : base()
        {
            this.IdentifierChars = "."; // 这里必须设定，否则CE中对对象属性的引用无法找到
        }
    }

    /// <summary>
    ///		CE 计算求解 工具类
    /// </summary>
    public class CeCalctor : BaseCalctor<CalcEngineEx>
    {
        private Boolean _isCalcing;

        /// <summary>
        ///     构造函数
        /// </summary>
        public CeCalctor()
        {
            this._isCalcing = false;
            // Reading Calctor here creates the engine immediately. Caching starts off and has to
            // be turned on through CacheExpressions.
            this.Calctor.CacheExpressions = false;
        }
        /// <summary>
        ///		获取或设置，是否启用公式计算缓存机制
        /// </summary>
        public bool CacheExpressions { get { return this.Calctor.CacheExpressions; } set { this.Calctor.CacheExpressions = value; } }
        /// <summary>
        ///		缓存中是否存在指定的 exp 公式
        /// </summary>
        /// <param name="exp">		公式 </param>
        public bool CacheContainExpression(String exp)
        {
            // Reports only what the engine has cached. This is always false while CacheExpressions
            // is off, since nothing gets stored.
            return Calctor.CacheContainExpression(exp);
        }

        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 double 类型
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public override bool Calculate(string exp, out double calcvalue, Func<string, object> evaluatefunc)
        {
            try
            {
                this._isCalcing = true;
                object val = Calctor.Evaluate(exp, evaluatefunc);
                calcvalue = Convert.ToDouble(val);
                // NaN is mapped to 0 and still reported as success. Infinities pass through
                // unchanged.
                if (double.IsNaN(calcvalue))
                {
                    calcvalue = 0;
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.TraceError("Ce分析器_公式计算错误！" + string.Format("公式：{0}，异常{1}：{2}", exp, ex.GetType(), ex.Message));
                calcvalue = 0;
                return false;
            }
            finally
            {
                this._isCalcing = false;
            }
        }

        /// <summary>
        ///     求解器 求解方法 枚举
        ///     结果将为 string 类型
        /// </summary>
        /// <param name="exp">      要求解的 公式表达式  </param>
        /// <param name="calcvalue">    计算值             </param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public override bool Calculate(string exp, out string calcvalue, Func<string, object> evaluatefunc)
        {
            try
            {
                this._isCalcing = true;
                object val = Calctor.Evaluate(exp, evaluatefunc);
                // A null result throws NullReferenceException here, which is caught and returned
                // as failure with an empty string.
                calcvalue = val.ToString();
                return true;
            }
            catch (Exception ex)
            {
                Trace.TraceError("Ce分析器_公式计算错误！" + string.Format("公式：{0}，异常{1}：{2}", exp, ex.GetType(), ex.Message));
                calcvalue = "";
                return false;
            }
            finally
            {
                this._isCalcing = false;
            }
        }


        /// <summary>
        ///		求解器 求解方法 枚举
        ///		结果将为 bool 类型，for 提示右键公式计算
        /// </summary>
        /// <param name="exp">		要求解的 公式表达式	 </param>
        /// <param name="calcvalue">	计算值				</param>
        /// <returns>是否求解 true为成功,可以通过calcvalue得到求解值;false为失败,calcvalue无效<returns>
        public override bool CalculateExp<T>(string exp, out T calcvalue, Func<string, object> evaluatefunc)
        {
            try
            {
                this._isCalcing = true;
                object val = Calctor.Evaluate(exp, evaluatefunc);
                // This is an unboxing cast, so the boxed type must match T exactly. For example, a
                // boxed double requested as int throws InvalidCastException and gives false. A
                // null result fails for value types but succeeds as null for reference types.
                calcvalue = (T)val;
                return true;
            }
            catch (Exception ex)
            {
                Trace.TraceError("Ce分析器_公式计算表达式错误！" + string.Format("公式：{0}，异常{1}：{2}", exp, ex.GetType(), ex.Message));
                calcvalue = default(T);
                return false;
            }
            finally
            {
                this._isCalcing = false;
            }
        }


        /// <summary>
        ///		求解器 是否处于求解状态
        /// </summary>
        /// <returns> true为 正在求解， false为 其他 </returns>
        public override bool IsCalcing()
        {
            return this._isCalcing;
        }
    }
}
