using System;
using System.IO;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    // The designer version's constructor, state and handlers (the .cs and .5 pieces are other
    // versions with other controls), and the scrambled calls of .Steps.
    public partial class NewProjectGuideFrm0
    {
        private RaldaZa.UIControl.cxTreeList tlCostFee;

        // 覆盖已有工程文件的确认次数
        private int oqML2R9ur7W;

        private System.ComponentModel.IContainer O8GL2iyY8Ei;

        // 生成的工程
        private Document PW0L23eKMHW;

        public NewProjectGuideFrm0()
        {
            InitializeComponent();
            StoredPath = "";
        }

        /// <summary>工程文件存放的文件夹</summary>
        public string StoredPath { get; set; }

        /// <summary>确定后生成的工程</summary>
        public Document NewDocument => PW0L23eKMHW;

        /// <summary>专业按钮、定额库列表，第一步的按钮状态</summary>
        public void Init()
        {
            LoadSpecialtyButtons();
            LoadRations();
            UpdateButtons(0);
        }

        // 按定额库、计价类型、计税方式载入模板（.Combos ComboWorkbook）
        private void DboL2yQXrIS(string ration, string jjlx, string jsfs) => ComboWorkbook(ration, jjlx, jsfs);

        private void cMUL2CxixVU(object sender, OutlookBar.ButtonClickEventArgs e) => OutlookBar_ButtonClick(sender, e);

        private void WtuL2c7oPOg(object sender, EventArgs e) => cboPeriod_SelectedIndexChanged(sender, e);

        private void dThL21NvvUM(object sender, EventArgs e) => cboJcdj_SelectedIndexChanged(sender, e);

        private void TqPL2KBbqmb(object sender, EventArgs e) => Form1_Load(sender, e);

        private void aN8L2jftJOF(object sender, EventArgs e) => NoOpHandler1(sender, e);

        private void kxGL2F64P6u(object sender, EventArgs e) => NoOpHandler2(sender, e);

        // 确定：本步通过检查后生成工程，关闭窗口
        private void WwZL2AKPdqs(object sender, EventArgs e)
        {
            if (!ValidateStep(Ck6L2N2LdUF.SelectedIndex))
                return;
            PW0L23eKMHW = InternalGenerateNewDocument();
            OnOkClick(sender, e);
        }

        private void UD1L2WW0VB8(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        // 工程模板就位后、缓存绑定前对新工程的默认设置（.Combos ApplyDefaultSetting）
        private void S6BL2hTcaq8(Document document) => ApplyDefaultSetting(document);

        // .Steps 的调用
        private static object ParseString(string text) => StringUtil.ParseString(text);
        private static bool IsNullOrEmpty(string text) => string.IsNullOrEmpty(text);
        private static object GetRationExt(string ration, string defExt) => GcSpecialtyConfig.GetRationExt(ration, defExt);
        private static object GetDefaultExt() => GcSpecialtyConfig.GetDefaultExt();
        private static object CombinePath(string folder, string file) => Path.Combine(folder, file);
        private static string AppendExt(string name, string ext) => name + ext;
        private static bool nYd4DAdF98d1Xb6wmd9D(string folder) => IsPathRooted(folder);
        private static bool gp7FBCdFbXpqINjZiHKT(string folder) => DirectoryExists(folder);
        private static void QmWNikdFnSXArAgLTZhe(string folder) => CreateDirectory(folder);
        private static bool FileExists(string file) => File.Exists(file);
        private static GcPayTaxMode ConvertPayTaxModeToEnum(string mode) => QdProjectHelper.ConvertPayTaxModeToEnum(mode);
        private static void qvOaZfdFirZn296vgmTH(GcPayTaxMode mode) => SetCurrentPayTaxMode(mode);
        private static void Xs5p6SdFBNXFiORPkA7q(Control c, bool visible) => SetControlVisible(c, visible);
        private static void ID33mEdFGifnN0Jcx3DE(Control c, bool enabled) => SetControlEnabled(c, enabled);
    }

    // 程序所在的文件夹（定额、地区数据在其下）
    internal static class App
    {
        public static string BinFolder => QdPath.AppPath;
    }
}
