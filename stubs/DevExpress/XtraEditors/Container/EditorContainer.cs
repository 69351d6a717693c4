// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
    // Base of the grid-like controls that edit cells with repository editors.
    public class EditorContainer : Control, ISupportInitialize
    {
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BaseEdit ActiveEditor { get; protected set; }
        internal bool IsInitializing { get; private set; }
        public event KeyEventHandler EditorKeyUp;
        public event KeyPressEventHandler EditorKeyPress;
        public virtual void BeginInit() => IsInitializing = true;
        public virtual void EndInit() => IsInitializing = false;
        // Hooks an in-place editor's keys to the container's Editor* events.
        protected void HookEditor(BaseEdit editor)
        {
            ActiveEditor = editor;
            editor.KeyUp += (s, e) => EditorKeyUp?.Invoke(editor, e);
            editor.KeyPress += (s, e) => EditorKeyPress?.Invoke(editor, e);
        }
    }

    public class ComponentEditorContainer : Component, ISupportInitialize
    {
        public ComponentEditorContainer() { }
        public ComponentEditorContainer(IContainer container) { container?.Add(this); }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
