using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.Units;

namespace RaldaZa.QD2013.PrepareExplanation
{
    // 审核报告视图的布局与字段（由各处理程序写出）：工具栏（打开、另存为、插入概况数据、插入计算数据、
    // 使用模板/直接编辑/显示数据）与报告编辑器
    public partial class AuditForm
    {
        private IContainer componentContainer;
        private RichEditControl rtbDoc;
        private FlowLayoutPanel pnlTools;
        private Button btnOpenFile;
        private Button btnSaveAs;
        private Button btnGkValue;
        private Button btnCalcInfo;
        /// <summary>使用模板</summary>
        private RadioButton fxcUseTemplete;
        /// <summary>直接编辑</summary>
        private RadioButton fxcDirctEdit;
        /// <summary>显示数据：模板模式下显示填好数据的模板（转到模板时选中）</summary>
        private RadioButton fxcShowData;
        /// <summary>大于 0 时由代码设置选项，模式切换的处理程序不动作</summary>
        private int refreshDepth;

        public AuditForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            componentContainer = new Container();
            rtbDoc = new RichEditControl { Name = "rtbDoc", Dock = DockStyle.Fill };
            pnlTools = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            btnOpenFile = new Button { Name = "btnOpenFile", Text = "打开", AutoSize = true };
            btnSaveAs = new Button { Name = "btnSaveAs", Text = "另存为", AutoSize = true };
            btnGkValue = new Button { Name = "btnGkValue", Text = "插入工程概况", AutoSize = true };
            btnCalcInfo = new Button { Name = "btnCalcInfo", Text = "插入计算数据", AutoSize = true };
            fxcUseTemplete = new RadioButton { Name = "fxcUseTemplete", Text = "使用模板", AutoSize = true };
            fxcDirctEdit = new RadioButton { Name = "fxcDirctEdit", Text = "直接编辑", AutoSize = true };
            fxcShowData = new RadioButton { Name = "fxcShowData", Text = "显示数据", AutoSize = true };
            btnOpenFile.Click += openFile_Click;
            btnSaveAs.Click += saveAs_Click;
            btnGkValue.Click += cmbValue_Click;
            btnCalcInfo.Click += calcInfo_Click;
            fxcUseTemplete.CheckedChanged += fxcUseTemplete_CheckedChanged;
            fxcDirctEdit.CheckedChanged += fxcDirctEdit_CheckedChanged;
            rtbDoc.Leave += (s, e) => SaveEditor();
            pnlTools.Controls.AddRange(new Control[] { btnOpenFile, btnSaveAs, btnGkValue, btnCalcInfo });
            // each option in a box of its own: the handlers and RefreshData set them from the mode
            foreach (RadioButton option in new[] { fxcUseTemplete, fxcDirctEdit, fxcShowData })
            {
                Panel box = new Panel { AutoSize = true };
                box.Controls.Add(option);
                pnlTools.Controls.Add(box);
            }
            Controls.Add(rtbDoc);
            Controls.Add(pnlTools);
            Text = "审核报告";
        }

        /// <summary>当前文档的审核报告</summary>
        public GcAudit GcAudit
        {
            get { return Document == null ? null : Document.Gcms.GcAudit; }
        }

        public RichEditControl Editor
        {
            get { return rtbDoc; }
        }

        public override void Init(IDocumentWorkspace workspace)
        {
            base.Init(workspace);
            RefreshData();
        }

        /// <summary>按报告的模式显示：直接编辑显示报告文本，否则显示模板文本</summary>
        public override void RefreshData()
        {
            refreshDepth++;
            try
            {
                GcAudit audit = GcAudit;
                fxcDirctEdit.Checked = audit != null && audit.BzMode == BzsmMode.DirctEdit;
                fxcUseTemplete.Checked = audit != null && audit.BzMode == BzsmMode.UseTemplete;
                DisplayRtf(rtbDoc, audit == null ? null : audit.BzMode == BzsmMode.DirctEdit ? audit.DataAsRtf : GetTestData(audit));
            }
            finally
            {
                refreshDepth--;
            }
        }

        /// <summary>编辑过的文本按模式存回报告</summary>
        private void SaveEditor()
        {
            GcAudit audit = GcAudit;
            if (audit == null || rtbDoc.ReadOnly || !rtbDoc.Modified)
                return;
            if (audit.BzMode == BzsmMode.DirctEdit)
                audit.DataAsRtf = rtbDoc.RtfText;
            else
                audit.TempleteDataAsRtf = rtbDoc.RtfText;
            rtbDoc.Modified = false;
            Document.OnDocChanged();
        }

        private void OnGkXmSelected(GcgkItem item)
        {
            InsertGkXm(new GkXm { Mc = item.Name, Bl = item.Bl, Value = item.Value });
        }

        private static void WriteText(DevExpress.XtraRichEdit.API.Native.Document document, DocumentPosition position, string text)
        {
            document.InsertText(position, text);
        }

        private static DocumentPosition GetTextPosition(DevExpress.XtraRichEdit.API.Native.Document document)
        {
            return document.CaretPosition;
        }

        private static double Get_Test(IInfoItem item)
        {
            return item.Value;
        }

        private static string GetItemText(IInfoItem item)
        {
            return item.Name;
        }

        private static string GetXmValue(GkXm item)
        {
            return item.Value;
        }

        private static string GetXmText(GkXm item)
        {
            return item.Bl;
        }

        private static void DisplayRtf(RichEditControl editor, string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
                editor.Text = string.Empty;
            else
                editor.RtfText = rtf;
            editor.Modified = false;
        }

        /// <summary>模板文本</summary>
        private static string GetTestData(GcAudit audit)
        {
            return audit.TempleteDataAsRtf;
        }
    }
}
