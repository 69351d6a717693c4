using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class MatchRationSelectForm
    {
        private System.ComponentModel.IContainer components = null;

        // 子目列表（编号、名称、单位、数量、单价，取子目同名属性），下方确定、取消
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tlItems = new RaldaZa.UIControl.cxTreeListPlus { Dock = DockStyle.Fill };
            btnSure = new DevExpress.XtraEditors.SimpleButton { Text = "确定" };
            btnCancel = new DevExpress.XtraEditors.SimpleButton { Text = "取消" };
            treeListColumn1 = Column("编号", "BH", 0);
            treeListColumn2 = Column("名称", "MC", 1);
            treeListColumn3 = Column("单位", "DW", 2);
            treeListColumn4 = Column("数量", "SL", 3);
            treeListColumn5 = Column("单价", "DJ", 4);
            tlItems.Columns.AddRange(new[] { treeListColumn1, treeListColumn2, treeListColumn3, treeListColumn4, treeListColumn5 });
            tlItems.CustomDrawNodeCell += tlItems_CustomDrawNodeCell;
            tlItems.DoubleClick += tlItems_DoubleClick;
            tlItems.ShowingEditor += tlItems_ShowingEditor;
            tlItems.BandWidthChanged += band_WidthChanged;
            btnSure.Click += btnSure_Click;
            btnCancel.Click += btnCancel_Click;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            pnl.Controls.AddRange(new Control[] { btnCancel, btnSure });
            Controls.Add(tlItems);
            Controls.Add(pnl);
            Text = "选择子目";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 400);
        }

        private static TreeListColumn Column(string caption, string field, int index)
        {
            return new TreeListColumn { Caption = caption, FieldName = field, Visible = true, VisibleIndex = index, Width = index == 1 ? 240 : 90 };
        }
    }
}
