using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.BaseNavigation
{
    public partial class NewBillRationNavigationFrm
    {
        /// <summary>清单指引所在的专业（库名）；工程量.批量调用 以 null 打开，取当前省份的库</summary>
        private string CurrentProjectID;

        public NewBillRationNavigationFrm(string currentProjectId)
        {
            CurrentProjectID = currentProjectId;
            InitializeComponent();
            // 批量调用以对话框打开（ShowDialog），不嵌在工作区里
            TopLevel = true;
            FormBorderStyle = FormBorderStyle.Sizable;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabQDData = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            tabDataDetail = new TabControl();
            tabPage3 = new TabPage();
            tabPage4 = new TabPage();
            tabPage5 = new TabPage();
            tabPageRationEquipment = new TabPage();
            tvProject = new TreeView();
            treeView1 = new TreeView();
            BillTree = new cxTreeList();
            RationTree = new cxTreeList();
            tlRationList = new cxTreeList();
            tlMaterial = new cxTreeList();
            cxTreeList1 = new cxTreeList();
            richTextBox1 = new RichTextBox();
            richTextBox2 = new RichTextBox();
            comboBoxEdit1 = new ComboBoxEdit();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            cbProject = new ComboBox();
            label1 = new Label();
            button1 = new Button();
            simpleButton1 = new SimpleButton();
            simpleButton2 = new SimpleButton();
            simpleButton3 = new SimpleButton();
            simpleButton4 = new SimpleButton();
            panel9 = new Panel();
            panel10 = new Panel();
            repositoryItemMemoEdit2 = new RepositoryItemMemoEdit();
            repositoryItemTextEdit2 = new RepositoryItemTextEdit();

            // 清单页：左为清单分类，中为清单，右为清单指引的定额（勾选）
            tvProject.Name = "tvProject";
            tvProject.Dock = DockStyle.Left;
            tvProject.Width = 160;
            tvProject.HideSelection = false;
            tvProject.AfterSelect += treeView_Project_AfterSelect;
            textBox2.Name = "textBox2";
            textBox2.Dock = DockStyle.Top;
            textBox2.TextChanged += text_TextChanged;
            textBox2.GotFocus += txt_code_GotFocus;
            textBox2.LostFocus += txt_code_LostFocus;
            BillTree.Name = "BillTree";
            BillTree.Dock = DockStyle.Fill;
            BillTree.Columns.AddRange(new[] { treeListColumn30 = Column("fid", "fid") });
            BillTree.FocusedNodeChanged += billTree_AfterSelect;
            BillTree.DoubleClick += list_DoubleClick;
            BillTree.CustomDrawNodeIndicator += Tree_CustomDrawNodeIndicator;
            tlRationList.Name = "tlRationList";
            tlRationList.Dock = DockStyle.Right;
            tlRationList.Width = 320;
            tlRationList.OptionsView.ShowCheckBoxes = true;
            tlRationList.Columns.AddRange(new[] { treeListColumn1 = Column("Code", "Code"), treeListColumn2 = Column("Name", "Name"), treeListColumn3 = Column("BaseUnit", "BaseUnit"), treeListColumn4 = Column("UnitPrice", "UnitPrice") });
            tlRationList.OnGetNodeValue = RationTree_GetNodeValue;
            tlRationList.AfterCheckNode += TreeListFLZM_AfterCheckNode;
            tabPage1.Name = "tabPage1";
            tabPage1.Text = "清单";
            tabPage1.Controls.Add(BillTree);
            tabPage1.Controls.Add(tlRationList);
            tabPage1.Controls.Add(textBox2);
            tabPage1.Controls.Add(tvProject);

            // 定额页：左为定额章节，中为定额
            treeView1.Name = "treeView1";
            treeView1.Dock = DockStyle.Left;
            treeView1.Width = 160;
            treeView1.HideSelection = false;
            treeView1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            treeView1.AfterSelect += TreeView_AfterSelect;
            treeView1.DrawNode += rtv_RationType_DrawNode;
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.Dock = DockStyle.Top;
            comboBoxEdit1.SelectedIndexChanged += cbSpecialty_SelectionChangeCommitted;
            textBox1.Name = "textBox1";
            textBox1.Dock = DockStyle.Top;
            textBox1.TextChanged += SearchRation;
            textBox1.Enter += KeyWord_Enter;
            textBox1.Leave += KeyWord_Leave;
            RationTree.Name = "RationTree";
            RationTree.Dock = DockStyle.Fill;
            RationTree.Columns.AddRange(new[] { treeListColumn33 = Column("fid", "fid") });
            RationTree.FocusedNodeChanged += tree_FocusedNodeChanged;
            tabPage2.Name = "tabPage2";
            tabPage2.Text = "定额";
            tabPage2.Controls.Add(RationTree);
            tabPage2.Controls.Add(textBox1);
            tabPage2.Controls.Add(comboBoxEdit1);
            tabPage2.Controls.Add(treeView1);

            tabQDData.Name = "tabQDData";
            tabQDData.Dock = DockStyle.Fill;
            tabQDData.TabPages.Add(tabPage1);
            tabQDData.TabPages.Add(tabPage2);
            tabQDData.Click += tileTabPage_Click;

            // 说明、工作内容、材料
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Dock = DockStyle.Fill;
            richTextBox1.ReadOnly = true;
            richTextBox2.Name = "richTextBox2";
            richTextBox2.Dock = DockStyle.Fill;
            richTextBox2.ReadOnly = true;
            tlMaterial.Name = "tlMaterial";
            tlMaterial.Dock = DockStyle.Fill;
            tlMaterial.Columns.AddRange(new[] { treeListColumn8 = Column("MaterialCode", "MaterialCode") });
            tabPage3.Name = "tabPage3";
            tabPage3.Text = "说明";
            tabPage3.Controls.Add(richTextBox1);
            tabPage4.Name = "tabPage4";
            tabPage4.Text = "工作内容";
            tabPage4.Controls.Add(richTextBox2);
            tabPage5.Name = "tabPage5";
            tabPage5.Text = "材料";
            tabPage5.Controls.Add(tlMaterial);
            tabPageRationEquipment.Name = "tabPageRationEquipment";
            tabPageRationEquipment.Text = "设备";
            tabDataDetail.Name = "tabDataDetail";
            tabDataDetail.Dock = DockStyle.Bottom;
            tabDataDetail.Height = 140;
            tabDataDetail.TabPages.AddRange(new[] { tabPage3, tabPage4, tabPage5, tabPageRationEquipment });

            // 已选的清单和定额（勾选者返回）
            cxTreeList1.Name = "cxTreeList1";
            cxTreeList1.Dock = DockStyle.Fill;
            cxTreeList1.OptionsView.ShowCheckBoxes = true;
            cxTreeList1.Columns.AddRange(new[] { treeListColumn17 = Column("Code", "Code"), treeListColumn18 = Column("Name", "Name"), treeListColumn19 = Column(Key(183704), Key(183704)), treeListColumn20 = Column(Key(235286), Key(235286)), treeListColumn21 = Column(Key(337030), Key(337030)) });
            cxTreeList1.OnGetNodeValue = OperateSetNodeValueX;
            cxTreeList1.OnSetNodeValue = SetNodeValueEvent;
            cxTreeList1.FocusedNodeChanged += trlistMoreRation_FocusedNodeChanged;
            cxTreeList1.DoubleClick += btnFx_Click;
            panel10.Name = "panel10";
            panel10.Dock = DockStyle.Right;
            panel10.Width = 360;
            panel10.Controls.Add(cxTreeList1);

            // 工程（清单指引所在的库）与按钮；调用方式由所在的页定（btnOk_Click）
            label1.Name = "label1";
            label1.AutoSize = true;
            label1.Text = "工程";
            cbProject.Name = "cbProject";
            cbProject.DropDownStyle = ComboBoxStyle.DropDownList;
            cbProject.Items.Add(CurrentProjectID ?? "");
            cbProject.SelectedIndexChanged += InDustry_NewProj;
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Text = "添加";
            simpleButton1.Click += AddXmItem_Click;
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Text = "删除";
            simpleButton2.Click += DeleteXmItem_Click;
            simpleButton3.Name = "simpleButton3";
            simpleButton3.Text = "清空";
            simpleButton3.Click += ClearXmItems_Click;
            simpleButton4.Name = "simpleButton4";
            simpleButton4.Text = "关闭";
            simpleButton4.Click += CloseButton_Click;
            button1.Name = "button1";
            button1.Text = "确定";
            button1.Click += btnOk_Click;
            panel9.Name = "panel9";
            panel9.Dock = DockStyle.Bottom;
            panel9.Height = 34;
            var btnAdd = new SimpleButton { Name = "btnAdd", Text = "添加所选" };
            btnAdd.Click += btnAdd_Click;
            var btnBlock = new SimpleButton { Name = "btnBlock", Text = "添加勾选定额" };
            btnBlock.Click += OperateFormOKBtnClick;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { simpleButton4, button1, simpleButton3, simpleButton2, btnBlock, btnAdd, simpleButton1, cbProject, label1 });
            panel9.Controls.Add(buttons);

            Name = "NewBillRationNavigationFrm";
            Text = "批量调用";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(1000, 600);
            Controls.Add(tabQDData);
            Controls.Add(panel10);
            Controls.Add(tabDataDetail);
            Controls.Add(panel9);
        }

        private static string Key(int n)
        {
            return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(n);
        }

        private static TreeListColumn Column(string caption, string fieldName)
        {
            return new TreeListColumn { Caption = caption, FieldName = fieldName, Name = "col" + fieldName, Visible = true };
        }
    }
}
