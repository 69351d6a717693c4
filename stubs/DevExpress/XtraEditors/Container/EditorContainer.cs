// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
    // Base of the grid-like controls that edit cells with repository editors.
    public class EditorContainer : Control, ISupportInitialize
    {
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ToolTipController ToolTipController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BaseEdit ActiveEditor { get; protected set; }
        internal bool IsInitializing { get; private set; }
        private event KeyEventHandler EditorKeyDown;
        public event KeyEventHandler EditorKeyUp;
        public event KeyPressEventHandler EditorKeyPress;
        public virtual void BeginInit() => IsInitializing = true;
        public virtual void EndInit() => IsInitializing = false;
        protected virtual void OnEditorKeyDown(object sender, KeyEventArgs e) => EditorKeyDown?.Invoke(sender, e);
        protected virtual void OnEditorKeyUp(object sender, KeyEventArgs e) => EditorKeyUp?.Invoke(sender, e);
        protected virtual void OnEditorKeyPress(object sender, KeyPressEventArgs e) => EditorKeyPress?.Invoke(sender, e);
        // Hooks an in-place editor's keys to the container's Editor* events.
        protected void HookEditor(BaseEdit editor)
        {
            ActiveEditor = editor;
            editor.KeyDown += (s, e) => OnEditorKeyDown(editor, e);
            editor.KeyUp += (s, e) => OnEditorKeyUp(editor, e);
            editor.KeyPress += (s, e) => OnEditorKeyPress(editor, e);
        }
    }

    public class ComponentEditorContainer : Component, ISupportInitialize
    {
        public ComponentEditorContainer() { }
        public ComponentEditorContainer(IContainer container) { container?.Add(this); }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ToolTipController ToolTipController { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
