/*
 * Customises the shared element-list band for the work-features form. After a value is set, the
 * whole workspace view is refreshed. Before a node value changes, the edit is refused for a frozen
 * list or an out-of-list item. After data loads, the tree list's cell-options query is hooked so
 * the first work-feature column's combo lists the focused node's allowed values.
 */
using System;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Common.Extensions;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDConfiguration;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.WordAndExcel;
using RaldaZa.Repository;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.工作特征.Actions
{
    public class WorkFeaturesBandHelper : ElementListBandHelper<WorkFeaturesFrm>
    {
        
        public WorkFeaturesBandHelper(WorkFeaturesFrm form) : base(form)
        {
        }


        ///<summary>
        /// 设置值后刷新视图
        ///</summary>
        ///<param name="element">当前操作节点实体</param>
        ///<param name="fieldname">显示属性名称</param>
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            View.Workspace.RefreshView(true);
        }



        ///<summary>
        /// 节点值改变前扩展操作
        ///</summary>
        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
         
                // The frozen-list check runs only when this setting under the current
                // configuration name is true; otherwise frozen lists are not blocked here.
                if (AppSetting.ConfigRw.ValueAs<bool>(Config.CfgName + "/修改前提示冻结"))
                {
                    if (View.Document.FrozenZbQd)
                    {
                        SysUtils.ShowCxInfo("清单已经冻结，不允许操作！");
                        e.ChangeOther = true;
                        return true;
                    }
                }

                // This check is not tied to the setting and applies to every change.
                if (View.QdItem.IsQdx()  )
                {
                    SysUtils.ShowCxInfo("清单外节点，不允许操作！");
                    e.ChangeOther = true;
                    return true;
                }

         

            // Reached only when neither refusal applied, so ChangeOther is left untouched.
            return false;

        }

        ///<summary>
        /// 绑定数据后挂接单元格选项事件
        ///</summary>
        public override void DoAfterLoadData()
        {
            OperatingTreeList.OnQueryCellOptionsValue += ProOnQueryCellOptionsValue;
        }

        /// <summary>
        /// 绑定用框显示值
        /// </summary>
        private void ProOnQueryCellOptionsValue(object sender, QueryCellOptionsValueEventArgs e)
        {

            if (e.Column.FieldName == "记录.工作特征0")
            {
                // Cleared on each query so the combo shows only the focused node's values; a null
                // or empty ValueList leaves it empty.
                View.cmbContent.Items.Clear();
                // The cast requires the focused node's Tag to be an XmTzItem.
                var strList = ((XmTzItem)OperatingTreeList.FocusedNode.Tag).ValueList;
                if (!string.IsNullOrEmpty(strList))
                {
                    // For example, "A,B,C" becomes three combo items.
                    var  vs = strList.Split(',');
                    for (var i = 0; i < vs.Length; i++)
                    {
                        var s =   vs[i];
                        View.cmbContent.Items.Add(s);
                    }
                }


            }



        }



    }
}
