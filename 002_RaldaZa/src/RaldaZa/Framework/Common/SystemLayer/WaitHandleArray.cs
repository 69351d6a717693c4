using System.Threading;

namespace RaldaZa.Framework.Common.SystemLayer
{
    public sealed class WaitHandleArray
    {
        private readonly WaitHandle[] handles;

        public WaitHandleArray(int count)
        {
            handles = new WaitHandle[count];
        }

        public WaitHandle this[int index]
        {
            get { return handles[index]; }
            set { handles[index] = value; }
        }

        public bool AreAllSignaled(uint msTimeout)
        {
            return WaitHandle.WaitAll(handles, (int)msTimeout);
        }

        public void WaitAll()
        {
            WaitHandle.WaitAll(handles);
        }

        public int WaitAny()
        {
            return WaitHandle.WaitAny(handles);
        }
    }
}
