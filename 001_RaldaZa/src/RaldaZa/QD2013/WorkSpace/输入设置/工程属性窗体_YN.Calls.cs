using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.输入设置
{
    // The scrambled names of the 工程属性窗体_YN pieces (.Designer, .Accuracy, .Handlers) joined to the form's plain
    // members in _______YN.cs: the designer's controls match its fields one to one, in the order
    // both declare them (panels, tool strips with their buttons, the two trees with their columns,
    // the seven digit boxes with their labels, the barcode box, label and option, the three
    // regional boxes with their labels).
    partial class 工程属性窗体_YN
    {
        Panel o3gZ96eFh3t { get => panelBottom; set => panelBottom = value; }
        Label LdLZ9fyE42o { get => labelTip; set => labelTip = value; }
        Button yPUZ9vWOhq9 { get => buttonCancel; set => buttonCancel = value; }
        Button rBbZ9oVQDOF { get => buttonOK; set => buttonOK = value; }
        Panel VVUZ9GBQkjh { get => panelMain; set => panelMain = value; }
        Panel eKEZ9mr82Sb { get => panelTabs; set => panelTabs = value; }
        Panel yuiZ9b5Bslp { get => panelLeft; set => panelLeft = value; }
        ToolStrip nWkZ9J89mfj { get => toolStripMain; set => toolStripMain = value; }
        ToolStripButton w2EZ9KZdFwU { get => toolStripButton1; set => toolStripButton1 = value; }
        ToolStripSeparator T0TZ9B1pH24 { get => toolStripSeparator1; set => toolStripSeparator1 = value; }
        ToolStripButton Uv8Z9k7me81 { get => toolStripButton2; set => toolStripButton2 = value; }
        ToolStripSeparator W3LZ9tMtTht { get => toolStripSeparator2; set => toolStripSeparator2 = value; }
        Panel FixZ9hOoJhU { get => panelAccuracy; set => panelAccuracy = value; }
        GroupBox Em6Z9y5TE9L { get => groupBoxAccuracy; set => groupBoxAccuracy = value; }
        cxTreeList QykZ9laf08L { get => treeListAccuracy; set => treeListAccuracy = value; }
        TreeListColumn oR0Z9DT4hPk { get => columnName; set => columnName = value; }
        TreeListColumn aiVZ9jX4D2B { get => columnValue; set => columnValue = value; }
        ToolStrip fMXZ9A9t03k { get => toolStripAccuracy; set => toolStripAccuracy = value; }
        ToolStripButton caUZ9WHlkxF { get => toolStripButton3; set => toolStripButton3 = value; }
        ToolStripButton CtVZ9eMnBNT { get => toolStripButton4; set => toolStripButton4 = value; }
        ToolStripButton pklZ9HL8EMi { get => toolStripButton5; set => toolStripButton5 = value; }
        Panel POnZ9FKgELJ { get => panelOption; set => panelOption = value; }
        RadioButton gnyZ9c72VI3 { get => radioButton1; set => radioButton1 = value; }
        RadioButton SRNZ9131L8q { get => radioButton2; set => radioButton2 = value; }
        TabControl OSWZ95yPUsd { get => tabControl; set => tabControl = value; }
        TabPage i3DZ9CeA25Q { get => tabPageAccuracy; set => tabPageAccuracy = value; }
        TabPage WXbZRET0dua { get => tabPageOther; set => tabPageOther = value; }
        GroupBox Wx7Z9I9cJmR { get => groupBoxMain; set => groupBoxMain = value; }
        Panel s7uZ9iGCylv { get => panelDigits; set => panelDigits = value; }
        NumericUpDown faxZ9NrAvD0 { get => numericUpDown1; set => numericUpDown1 = value; }
        NumericUpDown APLZ9YATk8Z { get => numericUpDown2; set => numericUpDown2 = value; }
        NumericUpDown zqkZ9xQBWxo { get => numericUpDown3; set => numericUpDown3 = value; }
        NumericUpDown eqTZ9q74XBF { get => numericUpDown4; set => numericUpDown4 = value; }
        NumericUpDown OyUZ9MeDdP5 { get => numericUpDown5; set => numericUpDown5 = value; }
        NumericUpDown fHyZ9UlWB6Z { get => numericUpDown6; set => numericUpDown6 = value; }
        NumericUpDown JVcZ9z6N7l8 { get => numericUpDown7; set => numericUpDown7 = value; }
        Label Yr7ZR8c6PNK { get => label1; set => label1 = value; }
        Label lThZR7MCPOd { get => label2; set => label2 = value; }
        Label NxNZRrIcJMK { get => label3; set => label3 = value; }
        Label f4fZRTvaw5w { get => label4; set => label4 = value; }
        Label Ky6ZRZCHZdl { get => label5; set => label5 = value; }
        Label CmIZRLtFiup { get => label6; set => label6 = value; }
        Label LGtZRsgM2ZL { get => label7; set => label7 = value; }
        ToolStrip lIVZRaOPal5 { get => toolStripDigits; set => toolStripDigits = value; }
        ToolStripButton aLkZRnkqJBI { get => toolStripButton7; set => toolStripButton7 = value; }
        cxTreeList EjKZ9QLOnvo { get => treeListRule; set => treeListRule = value; }
        TreeListColumn NlWZ93VEDmn { get => columnRuleName; set => columnRuleName = value; }
        TreeListColumn aK4Z9V0iDvi { get => columnRuleValue; set => columnRuleValue = value; }
        ToolStrip ysIZ99d31yF { get => toolStripRule; set => toolStripRule = value; }
        ToolStripButton B1YZ9RdCK3i { get => toolStripButton6; set => toolStripButton6 = value; }
        GroupBox agVZRwedvyd { get => groupBoxOther; set => groupBoxOther = value; }
        NumericUpDown TyLZRXvFM4o { get => numericUpDownBarCode; set => numericUpDownBarCode = value; }
        Label FXAZRS6Y3SV { get => label8; set => label8 = value; }
        CheckBox WMBZRgWZ3bW { get => checkBoxBarCode; set => checkBoxBarCode = value; }
        NumericUpDown pbHZRuHB63V { get => numericUpDown8; set => numericUpDown8 = value; }
        NumericUpDown vlrZR0NhBXK { get => numericUpDown9; set => numericUpDown9 = value; }
        NumericUpDown a4WZRdMyy46 { get => numericUpDown10; set => numericUpDown10 = value; }
        Label ggWZRPy61kN { get => label9; set => label9 = value; }
        Label f1sZR4InT4C { get => label10; set => label10 = value; }
        Label NFmZRpxluOJ { get => label11; set => label11 = value; }

        // 只读工程：不接受修改
        bool UyhZ94g3GNf { get => isReadOnly; set => isReadOnly = value; }
        // 载入精度位数时的重入计数（picked: index1）
        int FCjZ9pid1Yd { get => index1; set => index1 = value; }
        // 切换精度模式时的重入计数（picked: index2）
        int I5YZ92PeEB2 { get => index2; set => index2 = value; }
        // Init 留下的精度设置副本：不按确定关闭时恢复
        AccuracySetting IkkZ9P09gf3 { get => accuracySetting; set => accuracySetting = value; }
        TabControl tcl_工程信息 => tabControl;

        void yoAZVV12R89(object a, GetNodeValueEventArgs b) => treeListAccuracy_GetNodeValue(a, b);
        void o59ZV310m98(object a, SetNodeValueEventArgs b) => treeListAccuracy_SetNodeValue(a, b);
        void SE8ZVYglnvu(object a, EventArgs b) => OnTabPageChanged(a, b);

        // 所选页签对应的精度分组（统一精度中名称等于页签标题的一组）
        AccuracyRule BGpZ9SZ2yKM() => ProjectCalcAccuracyHelper.AccuracySetting.UnifiedAccuracyGroups.Find(ShouldShow);
        bool xA6Z9XTX26v(AccuracyRule m) => ShouldShow(m);
        // 精度模式改变：写回（picked: SyncUIToMemory）
        void q8vZVxwUIGq() => SyncUIToMemory();
        // 各“重置”按钮重建其树或位数（picked by the tree or boxes beside the button）
        void X2jZVic3Acy() => CreateAccuracyDisplayTreeList();
        void DqQZVN87Y9f() => CreateAccuracySourceTreeList();
        void Ga8ZVRQrk0i() => CreateAccuracySourceTreeList();
        void mJSZV9ayysE() => InitializeAccuracyForm();
        // 重置前先验证输入（picked: ContainerControl.Validate, the form's one bool() member）
        bool CUabWRCoAxEhlE5o8al1() => Validate();

        static object EAbnmyCR1fuIxH65APs8() => ProjectCalcAccuracyHelper.AccuracySetting;
        static object fCQwOBCRmSSjhoC5AvQu(object a, object b, object c, object d) => ((AccuracySetting)a).GetAccuracyRule((string)b, (string)c, (string)d);
        static void JIYL6ACRoZb2ruAKKmhN(object a, int b) => ((AccuracyRule)a).Value = b;
        // 恢复 Init 时的精度设置
        static void VBUO0DCosf4La3Ta5RqC(object a) => ProjectCalcAccuracyHelper.AccuracySetting = (AccuracySetting)a;
    }
}
