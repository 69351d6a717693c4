/*
 * Runs a modal wizard that creates a new project file. The constructor styles the outlook bar.
 * InitGroup fills the bar with specialty buttons, InitAreaInfo fills the city and county combos,
 * and InitRationInfos binds the ration list for the current subject. Clicks on the bar set
 * CurSubject, and choices in the ration combo set CurRation. NewWJGC shows the dialog and, on OK,
 * builds a Document, saves it under the typed file name and makes it the current WjtzHelper
 * document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013.WorkSpace.uControls;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.ProjectManager;
using RaldaZa.Framework;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2010.Interface;
using RaldaZa.QD2013.DataOper;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class NewProjectGuideFrm0 : Form
    {
        #region 构造器和变量定义


        public NewProjectGuideFrm0()
        {
            InitializeComponent();

            // DropDownList lets the county combo take only values from its item list, not free
            // text.
            cbGcxmWz.DropDownStyle = ComboBoxStyle.DropDownList;

            // This default owner is replaced by NewWJGC, which assigns the form passed to it
            // before showing the dialog.
            this.Owner = (Form)Global.AppWorkspace;
            #region 附属部分赋值
            // Each button state (normal, hover, selected) gets a dark and a light color that form
            // its gradient; this line and the next set the normal pair.
            outlookBar4.GradientButtonNormalDark = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            outlookBar4.GradientButtonNormalLight = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));

            outlookBar4.GradientButtonHoverDark = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(172)))), ((int)(((byte)(236)))));
            outlookBar4.GradientButtonHoverLight = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(210)))), ((int)(((byte)(255)))));

            outlookBar4.GradientButtonSelectedDark = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(164)))), ((int)(((byte)(248)))));
            outlookBar4.GradientButtonSelectedLight = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));


            #endregion
        }

        public Document Document { get; set; }

        /// <summary>
        /// 当前选择的专业
        /// </summary>
        private string CurSubject = "";

        /// <summary>
        /// 当前选择的定额库
        /// </summary>
        private string CurRation = "";

        /// <summary>
        /// 当前选择的广联达文件后缀。用来区分老的和新的
        /// </summary>
        private string CurGlodonFileExt = "";

        /// <summary>
        /// 当前选择的工程模板
        /// </summary>
        private TemplateInfoItem CurGcmb = null;

        /// <summary>
        /// 新建项目文件的名称
        /// </summary>
        public string ProjectFileName
        {
            get
            {
                return txtFileName.Text;
            }
        }

        #endregion
        #region 内部私有方法
        /// <summary>
        /// Builds the document from the dialog's current control values, so it must run before the
        /// form is disposed.
        /// </summary>
        private Document InternalGenerateNewDocument()
        {
            #region 创建新文档
            Document document = new Document();
            #endregion

            /// 保存该工程文档的相对路径
            document.Jjyj.GcxmPath = QdPath.GetJsgcFolder();

            // The checkbox state is copied into the document once, at creation time; later changes
            // to the checkbox have no effect on it.
            document.Jjyj.AutoAqwmsgf = chkAutoCwf.Checked;

            // With no template chosen, the document keeps the defaults from its constructor plus
            // the two values set above.
            if (CurGcmb != null)
            {
                // 用工程模板初始化工程文档
                DocTempleteHelper.ResetProject(document, CurGcmb.GetFileName());
            }
            return document;
        }

        #region 右侧列表内容初始化代码

        // 初始化专业列表
        public void InitGroup()
        {
            // 最大支持四个组
            for (int i = 0; i < 4; i++)
            {
                InitGroup(i);
            }
        }

        private void InitGroup(int index)
        {
            // A null or hidden group is skipped, but the button check below still runs for this
            // index.
            SubjectGroup cur = CommonSpecialtyConfigLoader.Items[index];
            if (cur != null && cur.Visible)
            {
                outlookBar4.Groups.Add(cur.GroupName, cur.GroupCaption);
                OutlookBar.OutlookBarButtons btns = outlookBar4.Buttons;
                foreach (GcSpecialty spec in cur.Items)
                {
                    if (spec.Visible)
                    {
                        // Buttons are added under the group name, and the icon path is built from
                        // the application path plus the specialty's ImageSrc.
                        btns.Add(new OutlookBarButton(cur.GroupName, null, Global.AppPath + @"images/图标/" + spec.ImageSrc));
                    }
                }
            }
            // InitGroup runs once per group, so the handler is removed before it is added to keep
            // a single subscription. The selection is reset to the first button after each group
            // is added.
            if (outlookBar4.Buttons.Count > 0)
            {
                outlookBar4.Click -= outlookBar4_Click;
                outlookBar4.Click += outlookBar4_Click;
                outlookBar4.SelectedButton = outlookBar4.Buttons[0];
            }
        }
        #endregion
        #region 刷新定额库方法
        private void InitRationInfos()
        {
            #region 根据当前专业来获取对应的定额库分类
            // The search is linear and stops at the first config whose SpecType equals the current
            // subject. If none matches, the ration combo keeps its previous list.
            IList zyRationinfos = CommonSpecialtyConfigLoader.Items.ItemList;
            string curSubject = CurSubject;
            GcSpecialtyConfig specItem = null;
            foreach (GcSpecialtyConfig item in zyRationinfos)
            {
                if (item.SpecType == curSubject)
                {
                    specItem = item;
                    break;
                }
            }
            // 处理定额库分类信息
            if (curSubject != null && specItem != null)
            {
                this.cboGcms.Text = specItem.SpecCaption;
                CommonState.ListHelper.FillComboByList(this.cboGcms, null, specItem.SpecCaption);

                #region 构造数据源
                List<GclbInfo_Simple> lst = new List<GclbInfo_Simple>();
                foreach (Ration item in specItem.RationList)
                {
                    // Each ration becomes a pair of display text (Gcms) and storage directory; the
                    // selection handler later copies the directory into CurRation.
                    lst.Add(new GclbInfo_Simple(item.Gcms, item.StoredDir));
                }
                #endregion
                // The handler is detached while DataSource is replaced, so binding the new list
                // does not run cboTjdeku_SelectedIndexChanged mid-rebind; the SelectedIndex set
                // or handler call below then runs it once with a complete list.
                this.cboTjdeku.SelectedIndexChanged -= new System.EventHandler(this.cboTjdeku_SelectedIndexChanged);
                cboTjdeku.DataSource = lst;
                cboTjdeku.SelectedIndexChanged += new System.EventHandler(this.cboTjdeku_SelectedIndexChanged);
            }
            // An empty list leaves CurRation unchanged.
            if (cboTjdeku.Items.Count > 0)
            {
                // Setting the index it already has raises no change event, so in that case the
                // handler is called directly.
                if (cboTjdeku.SelectedIndex != 0)
                {
                    cboTjdeku.SelectedIndex = 0;
                }
                else
                {
                    cboTjdeku_SelectedIndexChanged(cboTjdeku, EventArgs.Empty);
                }
            }
            #endregion
        }
        #endregion

        #region 刷新城建区域信息
        // 先调用这个函数，用于使得当前区域城市信息生效
        public void InitAreaInfo()
        {
            CommonSpecialtyConfigLoader.Reload();
            string configFile = QdPath.GetCurAreaConfigFile();

            // The area comes from the application's current area key. The city combo is filled
            // first because the county list is looked up by the city text it ends up with.
            AreaInfo areaInfo = CommonSpecialtyConfigLoader.AreaList.GetAreaByKey(Global.AppCurFNFWAreaKey);
            CommonState.ListHelper.FillComboByList(cboCity, areaInfo.GetCityList(), DefaultUserConfigUtils.City);
            //由于Items.Clear 将会使Text="" ，故此处先保存住Text
            string sCityText = cbGcxmWz.Text;
            cbGcxmWz.Items.Clear();
            cbGcxmWz.Text = sCityText;
            // The default county is applied only after the county list has been rebuilt for the
            // selected city.
            CommonState.ListHelper.FillComboByList(cbGcxmWz, areaInfo.GetContryList(cboCity.Text), DefaultUserConfigUtils.County);
        }
        #endregion
        #endregion
        #region 控件事件响应

        #region 专业按钮响应
        // 专业按钮响应
        public void outlookBar4_Click(OutlookBarButton sender)
        {
            // A missing button or a button without a tag leaves the previous subject in place.
            if (sender == null || sender.Tag == null)
            {
                return;
            }
            // A tag that is not a string sets CurSubject to null, and InitRationInfos then skips
            // rebinding.
            CurSubject = sender.Tag as string;
        }

        public void outlookBar4_Click(object sender, EventArgs e)
        {
            // Adapts the standard Click event to the button overload by passing the bar's
            // currently selected button.
            outlookBar4_Click(outlookBar4.SelectedButton);
        }
        #endregion
        #region 定额库下拉响应
        public void cboTjdeku_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, or with an item of another type, the cast gives null and
            // CurRation keeps its old value.
            GclbInfo_Simple item = cboTjdeku.SelectedItem as GclbInfo_Simple;
            if (item != null)
            {
                cboTjdeku.Text = item.Gcms;
                CurRation = item.StoredDir;
            }
        }
        #endregion
        #endregion


        /// <summary>
        /// 创建新的工程文件
        /// </summary>
        /// <param name="owner">所属窗体</param>
        public static bool NewWJGC(Form owner)
        {
            // The using block disposes the form on every path, so the document is generated and
            // saved inside it while the controls are still readable.
            using (NewProjectGuideFrm0 g0 = new NewProjectGuideFrm0())
            {
                g0.Owner = owner;
                // Any result other than OK, such as a cancel, creates nothing and returns false.
                if (g0.ShowDialog(owner) == DialogResult.OK)
                {
                    // 生成工程文档的代码
                    Document project = g0.InternalGenerateNewDocument();
                    // 保存
                    project.SaveToFile(g0.ProjectFileName);
                    // 重定向工稿文档
                    WjtzHelper.Document = project;
                    // 重新装载主文稿
                    WjtzHelper.LoadWjtzXms();
                    // Returns true only after the save and the reload have both completed without
                    // throwing.
                    return true;
                }
            }
            return false;
        }
    }
}
