/*
 * Keeps process-wide caches of material libraries and of the ration, ration content, custom list
 * and listing databases, all created once by the static constructor. Init turns on database
 * caching and installs the Jj data accessors. It then loads the default material library into
 * DefRcj, the extra named libraries into the name-keyed dictionary, and the default equipment
 * library into DefXxj. GetMat serves lookups by library name and loads a missing library on first
 * use. GetRcj only returns libraries that are already loaded.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Data.Core.CommonUtility;
using RaldaZa.QD2013.Data.Core;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
    /// <summary>
    ///     管理工料机系统 圆裙机系统缓存
    /// </summary>
    public static class DataCenterCache
    {
        /// <summary>
        /// Library name that the RcjOf17 fallback loads when DefRcj is null.
        /// </summary>
        private const string Rcj17LibName = "RCJ17_LIB";

        /// <summary>
        /// Material caches keyed by library name with the default case-sensitive comparer.
        /// LoadRcjLibs fills it, and so does GetMat on the first use of a name.
        /// </summary>
        private static Dictionary<string, ClkCache> clks;
        /// <summary>
        ///     默认的人材机缓存
        /// </summary>
        public static ClkCache DefRcj;
        /// <summary>
        /// 默认的仪器设备数据缓存
        /// </summary>
        public static ClkCache DefXxj;
        /// <summary>
        ///     为了兼容17（不同的商数支持不同的定额库）
        /// </summary>
        private static ClkCache _rcjOf17;

        


        /// <summary>
        /// 方便获取定额数据
        /// </summary>
        public static RationDbCache RationDbCache;

        /// <summary>
        /// 方便获取定额内容数据
        /// </summary>
        public static RationContentDbCache RationContentDbCache;

        /// <summary>
        /// 方便获取自定义清单
        /// </summary>
        public static CustomRationDbCache CustomRationDbCache;

        /// <summary>
        /// 方便获取清单数据
        /// </summary>
        public static ListingDbCache ListingDbCache;

        static DataCenterCache()
        {
            DefRcj = new ClkCache();
            DefXxj = new ClkCache();
            _rcjOf17 = null;
            //兼容
            RationDbCache = new RationDbCache();
            RationContentDbCache = new RationContentDbCache();
            CustomRationDbCache = new CustomRationDbCache();
            ListingDbCache = new ListingDbCache();
            clks = new Dictionary<string, ClkCache>();
        }

        public static void Init()
        {
            BaseDbDal.isUseDbCache = true;
            //设置数据的存取方式
            JjUtils.JjData = new JjDataCache();
            JjUtils.Jj17Data = new Jj17DataCache();
            // The default library goes into DefRcj, not into clks. GetRcj with that name returns
            // null unless the name is also listed in one of the other settings.
            SetDefaultClkName(AppSetting.DefaultRcjLib);
            if (!string.IsNullOrEmpty(AppSetting.DefYlMmRcjLib))
            {
                LoadRcjLibs(AppSetting.DefYlMmRcjLib);
            }
            LoadRcjLibs(AppSetting.OtherDefaultRcjLib);
            LoadDefaultXxjLib(AppSetting.DefaultXxjk);
        }
        /// <summary>
        /// 方便其他方式设置 库的缓存
        /// </summary>
        /// <param name="name"></param>
        private static void LoadDefaultXxjLib(string name)
        {
            if (string.IsNullOrEmpty(name))
            { return; }
            var library = (BaseLibrary)QdDataCenter.GetLibrary(name);

            // An unknown name leaves DefXxj empty, and no error is raised.
            if (library != null)
            {

                DefXxj.LoadLib(library.Path);

            }
        }

        private static void LoadRcjLibs(string names)
        {
            if (string.IsNullOrEmpty(names))
            { return; }
            // Names may be separated by commas or semicolons. For example, "A;B,A" stores A and B;
            // the second A is loaded too, but the duplicate check drops it and the first cache is
            // kept.
            string[] sa = names.Split(',', ';');
            for (int i = 0; i < sa.Length; i++)
            {
                string name = sa[i];
                var library = (BaseLibrary)QdDataCenter.GetLibrary(name);
                if (library != null)
                {
                    var cache = new ClkCache();
                    cache.LoadLib(library.Path);
                    if (!clks.ContainsKey(name))
                    {
                        clks.Add(name, cache);
                    }
                }
            }
        }


        /// <summary>
        /// 设置默认缓存人材机
        /// </summary>
        /// <param name="name"></param>
        public static void SetDefaultClkName(string name)
        {
            if (string.IsNullOrEmpty(name))
            { return; }
            var library = (BaseLibrary)QdDataCenter.GetLibrary(name);
            if (library != null)
            {
                // Loads into the existing DefRcj object rather than replacing it, so references to
                // DefRcj taken earlier see the loaded data.
                DefRcj.LoadLib(library.Path);
            }
        }


        /// <summary>
        /// 获取材料数据
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="jjkmc"></param>
        /// <returns></returns>
        public static IMaterialData GetMat(string bh, string jjkmc)
        {
            BaseLibrary library;
            ClkCache cache;
            if (string.IsNullOrEmpty(jjkmc))
            { return null; }
            // Names already present are served straight from the dictionary. Otherwise the library
            // is looked up, loaded once and kept.
            if (clks.ContainsKey(jjkmc))
            {
                return clks[jjkmc].GetMat(bh);
            }
            else
            {
                library = (BaseLibrary)QdDataCenter.GetLibrary(jjkmc);
                // An unknown library is not recorded, so each later call with that name repeats
                // the lookup and returns null again.
                if (library == null)
                 { return null; }
                cache = new ClkCache();
                cache.LoadLib(library.Path);
                clks.Add(jjkmc, cache);
                return cache.GetMat(bh);
            }
        }
        /// <summary>
        /// 根据名字获取缓存库，在没有取到的情况下会返回null
        /// </summary>
        /// <param name="jjkmc"></param>
        /// <returns></returns>
        public static ClkCache GetRcj(string jjkmc)
        {
            // Unlike GetMat, this never loads a library, so a name not yet loaded gives null.
            if (!string.IsNullOrEmpty(jjkmc) && clks.ContainsKey(jjkmc))
            { return clks[jjkmc]; }
            return null;
        }

        /// <summary>
        ///     为了兼容17而创建
        /// </summary>
        public static ClkCache RcjOf17
        {
            get
            {
                // The static constructor sets DefRcj, so the 17 library is used only if something
                // sets DefRcj to null.
                if (DefRcj != null)
                { return DefRcj; }
                if (_rcjOf17 == null)
                {
                    // The cache is created and kept even if RCJ17_LIB is not found. A missing
                    // library therefore yields an empty cache that is not retried.
                    _rcjOf17 = new ClkCache();
                    var library = (BaseLibrary)QdDataCenter.GetLibrary(Rcj17LibName);
                    if (library != null)
                    {
                        _rcjOf17.LoadLib(library.Path);
                    }
                }
                return _rcjOf17;
            }
        }

    }
}
