/*
 * Static helpers for the new-project guide form. They rank base-library items by a configured
 * display order and check them against the current configuration's Qdk list. They run file
 * adjustments on an Fxgc's fee tables, turn price files into InfoPrice entries and period strings,
 * and filter templates. Only IsInQdk reads shared state (DefaultUserConfigUtils.Qdk); the other
 * methods depend only on their arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using System.IO;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm;
    using RaldaZa.QD2013.TemplateCenter;
    using System.Text.RegularExpressions;

    public partial class NewProjectGuideFrm0 : Form
    {
        #region 方法

        /// <summary>
        /// 取得基础数据项在显示顺序中的位置，不在顺序表中的排在最后
        /// </summary>
        private static int GetRank(List<string> orderlist, BaseLibrary p)
        {
            // An unlisted name gets orderlist.Count, so it sorts after every listed one. For
            // example, with three names in the list, an unknown item ranks 3.
            return orderlist.IndexOf(p.DataName) == -1 ? orderlist.Count : orderlist.IndexOf(p.DataName);
        }

        /// <summary>
        /// 当前工程配置中是否包含该基础数据项
        /// </summary>
        private static bool IsInQdk(BaseLibrary qd)
        {
            return DefaultUserConfigUtils.Qdk.ContainValue(qd.DataName);
        }

        /// <summary>
        /// 工程概况项的名称是否与给定名称相同（不区分大小写）
        /// </summary>
        private static bool IsGcgkItemNamed(GcgkItem g, string name)
        {
            // Both sides are lowered with the current culture before comparing; a null Name
            // throws.
            return g.Name.ToLower() == name.ToLower();
        }

        #endregion

        #region 文件调整

        /// <summary>
        /// 以措施费表和综合单价表对分项工程进行文件调整
        /// </summary>
        private static void PerformWjtzForFxgc(Fxgc A_iFxgc)
        {
            // Both fee tables and the Fxgc itself (as GcMl) go into one set, so a single
            // PerformWjtzForCsFy call adjusts them together. The two methods below pass one table
            // each instead.
            ZhWjTzDxSet A_ZhWjTzDxFYSet = new ZhWjTzDxSet();
            A_ZhWjTzDxFYSet.FyTable = A_iFxgc.FyTables.FyCs();
            A_ZhWjTzDxFYSet.ZhdjFyTable = A_iFxgc.FyTables.Zhdj();
            A_ZhWjTzDxFYSet.GcMl = A_iFxgc;
            WjtzHelper.PerformWjtzForCsFy(A_ZhWjTzDxFYSet);
        }

        /// <summary>
        /// 对分项工程的措施费表进行文件调整
        /// </summary>
        private static void PerformWjtzForFyCs(Fxgc A_iFxgc)
        {
            WjtzHelper.PerformWjtzForCsFy(A_iFxgc.FyTables.FyCs());
        }

        /// <summary>
        /// 对分项工程的综合单价表进行文件调整
        /// </summary>
        private static void PerformWjtzForZhdj(Fxgc A_iFxgc)
        {
            WjtzHelper.PerformWjtzForCsFy(A_iFxgc.FyTables.Zhdj());
        }

        #endregion

        #region 市场信息价

        /// <summary>
        /// 由信息价文件生成信息价列表
        /// </summary>
        private static IEnumerable<InfoPrice> GetInfoPrices(IEnumerable<string> files)
        {
            // Evaluation is deferred until enumerated. Name is the bare file name, so "C:\p\a.xls"
            // gives Name "a" and keeps the full path in Path.
            return files
                .Select(t => new { t, fileName = Path.GetFileNameWithoutExtension(t) })
                .Select(a => new InfoPrice() { Name = a.fileName, Path = a.t });
        }

        /// <summary>
        /// 由信息价文件名取得所有期数
        /// </summary>
        private static IEnumerable<string> GetJxtbYears(IEnumerable<string> files, string yearPattern)
        {
            return files
                .Select(t => new { t, fileName = Path.GetFileNameWithoutExtension(t) })
                .Select(a => new InfoPrice() { Name = a.fileName, Path = a.t })
                .Where(price => !string.IsNullOrEmpty(price.Name))
                .Select(price => Regex.Match(price.Name, yearPattern).Value)
                .Where(jxtbyear => !string.IsNullOrEmpty(jxtbyear));
        }

        /// <summary>
        /// 信息价是否属于该县（市、区）
        /// </summary>
        private static bool IsInfoPriceOfCounty(InfoPrice p, string countyWithoutEndChar)
        {
            // This is a culture-sensitive prefix test, so any name beginning with the given text
            // counts.
            return p.Name.StartsWith(countyWithoutEndChar);
        }

        #endregion

        #region 模板

        /// <summary>
        /// 模板的专业相同，且计价模式、计税方式相同或未指定
        /// </summary>
        private static bool IsTemplateMatched(TemplateInfoItem p, string ration, string jjlx, string jsfs)
        {
            // The specialty must match exactly, while an empty PriceModel or PayTaxMode on the
            // template acts as a wildcard. For example, a template with PriceModel "" passes for
            // any jjlx.
            if (p.SpecialtyName != ration)
            {
                return false;
            }

            if (p.PriceModel != jjlx && !string.IsNullOrEmpty(p.PriceModel))
            {
                return false;
            }

            return p.PayTaxMode == jsfs || string.IsNullOrEmpty(p.PayTaxMode);
        }

        #endregion
    }
}
