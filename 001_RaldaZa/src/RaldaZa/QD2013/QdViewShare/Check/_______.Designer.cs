using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using System.Data.SQLite;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet.Export;
using DevExpress.Export;
using RaldaZa.Spreadsheet;
using DevExpress.Utils.Drawing;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Management;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.QdViewShare.Check
{
    public partial class 一键审取费窗体 : Form
    {
        private void InitializeComponent()
        {
            this.cxTreeList1 = new RaldaZa.UIControl.cxTreeList();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // cxTreeList1
            // 
            this.cxTreeList1.CustomDrawTreeLine = true;
            this.cxTreeList1.CustomNodeIndicator = true;
            this.cxTreeList1.DataSourcePlus = null;
            this.cxTreeList1.DecimalsColumns = null;
            this.cxTreeList1.FixedColCaption = null;
            this.cxTreeList1.FixedNodeCellLine = false;
            this.cxTreeList1.HideButtonWhenEmptyItems = true;
            this.cxTreeList1.IndicatorWidth = 40;
            this.cxTreeList1.KeepAutoControlColumnVisible = false;
            this.cxTreeList1.LayoutName = null;
            this.cxTreeList1.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.cxTreeList1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cxTreeList1.Name = "cxTreeList1";
            this.cxTreeList1.OnCustomDoubleClick = null;
            this.cxTreeList1.OptionsBehavior.AllowExpandOnDblClick = false;
            this.cxTreeList1.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.cxTreeList1.OptionsBehavior.ResizeNodes = false;
            this.cxTreeList1.OptionsCustomization.AllowBandMoving = false;
            this.cxTreeList1.OptionsCustomization.AllowColumnMoving = false;
            this.cxTreeList1.OptionsMenu.EnableColumnMenu = false;
            this.cxTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.cxTreeList1.OptionsSelection.KeepSelectedOnClick = false;
            this.cxTreeList1.OptionsSelection.MultiSelect = true;
            this.cxTreeList1.OptionsSelection.UseIndicatorForSelection = false;
            this.cxTreeList1.OptionsView.AutoWidth = false;
            this.cxTreeList1.OptionsView.ShowColumns = true;
            this.cxTreeList1.OptionsView.ShowFirstLines = false;
            this.cxTreeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.cxTreeList1.RowHeight = 24;
            this.cxTreeList1.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.cxTreeList1.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Solid;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ShowPopupCloseButton = false;
            this.repositoryItemButtonEdit1.ShowPopupShadow = false;
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "公共清单特性",
            "其他清单特性",
            "公共定额项目特性",
            "其他定额项目特性"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // cxTreeList1 column setup
            //
            this.fyfl.AppearanceCell.Options.UseTextOptions = true;
            this.fyfl.AppearanceHeader.Options.UseTextOptions = true;
            this.fyfl.Caption = "费用分类";
            this.fyfl.Name = "fyfl";
            this.fyfl.OptionsColumn.AllowSort = false;
            this.fyfl.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.fyfl.Visible = true;
            this.fyfl.VisibleIndex = 0;
            this.fyfl.Width = 251;

            this.fymc.AppearanceCell.Options.UseTextOptions = true;
            this.fymc.AppearanceHeader.Options.UseTextOptions = true;
            this.fymc.Caption = "费用名称";
            this.fymc.ColumnEdit = this.repositoryItemButtonEdit1;
            this.fymc.Name = "fymc";
            this.fymc.OptionsColumn.AllowSort = false;
            this.fymc.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.fymc.Visible = true;
            this.fymc.VisibleIndex = 1;
            this.fymc.Width = 251;

            this.jfh.AppearanceCell.Options.UseTextOptions = true;
            this.jfh.AppearanceHeader.Options.UseTextOptions = true;
            this.jfh.Caption = "交费号";
            this.jfh.FieldName = "jfh";
            this.jfh.Name = "jfh";
            this.jfh.OptionsColumn.AllowSort = false;
            this.jfh.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.jfh.Visible = true;
            this.jfh.VisibleIndex = 2;
            this.jfh.Width = 100;

            this.ssdq.ColumnEdit = this.repositoryItemComboBox1;
            this.ssdq.Name = "ssdq";

            this.fyfl2.ColumnEdit = this.repositoryItemComboBox1;
            this.fyfl2.Name = "fyfl2";

            this.laycode.ColumnEdit = this.repositoryItemComboBox1;
            this.laycode.Name = "laycode";

            this.费用计算类型.ColumnEdit = this.repositoryItemComboBox1;
            this.费用计算类型.Name = "费用计算类型";

            this.cxip.Name = "cxip";
            this.cxorip.Name = "cxorip";
            this.feilv.Name = "feilv";

            this.jsgs.Width = 179;
            this.jsgs.Name = "jsgs";
            this.jsgs.OptionsColumn.AllowSort = false;
            this.jsgs.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.jsgs.Visible = true;
            this.jsgs.VisibleIndex = 3;
            this.jsgs.Width = 179;

            this.je.Name = "je";
            this.je.OptionsColumn.AllowSort = false;
            this.je.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.je.Visible = true;
            this.je.VisibleIndex = 4;
            this.je.Width = 100;

            this.sfxk.Name = "sfxk";
            this.sfcj.Name = "sfcj";
            this.sfcsh.Name = "sfcsh";
            this.pxh.Name = "pxh";
            this.fyms.Name = "fyms";
            this.jrcxxdlb.Name = "jrcxxdlb";
            this.bjlq.Name = "bjlq";
            this.bgjsgs.Name = "bgjsgs";
            this.bj.Name = "bj";
            this.bgje.Name = "bgje";
            this.sfjsycz.Name = "sfjsycz";
            this.sjycz.Name = "sjycz";
            this.sftjsjq.Name = "sftjsjq";
            this.jsff.Name = "jsff";
            this.jscs.Name = "jscs";
            this.jsbds.Name = "jsbds";
            this.sjybf.Name = "sjybf";
            this.jfhc.Name = "jfhc";
            this.gljs.Name = "gljs";
            this.ydbf.Name = "ydbf";

            // 
            // 一键审取费窗体
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 668);
            this.Controls.Add(this.cxTreeList1);
            this.Name = "一键审取费窗体";
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.wfr);
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
