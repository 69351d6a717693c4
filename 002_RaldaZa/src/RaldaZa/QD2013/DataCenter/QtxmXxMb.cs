/*
 * Appends the rate items of a stored rate table, found by its code, to a target `FyTable`. Each
 * stored rate item becomes a numbered fee item, with quantity, expression and factor filled from
 * named input items. For three specific table codes, it also copies the `SQ` and `KZJ` totals from
 * a matching item in an old table.
 */
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.DataCenter.TemplateCenter.定制费用;
namespace RaldaZa.QD2013.DataCenter
{
    public class QtxmXxMb
    {
        private QtxmXxTables _QtxmXxTables;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <returns></returns>
        public QtxmXxMb()
        {
            _QtxmXxTables=new QtxmXxTables();

        }

        /// <summary>
        /// QtxmXxTables
        /// </summary>
        public QtxmXxTables QtxmXxTables
        {
            get { return _QtxmXxTables; }
            set { _QtxmXxTables = value; }
        }

        /// <summary>
        /// 是否有单价表,根据单价表编码
        /// </summary>
        /// <param name="bl">单价表编码</param>
        /// <returns>是否存在</returns>
        public bool HaveTableByBl(string bl)
        {
            // The lookup runs before the empty check, so a null or empty code always gives false,
            // even if a stored table has that code.
            return QtxmXxTables.Any(x=>x.Bl==bl) && !string.IsNullOrEmpty(bl);
        }

        /// <summary>
        /// 判断单价表转换库中是否已经转换改单价表,根据单价表名称
        /// </summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public bool HaveTableByMc(string mc)
        {
            return QtxmXxTables.Any(x => x.Mc == mc) && !string.IsNullOrEmpty(mc);
        }

        /// <summary>
        /// 重铸一个单价表
        /// </summary>
        /// <returns></returns>
        public bool ResetFyTable(FyTable fyTable, string bl, string parentbh = null, FyTable oldfyTable = null, string mbid = ""
            )
        {
            #region 结果
            // An unknown code returns false and leaves `fyTable` untouched; otherwise items are
            // appended to whatever `FyItems` already holds.
            if (!HaveTableByBl(bl)) return false;
            var table = QtxmXxTables.First(x => x.Bl == bl);
            if (!string.IsNullOrEmpty(parentbh))
            {
                // Numbering example: parentbh "2." becomes "2.1.", so items are numbered "2.1.1",
                // "2.1.2"; with no parentbh they are "1", "2".
                parentbh = parentbh + "1.";
            }
            int iNo = 1;
            foreach (var item in table.QtxmXxFyTables)
            {
                var fyItem = fyTable.FyItems.Add();
                fyItem.BH = parentbh + iNo;
                fyItem.MC = item.Gcmc;
                fyItem.BL = item.Bl;

                var inputitem = item.QtxmXxInputItems.FirstOrDefault(x => x.Bl == "管线埋深系数K6");
                if (inputitem != null)
                {
                    fyItem.SL = inputitem.ValueAsFloat;
                    fyItem.JSS = inputitem.ValueAsJss;
                    fyItem.CExp = inputitem.Value;
                    // A template-specific JSS from the helper replaces the input's JSS only when
                    // the helper returns a non-empty value.
                    if (!string.IsNullOrEmpty(mbid))
                    {
                        var jss = QtfSubItemsJssHelper.GetJss(mbid, item.Bl);
                        if (!string.IsNullOrEmpty(jss))
                        {
                            fyItem.JSS = jss;
                        }
                    }
                }

                var flItem = item.QtxmXxInputItems.FirstOrDefault(x => x.Bl == "调整中间数系数");
                if (flItem != null)
                {
                    fyItem.FL = flItem.ValueAsFloat;
                }
                iNo++;
                // Notifies only after all fields are set, so the recorded Add memento holds the
                // filled item.
                MementoMonitorVistor.Notify(() => fyItem.GenerateMemento(MementoKind.Add));

                if (oldfyTable == null) continue;
                if (bl != "V29" && bl != "V30" && bl != "V1-8-74") continue;
                if (string.IsNullOrEmpty(fyItem.BL) && string.IsNullOrEmpty(fyItem.MC)) continue;

                // Matches on BL when the new item has one, otherwise on MC; the first match wins.
                FyItem oldItem = string.IsNullOrEmpty(fyItem.BL)
                    ? oldfyTable.FyItems.Find(x => x.MC == fyItem.MC)
                    : oldfyTable.FyItems.Find(x => x.BL == fyItem.BL);
                if (oldItem == null) continue;
                fyItem.SQ.HJ = oldItem.SQ.HJ;
                fyItem.KZJ.HJ = oldItem.KZJ.HJ;
            }
            return true;
            #endregion
        }
    }
}
