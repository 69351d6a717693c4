/*
 * Writes edits made in the tlAdjustItems tree list into the SjHs object bound to the edited node.
 * The Is… flags work as conflict groups: ticking one sets the flags it conflicts with, and
 * sometimes Szmzs, to null. Some edits also call TheQdSoftwareUiHelper.SjHs2Sjhs to refill the row
 * from a material name. After the switch, the focused node is cleared and set again.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class SjHsForm : Form
    {
        private void tlAdjustItems_SetNodeValueEvent(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Column == null)
                return;
            // Rows whose node data is not an SjHs are ignored.
            SjHs sjHs = UIControl.TreeListExtension.DataAs<SjHs>(e.Node);
            if (sjHs == null)
                return;
            if (e.Value is bool && !e.Value.AsBool())
                return;
            // Blank text also ends the edit, so a blank Cl2Lbmc or Szmzs keeps its old value; only
            // a null value reaches the clearing branches below.
            if (e.Value is string && string.IsNullOrEmpty(e.Value.ToString()))
                return;
            // A null value in a check column stores nothing either, as an untick does.
            if (e.Value == null && e.Column.FieldName?.StartsWith("Is") == true)
                return;
            switch (e.Column.FieldName)
            {
                case "IsSbsj":
                    // The value is parsed back from its text form. A bool false never gets this
                    // far, but a string "False" would store false and skip the clearing.
                    sjHs.IsSbsj = Convert.ToBoolean(e.Value.ToString());
                    if (sjHs.IsSbsj == true)
                    {
                        sjHs.IsXbsj = null;
                        sjHs.Szmzs = null;
                    }
                    break;
                case "IsSbybsj":
                    sjHs.IsSbybsj = Convert.ToBoolean(e.Value.ToString());
                    // Ticking this clears every other flag in the lower group, the IsGhybsj flag
                    // and Szmzs, then refills the row from the mapped value.
                    if (sjHs.IsSbybsj == true)
                    {
                        sjHs.IsXbsjQz = null;
                        sjHs.IsXbsjFqz = null;
                        sjHs.IsXbsjSz = null;
                        sjHs.IsGhybsj = null;
                        sjHs.Szmzs = null;
                        sjHs.IsXbsj = null;
                        var dic = loadedSjHsHelper.GetCl2HsclDic();
                        // The dictionary lookup is skipped when the row has no Cl2Lbmc or the name
                        // has no entry; the flag stays ticked either way.
                        if (dic.Count > 0 && sjHs.Cl2Lbmc != null && dic.ContainsKey(sjHs.Cl2Lbmc))
                            TheQdSoftwareUiHelper.SjHs2Sjhs(sjHs, dic[sjHs.Cl2Lbmc]);
                    }
                    break;
                case "IsXbsj":
                    sjHs.IsXbsj = Convert.ToBoolean(e.Value.ToString());
                    if (sjHs.IsXbsj == true)
                    {
                        sjHs.IsSbsj = null;
                        sjHs.IsGhybsj = null;
                        sjHs.IsSbybsj = null;
                    }
                    break;
                // IsXbsjQz, IsXbsjSz and IsXbsjFqz exclude one another and IsSbybsj, but ticking
                // IsXbsj leaves them untouched.
                case "IsXbsjQz":
                    sjHs.IsXbsjQz = Convert.ToBoolean(e.Value.ToString());
                    if (sjHs.IsXbsjQz == true)
                    {
                        sjHs.IsXbsjFqz = null;
                        sjHs.IsSbybsj = null;
                        sjHs.IsXbsjSz = null;
                    }
                    break;
                case "IsXbsjSz":
                    sjHs.IsXbsjSz = Convert.ToBoolean(e.Value.ToString());
                    if (sjHs.IsXbsjSz == true)
                    {
                        sjHs.IsXbsjQz = null;
                        sjHs.IsXbsjFqz = null;
                        sjHs.IsSbybsj = null;
                    }
                    break;
                case "IsXbsjFqz":
                    sjHs.IsXbsjFqz = Convert.ToBoolean(e.Value.ToString());
                    if (sjHs.IsXbsjFqz == true)
                    {
                        sjHs.IsXbsjQz = null;
                        sjHs.IsSbybsj = null;
                        sjHs.IsXbsjSz = null;
                    }
                    break;
                case "IsGhybsj":
                    sjHs.IsGhybsj = Convert.ToBoolean(e.Value.ToString());
                    if (sjHs.IsGhybsj == true)
                    {
                        sjHs.IsXbsj = null;
                        sjHs.Szmzs = null;
                        sjHs.IsSbybsj = null;
                    }
                    break;
                case "Cl2Lbmc":
                    if (e.Value != null)
                    {
                        sjHs.Cl2Lbmc = e.Value.ToString();
                        // The row is refilled from the newly entered name, through the node's tag
                        // object.
                        TheQdSoftwareUiHelper.SjHs2Sjhs(e.NodeTagAs<SjHs>(), e.Value.ToString());
                    }
                    else
                    {
                        sjHs.Cl2Lbmc = null;
                    }
                    break;
                case "Szmzs":
                    // ToString on a non-null value gives text, so the block below runs for every
                    // non-null edit; a null value clears Szmzs.
                    sjHs.Szmzs = e.Value != null ? e.Value.ToString() : null;
                    if (sjHs.Szmzs != null)
                    {
                        // The row is refilled from the form's selectedMaterialName, not from the
                        // Szmzs text just stored.
                        TheQdSoftwareUiHelper.SjHs2Sjhs(sjHs, selectedMaterialName);
                        TheQdSoftwareUiHelper.SetSzmzspjjg(sjHs.Szmzspjjg, sjHs.Francodegyfwyz);
                        // Setting Szmzs clears IsSbsj, IsGhybsj and IsSbybsj, just as ticking any
                        // of those clears Szmzs.
                        if (sjHs.IsSbsj.HasValue)
                            sjHs.IsSbsj = null;
                        sjHs.IsGhybsj = null;
                        sjHs.IsSbybsj = null;
                    }
                    break;
            }
            // This runs for every column that passed the checks above, including field names with
            // no case. Setting FocusedNode to null and back to the same node makes the control go
            // through a focus change for that node again.
            TreeListNode focusedNode = tlAdjustItems.FocusedNode;
            tlAdjustItems.FocusedNode = null;
            tlAdjustItems.FocusedNode = focusedNode;
        }
    }
}
