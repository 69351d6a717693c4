using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
namespace RaldaZa.QD2013.WorkSpace.输入设置
{
    public partial class 工程属性窗体_YN : Form
    {
        private void OnOkClick(object a, EventArgs b)
        {//确定按钮
            DialogResult = DialogResult.OK;
        }

        private void OnCloseClick(object a, EventArgs b)
        {
            Close();
        }
        private void OnTabOptionCheckedChanged(object a, EventArgs b)
        {
            // Re-entry guard: the counter is raised before the tab switch and lowered after, so a
            // change event fired while switching tabs returns here without switching again.
            if (UyhZ94g3GNf || I5YZ92PeEB2 != 0)
                return;
            I5YZ92PeEB2++;
            string tabName = null;
            if (SRNZ9131L8q.Checked)
                tabName = "codeA";
            else if (gnyZ9c72VI3.Checked)
                tabName = "工程属性";
            // A tab is switched only when the checked option names a tab other than the selected
            // one; with neither option checked the target name stays null and any selected tab
            // counts as different.
            if (tcl_工程信息.SelectedTab.Name != tabName)
                q8vZVxwUIGq();
            I5YZ92PeEB2--;
        }

        private void OnCopyRuleClick(object a, EventArgs b)
        {
            if (UyhZ94g3GNf)
                return;
            AccuracyRule AccuracyRule = BGpZ9SZ2yKM();
            if (AccuracyRule == null)
                return;
            // The focused rule is copied so the new node owns its own rule object and later edits
            // do not change the original.
            AccuracyRule = (AccuracyRule)AccuracyRule.Clone();
            TreeListNode AddNode = (TreeListNode)QykZ9laf08L.AddNode(null, AccuracyRule);
            QykZ9laf08L.FocusedNode = AddNode;
        }
        private void Xw3Z98v6MX2(object a, EventArgs b)
        {
        }
        private void cm3ZVUeCaPa(object a, EventArgs b)
        {
        }

        private void OnDeleteRuleClick(object a, EventArgs b)
        {
            if (UyhZ94g3GNf)
                return;
            if (QykZ9laf08L.FocusedNode == null)
                return;
            AccuracyRule AccuracyRule = QykZ9laf08L.FocusedNode.Tag as AccuracyRule;
            if (AccuracyRule == null)
                return;
            AccuracyRule SelectItem = BGpZ9SZ2yKM();
            if (SelectItem == null)
                return;
            // The node is deleted only when the rule on the focused node equals the rule the
            // selection returns; otherwise the click does nothing.
            if (Equals(SelectItem, AccuracyRule))
                QykZ9laf08L.DeleteNode(QykZ9laf08L.FocusedNode);
        }
        private void F6NZ97TVFXO(object a, EventArgs b)
        {
            if (UyhZ94g3GNf)
                return;
            if (!CUabWRCoAxEhlE5o8al1())
                return;
            Ga8ZVRQrk0i();
        }
        private void kVIZ9rwQMHt(object a, EventArgs b)
        {
            if (UyhZ94g3GNf)
                return;
            if (tcl_工程信息.SelectedTab != null && tcl_工程信息.SelectedTab.Name == "工程属性")
            {
                X2jZVic3Acy();
            }
        }
        private void IMIZ9T79adk(object a, EventArgs b)
        {
            if (UyhZ94g3GNf)
                return;
            if (tcl_工程信息.SelectedTab != null && tcl_工程信息.SelectedTab.Name == "工程属性")
            {
                DqQZVN87Y9f();
            }
        }
        private void OnClosedRestoreSettings(object a, FormClosedEventArgs b)
        {
            // Any close without OK, including the close button and the window's own close box,
            // restores the settings saved in this field; a null saved value means there is nothing
            // to restore.
            if (this.DialogResult != DialogResult.OK && IkkZ9P09gf3 != null)
            {
                VBUO0DCosf4La3Ta5RqC(IkkZ9P09gf3);
            }
        }

        private void hyfZ9nbrjd7(object a, EventArgs b)
        {
            if (UyhZ94g3GNf)
                return;
            if (!CUabWRCoAxEhlE5o8al1())
                return;
            mJSZV9ayysE();
        }

        private void OnDigitsValueChanged(object sender, EventArgs e)
        {
            if (UyhZ94g3GNf || FCjZ9pid1Yd != 0)
                return;

            if ((sender as NumericUpDown).Tag is List<AccuracyRule> FulAccuracyRule)
            {

                // Only rules whose name contains the full-width closing parenthesis take the new
                // digit count; the others in the list keep theirs.
                foreach (var Acr in FulAccuracyRule.Where(z => z.CoDEname.Contains("）")))
                {
                    JIYL6ACRoZb2ruAKKmhN(Acr, Convert.ToInt32((sender as NumericUpDown).Value));
                }
            }

        }

        private void FLIZ9EHPbSJ(object sender, EventArgs e)
        {
            AccuracyRule AccuracyRule = (AccuracyRule)fCQwOBCRmSSjhoC5AvQu(EAbnmyCR1fuIxH65APs8(), "codeA", "codename", "全部精度设置");
            if (AccuracyRule == null)
                return;
            JIYL6ACRoZb2ruAKKmhN(AccuracyRule, 0);
            // The handler is attached while the option is off and detached once it is on, so the
            // digit box changes rules only in the first case.
            TyLZRXvFM4o.ValueChanged += new EventHandler(OnDigitsValueChanged);
            if (WMBZRgWZ3bW.Checked)
            {
                TyLZRXvFM4o.ValueChanged -= new EventHandler(OnDigitsValueChanged);
                JIYL6ACRoZb2ruAKKmhN(AccuracyRule, 1);
            }
        }



#if SECOND_COPY
        protected override void Dispose(bool disposing)
        {
            // The field is disposed before the base class releases the form's own components.
            if (disposing && (tx3Z9Od6QlU != null))
            {
                tx3Z9Od6QlU.Dispose();
            }
            base.Dispose(disposing);
        }
#endif
    }
}
