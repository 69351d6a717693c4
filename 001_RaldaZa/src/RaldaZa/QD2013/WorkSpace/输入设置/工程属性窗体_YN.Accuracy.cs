/*
 * Loads the project's calculation-precision settings into this form's controls and trees. Each
 * control takes the value of a rule in the "统一精度" model, and its Tag holds the list of rules that
 * value belongs to. Two tree lists are rebuilt from the same settings: one shows every unified
 * group with its rules, and the other shows the rules of the group BGpZ9SZ2yKM returns. The node
 * value handlers are detached while a tree is rebuilt and attached again afterwards. The radio
 * options are reset the same way, with their handler detached while they are set.
 */
using RaldaZa.Model;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Utils;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.输入设置
{
    /// <summary>
    /// 工程属性窗体
    /// </summary>
    public partial class 工程属性窗体_YN : Form
    {
        private void InitializeAccuracyForm()
        {
            try
            {
                // The counter goes up for the whole load and back down in the finally block, so it
                // stays balanced even if a lookup or conversion throws.
                FCjZ9pid1Yd++;
                #region 精度窗口显示统一精度的配置
                var setting = ProjectCalcAccuracyHelper.AccuracySetting;
                // Every lookup is made in the "统一精度" model by group and rule id, and the result is
                // cast to AccuracyRule.
                Func<string, string, AccuracyRule> findRule = (group, ruleId) => (AccuracyRule)setting.GetAccuracyRule("统一精度", group, ruleId);

                var a = findRule("Quota", "Quantity");
                if (a != null)
                {
                    // When the rule is not found, the control keeps its current value, but its Tag
                    // is still a one-element list holding null.
                    APLZ9YATk8Z.Value = Convert.ToDecimal(a.Value);
                }
                APLZ9YATk8Z.Tag = new List<AccuracyRule> { a };

                a = findRule("BigItem", "Quantity");
                if (a != null)
                {
                    zqkZ9xQBWxo.Value = Convert.ToDecimal(a.Value);
                }
                zqkZ9xQBWxo.Tag = new List<AccuracyRule> { a };

                a = findRule("Quota", "UnitPrice");
                if (a != null)
                {
                    fHyZ9UlWB6Z.Value = Convert.ToDecimal(a.Value);
                }
                // One control value stands for several rules. Here the quota unit price also
                // carries the quota amount and the big-item sub-item resource amount, and only the
                // first rule's value is shown.
                fHyZ9UlWB6Z.Tag = new List<AccuracyRule>
                {
                    findRule("Quota", "UnitPrice"),
                    findRule("Quota", "Amount"),
                    findRule("BigItem", "SubItemResourceAmount")
                };

                a = findRule("BigItem", "UnitPrice");
                if (a != null)
                {
                    OyUZ9MeDdP5.Value = Convert.ToDecimal(a.Value);
                }
                OyUZ9MeDdP5.Tag = new List<AccuracyRule>
                {
                    findRule("BigItem", "UnitPrice"),
                    findRule("BigItem", "Amount")
                };

                a = findRule("SubItem", "UnitPrice");
                if (a != null)
                {
                    JVcZ9z6N7l8.Value = Convert.ToDecimal(a.Value);
                }
                JVcZ9z6N7l8.Tag = new List<AccuracyRule>
                {
                    findRule("SubItem", "UnitPrice"),
                    findRule("SubItem", "Amount")
                };

                a = findRule("BigItem", "TotalEngineeringCost");
                if (a != null)
                {
                    faxZ9NrAvD0.Value = Convert.ToDecimal(a.Value);
                }
                // The total engineering cost control also groups the project cost and sub-item
                // quantity rules under one shown value.
                faxZ9NrAvD0.Tag = new List<AccuracyRule>
                {
                    findRule("BigItem", "TotalEngineeringCost"),
                    findRule("BigItem", "ProjectCost"),
                    findRule("BigItem", "SubItemQuantity")
                };

                a = findRule("SubItem", "Quantity");
                if (a != null)
                {
                    eqTZ9q74XBF.Value = Convert.ToDecimal(a.Value);
                }
                eqTZ9q74XBF.Tag = new List<AccuracyRule> { a };

                a = findRule("BigItem", "Machine");
                if (a != null)
                {
                    TyLZRXvFM4o.Value = Convert.ToDecimal(a.Value);
                }
                TyLZRXvFM4o.Tag = new List<AccuracyRule> { a };
                #endregion

                #region 附加
                // These extra controls are made visible and filled only when the current province
                // setting equals this literal. For any other province their visibility and Tags
                // are left as they were.
                if (RaldaZa.QD2013.QDCommon.AppSetting.CurProvince == "地区代码")
                {
                    vlrZR0NhBXK.Visible = true;
                    a4WZRdMyy46.Visible = true;
                    pbHZRuHB63V.Visible = true;
                    NFmZRpxluOJ.Visible = true;
                    f1sZR4InT4C.Visible = true;
                    ggWZRPy61kN.Visible = true;

                    a = findRule("BigItem", "ResourceQuantity");
                    if (a != null)
                    {
                        vlrZR0NhBXK.Value = Convert.ToDecimal(a.Value);
                    }
                    vlrZR0NhBXK.Tag = new List<AccuracyRule> { a };

                    a = findRule("SubItem", "ResourceQuantity");
                    if (a != null)
                    {
                        a4WZRdMyy46.Value = Convert.ToDecimal(a.Value);
                    }
                    a4WZRdMyy46.Tag = new List<AccuracyRule> { a };

                    a = findRule("Quota", "ResourceQuantity");
                    if (a != null)
                    {
                        pbHZRuHB63V.Value = Convert.ToDecimal(a.Value);
                    }
                    pbHZRuHB63V.Tag = new List<AccuracyRule> { a };
                }
                #endregion
            }
            finally
            {
                FCjZ9pid1Yd--;
            }
        }

        private void CreateAccuracySourceTreeList()
        {
            var setting = ProjectCalcAccuracyHelper.AccuracySetting;
            // The cast to AccuracySetting is needed to reach UnifiedAccuracyGroups, which the
            // helper's declared type does not expose here.
            var groups = ((AccuracySetting)setting).UnifiedAccuracyGroups;
            try
            {
                // The handlers stay null while nodes are rebuilt. If adding a node throws, they
                // remain null, while ExpandAll and EndUpdate still run in the finally block.
                EjKZ9QLOnvo.OnGetNodeValue = null;
                EjKZ9QLOnvo.OnSetNodeValue = null;
                this.EjKZ9QLOnvo.BeginUpdate();
                this.EjKZ9QLOnvo.Nodes.Clear();

                foreach (var item in groups)
                {
                    // Each group becomes a root node, and each of its rules is added as a child of
                    // that node, giving a two-level tree.
                    var parentNode = (TreeListNode)EjKZ9QLOnvo.AddNode(null, item);
                    foreach (var child in item.AccuracyRules)
                    {
                        EjKZ9QLOnvo.AddNode(parentNode, child);
                    }
                }

                EjKZ9QLOnvo.OnGetNodeValue = yoAZVV12R89;
                EjKZ9QLOnvo.OnSetNodeValue = o59ZV310m98;
            }
            finally
            {
                // The tree is expanded before EndUpdate, so the whole tree is shown with all
                // groups open when drawing resumes.
                EjKZ9QLOnvo.ExpandAll();
                EjKZ9QLOnvo.EndUpdate();
            }
        }

        private void CreateAccuracyDisplayTreeList()
        {
            try
            {
                QykZ9laf08L.OnGetNodeValue = null;
                QykZ9laf08L.OnSetNodeValue = null;

                this.QykZ9laf08L.BeginUpdate();
                this.QykZ9laf08L.Nodes.Clear();

                // When BGpZ9SZ2yKM returns null, the tree is left empty, but the handlers are
                // still attached again. Its rules are added flat, as root nodes.
                if (BGpZ9SZ2yKM() != null)
                {
                    var rules = BGpZ9SZ2yKM().AccuracyRules;
                    foreach (var item in rules)
                    {
                        QykZ9laf08L.AddNode(null, item);
                    }
                }

                QykZ9laf08L.OnGetNodeValue = yoAZVV12R89;
                QykZ9laf08L.OnSetNodeValue = o59ZV310m98;
            }
            finally
            {
                QykZ9laf08L.EndUpdate();
            }
        }

        private void SyncUIToMemory()
        {
        }

        private void OnTabPageChanged(object sender, EventArgs e)
        {
            // Nothing is rebuilt when no tab is selected. Otherwise the display tree is refreshed
            // before the mode option is read again.
            if (tcl_工程信息.SelectedTab == null)
            {
                return;
            }
            CreateAccuracyDisplayTreeList();
            LoadAccuracyModeOption();
        }

        /// <summary>
        /// 根据当前精度模式选中单选按钮
        /// </summary>
        private void LoadAccuracyModeOption()
        {
            try
            {
                // The handler is removed first so that setting Checked in code below does not call
                // OnTabOptionCheckedChanged.
                gnyZ9c72VI3.CheckedChanged -= OnTabOptionCheckedChanged;
                SRNZ9131L8q.CheckedChanged -= OnTabOptionCheckedChanged;
                // SRNZ9131L8q is the default. It stays checked when no model matches, the name is
                // empty, or the name is neither of the two known values.
                SRNZ9131L8q.Checked = true;
                gnyZ9c72VI3.Checked = false;

                // The match is chosen by the predicate xA6Z9XTX26v. List.Find returns the first
                // match, or null if there is none.
                var accuracyModel = ProjectCalcAccuracyHelper.AccuracySetting.AccuracyModels.Find(xA6Z9XTX26v);
                if (accuracyModel == null || string.IsNullOrEmpty(accuracyModel.Name))
                {
                    return;
                }

                string name = accuracyModel.Name;
                if (name == "统一精度")
                {
                    SRNZ9131L8q.Checked = true;
                }
                else if (name == "自定义")
                {
                    gnyZ9c72VI3.Checked = true;
                }
            }
            finally
            {
                // The handlers are attached again in finally, so they come back after the early
                // return as well.
                gnyZ9c72VI3.CheckedChanged += OnTabOptionCheckedChanged;
                SRNZ9131L8q.CheckedChanged += OnTabOptionCheckedChanged;
            }
        }
    }
}
