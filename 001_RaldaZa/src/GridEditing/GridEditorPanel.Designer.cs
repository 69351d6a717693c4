using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using CfgType = RaldaZa.QD2013.QDCommon.CfgType;
using CfgItem = RaldaZa.QD2013.QDCommon.CfgItem;
using CfgFilterType = RaldaZa.QD2013.QDCommon.CfgFilterType;
using ConfigRw = RaldaZa.QD2013.QDCommon.ConfigRw;
using IniFile = RaldaZa.Framework.Core.Inifile.IniFile;

namespace GridEditing
{
    internal partial class GridEditorPanel : UserControl
    {
        private System.Windows.Forms.ComboBox editorComboBox;
        private RaldaZa.QD2013.IDocumentWorkspace documentWorkspace;
        private RaldaZa.QD2013.Report.GenerateData.PrintSetup printSetup;
        private object components;
        private System.Windows.Forms.GroupBox mainPanel;
        private object unusedValueA;
        private System.Windows.Forms.GroupBox titleValue;
        private System.Windows.Forms.Panel leftMarginValue;
        private System.Windows.Forms.Panel rightMarginValue;
        private System.Windows.Forms.GroupBox topMarginValue;
        private System.Windows.Forms.NumericUpDown catalogTextSource;
        private System.Windows.Forms.ComboBox catalogHolder;
        private System.Windows.Forms.Label bottomMarginValue;
        private System.Windows.Forms.CheckBox landscapeFlag;
        private System.Windows.Forms.CheckBox paperFlag;
        private object unusedValueB;
        private System.Windows.Forms.Panel collateFlag;
        private System.Windows.Forms.ComboBox cmbPrimary;
        private System.Windows.Forms.ComboBox cmbSecondary;
        private System.Windows.Forms.CheckBox footerSource;
        private System.Windows.Forms.CheckBox headerTextLine;
        private System.Windows.Forms.ComboBox txtTitle;
        private System.Windows.Forms.ComboBox cmbTemplate;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.CheckBox footerFontSource;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Panel printerNameFlag;
        private System.Windows.Forms.CheckBox pageRangeSource;
        private System.Windows.Forms.CheckBox pageRangeText;
        private System.Windows.Forms.CheckBox scaleValue;
        private System.Windows.Forms.CheckBox previewFlag;
        private System.Windows.Forms.CheckBox duplexSource;
        private System.Windows.Forms.CheckBox colorFlag;
        private System.Windows.Forms.CheckBox marginSource;
        private System.Windows.Forms.CheckBox zoomSource;
        private System.Windows.Forms.CheckBox printerSource;
        private System.Windows.Forms.CheckBox sheetSource;
        private System.Windows.Forms.DataGridView dataGrid;
        private object unusedValueF;
        private System.Windows.Forms.Label unusedValueC;
        private System.Windows.Forms.DataGridViewTextBoxColumn unusedValueD;
        private System.Windows.Forms.DataGridViewComboBoxColumn unusedValueE;
        private System.Windows.Forms.ComboBox cmbXmFgf = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.CheckBox headerFlag;

        public GridEditorPanel()
        {
            RunStartup();
            this.printSetup = new RaldaZa.QD2013.Report.GenerateData.PrintSetup();
            PrepareControl(this);
            InitializeLayout();
            if (RaldaZa.QD2013.Plug.打印.UseNewReport)
            {
                SetControlVisible(this.mainPanel, false);
            }
        }

        public void RefreshCatalog()
        {
            BindComboData(this.catalogHolder, null);
        }

        public RaldaZa.QD2013.IDocumentWorkspace Workspace
        {
            get
            {
                return (RaldaZa.QD2013.IDocumentWorkspace)this.documentWorkspace;
            }
            set
            {
                this.documentWorkspace = value;
            }
        }

        public RaldaZa.QD2013.Model.GcCatalog Catalog
        {
            get
            {
                return (RaldaZa.QD2013.Model.GcCatalog)GetListSelectedValue(this.catalogHolder);
            }
            set
            {
                SetListSelectedValue(this.catalogHolder, value);
            }
        }

        public RaldaZa.QD2013.Report.GenerateData.PrintSetup PrintSetup
        {
            get
            {
                SetHsfhEnabled(this.printSetup, GetCheckBoxChecked(this.footerFontSource));
                SetHsfhText(this.printSetup, Convert.ToString(GetListSelectedValue(this.cmbUnit)));
                SetXmtzFlag(this.printSetup, GetCheckBoxChecked(this.footerSource));
                SetTzxhFlag(this.printSetup, GetCheckBoxChecked(this.headerTextLine));
                SetXmfgfFlag(this.printSetup, GetCheckBoxChecked(this.headerFlag));
                SetTzxhBeginText(this.printSetup, Convert.ToString(GetListSelectedValue(this.txtTitle)));
                SetTzxhEndText(this.printSetup, Convert.ToString(GetListSelectedValue(this.cmbTemplate)));
                SetXmFgfText(this.printSetup, Convert.ToString(GetListSelectedValue(this.cmbXmFgf)));
                SetCllbValueText(this.printSetup, Convert.ToString(GetListSelectedValue(this.cmbFormat)));
                SetClpxzdText(this.printSetup, Convert.ToString(GetListSelectedValue(this.cmbSecondary)));
                SetClpxText(this.printSetup, Convert.ToString(GetListSelectedValue(this.cmbPrimary)));
                SetIskxqdslFlag(this.printSetup, GetCheckBoxChecked(this.pageRangeSource));
                SetIskxdeslFlag(this.printSetup, GetCheckBoxChecked(this.scaleValue));
                SetIskxclslFlag(this.printSetup, GetCheckBoxChecked(this.duplexSource));
                SetIskxsbslFlag(this.printSetup, GetCheckBoxChecked(this.marginSource));
                SetIskxzjhzFlag(this.printSetup, GetCheckBoxChecked(this.printerSource));
                SetIskxqddjFlag(this.printSetup, GetCheckBoxChecked(this.pageRangeText));
                SetIskxdedjFlag(this.printSetup, GetCheckBoxChecked(this.previewFlag));
                SetIskxcldjFlag(this.printSetup, GetCheckBoxChecked(this.colorFlag));
                SetIskxsbdjFlag(this.printSetup, GetCheckBoxChecked(this.zoomSource));
                SetIskxxmbmFlag(this.printSetup, GetCheckBoxChecked(this.sheetSource));
                return (RaldaZa.QD2013.Report.GenerateData.PrintSetup)this.printSetup;
            }
            set
            {
                this.printSetup = value;
            }
        }

        public string Summary
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                if (GetCheckBoxChecked(this.landscapeFlag))
                {
                    AppendText(stringBuilder, FormatText(ResourceStrings.StringTable.lCt3WjtfUFd(499194), (object)GetNumericValue(this.catalogTextSource)));
                }
                else
                {
                    AppendText(stringBuilder, ResourceStrings.StringTable.lCt3WjtfUFd(499230));
                }
                if (GetCheckBoxChecked(this.paperFlag))
                {
                    AppendText(stringBuilder, ConcatStrings(ResourceStrings.StringTable.lCt3WjtfUFd(499248), GetReportSubScriptPath()));
                }
                return stringBuilder.ToString();
            }
        }

        public void LoadSettings()
        {
            LoadPrintSetting();

            IEnumerator<GroupBox> enumerator = Enumerable.OfType<GroupBox>((IEnumerable)GetControls(this)).GetEnumerator();
            try
            {
                while (MoveNextItem(enumerator))
                {
                    IEnumerator enumerator2 = (IEnumerator)GetArrangedEnumerator(GetChildControls(enumerator.Current));
                    try
                    {
                        while (MoveNextItem(enumerator2))
                        {
                            Control control = (Control)GetEnumeratorCurrent(enumerator2);
                            IEnumerator<ComboBox> enumerator3 = Enumerable.OfType<ComboBox>((IEnumerable)GetChildControls(control)).GetEnumerator();
                            try
                            {
                                while (MoveNextItem(enumerator3))
                                {
                                    RemoveComboSelectionHandler(enumerator3.Current, new EventHandler(this.OnComboBoxSelectionChanged));
                                }
                            }
                            finally
                            {
                                if (enumerator3 != null)
                                {
                                    DisposeObject(enumerator3);
                                }
                            }
                            IEnumerator<CheckBox> enumerator4 = Enumerable.OfType<CheckBox>((IEnumerable)GetChildControls(control)).GetEnumerator();
                            try
                            {
                                while (MoveNextItem(enumerator4))
                                {
                                    CheckBox checkBox = enumerator4.Current;
                                    RemoveCheckChangedHandler(checkBox, new EventHandler(this.OnCheckBoxCheckedChanged));
                                    if (GetControlTag(checkBox) == null)
                                    {
                                        continue;
                                    }
                                    SetCheckBoxChecked(checkBox, ParseBool(GetConfigValue(GetConfigRw(), GetControlTag(checkBox).ToString())));
                                }
                            }
                            finally
                            {
                                if (enumerator4 != null)
                                {
                                    DisposeObject(enumerator4);
                                }
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator2 as IDisposable;
                        if (disposable != null)
                        {
                            DisposeObject(disposable);
                        }
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    DisposeObject(enumerator);
                }
            }

            ApplyCatalogScope();
            ProcessConfigGroups();

            enumerator = Enumerable.OfType<GroupBox>((IEnumerable)GetControls(this)).GetEnumerator();
            try
            {
                while (MoveNextItem(enumerator))
                {
                    IEnumerator enumerator2 = (IEnumerator)GetArrangedEnumerator(GetChildControls(enumerator.Current));
                    try
                    {
                        while (MoveNextItem(enumerator2))
                        {
                            Control control = (Control)GetEnumeratorCurrent(enumerator2);
                            IEnumerator<ComboBox> enumerator3 = Enumerable.OfType<ComboBox>((IEnumerable)GetChildControls(control)).GetEnumerator();
                            try
                            {
                                while (MoveNextItem(enumerator3))
                                {
                                    AddComboSelectionHandler(enumerator3.Current, new EventHandler(this.OnComboBoxSelectionChanged));
                                }
                            }
                            finally
                            {
                                if (enumerator3 != null)
                                {
                                    DisposeObject(enumerator3);
                                }
                            }
                            IEnumerator<CheckBox> enumerator4 = Enumerable.OfType<CheckBox>((IEnumerable)GetChildControls(control)).GetEnumerator();
                            try
                            {
                                while (MoveNextItem(enumerator4))
                                {
                                    AddCheckChangedHandler(enumerator4.Current, new EventHandler(this.OnCheckBoxCheckedChanged));
                                }
                            }
                            finally
                            {
                                if (enumerator4 != null)
                                {
                                    DisposeObject(enumerator4);
                                }
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator2 as IDisposable;
                        if (disposable != null)
                        {
                            DisposeObject(disposable);
                        }
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    DisposeObject(enumerator);
                }
            }
        }

        private void OnComboBoxSelectionChanged(object sender, EventArgs e)
        {
            var c = (ComboBox)sender;
            SetConfigValue(GetConfigRw(), GetControlTag(c).ToString(), GetControlText(c), CfgType.User);
            NotifyDocumentChanged(GetWorkspaceDocument(this.documentWorkspace));
        }

        private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            var c = (CheckBox)sender;
            if (GetControlTag(c) == null)
            {
                return;
            }
            SetConfigValue(GetConfigRw(), GetControlTag(c).ToString(), GetCheckBoxChecked(c).ToString(), CfgType.User);
            NotifyDocumentChanged(GetWorkspaceDocument(this.documentWorkspace));
        }

        private void ApplyCatalogScope()
        {
            if (this.documentWorkspace == null)
            {
                return;
            }
            var a = new RaldaZa.QD2013.Report.GenerateData.PrintSetup();
            BindComboData(this.catalogHolder, a.GetCatalogScopeData((RaldaZa.QD2013.Model.GcCatalog)GetWorkspaceDocument(this.documentWorkspace)));
            SetDisplayMember(this.catalogHolder, ResourceStrings.StringTable.lCt3WjtfUFd(4466));
            SetValueMember(this.catalogHolder, ResourceStrings.StringTable.lCt3WjtfUFd(214532));
            SetListSelectedValue(this.catalogHolder, GetActiveCatalog(this.documentWorkspace));
        }

        private void ProcessConfigGroups()
        {
            ForEachExtension.ForEach<CfgItem>(((ConfigRw)GetConfigRw()).GetGoupItems(CfgFilterType.All)[ResourceStrings.StringTable.lCt3WjtfUFd(499272)], new Action<CfgItem>(LoadConfigItem));
        }

        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            StartProcess(GetReportSubScriptPath());
        }

        private void ApplyIniOverrides(string[] keys)
        {
            IniFile iniFile = new IniFile((string)GetAcrobatReaderPath());
            foreach (string text in keys)
            {
                WriteIniString(iniFile, ResourceStrings.StringTable.lCt3WjtfUFd(499284), text, GetConfigValue(GetConfigRw(), ConcatStrings(ResourceStrings.StringTable.lCt3WjtfUFd(499296), text)));
            }
        }

        private void WriteIniValue(string key, string value)
        {
            WriteIniString(new IniFile((string)GetAcrobatReaderPath()), ResourceStrings.StringTable.lCt3WjtfUFd(499284), key, value);
        }
    }
}
