using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.QdViewShare.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace 总承包服务费
{

    public partial class 总承包服务费窗体 : BaseQtFyExpansionView, IBaseZcbfwfFormExpansion, ISysVarPopup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 初始化设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var repositoryItemButtonEdit_0 = new RepositoryItemButtonEdit();
            var repositoryItemButtonEdit_1 = new RepositoryItemButtonEdit();
            var repositoryItemComboBox_0 = new RepositoryItemComboBox();
            var repositoryItemPopupContainerEdit_0 = new RepositoryItemPopupContainerEdit();
            var treeListBand_0 = new TreeListBand();
            var treeListColumn_0 = new TreeListColumn();
            var treeListColumn_1 = new TreeListColumn();
            var treeListColumn_2 = new TreeListColumn();
            var treeListColumn_3 = new TreeListColumn();
            var treeListColumn_4 = new TreeListColumn();
            var treeListColumn_5 = new TreeListColumn();
            var treeListColumn_6 = new TreeListColumn();
            var treeListColumn_7 = new TreeListColumn();
            var treeListColumn_8 = new TreeListColumn();
            var treeListColumn_9 = new TreeListColumn();
            var treeListColumn_10 = new TreeListColumn();
            var treeListColumn_11 = new TreeListColumn();
            var treeListColumn_12 = new TreeListColumn();
            var treeListColumn_13 = new TreeListColumn();
            var treeListColumn_14 = new TreeListColumn();
            var treeListColumn_15 = new TreeListColumn();
            var treeListColumn_16 = new TreeListColumn();
            var treeListColumn_17 = new TreeListColumn();
            var treeListColumn_18 = new TreeListColumn();
            var treeListColumn_19 = new TreeListColumn();
            var treeListColumn_20 = new TreeListColumn();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(总承包服务费窗体));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.TreeList_0 = new TreeList();
            this.sys_Toolbar1 = new RaldaZa.QD2013.BaseForm.Sys_Toolbar();
            (this.panelControl1 as ISupportInitialize).BeginInit();
            this.panelControl1.SuspendLayout();
            (repositoryItemButtonEdit_0 as ISupportInitialize).BeginInit();
            (repositoryItemButtonEdit_1 as ISupportInitialize).BeginInit();
            (repositoryItemComboBox_0 as ISupportInitialize).BeginInit();
            (repositoryItemPopupContainerEdit_0 as ISupportInitialize).BeginInit();
            (TreeList_0 as ISupportInitialize).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.TreeList_0);
            this.panelControl1.Controls.Add(this.sys_Toolbar1);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(1371, 867);
            this.panelControl1.TabIndex = 4;
            // 
            // repositoryItemButtonEdit_0
            // 
            repositoryItemButtonEdit_0.AutoHeight = false;
            var editorButton1 = new DevExpress.XtraEditors.Controls.EditorButton();
            repositoryItemButtonEdit_0.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton1});
            repositoryItemButtonEdit_0.Name = "repositoryItemButtonEdit_0";
            repositoryItemButtonEdit_0.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEdit_1.AutoHeight = false;
            var editorButton2 = new DevExpress.XtraEditors.Controls.EditorButton();
            repositoryItemButtonEdit_1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton2});
            repositoryItemButtonEdit_1.Name = "repositoryItemButtonEdit_1";
            // 
            // repositoryItemComboBox_0
            // 
            repositoryItemComboBox_0.AutoHeight = false;
            repositoryItemComboBox_0.Items.AddRange(new object[] { "矿井建设", "露天矿建设", "铁路建设", "公路建设(独立承包人)", "公路建设(建设方直接发包)", "建设方直接发包" });
            repositoryItemComboBox_0.Name = "repositoryItemComboBox_0";
            // 
            // repositoryItemPopupContainerEdit_0
            // 
            repositoryItemPopupContainerEdit_0.AutoHeight = false;
            repositoryItemPopupContainerEdit_0.Name = "repositoryItemPopupContainerEdit_0";
            repositoryItemPopupContainerEdit_0.ShowPopupCloseButton = false;
            repositoryItemPopupContainerEdit_0.ShowPopupShadow = false;
            resources.ApplyResources(repositoryItemPopupContainerEdit_0, "repositoryItemPopupContainerEdit_0");
            // 
            // TreeList_0
            // 
            this.TreeList_0.Bands.AddRange(new TreeListBand[] {
            treeListBand_0});
            this.TreeList_0.Columns.AddRange(new TreeListColumn[] {
            treeListColumn_0,
            treeListColumn_1,
            treeListColumn_2,
            treeListColumn_3,
            treeListColumn_4,
            treeListColumn_5,
            treeListColumn_6,
            treeListColumn_10,
            treeListColumn_11,
            treeListColumn_7,
            treeListColumn_8,
            treeListColumn_9,
            treeListColumn_12,
            treeListColumn_13,
            treeListColumn_14,
            treeListColumn_15,
            treeListColumn_16,
            treeListColumn_17,
            treeListColumn_18,
            treeListColumn_19,
            treeListColumn_20});
            // 
            // treeListBand_0
            // 
            resources.ApplyResources(treeListBand_0, "treeListBand_0");
            treeListBand_0.Columns.AddRange(new TreeListColumn[] {
            treeListColumn_0,
            treeListColumn_1,
            treeListColumn_2,
            treeListColumn_3,
            treeListColumn_4,
            treeListColumn_5,
            treeListColumn_6,
            treeListColumn_10,
            treeListColumn_11,
            treeListColumn_7,
            treeListColumn_8,
            treeListColumn_9,
            treeListColumn_12,
            treeListColumn_13,
            treeListColumn_14,
            treeListColumn_15,
            treeListColumn_16,
            treeListColumn_17,
            treeListColumn_18,
            treeListColumn_19,
            treeListColumn_20});
            // 
            // treeListColumn_0
            // 
            resources.ApplyResources(treeListColumn_0, "treeListColumn_0");
            treeListColumn_0.ColumnEdit = repositoryItemButtonEdit_0;
            treeListColumn_0.FieldName = "GLFBH";
            treeListColumn_0.Name = "treeListColumn_0";
            treeListColumn_0.OptionsColumn.AllowSort = false;
            treeListColumn_0.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            treeListColumn_0.VisibleIndex = 0;
            treeListColumn_0.Width = 72;
            // 
            // treeListColumn_1
            // 
            resources.ApplyResources(treeListColumn_1, "treeListColumn_1");
            treeListColumn_1.ColumnEdit = repositoryItemButtonEdit_1;
            treeListColumn_1.FieldName = "GLFMC";
            treeListColumn_1.Name = "treeListColumn_1";
            treeListColumn_1.OptionsColumn.AllowSort = false;
            treeListColumn_1.VisibleIndex = 1;
            treeListColumn_1.Width = 119;
            // 
            // treeListColumn_2
            // 
            resources.ApplyResources(treeListColumn_2, "treeListColumn_2");
            treeListColumn_2.ColumnEdit = repositoryItemComboBox_0;
            treeListColumn_2.FieldName = "GLFSGLX";
            treeListColumn_2.Name = "treeListColumn_2";
            treeListColumn_2.OptionsColumn.AllowSort = false;
            treeListColumn_2.VisibleIndex = 2;
            treeListColumn_2.Width = 79;
            // 
            // treeListColumn_3
            // 
            resources.ApplyResources(treeListColumn_3, "treeListColumn_3");
            treeListColumn_3.Caption = "管理费";
            treeListColumn_3.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_3.FieldName = "GLF";
            treeListColumn_3.Name = "treeListColumn_3";
            treeListColumn_3.OptionsColumn.AllowSort = false;
            treeListColumn_3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn_3.VisibleIndex = 3;
            treeListColumn_3.Width = 115;
            // 
            // treeListColumn_4
            // 
            resources.ApplyResources(treeListColumn_4, "treeListColumn_4");
            treeListColumn_4.Caption = "税金";
            treeListColumn_4.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_4.FieldName = "SJ";
            treeListColumn_4.Name = "treeListColumn_4";
            treeListColumn_4.OptionsColumn.AllowSort = false;
            treeListColumn_4.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn_4.VisibleIndex = 4;
            treeListColumn_4.Width = 126;
            // 
            // treeListColumn_5
            // 
            resources.ApplyResources(treeListColumn_5, "treeListColumn_5");
            treeListColumn_5.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_5.FieldName = "GCBFZJ_GLF";
            treeListColumn_5.Name = "treeListColumn_5";
            treeListColumn_5.OptionsColumn.AllowSort = false;
            treeListColumn_5.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn_5.VisibleIndex = 5;
            treeListColumn_5.Width = 135;
            // 
            // treeListColumn_6
            // 
            resources.ApplyResources(treeListColumn_6, "treeListColumn_6");
            treeListColumn_6.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_6.FieldName = "GCBFZJ_AQGCF";
            treeListColumn_6.Name = "treeListColumn_6";
            treeListColumn_6.OptionsColumn.AllowSort = false;
            treeListColumn_6.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn_6.VisibleIndex = 6;
            treeListColumn_6.Width = 167;
            // 
            // treeListColumn_10
            // 
            resources.ApplyResources(treeListColumn_10, "treeListColumn_10");
            treeListColumn_10.Caption = "建设方调差";
            treeListColumn_10.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_10.FieldName = "JSFD";
            treeListColumn_10.Name = "treeListColumn_10";
            treeListColumn_10.OptionsColumn.AllowSort = false;
            treeListColumn_10.VisibleIndex = 7;
            treeListColumn_10.Width = 92;
            // 
            // treeListColumn_11
            // 
            resources.ApplyResources(treeListColumn_11, "treeListColumn_11");
            treeListColumn_11.Caption = "多余的措施费(税前)";
            treeListColumn_11.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_11.FieldName = "DYDCSF";
            treeListColumn_11.Name = "treeListColumn_11";
            treeListColumn_11.OptionsColumn.AllowSort = false;
            treeListColumn_11.VisibleIndex = 8;
            treeListColumn_11.Width = 114;
            // 
            // treeListColumn_7
            // 
            resources.ApplyResources(treeListColumn_7, "treeListColumn_7");
            treeListColumn_7.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_7.FieldName = "SBYLQ";
            treeListColumn_7.Name = "treeListColumn_7";
            treeListColumn_7.OptionsColumn.AllowSort = false;
            treeListColumn_7.VisibleIndex = 9;
            treeListColumn_7.Width = 100;
            // 
            // treeListColumn_8
            // 
            resources.ApplyResources(treeListColumn_8, "treeListColumn_8");
            treeListColumn_8.Caption = "残值租赁收入";
            treeListColumn_8.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_8.FieldName = "CZZLSR";
            treeListColumn_8.Name = "treeListColumn_8";
            treeListColumn_8.OptionsColumn.AllowSort = false;
            treeListColumn_8.VisibleIndex = 10;
            treeListColumn_8.Width = 9;
            // 
            // treeListColumn_9
            // 
            resources.ApplyResources(treeListColumn_9, "treeListColumn_9");
            treeListColumn_9.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_9.FieldName = "CB";
            treeListColumn_9.Name = "treeListColumn_9";
            treeListColumn_9.OptionsColumn.AllowSort = false;
            treeListColumn_9.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn_9.VisibleIndex = 11;
            treeListColumn_9.Width = 40;
            // 
            // treeListColumn_12
            // 
            resources.ApplyResources(treeListColumn_12, "treeListColumn_12");
            treeListColumn_12.Caption = "单位工程非安全文明施工费";
            treeListColumn_12.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_12.FieldName = "DYGCFAQWMSGF";
            treeListColumn_12.Name = "treeListColumn_12";
            treeListColumn_12.OptionsColumn.AllowSort = false;
            treeListColumn_12.VisibleIndex = 12;
            treeListColumn_12.Width = 31;
            // 
            // treeListColumn_13
            // 
            resources.ApplyResources(treeListColumn_13, "treeListColumn_13");
            treeListColumn_13.Caption = "机械、除电气设备安装工程(不含独立承包人)定额排污费";
            treeListColumn_13.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_13.FieldName = "DYPWF";
            treeListColumn_13.Name = "treeListColumn_13";
            treeListColumn_13.OptionsColumn.AllowSort = false;
            treeListColumn_13.VisibleIndex = 13;
            treeListColumn_13.Width = 127;
            // 
            // treeListColumn_14
            // 
            resources.ApplyResources(treeListColumn_14, "treeListColumn_14");
            treeListColumn_14.Caption = "建设方直接发包工程国家基金";
            treeListColumn_14.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_14.FieldName = "DYJSFZJGCGJJ";
            treeListColumn_14.Name = "treeListColumn_14";
            treeListColumn_14.OptionsColumn.AllowSort = false;
            treeListColumn_14.VisibleIndex = 14;
            treeListColumn_14.Width = 250;
            // 
            // treeListColumn_15
            // 
            resources.ApplyResources(treeListColumn_15, "treeListColumn_15");
            treeListColumn_15.Caption = "不予进入施工图预算的其它费用";
            treeListColumn_15.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_15.FieldName = "BYJRSGTYSDQTFY";
            treeListColumn_15.Name = "treeListColumn_15";
            treeListColumn_15.OptionsColumn.AllowSort = false;
            treeListColumn_15.VisibleIndex = 15;
            treeListColumn_15.Width = 167;
            // 
            // treeListColumn_16
            // 
            resources.ApplyResources(treeListColumn_16, "treeListColumn_16");
            treeListColumn_16.Caption = "工程返回文明施工资金(施工文明措施费)";
            treeListColumn_16.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_16.FieldName = "DYGCFHWMSGZJ";
            treeListColumn_16.Name = "treeListColumn_16";
            treeListColumn_16.OptionsColumn.AllowSort = false;
            treeListColumn_16.VisibleIndex = 16;
            treeListColumn_16.Width = 200;
            // 
            // treeListColumn_17
            // 
            resources.ApplyResources(treeListColumn_17, "treeListColumn_17");
            treeListColumn_17.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_17.FieldName = "SBYLQBDQKRJ";
            treeListColumn_17.Name = "treeListColumn_17";
            treeListColumn_17.OptionsColumn.AllowSort = false;
            treeListColumn_17.VisibleIndex = 17;
            treeListColumn_17.Width = 193;
            // 
            // treeListColumn_18
            // 
            resources.ApplyResources(treeListColumn_18, "treeListColumn_18");
            treeListColumn_18.Caption = "劳动保护费";
            treeListColumn_18.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_18.FieldName = "DYCDCZYKD";
            treeListColumn_18.Name = "treeListColumn_18";
            treeListColumn_18.OptionsColumn.AllowSort = false;
            treeListColumn_18.VisibleIndex = 18;
            treeListColumn_18.Width = 102;
            // 
            // treeListColumn_19
            // 
            resources.ApplyResources(treeListColumn_19, "treeListColumn_19");
            treeListColumn_19.Caption = "其它临设费";
            treeListColumn_19.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_19.FieldName = "DYJSFQT";
            treeListColumn_19.Name = "treeListColumn_19";
            treeListColumn_19.OptionsColumn.AllowSort = false;
            treeListColumn_19.VisibleIndex = 19;
            treeListColumn_19.Width = 104;
            // 
            // treeListColumn_20
            // 
            resources.ApplyResources(treeListColumn_20, "treeListColumn_20");
            treeListColumn_20.Caption = "取费";
            treeListColumn_20.ColumnEdit = repositoryItemPopupContainerEdit_0;
            treeListColumn_20.FieldName = "FEI";
            treeListColumn_20.Name = "treeListColumn_20";
            treeListColumn_20.OptionsColumn.AllowSort = false;
            treeListColumn_20.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            treeListColumn_20.VisibleIndex = 20;
            treeListColumn_20.Width = 100;
            // 
            // sys_Toolbar1
            // 
            resources.ApplyResources(this.sys_Toolbar1, "sys_Toolbar1");
            this.sys_Toolbar1.Name = "sys_Toolbar1";
            // 
            // 总承包服务费窗体
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1371, 867);
            this.Controls.Add(this.panelControl1);
            resources.ApplyResources(this, "$this");
            this.Name = "总承包服务费窗体";
            (this.panelControl1 as ISupportInitialize).EndInit();
            this.panelControl1.ResumeLayout(false);
            (repositoryItemButtonEdit_0 as ISupportInitialize).EndInit();
            (repositoryItemButtonEdit_1 as ISupportInitialize).EndInit();
            (repositoryItemComboBox_0 as ISupportInitialize).EndInit();
            (repositoryItemPopupContainerEdit_0 as ISupportInitialize).EndInit();
            (TreeList_0 as ISupportInitialize).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
