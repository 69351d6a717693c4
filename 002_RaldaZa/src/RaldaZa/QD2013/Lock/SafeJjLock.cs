/*
 * Exposes the static JjLock operations as instance methods on one shared object, passing arguments
 * and results through unchanged. These cover logging in by license file, code or user name and
 * password, checking names and ids, reading lock numbers, serials and identity info, and
 * reinitializing. All members except ExistMainId are single-line forwards. ExistMainId runs its
 * call on a separate task and gives up after a fixed wait. Callers reach the shared object through
 * MySafeJjLock. Every method and the property getter are marked NoInlining.
 */
using System;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.Lock
{
    /// <summary>
    /// Holds no instance state of its own; apart from ExistMainId, each member returns exactly what
    /// the JjLock member of the same name returns for the same arguments.
    /// </summary>
    public class SafeJjLock
    {
        /// <summary>
        /// NoInlining, repeated on every member, keeps each wrapper as its own frame in the call
        /// stack rather than letting the JIT merge it into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckDogExist() =>
            JjLock.CheckDogExist();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExistName(string name) =>
            JjLock.ExistName(name);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExistId(string mid) =>
            JjLock.ExistId(mid);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetLockNames(string aNames) =>
            JjLock.SetLockNames(aNames);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetLockIds(string aIds) =>
            JjLock.SetLockIds(aIds);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAliasIDFile(string filepath) =>
            JjLock.SetAliasIDFile(filepath);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UserLoginByLic(string filepath) =>
            JjLock.UserLoginByLic(filepath);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UserLoginByCode(string code) =>
            JjLock.UserLoginByCode(code);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UserLogin(string userName, string pwd) =>
            JjLock.UserLogin(userName, pwd);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UserLoginOut() =>
            JjLock.UserLoginOut();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckCommandId(string id) =>
            JjLock.CheckCommandId(id);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckId(string id) =>
            JjLock.CheckId(id);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckOpenId(string id) =>
            JjLock.CheckOpenId(id);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckOIds(int aKind) =>
            JjLock.CheckOIds(aKind);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetNotExistOpenNames() =>
            JjLock.GetNotExistOpenNames();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetOpenedHostInfo() =>
            JjLock.GetOpenedHostInfo();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetOpenedLockIds() =>
            JjLock.GetOpenedLockIds();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLockIdByCurSoft() =>
            JjLock.GetLockIdByCurSoft();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLockIdByNameOrIds(string nameOrIds) =>
            JjLock.GetLockIdByNameOrIds(nameOrIds);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCurSoftExpireInfo(int leve) =>
            JjLock.GetCurSoftExpireInfo(leve);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExistIdentInfo() =>
            JjLock.ExistIdentInfo();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetIdentInfosAsBase() =>
            JjLock.GetIdentInfosAsBase();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSsLocalLockNos() =>
            JjLock.GetSsLocalLockNos();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSsLocalLockSns() =>
            JjLock.GetSsLocalLockSns();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSsLocalLockNoAndSns() =>
            JjLock.GetSsLocalLockNoAndSns();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.IDictionary<string, string> GetSsLocalLocksNoAndSnsDict() =>
            JjLock.GetSsLocalLocksNoAndSnsDict();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillGenSsDict() =>
            JjLock.FillGenSsDict();

        /// <summary>
        /// Overload that takes a dictionary from the caller; it is passed through as is, with no
        /// null check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillGenSsDict(System.Collections.Generic.IDictionary<string, string> dict) =>
            JjLock.FillGenSsDict(dict);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSsSnByNo(string lockNo) =>
            JjLock.GetSsSnByNo(lockNo);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSsNoBySn(string sn) =>
            JjLock.GetSsNoBySn(sn);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSsLockKvs(string key, string valueKey) =>
            JjLock.GetSsLockKvs(key, valueKey);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.IEnumerable<MyIdentInfo> GetIdentInfos() =>
            JjLock.GetIdentInfos();

        /// <summary>
        /// The default of false applies here, so callers that omit isAddOther forward false to
        /// JjLock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.Dictionary<string, MyIdentInfo> GetIdentInfosEx(bool isAddOther = false) =>
            JjLock.GetIdentInfosEx(isAddOther);


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReInit() =>
            JjLock.ReInit();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CxUpdateIt() =>
            JjLock.CxUpdateIt();


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExistMainId()
        {
            // Wraps the blocking call so it can run on a task while this thread waits with a time
            // limit.
            Func<bool> fun = delegate ()
            {
                return JjLock.ExistMainId();
            };
            // The task is created unstarted and started explicitly, so it runs on the default
            // scheduler, normally a thread-pool thread.
            var t = new System.Threading.Tasks.Task<bool>(fun);
            var tokenSource = new System.Threading.CancellationTokenSource();
            t.Start();
            // Waits at most 50000 ms, that is 50 seconds; true means the task finished in time.
            // The token is new and not cancelled before this call, so only completion or the
            // timeout ends the wait. If JjLock.ExistMainId throws, Wait rethrows the error wrapped
            // in an AggregateException.
            bool b = t.Wait(50000, tokenSource.Token);
            if (b)
                return t.Result;
            else
                tokenSource.Cancel();
            // Reached only after a timeout. In that case the result is false, the same value a
            // completed call can return, so callers cannot tell the two cases apart.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint CheckMainIdError() =>
            JjLock.CheckMainIdError();


        /// <summary>
        /// Lock object used only by the MySafeJjLock getter.
        /// </summary>
        readonly static object syncRoot = new object();
        /// <summary>
        /// Created once when the type is initialized. The implicit public constructor still lets
        /// other code create separate instances, which behave the same because the wrappers hold no
        /// state.
        /// </summary>
        readonly static SafeJjLock instance = new SafeJjLock();
        /// <summary>
        /// Shared access point used by callers instead of constructing their own wrapper.
        /// </summary>
        public static SafeJjLock MySafeJjLock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Every read of the shared instance takes this lock, so concurrent callers pass
                // through the getter one at a time.
                lock (syncRoot)
                {
                    return instance;
                }
            }
        }
    }
}
