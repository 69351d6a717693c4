using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.UIBase.Extension;
using RaldaZa.QD2013.QDBusiness.企业数据.组价库.业务;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.组价;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Controls;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using VELMENEX.RaldaZa.Framework.Core.Common;
using RaldaZa.QD2013.WorkSpace.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 组价存档窗体 : Form
    {
        /// <summary>
        /// Loads the pricing items for one project and item-list type xmListType: shows the cached
        /// list if there is one, otherwise creates an empty cache entry and fills it from the
        /// project's item lists.
        /// </summary>
        private void 加载工程组价项目(Fxgc gc)
        {
            // Each project gets its own inner dictionary keyed by item-list type, created on first
            // use so the lookups below never miss.
            if (!xmDic.ContainsKey(gc.Ident))
                xmDic.Add(gc.Ident, new Dictionary<XmListType, List<XmGroupPriceDataPack>>());
            if (xmDic[gc.Ident].ContainsKey(xmListType))
            {
                var orignalXmItems = xmDic[gc.Ident][xmListType];
                AppendModels(null, orignalXmItems);
            }
            else
            {
                // The empty list is added before collecting, so a later call for the same project
                // and type finds the entry and shows it instead of collecting again.
                xmDic[gc.Ident].Add(xmListType, new List<XmGroupPriceDataPack>());
                gc.ForEachXmLists(xmLst => 收集组价项目(gc, xmLst), xmListType, true);
            }
        }
    }
}
