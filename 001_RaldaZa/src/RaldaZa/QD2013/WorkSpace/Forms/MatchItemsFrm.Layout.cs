using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm
    {
        private const string MatchedColumn = "匹配项";

        private TreeView z1WLni1SlA8;
        private TreeView x41LPo9gWcy;
        private TabControl NbdLukaMDGB;
        private SplitContainer Kb4LuBXJvlC;
        private CheckBox U9QLu36Vr6H;
        private TextBox c0eLuHBOglf;
        private TextBox cOqLuW4Ng68;
        private TextBox MrALueLwder;
        private TextBox wCYLuQVKK0Q;
        private cxTreeList TxnLuVScT61;
        private cxTreeList REgLu9xdmjG;
        private cxTreeList m8xLPFD8EyM;
        private cxTreeList s96LuRla8cN;
        private cxTreeList YidL0ZjcL7j;
        private cxTreeList gaiL0LM6MoN;
        private cxTreeList a5WLuFaVqJR;
        private cxTreeList D1sL0GlfeJu;
        private TreeListColumn gnRL05Awaf6;
        private TreeListColumn foZL0CwwYXH;
        private TreeListColumn Ap1L0bcCYUW;
        private TreeListColumn un0LPKulJsI;
        private TreeListColumn ekbLPBM7Xk9;
        /// <summary>当前页签的匹配树</summary>
        private TreeList RoDLn3Yx01v;

        /// <summary>左边工程目录树；中间各页签为本目录与上级目录项目的匹配树（前三页）及费用表；右边上级目录的项目或费用（上为费用表选择）；上方查询和匹配按钮</summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.z1WLni1SlA8 = new TreeView { Dock = DockStyle.Left, Width = 200, HideSelection = false };
            this.x41LPo9gWcy = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            this.NbdLukaMDGB = new TabControl { Dock = DockStyle.Left, Width = 420 };
            this.Kb4LuBXJvlC = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            this.U9QLu36Vr6H = new CheckBox { Text = "过滤", AutoSize = true };
            this.c0eLuHBOglf = new TextBox { Width = 100 };
            this.cOqLuW4Ng68 = new TextBox { Width = 100 };
            this.MrALueLwder = new TextBox { Width = 60 };
            this.wCYLuQVKK0Q = new TextBox { Width = 60 };
            this.TxnLuVScT61 = ItemTree();
            this.REgLu9xdmjG = ItemTree();
            this.m8xLPFD8EyM = ItemTree();
            this.s96LuRla8cN = FeeTree();
            this.YidL0ZjcL7j = FeeTree();
            this.gaiL0LM6MoN = FeeTree();
            this.a5WLuFaVqJR = new cxTreeList { Dock = DockStyle.Fill };
            this.D1sL0GlfeJu = new cxTreeList { Dock = DockStyle.Fill };
            this.gnRL05Awaf6 = Column(this.D1sL0GlfeJu, "单位", "Str183704");
            this.foZL0CwwYXH = Column(this.D1sL0GlfeJu, "工程量", "Str235286");
            this.Ap1L0bcCYUW = Column(this.D1sL0GlfeJu, "单价", "Str181454");
            this.un0LPKulJsI = Column(this.D1sL0GlfeJu, "费率", "Str259914");
            this.ekbLPBM7Xk9 = Column(this.D1sL0GlfeJu, "计算基础", "Str254560");
            this.D1sL0GlfeJu.Columns.Insert(0, new TreeListColumn { Caption = "编码", FieldName = "Str167494", Visible = true });
            this.D1sL0GlfeJu.Columns.Insert(1, new TreeListColumn { Caption = "名称", FieldName = "Str167502", Visible = true });
            Column(this.D1sL0GlfeJu, "金额", "Str248198");
            this.SuspendLayout();

            string[] pages = { "分部分项", "措施项目", "零星项目", "其他项目", "规费税金", "其他", "汇总" };
            Control[] trees = { this.TxnLuVScT61, this.REgLu9xdmjG, this.m8xLPFD8EyM, this.s96LuRla8cN, this.YidL0ZjcL7j, this.a5WLuFaVqJR, this.gaiL0LM6MoN };
            for (int i = 0; i < pages.Length; i++)
            {
                var page = new TabPage(pages[i]);
                page.Controls.Add(trees[i]);
                this.NbdLukaMDGB.TabPages.Add(page);
            }
            foreach (int key in new[] { 250676, 263548, 263586, 231976, 430298 })
            {
                string name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(key);
                this.x41LPo9gWcy.Nodes.Add(name, name);
            }
            this.Kb4LuBXJvlC.Panel1.Controls.Add(this.x41LPo9gWcy);
            this.Kb4LuBXJvlC.Panel2.Controls.Add(this.D1sL0GlfeJu);

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new Control[] { this.U9QLu36Vr6H, this.c0eLuHBOglf, this.cOqLuW4Ng68, this.MrALueLwder, this.wCYLuQVKK0Q,
                Button("查询", this.btnSearch_Click), Button("还原", this.btnHy_Click), Button("上一个", this.btnUpLoc_Click), Button("下一个", this.btnLoc_Click),
                Button("匹配", this.rnTLnhKJYRK), Button("取消匹配", this.acaLnlwCSJS) });

            this.z1WLni1SlA8.AfterSelect += this.tvCatalog_AfterSelect;
            this.x41LPo9gWcy.AfterSelect += this.OnFyTableNodeSelected;
            this.NbdLukaMDGB.SelectedIndexChanged += this.tabQuota_SelectedIndexChanged;
            this.U9QLu36Vr6H.CheckedChanged += this.chkJz_CheckedChanged;

            this.Controls.Add(this.Kb4LuBXJvlC);
            this.Controls.Add(this.NbdLukaMDGB);
            this.Controls.Add(this.z1WLni1SlA8);
            this.Controls.Add(top);
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "项目匹配";
            this.ResumeLayout(false);
        }

        private static cxTreeList ItemTree()
        {
            var tree = new cxTreeList { Dock = DockStyle.Fill };
            Column(tree, "编码", "Str167494");
            Column(tree, "名称", "Str167502");
            Column(tree, "单位", "Str183704");
            Column(tree, "工程量", "Str235286");
            Column(tree, "匹配项", MatchedColumn);
            return tree;
        }

        private static cxTreeList FeeTree()
        {
            var tree = new cxTreeList { Dock = DockStyle.Fill };
            Column(tree, "编码", "Str167494");
            Column(tree, "名称", "Str167502");
            Column(tree, "费率", "Str259914");
            Column(tree, "金额", "Str248198");
            return tree;
        }

        private static TreeListColumn Column(TreeList tree, string caption, string fieldName)
        {
            var column = new TreeListColumn { Caption = caption, FieldName = fieldName, Visible = true };
            tree.Columns.Add(column);
            return column;
        }

        private static Button Button(string text, System.EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }
    }
}
