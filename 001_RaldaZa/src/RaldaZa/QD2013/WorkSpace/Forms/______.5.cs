using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.UIBase.Extension;
using RaldaZa.Infrastructure.UI.Forms;
using RaldaZa.QD2013.Controller;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.Business.ZjCalcSetting;
using RaldaZa.QD2013.Model.组价;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.SysFrame.Workspace;
using RaldaZa.QD2013.UI.Business;
using RaldaZa.QD2013.UI.Services;
using RaldaZa.QD2013.WorkSpace.Controls;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model.Business;
using VELMENEX.RaldaZa.Framework.Core.Common;
using VELMENEX.RaldaZa.QD.ClientFramework.UI;
using RaldaZa.QD2013.WorkSpace.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 组价存档窗体 : Form
    {
        /// <summary>
        /// Loads the pricing items for one project and item-list type JwZLKOO1eku: shows the cached
        /// list if there is one, otherwise creates an empty cache entry and fills it from the
        /// project's item lists.
        /// </summary>
        private void 加载工程组价项目(Fxgc gc)
        {
            // Each project gets its own inner dictionary keyed by item-list type, created on first
            // use so the lookups below never miss.
            if (!UqBLKGMDich.ContainsKey(获取工程标识(gc)))
                UqBLKGMDich.Add(获取工程标识(gc), new Dictionary<XmListType, List<组价存档项>>());
            if (UqBLKGMDich[获取工程标识(gc)].ContainsKey(JwZLKOO1eku))
            {
                var orignalXmItems = UqBLKGMDich[获取工程标识(gc)][JwZLKOO1eku];
                显示组价项目(null, orignalXmItems);
            }
            else
            {
                // The empty list is added before collecting, so a later call for the same project
                // and type finds the entry and shows it instead of collecting again.
                UqBLKGMDich[获取工程标识(gc)].Add(JwZLKOO1eku, new List<组价存档项>());
                gc.ForEachXmLists(xmLst => 收集组价项目(gc, xmLst), JwZLKOO1eku, true);
            }
        }
    }
}
