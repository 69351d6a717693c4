// Stand-in for the rRichTextBox editor control: a plain Windows Forms replacement, not the real library.
// Names that the program only imports.
namespace rRichTextBox.Common { internal class Marker { } }
namespace rRichTextBox.Enums { internal class Marker { } }
namespace rRichTextBox { public static class RichTextBoxHLFactory { } }
namespace rRichTextBoxLib.TreeView { internal class Marker { } }
