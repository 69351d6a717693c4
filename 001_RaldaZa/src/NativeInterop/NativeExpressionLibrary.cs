/*
 * Calls an expression evaluator exported by a native DLL. The constructor only stores the file
 * path, Evaluate loads the library on first use and keeps the handle, the export is looked up
 * again on every call, and Dispose frees the handle.
 */
using RaldaZa.Framework.Common;
using System;

namespace NativeInterop
{
    internal class NativeExpressionLibrary : IDisposable
    {
        /// <summary>
        /// DLL对外提供的接口
        /// </summary>
        /// <param name="aStr">计算表达式</param>
        /// <param name="aValue">计算结果</param>
        /// <param name="aLeftS">变量名称左段识别字符,默认为 [ 符号</param>
        /// <param name="aRightS">变量名称右段识别字符，默认为 ] 符号 </param>
        private delegate int EvaluateFunction(string aStr, out double aValue,
        char aLeftS = '[', char aRightS = ']');

        private readonly object _DllFName;
        private int _DllModule;

        public NativeExpressionLibrary(string aDLLFName = "ExtLibs\\ExpCalc.dll")
        {
            _DllFName = aDLLFName;
        }

        /// <summary>
        /// 公式计算函数
        /// </summary>
        /// <param name="aStr">表达式文本</param>
        /// <param name="aValue">表达式计算结果</param>
        /// <param name="aLeftS">变量名称左段识别字符</param>
        /// <param name="aRightS">变量名称右段识别字符</param>
        internal int Evaluate(string aStr, out double aValue, char aLeftS = '[', char aRightS = ']')
        {
            // If the export cannot be resolved, the call returns 1 with aValue 0; otherwise it
            // returns the native function's code.
            int result = 1;
            aValue = 0;

            // A zero handle means the library has not been loaded yet.
            if (_DllModule == 0)
                _DllModule = DllWrapper.LoadLibrary((string)_DllFName);
            EvaluateFunction e = (EvaluateFunction)ResolveFunction(_DllModule, "EXPORTED_FUNCTION_NAME", typeof(EvaluateFunction));

            if (e != null)
                result = e(aStr, out aValue, aLeftS, aRightS);

            return result;
        }

        /// <summary>
        /// 释放DLL
        /// </summary>
        public void Dispose()
        {
            // The library is freed only if Evaluate loaded it.
            if (_DllModule != 0)
                DllWrapper.FreeLibrary(_DllModule);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveFunction(int dllModule, object functionName, Type t)
        {
            return DllWrapper.GetFunctionAddress(dllModule, (string)functionName, t);
        }
    }
}
