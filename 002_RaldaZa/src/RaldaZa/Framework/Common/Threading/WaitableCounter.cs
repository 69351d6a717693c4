/*
 * Limits how many holders run at once by giving out numbered slots, each backed by two
 * manual-reset events: one signaled while the slot is free, one signaled while it is held.
 * AcquireToken blocks until a slot is free, flips both events and returns a disposable token, and
 * disposing the token flips them back. IsEmpty and WaitForEmpty check or wait until every slot is
 * free.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using RaldaZa.Framework.Common.SystemLayer;

namespace RaldaZa.Framework.Common.Threading {

    [CLSCompliant(false)]
    public class WaitableCounter {

        #region Members

        private SystemLayer.WaitHandleArray terminateHandleArray;
        private SystemLayer.WaitHandleArray isEmptyHandleArray;
        private object syncObject;

        #endregion

        #region Attributes

        public static int MinimumCount {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return 1;
            }
        }

        public static int MaximumCount {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return 64;
            }
        }

        #endregion

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitableCounter(int maxCount) {

            // Rejects any count outside 1 to 64, so 0 or 65 throws before any event is created.
            if (maxCount < MinimumCount || maxCount > MaximumCount) {
                throw new ArgumentOutOfRangeException(@"maxCount", @"最大线程数值超出有效范围");
            }

            isEmptyHandleArray = new WaitHandleArray(maxCount);
            terminateHandleArray = new WaitHandleArray(maxCount);

            // Every slot starts free, so IsEmpty is true right after construction.
            for (int i = 0; i < maxCount; i++) {
                isEmptyHandleArray[i] = new ManualResetEvent(true);
                terminateHandleArray[i] = new ManualResetEvent(false);
            }

            syncObject = new object();

        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears the held event, then signals the free event, which can wake a caller blocked in
        /// WaitForNotFull. It takes no lock, so a release can go ahead while an acquirer holds the
        /// lock and waits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InternalReleaseToken(CounterToken lockToken) {
            ((ManualResetEvent)(terminateHandleArray[lockToken.GetSlotIndex()])).Reset();
            ((ManualResetEvent)(isEmptyHandleArray[lockToken.GetSlotIndex()])).Set();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDisposable AcquireToken() {
            bool lockTaken = false;
            try {
                // The lock is held through the wait so only one acquirer picks a slot at a time.
                // The free events stay signaled until reset, so two callers without the lock could
                // be handed the same slot.
                Monitor.Enter(syncObject, ref lockTaken);
                var tokenIndex = WaitForNotFull();
                ((ManualResetEvent)(isEmptyHandleArray[tokenIndex])).Reset();
                ((ManualResetEvent)(terminateHandleArray[tokenIndex])).Set();
                return new CounterToken(this, tokenIndex);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(syncObject);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsEmpty() {
            return IsEmpty(0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsEmpty(UInt32 msTimeout) {
            // True when no token is outstanding; msTimeout is the wait limit.
            return isEmptyHandleArray.AreAllSignaled(msTimeout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WaitForEmpty() {
            isEmptyHandleArray.WaitAll();
        }

        /// <summary>
        /// Returns a free slot's index without claiming it, so outside AcquireToken another caller
        /// may take that slot first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WaitForNotFull() {
            return isEmptyHandleArray.WaitAny();
        }

        #endregion

        #region Nested Types

        private sealed class CounterToken : IDisposable {

            private readonly WaitableCounter owner;
            private readonly int slotIndex;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetSlotIndex() {
                return slotIndex;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CounterToken(WaitableCounter owner, int slotIndex) {
                this.owner = owner;
                this.slotIndex = slotIndex;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose() {
                owner.InternalReleaseToken(this);
            }

        }

        #endregion

    }
}
