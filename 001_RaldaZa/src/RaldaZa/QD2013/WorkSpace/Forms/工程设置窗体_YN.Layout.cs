using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 工程设置窗体_YN
    {
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label { Name = "label1", Text = "定额库", AutoSize = true, Anchor = AnchorStyles.Left };
            rationLibComboBox = Combo("rationLibComboBox");
            label2 = new System.Windows.Forms.Label { Name = "label2", Text = "计价类型", AutoSize = true, Anchor = AnchorStyles.Left };
            pricingTypeComboBox = Combo("pricingTypeComboBox");
            label3 = new System.Windows.Forms.Label { Name = "label3", Text = "计税方式", AutoSize = true, Anchor = AnchorStyles.Left };
            taxModeComboBox = Combo("taxModeComboBox");
            label4 = new System.Windows.Forms.Label { Name = "label4", Text = "模板", AutoSize = true, Anchor = AnchorStyles.Left };
            templateComboBox = Combo("templateComboBox");
            intelligentNumberCheckBox = Option("intelligentNumberCheckBox");
            checkBox1 = Option("checkBox1");
            checkBox2 = Option("checkBox2");
            checkBox3 = Option("checkBox3");
            checkBox4 = Option("checkBox4");
            checkBox5 = Option("checkBox5");
            checkBox6 = Option("checkBox6");
            radioButton1 = new RadioButton { Name = "radioButton1", AutoSize = true };
            radioButton2 = new RadioButton { Name = "radioButton2", AutoSize = true };
            radioButton3 = new RadioButton { Name = "radioButton3", AutoSize = true };
            textBox1 = new TextBox { Name = "textBox1", Width = 200 };
            groupBox1 = Group("groupBox1", checkBox1, checkBox2);
            groupBox2 = Group("groupBox2", checkBox3, checkBox4, checkBox5);
            groupBox3 = Group("groupBox3", radioButton1, radioButton2, radioButton3, textBox1, checkBox6);
            button1 = new Button { Name = "button1", Text = "确定" };
            button2 = new Button { Name = "button2", Text = "取消" };
            button1.Click += OkButton_Click;
            button2.Click += CloseButton_Click;

            var fields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            fields.Controls.Add(label1, 0, 0);
            fields.Controls.Add(rationLibComboBox, 1, 0);
            fields.Controls.Add(label2, 0, 1);
            fields.Controls.Add(pricingTypeComboBox, 1, 1);
            fields.Controls.Add(label3, 0, 2);
            fields.Controls.Add(taxModeComboBox, 1, 2);
            fields.Controls.Add(label4, 0, 3);
            fields.Controls.Add(templateComboBox, 1, 3);
            fields.Controls.Add(intelligentNumberCheckBox, 1, 4);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(button2);
            buttons.Controls.Add(button1);

            SuspendLayout();
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = button1;
            CancelButton = button2;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 440);
            Name = "工程设置窗体_YN";
            Text = "工程设置";
            ResumeLayout(false);
            PerformLayout();
        }

        private static ComboBox Combo(string name)
        {
            return new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        }

        private CheckBox Option(string name)
        {
            var box = new CheckBox { Name = name, AutoSize = true };
            box.CheckedChanged += OnOptionChanged;
            return box;
        }

        private static GroupBox Group(string name, params Control[] controls)
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            flow.Controls.AddRange(controls);
            var group = new GroupBox { Name = name, Dock = DockStyle.Top, Height = 30 + 26 * controls.Length };
            group.Controls.Add(flow);
            return group;
        }
    }
}
