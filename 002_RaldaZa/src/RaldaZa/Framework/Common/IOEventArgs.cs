/*
 * Immutable event data for one I/O operation, giving its kind, the position where it occurred and
 * a count, all fixed by the constructor.
 */
using System;

namespace RaldaZa.Framework.Common
{
    public sealed class IOEventArgs
        : EventArgs
    {
        private IOOperationType ioOperationType;
        private long position;
        private int count;

        public IOOperationType IOOperationType
        {
            get { return this.ioOperationType; }
        }

        public long Position
        {
            get { return this.position; }
        }

        public int Count
        {
            get { return this.count; }
        }

        public IOEventArgs(IOOperationType ioOperationType, long position, int count)
        {
            this.ioOperationType = ioOperationType;
            this.position = position;
            this.count = count;
        }
    }
}
