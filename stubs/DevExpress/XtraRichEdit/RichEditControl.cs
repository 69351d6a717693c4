// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { PlainText, Rtf }
    public enum RichEditViewType { }
    public enum PrintPreviewFormKind { }

    public class PrintingOptions
    {
        public PrintPreviewFormKind PrintPreviewFormKind { get; set; }
    }

    public class RichEditControlOptionsBase
    {
        public PrintingOptions Printing { get; } = new PrintingOptions();
    }

    public class RichEditControlOptions : RichEditControlOptionsBase { }

    /// <summary>A RichTextBox with the document calls the program makes.</summary>
    public class RichEditControl : RichTextBox
    {
        public RichEditControl() { Document = new Document(this); }
        public event EventHandler DocumentLoaded;
        public Document Document { get; }
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public RichEditViewType ActiveViewType { get; set; }
        public global::DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public string RtfText
        {
            get => Rtf;
            set { Rtf = value; Modified = false; DocumentLoaded?.Invoke(this, EventArgs.Empty); }
        }
        public long VerticalScrollValue { get; set; }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
        public void SaveDocument(string fileName, DocumentFormat format)
        {
            File.WriteAllText(fileName, format == DocumentFormat.PlainText ? Text : Rtf);
            Modified = false;
        }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    public class RepositoryItemRichEditFontSizeEdit : XtraEditors.Repository.RepositoryItemComboBox
    {
        public RichEditControl Control { get; set; }
    }

    public class RepositoryItemRichEditStyleEdit : XtraEditors.Repository.RepositoryItemComboBox
    {
        public RichEditControl Control { get; set; }
    }
}
