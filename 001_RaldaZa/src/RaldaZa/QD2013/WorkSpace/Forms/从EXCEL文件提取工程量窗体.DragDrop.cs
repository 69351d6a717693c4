/*
 * Finds local matches for items and places them in tree controls, handling only items that have no
 * parent. Two methods add such items directly to YqTree under a given node. Two others filter
 * rootNode by code and by the optional name, feature-text and unit checks in setting, then append
 * the first match, or null, to 清单树_区域.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.目录;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 从EXCEL文件提取工程量窗体 : Form
    {
        private static string GetPeriosdName(Periosd x)
        {
            return x.PeriosdName;
        }

        bool IsLinkedNode(DevExpress.XtraTreeList.Nodes.TreeListNode excelNode, DevExpress.XtraTreeList.Nodes.TreeListNode item)
        {
            XmItemModel xmItemModelTemp = item.Tag as XmItemModel;

            // Compares by reference via the object cast, so an XmItemModel holding an equal but
            // distinct XmItem is not linked; a non-XmItemModel Tag yields false.
            return xmItemModelTemp != null && (object)xmItemModelTemp.XmItem == excelNode.Tag;
        }

        void drag_dropController(DevExpress.XtraTreeList.Nodes.TreeListNode fbfxNode, RaldaZa.QD2013.Model.XmItem item1)
        {
            // Child items are ignored; only items with ParentXm null are appended under the node.
            if (item1.ParentXm == null)
            {
                YqTree.AppendObject(fbfxNode, item1);
            }
        }

        void create_dropController(DevExpress.XtraTreeList.Nodes.TreeListNode csNode, RaldaZa.QD2013.Model.XmItem item1)
        {
            if (item1.ParentXm == null)
            {
                YqTree.AppendObject(csNode, item1);
            }
        }

        /// <summary>
        /// 外来工程量链接本地工程量
        /// </summary>
        /// <param name="fbfxNode"></param>
        /// <param name="item"></param>
        void drag_dropCreate(DevExpress.XtraTreeList.Nodes.TreeListNode fbfxNode, RaldaZa.QD2013.Model.XmItem item)
        {
            // Only items without a parent are matched; children return without appending anything.
            if (item.ParentXm != null)
            {
                return;
            }

            IEnumerable<XmItemModel> sourceList = rootNode;

            // Prefix mode compares the first nine characters, e.g. "010101001001" and
            // "010101001002" both give "010101001" and match; a null or shorter code on either
            // side excludes the entry.
            if (setting.IsQd9Code)
            {
                sourceList = sourceList.Where(u => u.XmItem.BH != null && item.BH != null && u.XmItem.BH.Length >= 9 && item.BH.Length >= 9 && u.XmItem.BH.Substring(0, 9) == item.BH.Substring(0, 9));
            }
            else
            {
                //编号完全相同的直接导入
                sourceList = sourceList.Where(u => item.BH == u.XmItem.BH);
            }

            // Each enabled check adds another condition, so an entry must pass all of them.
            if (setting.ChkMC)
            {
                sourceList = sourceList.Where(u => item.MC == u.XmItem.MC);
            }
            if (setting.ChkXMTZ)
            {
                sourceList = sourceList.Where(u => item.XmTzText == u.XmItem.XmTzText);
            }
            if (setting.ChkDW)
            {
                sourceList = sourceList.Where(u => item.DW == u.XmItem.DW);
            }

            // The filtered query runs once here and again in First below; with no match, null is
            // still appended under the node instead of skipping it.
            if (!sourceList.Any())
            {
                清单树_区域.AppendObject(fbfxNode, null);
                return;
            }
            // When several entries pass the filters, the first in rootNode order wins and the
            // rest are ignored.
            清单树_区域.AppendObject(fbfxNode, sourceList.First().XmItem);
        }

        /// <summary>
        /// CS树 关联子级到左侧树 数据匹配
        /// </summary>
        /// <param name="csNode"></param>
        /// <param name="item"></param>
        void create_dropCreate(DevExpress.XtraTreeList.Nodes.TreeListNode csNode, RaldaZa.QD2013.Model.XmItem item)
        {
            // Same matching rules as drag_dropCreate, kept as a separate copy, so a change to one
            // must be repeated here.
            if (item.ParentXm != null)
            {
                return;
            }

            IEnumerable<XmItemModel> sourceList = rootNode;

            if (setting.IsQd9Code)
            {
                sourceList = sourceList.Where(u => u.XmItem.BH != null && item.BH != null && u.XmItem.BH.Length >= 9 && item.BH.Length >= 9 && u.XmItem.BH.Substring(0, 9) == item.BH.Substring(0, 9));
            }
            else
            {
                //编号完全相同的直接导入
                sourceList = sourceList.Where(u => item.BH == u.XmItem.BH);
            }

            if (setting.ChkMC)
            {
                sourceList = sourceList.Where(u => item.MC == u.XmItem.MC);
            }
            if (setting.ChkXMTZ)
            {
                sourceList = sourceList.Where(u => item.XmTzText == u.XmItem.XmTzText);
            }
            if (setting.ChkDW)
            {
                sourceList = sourceList.Where(u => item.DW == u.XmItem.DW);
            }

            // Appends null when nothing passes the filters, otherwise the first passing entry in
            // rootNode order.
            if (!sourceList.Any())
            {
                清单树_区域.AppendObject(csNode, null);
                return;
            }
            清单树_区域.AppendObject(csNode, sourceList.First().XmItem);
        }

        public partial class XmItemModel
        {
        }
    }
}
