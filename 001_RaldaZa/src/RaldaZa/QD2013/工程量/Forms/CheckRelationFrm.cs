/*
 * Holds the workspace and the two six-name field lists that the layout and merge code read. The
 * constructor stores the workspace and then runs InitializeComponent before RelaodData, because
 * RelaodData uses the designer-created grid and view.
 */
using RaldaZa.QD2013.工程量.Helps;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class CheckRelationFrm : Form
    {
        private readonly IDocumentWorkspace m_workspace;
        private readonly string[] heBingColumns = new[] { "序号", "定额编号", "子目名称", "单位", "数量", "规费" };
        private readonly string[] jisuanColumns = new[] { "怎么计算", "单价/费率", "合价", "Column4", "Column5", "Column6" };
        public CheckRelationFrm(IDocumentWorkspace workspace)
        {
            this.m_workspace = workspace;
            InitializeComponent();
            RelaodData();
        }
    }
}
