// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit.API.Native
{
    [Flags]
    public enum SearchOptions { CaseSensitive = 1 }

    /// <summary>A place in the text; it moves with the edits before it.</summary>
    public class DocumentPosition
    {
        internal int Offset;
        internal DocumentPosition(int offset) { Offset = offset; }
        public override string ToString() => Offset.ToString();
    }

    public class DocumentRange
    {
        internal DocumentRange(DocumentPosition start, DocumentPosition end) { Start = start; End = end; }
        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length => End.Offset - Start.Offset;
    }

    public class CharacterPropertiesBase
    {
        public string FontName { get; set; }
    }

    public class CharacterProperties : CharacterPropertiesBase
    {
        internal DocumentRange Range;
    }

    /// <summary>Edits the text of a RichTextBox through ranges.</summary>
    public class SubDocument
    {
        readonly RichTextBox box;
        readonly List<WeakReference<DocumentPosition>> positions = new List<WeakReference<DocumentPosition>>();
        internal SubDocument(RichTextBox box) { this.box = box; }

        public DocumentRange Range => CreateRange(0, box.TextLength);
        internal DocumentPosition CreatePosition(int offset)
        {
            DocumentPosition p = new DocumentPosition(offset);
            positions.Add(new WeakReference<DocumentPosition>(p));
            return p;
        }
        private DocumentRange CreateRange(int start, int length) => new DocumentRange(CreatePosition(start), CreatePosition(start + length));
        public string GetText(DocumentRange range) => box.Text.Substring(range.Start.Offset, range.Length);
        public void BeginUpdate() { box.SuspendLayout(); }
        public void EndUpdate() { box.ResumeLayout(); }

        public DocumentRange[] FindAll(Regex regex)
        {
            List<DocumentRange> r = new List<DocumentRange>();
            foreach (Match m in regex.Matches(box.Text)) r.Add(CreateRange(m.Index, m.Length));
            return r.ToArray();
        }
        public DocumentRange[] FindAll(string text, SearchOptions options)
        {
            string pattern = Regex.Escape(text);
            return FindAll(new Regex(pattern, (options & SearchOptions.CaseSensitive) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase));
        }

        public void Delete(DocumentRange range)
        {
            int start = range.Start.Offset, len = range.Length;
            box.Select(start, len);
            box.SelectedText = string.Empty;
            Shift(start + len, -len, start);
        }

        public DocumentRange InsertText(DocumentPosition pos, string text)
        {
            int start = pos.Offset;
            box.Select(start, 0);
            box.SelectedText = text;
            Shift(start, text.Length, -1);
            return CreateRange(start, text.Length);
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range) => new CharacterProperties { Range = range };
        public void EndUpdateCharacters(CharacterProperties cp)
        {
            box.Select(cp.Range.Start.Offset, cp.Range.Length);
            Font f = box.SelectionFont ?? box.Font;
            if (cp.FontName != null) box.SelectionFont = new Font(cp.FontName, f.Size, f.Style);
        }

        /// <summary>Moves the positions at or after <paramref name="from"/>; a deletion pulls the ones inside it to its start.</summary>
        void Shift(int from, int delta, int floor)
        {
            positions.RemoveAll(w => !w.TryGetTarget(out _));
            foreach (WeakReference<DocumentPosition> w in positions)
            {
                if (!w.TryGetTarget(out DocumentPosition p)) continue;
                if (p.Offset >= from) p.Offset += delta;
                else if (floor >= 0 && p.Offset > floor) p.Offset = floor;
            }
        }
    }

    public class Document : SubDocument
    {
        readonly RichTextBox box;
        internal Document(RichTextBox box) : base(box) { this.box = box; }
        public DocumentPosition CaretPosition => CreatePosition(box.SelectionStart);
    }
}
