using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.Data.Core.Material;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Extension;
using System.Data;
using RaldaZa.QD2013.DataCenter.DataCache;
using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.DataProcess
{
    /// <summary>
    /// 数据提供者，主要是提供定额、清单库、特征、工作内容库等全局数据的获取及缓存化
    /// </summary>
    public class DataProvider : IDataProvider
    {
        /// <summary>
        /// 定额数据库所在的省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 定额数据库名称
        /// </summary>
        public string Ration { get; set; }

        /// <summary>
        /// 设置默认参数
        /// </summary>
        /// <param name="pProvince">省</param>
        /// <param name="pRation">定额库名称</param>
        public void SetDefaultParams(string pProvince, string pRation)
        {
            this.Province = pProvince;
            this.Ration = pRation;
            // The default material library name comes from the ration library name. Call this
            // before any lookup that depends on that default.
            DataCenterCache.SetDefaultClkName(QdDataCenter.GetDefRationMatName(this.Ration));
        }

        #region IDataProvider 成员

        /// <summary>
        /// 通过定额编码获取定额实体/请优先使用GetRationByBh，除非定额编码不唯一
        /// </summary>
        /// <param name="pProvince">省份</param>
        /// <param name="pRation">定额数据库名称</param>
        /// <param name="pBh">编码</param>
        /// <param name="pFindInOtherDb">如果在指定省份和定额库中找不到是否在其他省份和定额库中查找</param>
        /// <returns></returns>
        public List<RationData> GetFullRation(string pProvince, string pRation, string pBh, bool pFindInOtherDb = false)
        {
            return GetRationData(pRation, pBh, pFindInOtherDb);
        }

        public List<RationData> GetRationByBhBm(string pProvince, string pRation, string pBh, bool pFindInOtherDb = false)
        {
            return GetRationDataByBhBm(pRation, pBh, pFindInOtherDb);
        }

        /// <summary>
        /// 通过定额编码获取定额实体/请优先使用GetRationByBh，除非定额编码不唯一
        /// </summary>
        /// <param name="pBh">编码</param>
        /// <param name="pFindInOtherDb">如果在指定省份和定额库中找不到是否在其他省份和定额库中查找</param>
        /// <returns></returns>
        public List<RationData> GetFullRation(string pBh, bool pFindInOtherDb = false)
        {
            return GetRationData(Ration, pBh, pFindInOtherDb);
        }

        public List<RationData> GetRationByBhBm(string pBh, bool pFindInOtherDb = false)
        {
            return GetRationDataByBhBm(Ration, pBh, pFindInOtherDb);
        }

        /// <summary>
        /// 通过定额名称获取完整的定额信息/请优先使用GetRationByMc，除非定额名称不唯一
        /// </summary>
        /// <param name="mc"></param>
        /// <param name="pFindInOtherDb"></param>
        /// <returns></returns>
        public List<RationData> GetFullRationByMc(string mc, bool pFindInOtherDb = false)
        {
            RationNavigationManager navhl = new RationNavigationManager(Ration);

            return navhl.GetRationDataByMc(mc, pFindInOtherDb);
        }

        /// <summary>
        /// 通过编码获取完整的与工计算信息
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="pFindInOtherDb"></param>
        /// <returns></returns>
        public List<RationData> GetFullYzgjDataByBh(string bh, bool pFindInOtherDb = false)
        {
            RationNavigationManager navhl = new RationNavigationManager(Ration);

            return navhl.GetYzgjItems(bh, pFindInOtherDb);
        }

        /// <summary>
        /// 通过编码在指定定额库中获取与工计算信息
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="pFindInOtherDb"></param>
        /// <returns></returns>
        public List<XmItem> GetYzgjDataByBh(string bh, bool pFindInOtherDb = false)
        {
            var dataList = GetFullYzgjDataByBh(bh, pFindInOtherDb);
            // Null is returned both when nothing is found and when the list is empty, never an
            // empty list.
            if (dataList != null && dataList.Count > 0)
            {
                var list = new List<XmItem>();
                foreach (var data in dataList)
                {
                    XmItem item = new XmItem();
                    DataConvertUtils.Data2Yzgj(data, item);
                    list.Add(item);
                }

                return list;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过编码获取与工计算的名称
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="pFindInOtherDb"></param>
        /// <returns></returns>
        public string GetYzgjMcByBh(string bh, bool pFindInOtherDb = false)
        {
            var list = GetFullYzgjDataByBh(bh, pFindInOtherDb);
            if (list != null && list.Count > 0)
            {
                // Only the first record's name is used when a code matches several records.
                return list[0].MC;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过定额编码在指定定额库中查找
        /// </summary>
        /// <param name="debh">编码</param>
        /// <param name="pFindInOtherDb">如果在指定省份和定额库中找不到是否在其他省份和定额库中查找</param>
        /// <returns></returns>
        public List<XmItem> GetRation(string debh, bool pFindInOtherDb = false)
        {
            List<RationData> dataList = GetFullRation(debh, pFindInOtherDb);
            if (dataList != null && dataList.Count > 0)
            {
                // Null is returned for an empty result, never an empty list, so callers must check
                // for null.
                return dataList.Select(DataConvertUtils.Data2DeItem).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过定额名称查询定额/模糊查询
        /// </summary>
        /// <param name="mc"></param>
        /// <param name="pFindInOtherDb"></param>
        /// <returns></returns>
        public List<XmItem> GetRationByMc(string mc, bool pFindInOtherDb = false)
        {
            List<RationData> dataList = GetFullRationByMc(mc, pFindInOtherDb);
            if (dataList != null && dataList.Count > 0)
            {
                return dataList.Select(DataConvertUtils.Data2DeItem).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过编码在指定清单库中查询完整的清单实体，编码为空时返回null
        /// </summary>
        /// <param name="pBh"></param>
        /// <param name="listingName"></param>
        /// <returns></returns>
        public XmItem GetQd(string pBh, string listingName)
        {
            // A null or empty code returns null before any library is opened.
            if (string.IsNullOrEmpty(pBh))
            {
                return null;
            }

            ListingData qdData = new ListingNavigationManager(listingName).GetFullQd(pBh);

            if (qdData == null)
            {
                return null;
            }

            XmItem qd = DataConvertUtils.Data2QdItem(qdData);

            // The converted item's features and work contents are replaced, not added to. Only
            // each entry's name is carried over.
            qd.XmTz.XmTzItems.Clear();
            foreach (var shtzData in qdData.Xmtz)
            {
                var shtz = new XmTzItem();
                shtz.MC = shtzData.MC;
                qd.XmTz.XmTzItems.Add(shtz);
            }

            qd.GZNRS.GzNrItems.Clear();
            foreach (var gzNrData in qdData.GZNRS)
            {
                var gzNr = new GzNrItem();
                gzNr.MC = gzNrData.MC;
                qd.GZNRS.GzNrItems.Add(gzNr);
            }

            return qd;
        }

        /// <param name="pMc"></param>
        /// <param name="listingName"></param>
        /// <returns></returns>
        public XmItem GetQdByMc(string pMc, string listingName)
        {
            if (string.IsNullOrEmpty(pMc))
            {
                return null;
            }

            ListingData qdData = new ListingNavigationManager(listingName).GetListingDataByMc(pMc);

            if (qdData == null)
            {
                return null;
            }

            XmItem qd = DataConvertUtils.Data2QdItem(qdData);

            // Same replacement as in GetQd. Only the names are copied.
            qd.XmTz.XmTzItems.Clear();
            foreach (var shtzData in qdData.Xmtz)
            {
                var shtz = new XmTzItem();
                shtz.MC = shtzData.MC;
                qd.XmTz.XmTzItems.Add(shtz);
            }

            qd.GZNRS.GzNrItems.Clear();
            foreach (var gzNrData in qdData.GZNRS)
            {
                var gzNr = new GzNrItem();
                gzNr.MC = gzNrData.MC;
                qd.GZNRS.GzNrItems.Add(gzNr);
            }

            return qd;
        }

        /// <summary>
        /// 通过编码在指定清单库中查找清单，找不到时再按定额编码查找第一条定额；编码或清单库名称为空时返回null
        /// </summary>
        /// <param name="pBh">编码</param>
        /// <param name="listtingName">清单库名称</param>
        /// <returns></returns>
        public XmItem GetXm(string pBh, string listtingName)
        {
            XmItem item = null;
            if (string.IsNullOrEmpty(pBh))
            {
                return null;
            }

            if (string.IsNullOrEmpty(listtingName))
            {
                return null;
            }

            // The listing library is tried first. The ration lookup afterwards always searches
            // other libraries too.
            item = GetQd(pBh, listtingName);
            if (item != null)
            {
                return item;
            }

            var result = GetRation(pBh, true);
            if (result == null)
            {
                return item;
            }

            // When the ration code matches several items, only the first one is returned.
            item = result.FirstOrDefault();

            return item;
        }

        /// <summary>
        /// 通过清单编码查询获取完整的清单实体
        /// </summary>
        public ListingData GetFullQd(string listingName, string pBh)
        {
            // An empty code returns null without opening the library.
            if (string.IsNullOrEmpty(pBh))
            {
                return null;
            }

            return new ListingNavigationManager(listingName).GetFullQd(pBh);
        }

        public ListingData GetFullListByCustomCondition(string listingName, string condition)
        {
            // An empty condition returns null without running any query.
            if (string.IsNullOrEmpty(condition))
            {
                return null;
            }

            return new ListingNavigationManager(listingName).GetFullListByCustomCondition(condition);
        }

        /// <summary>
        /// 通过材料编码从指定定额库中获取完整的材料信息
        /// </summary>
        /// <param name="province">省份</param>
        /// <param name="clkMc">定额库</param>
        /// <param name="pBh">材料编码</param>
        /// <returns></returns>
        public IMaterialData GetFullMaterial(string province, string clkMc, string pBh)
        {
            IMaterialData data = null;

            if (string.IsNullOrEmpty(pBh))
            {
                return null;
            }

            // The pricing-data source is checked first, with an empty second argument. A hit there
            // returns at once and skips the library lookup.
            data = JjUtils.JjData.GetMaterialData(pBh, "");
            if (data != null)
            {
                return data;
            }

            // The manager is built from the Province property.
            MaterialNavigationManager md = new MaterialNavigationManager(Province);

            var table = md.GetMaterialData(clkMc, pBh);

            // Only the first matching row is used. Its child parts are then loaded into the
            // material's list by code.
            if (table != null && table.Rows.Count >= 1)
            {
                data = DatUtils.DataRow2MaterialData(table.Rows[0]);
                DatUtils.DataTable2MaterialData(md.GetMaterialPartData(clkMc, pBh), data.GetMaterials());
                return data;
            }

            return null;
        }

        /// <summary>
        /// 通过材料编码从自定义材料库中查找
        /// </summary>
        /// <param name="pBh"></param>
        /// <returns></returns>
        public IMaterialData GetCustomMaterial(string pBh)
        {
            MaterialData data = null;

            //查询自定义材料库
            MaterialNavigationManager md = new MaterialNavigationManager();
            // Find returns the first material with this code. Any later duplicates are ignored.
            var cl = md.GetCustomCl().Find(e => e.CLBH == pBh);

            if (cl == null)
            {
                return null;
            }
            else
            {
                data = MaterialDataFactory(cl);
            }

            // Child materials are linked by ParentID to the parent's ID, not by code.
            var list = md.GetCustomClZc().FindAll(e => e.ParentID == data.ID);

            foreach (var clzc in list)
            {
                var dataZc = MaterialDataFactory(clzc);
                data.Materials.Add(dataZc);
            }

            return data;
        }

        private MaterialData MaterialDataFactory(
            RaldaZa.QD2013.Data.Core.Material.Model.CustomCLB a)
        {
            MaterialData data = new MaterialData();
            data.ID = a.ID;
            data.BH = a.CLBH;
            data.LB = a.LBMC;
            data.MC = a.CLMC;
            data.GG = a.CLGG;
            data.DW = a.CLDW;
            // A price that is missing or will not parse becomes 0 instead of raising an error.
            double td2 = 0;
            double.TryParse(a.CLDJ.ToStr(), out td2);
            data.DJ = td2;
            return data;
        }

        private MaterialData MaterialDataFactory(
            RaldaZa.QD2013.Data.Core.Material.Model.CustomCLZC a)
        {
            MaterialData data = new MaterialData();
            data.ID = a.ID;
            data.BH = a.CLBH;
            data.LB = a.CLLB;
            data.MC = a.CLMC;
            data.GG = a.CLGG;
            data.DW = a.CLDW;
            double td2 = 0;
            double.TryParse(a.CLDJ.ToStr(), out td2);
            data.DJ = td2;
            return data;
        }

        /// <summary>
        /// A missing column gives an empty string, not an exception. A DBNull value also turns into
        /// an empty string.
        /// </summary>
        string GetColumnValue(DataRow row, string columnName)
        {
            string result = string.Empty;
            if (row.Table.Columns.Contains(columnName))
            {
                result = row[columnName].ToString();
            }

            return result;
        }

        /// <summary>
        /// 用数据行填充统计一级材料
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c">是否包含下级材料</param>
        void FillTongHsMaterial(TongHsMaterial a, DataRow b, bool c = false)
        {
            a.MC = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1582));

            a.BH = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1558));

            a.GG = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1630));

            a.DW = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1606));

            a.LB = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2296));

            a.SORT = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155904));

            // The child flag only chooses between two fixed state values. The province check below
            // runs afterwards, and for that project type it overrides either value with an empty
            // string.
            if (c)
            {
                a.ContainChildrenState = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155926);
            }
            else
            {
                a.ContainChildrenState = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155916);
            }

            if (AppSetting.IsYunNanSheng20Project())
            {
                a.ContainChildrenState = "";
            }
        }

        /// <summary>
        /// 用数据行填充换算一级材料
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        void FillSjHsMaterial(SjHsMaterial a, DataRow b)
        {
            // MCGG is the name and the spec joined by a fixed separator. If both columns are
            // missing, it holds only the separator.
            a.MCGG = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1582))
                     + sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(7094)
                     + GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1630));

            a.BH = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1558));

            a.DW = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1606));

            a.MC = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1582));

            a.GG = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1630));

            a.DJ = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(1654));

            // The sort column goes through ToInteger, not through the SORT string that the
            // statistics list uses.
            a.Sort = GetColumnValue(b, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8262)).ToInteger();
        }

        #endregion

        #region 新增方法(2014.12.30)

        #region (定额获取/编码获取/名称获取)

#if SECOND_COPY
        /// <summary>
        /// 根据定额库、编码数组、定额名称数组查找符合条件的所有定额，根据编码和名称获取每一条定额对应的数据信息（不含构成要素，不分页，执行效率高，专用于算量）
        /// </summary>
        /// <param name="ration">指定的定额库</param>
        /// <param name="bhArray">定额编码数组</param>
        /// <param name="mcArray">定额名称数组</param>
        /// <param name="logic">查询逻辑，and或者or</param>
        /// <returns>返回定额列表，如果不存在则返回空列表，不返回null</returns>
        public List<RationData> GetRationDataByBhAndMc(string ration, string[] bhArray, string[] mcArray,
            string logic = "and")
        {
            return DeBmUtils.GetRationData(DynamicDbProvider.Instance.Factory, ration, bhArray, mcArray, logic);
        }
#endif

        /// <summary>
        /// 根据指定的定额库和编码获取ration数据（完整的信息，包括pp指标明细，定额工程量明细等等，有缓存）
        /// </summary>
        /// <param name="ration">定额库</param>
        /// <param name="bh">编码</param>
        /// <param name="isFindInOtherDb">在指定的定额库中找不到时是否在其他省份其他定额里查找</param>
        /// <returns></returns>
        public List<RationData> GetRationData(string ration, string bh, bool isFindInOtherDb = false)
        {
            if (string.IsNullOrEmpty(bh))
            {
                return null;
            }

            // The key uses the library name as the caller passed it, before the remapping below,
            // so later calls with the same arguments hit the cache without remapping again.
            // Because the dictionary ignores case, "A_1" and "a_1" share one entry.
            var key = $"{ration}_{bh}";
            List<RationData> data;

            // GetRationDataByBhBm writes to this same cache under keys with their own prefix, so an
            // entry stored by one method is not served by the other. The cached list itself is
            // returned, so changes a caller makes to it are seen by every later caller.
            if (rationDataCache.TryGetValue(key, out data))
            {
                return data;
            }

            // The library is re-resolved from the code only when the current province differs from
            // this one fixed value. For that province the library passed in is used as it is.
            if (AppSetting.CurProvince != sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155954))
            {
                ration = DeBmUtils.GetRationByBh(bh, ration);
            }

            RationNavigationManager navManager = new RationNavigationManager(ration);

            data = navManager.GetRationData(bh, isFindInOtherDb);
            // A null result is not cached, so a code that is not found is queried again on every
            // call. An empty list is cached and served from then on.
            if (data != null)
            {
                rationDataCache.Add(key, data);
            }

            return data;
        }

        /// <summary>
        /// 根据指定的定额库和编码或定额名称获取ration数据
        /// </summary>
        /// <param name="ration">定额库</param>
        /// <param name="bh">编码、名称</param>
        /// <param name="isFindInOtherDb">在指定的定额库中找不到时是否在其他省份其他定额里查找</param>
        /// <returns></returns>
        public List<RationData> GetRationDataByBhBm(string ration, string bh, bool isFindInOtherDb = false)
        {
            if (string.IsNullOrEmpty(bh))
            {
                return null;
            }

            var key = $"\u0001BhBm_{ration}_{bh}";
            List<RationData> data;

            // On a cache hit, each cached ration has its materials passed through ReplaceRgfzc
            // again before it is returned. This step runs on every hit, not only the first time.
            if (rationDataCache.TryGetValue(key, out data))
            {
                List<RationData> rations = data;
                if (rations.Count > 0)
                {
                    // This manager is built from the library name as passed, not from the one
                    // resolved from the code further down.
                    RationNavigationManager navManager = new RationNavigationManager(ration);
                    foreach (RationData d in rations)
                    {
                        if (navManager != null)
                        {
                            navManager.ReplaceRgfzc(d.ID.ToStr(), d.Materials);
                        }
                    }
                }

                return rations;
            }

            // Unlike GetRationData, this method always re-resolves the library from the code,
            // whatever the current province is.
            ration = DeBmUtils.GetRationByBh(bh, ration);

            RationNavigationManager navhl = new RationNavigationManager(ration);
            data = navhl.GetRationDataByBhBm(bh, isFindInOtherDb);

            if (data != null)
            {
                rationDataCache.Add(key, data);
            }

            return data;
        }

        public List<RationData> GetRationInfoByBh(string pRation, string pRationBh, out string pSpecialtyName)
        {
            pRation = DeBmUtils.GetRationByBh(pRationBh, pRation);

            RationNavigationManager navhl = new RationNavigationManager(pRation);

            return navhl.GetRationInfoByBh(pRationBh, out pSpecialtyName);
        }

        #endregion

        #region (清单、定额库、工料机、措施费)库管理(枚举、转换、存储)

        /// <summary>
        /// 存储定额材料到自定义材料库中
        /// </summary>
        /// <param name="pMaterials"></param>
        /// <returns></returns>
        public bool StoreToCustomMaterialLib(List<HLItem> pMaterials)
        {
            var hl = new MaterialNavigationManager();
            // The 1 passed here and the -1 and 1 passed for rations are handed on unchanged to the
            // manager.
            return hl.InsertMaterialData(pMaterials, 1);
        }

        /// <summary>
        /// 存储定额子目到自定义定额库中
        /// </summary>
        /// <param name="pRations"></param>
        /// <returns></returns>
        public bool StoreToCustomRationLib(List<XmItem> pRations)
        {
            //存入到用户自定义定额库
            var hl = new RationNavigationManager();
            return hl.InsertRations(pRations, -1, 1);
        }

        #endregion

        #region (统计一级、换算一级)

        /// <summary>
        /// Codes are compared in their padded form only when both match the series pattern.
        /// Otherwise the raw strings are compared, so a mixed pair falls back to plain text order.
        /// string.Compare uses the current culture.
        /// </summary>
        private int CompareTongHsMaterialByBh(TongHsMaterial a, TongHsMaterial b)
        {
            var aBHStr = (string)a.BH;
            var bBHStr = (string)b.BH;

            var aFormattedBh = "";
            var bFormattedBh = "";
            if (TryFormatSeriesBh(aBHStr, ref aFormattedBh) && TryFormatSeriesBh(bBHStr, ref bFormattedBh))
            {
                aBHStr = aFormattedBh;
                bBHStr = bFormattedBh;
            }

            return string.Compare(aBHStr, bBHStr);
        }

        /// <summary>
        /// Each numeric part is left-padded to four digits, so "12" becomes "0012" and sorts after
        /// "0009" instead of before it. Parts longer than four digits are not cut, so they still
        /// compare as text. If there is no match, the out value is left untouched and false is
        /// returned.
        /// </summary>
        private bool TryFormatSeriesBh(string a, ref string b)
        {
            if (string.IsNullOrEmpty(a))
            {
                return false;
            }

            // The pattern is compiled again on every call, and every comparison during a sort
            // calls this method twice.
            var regex = new Regex(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155986));
            if (!regex.IsMatch(a))
            {
                return false;
            }

            var match = regex.Match(a);
            var pre = match.Groups[sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(156060)].ToString();
            var aft = match.Groups[sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(156068)].ToString();
            var m3 = match.Groups[sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(62766)].ToString();

            b = string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(36030), pre, aft.PadLeft(4, '0'),
                m3.PadLeft(4, '0'));

            return true;
        }

        /// <summary>
        /// 统计一级
        /// </summary>
        /// <param name="province"></param>
        /// <param name="clkMc"></param>
        /// <param name="pConditions"></param>
        /// <returns></returns>
        public List<TongHsMaterial> GetTongHsMaterialList(string province, string clkMc, string pConditions)
        {
            var list = new List<TongHsMaterial>();

            // An empty condition returns an empty list, never null. The same holds when the query
            // returns no rows.
            if (string.IsNullOrEmpty(pConditions))
            {
                return list;
            }

            // ReSharper disable once SuspiciousTypeConversion.Global
            var md = new MaterialNavigationManager(province);

            var table = md.GetMaterialConvetData(clkMc, pConditions);

            if (table == null || table.Rows.Count < 1)
            {
                return list;
            }

            var rows = table.Rows;
            try
            {
                // Each item is added before it is filled. If a row throws, that half-filled item
                // stays in the list, the loop stops, and the rows already read are still returned
                // without error.
                for (var i = 0; i < rows.Count; i++)
                {
                    TongHsMaterial mate = new TongHsMaterial();
                    list.Add(mate);
                    // This runs one extra query per row to see whether the material has child
                    // parts. An empty or null result marks the material as having none.
                    DataRowCollection rows2 = md.GetMaterialPartData(GetColumnValue(rows[i], "BH"))?.Rows;
                    FillTongHsMaterial(mate, rows[i], rows2 != null ? rows2.Count > 0 : false);
                }
            }
            catch
            {
            }

            // List.Sort is not stable. The LINQ OrderBy below is stable, though, so rows with the
            // same SORT value keep this code order. A missing SORT value counts as 0, so those
            // rows sort together with rows whose SORT is 0.
            list.Sort(CompareTongHsMaterialByBh);

            return list.OrderBy(e => e.SORT.IsNotNullOrEmpty() ? e.SORT.ToInt() : 0).ToList();
        }

        /// <summary>
        /// 换算一级
        /// </summary>
        /// <param name="pConditions"></param>
        /// <returns></returns>
        public List<SjHsMaterial> GetSjHsMaterialList(string pConditions)
        {
            List<SjHsMaterial> list = new List<SjHsMaterial>();

            // An empty condition or no matching rows gives an empty list, never null.
            if (string.IsNullOrEmpty(pConditions))
            {
                return list;
            }
            MaterialNavigationManager md = new MaterialNavigationManager(Province, Ration);

            var table = md.GetMaterialData2(pConditions);

            if (table == null || table.Rows.Count < 1)
            {
                return list;
            }

            var rows = table.Rows;
            try
            {
                // Any exception ends the loop silently, and only the items filled before it are
                // returned.
                for (var i = 0; i < rows.Count; i++)
                {
                    var mate = new SjHsMaterial();
                    FillSjHsMaterial(mate, rows[i]);
                    list.Add(mate);
                }
            }
            catch
            {
            }

            return list;
        }

        /// <summary>
        /// 函数
        /// </summary>
        /// <param name="pBhList"></param>
        /// <param name="pTongHsMaterialList"></param>
        /// <returns></returns>
        public bool TongExists(string pBhList, out List<TongHsMaterial> pTongHsMaterialList)
        {
            pTongHsMaterialList = new List<TongHsMaterial>();
            var result = false;

            // An empty code list returns false with an empty out list, without running any query.
            if (string.IsNullOrEmpty(pBhList))
            {
                return result;
            }

            var md = new MaterialNavigationManager(Province, Ration);

            // The code list is wrapped between two fixed fragments to build the condition. The
            // caller supplies the inner part exactly as the query expects it.
            var table = md.GetMaterialConvetData(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155964) +
                                                 pBhList + sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(758));

            if (table == null)
            {
                return result;
            }

            if (table.Rows.Count < 1)
            {
                return result;
            }

            var rows = table.Rows;
            try
            {
                for (var i = 0; i < rows.Count; i++)
                {
                    var mate = new TongHsMaterial();
                    pTongHsMaterialList.Add(mate);
                    FillTongHsMaterial(mate, rows[i]);
                }

                // True means at least one row was returned and all of them were filled. On an
                // exception the result is false, but the out list still holds the items added so
                // far.
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 统计一级（材料库中用选定省份和选定的定额库，Province和Ration为选定的省份和定额库）
        /// </summary>
        /// <param name="pConditions"></param>
        /// <returns></returns>
        public List<TongHsMaterial> GetTongHsMaterialList(string pConditions)
        {
            var list = new List<TongHsMaterial>();

            if (string.IsNullOrEmpty(pConditions))
            {
                return list;
            }

            var md = new MaterialNavigationManager(Province, Ration);

            var table = md.GetMaterialConvetData(pConditions);

            if (table == null || table.Rows.Count < 1)
            {
                return list;
            }

            var rows = table.Rows;
            try
            {
                // The same partial-list behaviour applies here: the first row that throws ends the
                // loop, and no error is reported.
                for (var i = 0; i < rows.Count; i++)
                {
                    var mate = new TongHsMaterial();
                    list.Add(mate);
                    FillTongHsMaterial(mate, rows[i]);
                }
            }
            catch
            {
            }

            return list;
        }

        #endregion

        #endregion

        private readonly Dictionary<string, List<RationData>> rationDataCache;

        public DataProvider()
        {
            // Ration codes are matched here without regard to case. Entries are never removed, so
            // the cache lasts as long as this instance.
            this.rationDataCache =
                new Dictionary<string, List<RationData>>(StringComparer.OrdinalIgnoreCase);
        }
    }
}
