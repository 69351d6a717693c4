/*
 * Wraps the native dongle entry points declared in the other part of this partial class and
 * exposes them as managed bool and string calls. Each string getter creates a StringBuilder with a
 * fixed capacity and passes that same number to the native function as the buffer size. It returns
 * the buffer's text only when the native call reports success, and an empty string otherwise. The
 * bool checks forward their argument unchanged, except CheckCommandId, which runs the native
 * preparation step first. Every method is marked NoInlining, so the JIT keeps each one as a
 * separate call.
 */
using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.Lock
{
    public partial class JjLock64
    {
        #region 对加密狗的操作

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckCommandId(string id)
        {
            // Runs the native preparation step before the same id check that CheckId performs
            // alone. Without this call the method behaves exactly like CheckId.
            NativePrepareCommandCheck();
            return NativeCheckId(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckId(string id)
        {
            var result = NativeCheckId(id);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckOpenId(string id)
        {
            var result = NativeCheckOpenId(id);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckOIds(int aKind)
        {
            var result = NativeCheckOIds(aKind);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNotExistOpenNames()
        {
            // The capacity and the size argument must stay equal (1024 here). If only one is
            // changed, the native side is told a size that does not match the buffer.
            var strTemp = new System.Text.StringBuilder(1024);
            if (NativeGetNotExistOpenNames(strTemp, 1024))
            {
                return strTemp.ToString();
            }

            // The buffer is discarded on failure. Callers cannot tell a failed call from a
            // successful one that wrote no text.
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetOpenedHostInfo()
        {
            var strTemp = new System.Text.StringBuilder(2048);
            if (NativeGetOpenedHostInfo(strTemp, 2048))
            {
                return strTemp.ToString();
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetOpenedLockIds()
        {
            var result = string.Empty;
            // Unlike the getters above, this one swallows any exception from the call and returns
            // the empty string. An example is the DllNotFoundException thrown when the library
            // cannot be loaded.
            try
            {
                var strTemp = new System.Text.StringBuilder(2048);
                if (NativeGetOpenedLockIds(strTemp, 2048))
                {
                    result = strTemp.ToString();
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLockIdByCurSoft()
        {
            var result = string.Empty;
            // Same swallow-and-return-empty handling as GetOpenedLockIds, with a 2048-character
            // buffer.
            try
            {
                var strTemp = new System.Text.StringBuilder(2048);
                if (NativeGetLockIdByCurSoft(strTemp, 2048))
                {
                    result = strTemp.ToString();
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLockIdByNameOrIds(string nameOrIds)
        {
            var result = string.Empty;
            // The result stays empty both when the native call returns false and when it throws.
            try
            {
                var strTemp = new System.Text.StringBuilder(2048);
                // nameOrIds is marshalled as an ANSI string, as its import declares, and is passed
                // ahead of the output buffer.
                if (NativeGetLockIdByNameOrIds(nameOrIds, strTemp, 2048))
                {
                    result = strTemp.ToString();
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCurSoftExpireInfo(int leve)
        {
            // This is the largest buffer in this part, 4096 characters. leve is forwarded
            // unchanged as the native level argument.
            var strTemp = new System.Text.StringBuilder(4096);
            if (NativeGetCurSoftExpireInfo(leve, strTemp, 4096))
            {
                return strTemp.ToString();
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetIdentInfos()
        {
            // 1024 * 4 evaluates to 4096, the same capacity as the expiry-info buffer. The
            // expression appears twice, so both copies must change together.
            var data = new System.Text.StringBuilder(1024 * 4);
            if (NativeGetIdentInfos(data, 1024 * 4))
            {
                return data.ToString();
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSsLocalLockNos()
        {
            var data = new System.Text.StringBuilder(1024);
            if (NativeGetSsLocalLockNos(data, 1024))
            {
                return data.ToString();
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSsLocalLockSns()
        {
            var data = new System.Text.StringBuilder(1024);
            if (NativeGetSsLocalLockSns(data, 1024))
            {
                return data.ToString();
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSsLocalLockNoAndSns()
        {
            var data = new System.Text.StringBuilder(1024);
            if (NativeGetSsLocalLockNoAndSns(data, 1024))
            {
                return data.ToString();
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSsLockKvs(string key, string valueKey)
        {
            var data = new System.Text.StringBuilder(1024);
            // Both keys are passed as ANSI strings before the 1024-character output buffer. An
            // empty result covers both a failed lookup and a successful one that wrote nothing.
            if (NativeGetSsLockKvs(key, valueKey, data, 1024))
            {
                return data.ToString();
            }

            return string.Empty;
        }

        #endregion
    }
}
