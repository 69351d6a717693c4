// Wrapper for the outside native unpacker DLL; its "DeProject" export is called when the DLL loads, else -1 (failure).
using System;
using System.Runtime.InteropServices;
using RaldaZa.Framework.Common;

namespace RaldaZa.Framework.Core
{
    public sealed class DeGcZjProjectDll : IDisposable
    {
        private int m_dllModule;

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate int DeProjectDelegate(string file, string destFile);

        public DeGcZjProjectDll(string dllFile)
        {
            m_dllModule = DllWrapper.LoadLibrary(dllFile);
        }

        public int DeProject(string file, string destFile)
        {
            var deProject = (DeProjectDelegate)DllWrapper.GetFunctionAddress(m_dllModule, "DeProject", typeof(DeProjectDelegate));
            return deProject == null ? -1 : deProject(file, destFile);
        }

        public void Dispose()
        {
            if (m_dllModule != 0)
                DllWrapper.FreeLibrary(m_dllModule);
            m_dllModule = 0;
        }
    }
}
