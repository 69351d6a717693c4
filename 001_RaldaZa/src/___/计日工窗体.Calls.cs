using System.ComponentModel;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using 计日工.Actions;

namespace 计日工
{
    // Names that 计日工窗体's pieces use and no file declares.
    partial class 计日工窗体
    {
        private IContainer components;

        // The node focused after binding (the root, as the other fee pages bind).
        private long bandRootId = 0L;

        private JrgBandHelper bandHelper;

        // No piece holds the window's constructor: the designer's InitializeComponent (.ex) runs here,
        // then the unit column's editor is hooked and filled (nothing else calls LoadDwItems).
        public 计日工窗体()
        {
            InitializeComponent();
            tlJrgDetail.CustomNodeCellEdit += TreeList_CustomNodeCellEdit;
            LoadDwItems();
        }

        public cxTreeList OperatingTreeList => tlJrgDetail;

        public JrgBandHelper BandHelper => bandHelper ?? (bandHelper = new JrgBandHelper(this));

        /// <summary>按带表头的表显示计日工（默认）；否则按三个标题分组</summary>
        public bool UseBandSheet { get; set; } = true;

        /// <summary>当前目录的计日工项目</summary>
        public XmList JrgItems => Workspace == null || Workspace.ActiveCatalog == null ? null : Workspace.ActiveCatalog.LxItems;
    }

    /// <summary>计日工的费用内容（标题）</summary>
    public enum enFyContent
    {
        直接费,
        特殊费用,
        暂列金额,
        直接费合计,
        项目,
        直接费用
    }

    /// <summary>计日工表中只作显示的标题行</summary>
    public class Jrg
    {
        public string Name { get; set; }

        public string MC => Name;
    }
}

namespace RaldaZa.QD2013.BLL.KeyValue
{
    /// <summary>计日工页的表类型</summary>
    public enum FyTableType
    {
        计日工,
        YG,
        CostAnalysisTable
    }
}
