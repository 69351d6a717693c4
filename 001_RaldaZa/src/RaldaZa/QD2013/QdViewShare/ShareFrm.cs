/*
 * Lets the user browse shared labor and material libraries, shown as tiles in three groups:
 * personal, cloud and enterprise. Clicking a tile resolves a data path, downloading cloud or
 * personal data when nothing is on disk yet, and sets DataPath. It then loads that library's
 * catalogs into the tree and binds the grid to the selected category. Double-clicking a grid row
 * builds a MaterialData from DataPath and the row's hidden name cell. In MakeBill mode that item
 * is handed to SaveAsAction; otherwise it is collected in List and shown in olvShareData. DataPath
 * stays empty until a tile loads, so the grid handlers return early before then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.QDBusiness.企业数据;
using RaldaZa.QD2013.DataCenter.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QdViewShare
{
    public partial class ShareFrm : BaseForm,IShareData
    {
        /// <summary>
        /// Builds MaterialData from a library path plus a row's name, and exposes ShareDataEngine,
        /// which reads the catalog table.
        /// </summary>
        private readonly ShareNavigationManager navigationManager  = new ShareNavigationManager();
        /// <summary>
        /// Fills the enterprise file list, the category tree and the grid, and recolors tree nodes.
        /// </summary>
        private readonly ShareService service = new ShareService();
        
        /// <summary>
        /// Items picked by double-click outside MakeBill mode; olvShareData is rebound to it after
        /// every add, and its remove button takes items out of both the view and this list.
        /// </summary>
        public List<IMaterialData> List = new List<IMaterialData>();

        /// <summary>
        /// 另存为委托
        /// </summary>
        /// <param name="data"></param>
        public delegate void SaveAsHandler(MaterialData data);
        /// <summary>
        /// 另存为事件
        /// </summary>
        public event SaveAsHandler SaveAsAction;

        /// <summary>
        /// Backing value for BillFlag; the exact string "MakeBill" switches the double-click target
        /// and keeps olvShareData hidden.
        /// </summary>
        private string billFlag;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton tsbShareLib;
        private System.Windows.Forms.Splitter splitterLeft;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.ToolStrip toolStripShare;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.DataGridView gvwShare;
        private BrightIdeasSoftware.ObjectListView olvShareData;
        private BrightIdeasSoftware.OLVColumn olvcName;
        private BrightIdeasSoftware.OLVColumn olvcSpec;
        private BrightIdeasSoftware.OLVColumn olvcUnit;
        private BrightIdeasSoftware.OLVColumn olvcQuantity;
        private BrightIdeasSoftware.OLVColumn olvcPrice;
        private BrightIdeasSoftware.OLVColumn olvcRemove;
        private System.Windows.Forms.Panel panelTree;
        private System.Windows.Forms.TreeView tvwShare;
        private System.Windows.Forms.Splitter splitterRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        /// <summary>
        /// Each tile's group Text is compared with "企业库" to tell enterprise file tiles, whose Tag
        /// is a FileTreeModel, from cloud and personal tiles, whose Tag is an EPPublicDataModel.
        /// </summary>
        private DevExpress.XtraBars.Navigation.TileBar tileBarShare;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileGroupLocal;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileGroupCloud;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileGroupEnterprise;

        private string BillFlag
        {
            get
            {
                return this.billFlag;
            }
            set
            {
                this.billFlag = value;
            }
        }

        /// <summary>
        /// The name lookup works because colFileName, a hidden column, is given the name
        /// ColumnField.MC. Nothing happens when there is no current row, no library has been loaded
        /// yet, or the builder returns null.
        /// </summary>
        private void gvwShare_DoubleClick(object sender, EventArgs e)
        {
            if (gvwShare.CurrentRow == null)
            {
                return;
            }
            DataGridViewRow row = gvwShare.CurrentRow;
            if (row == null || string.IsNullOrEmpty(DataPath))
            {
                return;
            }
            MaterialData data = navigationManager.GeneralMaterialData(DataPath, row.Cells[ColumnField.MC].Value.ToString());
            if (data == null)
            {
                return;
            }

            // In MakeBill mode the item goes straight to SaveAsAction and is not added to List.
            if (this.BillFlag == "MakeBill")
            {
                SaveAsAction(data);
                return;
            }
            // No duplicate check is made, so double-clicking the same row twice adds two entries.
            List.Add(data);
            olvShareData.SetObjects(List);
        }

        /// <summary>
        /// Uses the same guards and lookup as the double-click handler, applied to the current row.
        /// </summary>
        private void LoadCurrentRowData()
        {
            DataGridViewRow row = gvwShare.CurrentRow;
            if (row == null || string.IsNullOrEmpty(DataPath))
            {
                return;
            }
            string shareName = row.Cells[ColumnField.MC].Value.ToString();
            navigationManager.GeneralMaterialData(this.DataPath, shareName);
        }

        /// <summary>
        /// 获取选中行的材料数据
        /// </summary>
        /// <returns></returns>
        public List<IMaterialData> GetSelectRows()
        {
            // Returns an empty list, never null, when no rows are selected or no library is
            // loaded. Rows whose data cannot be built are skipped, so the result can be shorter
            // than the selection.
            List<IMaterialData> list = new List<IMaterialData>();
            if (gvwShare.SelectedRows == null || gvwShare.SelectedRows.Count == 0)
            {
                return list;
            }

            if (string.IsNullOrEmpty(DataPath))
            {
                return list;
            }

            foreach (DataGridViewRow row in gvwShare.SelectedRows)
            {
                string shareName = row.Cells[ColumnField.MC].Value.ToString();
                MaterialData data = navigationManager.GeneralMaterialData(this.DataPath, shareName);
                if (data == null)
                {
                    continue;
                }
                list.Add(data);
            }
            return list;
        }

        #region 控件设置

        /// <summary>
        /// 设置界面控件显示
        /// </summary>
        private void SetControlsShow()
        {
            // ListView row height follows the small image list's image height, so this 1x28 list
            // makes each olvShareData row 28 pixels tall.
            ImageList imageListSign = new ImageList();
            imageListSign.ImageSize = new Size(1, 28);
            olvShareData.SmallImageList = imageListSign;
            // Every row's button shows the fixed text "移除", and clicks on it are routed to
            // olvShareData_ButtonClick. These settings replace the 80x26 button size set in
            // InitializeComponent when this method runs after it.
            olvcRemove.IsButton = true;
            olvcRemove.ButtonSizing = BrightIdeasSoftware.OLVColumn.ButtonSizingMode.FixedBounds;
            olvcRemove.ButtonSize = new Size(60, 25);
            olvcRemove.EnableButtonWhenItemIsDisabled = true;
            olvcRemove.AspectName = "Remove";
            olvcRemove.TextAlign = HorizontalAlignment.Center;
            olvcRemove.AspectGetter = obj => "移除";
            olvShareData.ButtonClick += olvShareData_ButtonClick;
        }

        /// <summary>
        /// Only ever shows the list. In MakeBill mode it keeps the Visible = false value from
        /// InitializeComponent.
        /// </summary>
        private void SetListVisible()
        {
            if (BillFlag != "MakeBill")
            {
                olvShareData.Visible = true;
            }
        }

        /// <summary>
        /// Removes the row's view item by index and its model from List, so the two stay in step.
        /// </summary>
        private void olvShareData_ButtonClick(object sender, BrightIdeasSoftware.CellClickEventArgs args)
        {
            this.olvShareData.Items.RemoveAt(args.RowIndex);
            List.Remove(args.Model as IMaterialData);
        }

        /// <summary>
        /// The tree is recolored through the service with KEY before each selection change; leaving
        /// the tree calls the same routine with an empty string.
        /// </summary>
        private void tvwShare_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            this.service.SetColor(this.tvwShare, KEY);
        }

        private void tvwShare_Leave(object sender, EventArgs e)
        {
            this.service.SetColor(this.tvwShare, "");
        }

        /// <summary>
        /// Rebuilds all three tile groups from disk and from the service calls.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs args)
        {
            this.InitTileBar();
        }

        /// <summary>
        /// 共享工料机库,转到共享库目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void tsbShareLib_Click(object sender, EventArgs args)
        {
            // After the dialog closes with OK, only the enterprise group is rebuilt; cloud and
            // personal tiles are left as they are.
            try
            {
                using (ShowCodeFrm showCodeFrm = new ShowCodeFrm())
                {
                    if (showCodeFrm.ShowDialog() == DialogResult.OK)
                    {
                        LoadTrv();
                    }
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 删除选中的企业库文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void tsbDelete_Click(object sender, EventArgs args)
        {
            // Acts only on enterprise tiles; for cloud or personal tiles it returns silently after
            // the selection check.
            if (tileBarShare.SelectedItem == null)
            {
                SysUtils.ShowCxMsg("请先选择要删除的数据！", "提示");
                return;
            }
            DevExpress.XtraEditors.TileGroup group = tileBarShare.SelectedItem.Group;
            if (group.Text != "企业库")
            {
                return;
            }
            if (!SysUtils.CxMsgOk("确定要删除选中的数据吗？", "提示", MessageBoxIcon.Question))
            {
                return;
            }
            // The FileTreeModel Tag holds the file path. If the file is already gone, only the
            // tile is removed.
            FileTreeModel file = tileBarShare.SelectedItem.Tag as FileTreeModel;
            if (File.Exists((string)file.Tag))
            {
                File.Delete((string)file.Tag);
            }
            group.Items.Remove(tileBarShare.SelectedItem);
        }

        /// <summary>
        /// 显示分享列表具体内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tileBarShare_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Both calls read tileBarShare.SelectedItem, which the click has just set.
            SetDeleteEnabled();
            LoadShareData();
        }

        private void SetDeleteEnabled()
        {
            // Deletion is offered only for enterprise tiles, matching the group check in
            // tsbDelete_Click.
            if (tileBarShare.SelectedItem.Group.Text == "企业库")
            {
                tsbDelete.Enabled = true;
            }
            else
            {
                tsbDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Resolves a (code, path) pair for the clicked tile and loads it. Cloud and personal tiles
        /// map to a per-user local folder, which is downloaded under a wait dialog when it is
        /// missing or holds no files. Enterprise tiles carry their type in LB and their file path
        /// in Tag.
        /// </summary>
        private void LoadShareData()
        {
            DevExpress.XtraEditors.TileGroup group = tileBarShare.SelectedItem.Group;
            string code = "";
            string path = "";

            if (group.Text != "企业库")
            {
                EPPublicDataModel epPublicData = tileBarShare.SelectedItem.Tag as EPPublicDataModel;
                path = QdPath.GetEPDataPath(epPublicData.Id, UserInfo.Name);
                if (!Directory.Exists(path))
                {
                    //点击下载
                    using (IWaitDialogChanger wait = WaitUtils.NewWait("安全提示", "正在下载数据，请稍候...", null))
                    {
                        EPDataAPI.DownLoadEPData(epPublicData.Id, path);
                    }
                }
                else if (string.IsNullOrEmpty(Directory.GetFiles(path).FirstOrDefault()))
                {
                    QdPath.GetEPDataPath(epPublicData.Id, UserInfo.Name);
                    using (IWaitDialogChanger wait = WaitUtils.NewWait("安全提示", "正在下载数据，请稍候...", null))
                    {
                        EPDataAPI.DownLoadEPData(epPublicData.Id, path);
                    }
                }
                // Unless the path contains "系统共享" or is already a file, the folder path is
                // replaced by its first file. If the folder is still empty after downloading,
                // FirstOrDefault yields null and the method stops at the empty check below.
                if (!path.Contains("系统共享") && !File.Exists(path))
                {
                    path = Directory.GetFiles(path).FirstOrDefault();
                }
                code = epPublicData.ProjectType;
            }
            else
            {
                FileTreeModel file = tileBarShare.SelectedItem.Tag as FileTreeModel;
                code = file.LB;
                path = (string)file.Tag;
            }

            // The code value is used only for this emptiness check; the grid binding below passes
            // the fixed "人工表" value.
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(path))
            {
                return;
            }

            //设置当前加载数据库
            DataPath = path;
            DataTable catalogs = navigationManager.ShareDataEngine.GetCatalogs(DataPath);
            if (catalogs == null || catalogs.Rows.Count <= 0)
            {
                return;
            }
            // Builds the category tree first, then binds the grid to whichever node the tree has
            // selected.
            service.GengeralClass(this.tvwShare, catalogs);
            service.BindGrid(this.gvwShare, this.DataPath, this.tvwShare.SelectedNode, "人工表");
        }

        /// <summary>
        /// 加载云端库与个人库数据
        /// </summary>
        private void InitTileBar()
        {
            // All three groups are emptied before reloading so a refresh does not duplicate tiles.
            // LoadTrv empties and refills the enterprise group first.
            tileGroupCloud.Items.Clear();
            tileGroupLocal.Items.Clear();
            LoadTrv();

            // When the service returns null, the cloud group stays cleared and its Visible flag is
            // not changed. Only 人工表 and 材料表 entries get tiles.
            var cloudList = EPDataAPI.GetEPDatas();
            if (cloudList != null)
            {
                cloudList = cloudList.FindAll(i => i.ProjectType == "人工表" || i.ProjectType == "材料表");
                if (cloudList.Count > 0)
                {
                    tileGroupCloud.Visible = true;
                    foreach (EPPublicDataModel cloudData in cloudList)
                    {
                        DevExpress.XtraBars.Navigation.TileBarItem item = new DevExpress.XtraBars.Navigation.TileBarItem();
                        // Names over 10 characters are cut, with the full name as a tooltip; a
                        // 12-character name shows its first 10 characters plus "...".
                        item.Text = cloudData.MC.Length > 10 ? cloudData.MC.Substring(0, 10) + "..." : cloudData.MC;
                        item.Tag = cloudData;
                        item.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
                        item.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
                        item.BackgroundImage = Properties.Resources.cloud_database;
                        item.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
                        item.TextShowMode = DevExpress.XtraEditors.TileItemContentShowMode.Always;
                        if (cloudData.MC.Length > 10)
                        {
                            SetSuperTip(item, cloudData.MC);
                        }
                        tileGroupCloud.Items.Add(item);
                    }
                }
                else
                {
                    tileGroupCloud.Visible = false;
                }
            }

            // Same filtering for personal data. A null result ends the method with the group
            // already cleared.
            var personList = EPDataAPI.GetPersonDatas();
            if (personList == null)
            {
                return;
            }
            personList = personList.FindAll(i => i.ProjectType == "人工表" || i.ProjectType == "材料表");
            if (personList.Count == 0)
            {
                tileGroupLocal.Visible = false;
                return;
            }
            tileGroupLocal.Visible = true;
            foreach (EPPublicDataModel personData in personList)
            {
                DevExpress.XtraBars.Navigation.TileBarItem item = new DevExpress.XtraBars.Navigation.TileBarItem();
                // Personal tile text keeps the full name, yet a tooltip is still added when the
                // name exceeds 10 characters.
                item.Text = personData.MC;
                item.Tag = personData;
                item.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
                item.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
                item.BackgroundImage = Properties.Resources.local_favorites;
                item.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
                if (personData.MC.Length > 10)
                {
                    SetSuperTip(item, personData.MC);
                }
                tileGroupLocal.Items.Add(item);
            }
        }

        /// <summary>
        /// 将企业库文件加载到列表
        /// </summary>
        private void LoadTrv()
        {
            // Clears enterprise tiles first so repeated calls from refresh or the share-library
            // dialog do not stack. The service fills treeList, which is then filtered to the two
            // supported types; the group is hidden when none remain.
            tileGroupEnterprise.Items.Clear();
            List<FileTreeModel> treeList = new List<FileTreeModel>();
            service.Init(treeList, "人工表");
            treeList = treeList.FindAll(item => item.LB == "人工表" || item.LB == "材料表");
            if (treeList.Count == 0)
            {
                tileGroupEnterprise.Visible = false;
                return;
            }
            tileGroupEnterprise.Visible = true;
            foreach (FileTreeModel data in treeList)
            {
                DevExpress.XtraBars.Navigation.TileBarItem item = new DevExpress.XtraBars.Navigation.TileBarItem();
                item.Text = data.Name;
                item.Tag = data;
                item.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
                item.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
                item.BackgroundImage = Properties.Resources.enterprise_database;
                item.BackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
                item.TextShowMode = DevExpress.XtraEditors.TileItemContentShowMode.Always;
                if (data.Name.Length > 10)
                {
                    SetSuperTip(item, data.Name);
                }
                tileGroupEnterprise.Items.Add(item);
            }
        }

        /// <summary>
        /// 名称过长时显示完整名称的提示
        /// </summary>
        private static void SetSuperTip(DevExpress.XtraBars.Navigation.TileBarItem item, string text)
        {
            // The tooltip has an empty title and shows the full text as its body.
            DevExpress.Utils.SuperToolTip superTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SuperToolTipSetupArgs setupArgs = new DevExpress.Utils.SuperToolTipSetupArgs();
            setupArgs.Title.Text = "";
            setupArgs.Contents.Text = text;
            superTip.Setup(setupArgs);
            item.SuperTip = superTip;
        }
        #endregion

        /// <summary>
        /// Rebinds the grid to the newly selected category, but only once a tile has set DataPath.
        /// </summary>
        private void tvwShare_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.DataPath))
            {
                this.service.BindGrid(this.gvwShare, this.DataPath, this.tvwShare.SelectedNode, "人工表");
            }
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The left-docked panels and splitters are added after the Fill panel; WinForms docks
        /// controls in reverse order of addition, so the tile bar, splitter and tree take the left
        /// side and panelRight fills the rest. The grid is read-only, selects whole rows, and
        /// carries the hidden ColumnField.MC column used for name lookups. olvShareData is docked
        /// at the bottom and starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShareFrm));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.gvwShare = new System.Windows.Forms.DataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.olvShareData = new BrightIdeasSoftware.ObjectListView();
            this.olvcName = new BrightIdeasSoftware.OLVColumn();
            this.olvcSpec = new BrightIdeasSoftware.OLVColumn();
            this.olvcUnit = new BrightIdeasSoftware.OLVColumn();
            this.olvcQuantity = new BrightIdeasSoftware.OLVColumn();
            this.olvcPrice = new BrightIdeasSoftware.OLVColumn();
            this.olvcRemove = new BrightIdeasSoftware.OLVColumn();
            this.splitterRight = new System.Windows.Forms.Splitter();
            this.panelTree = new System.Windows.Forms.Panel();
            this.tvwShare = new System.Windows.Forms.TreeView();
            this.splitterLeft = new System.Windows.Forms.Splitter();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.tileBarShare = new DevExpress.XtraBars.Navigation.TileBar();
            this.tileGroupLocal = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.tileGroupCloud = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.tileGroupEnterprise = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.toolStripShare = new System.Windows.Forms.ToolStrip();
            this.tsbShareLib = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.panelMain.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvwShare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvShareData)).BeginInit();
            this.panelTree.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.toolStripShare.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelRight);
            this.panelMain.Controls.Add(this.splitterRight);
            this.panelMain.Controls.Add(this.panelTree);
            this.panelMain.Controls.Add(this.splitterLeft);
            this.panelMain.Controls.Add(this.panelLeft);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1130, 454);
            this.panelMain.TabIndex = 4;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.gvwShare);
            this.panelRight.Controls.Add(this.olvShareData);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(398, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(732, 454);
            this.panelRight.TabIndex = 15;
            // 
            // gvwShare
            // 
            this.gvwShare.AllowUserToAddRows = false;
            this.gvwShare.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gvwShare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvwShare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colName,
            this.colSpec,
            this.colUnit,
            this.colPrice,
            this.colQuantity,
            this.colFileName});
            this.gvwShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvwShare.Location = new System.Drawing.Point(0, 0);
            this.gvwShare.Name = "gvwShare";
            this.gvwShare.ReadOnly = true;
            this.gvwShare.RowHeadersWidth = 30;
            this.gvwShare.RowTemplate.Height = 23;
            this.gvwShare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvwShare.Size = new System.Drawing.Size(732, 300);
            this.gvwShare.TabIndex = 18;
            this.gvwShare.VirtualMode = true;
            this.gvwShare.DoubleClick += new System.EventHandler(this.gvwShare_DoubleClick);
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "Code";
            this.colCode.HeaderText = "编号";
            this.colCode.Name = "编号";
            this.colCode.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "名称";
            this.colName.Name = "名称";
            this.colName.ReadOnly = true;
            this.colName.Width = 150;
            // 
            // colSpec
            // 
            this.colSpec.DataPropertyName = "Spec";
            this.colSpec.HeaderText = "规格型号";
            this.colSpec.Name = "规格型号";
            this.colSpec.ReadOnly = true;
            // 
            // colUnit
            // 
            this.colUnit.DataPropertyName = "Unit";
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "单位";
            this.colUnit.ReadOnly = true;
            // 
            // colPrice
            // 
            this.colPrice.DataPropertyName = "Price";
            this.colPrice.HeaderText = "单价";
            this.colPrice.Name = "单价";
            this.colPrice.ReadOnly = true;
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "Quantity";
            this.colQuantity.HeaderText = "数量";
            this.colQuantity.Name = "数量";
            this.colQuantity.ReadOnly = true;
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "FileName";
            this.colFileName.HeaderText = ColumnField.MC;
            this.colFileName.Name = ColumnField.MC;
            this.colFileName.ReadOnly = true;
            this.colFileName.Visible = false;
            // 
            // olvShareData
            // 
            this.olvShareData.AllColumns.Add(this.olvcName);
            this.olvShareData.AllColumns.Add(this.olvcSpec);
            this.olvShareData.AllColumns.Add(this.olvcUnit);
            this.olvShareData.AllColumns.Add(this.olvcQuantity);
            this.olvShareData.AllColumns.Add(this.olvcPrice);
            this.olvShareData.AllColumns.Add(this.olvcRemove);
            this.olvShareData.CellEditUseWholeCell = false;
            this.olvShareData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvcName,
            this.olvcSpec,
            this.olvcUnit,
            this.olvcQuantity,
            this.olvcPrice,
            this.olvcRemove});
            this.olvShareData.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvShareData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.olvShareData.GridLines = true;
            this.olvShareData.HideSelection = false;
            this.olvShareData.Location = new System.Drawing.Point(0, 300);
            this.olvShareData.Name = "olvShareData";
            this.olvShareData.ShowGroups = false;
            this.olvShareData.Size = new System.Drawing.Size(732, 154);
            this.olvShareData.TabIndex = 2;
            this.olvShareData.UseCellFormatEvents = true;
            this.olvShareData.UseCompatibleStateImageBehavior = false;
            this.olvShareData.View = System.Windows.Forms.View.Details;
            this.olvShareData.Visible = false;
            // 
            // olvcName
            // 
            this.olvcName.AspectName = "Name";
            this.olvcName.CellEditUseWholeCell = true;
            this.olvcName.Text = "名称";
            this.olvcName.Width = 158;
            // 
            // olvcSpec
            // 
            this.olvcSpec.AspectName = "Spec";
            this.olvcSpec.CellEditUseWholeCell = true;
            this.olvcSpec.Text = "规格型号";
            this.olvcSpec.Width = 198;
            // 
            // olvcUnit
            // 
            this.olvcUnit.AspectName = "Unit";
            this.olvcUnit.CellEditUseWholeCell = true;
            this.olvcUnit.Text = "单位";
            this.olvcUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcUnit.Width = 56;
            // 
            // olvcQuantity
            // 
            this.olvcQuantity.AspectName = "Quantity";
            this.olvcQuantity.CellEditUseWholeCell = true;
            this.olvcQuantity.Text = "用量";
            this.olvcQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvcQuantity.Width = 85;
            // 
            // olvcPrice
            // 
            this.olvcPrice.AspectName = "Price";
            this.olvcPrice.CellEditUseWholeCell = true;
            this.olvcPrice.Text = "单价";
            this.olvcPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcPrice.Width = 78;
            // 
            // olvcRemove
            // 
            this.olvcRemove.ButtonMaxWidth = 100;
            this.olvcRemove.ButtonSize = new System.Drawing.Size(80, 26);
            this.olvcRemove.EnableButtonWhenItemIsDisabled = true;
            this.olvcRemove.IsButton = true;
            this.olvcRemove.Text = "操作";
            this.olvcRemove.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvcRemove.Width = 107;
            // 
            // splitterRight
            // 
            this.splitterRight.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.splitterRight.Location = new System.Drawing.Point(388, 0);
            this.splitterRight.Name = "splitterRight";
            this.splitterRight.Size = new System.Drawing.Size(10, 454);
            this.splitterRight.TabIndex = 14;
            this.splitterRight.TabStop = false;
            // 
            // panelTree
            // 
            this.panelTree.Controls.Add(this.tvwShare);
            this.panelTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTree.Location = new System.Drawing.Point(207, 0);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(181, 454);
            this.panelTree.TabIndex = 13;
            // 
            // tvwShare
            // 
            this.tvwShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwShare.Location = new System.Drawing.Point(0, 0);
            this.tvwShare.Name = "tvwShare";
            this.tvwShare.Size = new System.Drawing.Size(181, 454);
            this.tvwShare.TabIndex = 14;
            this.tvwShare.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwShare_BeforeSelect);
            this.tvwShare.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwShare_AfterSelect);
            this.tvwShare.Leave += new System.EventHandler(this.tvwShare_Leave);
            // 
            // splitterLeft
            // 
            this.splitterLeft.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.splitterLeft.Location = new System.Drawing.Point(197, 0);
            this.splitterLeft.Name = "splitterLeft";
            this.splitterLeft.Size = new System.Drawing.Size(10, 454);
            this.splitterLeft.TabIndex = 6;
            this.splitterLeft.TabStop = false;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.tileBarShare);
            this.panelLeft.Controls.Add(this.toolStripShare);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(197, 454);
            this.panelLeft.TabIndex = 0;
            // 
            // tileBarShare
            // 
            this.tileBarShare.AllowDrag = false;
            this.tileBarShare.AllowSelectedItem = true;
            this.tileBarShare.AppearanceItem.Normal.BackColor = System.Drawing.Color.Gray;
            this.tileBarShare.AppearanceItem.Normal.ForeColor = System.Drawing.Color.White;
            this.tileBarShare.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileBarShare.AppearanceItem.Normal.Options.UseForeColor = true;
            this.tileBarShare.AppearanceItem.Selected.BackColor = System.Drawing.Color.RoyalBlue;
            this.tileBarShare.AppearanceItem.Selected.ForeColor = System.Drawing.Color.Black;
            this.tileBarShare.AppearanceItem.Selected.Options.UseBackColor = true;
            this.tileBarShare.AppearanceItem.Selected.Options.UseBorderColor = true;
            this.tileBarShare.AppearanceItem.Selected.Options.UseForeColor = true;
            this.tileBarShare.BackColor = System.Drawing.Color.White;
            this.tileBarShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileBarShare.DropDownOptions.BackColorMode = DevExpress.XtraBars.Navigation.BackColorMode.UseBeakColor;
            this.tileBarShare.DropDownOptions.BeakColor = System.Drawing.Color.Gray;
            this.tileBarShare.Groups.Add(this.tileGroupLocal);
            this.tileBarShare.Groups.Add(this.tileGroupCloud);
            this.tileBarShare.Groups.Add(this.tileGroupEnterprise);
            this.tileBarShare.ItemSize = 35;
            this.tileBarShare.Location = new System.Drawing.Point(0, 25);
            this.tileBarShare.MaxId = 16;
            this.tileBarShare.Name = "tileBarShare";
            this.tileBarShare.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileBarShare.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.None;
            this.tileBarShare.Size = new System.Drawing.Size(197, 429);
            this.tileBarShare.TabIndex = 5;
            this.tileBarShare.Text = "共享数据";
            this.tileBarShare.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tileBarShare.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileBarShare_ItemClick);
            // 
            // tileGroupLocal
            // 
            this.tileGroupLocal.Name = "tileGroupLocal";
            this.tileGroupLocal.Text = "个人库";
            // 
            // tileGroupCloud
            // 
            this.tileGroupCloud.Name = "tileGroupCloud";
            this.tileGroupCloud.Text = "云端库";
            // 
            // tileGroupEnterprise
            // 
            this.tileGroupEnterprise.Name = "tileGroupEnterprise";
            this.tileGroupEnterprise.Text = "企业库";
            // 
            // toolStripShare
            // 
            this.toolStripShare.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbShareLib,
            this.tsbDelete,
            this.tsbRefresh});
            this.toolStripShare.Location = new System.Drawing.Point(0, 0);
            this.toolStripShare.Name = "toolStripShare";
            this.toolStripShare.Size = new System.Drawing.Size(197, 25);
            this.toolStripShare.TabIndex = 1;
            this.toolStripShare.Text = "toolStripShare";
            // 
            // tsbShareLib
            // 
            this.tsbShareLib.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbShareLib.Image = ((System.Drawing.Image)(resources.GetObject("tsbShareLib.Image")));
            this.tsbShareLib.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShareLib.Name = "tsbShareLib";
            this.tsbShareLib.Size = new System.Drawing.Size(60, 22);
            this.tsbShareLib.Text = "共享库";
            this.tsbShareLib.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tsbShareLib.Click += new System.EventHandler(this.tsbShareLib_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(36, 22);
            this.tsbDelete.Text = "移除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsbRefresh.Image")));
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(36, 22);
            this.tsbRefresh.Text = "刷新";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // ShareFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1130, 454);
            this.Controls.Add(this.panelMain);
            this.Name = "ShareFrm";
            this.Text = "数据共享";
            this.panelMain.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvwShare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvShareData)).EndInit();
            this.panelTree.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            this.toolStripShare.ResumeLayout(false);
            this.toolStripShare.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
