/*
 * Lists Budget and Tender data as tiles in three groups (personal, enterprise and the 电子档案库
 * archive) and opens the clicked item in a viewer in the right pane of a split container.
 * InitBarItem clears the groups and calls InitFolder, which fills the archive from _shareService;
 * it then fills the enterprise and personal groups from EPDataAPI. A tile click runs Btn_Enabled
 * and then ShowSelectedData. ShowSelectedData turns the tile's Tag model into a type and a local
 * path, downloading non-archive data when its folder is missing or empty. ShowViewer then builds
 * the matching viewer by reflection and replaces whatever Panel2 held.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.企业数据;
using RaldaZa.QD2013.QDCommon;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.企业数据.云数据
{
    public partial class YunDataFrm : BaseNavigationViewFrom, RaldaZa.QD2013.QdViewShare.企业数据.Interface.IEnterpriseDataView
    {
        /// <summary>
        /// Passed unchanged to each viewer's constructor in ShowViewer, so viewers get whatever
        /// workspace was assigned before the tile click.
        /// </summary>
        private IDocumentWorkspace _Workspace;
        public IDocumentWorkspace Workspace
        {
            get { return _Workspace; }
            set { _Workspace = value; }
        }

        /// <summary>
        /// Supplies the archive entries in InitFolder and records recent files in Recent_Click.
        /// </summary>
        private readonly RaldaZa.QD2013.QDBusiness.企业数据.ShareService _shareService;

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="viewType">视图类型</param>
        /// <param name="dataFilePath">数据文件名</param>
        private void ShowViewer(string viewType, string dataFilePath)
        {
            try
            {
                // An empty path returns before anything is built, so the viewer already in Panel2
                // stays as it is.
                if (string.IsNullOrEmpty(dataFilePath))
                {
                    return;
                }

                BaseForm view = null;

                if (view == null)
                {
                    // 反射获取添加的项目对象

                    var assembly = this.GetType().Assembly; // 界面所在的程序集
                    // Candidate viewers are every type in this form's own assembly that implements
                    // IEPDataView.
                    var allTypes = assembly.GetTypes().Where(t => t.GetInterfaces().Contains(typeof(RaldaZa.QD2013.QdViewShare.企业数据.Interface.IEPDataView)));

                    Type _type = null;

                    // Budget selects EDSRTView. Every other type, Tender included, selects
                    // EDSRTView_Record.
                    if (viewType == EPDataType.Budget)
                    {
                        _type = allTypes.FirstOrDefault(t => t.Name == "EDSRTView");
                    }
                    else
                    {
                        _type = allTypes.FirstOrDefault(t => t.Name == "EDSRTView_Record");
                    }

                    // 创建计价界面对象
                    var _ctor = _type.GetConstructor(new Type[] { typeof(IDocumentWorkspace) }); //传入工作空间
                    // The chosen type needs a public constructor taking exactly one
                    // IDocumentWorkspace.
                    view = (BaseForm)_ctor.Invoke(new object[] { Workspace });
                    view.Text = dataFilePath;
                    // DataPath tells the viewer which data to load, and the caption shows the same
                    // path.
                    view.DataPath = dataFilePath;

                    // 将分享数据界面添加到 BaseForm
                    view.ShowView(this.panel1.Panel2);

                    // The loop below walks a ToList copy because disposing a child removes it from
                    // Panel2.Controls, which would otherwise change the collection during
                    // enumeration.
                    view.Visible = true;

                    // Older viewers are disposed and removed from the panel, so only the newly
                    // created one remains visible.
                    foreach (Control c in this.panel1.Panel2.Controls.Cast<Control>().ToList())
                    {
                        if (c != view)
                            c.Dispose();
                        else
                            c.Visible = true;
                    }//end foreach
                }

            }
            catch (Exception err)
            {
                // Failures from reflection, construction or loading are only written to trace
                // output, and no message is shown.
                System.Diagnostics.Trace.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// 添加数据按钮
        /// </summary>
        private void InitBarItem()
        {
            // All three groups are emptied before refilling, so repeated refreshes do not
            // duplicate tiles.
            this.tileGroup公司.Items.Clear();
            this.tileGroup档案库.Items.Clear();
            this.tileGroup个人.Items.Clear();

            InitFolder();

            var ePlist = EPDataAPI.GetEPDatas();

            // Attaches a tooltip carrying the full name. It is only applied to names longer than
            // 10 characters, because only those get truncated on the tile.
            Action<DevExpress.XtraBars.Navigation.TileBarItem, string> addBtn = (item, mc) =>
            {
                SuperToolTip superTip = new SuperToolTip();

                SuperToolTipSetupArgs ss = new SuperToolTipSetupArgs();
                ss.Contents.Text = mc;
                ss.Title.Text = "";

                (superTip).Setup(ss);
                item.SuperTip = superTip;
            };

            if (ePlist != null)
            {
                // Only Budget and Tender projects get tiles, and other project types are dropped.
                ePlist = ePlist.FindAll(i => i.ProjectType == EPDataType.Budget || i.ProjectType == EPDataType.Tender);

                ePlist.ForEach(m =>
                {
                    #region 显示项目信息

                    string tileItemName = "";
                    // A 12-character name shows its first 10 characters plus "....", while a name
                    // of exactly 10 characters is shown whole.
                    tileItemName = ((m.MC.Length > 10) ? m.MC.Substring(0, 10) + "...." : m.MC);

                    var tileItem = new DevExpress.XtraBars.Navigation.TileBarItem();
                    tileItem.Text = tileItemName;
                    // ShowSelectedData reads this model back from Tag to get Id and ProjectType.
                    tileItem.Tag = m; //工程名更全
                    tileItem.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
                    tileItem.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
                    tileItem.BackgroundImage = Properties.Resources.dCVZnvPxfJh;
                    tileItem.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
                    tileItem.TextShowMode = DevExpress.XtraEditors.TileItemContentShowMode.Hover;

                    if (m.MC.Length > 10)
                    {
                        addBtn(tileItem, m.MC);
                    }
                    this.tileGroup公司.Items.Add(tileItem);

                    #endregion
                });
            }

            // 个人数据
            var pList = EPDataAPI.GetPersonDatas();
            if (pList != null)
            {
                pList = pList.FindAll(i => i.ProjectType == EPDataType.Budget || i.ProjectType == EPDataType.Tender);

                pList.ForEach(m =>
                {
                    string tileItemName = "";
                    tileItemName = ((m.MC.Length > 10) ? m.MC.Substring(0, 10) + "...." : m.MC);

                    var tileItem = new DevExpress.XtraBars.Navigation.TileBarItem();
                    tileItem.Text = tileItemName;
                    tileItem.Tag = m;
                    tileItem.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
                    tileItem.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
                    // Personal tiles use their own background image and leave TextShowMode at its
                    // default.
                    tileItem.BackgroundImage = Properties.Resources.hM5ZncCCmvE;
                    tileItem.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;

                    if (m.MC.Length > 10)
                    {
                        addBtn(tileItem, m.MC);
                    }
                    this.tileGroup个人.Items.Add(tileItem);
                });
            }//end if(pList!=null)
        }

        /// <summary>
        /// 初始化电子档案库
        /// </summary>
        void InitFolder()
        {
            List<FileTreeModel> mList = null;

            // The list exists before Init is called so the service can add the archive entries
            // into it.
            mList = new List<FileTreeModel>();

            this.tileGroup档案库.Items.Clear();

            // 配置文件中获取
            _shareService.Init(mList, "");

            Action<DevExpress.XtraBars.Navigation.TileBarItem, string> addBtn = (item, mc) =>
            {
                SuperToolTip superTip = new SuperToolTip();

                SuperToolTipSetupArgs ss = new SuperToolTipSetupArgs();
                ss.Contents.Text = mc;
                ss.Title.Text = "";

                (superTip).Setup(ss);
                item.SuperTip = superTip;
            };

            // The archive uses LB, not ProjectType, as its type field, with the same Budget/Tender
            // filter.
            mList = mList.FindAll(i => i.LB == EPDataType.Budget || i.LB == EPDataType.Tender);

            mList.ForEach(m =>
            {
                string tileItemName = "";
                tileItemName = ((m.Name.Length > 10) ? m.Name.Substring(0, 10) + "...." : m.Name);//显示...

                var tileItem = new DevExpress.XtraBars.Navigation.TileBarItem();
                tileItem.Text = tileItemName;
                // The FileTreeModel's own Tag holds the file path, which ShowSelectedData and
                // Delete_Click cast to string.
                tileItem.Tag = m;
                tileItem.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
                tileItem.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
                tileItem.BackgroundImage = Properties.Resources.YLSZnhETi3U;
                tileItem.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
                tileItem.TextShowMode = DevExpress.XtraEditors.TileItemContentShowMode.Hover;

                if (m.Name.Length > 10)
                {
                    addBtn(tileItem, m.Name);
                }
                this.tileGroup档案库.Items.Add(tileItem);
            });

        }

        /// <summary>
        /// 将电子档案库中的数据加入最近文件
        /// </summary>
        private void Recent_Click(object sender, EventArgs e)
        {
            // Collects the model of every archive tile, not just the selected one.
            List<FileTreeModel> listItems = new List<FileTreeModel>();
            this.tileGroup档案库.Items.Cast<DevExpress.XtraEditors.ITileItem>().ToList().ForEach(p =>
            {
                listItems.Add(p.Tag as FileTreeModel);
            });

            // Each archive entry's ReleaseId is added to the recent-file list.
            listItems.ForEach(m => _shareService.AddLastFile(m.ReleaseId));

            // The archive group is reloaded and the confirmation is shown afterwards. The dialog's
            // return value is ignored.
            InitFolder();
            SysUtils.CxMsgOk("已加入最近文件。", "提示", MessageBoxIcon.Question);
        }

        /// <summary>
        /// 删除电子档案库中的数据
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            // Requires a selected tile, because the group, Tag and removal below all read
            // SelectedItem.
            if (this.tileControl1.SelectedItem == null)
            {
                SysUtils.ShowCxMsg("请先选择要删除的数据！", "提示");
                return;
            }

            DevExpress.XtraEditors.TileGroup group = this.tileControl1.SelectedItem.Group;
            // Only archive tiles can be deleted. A selection in the personal or enterprise group
            // returns silently.
            if (group.Text != "电子档案库")
            {
                return;
            }

            if (!SysUtils.CxMsgOk("确定要删除选中的数据吗？", "提示", MessageBoxIcon.Question))
            {
                return;
            }

            FileTreeModel model = this.tileControl1.SelectedItem.Tag as FileTreeModel;
            // The file on disk is deleted only if it exists, but the tile is removed either way.
            if (System.IO.File.Exists((string)model.Tag))
            {
                System.IO.File.Delete((string)model.Tag);
            }

            // Panel2, which holds the viewer, is cleared only when the archive group holds no
            // items.
            if (this.tileGroup档案库.Items.Count == 0)
            {
                this.panel1.Panel2.Controls.Clear();
            }

            // Only this tile is removed, and the archive group is not reloaded from the service.
            group.Items.Remove(this.tileControl1.SelectedItem);
        }

        /// <summary>
        /// 通过分享码获取数据
        /// </summary>
        private void ShareCode_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an OK result reloads the archive group. Any exception from the dialog is
                // swallowed.
                using (ShowCodeFrm frm = new ShowCodeFrm())
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        InitFolder();
                    }
                }
            }
            catch
            {
            }
        }

        #region 删除按钮状态控制
        private void Btn_Enabled()
        {
            // The button enabled here is wired to Delete_Click, so deletion is offered only for
            // archive tiles. The test compares the group caption, so changing that text in the
            // designer changes this behaviour.
            if (this.tileControl1.SelectedItem.Group.Text == "电子档案库")
            {
                btn保存.Enabled = true;
            }
            else
            {
                btn保存.Enabled = false;
            }//end if
        }
        #endregion

        /// <summary>
        /// 打开选中的数据，需要时先下载
        /// </summary>
        private void ShowSelectedData()
        {
            // Runs from ItemClick, which supplies a selected tile.
            DevExpress.XtraEditors.TileGroup group = this.tileControl1.SelectedItem.Group;
            string viewType = "";
            string dataPath = "";

            if (group.Text != "电子档案库")
            {
                EPPublicDataModel model = this.tileControl1.SelectedItem.Tag as EPPublicDataModel;
                // The local path is built from the item's Id and the current user's name.
                dataPath = QdPath.GetEPDataPath(model.Id, UserInfo.Name);

                // Data is downloaded when the folder does not exist, and again when it exists but
                // contains no files.
                if (!System.IO.Directory.Exists(dataPath))
                {
                    using (IWaitDialogChanger waitdlg = (IWaitDialogChanger)WaitUtils.NewWait("请稍候", "正在下载数据.....", null))
                    {
                        EPDataAPI.DownLoadEPData(model.Id, dataPath);
                    }
                }
                else if (string.IsNullOrEmpty(System.IO.Directory.GetFiles(dataPath).FirstOrDefault()))
                {
                    QdPath.GetEPDataPath(model.Id, UserInfo.Name);
                    using (IWaitDialogChanger waitdlg = (IWaitDialogChanger)WaitUtils.NewWait("请稍候", "正在下载数据.....", null))
                    {
                        EPDataAPI.DownLoadEPData(model.Id, dataPath);
                    }
                }

                // A path with no dot that is not a file is treated as a folder, and its first file
                // is used. For example, a folder holding a.dat yields that file's path. An empty
                // folder yields null, which the check below rejects. A dot anywhere in the path
                // skips this step.
                if (!dataPath.Contains(".") && !System.IO.File.Exists(dataPath))
                {
                    dataPath = System.IO.Directory.GetFiles(dataPath).FirstOrDefault();
                }

                // The project type selects the viewer class in ShowViewer.
                viewType = model.ProjectType;
            }
            else
            {
                FileTreeModel file = this.tileControl1.SelectedItem.Tag as FileTreeModel;
                viewType = file.LB;
                // For archive tiles the type comes from LB and the path from the model's Tag.
                dataPath = (string)file.Tag;
            }

            // Nothing opens without both a type and a path.
            if (string.IsNullOrEmpty(viewType) || string.IsNullOrEmpty(dataPath))
            {
                return;
            }

            ShowViewer(viewType, dataPath);
        }

        private void TileControl1_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Button state is updated before the data opens, so it is already set even if the
            // download or viewer fails.
            Btn_Enabled();
            ShowSelectedData();
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            // Rebuilds all three groups from the services.
            InitBarItem();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components holds designer-created components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tiles sit in Panel1 above toolStrip3, and viewers are added to Panel2. The 修改名称 button
        /// opens ShowCodeFrm, 保存 runs Delete_Click, 最近 (hidden) runs Recent_Click and 刷新 runs
        /// Refresh_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RaldaZa.QD2013.QdViewShare.企业数据.云数据.YunDataFrm));
            this.panel1 = new System.Windows.Forms.SplitContainer();
            this.tileControl1 = new DevExpress.XtraBars.Navigation.TileBar();
            this.tileGroup个人 = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.tileGroup公司 = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.tileGroup档案库 = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btn修改 = new System.Windows.Forms.ToolStripButton();
            this.btn保存 = new System.Windows.Forms.ToolStripButton();
            this.btn最近 = new System.Windows.Forms.ToolStripButton();
            this.btn刷新 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.Panel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            // 
            // panel1.Panel1
            // 
            this.panel1.Panel1.Controls.Add(this.tileControl1);
            this.panel1.Panel1.Controls.Add(this.toolStrip3);
            this.panel1.Size = new System.Drawing.Size(1072, 475);
            this.panel1.SplitterDistance = 179;
            this.panel1.TabIndex = 0;
            // 
            // tileControl1
            // 
            this.tileControl1.AllowDrag = false;
            this.tileControl1.AllowSelectedItem = true;
            this.tileControl1.AppearanceItem.Normal.BackColor = System.Drawing.Color.Gray;
            this.tileControl1.AppearanceItem.Normal.ForeColor = System.Drawing.Color.White;
            this.tileControl1.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileControl1.AppearanceItem.Normal.Options.UseForeColor = true;
            this.tileControl1.AppearanceItem.Selected.BackColor = System.Drawing.Color.RoyalBlue;
            this.tileControl1.AppearanceItem.Selected.ForeColor = System.Drawing.Color.Black;
            this.tileControl1.AppearanceItem.Selected.Options.UseBackColor = true;
            this.tileControl1.AppearanceItem.Selected.Options.UseBorderColor = true;
            this.tileControl1.AppearanceItem.Selected.Options.UseForeColor = true;
            this.tileControl1.BackColor = System.Drawing.Color.White;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.DropDownOptions.BackColorMode = DevExpress.XtraBars.Navigation.BackColorMode.UseBeakColor;
            this.tileControl1.DropDownOptions.BeakColor = System.Drawing.Color.Gray;
            this.tileControl1.Groups.Add(this.tileGroup个人);
            this.tileControl1.Groups.Add(this.tileGroup公司);
            this.tileControl1.Groups.Add(this.tileGroup档案库);
            this.tileControl1.ItemSize = 35;
            this.tileControl1.Location = new System.Drawing.Point(0, 25);
            this.tileControl1.MaxId = 16;
            this.tileControl1.Name = "tileBar2";
            this.tileControl1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileControl1.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollButtons;
            this.tileControl1.Size = new System.Drawing.Size(179, 450);
            this.tileControl1.TabIndex = 4;
            this.tileControl1.Text = "慢";
            this.tileControl1.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tileControl1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.TileControl1_ItemClick);
            // 
            // tileGroup个人
            // 
            this.tileGroup个人.Name = "tileGroup1";
            this.tileGroup个人.Text = "个人";
            // 
            // tileGroup公司
            // 
            this.tileGroup公司.Name = "tileGroup2";
            this.tileGroup公司.Text = "企业";
            // 
            // tileGroup档案库
            // 
            this.tileGroup档案库.Name = "tileGroup3";
            this.tileGroup档案库.Text = "电子档案库";
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn修改,
            this.btn保存,
            this.btn最近,
            this.btn刷新});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(179, 25);
            this.toolStrip3.TabIndex = 3;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btn修改
            // 
            this.btn修改.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn修改.Image = ((System.Drawing.Image)(resources.GetObject("btn修改.Image")));
            this.btn修改.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn修改.Name = "删除（DEL）";
            this.btn修改.Size = new System.Drawing.Size(60, 22);
            this.btn修改.Text = "修改名称";
            this.btn修改.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btn修改.Click += new System.EventHandler(this.ShareCode_Click);
            // 
            // btn保存
            // 
            this.btn保存.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn保存.Image = ((System.Drawing.Image)(resources.GetObject("btn保存.Image")));
            this.btn保存.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn保存.Name = "上传(+)";
            this.btn保存.Size = new System.Drawing.Size(36, 22);
            this.btn保存.Text = "保存";
            this.btn保存.Click += new System.EventHandler(this.Delete_Click);
            // 
            // btn最近
            // 
            this.btn最近.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn最近.Image = ((System.Drawing.Image)(resources.GetObject("btn最近.Image")));
            this.btn最近.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn最近.Name = "btn最近";
            this.btn最近.Size = new System.Drawing.Size(36, 22);
            this.btn最近.Text = "最近";
            this.btn最近.Visible = false;
            this.btn最近.Click += new System.EventHandler(this.Recent_Click);
            // 
            // btn刷新
            // 
            this.btn刷新.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn刷新.Image = ((System.Drawing.Image)(resources.GetObject("YG0.Image")));
            this.btn刷新.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn刷新.Name = "编辑(-)";
            this.btn刷新.Size = new System.Drawing.Size(36, 22);
            this.btn刷新.Text = "刷新";
            this.btn刷新.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(100, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // YunDataFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1072, 475);
            this.Controls.Add(this.panel1);
            this.Name = "YunDataFrm";
            this.Text = "YunDataFrm";
            this.panel1.Panel1.ResumeLayout(false);
            this.panel1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel2 hosts the viewer created in ShowViewer, and Panel1 holds the tile bar and
        /// toolbar.
        /// </summary>
        private System.Windows.Forms.SplitContainer panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton btn修改;
        private System.Windows.Forms.ToolStripButton btn保存;
        private System.Windows.Forms.ToolStripButton btn最近;
        /// <summary>
        /// Its groups are told apart by their Text captions in Delete_Click, Btn_Enabled and
        /// ShowSelectedData.
        /// </summary>
        private DevExpress.XtraBars.Navigation.TileBar tileControl1;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileGroup个人;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileGroup公司;
        /// <summary>
        /// Archive group with caption 电子档案库, filled only by InitFolder.
        /// </summary>
        private DevExpress.XtraBars.Navigation.TileBarGroup tileGroup档案库;
        private System.Windows.Forms.ToolStripButton btn刷新;
    }
}
