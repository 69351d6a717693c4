using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.Controls;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 组价存档窗体
    {
        /// <summary>左边工程目录树（勾选是否存组价），右边上方清单类型和上传，下方组价项目（列以 Tag 取值）</summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tvCatalog = new TriStateTreeView();
            this.pnlTop = new Panel();
            this.toolStrip = new ToolStrip();
            this.rbtnFbfx = new ToolStripRadioButton();
            this.rbtnCsxm = new ToolStripRadioButton();
            this.toolStripButton1 = new ToolStripButton();
            this.tlItems = new cxTreeListPlus();
            this.repChecked = new RepositoryItemCheckEdit();
            this.repTags = new RepositoryItemCheckedComboBoxEdit();
            this.colChecked = Column("选择", "项目特征", this.repChecked);
            this.treeListColumn1 = Column("名称", "名称", null);
            this.treeListColumn2 = Column("单位", "单位", null);
            this.treeListColumn3 = Column("数量", "数量", null);
            this.treeListColumn4 = Column("单价", "单价", null);
            this.treeListColumn5 = Column("合价", "合价", null);
            this.treeListColumn6 = Column("说明", "说明", null);
            this.treeListColumn7 = Column("标签", "标签", this.repTags);
            this.SuspendLayout();

            this.tvCatalog.Dock = DockStyle.Left;
            this.tvCatalog.Width = 220;
            this.tvCatalog.HideSelection = false;
            this.tvCatalog.AfterSelect += this.treeView1_AfterSelect;

            this.rbtnFbfx.Text = "分部分项";
            this.rbtnCsxm.Text = "措施项目";
            this.toolStripButton1.Text = "上传";
            this.toolStripButton1.Click += this.btnUpload_Click;
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.rbtnFbfx, this.rbtnCsxm, this.toolStripButton1 });
            this.toolStrip.Dock = DockStyle.Fill;
            this.pnlTop.Controls.Add(this.toolStrip);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 28;

            this.repTags.CloseUp += this.repTagPopup_CloseUp;
            this.repTags.Popup += this.SyncTagChecks;
            this.tlItems.RepositoryItems.AddRange(new RepositoryItem[] { this.repChecked, this.repTags });
            this.tlItems.Columns.AddRange(new[] { this.colChecked, this.treeListColumn1, this.treeListColumn2, this.treeListColumn3, this.treeListColumn4, this.treeListColumn5, this.treeListColumn6, this.treeListColumn7 });
            this.tlItems.Dock = DockStyle.Fill;
            this.tlItems.FocusedNodeChanged += this.tlItems_FocusedNodeChanged;

            this.Controls.Add(this.tlItems);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.tvCatalog);
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "组价存档";
            this.Load += this.LoadTags;
            this.ResumeLayout(false);
        }

        private static TreeListColumn Column(string tag, string fieldName, RepositoryItem edit)
        {
            return new TreeListColumn { Caption = tag, FieldName = fieldName, Tag = tag, ColumnEdit = edit, Visible = true };
        }

        /// <summary>工程一个项目列表的各项化为存档行，记入工程在当前清单类型下的存档行并显示</summary>
        private void 收集组价项目(Fxgc gc, XmList xmLst)
        {
            BuildModels(null, xmLst, xmDic[gc.Ident][xmListType]);
        }
    }
}
