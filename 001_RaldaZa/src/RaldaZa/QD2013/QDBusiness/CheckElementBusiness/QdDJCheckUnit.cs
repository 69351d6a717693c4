/*
 * Flags list items that share a key built from YBH, MC, DW and XmTzText but carry differing DJ
 * values. GeneretaDatalist2 must run first: it groups the list items of every Dwgc under that key
 * in Datalist2, and IsSameDj then checks an item's group. ClearData empties only hsadj, so
 * Datalist2 is kept until the next GeneretaDatalist2 call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.CheckElementBusiness
{
    /// <summary>
    /// 整数大于0的分部分项和单价措施的名称和工程量检测，不允许相同
    /// </summary>
    public static class QdDJCheckUnit
    {
        /// <summary>
        /// 如果存在
        /// </summary>
        /// <param name="xmItem"></param>
        /// <returns></returns>
        public static bool IsSameDj(XmItem xmItem)
        {
            // Built in the same field order as the key in GeneretaDatalist2, so an item finds the
            // group it was filed under.
            var tempkey = xmItem.YBH + xmItem.MC + xmItem.DW + xmItem.XmTzText;
            // With no group for the key there is nothing to conflict with, so the DJ is recorded
            // and false returned.
            if (!Datalist2.ContainsKey(tempkey))
            {
                //添加
                hsadj[tempkey] = xmItem.DJ;
                return false;
            }
            var xmlist = Datalist2[tempkey];
            if (xmlist == null)
            {
                hsadj[tempkey] = xmItem.DJ;
                return false;
            }
            // Counts distinct DJ values in the group. For example, DJ 10 and 10 form one group and
            // give false, while DJ 10 and 12 form two and give true for every item under that key.
            if (xmlist.GroupBy(p => p.DJ).Count() <= 1)
            {
                hsadj[tempkey] = xmItem.DJ;
                return false;
            }
            return true;
        }
        /// <summary>
        /// 名称相同且序号相同
        /// </summary>
        public static Dictionary<string, List<XmItem>> Datalist2 { get; set; } = new Dictionary<string, List<XmItem>>();
        /// <summary>
        /// 判断重复项的字典
        /// </summary>
        private static readonly Dictionary<string, double> hsadj = new Dictionary<string, double>();
        /// <summary>
        /// 生成法定检测数据
        /// </summary>
        /// <param name="dwgcList"></param>
        public static void GeneretaDatalist2(List<Dwgc> dwgcList)
        {
            // Emptied first so a repeat call rebuilds the groups instead of appending the same
            // items again.
            Datalist2.Clear();
            foreach (var dwgc in dwgcList)
            {
                dwgc.ForEachXmItems(x =>
                {
                    //不是清单的项目不存储
                    if (!x.IsQdx())
                    {
                        return;
                    }
                    var keyName = x.YBH + x.MC + x.DW + x.XmTzText;
                    if (Datalist2.ContainsKey(keyName))
                    {
                        Datalist2[keyName].Add(x);
                    }
                    else
                    {
                        var itemQs = new List<XmItem>();
                        itemQs.Add(x);
                        Datalist2.Add(keyName, itemQs);
                    }
                }, true, true);
            }
            IsGenerateData = true;
        }

        /// <summary>
        /// 清理数据
        /// </summary>
        public static void ClearData()
        {
            //检测数据清理
            hsadj.Clear();
        }

        public static bool IsGenerateData { get; set; } = false;
    }
}
