/*
 * Works with the work-features form's band. After a value is set it refreshes the workspace.
 * Before a node value change it can show a message and set the event's ChangeOther flag. After
 * data loads it fills the Value column's combo box from the focused item's comma-separated value
 * list. Refreshing and the value-change checks are skipped while the view is in a batch call.
 */
namespace RaldaZa.QD2013.QdViewShare
{
    using RaldaZa.Framework;
    using RaldaZa.Framework.Common;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.UIControl;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;

    /// <summary>
    /// 审核功能项的帮助,单位项目工程特征GCLXSX的操作帮助
    /// </summary>
    public class WorkFeaturesBandHelper : ElementListBandHelper<WorkFeaturesFrm>
    {
        public WorkFeaturesBandHelper(WorkFeaturesFrm form)
            : base(form)
        {
        }

        #region 重写父类方法
        public override void DoAfterSeValue(RaldaZa.QD2013.Model.Element element, string fieldname)
        {
            // Skipping the refresh in batch calls means a run of value sets does not redraw the
            // workspace after each one.
            if (!View.IsBatchCall)
            {
                View.Workspace.RefreshView(true);
            }
        }
        #endregion

        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            // In a batch call neither check below runs, and false is returned without setting
            // ChangeOther.
            if (View.IsBatchCall)
            {
                return false;
            }

            // The configuration flag is checked first. When it is on, the message is shown and the
            // frozen-document check below is never reached.
            if (AppSetting.ConfigRw.ValueAs<bool>(QdSetConfigRw.IDS_QDGCLXSX_GCLXInput))
            {
                SysUtils.ShowCxMsg("工程特征值未达到要求，不能设置工程类型等信息[属性设置之工程特征值中要求的输入方式不为手动输入]！", "设置值错误");
                e.ChangeOther = true;
                return true;
            }

            // Both must hold: the document's FrozenZbQd flag is set and the view's QdItem reports
            // IsQdx.
            if (((IDocumentWorkspace)View.Workspace).Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("单位工程主编地区已设置，不能再设置总价等信息！", "设置值错误");
                e.ChangeOther = true;
                return true;
            }
            return false;
        }

        public override void DoAfterLoadData()
        {
            this.OperatingTreeList.OnQueryCellOptionsValue += OperatingTreeList_OnQueryCellOptionsValue;
        }

        private void OperatingTreeList_OnQueryCellOptionsValue(object sender, QueryCellOptionsValueEventArgs e)
        {
            if (e.Column.FieldName == "Value")
            {
                // The combo is cleared first so options from an earlier item do not remain. A null
                // or empty value list leaves it empty.
                View.cmbContent.Items.Clear();

                string strValue = (string)((XmTzItem)this.OperatingTreeList.FocusedNode.Tag).ValueList;
                if (string.IsNullOrEmpty(strValue))
                {
                    return;
                }

                // Entries are not trimmed. "A,B,C" adds three items, "A, B" adds "A" and " B", and
                // "A,,B" adds an empty entry.
                string[] items = strValue.Split(',');
                for (int i = 0; i < items.Length; i++)
                {
                    string itemvalue = items[i];
                    View.cmbContent.Items.Add(itemvalue);
                }
            }
        }
    }
}
