/*
 * Calls the CalcView function exported by a native library, which is loaded on first use from the
 * path given to the constructor. MyOpenPelvoRioView builds a query-style parameter string from a
 * PelvoRioViewOption. It passes the string through CalcView and splits the returned text into
 * comma-separated key=value pairs to fill exp and memo. Dispose releases the module if one was
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 调用显示界面的dll.
    /// </summary>
    public class PelvoRioViewDll : IDisposable
    {
        private readonly string m_dllFilePath;
        /// <summary>
        /// Module handle returned by DllWrapper.LoadLibrary; zero means nothing is loaded yet.
        /// </summary>
        private int m_dllModule = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PelvoRioViewDll(string dllFilePath = "pelvoRioLibView.dll")
        {
            m_dllFilePath = dllFilePath;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CalcView(string aParams, ref string aResult)
        {
            // The library is loaded once and the handle is reused by later calls.
            if (m_dllModule == 0)
            {
                m_dllModule = DllWrapper.LoadLibrary(m_dllFilePath);
            }
            // The export is looked up again on every call; if the lookup yields null, the method
            // returns false without calling into the library.
            CalcViewDelegate calcView = (CalcViewDelegate) DllWrapper.GetFunctionAddress(m_dllModule, "CalcView", typeof (CalcViewDelegate));
            bool flag = false;
            if (calcView != null)
            {
                flag = calcView(aParams, ref aResult);
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MyOpenPelvoRioView(PelvoRioViewOption option, out string exp, out string memo)
        {
            // For UseCBigSign true and LibFile a.lib, this gives bigsign=True&file="a.lib",
            // because bool formats as True or False.
            string aParams = string.Format("bigsign={0}&file=\"{1}\"", option.UseCBigSign, option.LibFile);
            string aResult = "";
            exp = string.Empty;
            memo = string.Empty;
            if (this.CalcView(aParams, ref aResult))
            {
                Dictionary<string, string> dictionary = aResult.ToKvs(',', '=');
                // The ok value, read as an integer, chooses the source of exp: above zero uses the
                // exp entry, anything else uses the other key. The Dictionary indexer throws
                // KeyNotFoundException if a needed key is absent from the result.
                if (dictionary["ok"].ToInt() > 0)
                {
                    exp = dictionary["exp"];
                }
                else
                {
                    exp = dictionary["KEY_PLACEHOLDER"];
                }
                memo = dictionary["memo"];
                return true;
            }
            // When the native call fails, exp and memo stay empty.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Any exception from freeing the module is swallowed so Dispose does not throw.
            if (this.m_dllModule != 0)
            {
                try
                {
                    DllWrapper.FreeLibrary(this.m_dllModule);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// StdCall with ANSI marshalling, so the strings cross to native code as single-byte
        /// character strings.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate bool CalcViewDelegate(string aParams, ref string aResult);
    }

    public class PelvoRioViewOption
    {
        /// <summary>
        /// 是否采用大值方式运算
        /// </summary>
        public bool UseCBigSign;
        public string LibFile;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PelvoRioViewOption()
        {
        }
    }
}
