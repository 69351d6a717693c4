// Joins of the bill screen's add-quota action (AddRationPackInfoNew) to classes of other areas that
// are out of the build in this branch: the quota-conversion helpers (CrhsUtils, CrHsItem, DedjhsForm2),
// the template-extraction dialog's helper (which hands the dialog's own action to the workspace), and
// the guide's combined dialog. The template-extraction dialog itself is built (QdViewShare/______/).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using RaldaZa.UIControl;
using RaldaZa.QD2013.DataProcess;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.HsUI
{
    /// <summary>定额的单价换算项，按定额编号登记</summary>
    public partial class CrHsItem
    {
    }

    public partial class CrHsHelper
    {
        private readonly Dictionary<string, CrHsItem> hsItems = new Dictionary<string, CrHsItem>();

        public Dictionary<string, CrHsItem> HsItems
        {
            get { return hsItems; }
        }
    }

    public static class CrhsUtils
    {
        private static readonly CrHsHelper hsHelper = new CrHsHelper();

        public static CrHsHelper HsHelper
        {
            get { return hsHelper; }
        }
    }

    /// <summary>定额单价换算窗体：对当前定额应用它的换算项</summary>
    public class DedjhsForm2 : Form
    {
        public XmItem CurXmItem { get; set; }

        public CrHsItem CrHsItem { get; set; }

        public IDocumentWorkspace DocumentWorkspace { get; set; }

        public void Init()
        {
            Text = CurXmItem == null ? string.Empty : CurXmItem.BH;
        }
    }
}

namespace RaldaZa.QD2013.QdViewShare.CombineForm
{
    /// <summary>加入清单、定额后的组合向导：按名建出各个可嵌入的子窗体，确定的交给工作空间执行</summary>
    public static class GuideActionHelper
    {
        public static void ShowCombineForm(string names, XmItem item, IDocumentWorkspace workspace)
        {
            foreach (string name in (names ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ICombineInterface action = ActionUtils.CreateActionByAssembly<ICombineInterface>(typeof(GuideActionHelper).Assembly, name, 0, new object[0]);
                Form form = action as Form;
                if (form != null && form.ShowDialog() == DialogResult.OK)
                    workspace.PerformAction(action);
            }
        }
    }
}

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    /// <summary>把模板对话框中选中的项目加到清单中：交给对话框自己的动作（IWorkspaceAction）去做</summary>
    public class PickUpMbHelper
    {
        public void AddMbDe(IDocumentWorkspace workspace, cxTreeList tree, int index, RationNavigationManager helper, XmItem deItem, XmItem parentItem, XmList list, TreeListNode parentNode)
        {
            IWorkspaceAction action = tree.FindForm() as IWorkspaceAction;
            if (action != null)
                workspace.PerformAction(action);
        }
    }
}
