/*
 * Writes export attributes onto XML nodes from three kinds of input: ClHzItem entries, FyItem
 * entries and key/value pairs. Attribute names come from EncryptedText.Get lookups, and the values
 * are written through the XaetrNothing, XaetrInt, XaetrDouble and XaetrValue helpers. IsRg()
 * decides which sort-number lookup is used and whether the extra level, specification and supply
 * attributes are added. GetHzClHzItems produces the ClHzItem list by running ClHzHelper detection
 * and keeping only the items flagged IsZg. Exceptions are rethrown with a prefixed message.
 */
using RaldaZa.QD2013.DbHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.通用工具;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        /// <summary>
        /// 为节点添加材料汇总项的属性
        /// </summary>
        void AddAttribute(XElement ele , int level =0 ,ClHzItem clHzItem = null)
        {
            try
            {
                // A null item still gets five of the attribute names, filled with empty strings or
                // zero, and then the method returns.
                if (clHzItem == null)
                {
                    XaetrNothing(ele, EncryptedText.Get(165450), "");
                    XaetrNothing(ele, EncryptedText.Get(4466), "");
                    XaetrNothing(ele, EncryptedText.Get(268070), "");
                    XaetrInt(ele, EncryptedText.Get(25780), 0);
                    XaetrInt(ele, EncryptedText.Get(268796), 0);
                    return;
                }
                XaetrNothing(ele, EncryptedText.Get(165450), (string)GetFbfxBz(clHzItem));
                XaetrNothing(ele, EncryptedText.Get(4466), (string)GetGclName(clHzItem));
                XaetrNothing(ele, EncryptedText.Get(269508), (string)GetGclNameAndBh(clHzItem));
                XaetrNothing(ele, EncryptedText.Get(268070), (string)GetMiaoShu(clHzItem));
                XaetrDouble(ele, EncryptedText.Get(25780), GetZCPriceIntoLabor(clHzItem));
                XaetrDouble(ele, EncryptedText.Get(268096), GetDanJia(clHzItem));
                XaetrDouble(ele, EncryptedText.Get(25886), GetHeJi(clHzItem));
                // The sort number string feeds either GetZcNoByBh or GetGclSortByBh, depending on
                // IsRg().
                XaetrInt(ele, EncryptedText.Get(268796), IsRg() ? GetZcNoByBh((string)GetSortNo(clHzItem)) : GetGclSortByBh((string)GetSortNo(clHzItem)));
                XaetrNothing(ele, EncryptedText.Get(190268), "");
                // When IsRg() is false, the node keeps only the common attributes above; the level
                // and the two text attributes are added only when it is true.
                if (!IsRg())
                {
                    return;
                }
                XaetrInt(ele, EncryptedText.Get(286372), level);
                XaetrNothing(ele, EncryptedText.Get(286388), (string)GetGgxh(clHzItem));
                XaetrNothing(ele, EncryptedText.Get(259000), (string)GetGysfs(clHzItem));
                // Level is written a second time here, under a different attribute name from the
                // one used above.
                XaetrInt(ele, EncryptedText.Get(285462), level);
            }
            catch (Exception e)
            {
                // Only the original message is carried into the new exception; the original is not
                // attached as the inner exception.
                throw new Exception(string.Concat(EncryptedText.Get(286400),e.Message));

            }
        }


        #region 分部分项1
        private List<RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem> GetHzClHzItems(RaldaZa.QD2013.Model.Dwgc dwgcItem)
        {
            List<RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem> hzItemList = new List<RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem>();
            using (RaldaZa.QD2013.Model.工具类.ClHz.ClHzHelper clHzHelper = new RaldaZa.QD2013.Model.工具类.ClHz.ClHzHelper())
            {
                // Detection covers the Fbfx, Csxm and Lxxm sources together, because their flags
                // are combined with a bitwise OR.
                clHzHelper.HzAutoDetect(dwgcItem, RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy.Fbfx | RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy.Csxm | RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy.Lxxm, true, true);
                // A null or empty helper list returns an empty list, so callers never get null.
                if (null == clHzHelper.ClHzList || 0 == clHzHelper.ClHzList.Count)
                {
                    return hzItemList;
                }
                foreach (RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem zItem in clHzHelper.ClHzList)
                {
                    // Items keep the helper's order, and any item whose IsZg is false is dropped.
                    if (zItem.IsZg) hzItemList.Add(zItem);
                }
            }
            return hzItemList;
        }

        private string GetPre(string bianhao)
        {
            string pre = "";
            if (bianhao == null)
            {
                return pre;
            }
            // Each row pairs a lookup id for the code to match with a lookup id for the prefix to
            // return. For example, if the code equals the text of the first id in some row, the
            // text of that row's second id is returned. Without a match, the result stays an empty
            // string.
            int[][] preMap = new int[][]
            {
                new int[] { 270186, 269990 },
                new int[] { 270096, 269930 },
                new int[] { 270132, 270030 },
                new int[] { 270120, 269950 },
                new int[] { 270108, 270010 },
                new int[] { 266550, 269834 },
                new int[] { 266450, 269714 },
                new int[] { 266428, 269774 },
                new int[] { 266474, 269814 },
                new int[] { 266566, 269854 },
                new int[] { 266532, 269874 },
                new int[] { 266462, 269794 },
                new int[] { 270070, 269754 },
                new int[] { 266486, 269734 },
                new int[] { 270162, 269970 },
                new int[] { 270144, 270050 }
            };
            foreach (int[] item in preMap)
            {
                // The comparison is exact and case-sensitive string equality, and the first
                // matching row wins.
                if (bianhao == EncryptedText.Get(item[0]))
                {
                    pre = EncryptedText.Get(item[1]);
                    break;
                }
            }
            return pre;
        }

        private void SetJigou(XElement jigouEle, KeyValuePair<string, string> jigou, int level)
        {
            try
            {
                // Level, the pair's key and the pair's value are each written under their own
                // attribute.
                XaetrInt(jigouEle, EncryptedText.Get(286484), level);
                XaetrNothing(jigouEle, EncryptedText.Get(286506), jigou.Key);
                XaetrNothing(jigouEle, EncryptedText.Get(270268), jigou.Value);
            }
            catch (Exception e)
            {
                throw new Exception(EncryptedText.Get(286532) + e.Message);
            }
        }


        #endregion

        #region 措施1    


        
        private void SetFyItem(XElement ele, FyItem fyitem, int level)
        {
            try
            {
                XaetrInt(ele, EncryptedText.Get(286612), level);
                XaetrInt(ele, EncryptedText.Get(268796), IsRg() ? GetZcNo(fyitem) : GetGclSort(fyitem));
                XaetrNothing(ele, EncryptedText.Get(269112), (string)GetGclGsSl(fyitem));
                XaetrNothing(ele, EncryptedText.Get(4466), (string)GetMiaoShu(fyitem));
                // When GetDW returns an empty value, a fixed lookup text is written in place of
                // the unit.
                XaetrNothing(ele, EncryptedText.Get(269132), (string)(IsEmptyValue(GetDW(fyitem)) ? EncryptedText.Get(31912) : ToText((object)GetDW(fyitem))));
                // An empty value falls back to 100.
                XaetrDouble(ele, EncryptedText.Get(269152), IsEmptyValue(GetHyGljSl(fyitem)) ? 100d : GetHyGljSl(fyitem));
                // When IsZb is set, the total is forced to 0; otherwise it is computed from the
                // unit by CalcHeJiByDw.
                XaetrDouble(ele, EncryptedText.Get(25886), IsZb ? 0d : CalcHeJiByDw(GetDW(fyitem)));
                XaetrValue(ele, EncryptedText.Get(269192), GetGclBz(fyitem));
                XaetrNothing(ele, EncryptedText.Get(190268), (string)GetGclType(fyitem));
                XaetrInt(ele, EncryptedText.Get(285462), GetGclXh(fyitem));
            }
            catch (Exception e)
            {
                // Failures are wrapped the same way as in AddAttribute, but with a different
                // message prefix.
                throw new Exception(string.Concat(EncryptedText.Get(286628),e.Message));
            }
        }

        #endregion
    }
}
