using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace 计算式
{
    /// <summary>计算式视图：当前项目的计算式行（计算式、说明、结果），其动作见 计算式.Action</summary>
    public class ExpressionForm : BaseExpansionView
    {
        private readonly cxTreeList tlExp = new cxTreeList { Dock = DockStyle.Fill };

        public XmItem _xmitem;

        public ExpHelper _exphelper;

        public ExpressionForm()
        {
            foreach (var c in new[] { "Exp|计算式", "Desc|说明", "Result|结果" })
                tlExp.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            tlExp.OnGetNodeValue = (s, e) =>
            {
                var line = e.NodeTagAs<ExpLine>();
                if (line != null && e.Column != null)
                    e.Val = line.GetPropertyValue(e.Column.FieldName);
            };
            Controls.Add(tlExp);
            Text = "计算式";
        }

        public cxTreeList OperatingTreeList => tlExp;

        public override void Init(IDocumentWorkspace workspace)
        {
            base.Init(workspace);
            RefreshData();
        }

        /// <summary>换到清单界面选中的项目（或目录定位到的项目）时重读其计算式</summary>
        public override void RefreshData()
        {
            XmItem item = Workspace?.Selection?.XmFilter.SelectItem ?? Workspace?.ActiveCatalog?.CurItem;
            if (item != _xmitem || _exphelper == null)
            {
                _xmitem = item;
                _exphelper = new ExpHelper(item);
            }
            ReLoading();
        }

        public void ReLoading()
        {
            tlExp.BeginUpdate();
            try
            {
                tlExp.Nodes.Clear();
                tlExp.DataSourcePlus = _exphelper?.Lines;
                if (_exphelper != null)
                    foreach (ExpLine line in _exphelper.Lines)
                        tlExp.AppendObject(null, line);
            }
            finally
            {
                tlExp.EndUpdate();
            }
        }
    }
}
