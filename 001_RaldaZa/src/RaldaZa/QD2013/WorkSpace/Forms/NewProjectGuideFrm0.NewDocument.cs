/*
 * Builds the specialty and ration-library choices of a new-project wizard form and turns the
 * wizard's inputs into a saved project document. LoadSpecialtyButtons fills the bar q9cLO8GV62o
 * with buttons from the extended and the regular specialty config, selects one, and hooks
 * OutlookBar_ButtonClick. A click reloads nOyLOroZhRt with that specialty's rations, and choosing
 * a ration runs PublisherComboBox_SelectedIndexChanged, which passes the current choices to
 * DboL2yQXrIS and may fill StoredPath. InternalGenerateNewDocument reads the form fields,
 * initialises a document from the chosen template, saves it under StoredPath, then adds and
 * calculates its unit projects and keeps the result in PW0L23eKMHW.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.DataCenter;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDBusiness;
using System.IO;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.ProjectManager.Help;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class NewProjectGuideFrm0 : Form
    {
        /// <summary>
        /// Rebuilds the bar from scratch, so it can be called again. Extended specialties are added
        /// before regular ones, and invisible specialties get no button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadSpecialtyButtons()
        {
            this.q9cLO8GV62o.ItemHoverColor = Color.FromArgb(244, 249, 255);
            this.q9cLO8GV62o.BackgroundColor = Color.FromArgb(230, 230, 230);
            this.q9cLO8GV62o.ButtonColor = Color.FromArgb(255, 255, 255);
            this.q9cLO8GV62o.HoverBorderColor = Color.FromArgb(250, 184, 85);
            this.q9cLO8GV62o.SelectedColor = Color.FromArgb(251, 230, 209);
            this.q9cLO8GV62o.SelectedBorderColor = Color.FromArgb(250, 184, 85);
            this.q9cLO8GV62o.SelectedHoverColor = Color.FromArgb(251, 230, 209);
            // Detaching first and reattaching at the end keeps exactly one subscription across
            // repeated calls. It also keeps the clearing and the selection below from running
            // OutlookBar_ButtonClick through it, so the ration list is not reloaded by this
            // method.
            this.q9cLO8GV62o.ButtonClick -= new RaldaZa.Framework.UIBase.OutlookBar.ButtonClickEventHandler(this.OutlookBar_ButtonClick);
            this.q9cLO8GV62o.Buttons.Clear();

            // Holds the button whose text equals the configured default. If several names match,
            // the last one wins, so a regular specialty overrides an extended one with the same
            // name.
            OutlookBarButton selectedButton = null;
            foreach (GcSpecialty specialty in GcSpecialtyConfig.GetExtendedSpecialty())
            {
                if (!specialty.Visible)
                    continue;
                string bitmapPath = GcSpecialtyConfig.GetExtendedImagePath(specialty.ImageName);
                OutlookBarButton button = new OutlookBarButton();
                button.Text = specialty.Name;
                // A missing image file gives a button without an image rather than an error.
                button.Image = File.Exists(bitmapPath) ? new Bitmap(bitmapPath) : null;
                this.q9cLO8GV62o.Buttons.Add(button);
                // With no default configured, no match is tried and the first button is selected
                // below.
                if (string.IsNullOrEmpty(GcSpecialtyConfig.DefaultSpecialty))
                    continue;
                if (specialty.Name == StringUtil.ParseString(GcSpecialtyConfig.DefaultSpecialty, ""))
                    selectedButton = button;
            }

            foreach (GcSpecialty specialty in GcSpecialtyConfig.GetSpecialty())
            {
                if (!specialty.Visible)
                    continue;
                string bitmapPath = GcSpecialtyConfig.GetImagePath(specialty.ImageName);
                OutlookBarButton button = new OutlookBarButton();
                button.Text = specialty.Name;
                button.Image = File.Exists(bitmapPath) ? new Bitmap(bitmapPath) : null;
                this.q9cLO8GV62o.Buttons.Add(button);
                if (string.IsNullOrEmpty(GcSpecialtyConfig.DefaultSpecialty))
                    continue;
                if (specialty.Name == StringUtil.ParseString(GcSpecialtyConfig.DefaultSpecialty, ""))
                    selectedButton = button;
            }

            // Example: no default and buttons "A" and "B" gives "A" selected. A default of "B"
            // selects "B".
            if (selectedButton != null)
                this.q9cLO8GV62o.SelectedButton = selectedButton;
            else if (this.q9cLO8GV62o.Buttons.Count > 0)
                this.q9cLO8GV62o.SelectedButton = this.q9cLO8GV62o.Buttons[0];

            // The status label names the selected specialty, or is cleared when nothing is
            // selected.
            if (this.q9cLO8GV62o.SelectedButton != null)
                this.OBGLOdPeNAS.Text = "项目文件将存储于：" + this.q9cLO8GV62o.SelectedButton.Text;
            else
                this.OBGLOdPeNAS.Text = null;

            this.q9cLO8GV62o.ButtonClick += new RaldaZa.Framework.UIBase.OutlookBar.ButtonClickEventHandler(this.OutlookBar_ButtonClick);
            // The container is sized to fit every button plus a 20-pixel margin. With a
            // ButtonWidth of 80 and 5 buttons it becomes 420 wide.
            this.MSUL2zWqYIl.Width = this.q9cLO8GV62o.ButtonWidth * this.q9cLO8GV62o.Buttons.Count + 20;
        }

        /// <summary>
        /// Replaces the ration list with the rations configured for the clicked specialty, then
        /// selects the first one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OutlookBar_ButtonClick(
      object sender,
      RaldaZa.Framework.UIBase.OutlookBar.ButtonClickEventArgs e)
        {
            // The selection handler is detached so that Clear and AddRange do not run it on a
            // half-built list. The finally block reattaches it before setting SelectedIndex, so
            // selecting the first ration can run it once with the new list.
            this.nOyLOroZhRt.SelectedIndexChanged -= new EventHandler(this.PublisherComboBox_SelectedIndexChanged);
            try
            {
                this.nOyLOroZhRt.Items.Clear();
                this.nOyLOroZhRt.Items.AddRange((object[])((IEnumerable<string>)GcSpecialtyConfig.GetRations(true, e.SelectedButton.Text)).ToArray<string>());
            }
            finally
            {
                this.nOyLOroZhRt.SelectedIndexChanged += new EventHandler(this.PublisherComboBox_SelectedIndexChanged);
                // An empty ration list leaves nothing selected, and the handler is not run for it.
                if (this.nOyLOroZhRt.Items.Count > 0)
                    this.nOyLOroZhRt.SelectedIndex = 0;
                if (this.q9cLO8GV62o.SelectedButton != null)
                    this.OBGLOdPeNAS.Text = "项目文件将存储于：" + this.q9cLO8GV62o.SelectedButton.Text;
                else
                    this.OBGLOdPeNAS.Text = (string)null;
            }
        }

        /// <summary>
        /// Creates, saves and post-processes a new project document and returns it, also storing it
        /// in PW0L23eKMHW. The wait dialog is closed in the finally block whether generation
        /// succeeds or throws. Exceptions are not caught here and reach the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RaldaZa.QD2013.Model.Document InternalGenerateNewDocument()
        {
            RaldaZa.Framework.UIBase.WaitDialogChanger waitDialogChanger = new RaldaZa.Framework.UIBase.WaitDialogChanger("提示", "正在生成工程项目文件，此过程不会占用很长时间，稍后请耐心等待……", (Form)null);
            try
            {
                string projectName = StringUtil.ParseString(this.zlFLOsDPjTu.Text);
                string str1 = "";
                // The file extension comes from the chosen ration. When the lookup returns null,
                // the default extension is used instead.
                str1 = GcSpecialtyConfig.GetRationExt(this.nOyLOroZhRt.Text, "") ?? GcSpecialtyConfig.GetDefaultExt();
                // The target file is StoredPath combined with the project name plus that
                // extension.
                string path = Path.Combine(this.StoredPath, projectName + str1);
                RaldaZa.QD2013.Model.Document document = QdProjectHelper.CreateProjectFile();
                // With no template item selected the template ID is empty. That empty ID is both
                // recorded in the info dictionary and passed to LoadTemplate.
                RaldaZa.QD2013.TemplateCenter.TemplateInfoItem templateInfoItem = this.YmBLOXgpaRA.SelectedItem as RaldaZa.QD2013.TemplateCenter.TemplateInfoItem;
                string str3 = templateInfoItem == null ? "" : templateInfoItem.ID;
                document.Options.EnableAutoFillGcxx(true);
                document.PayTaxMode = QdProjectHelper.ConvertPayTaxModeToEnum(this.gApLOPFSdMH.Text);
                // Collects the project info that Initialise consumes, keyed by looked-up names,
                // from the form's inputs. The date is unpadded, so a March date gives "3月" rather
                // than "03月". This line requires a selected specialty button, because its text is
                // read without a null check.
                Dictionary<string, string> dictionary = new Dictionary<string, string>() { { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502), StringUtil.ParseString(this.zlFLOsDPjTu.Text) }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234826), RaldaZa.QD2013.QDBusiness.工程信息.GcxxHelper.GetGCZT() }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234740), StringUtil.ParseString(this.wfWLOnW2syo.Text) }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234764), this.WMGLOSYesVa.Text }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232702), this.RDbLOE5aXr3.Text }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(193154), this.nOyLOroZhRt.Text }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232690), this.igSLOgjupj0.Text }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233700), this.q9cLO8GV62o.SelectedButton.Text + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167818) }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406580), this.YmBLOXgpaRA.Text }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(356820), this.jIpLOTYRW2F.Text }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406592), str3 }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234776), string.Format("{0}年{1}月{2}日", (object)DateTime.Now.Year, (object)DateTime.Now.Month, (object)DateTime.Now.Day) }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234800), this.U2QLOuh49Gd.Text }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230210), this.dmoLOwgM4fS.Text }, { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(189078), this.gApLOPFSdMH.Text } };
                // AppSetting.CurCalcHzFs must be set before Initialise and LoadTemplate, because the
                // unit-project loop below branches on it. Any summary type other than "编审工程"
                // and "单位工程" resets it to the enum default.
                AppSetting.CurCalcHzFs = this.WMGLOSYesVa.Text == "编审工程" ? RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.编审工程 : this.WMGLOSYesVa.Text == "单位工程" ? RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.单位工程 : default(RaldaZa.QD2013.QDCommon.枚举.工程汇总方式);
                // Initialise runs before LoadTemplate, so the template is applied to a document
                // that already carries the wizard's info.
                document.Initialise((IDictionary<string, string>)dictionary);
                document.LoadTemplate(str3);
                // The root project-overview item receives the tax policy matching PayTaxMode. If
                // the template supplied no root item, one is built with a looked-up key and name,
                // given that policy and added.
                RaldaZa.QD2013.Model.GcgkItem gcgkItem = document.Gcms.Gcgk.FirstOrDefault<RaldaZa.QD2013.Model.GcgkItem>((System.Func<RaldaZa.QD2013.Model.GcgkItem, bool>)(item => item.IsRoot));
                if (gcgkItem != null)
                {
                    gcgkItem.SetTaxPolicy(document.PayTaxMode);
                }
                else
                {
                    RaldaZa.QD2013.Model.GcKeyValueList<RaldaZa.QD2013.Model.GcgkItem> gcKeyValueList = document.Gcms.Gcgk;
                    RaldaZa.QD2013.Model.GcgkItem obj = new RaldaZa.QD2013.Model.GcgkItem();
                    obj.Key = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(264050);
                    obj.Name = RaldaZa.QD2013.Model.GcKeyDic.GetName(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232690));
                    RaldaZa.QD2013.Model.GcgkItem gcgkItem1 = obj;
                    gcgkItem1.SetTaxPolicy(document.PayTaxMode);
                    gcKeyValueList.Add(gcgkItem1);
                }
                this.S6BL2hTcaq8(document);
                // Both cache files are attached before UpdateClfyCache reads UserSummary. The two
                // helper caches are cleared only after that update.
                document.UserSummary.CacheFile = ClfyCacheHelper.GetCacheFile(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175184));
                document.UserSummaryBudget.CacheFile = QTXMHelper.GetCacheTableName();
                ClfyCacheHelper.UpdateClfyCache(document.UserSummary);
                ClfyCacheHelper.ClearCache();
                QTXMHelper.ClearCache();
                RaldaZa.QD2013.QDBusiness.WjtzHelper.PerformRecentWjtz(true);
                // FileName is set before saving, and the file is written compressed with header
                // info. The path is then remembered as the last selected project file.
                document.FileName = path;
                document.SaveToFile(path, new RaldaZa.Framework.Core.QObjSaveOption()
                {
                    Compress = true,
                    HeadInfo = true
                });
                DefaultUserConfigUtils.LastSelectGcFile = path;
                // The password, catalogs and totals are set up only after the file is saved, so the
                // unit projects below are generated but not written to disk by this method.
                document.RcCryptInfo.SetPwd(this.FuvL29xUopE, 1);
                document.OnAfterNewDocument();
                PublicFun.UpdateProjectTypes(document.Gcms.Gcgk);
                document.InitialDocExtProps();
                // Only generated catalogs that are Dwgc unit projects are handled. Any other kind
                // returned by the generator is skipped.
                foreach (RaldaZa.QD2013.Model.GcCatalog gcCatalog in RaldaZa.QD2013.TemplateCenter.DocTempleteHelper.GenerateGcCatalog((RaldaZa.QD2013.Model.GcCatalog)document, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239440), true))
                {
                    if (!(gcCatalog is RaldaZa.QD2013.Model.Dwgc))
                        continue;
                    // The generator hands its catalogs to the caller; like its other callers this one puts
                    // each under its parent: a unit project under the project's (single) project.
                    document.Catalogs[0].Add(gcCatalog);
                    // Each unit project takes its ration library from the combo text, and its
                    // province, catalog name, version and tax mode from the document.
                    gcCatalog.Gcxx.DeLib = this.nOyLOroZhRt.Text;
                    gcCatalog.Gcxx.Province = document.Gcxx.Province;
                    gcCatalog.Gcxx.CatalogName = document.Gcxx.CatalogName;
                    gcCatalog.Gcxx.Version = document.Gcxx.Version;
                    gcCatalog.Gcxx.TaxMode = document.Gcxx.TaxMode;
                    gcCatalog.Gcxx.Gczt = RaldaZa.QD2013.QDBusiness.工程信息.GcxxHelper.GetGCZT();
                    // Registers the unit project's catalog and bill type with the document before
                    // its install and Jgsy settings are reset to off.
                    document.AddCatalog(gcCatalog.Gcxx.CatalogName, gcCatalog.Gcxx.Billtype, false, false);
                    DwgcHelper.SetMultiInstall(gcCatalog as RaldaZa.QD2013.Model.Dwgc, false);
                    gcCatalog.SetJgsyMode(false);
                    // For building works, the enum-default summary mode turns on Jgsy mode for
                    // every Fxgc below. 单位工程 instead rebuilds the adjustment settings and, when
                    // HasWjtz is set, applies the adjustment right away. Any other mode does
                    // neither.
                    if (RaldaZa.QD2013.QDBusiness.工程信息.GcxxHelper.GetGCZT() == "建筑工程")
                    {
                        if (AppSetting.CurCalcHzFs == default(RaldaZa.QD2013.QDCommon.枚举.工程汇总方式))
                        {
                            gcCatalog.ForEachCatalogs<RaldaZa.QD2013.Model.Fxgc>((System.Action<RaldaZa.QD2013.Model.Fxgc>)(gc => gc.SetJgsyMode(true)), true, true);
                        }
                        else if (AppSetting.CurCalcHzFs == RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.单位工程)
                        {
                            RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm.ZhWjTzDxSet zhwj = new RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm.ZhWjTzDxSet();
                            zhwj.BuildCost = gcCatalog.WjtzSetting.BuildCost;
                            zhwj.InstallCost = gcCatalog.WjtzSetting.InstallCost;
                            zhwj.Dx = (RaldaZa.QD2013.Model.IGcCatalog)gcCatalog;
                            zhwj.UpdateGczcbmkd();
                            if (document.HasWjtz)
                                RaldaZa.QD2013.QDBusiness.WjtzHelper.PerformWjtz(gcCatalog);
                        }
                    }
                    else
                    {
                        // For non-building works, Jgsy mode is switched off for every nested Fxgc.
                        // Each also gets a user-defined machinery-cost item whose numeric values
                        // are all zero.
                        gcCatalog.ForEachCatalogs<RaldaZa.QD2013.Model.Fxgc>((System.Action<RaldaZa.QD2013.Model.Fxgc>)(gc => gc.SetJgsyMode(false)), true, true);
                        gcCatalog.ForEachCatalogs<RaldaZa.QD2013.Model.Fxgc>((System.Action<RaldaZa.QD2013.Model.Fxgc>)(gc => gc.Glfy.AddUserDefineItem("[基洁性消毒器材费]", "0", "台班", 0, RaldaZa.QD2013.Model.加载方式枚举.加载, "0", "0", "", "机械费", "", RaldaZa.QD2013.Model.方案换算辅材列表.定额取费key.定额取费key枚举.机械费, RaldaZa.QD2013.Model.方案换算辅材列表.定额取费key.定额取费key枚举.无, "0", "0", "0", "0")), true, true);
                    }
                    // Each unit project is recalculated after its settings and adjustments are in
                    // place, so its totals reflect them.
                    gcCatalog.Calculate(null, true);
                }
                this.PW0L23eKMHW = document;
                return document;
            }
            finally
            {
                if (waitDialogChanger != null)
                {
                    waitDialogChanger.Close();
                }
            }
        }

        /// <summary>
        /// Runs when a ration is selected. It passes the ration, the RDbLOE5aXr3 text and the
        /// pay-tax text to DboL2yQXrIS and publishes the ration as the shared DeLib.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PublisherComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DboL2yQXrIS(this.nOyLOroZhRt.Text, this.RDbLOE5aXr3.Text, this.gApLOPFSdMH.Text);
            FzdexzItemDelib.DeLib = this.nOyLOroZhRt.Text;
            // A StoredPath that is null, empty or whitespace is replaced by the ration's
            // configured path. A path that is already set survives later ration changes.
            if (string.IsNullOrWhiteSpace(StringUtil.ParseString(this.StoredPath)))
            {
                this.StoredPath = GcSpecialtyConfig.GetStoredPath(this.nOyLOroZhRt.Text);
            }
        }
    }
}
