/*
 * Wraps a set of native functions behind managed methods. The constructor picks a file path: a
 * default, a second one in a 64-bit process, and a third when the chosen file is absent. It hands
 * that path to loader. Each slm method asks loader.xJZaqI7XBWb for a fixed index and one of the
 * private delegate types; when the result is non-null it calls it with its own arguments unchanged
 * and returns the native status. Every slm wrapper returning uint returns 1 when no function comes
 * back, while slmErrorFormat returns a zero pointer, and UpdateLicToDeviceEx builds on slmUpdateEx
 * by parsing its text output into a JArray.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RaldaZa.Secure.SS
{
    public partial class SlmRuntime
    {
        /// <summary>
        /// Signature used by slmInit; because initParam is passed by ref, whatever the native side
        /// writes into the struct is copied back and visible to the caller after the call.
        /// </summary>
        private delegate uint InitDelegate(ref ST_INIT_PARAM initParam);


        /// <summary>
        /// licenseDesc is a pointer slot passed by ref: the native side stores an address in it,
        /// and reading the memory behind that address is left to the caller.
        /// </summary>
        private delegate uint FindLicenseDelegate(uint licenseID, INFO_FORMAT_TYPE type, ref nint licenseDesc);


        /// <summary>
        /// handle is written back by ref, and it is the value that later wrappers such as
        /// slmLogout, slmKeepAlive and slmEncrypt take as their first argument; auth travels as a
        /// raw pointer.
        /// </summary>
        private delegate uint LoginDelegate(ref ST_LOGIN_PARAM loginParam, INFO_FORMAT_TYPE type, ref uint handle, nint auth);
        

        private delegate uint GetCloudTokenDelegate(ref nint accessToken);


        private delegate uint LogoutDelegate(uint handle);


        private delegate uint KeepAliveDelegate(uint handle);


        private delegate uint CheckModuleDelegate(uint handle, uint modID);


        /// <summary>
        /// Both arrays are passed as pointers to their data and len is the only length the native
        /// side receives; the arrays' own lengths are not passed.
        /// </summary>
        private delegate uint EncryptDelegate(uint handle, byte[] inbuffer, byte[] outbuffer, int len);


        private delegate uint DecryptDelegate(uint handle, byte[] inbuffer, byte[] outbuffer, int len);


        /// <summary>
        /// size is written back by ref rather than returned, because the return value is reserved
        /// for the status code.
        /// </summary>
        private delegate uint UserDataGetSizeDelegate(uint handle, LIC_USER_DATA_TYPE type, ref int size);


        private delegate uint UserDataReadDelegate(uint handle, LIC_USER_DATA_TYPE type, byte[] buffer, int offset, int length);


        private delegate uint UserDataWriteDelegate(uint handle, byte[] buffer, int offset, int length);


        private delegate uint GetInfoDelegate(uint handle, INFO_TYPE infoType, INFO_FORMAT_TYPE formatType, ref nint infoData);


        /// <summary>
        /// realOutSize is returned by ref and is separate from outbuffLen, which only states the
        /// capacity of outbuff.
        /// </summary>
        private delegate uint ExecuteStaticDelegate(uint handle, string evxName, byte[] inbuff, uint inbuffLen, byte[] outbuff, uint outbuffLen, ref uint realOutSize);


        private delegate uint ExecuteDynamicDelegate(uint handle, byte[] exfBuffer, uint exfSize, byte[] inbuffer, uint inbuffLen, byte[] outbuffer, uint outbuffLen, ref uint realOutSize);


        private delegate uint MemAllocDelegate(uint handle, uint size, ref uint memID);


        private delegate uint MemFreeDelegate(uint handle, uint memID);


        private delegate uint MemReadDelegate(uint handle, uint memID, uint offset, uint len, byte[] readbuff, ref uint readLen);


        private delegate uint MemWriteDelegate(uint handle, uint memID, uint offset, uint len, byte[] writebuffer, ref uint realWriteLen);


        /// <summary>
        /// auth is an untyped pointer here, in the same way as the last parameter of LoginDelegate.
        /// </summary>
        private delegate uint IsDebugDelegate(nint auth);
        

        private delegate uint GetDeviceCertDelegate(uint handle, byte[] deviceCert, uint bufferLen, ref uint retSize);


        private delegate uint SignByDeviceDelegate(uint handle, byte[] verifyData, uint verifyDataSize, byte[] signature, uint signBuffSize, ref uint retsize);


        private delegate uint AdjustTimeRequestDelegate(uint handle, byte[] rand, ref uint lockTime, ref uint pcTime);


        /// <summary>
        /// ST_LED_CONTROL is passed by value, so any change the native side makes to it is not seen
        /// by the caller.
        /// </summary>
        private delegate uint LedControlDelegate(uint handle, ST_LED_CONTROL ledCtrl);


        private delegate uint GetVersionDelegate(ref uint apiVersion, ref uint ssVersion);


        private delegate uint UpdateDelegate(string d2cInfo, ref nint errorMsg);


        private delegate uint UpdateExDelegate(byte[] lockSn, string d2cInfo, ref nint errorMsg);


        private delegate uint EnumDeviceDelegate(ref nint deviceInfo);


        private delegate uint FreeDelegate(nint ptr);


        private delegate uint GetDeveloperIDDelegate(byte[] developerID);

        
        /// <summary>
        /// The only signature here that returns a pointer instead of a status code, which is why
        /// slmErrorFormat has a different fallback value.
        /// </summary>
        private delegate nint ErrorFormatDelegate(uint errorCode, uint languageID);


        /// <summary>
        /// Unlike the other execute signatures, outputSize is passed by value, so no output length
        /// can come back to the caller through it.
        /// </summary>
        private delegate uint SnippetExecuteDelegate(uint handle, byte[] snipptCode, uint codeSize, byte[] inbuffer, uint inbuffSize, byte[] outbuffer, uint outbuffSize, uint outputSize);


        private delegate uint PubDataGetSizeDelegate(uint handle, uint licenseID, ref int size);


        private delegate uint PubDataReadDelegate(uint handle, uint licenseID, byte[] readBuff, uint offset, uint len);


        private delegate uint D2cUpdateInsideDelegate(string sn, string insideFileName);


        private delegate uint EnumLicenseIDDelegate(string deviceInfo, ref nint licenseIDs);


        private delegate uint GetLicenseInfoDelegate(string deviceInfo, uint licneseID, ref nint licenseInfo);


        private delegate uint LicenseSignDelegate(uint handle, byte[] signData, uint signDataLen, byte[] signature, uint maxSize, ref uint signatureSize);


        private delegate uint LicenseVerifyDelegate(byte[] signData, uint signDataLen, byte[] signature, uint signatureSize, ref nint signInfoPtr);


        public delegate void ProcessDelegate(uint massage, nint wparam, nint lparam);


        /// <summary>
        /// Assigned in the constructor; every slm wrapper reads it on each call to look up its
        /// native function.
        /// </summary>
        private OZsKSjYJZmFLeebU3RV.LIkWqpYxbqMZZnVHjlX loader;


        /// <summary>
        /// True in a 64-bit process, where IntPtr is 8 bytes, and false in a 32-bit process, where
        /// it is 4.
        /// </summary>
        private bool Is64Bit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return IntPtr.Size == 8;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SlmRuntime()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
            SuyrgxhV0rh16r0vumgw(this);

            // Path choice takes up to three steps: a default, replaced by a second path in a
            // 64-bit process, then replaced by a third only when the current choice is not on disk
            // and the third is. For example, a 64-bit process whose second file is missing but
            // whose third file exists ends up using the third.
            String libraryPath = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(580254);

            if (Is64Bit)
            {
                libraryPath = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(580300);
            }

            // When neither the chosen file nor the third file exists, the chosen path is kept and
            // passed to the loader as it is.
            if (!File.Exists(libraryPath) && File.Exists(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(580346)))
            {
                libraryPath = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(580346);
            }

            loader = new OZsKSjYJZmFLeebU3RV.LIkWqpYxbqMZZnVHjlX(libraryPath);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmInit(ref ST_INIT_PARAM initParam)
        {
            // The function is looked up by index 1 on every call and cast to InitDelegate; a null
            // result means no function is available for that index.
            InitDelegate func = (InitDelegate)loader.xJZaqI7XBWb(1, typeof(InitDelegate));
            if (func != null)
            {
                return func(ref initParam);
            }
            // A caller receives this 1 through the same return value as any native status, so the
            // two cannot be told apart from the result alone.
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmFindLicense(uint licenseID, INFO_FORMAT_TYPE type, ref nint licenseDesc)
        {
            // Index 2; when no function is found, licenseDesc keeps the value it had on entry.
            FindLicenseDelegate func = (FindLicenseDelegate)loader.xJZaqI7XBWb(2, typeof(FindLicenseDelegate));
            if (func != null)
            {
                return func(licenseID, type, ref licenseDesc);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmLogin(ref ST_LOGIN_PARAM loginParam, INFO_FORMAT_TYPE type, ref uint handle, nint auth)
        {
            // Index 3; on the null path handle is not written, so it keeps whatever the caller
            // passed in.
            LoginDelegate func = (LoginDelegate)loader.xJZaqI7XBWb(3, typeof(LoginDelegate));
            if (func != null)
            {
                return func(ref loginParam, type, ref handle, auth);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmGetCloudToken(ref nint accessToken)
        {
            // Index 4; accessToken is only changed when the native function is found and writes to
            // it.
            GetCloudTokenDelegate func = (GetCloudTokenDelegate)loader.xJZaqI7XBWb(4, typeof(GetCloudTokenDelegate));
            if (func != null)
            {
                return func(ref accessToken);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmLogout(uint handle)
        {
            // Index 5; takes the handle produced by slmLogin.
            LogoutDelegate func = (LogoutDelegate)loader.xJZaqI7XBWb(5, typeof(LogoutDelegate));
            if (func != null)
            {
                return func(handle);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmKeepAlive(uint handle)
        {
            // Index 6; takes the same handle as slmLogout.
            KeepAliveDelegate func = (KeepAliveDelegate)loader.xJZaqI7XBWb(6, typeof(KeepAliveDelegate));
            if (func != null)
            {
                return func(handle);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmCheckModule(uint handle, uint modID)
        {
            // Index 7; modID is forwarded untouched alongside the handle.
            CheckModuleDelegate func = (CheckModuleDelegate)loader.xJZaqI7XBWb(7, typeof(CheckModuleDelegate));
            if (func != null)
            {
                return func(handle, modID);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmEncrypt(uint handle, byte[] inbuffer, byte[] outbuffer, int len)
        {
            // Index 8; the arrays are passed straight through with no check of their lengths
            // against len.
            EncryptDelegate func = (EncryptDelegate)loader.xJZaqI7XBWb(8, typeof(EncryptDelegate));
            if (func != null)
            {
                return func(handle, inbuffer, outbuffer, len);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmDecrypt(uint handle, byte[] inbuffer, byte[] outbuffer, int len)
        {
            // Index 9; same argument shape as slmEncrypt, with len again the only length passed.
            DecryptDelegate func = (DecryptDelegate)loader.xJZaqI7XBWb(9, typeof(DecryptDelegate));
            if (func != null)
            {
                return func(handle, inbuffer, outbuffer, len);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmUserDataGetSize(uint handle, LIC_USER_DATA_TYPE type, ref int size)
        {
            // Index 10; size keeps its entry value when no function is found.
            UserDataGetSizeDelegate func = (UserDataGetSizeDelegate)loader.xJZaqI7XBWb(10, typeof(UserDataGetSizeDelegate));
            if (func != null)
            {
                return func(handle, type, ref size);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmUserDataRead(uint handle, LIC_USER_DATA_TYPE type, byte[] buffer, int offset, int length)
        {
            // Index 11; offset and length are forwarded as given and are not compared with
            // buffer.Length here.
            UserDataReadDelegate func = (UserDataReadDelegate)loader.xJZaqI7XBWb(11, typeof(UserDataReadDelegate));
            if (func != null)
            {
                return func(handle, type, buffer, offset, length);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmUserDataWrite(uint handle, byte[] buffer, int offset, int length)
        {
            // Index 12; unlike slmUserDataRead there is no LIC_USER_DATA_TYPE argument.
            UserDataWriteDelegate func = (UserDataWriteDelegate)loader.xJZaqI7XBWb(12, typeof(UserDataWriteDelegate));
            if (func != null)
            {
                return func(handle, buffer, offset, length);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmGetInfo(uint handle, INFO_TYPE infoType, INFO_FORMAT_TYPE formatType, ref nint infoData)
        {
            // Index 13; infoData receives a pointer by ref, as in slmFindLicense.
            GetInfoDelegate func = (GetInfoDelegate)loader.xJZaqI7XBWb(13, typeof(GetInfoDelegate));
            if (func != null)
            {
                return func(handle, infoType, formatType, ref infoData);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmExecuteStatic(uint handle, string evxName, byte[] inbuff, uint inbuffLen, byte[] outbuff, uint outbuffLen, ref uint realOutSize)
        {
            // Index 14; evxName and both buffers go to the native side unchanged.
            ExecuteStaticDelegate func = (ExecuteStaticDelegate)loader.xJZaqI7XBWb(14, typeof(ExecuteStaticDelegate));
            if (func != null)
            {
                return func(handle, evxName, inbuff, inbuffLen, outbuff, outbuffLen, ref realOutSize);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmExecuteDynamic(uint handle, byte[] exfBuffer, uint exfSize, byte[] inbuffer, uint inbuffLen, byte[] outbuffer, uint outbuffLen, ref uint realOutSize)
        {
            // Index 15; exfSize, inbuffLen and outbuffLen are passed separately from the arrays'
            // actual lengths.
            ExecuteDynamicDelegate func = (ExecuteDynamicDelegate)loader.xJZaqI7XBWb(15, typeof(ExecuteDynamicDelegate));
            if (func != null)
            {
                return func(handle, exfBuffer, exfSize, inbuffer, inbuffLen, outbuffer, outbuffLen, ref realOutSize);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmMemAlloc(uint handle, uint size, ref uint memID)
        {
            // Index 17; memID is written back by ref and is the value slmMemFree, slmMemRead and
            // slmMemWrite take.
            MemAllocDelegate func = (MemAllocDelegate)loader.xJZaqI7XBWb(17, typeof(MemAllocDelegate));
            if (func != null)
            {
                return func(handle, size, ref memID);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmMemFree(uint handle, uint memID)
        {
            // Index 18; takes a memID obtained from slmMemAlloc.
            MemFreeDelegate func = (MemFreeDelegate)loader.xJZaqI7XBWb(18, typeof(MemFreeDelegate));
            if (func != null)
            {
                return func(handle, memID);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmMemRead(uint handle, uint memID, uint offset, uint len, byte[] readbuff, ref uint readLen)
        {
            // Index 19; readLen is written back by ref, separate from the requested len.
            MemReadDelegate func = (MemReadDelegate)loader.xJZaqI7XBWb(19, typeof(MemReadDelegate));
            if (func != null)
            {
                return func(handle, memID, offset, len, readbuff, ref readLen);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmMemWrite(uint handle, uint memID, uint offset, uint len, byte[] writebuffer, ref uint realWriteLen)
        {
            // Index 20; realWriteLen is written back by ref, separate from the requested len.
            MemWriteDelegate func = (MemWriteDelegate)loader.xJZaqI7XBWb(20, typeof(MemWriteDelegate));
            if (func != null)
            {
                return func(handle, memID, offset, len, writebuffer, ref realWriteLen);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmIsDebug(nint auth)
        {
            // Index 21; the fallback 1 is returned in the same way as for every other status
            // wrapper.
            IsDebugDelegate func = (IsDebugDelegate)loader.xJZaqI7XBWb(21, typeof(IsDebugDelegate));
            if (func != null)
            {
                return func(auth);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmGetDeviceCert(uint handle, byte[] deviceCert, uint bufferLen, ref uint retSize)
        {
            // Index 22; retSize comes back by ref, separate from the bufferLen capacity.
            GetDeviceCertDelegate func = (GetDeviceCertDelegate)loader.xJZaqI7XBWb(22, typeof(GetDeviceCertDelegate));
            if (func != null)
            {
                return func(handle, deviceCert, bufferLen, ref retSize);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmSignByDevice(uint handle, byte[] verifyData, uint verifyDataSize, byte[] signature, uint signBuffSize, ref uint retsize)
        {
            // Index 23; retsize comes back by ref, separate from signBuffSize.
            SignByDeviceDelegate func = (SignByDeviceDelegate)loader.xJZaqI7XBWb(23, typeof(SignByDeviceDelegate));
            if (func != null)
            {
                return func(handle, verifyData, verifyDataSize, signature, signBuffSize, ref retsize);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmAdjustTimeRequest(uint handle, byte[] rand, ref uint lockTime, ref uint pcTime)
        {
            // Index 24; both lockTime and pcTime are written back by ref.
            AdjustTimeRequestDelegate func = (AdjustTimeRequestDelegate)loader.xJZaqI7XBWb(24, typeof(AdjustTimeRequestDelegate));
            if (func != null)
            {
                return func(handle, rand, ref lockTime, ref pcTime);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmLedControl(uint handle, ST_LED_CONTROL ledCtrl)
        {
            // Index 25; ledCtrl is copied into the call, as its delegate takes it by value.
            LedControlDelegate func = (LedControlDelegate)loader.xJZaqI7XBWb(25, typeof(LedControlDelegate));
            if (func != null)
            {
                return func(handle, ledCtrl);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmGetVersion(ref uint apiVersion, ref uint ssVersion)
        {
            // Index 26; both version values are written back by ref and are left unchanged on the
            // null path.
            GetVersionDelegate func = (GetVersionDelegate)loader.xJZaqI7XBWb(26, typeof(GetVersionDelegate));
            if (func != null)
            {
                return func(ref apiVersion, ref ssVersion);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmUpdate(string d2cInfo, ref nint errorMsg)
        {
            // Index 27; errorMsg receives a pointer by ref in the same way as in slmUpdateEx.
            UpdateDelegate func = (UpdateDelegate)loader.xJZaqI7XBWb(27, typeof(UpdateDelegate));
            if (func != null)
            {
                return func(d2cInfo, ref errorMsg);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmUpdateEx(byte[] lockSn, string d2cInfo, ref nint errorMsg)
        {
            // Index 28; UpdateLicToDeviceEx calls this wrapper and reads the text that errorMsg
            // points to.
            UpdateExDelegate func = (UpdateExDelegate)loader.xJZaqI7XBWb(28, typeof(UpdateExDelegate));
            if (func != null)
            {
                return func(lockSn, d2cInfo, ref errorMsg);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmEnumDevice(ref nint deviceInfo)
        {
            // Index 29; deviceInfo receives a pointer by ref.
            EnumDeviceDelegate func = (EnumDeviceDelegate)loader.xJZaqI7XBWb(29, typeof(EnumDeviceDelegate));
            if (func != null)
            {
                return func(ref deviceInfo);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmFree(nint ptr)
        {
            // Index 30; ptr is forwarded as a raw pointer value.
            FreeDelegate func = (FreeDelegate)loader.xJZaqI7XBWb(30, typeof(FreeDelegate));
            if (func != null)
            {
                return func(ptr);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmGetDeveloperID(byte[] developerID)
        {
            // Index 31; developerID is passed as a pointer to its array data, with no length
            // given.
            GetDeveloperIDDelegate func = (GetDeveloperIDDelegate)loader.xJZaqI7XBWb(31, typeof(GetDeveloperIDDelegate));
            if (func != null)
            {
                return func(developerID);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public nint slmErrorFormat(uint errorCode, uint languageID)
        {
            // Index 32; the result is a pointer rather than a status code.
            ErrorFormatDelegate func = (ErrorFormatDelegate)loader.xJZaqI7XBWb(32, typeof(ErrorFormatDelegate));
            if (func != null)
            {
                return func(errorCode, languageID);
            }
            // default(nint) is a zero pointer, so a zero result can come from here or from the
            // native function itself.
            return default(nint);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmSnippetExecute(uint handle, byte[] snipptCode, uint codeSize, byte[] inbuffer, uint inbuffSize, byte[] outbuffer, uint outbuffSize, uint outputSize)
        {
            // Index 35; all sizes are passed by value, and nothing is written back through any
            // parameter.
            SnippetExecuteDelegate func = (SnippetExecuteDelegate)loader.xJZaqI7XBWb(35, typeof(SnippetExecuteDelegate));
            if (func != null)
            {
                return func(handle, snipptCode, codeSize, inbuffer, inbuffSize, outbuffer, outbuffSize, outputSize);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmPubDataGetSize(uint handle, uint licenseID, ref int size)
        {
            // Index 36; size is written back by ref.
            PubDataGetSizeDelegate func = (PubDataGetSizeDelegate)loader.xJZaqI7XBWb(36, typeof(PubDataGetSizeDelegate));
            if (func != null)
            {
                return func(handle, licenseID, ref size);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmPubDataRead(uint handle, uint licenseID, byte[] readBuff, uint offset, uint len)
        {
            // Index 37; offset and len are forwarded without any check against readBuff.Length.
            PubDataReadDelegate func = (PubDataReadDelegate)loader.xJZaqI7XBWb(37, typeof(PubDataReadDelegate));
            if (func != null)
            {
                return func(handle, licenseID, readBuff, offset, len);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmD2cUpdateInside(string sn, string insideFileName)
        {
            // Index 38; both strings are forwarded unchanged.
            D2cUpdateInsideDelegate func = (D2cUpdateInsideDelegate)loader.xJZaqI7XBWb(38, typeof(D2cUpdateInsideDelegate));
            if (func != null)
            {
                return func(sn, insideFileName);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmEnumLicenseID(string deviceInfo, ref nint licenseIDs)
        {
            // Index 39; licenseIDs receives a pointer by ref.
            EnumLicenseIDDelegate func = (EnumLicenseIDDelegate)loader.xJZaqI7XBWb(39, typeof(EnumLicenseIDDelegate));
            if (func != null)
            {
                return func(deviceInfo, ref licenseIDs);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmGetLicenseInfo(string deviceInfo, uint licneseID, ref nint licenseInfo)
        {
            // Index 40; licenseInfo receives a pointer by ref.
            GetLicenseInfoDelegate func = (GetLicenseInfoDelegate)loader.xJZaqI7XBWb(40, typeof(GetLicenseInfoDelegate));
            if (func != null)
            {
                return func(deviceInfo, licneseID, ref licenseInfo);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmLicenseSign(uint handle, byte[] signData, uint signDataLen, byte[] signature, uint maxSize, ref uint signatureSize)
        {
            // Index 41; signatureSize is written back by ref, separate from the maxSize capacity.
            LicenseSignDelegate func = (LicenseSignDelegate)loader.xJZaqI7XBWb(41, typeof(LicenseSignDelegate));
            if (func != null)
            {
                return func(handle, signData, signDataLen, signature, maxSize, ref signatureSize);
            }
            return 1u;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint slmLicenseVerify(byte[] signData, uint signDataLen, byte[] signature, uint signatureSize, ref nint signInfoPtr)
        {
            // Index 42; takes no handle, unlike slmLicenseSign, and signInfoPtr receives a pointer
            // by ref.
            LicenseVerifyDelegate func = (LicenseVerifyDelegate)loader.xJZaqI7XBWb(42, typeof(LicenseVerifyDelegate));
            if (func != null)
            {
                return func(signData, signDataLen, signature, signatureSize, ref signInfoPtr);
            }
            return 1u;
        }

        /// <summary>
        /// 将Hex格式的字符串转为byte[]
        /// </summary>
        /// <param name="HexString">16进制字符串</param>
        /// <returns>byte数组</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] StringToHex(string HexString)
        {
            int j = 0;
            // Length / 2 rounds down, so an odd-length string drops its last character: "ABC"
            // gives a single byte, 0xAB. An empty string gives an empty array, and a null argument
            // throws here when Length is read.
            byte[] bytes = new byte[HexString.Length / 2];
            while (j < bytes.Length)
            {
                // Each pair of characters is parsed as base 16, so "0A1F" becomes 0x0A then 0x1F;
                // a pair that is not hex makes Convert.ToByte throw FormatException.
                bytes[j] = Convert.ToByte(HexString.Substring(j * 2, 2), 16);
                j++;
            }
            return bytes;
        }

        /// <summary>
        /// 新版封装--升级更新加密锁内数据(扩展版本)
        /// </summary>
        /// <param name="lockSn"></param>
        /// <param name="d2cPackage"></param>
        /// <param name="errMsgArray"> 返回错误信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint UpdateLicToDeviceEx(string lockSn, string d2cPackage, ref JArray errMsgArray)
        {
            // ptr starts at zero so the check below can tell whether a pointer was written; it
            // also stays zero when slmUpdateEx finds no native function.
            IntPtr ptr = IntPtr.Zero;
            byte[] bytes = null;
            //ASCII编码
            bytes = Encoding.ASCII.GetBytes(lockSn);

            // lockSn is passed as its ASCII bytes, so any non-ASCII character becomes '?' before
            // the call, and a null lockSn makes GetBytes throw ArgumentNullException.
            uint ret = this.slmUpdateEx(bytes, d2cPackage, ref ptr);
            String lic = null;
            if (ptr != IntPtr.Zero)
            {
                // PtrToStringAnsi reads from ptr up to the first zero byte.
                lic = (String)Marshal.PtrToStringAnsi(ptr);
            }
            // lic is null only when ptr was zero, so errMsgArray is left as the caller passed it
            // whenever no text came back.
            if (lic != null)
            {
                // The text has to be a JSON array: a JSON object deserializes to a JObject and the
                // cast throws InvalidCastException, malformed text throws from JsonConvert, and
                // the literal null gives a null errMsgArray.
                errMsgArray = (JArray)JsonConvert.DeserializeObject(lic);
            }
            // ret is returned whether or not any error text was parsed, so callers should check it
            // separately from errMsgArray.
            return ret;
        }
    }
}
