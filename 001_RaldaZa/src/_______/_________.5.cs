/*
 * Shows a document's detail records in a configurable tree grid and loads them when the form is
 * initialised. The constructor styles the tree, takes its layout name and fixed caption from the
 * document, and sets cell colouring. BeginInit then loads data inside an update batch, expands
 * every data node and runs the base initialisation. LoadData binds the fetched table, sizes and
 * hides index columns, refreshes cell colours and subscribes to the document's recalculation
 * event.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.Model;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace 暂列金额明细表
{
    public partial class 暂列金额明细表窗体 : BaseQtFyExpansionView, RaldaZa.QD2013.QdViewShare.Common.ISysVarPopup, IBaseFeeFormExpansion
    {
        private RaldaZa.UIControl.cxTreeList treeMain;



        #region 初始化
        #region 构造函数


        public 暂列金额明细表窗体(Document doc)
            : base(doc, "暂列金额明细表")
        {
            this.InitializeComponent();
            this.NewTreeListStyle(this.treeMain);
            // The layout name comes from the document, so each document can show its own saved
            // arrangement.
            this.treeMain.LayoutName = doc.ZhanLanFangShi;
            this.FixedNameCaption = doc.DataCode;

            this.treeMain.CustomColorDictionary.FixedNumBold = this.GetFixedNumberBold();
            this.treeMain.PostEditor = true;

            this.treeMain.CellColorDictionaryNameValue = new RaldaZa.FeeDefinition.FeeCdNameValue();
            this.treeMain.PostTreeList = treeMain;

            // Locked and unlocked editable cells both get blue text, so editable cells look the
            // same whether or not they are locked.
            this.treeMain.CustomColorDictionary.NoLockCanEditForeColor = Color.Blue;
            this.treeMain.CustomColorDictionary.LockCanEditForeColor = Color.Blue;
        }


        #endregion

        /// <summary>
        /// 窗体显示前初始化
        /// </summary>
        public override void BeginInit()
        {
            try
            {
                // Loading and expanding inside BeginUpdate/EndUpdate lets the tree redraw once
                // instead of after every change.
                this.treeMain.BeginUpdate();
                this.LoadData();//加载数据
                this.treeMain.ExpandAllDataNode();
                this.treeMain.EndUpdate();
                this.treeMain.BeginInit();

                base.BeginInit();

            }
            finally
            {
                // EndInit sits in finally, so initialisation is closed even if base.BeginInit
                // throws.
                this.treeMain.EndInit();

            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // The last key is the unit code with ".025" appended, so "A1" becomes "A1.025".
            var dt = this.dalPageCell.GetContentByWork(this.doc.PageCode, doc.GongChengCode, doc.DanWeiGCCode, doc.DanWeiGCCode + ".025");

            // If the result is null or has no rows, the DataSource is left unchanged.
            if (dt != null && dt.Rows.Count > 0)
            {
                this.treeMain.DataSource = dt;
            }

            for (int i = 0; i < this.treeMain.Columns.Count; i++)
            {
                // In checks the field name against both names, so the AutoIdx and Idx columns are
                // each set to 60 wide.
                if (this.treeMain.Columns[i].FieldName.In("AutoIdx", "Idx") == true)
                {
                    this.treeMain.Columns[i].Width = 60;
                }
            }

            this.treeMain.Columns["Idx"].Visible = false;
            this.InitializeCellColorDictionary();

            this.treeMain.OkRefreshColor(this.GCLOkRefreshColor.Refresh);
            this.treeMain.MainHelper.RefreshNodeCellColor();
            this.treeMain.LoadStaticSettings();
            // Recalculation results raised by the document are handled by
            // doc_OnRefreshTheCalculationResults.
            this.doc.OnRefreshTheCalculationResults += doc_OnRefreshTheCalculationResults;
        }

        #endregion


    }
}
