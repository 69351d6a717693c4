/*
 * Wraps one payload of type T for an event; the constructor alone sets it.
 */
using System;

namespace RaldaZa.Framework.Common
{

    public class EventArgs<T>
        : EventArgs
    {
        public T Data { get; private set; }

        public EventArgs(T data)
        {
            this.Data = data;
        }
    }

}
