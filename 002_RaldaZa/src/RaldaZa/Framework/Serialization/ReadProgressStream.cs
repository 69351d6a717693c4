/*
 * Wraps another stream through ContainerStream and, on each Read, raises ProgressChanged with the
 * whole percent of Position over Length, but only when that percent has risen past the last one
 * reported. Handlers live in one delegate field that the event accessors update with a
 * compare-and-swap loop, and Read checks that same field to decide whether to compute and send
 * progress.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Serialization
{
    /// <summary>
    /// 读取进度Stream。
    /// 通过应用程序来实例化时，可以监听当前流数据进度读取更新。
    /// 这样可以用于数据从本地反序列化到内存，在进度条上显示实施读取进度。
    /// </summary>
    public class ReadProgressStream : ContainerStream
    {
        public ReadProgressStream(System.IO.Stream stream)
            : base(stream)
        {
        }

        #region 重载方法 - Read
        /// <summary>
        /// 重载读取方法
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Read(byte[] buffer, int offset, int count)
        {
            // The read happens first so Position already counts the bytes just read; the byte
            // count is returned unchanged.
            int result = base.Read(buffer, offset, count);
            if (this._Event_ProgressChanged != null)
            {
                //计算读取进度百分比，读取流位置值相同时不重复通知
                int progress = (int)(this.Position * 100.0 / (double)this.Length);
                // The percent is truncated, e.g. Position 512 of Length 2048 gives 25; because
                // lastProgress starts at 0 and only rises, 0 is never sent and each higher percent
                // is sent at most once.
                if (progress > lastProgress)
                {
                    lastProgress = progress;
                    if (this._Event_ProgressChanged != null)
                        this._Event_ProgressChanged(this, new ProgressChangedEventArgs(lastProgress, null));
                }
            }
            return result;
        }
        #endregion

        #region 进度变更事件变量及属性
        //进度变更事件变量
        private ProgressChangedEventHandler _Event_ProgressChanged;
        //最后进度通知值
        private int lastProgress = 0;

        /// <summary>
        /// 进度变更事件
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                ProgressChangedEventHandler oldHandler;
                ProgressChangedEventHandler currentHandler;

                // Reads the current delegate, builds the combined one, and stores it only if the
                // field still holds what was read; if another thread changed it in between, the
                // loop retries with the new value.
                do
                {
                    oldHandler = _Event_ProgressChanged;
                    currentHandler = (ProgressChangedEventHandler)Delegate.Combine(oldHandler, value);

                } while (Interlocked.CompareExchange(ref this._Event_ProgressChanged, currentHandler, oldHandler) != oldHandler);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                ProgressChangedEventHandler oldHandler;
                ProgressChangedEventHandler currentHandler;

                // Same retry loop as add but with Delegate.Remove; removing a handler that is not
                // subscribed leaves the delegate as it was.
                do
                {
                    oldHandler = _Event_ProgressChanged;
                    currentHandler = (ProgressChangedEventHandler)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange(ref this._Event_ProgressChanged, currentHandler, oldHandler) != oldHandler);
            }
        }
        #endregion
    }
}
