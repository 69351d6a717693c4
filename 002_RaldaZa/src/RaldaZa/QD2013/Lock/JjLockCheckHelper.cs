/*
 * Checks the dongle state through SafeJjLock.MySafeJjLock and runs a background watcher that
 * detects being kicked out by the same account. DoCheck makes one id check and wraps the outcome
 * in a JjLockCheckResult, adding a message only on failure. 开始检测同一帐号踢出 first stops any running
 * watcher. It then polls 是否已经被同一帐号踢出 every 90 seconds on a long-running task and invokes the
 * callback when that check turns true. The kick status is cached in a static field that never
 * changes once it is true.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

#pragma warning disable CS4014 // 此调用不会等待，在调用完成前将继续执行当前方法

namespace RaldaZa.QD2013.Lock
{
    public static class JjLockCheckHelper
    {
        #region 锁定检测

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JjLockCheckResult DoCheck()
        {
            // On a pass, CheckResult is true and Message is left null. On a failure, CheckResult
            // is false and Message is read from the string table.
            if (SafeJjLock.MySafeJjLock.CheckId(global::Resources.StringTable.Marsbs3Rmfa(159464)))
            {
                var passedResult = new JjLockCheckResult();
                passedResult.CheckResult = true;
                return passedResult;
            }
            else
            {
                var failedResult = new JjLockCheckResult();
                failedResult.CheckResult = false;
                failedResult.Message = global::Resources.StringTable.Marsbs3Rmfa(159482);
                return failedResult;
            }
        }
        #endregion


        #region 被同一帐号踢出的检测

        /// <summary>
        /// Null means the status has not been queried yet. A true value is never overwritten, while
        /// false is queried again on every call.
        /// </summary>
        private static bool? _kickedStatus = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool 是否已经被同一帐号踢出()
        {
            if (_kickedStatus.HasValue && _kickedStatus.Value)
            {
                return true;
            }

            var mainIdError = SafeJjLock.MySafeJjLock.CheckMainIdError();
            // Any code returned other than 805306387 yields false and is cached as false.
            _kickedStatus = mainIdError == 805306387;
            return _kickedStatus.Value;
        }

        private static Task _kickWatchTask;
        private static CancellationTokenSource _kickWatchCancellation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void 开始检测同一帐号踢出(Action act)
        {
            // Stopping first cancels the previous token source before this call replaces it.
            结束检测同一帐号踢出();
            _kickWatchCancellation = new CancellationTokenSource();

            _kickWatchTask = new Task(() =>
            {
                RunWatchLoop(_kickWatchCancellation.Token);

            }, _kickWatchCancellation.Token, TaskCreationOptions.LongRunning);
            _kickWatchTask.Start();

            void RunWatchLoop(CancellationToken token)
            {
                while (true)
                {
                    // Cancellation is checked only here, at the top of each pass. A stop request
                    // can therefore wait out the rest of a 90-second sleep.
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }

                    if (是否已经被同一帐号踢出())
                    {
                        // act runs on the watcher's thread, not the caller's. The loop returns
                        // straight after, so the callback fires at most once per start.
                        if (act != null)
                        {
                            act();
                        }

                        return;
                    }

                    // Thread.Sleep blocks the task's thread. The LongRunning option hints the
                    // scheduler to give the task its own thread instead of a pool thread.
                    Thread.Sleep(TimeSpan.FromSeconds(90));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void 结束检测同一帐号踢出()
        {
            try
            {
                if (_kickWatchCancellation != null)
                {
                    // Cancel only signals the token and does not wait. The loop may still be
                    // asleep after both fields are cleared.
                    _kickWatchCancellation.Cancel();
                    _kickWatchCancellation = null;
                }

                _kickWatchTask = null;
            }
            catch (Exception ex)
            {
                // Exceptions raised while stopping go to the console and are not passed on to the
                // caller.
                Console.WriteLine(ex);
            }
        }
        #endregion
    }
}
