/*
 * Fills the tlRcjhz tree list by adding every element of a given list as a row under a given
 * parent node.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using System.Collections;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using RaldaZa.UIControl;


namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    /// <summary>
    /// 局部汇总窗体
    /// </summary>
    public partial class 局部汇总窗体 : Form
    {
        #region 数据相关

        #region 分部分项清单表加载

        private void LoadDataFromRcjhzGcItems(TreeListNode ptn, IList sjList)
        {
            // A null list adds nothing, and an empty list adds nothing through the loop.
            if (sjList == null)
                return;

            // Each item is cast to Element, so an item of another type throws
            // InvalidCastException.
            foreach (Element sj in sjList)
                AddRowRcjhz(tlRcjhz, ptn, sj);
        }

        #endregion
               
        #endregion
    }
}
