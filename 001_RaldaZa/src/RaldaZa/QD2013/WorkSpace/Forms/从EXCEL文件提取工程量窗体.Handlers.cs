/*
 * Copies quantities from the items under 清单树_区域 onto the matching items of YqTree for the period
 * selected in eZVLmvEuDRR. Each period's state is recorded in a GenAndSetMementoMonitor before it
 * changes, and the collected mementos are handed to the IRuner. SetItemPeriodValue writes a value
 * and a percentage onto one period and spreads that percentage to the item's children. It defers
 * to NnLO5FXjPldgUGQrlkd8 when WNwLmF9tQWy is not on its first entry, or when the written period
 * reads back zero. A change handler links the item edited in PreviewYqTree back to its 清单树_区域
 * node.
 */
using System;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 从EXCEL文件提取工程量窗体 : Form
    {
        private void OnOkClick(object sender, EventArgs e)
        {
            // The mementos gathered in the loop are passed to PerformAction before the using block
            // ends.
            using (var mementos = new GenAndSetMementoMonitor())
            {
                TreeListNode childNode = null;
                // Only second-level nodes whose data is an XmItem are matched.
                foreach (TreeListNode node in 清单树_区域.Nodes)//分部2级
                {
                    foreach (TreeListNode node3 in node.Nodes)
                    {
                        if (!(dQDjv0Xjny4nWWC0ONKR(node3) is XmItem xmChild)) continue;
                        // The match is looked up in YqTree by the key from TueAs4XjXGiMFdTpxCA0.
                        // Nodes with no match, or whose match is not an XmItem, are skipped
                        // without notice.
                        childNode = (TreeListNode)L3cs6GXjAa3r5HNPfsog(YqTree, TueAs4XjXGiMFdTpxCA0(node3));
                        if (childNode == null) continue;
                        if (dQDjv0Xjny4nWWC0ONKR(childNode) is XmItem parentItem)
                        {
                            SetItemPeriodValue(parentItem, eZVLmvEuDRR.SelectedIndex, WM63NdXjBt1cDY5aUsRp(xmChild), mementos);
                        }
                    }
                }
                ((IRuner)nNPRl3XjhBTyBA7Zs82R(DjcLmGqUu4u)).PerformAction(m => { return mementos; }, false);
            }
            VQGai9Xjs5GQ8vZGiw9l(YfgCI1Xjy7mawV65olar(DjcLmGqUu4u), true);
            fcjM40XjIuxinKrH4cFg(DjcLmGqUu4u, false);
            VGSHyCXjZUQwfovllWFx(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(450962), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
        }

        private void SetItemPeriodValue(XmItem xm, int periodNum, double sbValue, GenAndSetMementoMonitor mementos = null)
        {
            // periodNum indexes the period list directly, so an index past its end throws here;
            // child items are range-checked further down.
            var currentPeriod = ((GList<XmYgPeriod>)JKEhIIXjL7b8GjPNjrq0(TkZfx1XjQnqwGpi9VIOX(xm)))[periodNum];
            rj0bMkXjaRTStpJSeVsL(xm, false, true);
            // The memento is taken before any write so that it holds the values from before the
            // change.
            mementos.Add((IMemento)hebuZ9XjOdUGvcJ9tQqn(currentPeriod, MementoKind.ChangedPropValue, new string[0]));
            // With any WNwLmF9tQWy entry other than the first, the direct write below is skipped
            // entirely.
            if (WNwLmF9tQWy.SelectedIndex != 0)
            {
                NnLO5FXjPldgUGQrlkd8(xm, periodNum, sbValue, currentPeriod, mementos);
                return;
            }
            ASQM2fXj4hl9NWMdVBnj(currentPeriod, sbValue);
            n7Eo0TXjvNTH1vdeOEGb(currentPeriod, sbValue.ToString());
            // The percentage is sbValue over the item's WM63NdXjBt1cDY5aUsRp value: 30 against 120
            // gives 25.
            if (wnxXIlXjSj6HvxTYISEj(WM63NdXjBt1cDY5aUsRp(xm)))
                rG7MbIXjpMda6MkXXpcD(currentPeriod, sbValue / WM63NdXjBt1cDY5aUsRp(xm) * 100);
            if (r9ksEYXjfmWSI2ic0L80(vNXUGYXj0UjX2aflOS3B(xm)) > 0)
            {
                foreach (XmItem item in (GList<XmItem>)vNXUGYXj0UjX2aflOS3B(xm))
                {
                    // Children whose period list is shorter than periodNum + 1 are left unchanged.
                    if (periodNum > BBUGVdXjgVO5TytqGjmx(JKEhIIXjL7b8GjPNjrq0(TkZfx1XjQnqwGpi9VIOX(item))) - 1) continue;
                    var deCurrentPeriod = ((GList<XmYgPeriod>)JKEhIIXjL7b8GjPNjrq0(TkZfx1XjQnqwGpi9VIOX(item)))[periodNum];
                    item.Calced = false;
                    mementos.Add((IMemento)hebuZ9XjOdUGvcJ9tQqn(deCurrentPeriod, MementoKind.ChangedPropValue, new string[0]));
                    // A child gets the parent's percentage of its own WM63NdXjBt1cDY5aUsRp value:
                    // 25 of 80 gives 20. It also takes the parent's percentage as its own.
                    ASQM2fXj4hl9NWMdVBnj(deCurrentPeriod, DjsEHxXjDorC4W31YQDB(currentPeriod) * WM63NdXjBt1cDY5aUsRp(item) / 100);
                    n7Eo0TXjvNTH1vdeOEGb(deCurrentPeriod, i0Zqo7XjViJaT7kPDmHu((object)w56rZxXjwkOCAXFj4077(deCurrentPeriod)));
                    rG7MbIXjpMda6MkXXpcD(deCurrentPeriod, DjsEHxXjDorC4W31YQDB(currentPeriod));
                    ((ElementList<HLItem>)wIicaXXjRiyxxtq3fTvU(item)).ForEachElements((he) =>
                    {
                        // Each HLItem copies xxv from its own entry at the same periodNum.
                        he.xxv = he.bvvZUV1UASo32xhqAXWt[periodNum].xxv;
                    }, true);
                }
            }
            var currentsbValue = iu3qcKXjoaKHBP0cUsEt(currentPeriod);
            // A period that reads back exactly 0.0 also goes through NnLO5FXjPldgUGQrlkd8, after
            // the direct write above.
            if (currentsbValue.Equals(0.0))
            {
                NnLO5FXjPldgUGQrlkd8(xm, periodNum, sbValue, currentPeriod, mementos);
            }
        }

        private void OnMatchSettingClick(object sender, EventArgs e)
        {
            // The dialog is disposed when the method leaves. ndjLmgTyfX6 runs only when the dialog
            // returns OK.
            using var frm = new 自动匹配设置(setting);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ndjLmgTyfX6();
            }
        }

        private void jxgLmpCHDwV(object sender, EventArgs e)
        {
            qPWcOYXjlFcibnXT3r7K(this);
        }

        private void CigLm2fjAdG(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            var focusedNode = PreviewYqTree.FocusedNode;
            // Returns when nothing is focused or the focused data is not an XmItemModel.
            var model = (focusedNode != null ? dQDjv0Xjny4nWWC0ONKR(focusedNode) : null) as XmItemModel;
            if (model == null) return;
            rVFcxbXjH5SsTJLDr08N(model, A2kk9IXj1KsTvTa9f6Vg(Jv9VADXj8ywdnuo6etJw(e)));
            // Index 1 and then index 0 are applied to PreviewYqTree in that order, so the tree
            // ends on index 0.
            JPReNEXjNMaNasB4hUHd(PreviewYqTree, MA4wh3XjmX5uXQLj8onR(gfFZEfXjYYlTQaO5Qup5(PreviewYqTree), 1));
            JPReNEXjNMaNasB4hUHd(PreviewYqTree, MA4wh3XjmX5uXQLj8onR(gfFZEfXjYYlTQaO5Qup5(PreviewYqTree), 0));
            if (YqTree.FocusedNode == null) return;
            if (!(dQDjv0Xjny4nWWC0ONKR(YqTree.FocusedNode) is XmItem)) return;
            TreeListNode childNode = (TreeListNode)L3cs6GXjAa3r5HNPfsog(清单树_区域, TueAs4XjXGiMFdTpxCA0(YqTree.FocusedNode));
            if (childNode == null) return;
            // The result of py92kJXjU92lFBgJbV9V decides whether the matching node gets the value
            // from toJQDhXj9c3k9rJNNryn or is cleared with null.
            if (py92kJXjU92lFBgJbV9V(model))
                KUB3huXjzu1f1bxPB2HZ(childNode, toJQDhXj9c3k9rJNNryn(model));
            else
                KUB3huXjzu1f1bxPB2HZ(childNode, null);
            tbPySIX7rKaPK9PPiDaN(清单树_区域, childNode);
        }

        protected override void Dispose(bool disposing)
        {
            // y08LmCZviju is released only on an explicit dispose, before the base form cleans up.
            if (disposing && y08LmCZviju != null)
            {
                y08LmCZviju.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
