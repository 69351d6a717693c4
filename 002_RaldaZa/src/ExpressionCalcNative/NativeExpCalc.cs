/*
 * Wraps a native expression evaluator kept in a library file. The library is loaded on the first
 * Evaluate call, and its Eval2 export is looked up on every call and invoked through a delegate.
 * Dispose frees the library handle if one was obtained.
 */
using System;

namespace ExpressionCalcNative
{
    internal class NativeExpCalc : IDisposable
    {
        private readonly object dllFile;
        private int dllModule;

        public NativeExpCalc(string fileName = @"ExtLibs\ExpCalc.dll")
        {
            dllFile = fileName;
        }

        private delegate int EvaluateDelegate(string aStr, out double aValue, char aLeftS = '[', char aRightS = ']');

        internal int Evaluate(string aStr, out double aValue, char aLeftS = '[', char aRightS = ']')
        {
            double defaultValue = 0;
            // A zero handle means the library is not loaded yet, so a failed load leaves it zero
            // and the load is tried again on the next call.
            if (dllModule == 0) dllModule = RaldaZa.Framework.Common.DllWrapper.LoadLibrary((string)dllFile);
            EvaluateDelegate delObj = (EvaluateDelegate)RaldaZa.Framework.Common.DllWrapper.GetFunctionAddress(dllModule, @"Eval2", typeof(EvaluateDelegate));
            if (delObj != null)
            {
                return delObj(aStr, out aValue, aLeftS, aRightS);
            }
            // If the export cannot be resolved, the output value is 0 and the method returns 1
            // instead of calling into native code.
            aValue = defaultValue;
            return 1;
        }

        public void Dispose()
        {
            if (dllModule != 0)
            {
                RaldaZa.Framework.Common.DllWrapper.FreeLibrary(dllModule);
            }
        }
    }
}
