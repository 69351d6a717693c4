using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.项目;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    // What the OK-button piece (.Handlers) names under other names, and its scrambled calls.
    public partial class 从EXCEL文件提取工程量窗体
    {
        // 期数选择、工作空间、组件容器：.Handlers 对本窗体同一对象的另一名称
        private ComboBox eZVLmvEuDRR => cbPeriodSelector;

        private IDocumentWorkspace DjcLmGqUu4u => wordkspace;

        private System.ComponentModel.IContainer y08LmCZviju => components;

        // 写入方式：0 写审定数量，其余写报审数量
        private ComboBox WNwLmF9tQWy;

        /// <summary>
        /// 把数量写入该期的报审一侧（数量、计算式、占清单数量的比例），其下子目按同一比例写入
        /// </summary>
        private void NnLO5FXjPldgUGQrlkd8(XmItem xm, int periodNum, double sbValue, XmYgPeriod currentPeriod, GenAndSetMementoMonitor mementos)
        {
            currentPeriod.Sb_Sl = sbValue;
            currentPeriod.Sb_Jss = sbValue.ToString();
            if (xm.SL != 0d)
                currentPeriod.Sb_Bl = sbValue / xm.SL * 100;
            foreach (XmItem item in xm.XmItems)
            {
                if (item.YG == null || periodNum > item.YG.Periods.Count - 1) continue;
                var dePeriod = item.YG.Periods[periodNum];
                item.Calced = false;
                mementos.Add(dePeriod.GenerateMemento(MementoKind.ChangedPropValue));
                dePeriod.Sb_Sl = currentPeriod.Sb_Bl * item.SL / 100;
                dePeriod.Sb_Jss = dePeriod.Sb_Sl.ToStr();
                dePeriod.Sb_Bl = currentPeriod.Sb_Bl;
            }
        }

        // 节点所带的对象
        private static object dQDjv0Xjny4nWWC0ONKR(TreeListNode node) => node.Tag;

        // 按节点号在树中找节点（两棵树按同一顺序建，节点号相同，见 .FocusMatch）
        private static object L3cs6GXjAa3r5HNPfsog(TreeList tree, int id) => tree.FindNodeByID(id);

        private static int TueAs4XjXGiMFdTpxCA0(TreeListNode node) => node.Id;

        // 清单的数量：.NestedTypes cke.GetSl
        private static double WM63NdXjBt1cDY5aUsRp(XmItem xm) => cke.GetSl(xm);

        private static object nNPRl3XjhBTyBA7Zs82R(IDocumentWorkspace ws) => ws.Runer;

        private static Document YfgCI1Xjy7mawV65olar(IDocumentWorkspace ws) => ws.Document;

        private static void VQGai9Xjs5GQ8vZGiw9l(Document doc, bool modified) => doc.SetModified(modified);

        private static void fcjM40XjIuxinKrH4cFg(IDocumentWorkspace ws, bool refresh) => ws.WholeRationInvalidate(refresh);

        private static void VGSHyCXjZUQwfovllWFx(string text, string caption) => MessageBox.Show(text, caption);

        private static object TkZfx1XjQnqwGpi9VIOX(XmItem xm) => xm.YG;

        private static object JKEhIIXjL7b8GjPNjrq0(object ygInfo) => ((XmYgInfo)ygInfo).Periods;

        // .NestedTypes cke.SetCalced
        private static void rj0bMkXjaRTStpJSeVsL(Element e, bool calced, bool upward) => cke.SetCalced(e, calced, upward);

        private static object hebuZ9XjOdUGvcJ9tQqn(Element e, MementoKind kind, string[] props) => e.GenerateMemento(kind, props);

        // 审定一侧：数量、计算式、比例（另一版本 .6 的同一步写的是 Sd_Sl、Sd_Jss、Sd_Bl）
        private static void ASQM2fXj4hl9NWMdVBnj(XmYgPeriod p, double value) => p.Sd_Sl = value;

        private static void n7Eo0TXjvNTH1vdeOEGb(XmYgPeriod p, string value) => p.Sd_Jss = value;

        private static void rG7MbIXjpMda6MkXXpcD(XmYgPeriod p, double value) => p.Sd_Bl = value;

        private static double DjsEHxXjDorC4W31YQDB(XmYgPeriod p) => p.Sd_Bl;

        private static double w56rZxXjwkOCAXFj4077(XmYgPeriod p) => p.Sd_Sl;

        // .NestedTypes cke.GetSdSl
        private static double iu3qcKXjoaKHBP0cUsEt(XmYgPeriod p) => cke.GetSdSl(p);

        private static string i0Zqo7XjViJaT7kPDmHu(object value) => value.ToStr();

        private static bool wnxXIlXjSj6HvxTYISEj(double sl) => sl != 0d;

        private static object vNXUGYXj0UjX2aflOS3B(XmItem xm) => xm.XmItems;

        private static int r9ksEYXjfmWSI2ic0L80(object list) => ((GList<XmItem>)list).Count;

        private static int BBUGVdXjgVO5TytqGjmx(object list) => ((GList<XmYgPeriod>)list).Count;

        private static object wIicaXXjRiyxxtq3fTvU(XmItem xm) => xm.HLItems;

        private static void qPWcOYXjlFcibnXT3r7K(Form form) => form.Close();

        private static object Jv9VADXj8ywdnuo6etJw(DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.NewValue;

        private static bool A2kk9IXj1KsTvTa9f6Vg(object value) => Convert.ToBoolean(value);

        private static void rVFcxbXjH5SsTJLDr08N(XmItemModel model, bool match) => model.IsMatch = match;

        private static bool py92kJXjU92lFBgJbV9V(XmItemModel model) => model.IsMatch;

        private static XmItem toJQDhXj9c3k9rJNNryn(XmItemModel model) => model.XmItem;

        private static TreeListColumnCollection gfFZEfXjYYlTQaO5Qup5(TreeList tree) => tree.Columns;

        private static TreeListColumn MA4wh3XjmX5uXQLj8onR(TreeListColumnCollection columns, int index) => columns[index];

        // 重画当前行的该列
        private static void JPReNEXjNMaNasB4hUHd(TreeList tree, TreeListColumn column) => tree.RefreshCell(tree.FocusedNode, column);

        private static void KUB3huXjzu1f1bxPB2HZ(TreeListNode node, object tag) => node.Tag = tag;

        private static void tbPySIX7rKaPK9PPiDaN(TreeList tree, TreeListNode node) => tree.RefreshNode(node);

        // 匹配设置改了：按新设置重建区域树
        private void ndjLmgTyfX6() => refreshNodeArea();
    }
}
