namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class NewProjectGuideFrm0 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.Ck6L2N2LdUF = new System.Windows.Forms.TabControl();
            this.Nm9L2Yy36Xt = new System.Windows.Forms.TabPage();
            this.MSUL2zWqYIl = new System.Windows.Forms.Panel();
            this.q9cLO8GV62o = new RaldaZa.Framework.UIBase.OutlookBar();
            this.eB8L2Mx4pOd = new System.Windows.Forms.Panel();
            this.nGAL2U06gT8 = new System.Windows.Forms.Panel();
            this.PlWLO7L2D04 = new System.Windows.Forms.ComboBox();
            this.nOyLOroZhRt = new System.Windows.Forms.ComboBox();
            this.jIpLOTYRW2F = new System.Windows.Forms.ComboBox();
            this.QAELOZswgjK = new System.Windows.Forms.Label();
            this.fEcLOLfj4UY = new System.Windows.Forms.ComboBox();
            this.zlFLOsDPjTu = new System.Windows.Forms.TextBox();
            this.NWeLOatxBXi = new System.Windows.Forms.Panel();
            this.wfWLOnW2syo = new System.Windows.Forms.TextBox();
            this.RDbLOE5aXr3 = new System.Windows.Forms.ComboBox();
            this.dmoLOwgM4fS = new System.Windows.Forms.ComboBox();
            this.YmBLOXgpaRA = new System.Windows.Forms.ComboBox();
            this.WMGLOSYesVa = new System.Windows.Forms.ComboBox();
            this.igSLOgjupj0 = new System.Windows.Forms.ComboBox();
            this.U2QLOuh49Gd = new System.Windows.Forms.ComboBox();
            this.aJvLO0CxGJ8 = new System.Windows.Forms.Panel();
            this.OBGLOdPeNAS = new System.Windows.Forms.Label();
            this.gApLOPFSdMH = new System.Windows.Forms.ComboBox();
            this.BM2LO4KCSHY = new System.Windows.Forms.Label();
            this.UMMLOp1gQ2i = new System.Windows.Forms.Label();
            this.JHOLO2yqki5 = new System.Windows.Forms.Label();
            this.ilMLOOfk8uZ = new System.Windows.Forms.Label();
            this.lg8LO6rCsSE = new System.Windows.Forms.Label();
            this.NeOLOGwJP9f = new System.Windows.Forms.Label();
            this.iAyLOInaqLe = new System.Windows.Forms.Label();
            this.A5oLOmVvWrs = new System.Windows.Forms.Label();
            this.jFELO5YJyP0 = new System.Windows.Forms.Label();
            this.dalLOCl86WF = new System.Windows.Forms.Label();
            this.A1NLOb7jSb8 = new System.Windows.Forms.Label();
            this.AYfL2qiCjrj = new System.Windows.Forms.TabPage();
            this.vjpLORW4XmN = new System.Windows.Forms.SplitContainer();
            this.ICeLOiM6L4u = new System.Windows.Forms.TreeView();
            this.YhKLON7TP7Z = new RaldaZa.UIControl.cxTreeList();
            this.Pw8LOYONQnW = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.VndLOxRWyKR = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.YV0LOqGkx0k = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RBOLOM65pv5 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.hAbLOUodBAm = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.FCwLOz7oLss = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.hirL2xfKCCa = new System.Windows.Forms.TabPage();
            this.QXGL6aNVMtO = new System.Windows.Forms.Button();
            this.NPLL6ZUt9JC = new System.Windows.Forms.Button();
            this.aoVL6Lxedaq = new System.Windows.Forms.Button();
            this.NdJL6sMnj8Z = new System.Windows.Forms.Button();
            this.tlCostFee = new RaldaZa.UIControl.cxTreeList();
            this.wmxLOKNCInA = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.Tt3LOBWQ0NU = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.UrTLOkuANLb = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.IQWLOtl2fsB = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.YsRLOfFMKh6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.JYULOvN6pJr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Kh4LOo6oeTo = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.hZqLOhhTIGk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Bs1LOFhWDPF = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.DOuLOcFyoJU = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.APMLO1isj6a = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.zYSLOlXoNMP = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.u8rLODBkkaB = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.WtULOjnMlkt = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ewQLOAeuTix = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.e00LOWEaBYy = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.LTPLOeiJrwK = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.dvfLOHaeyiV = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.ox9LOQstXhh = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.OKhLO346rRE = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.pAkLOVufKIb = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.L3dLO91LjWf = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.y2DLOyUkmvS = new System.Windows.Forms.Button();
            this.RrZLOJJBMdi = new System.Windows.Forms.Button();
            this.u0ZL68bFHbi = new System.Windows.Forms.Button();
            this.jKvL67wW2yi = new System.Windows.Forms.Button();
            this.BkkL6rqMayV = new System.Windows.Forms.Button();
            this.MIgL6TVWRfE = new System.Windows.Forms.Button();
            this.Ck6L2N2LdUF.SuspendLayout();
            this.Nm9L2Yy36Xt.SuspendLayout();
            this.MSUL2zWqYIl.SuspendLayout();
            this.eB8L2Mx4pOd.SuspendLayout();
            this.nGAL2U06gT8.SuspendLayout();
            this.AYfL2qiCjrj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vjpLORW4XmN)).BeginInit();
            this.vjpLORW4XmN.Panel1.SuspendLayout();
            this.vjpLORW4XmN.Panel2.SuspendLayout();
            this.vjpLORW4XmN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YhKLON7TP7Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VndLOxRWyKR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RBOLOM65pv5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hAbLOUodBAm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FCwLOz7oLss)).BeginInit();
            this.hirL2xfKCCa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlCostFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ox9LOQstXhh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OKhLO346rRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pAkLOVufKIb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L3dLO91LjWf)).BeginInit();
            this.SuspendLayout();
            // 
            // Ck6L2N2LdUF
            // 
            this.Ck6L2N2LdUF.Controls.Add(this.Nm9L2Yy36Xt);
            this.Ck6L2N2LdUF.Controls.Add(this.AYfL2qiCjrj);
            this.Ck6L2N2LdUF.Controls.Add(this.hirL2xfKCCa);
            this.Ck6L2N2LdUF.Dock = System.Windows.Forms.DockStyle.Top;
            this.Ck6L2N2LdUF.ItemSize = new System.Drawing.Size(65, 25);
            this.Ck6L2N2LdUF.Location = new System.Drawing.Point(0, 0);
            this.Ck6L2N2LdUF.Name = "Ck6L2N2LdUF";
            this.Ck6L2N2LdUF.SelectedIndex = 0;
            this.Ck6L2N2LdUF.Size = new System.Drawing.Size(715, 364);
            this.Ck6L2N2LdUF.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.Ck6L2N2LdUF.TabIndex = 0;
            // 
            // Nm9L2Yy36Xt
            // 
            this.Nm9L2Yy36Xt.Controls.Add(this.MSUL2zWqYIl);
            this.Nm9L2Yy36Xt.Controls.Add(this.eB8L2Mx4pOd);
            this.Nm9L2Yy36Xt.Location = new System.Drawing.Point(4, 29);
            this.Nm9L2Yy36Xt.Name = "Nm9L2Yy36Xt";
            this.Nm9L2Yy36Xt.Padding = new System.Windows.Forms.Padding(3);
            this.Nm9L2Yy36Xt.Size = new System.Drawing.Size(707, 331);
            this.Nm9L2Yy36Xt.TabIndex = 0;
            this.Nm9L2Yy36Xt.Text = "高级分类";
            this.Nm9L2Yy36Xt.UseVisualStyleBackColor = true;
            // 
            // MSUL2zWqYIl
            // 
            this.MSUL2zWqYIl.Controls.Add(this.q9cLO8GV62o);
            this.MSUL2zWqYIl.Location = new System.Drawing.Point(3, 3);
            this.MSUL2zWqYIl.Name = "MSUL2zWqYIl";
            this.MSUL2zWqYIl.Size = new System.Drawing.Size(211, 328);
            this.MSUL2zWqYIl.TabIndex = 21;
            // 
            // q9cLO8GV62o
            // 
            this.q9cLO8GV62o.BackColor = kfsCQWdFfCRJbcq9Pnlf();
            JOPlprdFgJCmuF6iLyDB(this.q9cLO8GV62o, 30);
            this.q9cLO8GV62o.Cursor = xR4HwfdFDSuttGhOO09V();
            this.q9cLO8GV62o.Dock = System.Windows.Forms.DockStyle.Fill;
            this.q9cLO8GV62o.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            XPNdv6d3hT0Hd7mxSQ9p(this.q9cLO8GV62o, kfsCQWdFfCRJbcq9Pnlf());
            n3AxFmd3ykSASrqPUXVK(this.q9cLO8GV62o, kfsCQWdFfCRJbcq9Pnlf());
            utbiX1d35xxhnmXtCKTj(this.q9cLO8GV62o, kfsCQWdFfCRJbcq9Pnlf());
            MH9ioBd3AlUsLuFx7BD9(this.q9cLO8GV62o, kfsCQWdFfCRJbcq9Pnlf());
            KexGrRd3sK9SryhJQuwS(this.q9cLO8GV62o, kfsCQWdFfCRJbcq9Pnlf());
            OR129jd3I8ZRtkkFtRkA(this.q9cLO8GV62o, kfsCQWdFfCRJbcq9Pnlf());
            this.q9cLO8GV62o.Location = new System.Drawing.Point(0, 0);
            this.q9cLO8GV62o.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.q9cLO8GV62o.Name = "q9cLO8GV62o";
            jnjDlJd3VNXuHpLufOhQ(this.q9cLO8GV62o, null);
            this.q9cLO8GV62o.Size = new System.Drawing.Size(211, 328);
            this.q9cLO8GV62o.TabIndex = 1;
            JI3CR2d33QELQmwYwtEN(this.q9cLO8GV62o, new RaldaZa.Framework.UIBase.OutlookBar.ButtonClickEventHandler(this.cMUL2CxixVU));
            // 
            // eB8L2Mx4pOd
            // 
            this.eB8L2Mx4pOd.Controls.Add(this.nGAL2U06gT8);
            this.eB8L2Mx4pOd.Dock = System.Windows.Forms.DockStyle.Right;
            this.eB8L2Mx4pOd.Location = new System.Drawing.Point(220, 3);
            this.eB8L2Mx4pOd.Name = "eB8L2Mx4pOd";
            this.eB8L2Mx4pOd.Size = new System.Drawing.Size(484, 325);
            this.eB8L2Mx4pOd.TabIndex = 20;
            // 
            // nGAL2U06gT8
            // 
            this.nGAL2U06gT8.Controls.Add(this.PlWLO7L2D04);
            this.nGAL2U06gT8.Controls.Add(this.nOyLOroZhRt);
            this.nGAL2U06gT8.Controls.Add(this.jIpLOTYRW2F);
            this.nGAL2U06gT8.Controls.Add(this.QAELOZswgjK);
            this.nGAL2U06gT8.Controls.Add(this.fEcLOLfj4UY);
            this.nGAL2U06gT8.Controls.Add(this.zlFLOsDPjTu);
            this.nGAL2U06gT8.Controls.Add(this.NWeLOatxBXi);
            this.nGAL2U06gT8.Controls.Add(this.wfWLOnW2syo);
            this.nGAL2U06gT8.Controls.Add(this.RDbLOE5aXr3);
            this.nGAL2U06gT8.Controls.Add(this.dmoLOwgM4fS);
            this.nGAL2U06gT8.Controls.Add(this.YmBLOXgpaRA);
            this.nGAL2U06gT8.Controls.Add(this.WMGLOSYesVa);
            this.nGAL2U06gT8.Controls.Add(this.igSLOgjupj0);
            this.nGAL2U06gT8.Controls.Add(this.U2QLOuh49Gd);
            this.nGAL2U06gT8.Controls.Add(this.aJvLO0CxGJ8);
            this.nGAL2U06gT8.Controls.Add(this.OBGLOdPeNAS);
            this.nGAL2U06gT8.Controls.Add(this.gApLOPFSdMH);
            this.nGAL2U06gT8.Controls.Add(this.BM2LO4KCSHY);
            this.nGAL2U06gT8.Controls.Add(this.UMMLOp1gQ2i);
            this.nGAL2U06gT8.Controls.Add(this.JHOLO2yqki5);
            this.nGAL2U06gT8.Controls.Add(this.ilMLOOfk8uZ);
            this.nGAL2U06gT8.Controls.Add(this.lg8LO6rCsSE);
            this.nGAL2U06gT8.Controls.Add(this.NeOLOGwJP9f);
            this.nGAL2U06gT8.Controls.Add(this.iAyLOInaqLe);
            this.nGAL2U06gT8.Controls.Add(this.A5oLOmVvWrs);
            this.nGAL2U06gT8.Controls.Add(this.jFELO5YJyP0);
            this.nGAL2U06gT8.Controls.Add(this.dalLOCl86WF);
            this.nGAL2U06gT8.Controls.Add(this.A1NLOb7jSb8);
            this.nGAL2U06gT8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nGAL2U06gT8.Location = new System.Drawing.Point(0, 0);
            this.nGAL2U06gT8.Name = "nGAL2U06gT8";
            this.nGAL2U06gT8.Size = new System.Drawing.Size(484, 325);
            this.nGAL2U06gT8.TabIndex = 0;
            // 
            // PlWLO7L2D04
            // 
            this.PlWLO7L2D04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PlWLO7L2D04.FormattingEnabled = true;
            this.PlWLO7L2D04.Location = new System.Drawing.Point(168, 154);
            this.PlWLO7L2D04.Name = "PlWLO7L2D04";
            this.PlWLO7L2D04.Size = new System.Drawing.Size(72, 20);
            this.PlWLO7L2D04.TabIndex = 41;
            // 
            // nOyLOroZhRt
            // 
            this.nOyLOroZhRt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nOyLOroZhRt.FormattingEnabled = true;
            this.nOyLOroZhRt.Location = new System.Drawing.Point(80, 126);
            this.nOyLOroZhRt.Name = "nOyLOroZhRt";
            this.nOyLOroZhRt.Size = new System.Drawing.Size(159, 20);
            this.nOyLOroZhRt.TabIndex = 38;
            // 
            // jIpLOTYRW2F
            // 
            this.jIpLOTYRW2F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jIpLOTYRW2F.FormattingEnabled = true;
            this.jIpLOTYRW2F.Location = new System.Drawing.Point(80, 206);
            this.jIpLOTYRW2F.Name = "jIpLOTYRW2F";
            this.jIpLOTYRW2F.Size = new System.Drawing.Size(386, 20);
            this.jIpLOTYRW2F.TabIndex = 47;
            this.jIpLOTYRW2F.SelectedIndexChanged += new System.EventHandler(this.WtuL2c7oPOg);
            // 
            // QAELOZswgjK
            // 
            this.QAELOZswgjK.AutoSize = true;
            this.QAELOZswgjK.Location = new System.Drawing.Point(20, 130);
            this.QAELOZswgjK.Name = "QAELOZswgjK";
            this.QAELOZswgjK.Size = new System.Drawing.Size(53, 12);
            this.QAELOZswgjK.TabIndex = 44;
            this.QAELOZswgjK.Text = "合同段号：";
            this.QAELOZswgjK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fEcLOLfj4UY
            // 
            this.fEcLOLfj4UY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fEcLOLfj4UY.FormattingEnabled = true;
            this.fEcLOLfj4UY.Location = new System.Drawing.Point(80, 232);
            this.fEcLOLfj4UY.Name = "fEcLOLfj4UY";
            this.fEcLOLfj4UY.Size = new System.Drawing.Size(386, 20);
            this.fEcLOLfj4UY.TabIndex = 48;
            // 
            // zlFLOsDPjTu
            // 
            this.zlFLOsDPjTu.Location = new System.Drawing.Point(81, 20);
            this.zlFLOsDPjTu.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406862);
            this.zlFLOsDPjTu.Size = new System.Drawing.Size(386, 21);
            this.zlFLOsDPjTu.TabIndex = 33;
            this.zlFLOsDPjTu.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243846);
            // 
            // NWeLOatxBXi
            // 
            this.NWeLOatxBXi.BackColor = XnI2MydFlurrquWpqqHV();
            this.NWeLOatxBXi.Location = new System.Drawing.Point(20, 58);
            this.NWeLOatxBXi.Name = "NWeLOatxBXi";
            this.NWeLOatxBXi.Size = new System.Drawing.Size(446, 3);
            this.NWeLOatxBXi.TabIndex = 53;
            // 
            // wfWLOnW2syo
            // 
            this.wfWLOnW2syo.Location = new System.Drawing.Point(80, 70);
            this.wfWLOnW2syo.Name = "wfWLOnW2syo";
            this.wfWLOnW2syo.Size = new System.Drawing.Size(159, 21);
            this.wfWLOnW2syo.TabIndex = 34;
            // 
            // RDbLOE5aXr3
            // 
            this.RDbLOE5aXr3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RDbLOE5aXr3.FormattingEnabled = true;
            this.RDbLOE5aXr3.Location = new System.Drawing.Point(80, 98);
            this.RDbLOE5aXr3.Name = "RDbLOE5aXr3";
            this.RDbLOE5aXr3.Size = new System.Drawing.Size(159, 20);
            this.RDbLOE5aXr3.TabIndex = 37;
            // 
            // dmoLOwgM4fS
            // 
            this.dmoLOwgM4fS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dmoLOwgM4fS.FormattingEnabled = true;
            this.dmoLOwgM4fS.ItemHeight = 12;
            this.dmoLOwgM4fS.Location = new System.Drawing.Point(80, 154);
            this.dmoLOwgM4fS.Name = "dmoLOwgM4fS";
            this.dmoLOwgM4fS.Size = new System.Drawing.Size(84, 20);
            this.dmoLOwgM4fS.TabIndex = 40;
            // 
            // YmBLOXgpaRA
            // 
            this.YmBLOXgpaRA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YmBLOXgpaRA.FormattingEnabled = true;
            this.YmBLOXgpaRA.Location = new System.Drawing.Point(80, 180);
            this.YmBLOXgpaRA.Name = "YmBLOXgpaRA";
            this.YmBLOXgpaRA.Size = new System.Drawing.Size(386, 20);
            this.YmBLOXgpaRA.TabIndex = 46;
            // 
            // WMGLOSYesVa
            // 
            this.WMGLOSYesVa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WMGLOSYesVa.FormattingEnabled = true;
            this.WMGLOSYesVa.Location = new System.Drawing.Point(312, 70);
            this.WMGLOSYesVa.Name = "WMGLOSYesVa";
            this.WMGLOSYesVa.Size = new System.Drawing.Size(154, 20);
            this.WMGLOSYesVa.TabIndex = 36;
            // 
            // igSLOgjupj0
            // 
            this.igSLOgjupj0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.igSLOgjupj0.FormattingEnabled = true;
            this.igSLOgjupj0.Location = new System.Drawing.Point(312, 126);
            this.igSLOgjupj0.Name = "igSLOgjupj0";
            this.igSLOgjupj0.Size = new System.Drawing.Size(154, 20);
            this.igSLOgjupj0.TabIndex = 43;
            // 
            // U2QLOuh49Gd
            // 
            this.U2QLOuh49Gd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.U2QLOuh49Gd.FormattingEnabled = true;
            this.U2QLOuh49Gd.Location = new System.Drawing.Point(312, 98);
            this.U2QLOuh49Gd.Name = "U2QLOuh49Gd";
            this.U2QLOuh49Gd.Size = new System.Drawing.Size(154, 20);
            this.U2QLOuh49Gd.TabIndex = 54;
            // 
            // aJvLO0CxGJ8
            // 
            this.aJvLO0CxGJ8.BackColor = XnI2MydFlurrquWpqqHV();
            this.aJvLO0CxGJ8.Location = new System.Drawing.Point(20, 266);
            this.aJvLO0CxGJ8.Name = "aJvLO0CxGJ8";
            this.aJvLO0CxGJ8.Size = new System.Drawing.Size(446, 3);
            this.aJvLO0CxGJ8.TabIndex = 56;
            // 
            // OBGLOdPeNAS
            // 
            this.OBGLOdPeNAS.AutoSize = true;
            this.OBGLOdPeNAS.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OBGLOdPeNAS.Location = new System.Drawing.Point(76, 291);
            this.OBGLOdPeNAS.Name = "OBGLOdPeNAS";
            this.OBGLOdPeNAS.Size = new System.Drawing.Size(109, 19);
            this.OBGLOdPeNAS.TabIndex = 57;
            this.OBGLOdPeNAS.Text = "eyjeloKw1rJcB6ng";
            // 
            // gApLOPFSdMH
            // 
            this.gApLOPFSdMH.FormattingEnabled = true;
            this.gApLOPFSdMH.Items.AddRange(new object[] {
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231322),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231336)});
            this.gApLOPFSdMH.Location = new System.Drawing.Point(312, 154);
            this.gApLOPFSdMH.Name = "gApLOPFSdMH";
            this.gApLOPFSdMH.Size = new System.Drawing.Size(154, 20);
            this.gApLOPFSdMH.TabIndex = 59;
            this.gApLOPFSdMH.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231322);
            this.gApLOPFSdMH.SelectedIndexChanged += new System.EventHandler(this.dThL21NvvUM);
            // 
            // BM2LO4KCSHY
            // 
            this.BM2LO4KCSHY.AutoSize = true;
            this.BM2LO4KCSHY.Location = new System.Drawing.Point(20, 23);
            this.BM2LO4KCSHY.Name = "BM2LO4KCSHY";
            this.BM2LO4KCSHY.Size = new System.Drawing.Size(65, 12);
            this.BM2LO4KCSHY.TabIndex = 32;
            this.BM2LO4KCSHY.Text = "工程名称：";
            // 
            // UMMLOp1gQ2i
            // 
            this.UMMLOp1gQ2i.AutoSize = true;
            this.UMMLOp1gQ2i.Location = new System.Drawing.Point(20, 74);
            this.UMMLOp1gQ2i.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(143732);
            this.UMMLOp1gQ2i.Size = new System.Drawing.Size(65, 12);
            this.UMMLOp1gQ2i.TabIndex = 35;
            this.UMMLOp1gQ2i.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(407104);
            // 
            // JHOLO2yqki5
            // 
            this.JHOLO2yqki5.AutoSize = true;
            this.JHOLO2yqki5.Location = new System.Drawing.Point(20, 183);
            this.JHOLO2yqki5.Name = "JHOLO2yqki5";
            this.JHOLO2yqki5.Size = new System.Drawing.Size(65, 12);
            this.JHOLO2yqki5.TabIndex = 50;
            this.JHOLO2yqki5.Text = "负 责 人：";
            // 
            // ilMLOOfk8uZ
            // 
            this.ilMLOOfk8uZ.AutoSize = true;
            this.ilMLOOfk8uZ.Location = new System.Drawing.Point(20, 102);
            this.ilMLOOfk8uZ.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(143678);
            this.ilMLOOfk8uZ.Size = new System.Drawing.Size(65, 12);
            this.ilMLOOfk8uZ.TabIndex = 42;
            this.ilMLOOfk8uZ.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(407132);
            // 
            // lg8LO6rCsSE
            // 
            this.lg8LO6rCsSE.AutoSize = true;
            this.lg8LO6rCsSE.Location = new System.Drawing.Point(18, 209);
            this.lg8LO6rCsSE.Name = "lg8LO6rCsSE";
            this.lg8LO6rCsSE.Size = new System.Drawing.Size(65, 12);
            this.lg8LO6rCsSE.TabIndex = 51;
            this.lg8LO6rCsSE.Text = "建设单位：";
            // 
            // NeOLOGwJP9f
            // 
            this.NeOLOGwJP9f.AutoSize = true;
            this.NeOLOGwJP9f.Location = new System.Drawing.Point(18, 235);
            this.NeOLOGwJP9f.Name = "NeOLOGwJP9f";
            this.NeOLOGwJP9f.Size = new System.Drawing.Size(65, 12);
            this.NeOLOGwJP9f.TabIndex = 52;
            this.NeOLOGwJP9f.Text = "固定类型";
            // 
            // iAyLOInaqLe
            // 
            this.iAyLOInaqLe.AutoSize = true;
            this.iAyLOInaqLe.Location = new System.Drawing.Point(20, 157);
            this.iAyLOInaqLe.Name = "iAyLOInaqLe";
            this.iAyLOInaqLe.Size = new System.Drawing.Size(65, 12);
            this.iAyLOInaqLe.TabIndex = 45;
            this.iAyLOInaqLe.Text = "建设单位：";
            // 
            // A5oLOmVvWrs
            // 
            this.A5oLOmVvWrs.AutoSize = true;
            this.A5oLOmVvWrs.Location = new System.Drawing.Point(248, 130);
            this.A5oLOmVvWrs.Name = "A5oLOmVvWrs";
            this.A5oLOmVvWrs.Size = new System.Drawing.Size(65, 12);
            this.A5oLOmVvWrs.TabIndex = 49;
            this.A5oLOmVvWrs.Text = "单项名称";
            this.A5oLOmVvWrs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jFELO5YJyP0
            // 
            this.jFELO5YJyP0.AutoSize = true;
            this.jFELO5YJyP0.Location = new System.Drawing.Point(248, 74);
            this.jFELO5YJyP0.Name = "jFELO5YJyP0";
            this.jFELO5YJyP0.Size = new System.Drawing.Size(65, 12);
            this.jFELO5YJyP0.TabIndex = 39;
            this.jFELO5YJyP0.Text = "建设性质：";
            this.jFELO5YJyP0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dalLOCl86WF
            // 
            this.dalLOCl86WF.AutoSize = true;
            this.dalLOCl86WF.Location = new System.Drawing.Point(248, 102);
            this.dalLOCl86WF.Name = "dalLOCl86WF";
            this.dalLOCl86WF.Size = new System.Drawing.Size(65, 12);
            this.dalLOCl86WF.TabIndex = 55;
            this.dalLOCl86WF.Text = "设备名称:";
            this.dalLOCl86WF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // A1NLOb7jSb8
            // 
            this.A1NLOb7jSb8.AutoSize = true;
            this.A1NLOb7jSb8.Location = new System.Drawing.Point(248, 157);
            this.A1NLOb7jSb8.Name = "A1NLOb7jSb8";
            this.A1NLOb7jSb8.Size = new System.Drawing.Size(65, 12);
            this.A1NLOb7jSb8.TabIndex = 58;
            this.A1NLOb7jSb8.Text = "适用范围：";
            // 
            // AYfL2qiCjrj
            // 
            this.AYfL2qiCjrj.Controls.Add(this.vjpLORW4XmN);
            this.AYfL2qiCjrj.Location = new System.Drawing.Point(4, 29);
            this.AYfL2qiCjrj.Name = "AYfL2qiCjrj";
            this.AYfL2qiCjrj.Padding = new System.Windows.Forms.Padding(3);
            this.AYfL2qiCjrj.Size = new System.Drawing.Size(707, 331);
            this.AYfL2qiCjrj.TabIndex = 2;
            this.AYfL2qiCjrj.Text = "高级分类";
            this.AYfL2qiCjrj.UseVisualStyleBackColor = true;
            // 
            // vjpLORW4XmN
            // 
            this.vjpLORW4XmN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vjpLORW4XmN.Location = new System.Drawing.Point(3, 3);
            this.vjpLORW4XmN.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(319006);
            this.vjpLORW4XmN.Panel1.Controls.Add(this.ICeLOiM6L4u);
            this.vjpLORW4XmN.Panel2.Controls.Add(this.YhKLON7TP7Z);
            this.vjpLORW4XmN.Size = new System.Drawing.Size(701, 325);
            this.vjpLORW4XmN.SplitterDistance = 212;
            this.vjpLORW4XmN.TabIndex = 0;
            // 
            // ICeLOiM6L4u
            // 
            this.ICeLOiM6L4u.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ICeLOiM6L4u.Location = new System.Drawing.Point(0, 0);
            this.ICeLOiM6L4u.Name = "ICeLOiM6L4u";
            this.ICeLOiM6L4u.Size = new System.Drawing.Size(212, 325);
            this.ICeLOiM6L4u.TabIndex = 0;
            // 
            // YhKLON7TP7Z
            // 
            UDhKlJdFH7sVnVeX226W(this.YhKLON7TP7Z, false);
            zhQLVHdFYtiZW8NwgWjZ(this.YhKLON7TP7Z, false);
            qL271RdFmFrMNdZhrJ5n(this.YhKLON7TP7Z, false);
            vpndqgdFNp4dlqEBfJhp(this.YhKLON7TP7Z, false);
            fEZaOZd8rfnGoaBtwjH1(this.YhKLON7TP7Z.Appearance).BackColor = T3e3QJd8jZeGMC39RJln();
            fEZaOZd8rfnGoaBtwjH1(this.YhKLON7TP7Z.Appearance).Options.UseBackColor = true;
            mB0QdWd82gmJcFDw5IPO(this.YhKLON7TP7Z.Appearance).ForeColor = tDanbvd8b5mjXvCS2fUy();
            mB0QdWd82gmJcFDw5IPO(this.YhKLON7TP7Z.Appearance).Options.UseForeColor = true;
            MYqRXld8Jugajw7FTFWb(this.YhKLON7TP7Z.Appearance).BackColor = ibD6ZSd86RaAbIXmi0cP();
            MYqRXld8Jugajw7FTFWb(this.YhKLON7TP7Z.Appearance).ForeColor = tDanbvd8b5mjXvCS2fUy();
            MYqRXld8Jugajw7FTFWb(this.YhKLON7TP7Z.Appearance).Options.UseBackColor = true;
            MYqRXld8Jugajw7FTFWb(this.YhKLON7TP7Z.Appearance).Options.UseForeColor = true;
            T7JHLld8KubNMYdAu4yE(this.YhKLON7TP7Z.Appearance).BackColor = ibD6ZSd86RaAbIXmi0cP();
            T7JHLld8KubNMYdAu4yE(this.YhKLON7TP7Z.Appearance).ForeColor = tDanbvd8b5mjXvCS2fUy();
            T7JHLld8KubNMYdAu4yE(this.YhKLON7TP7Z.Appearance).Options.UseBackColor = true;
            T7JHLld8KubNMYdAu4yE(this.YhKLON7TP7Z.Appearance).Options.UseForeColor = true;
            a8GV5ed8Ma5DAIuBmes8(this.YhKLON7TP7Z, 18);
            this.YhKLON7TP7Z.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.YhKLON7TP7Z.TreeState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            rMCbhLd8uXh9fNj2TYdo(this.YhKLON7TP7Z, false);
            this.YhKLON7TP7Z.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.Pw8LOYONQnW,
                this.YV0LOqGkx0k});
            this.YhKLON7TP7Z.Cursor = EPtrtad8X8jhBkdfOJ47();
            ejewCAd8tcNajAleFsXn(this.YhKLON7TP7Z, null);
            oBrmlDd8UhRstC3PFXDL(this.YhKLON7TP7Z, false);
            yCNN6fd89KevUCUc3l79(this.YhKLON7TP7Z, false);
            wdHT0td8nH1BPZtjZKKb(this.YhKLON7TP7Z, true);
            snZYwXd8iohVwTDaev8L(this.YhKLON7TP7Z, false);
            JMxCUrd8BSADHY2Ek983(this.YhKLON7TP7Z, null);
            ShN0grd8kBUmSdeO3hNZ(this.YhKLON7TP7Z, null);
            this.YhKLON7TP7Z.Dock = System.Windows.Forms.DockStyle.Fill;
            w7tL7Td8ehBL90FiogTT(this.YhKLON7TP7Z, "");
            K8ne1qd8x2qsJD4FYTwj(this.YhKLON7TP7Z, true);
            pK9tcsd85pqI9iLfXTOJ(this.YhKLON7TP7Z, false);
            VBx9Rwd8A2WRYNMm8tRU(this.YhKLON7TP7Z, 18);
            USnqpYd8h89jd0TUet3M(this.YhKLON7TP7Z, false);
            qfgpKtd8ycHfqAKPFA3f(this.YhKLON7TP7Z, null);
            this.YhKLON7TP7Z.Location = new System.Drawing.Point(0, 0);
            zhLt82d8IINvnL98B3DR(dsyg36d8sJtrOtLYmU98(this.YhKLON7TP7Z), false);
            this.YhKLON7TP7Z.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245792);
            nBZjcld8ZvDn0ngTfK26(this.YhKLON7TP7Z, null);
            this.YhKLON7TP7Z.OnGetNodeValue = null;
            this.YhKLON7TP7Z.OnSetNodeValue = null;
            jPycBWd8LBhHvweaJqS7(Kg6VLjd8QrwKXGPqs9W3(this.YhKLON7TP7Z), false);
            g222g1d8alKehTIy6dLQ(Kg6VLjd8QrwKXGPqs9W3(this.YhKLON7TP7Z), false);
            YkXDAHd84Q1FfS6gHaRo(w3iUsvd8O5PGg1YA7FQS(this.YhKLON7TP7Z), false);
            gc42swd8vnrff9t32gvf(w3iUsvd8O5PGg1YA7FQS(this.YhKLON7TP7Z), false);
            lWtk1ud8S4sPxn4NgPJk(w3iUsvd8O5PGg1YA7FQS(this.YhKLON7TP7Z), false);
            hQLqdJd80b4dnCrpVEi6(UoKgqqd8p9DkMvHFcZ0A(this.YhKLON7TP7Z), false);
            IdVqted8f0unmsIOlJQx(UoKgqqd8p9DkMvHFcZ0A(this.YhKLON7TP7Z), false);
            tnTosfd8gnjjK363dIf5(UoKgqqd8p9DkMvHFcZ0A(this.YhKLON7TP7Z), true);
            EDOpcyd8wobKSaNin0Fo(XQtocwd8Drvlw6WOSFco(this.YhKLON7TP7Z), false);
            siySdYd8VA7iux2BfDWy(XQtocwd8Drvlw6WOSFco(this.YhKLON7TP7Z), false);
            this.YhKLON7TP7Z.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.RBOLOM65pv5,
                this.hAbLOUodBAm,
                this.FCwLOz7oLss,
                this.VndLOxRWyKR});
            rWAcrCd8PF13ytRrmnZR(this.YhKLON7TP7Z, 18);
            this.YhKLON7TP7Z.Size = new System.Drawing.Size(485, 325);
            this.YhKLON7TP7Z.TabIndex = 3;
            DFLNknd83h2AJ2kR8rhS(this.YhKLON7TP7Z, 12);
            kTa1RXd8ltXeXt4090nj(this.YhKLON7TP7Z, DevExpress.XtraTreeList.LineStyle.Percent50);
            // 
            // Pw8LOYONQnW
            // 
            this.Pw8LOYONQnW.AppearanceHeader.Options.UseTextOptions = true;
            this.Pw8LOYONQnW.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Pw8LOYONQnW.Caption = "Pw8LOYONQnW";
            this.Pw8LOYONQnW.ColumnEdit = this.VndLOxRWyKR;
            this.Pw8LOYONQnW.FieldName = "Pw8LOYONQnW";
            this.Pw8LOYONQnW.MinWidth = 100;
            this.Pw8LOYONQnW.Name = "Pw8LOYONQnW";
            LvCFiRd17iMPisPhbvcl(this.Pw8LOYONQnW.OptionsColumn, false);
            Unv762d1GHvHexoHocQv(this.Pw8LOYONQnW.OptionsColumn, false);
            a0dfx9d1EQe4sgYPg53y(this.Pw8LOYONQnW.OptionsColumn, false);
            m5Ysx7d12Jpxk8ptq5Ys(this.Pw8LOYONQnW.OptionsColumn, true);
            Qym7EHd1bDyDYXV4DINF(this.Pw8LOYONQnW.OptionsColumn, true);
            this.Pw8LOYONQnW.Visible = true;
            this.Pw8LOYONQnW.VisibleIndex = 0;
            this.Pw8LOYONQnW.Width = 193;
            // 
            // VndLOxRWyKR
            // 
            this.VndLOxRWyKR.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322980);
            // 
            // YV0LOqGkx0k
            // 
            this.YV0LOqGkx0k.AppearanceCell.Options.UseTextOptions = true;
            this.YV0LOqGkx0k.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.YV0LOqGkx0k.AppearanceHeader.Options.UseTextOptions = true;
            this.YV0LOqGkx0k.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.YV0LOqGkx0k.Caption = "YV0LOqGkx0k";
            this.YV0LOqGkx0k.FieldName = "YV0LOqGkx0k";
            this.YV0LOqGkx0k.MinWidth = 100;
            this.YV0LOqGkx0k.Name = "YV0LOqGkx0k";
            Unv762d1GHvHexoHocQv(this.YV0LOqGkx0k.OptionsColumn, false);
            a0dfx9d1EQe4sgYPg53y(this.YV0LOqGkx0k.OptionsColumn, false);
            m5Ysx7d12Jpxk8ptq5Ys(this.YV0LOqGkx0k.OptionsColumn, true);
            this.YV0LOqGkx0k.Visible = true;
            this.YV0LOqGkx0k.VisibleIndex = 1;
            this.YV0LOqGkx0k.Width = 235;
            // 
            // RBOLOM65pv5
            // 
            this.RBOLOM65pv5.AutoHeight = false;
            this.RBOLOM65pv5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RBOLOM65pv5.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(244878);
            // 
            // hAbLOUodBAm
            // 
            this.hAbLOUodBAm.AutoHeight = false;
            this.hAbLOUodBAm.Mask.EditMask = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(244900);
            this.hAbLOUodBAm.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.hAbLOUodBAm.Name = "hAbLOUodBAm";
            // 
            // FCwLOz7oLss
            // 
            this.FCwLOz7oLss.AutoHeight = false;
            this.FCwLOz7oLss.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FCwLOz7oLss.Name = "FCwLOz7oLss";
            // 
            // hirL2xfKCCa
            // 
            this.hirL2xfKCCa.Controls.Add(this.QXGL6aNVMtO);
            this.hirL2xfKCCa.Controls.Add(this.NPLL6ZUt9JC);
            this.hirL2xfKCCa.Controls.Add(this.aoVL6Lxedaq);
            this.hirL2xfKCCa.Controls.Add(this.NdJL6sMnj8Z);
            this.hirL2xfKCCa.Controls.Add(this.tlCostFee);
            this.hirL2xfKCCa.Controls.Add(this.y2DLOyUkmvS);
            this.hirL2xfKCCa.Controls.Add(this.RrZLOJJBMdi);
            this.hirL2xfKCCa.Location = new System.Drawing.Point(4, 29);
            this.hirL2xfKCCa.Name = "hirL2xfKCCa";
            this.hirL2xfKCCa.Padding = new System.Windows.Forms.Padding(3);
            this.hirL2xfKCCa.Size = new System.Drawing.Size(707, 331);
            this.hirL2xfKCCa.TabIndex = 1;
            this.hirL2xfKCCa.Text = "待选工、料、机";
            this.hirL2xfKCCa.UseVisualStyleBackColor = true;
            // 
            // QXGL6aNVMtO
            // 
            this.QXGL6aNVMtO.Location = new System.Drawing.Point(660, 15);
            this.QXGL6aNVMtO.Name = "QXGL6aNVMtO";
            this.QXGL6aNVMtO.Size = new System.Drawing.Size(24, 23);
            this.QXGL6aNVMtO.TabIndex = 7;
            this.QXGL6aNVMtO.Text = "鑷畾涔夊垪";
            this.QXGL6aNVMtO.UseVisualStyleBackColor = true;
            // 
            // NPLL6ZUt9JC
            // 
            this.NPLL6ZUt9JC.Location = new System.Drawing.Point(620, 15);
            this.NPLL6ZUt9JC.Name = "NPLL6ZUt9JC";
            this.NPLL6ZUt9JC.Size = new System.Drawing.Size(24, 23);
            this.NPLL6ZUt9JC.TabIndex = 6;
            this.NPLL6ZUt9JC.Text = "鑷畾涔夊垪";
            this.NPLL6ZUt9JC.UseVisualStyleBackColor = true;
            // 
            // aoVL6Lxedaq
            // 
            this.aoVL6Lxedaq.Image = wKGeCtd1UDUaNFJHFOqF();
            this.aoVL6Lxedaq.Location = new System.Drawing.Point(580, 15);
            this.aoVL6Lxedaq.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448738);
            this.aoVL6Lxedaq.Size = new System.Drawing.Size(24, 23);
            this.aoVL6Lxedaq.TabIndex = 5;
            this.aoVL6Lxedaq.UseVisualStyleBackColor = true;
            // 
            // NdJL6sMnj8Z
            // 
            this.NdJL6sMnj8Z.Image = j4frbkd1n36ug8tTmAGs();
            this.NdJL6sMnj8Z.Location = new System.Drawing.Point(540, 15);
            this.NdJL6sMnj8Z.Name = "NdJL6sMnj8Z";
            this.NdJL6sMnj8Z.Size = new System.Drawing.Size(24, 23);
            this.NdJL6sMnj8Z.TabIndex = 4;
            this.NdJL6sMnj8Z.UseVisualStyleBackColor = true;
            // 
            // tlCostFee
            // 
            UDhKlJdFH7sVnVeX226W(this.tlCostFee, false);
            zhQLVHdFYtiZW8NwgWjZ(this.tlCostFee, false);
            qL271RdFmFrMNdZhrJ5n(this.tlCostFee, false);
            vpndqgdFNp4dlqEBfJhp(this.tlCostFee, true);
            fEZaOZd8rfnGoaBtwjH1(this.tlCostFee.Appearance).BackColor = T3e3QJd8jZeGMC39RJln();
            fEZaOZd8rfnGoaBtwjH1(this.tlCostFee.Appearance).Options.UseBackColor = true;
            FsWq8yd1ix65hfuiJdI2(this.tlCostFee.Appearance).BackColor = zChIjZd1BeqEkhJev4Re();
            FsWq8yd1ix65hfuiJdI2(this.tlCostFee.Appearance).Options.UseBackColor = true;
            MYqRXld8Jugajw7FTFWb(this.tlCostFee.Appearance).BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            MYqRXld8Jugajw7FTFWb(this.tlCostFee.Appearance).ForeColor = rgFNnWd1k5xFeMoGVGxB();
            MYqRXld8Jugajw7FTFWb(this.tlCostFee.Appearance).Options.UseBackColor = true;
            MYqRXld8Jugajw7FTFWb(this.tlCostFee.Appearance).Options.UseForeColor = true;
            R1otQGd1eefpt6osVqna(this.tlCostFee.Appearance).BackColor = T3e3QJd8jZeGMC39RJln();
            R1otQGd1eefpt6osVqna(this.tlCostFee.Appearance).Options.UseBackColor = true;
            CpRhG6d1xRI63wT1X6Ha(this.tlCostFee.Appearance).BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            CpRhG6d1xRI63wT1X6Ha(this.tlCostFee.Appearance).ForeColor = tDanbvd8b5mjXvCS2fUy();
            CpRhG6d1xRI63wT1X6Ha(this.tlCostFee.Appearance).Options.UseBackColor = true;
            CpRhG6d1xRI63wT1X6Ha(this.tlCostFee.Appearance).Options.UseForeColor = true;
            oHLkvhd15ARVvaYYILmD(this.tlCostFee.Appearance).BackColor = gbXQvLd1Ai2ixrWjslBO();
            oHLkvhd15ARVvaYYILmD(this.tlCostFee.Appearance).Options.UseBackColor = true;
            T7JHLld8KubNMYdAu4yE(this.tlCostFee.Appearance).BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            T7JHLld8KubNMYdAu4yE(this.tlCostFee.Appearance).ForeColor = tDanbvd8b5mjXvCS2fUy();
            T7JHLld8KubNMYdAu4yE(this.tlCostFee.Appearance).Options.UseBackColor = true;
            T7JHLld8KubNMYdAu4yE(this.tlCostFee.Appearance).Options.UseForeColor = true;
            CSLsFod1hbnlb1atfnYP(this.tlCostFee.Appearance).BackColor = gbXQvLd1Ai2ixrWjslBO();
            CSLsFod1hbnlb1atfnYP(this.tlCostFee.Appearance).Options.UseBackColor = true;
            a8GV5ed8Ma5DAIuBmes8(this.tlCostFee, 18);
            this.tlCostFee.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
                this.wmxLOKNCInA,
                this.UrTLOkuANLb,
                this.YsRLOfFMKh6,
                this.Kh4LOo6oeTo,
                this.Bs1LOFhWDPF,
                this.APMLO1isj6a,
                this.zYSLOlXoNMP,
                this.u8rLODBkkaB,
                this.WtULOjnMlkt,
                this.ewQLOAeuTix,
                this.e00LOWEaBYy,
                this.LTPLOeiJrwK,
                this.dvfLOHaeyiV});
            this.tlCostFee.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tlCostFee.TreeState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            rMCbhLd8uXh9fNj2TYdo(this.tlCostFee, true);
            this.tlCostFee.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.Tt3LOBWQ0NU,
                this.IQWLOtl2fsB,
                this.JYULOvN6pJr,
                this.hZqLOhhTIGk,
                this.DOuLOcFyoJU});
            this.tlCostFee.Cursor = EPtrtad8X8jhBkdfOJ47();
            ejewCAd8tcNajAleFsXn(this.tlCostFee, null);
            oBrmlDd8UhRstC3PFXDL(this.tlCostFee, true);
            yCNN6fd89KevUCUc3l79(this.tlCostFee, true);
            wdHT0td8nH1BPZtjZKKb(this.tlCostFee, true);
            snZYwXd8iohVwTDaev8L(this.tlCostFee, true);
            JMxCUrd8BSADHY2Ek983(this.tlCostFee, null);
            ShN0grd8kBUmSdeO3hNZ(this.tlCostFee, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341612));
            w7tL7Td8ehBL90FiogTT(this.tlCostFee, "");
            K8ne1qd8x2qsJD4FYTwj(this.tlCostFee, true);
            pK9tcsd85pqI9iLfXTOJ(this.tlCostFee, false);
            VBx9Rwd8A2WRYNMm8tRU(this.tlCostFee, 18);
            USnqpYd8h89jd0TUet3M(this.tlCostFee, false);
            qfgpKtd8ycHfqAKPFA3f(this.tlCostFee, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239842));
            this.tlCostFee.Location = new System.Drawing.Point(17, 48);
            VF89Dwd1IKrNmgX5E03u(dsyg36d8sJtrOtLYmU98(this.tlCostFee), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245206));
            zhLt82d8IINvnL98B3DR(dsyg36d8sJtrOtLYmU98(this.tlCostFee), false);
            this.tlCostFee.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448760);
            nBZjcld8ZvDn0ngTfK26(this.tlCostFee, null);
            this.tlCostFee.OnGetNodeValue = null;
            this.tlCostFee.OnSetNodeValue = null;
            TDO3iHd1QZ9VS5MCBL3o(JfjUv0d1ZC2FYBZfnsDf(this.tlCostFee), false);
            jPycBWd8LBhHvweaJqS7(Kg6VLjd8QrwKXGPqs9W3(this.tlCostFee), false);
            g222g1d8alKehTIy6dLQ(Kg6VLjd8QrwKXGPqs9W3(this.tlCostFee), false);
            YkXDAHd84Q1FfS6gHaRo(w3iUsvd8O5PGg1YA7FQS(this.tlCostFee), false);
            hQLqdJd80b4dnCrpVEi6(UoKgqqd8p9DkMvHFcZ0A(this.tlCostFee), false);
            IdVqted8f0unmsIOlJQx(UoKgqqd8p9DkMvHFcZ0A(this.tlCostFee), false);
            SXACn5d1L8wpKIyu2si9(UoKgqqd8p9DkMvHFcZ0A(this.tlCostFee), true);
            tnTosfd8gnjjK363dIf5(UoKgqqd8p9DkMvHFcZ0A(this.tlCostFee), true);
            EDOpcyd8wobKSaNin0Fo(XQtocwd8Drvlw6WOSFco(this.tlCostFee), false);
            XhLKved1afXyZIVrQjUT(XQtocwd8Drvlw6WOSFco(this.tlCostFee), false);
            siySdYd8VA7iux2BfDWy(XQtocwd8Drvlw6WOSFco(this.tlCostFee), false);
            this.tlCostFee.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.ox9LOQstXhh,
                this.OKhLO346rRE,
                this.pAkLOVufKIb,
                this.L3dLO91LjWf});
            rWAcrCd8PF13ytRrmnZR(this.tlCostFee, 21);
            this.tlCostFee.Size = new System.Drawing.Size(669, 287);
            this.tlCostFee.TabIndex = 3;
            DFLNknd83h2AJ2kR8rhS(this.tlCostFee, 12);
            kTa1RXd8ltXeXt4090nj(this.tlCostFee, DevExpress.XtraTreeList.LineStyle.Percent50);
            // 
            // wmxLOKNCInA
            // 
            this.wmxLOKNCInA.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.wmxLOKNCInA.AppearanceHeader.Options.UseTextOptions = true;
            this.wmxLOKNCInA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.wmxLOKNCInA.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.wmxLOKNCInA.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.wmxLOKNCInA.Caption = "wmxLOKNCInA";
            this.wmxLOKNCInA.Columns.Add(this.Tt3LOBWQ0NU);
            this.wmxLOKNCInA.Name = "wmxLOKNCInA";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.wmxLOKNCInA), true);
            this.wmxLOKNCInA.Width = 144;
            // 
            // Tt3LOBWQ0NU
            // 
            this.Tt3LOBWQ0NU.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.Tt3LOBWQ0NU.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Tt3LOBWQ0NU.AppearanceHeader.Options.UseTextOptions = true;
            this.Tt3LOBWQ0NU.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Tt3LOBWQ0NU.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.Tt3LOBWQ0NU.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.Tt3LOBWQ0NU.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Tt3LOBWQ0NU.Caption = "Tt3LOBWQ0NU";
            this.Tt3LOBWQ0NU.FieldName = "Tt3LOBWQ0NU";
            this.Tt3LOBWQ0NU.Name = "Tt3LOBWQ0NU";
            a0dfx9d1EQe4sgYPg53y(this.Tt3LOBWQ0NU.OptionsColumn, false);
            this.Tt3LOBWQ0NU.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.Tt3LOBWQ0NU.Visible = true;
            this.Tt3LOBWQ0NU.VisibleIndex = 0;
            this.Tt3LOBWQ0NU.Width = 144;
            // 
            // UrTLOkuANLb
            // 
            this.UrTLOkuANLb.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.UrTLOkuANLb.AppearanceHeader.Options.UseTextOptions = true;
            this.UrTLOkuANLb.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.UrTLOkuANLb.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.UrTLOkuANLb.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.UrTLOkuANLb.Caption = "UrTLOkuANLb";
            this.UrTLOkuANLb.Columns.Add(this.IQWLOtl2fsB);
            this.UrTLOkuANLb.Name = "UrTLOkuANLb";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.UrTLOkuANLb), true);
            this.UrTLOkuANLb.Width = 130;
            // 
            // IQWLOtl2fsB
            // 
            this.IQWLOtl2fsB.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.IQWLOtl2fsB.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.IQWLOtl2fsB.AppearanceHeader.Options.UseTextOptions = true;
            this.IQWLOtl2fsB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.IQWLOtl2fsB.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.IQWLOtl2fsB.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.IQWLOtl2fsB.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.IQWLOtl2fsB.Caption = "IQWLOtl2fsB";
            this.IQWLOtl2fsB.FieldName = "IQWLOtl2fsB";
            this.IQWLOtl2fsB.Name = "IQWLOtl2fsB";
            a0dfx9d1EQe4sgYPg53y(this.IQWLOtl2fsB.OptionsColumn, false);
            this.IQWLOtl2fsB.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.IQWLOtl2fsB.Visible = true;
            this.IQWLOtl2fsB.VisibleIndex = 1;
            this.IQWLOtl2fsB.Width = 130;
            // 
            // YsRLOfFMKh6
            // 
            this.YsRLOfFMKh6.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.YsRLOfFMKh6.AppearanceHeader.Options.UseTextOptions = true;
            this.YsRLOfFMKh6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.YsRLOfFMKh6.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.YsRLOfFMKh6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.YsRLOfFMKh6.Caption = "YsRLOfFMKh6";
            this.YsRLOfFMKh6.Columns.Add(this.JYULOvN6pJr);
            this.YsRLOfFMKh6.Name = "YsRLOfFMKh6";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.YsRLOfFMKh6), true);
            this.YsRLOfFMKh6.Width = 121;
            // 
            // JYULOvN6pJr
            // 
            this.JYULOvN6pJr.AppearanceCell.Options.UseTextOptions = true;
            this.JYULOvN6pJr.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.JYULOvN6pJr.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.JYULOvN6pJr.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.JYULOvN6pJr.AppearanceHeader.Options.UseTextOptions = true;
            this.JYULOvN6pJr.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.JYULOvN6pJr.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.JYULOvN6pJr.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.JYULOvN6pJr.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.JYULOvN6pJr.Caption = "JYULOvN6pJr";
            this.JYULOvN6pJr.FieldName = "JYULOvN6pJr";
            this.JYULOvN6pJr.Name = "JYULOvN6pJr";
            a0dfx9d1EQe4sgYPg53y(this.JYULOvN6pJr.OptionsColumn, false);
            this.JYULOvN6pJr.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.JYULOvN6pJr.Visible = true;
            this.JYULOvN6pJr.VisibleIndex = 2;
            this.JYULOvN6pJr.Width = 121;
            // 
            // Kh4LOo6oeTo
            // 
            this.Kh4LOo6oeTo.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.Kh4LOo6oeTo.AppearanceHeader.Options.UseTextOptions = true;
            this.Kh4LOo6oeTo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Kh4LOo6oeTo.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.Kh4LOo6oeTo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Kh4LOo6oeTo.Caption = "Kh4LOo6oeTo";
            this.Kh4LOo6oeTo.Columns.Add(this.hZqLOhhTIGk);
            this.Kh4LOo6oeTo.Name = "Kh4LOo6oeTo";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.Kh4LOo6oeTo), true);
            this.Kh4LOo6oeTo.Width = 124;
            // 
            // hZqLOhhTIGk
            // 
            this.hZqLOhhTIGk.AppearanceCell.Options.UseTextOptions = true;
            this.hZqLOhhTIGk.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hZqLOhhTIGk.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.hZqLOhhTIGk.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.hZqLOhhTIGk.AppearanceHeader.Options.UseTextOptions = true;
            this.hZqLOhhTIGk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hZqLOhhTIGk.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.hZqLOhhTIGk.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.hZqLOhhTIGk.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.hZqLOhhTIGk.Caption = "hZqLOhhTIGk";
            this.hZqLOhhTIGk.FieldName = "hZqLOhhTIGk";
            this.hZqLOhhTIGk.Name = "hZqLOhhTIGk";
            a0dfx9d1EQe4sgYPg53y(this.hZqLOhhTIGk.OptionsColumn, false);
            this.hZqLOhhTIGk.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.hZqLOhhTIGk.Visible = true;
            this.hZqLOhhTIGk.VisibleIndex = 3;
            this.hZqLOhhTIGk.Width = 124;
            // 
            // Bs1LOFhWDPF
            // 
            this.Bs1LOFhWDPF.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.Bs1LOFhWDPF.AppearanceHeader.Options.UseTextOptions = true;
            this.Bs1LOFhWDPF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Bs1LOFhWDPF.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.Bs1LOFhWDPF.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Bs1LOFhWDPF.Caption = "Bs1LOFhWDPF";
            this.Bs1LOFhWDPF.Columns.Add(this.DOuLOcFyoJU);
            this.Bs1LOFhWDPF.Name = "Bs1LOFhWDPF";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.Bs1LOFhWDPF), true);
            this.Bs1LOFhWDPF.Width = 123;
            // 
            // DOuLOcFyoJU
            // 
            this.DOuLOcFyoJU.AppearanceCell.Options.UseTextOptions = true;
            this.DOuLOcFyoJU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.DOuLOcFyoJU.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.DOuLOcFyoJU.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.DOuLOcFyoJU.AppearanceHeader.Options.UseTextOptions = true;
            this.DOuLOcFyoJU.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DOuLOcFyoJU.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.DOuLOcFyoJU.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.DOuLOcFyoJU.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.DOuLOcFyoJU.Caption = "DOuLOcFyoJU";
            this.DOuLOcFyoJU.FieldName = "DOuLOcFyoJU";
            this.DOuLOcFyoJU.Name = "DOuLOcFyoJU";
            a0dfx9d1EQe4sgYPg53y(this.DOuLOcFyoJU.OptionsColumn, false);
            this.DOuLOcFyoJU.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.DOuLOcFyoJU.Visible = true;
            this.DOuLOcFyoJU.VisibleIndex = 4;
            this.DOuLOcFyoJU.Width = 123;
            // 
            // APMLO1isj6a
            // 
            this.APMLO1isj6a.AppearanceHeader.ForeColor = uNm4sld1oJsvIFQM9sBd();
            this.APMLO1isj6a.AppearanceHeader.Options.UseForeColor = true;
            this.APMLO1isj6a.AppearanceHeader.Options.UseTextOptions = true;
            this.APMLO1isj6a.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.APMLO1isj6a.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.APMLO1isj6a.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.APMLO1isj6a.Caption = "APMLO1isj6a";
            this.APMLO1isj6a.Name = "APMLO1isj6a";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.APMLO1isj6a), true);
            this.APMLO1isj6a.Visible = false;
            this.APMLO1isj6a.Width = 96;
            // 
            // zYSLOlXoNMP
            // 
            this.zYSLOlXoNMP.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.zYSLOlXoNMP.AppearanceHeader.Options.UseTextOptions = true;
            this.zYSLOlXoNMP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zYSLOlXoNMP.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.zYSLOlXoNMP.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.zYSLOlXoNMP.Caption = "zYSLOlXoNMP";
            s9EoyFd13tjlLwrXsWP4(this.zYSLOlXoNMP, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(341082));
            this.zYSLOlXoNMP.Name = "zYSLOlXoNMP";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.zYSLOlXoNMP), true);
            this.zYSLOlXoNMP.Visible = false;
            // 
            // u8rLODBkkaB
            // 
            this.u8rLODBkkaB.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.u8rLODBkkaB.AppearanceHeader.Options.UseTextOptions = true;
            this.u8rLODBkkaB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.u8rLODBkkaB.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.u8rLODBkkaB.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.u8rLODBkkaB.Caption = "u8rLODBkkaB";
            this.u8rLODBkkaB.Name = "u8rLODBkkaB";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.u8rLODBkkaB), true);
            this.u8rLODBkkaB.Visible = false;
            this.u8rLODBkkaB.Width = 191;
            // 
            // WtULOjnMlkt
            // 
            this.WtULOjnMlkt.AppearanceHeader.Options.UseTextOptions = true;
            this.WtULOjnMlkt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.WtULOjnMlkt.Caption = "WtULOjnMlkt";
            this.WtULOjnMlkt.Name = "WtULOjnMlkt";
            this.WtULOjnMlkt.Visible = false;
            this.WtULOjnMlkt.Width = 321;
            // 
            // ewQLOAeuTix
            // 
            this.ewQLOAeuTix.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.ewQLOAeuTix.AppearanceHeader.Options.UseTextOptions = true;
            this.ewQLOAeuTix.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ewQLOAeuTix.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ewQLOAeuTix.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ewQLOAeuTix.Caption = "ewQLOAeuTix";
            this.ewQLOAeuTix.Name = "ewQLOAeuTix";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.ewQLOAeuTix), true);
            this.ewQLOAeuTix.Visible = false;
            this.ewQLOAeuTix.Width = 84;
            // 
            // e00LOWEaBYy
            // 
            this.e00LOWEaBYy.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.e00LOWEaBYy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.e00LOWEaBYy.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.e00LOWEaBYy.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.e00LOWEaBYy.Caption = "e00LOWEaBYy";
            this.e00LOWEaBYy.Name = "e00LOWEaBYy";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.e00LOWEaBYy), true);
            this.e00LOWEaBYy.Visible = false;
            this.e00LOWEaBYy.Width = 44;
            // 
            // LTPLOeiJrwK
            // 
            this.LTPLOeiJrwK.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.LTPLOeiJrwK.AppearanceHeader.Options.UseTextOptions = true;
            this.LTPLOeiJrwK.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LTPLOeiJrwK.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.LTPLOeiJrwK.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LTPLOeiJrwK.Caption = "LTPLOeiJrwK";
            this.LTPLOeiJrwK.Name = "LTPLOeiJrwK";
            SsH7qHd1DxsAs6VfWPxG(gwaOYsd1glhHWUHDKbHQ(this.LTPLOeiJrwK), true);
            this.LTPLOeiJrwK.Visible = false;
            this.LTPLOeiJrwK.Width = 91;
            // 
            // dvfLOHaeyiV
            // 
            this.dvfLOHaeyiV.AppearanceHeader.ForeColor = tDanbvd8b5mjXvCS2fUy();
            this.dvfLOHaeyiV.AppearanceHeader.Options.UseTextOptions = true;
            this.dvfLOHaeyiV.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dvfLOHaeyiV.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.dvfLOHaeyiV.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dvfLOHaeyiV.Caption = "dvfLOHaeyiV";
            this.dvfLOHaeyiV.Name = "dvfLOHaeyiV";
            this.dvfLOHaeyiV.Visible = false;
            this.dvfLOHaeyiV.Width = 210;
            // 
            // ox9LOQstXhh
            // 
            this.ox9LOQstXhh.AutoHeight = false;
            this.ox9LOQstXhh.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324386);
            // 
            // OKhLO346rRE
            // 
            this.OKhLO346rRE.AutoHeight = false;
            this.OKhLO346rRE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OKhLO346rRE.Items.AddRange(new object[] {
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(342054),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(343282),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(343316),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(343354),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(343374),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358)});
            this.OKhLO346rRE.Name = "OKhLO346rRE";
            this.OKhLO346rRE.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // pAkLOVufKIb
            // 
            this.pAkLOVufKIb.AutoHeight = false;
            this.pAkLOVufKIb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pAkLOVufKIb.Name = "pAkLOVufKIb";
            // 
            // L3dLO91LjWf
            // 
            this.L3dLO91LjWf.AutoHeight = false;
            this.L3dLO91LjWf.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.L3dLO91LjWf.Name = "L3dLO91LjWf";
            this.L3dLO91LjWf.PopupSizeable = false;
            this.L3dLO91LjWf.ShowPopupCloseButton = false;
            this.L3dLO91LjWf.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // y2DLOyUkmvS
            // 
            this.y2DLOyUkmvS.Location = new System.Drawing.Point(130, 13);
            this.y2DLOyUkmvS.Name = "y2DLOyUkmvS";
            this.y2DLOyUkmvS.Size = new System.Drawing.Size(93, 27);
            this.y2DLOyUkmvS.TabIndex = 2;
            this.y2DLOyUkmvS.Text = "subCopy";
            this.y2DLOyUkmvS.UseVisualStyleBackColor = true;
            // 
            // RrZLOJJBMdi
            // 
            this.RrZLOJJBMdi.Location = new System.Drawing.Point(17, 13);
            this.RrZLOJJBMdi.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448906);
            this.RrZLOJJBMdi.Size = new System.Drawing.Size(93, 27);
            this.RrZLOJJBMdi.TabIndex = 0;
            this.RrZLOJJBMdi.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448934);
            this.RrZLOJJBMdi.UseVisualStyleBackColor = true;
            // 
            // u0ZL68bFHbi
            // 
            this.u0ZL68bFHbi.CausesValidation = false;
            this.u0ZL68bFHbi.Location = new System.Drawing.Point(396, 381);
            this.u0ZL68bFHbi.Name = "u0ZL68bFHbi";
            this.u0ZL68bFHbi.Size = new System.Drawing.Size(75, 23);
            this.u0ZL68bFHbi.TabIndex = 1;
            this.u0ZL68bFHbi.Text = "分类";
            this.u0ZL68bFHbi.UseVisualStyleBackColor = true;
            this.u0ZL68bFHbi.Visible = false;
            this.u0ZL68bFHbi.Click += new System.EventHandler(this.aN8L2jftJOF);
            // 
            // jKvL67wW2yi
            // 
            this.jKvL67wW2yi.Location = new System.Drawing.Point(504, 381);
            this.jKvL67wW2yi.Name = "jKvL67wW2yi";
            this.jKvL67wW2yi.Size = new System.Drawing.Size(75, 23);
            this.jKvL67wW2yi.TabIndex = 2;
            this.jKvL67wW2yi.Text = "确定";
            this.jKvL67wW2yi.UseVisualStyleBackColor = true;
            this.jKvL67wW2yi.Visible = false;
            this.jKvL67wW2yi.Click += new System.EventHandler(this.WwZL2AKPdqs);
            // 
            // BkkL6rqMayV
            // 
            this.BkkL6rqMayV.CausesValidation = false;
            this.BkkL6rqMayV.Location = new System.Drawing.Point(615, 381);
            this.BkkL6rqMayV.Name = "BkkL6rqMayV";
            this.BkkL6rqMayV.Size = new System.Drawing.Size(75, 23);
            this.BkkL6rqMayV.TabIndex = 3;
            this.BkkL6rqMayV.Text = "取消";
            this.BkkL6rqMayV.UseVisualStyleBackColor = true;
            this.BkkL6rqMayV.Click += new System.EventHandler(this.UD1L2WW0VB8);
            // 
            // MIgL6TVWRfE
            // 
            this.MIgL6TVWRfE.Location = new System.Drawing.Point(24, 379);
            this.MIgL6TVWRfE.Name = "MIgL6TVWRfE";
            this.MIgL6TVWRfE.Size = new System.Drawing.Size(79, 25);
            this.MIgL6TVWRfE.TabIndex = 17;
            this.MIgL6TVWRfE.Text = "增加";
            this.MIgL6TVWRfE.UseVisualStyleBackColor = true;
            this.MIgL6TVWRfE.Click += new System.EventHandler(this.kxGL2F64P6u);
            // 
            // NewProjectGuideFrm0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 425);
            this.Controls.Add(this.MIgL6TVWRfE);
            this.Controls.Add(this.BkkL6rqMayV);
            this.Controls.Add(this.jKvL67wW2yi);
            this.Controls.Add(this.u0ZL68bFHbi);
            this.Controls.Add(this.Ck6L2N2LdUF);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProjectGuideFrm0";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建工程";
            this.Load += new System.EventHandler(this.TqPL2KBbqmb);
            this.Ck6L2N2LdUF.ResumeLayout(false);
            this.Nm9L2Yy36Xt.ResumeLayout(false);
            this.MSUL2zWqYIl.ResumeLayout(false);
            this.eB8L2Mx4pOd.ResumeLayout(false);
            this.nGAL2U06gT8.ResumeLayout(false);
            this.nGAL2U06gT8.PerformLayout();
            this.AYfL2qiCjrj.ResumeLayout(false);
            this.vjpLORW4XmN.Panel1.ResumeLayout(false);
            this.vjpLORW4XmN.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vjpLORW4XmN)).EndInit();
            this.vjpLORW4XmN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.YhKLON7TP7Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VndLOxRWyKR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RBOLOM65pv5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hAbLOUodBAm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FCwLOz7oLss)).EndInit();
            this.hirL2xfKCCa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlCostFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ox9LOQstXhh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OKhLO346rRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pAkLOVufKIb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L3dLO91LjWf)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
