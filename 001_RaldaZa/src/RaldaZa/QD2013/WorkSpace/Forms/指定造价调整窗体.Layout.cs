using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;
using VELMENEX.Framework.UIBase;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 指定造价调整窗体
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel();
            label1 = new Label();
            txt_base = new TextBoxEx();
            label2 = new Label();
            txt_target = new TextBoxEx();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            textBoxEx3 = new TextBoxEx();
            panel2 = new Panel();
            splitContainer1 = new SplitContainer();
            groupBox1 = new GroupBox();
            button1 = new Button();
            checkBox1 = new CheckBox();
            chk_fanwei = new CheckBox();
            chk_exFeeRateRange = new CheckBox();
            chk_fromInput = new CheckBox();
            checkBox5 = new CheckBox();
            checkBox6 = new CheckBox();
            groupBox2 = new GroupBox();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabControl2 = new TabControl();
            tabPage2 = new TabPage();
            treeList1 = new cxTreeList();
            treeList2 = new cxTreeList();
            treeListColumn1 = Column("名称", "MC");
            treeListColumn2 = Column("调整前", "BeforePrice");
            treeListColumn3 = Column("调整后", "AfterPrice");
            treeListColumn4 = Column("调整额", "TzPrice");
            treeListColumn5 = Column("名称", "MC");
            treeListColumn6 = Column("选择", "TzSelect");
            treeListColumn7 = Column("调整前", "BeforePrice");
            treeListColumn8 = Column("目标造价", "TargetPrice");
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            repositoryItemTextEdit3 = new RepositoryItemTextEdit();
            repositoryItemTextEdit4 = new RepositoryItemTextEdit();
            repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            button2 = new Button();
            button3 = new Button();
            button4 = new Button();
            button5 = new Button();
            button6 = new Button();
            label7 = new Label();
            label8 = new Label();

            //工程造价：调整前与目标
            label1.Text = "当前造价";
            label1.AutoSize = true;
            txt_base.Name = "txt_base";
            txt_base.ReadOnly = true;
            label2.Text = "目标造价";
            label2.AutoSize = true;
            txt_target.Name = "txt_target";
            txt_target.TextChanged += tbText_click;
            label3.AutoSize = label4.AutoSize = label5.AutoSize = label6.AutoSize = label7.AutoSize = label8.AutoSize = true;
            textBoxEx3.Name = "textBoxEx3";
            textBoxEx3.Visible = false;
            var top = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            top.Controls.AddRange(new Control[] { label1, txt_base, label2, txt_target, label3, label4, label5, label6, textBoxEx3 });
            panel1.Dock = DockStyle.Top;
            panel1.Height = 32;
            panel1.Controls.Add(top);

            //调整设置：不调整的材料，调整方式
            button1.Name = "button1";
            button1.Text = "锁定材料";
            button1.Click += lock_材料_Click;
            checkBox1.Text = "甲定材料不调整";
            chk_fanwei.Text = "甲供材料不调整";
            chk_exFeeRateRange.Text = "费率项不调整";
            chk_fromInput.Text = "暂估材料不调整";
            checkBox5.Text = "调整系数";
            checkBox6.Text = "取整含量不调整";
            var settings = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            foreach (CheckBox c in new[] { checkBox1, chk_fanwei, chk_exFeeRateRange, chk_fromInput, checkBox5, checkBox6 })
                c.AutoSize = true;
            settings.Controls.AddRange(new Control[] { checkBox1, chk_fanwei, chk_exFeeRateRange, chk_fromInput, checkBox5, checkBox6, button1 });
            groupBox1.Text = "调整范围";
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Controls.Add(settings);
            radioButton1.Text = "调整含量";
            radioButton1.AutoSize = true;
            radioButton1.CheckedChanged += radio_CheckedChanged;
            radioButton2.Text = "调整单价";
            radioButton2.AutoSize = true;
            radioButton2.Checked = true;
            radioButton2.CheckedChanged += radio_CheckedChanged;
            var modes = new FlowLayoutPanel { Dock = DockStyle.Fill };
            modes.Controls.AddRange(new Control[] { radioButton1, radioButton2 });
            groupBox2.Text = "调整方式";
            groupBox2.Dock = DockStyle.Top;
            groupBox2.Height = 50;
            groupBox2.Controls.Add(modes);

            //左：各工程目录与目标造价；右：调整预览
            treeListColumn6.ColumnEdit = repositoryItemCheckEdit1;
            treeListColumn5.ColumnEdit = repositoryItemMemoEdit1;
            treeListColumn8.ColumnEdit = repositoryItemTextEdit4;
            repositoryItemCheckEdit1.EditValueChanging += treeListDataChanging;
            treeList2.Name = "treeList2";
            treeList2.Dock = DockStyle.Fill;
            treeList2.Columns.AddRange(new[] { treeListColumn5, treeListColumn6, treeListColumn7, treeListColumn8 });
            treeListColumn1.ColumnEdit = repositoryItemTextEdit1;
            treeListColumn2.ColumnEdit = repositoryItemTextEdit2;
            treeListColumn3.ColumnEdit = repositoryItemTextEdit3;
            treeList1.Name = "treeList1";
            treeList1.Dock = DockStyle.Fill;
            treeList1.Columns.AddRange(new[] { treeListColumn1, treeListColumn2, treeListColumn3, treeListColumn4 });
            tabPage2.Text = "工程目录";
            tabPage2.Controls.Add(treeList2);
            tabControl2.Dock = DockStyle.Fill;
            tabControl2.TabPages.Add(tabPage2);
            tabPage1.Text = "调整预览";
            tabPage1.Controls.Add(treeList1);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.TabPages.Add(tabPage1);
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Add(tabControl2);
            splitContainer1.Panel2.Controls.Add(tabControl1);
            var side = new Panel { Dock = DockStyle.Right, Width = 200 };
            side.Controls.Add(groupBox1);
            side.Controls.Add(groupBox2);
            panel2.Dock = DockStyle.Fill;
            panel2.Controls.Add(splitContainer1);
            panel2.Controls.Add(side);

            //按钮
            button2.Name = "button2";
            button2.Text = "调整";
            button2.Click += cbjd_click;
            button3.Name = "button3";
            button3.Text = "预览";
            button3.Click += preview_click;
            button4.Name = "button4";
            button4.Text = "确定";
            button4.Click += OK_Click;
            button5.Name = "button5";
            button5.Text = "检查更新";
            button5.Click += checkUpdate_Click;
            button6.Name = "button6";
            button6.Text = "明细";
            button6.Click += detail_Click;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { button4, button2, button3, button5, button6, label7, label8 });

            Name = "指定造价调整窗体";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(900, 560);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(buttons);
        }

        private static TreeListColumn Column(string caption, string fieldName)
        {
            return new TreeListColumn { Caption = caption, FieldName = fieldName, Name = "col" + fieldName, Visible = true };
        }
    }
}
