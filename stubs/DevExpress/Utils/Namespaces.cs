// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Small types of the suite's minor namespaces that the program imports.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Controls
{
    public class BaseOptionChangedEventArgs : EventArgs
    {
        public BaseOptionChangedEventArgs() { }
        public BaseOptionChangedEventArgs(string name, object oldValue, object newValue) { Name = name; OldValue = oldValue; NewValue = newValue; }
        public string Name { get; }
        private object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void BaseOptionChangedEventHandler(object sender, BaseOptionChangedEventArgs e);

    public class BaseOptions
    {
        public event BaseOptionChangedEventHandler Changed;
        protected void OnChanged(BaseOptionChangedEventArgs e) => Changed?.Invoke(this, e);
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class UtilsExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action) { foreach (var i in items) action(i); }
    }
}

namespace DevExpress.Utils.Frames
{
    public class NotePanel : Panel { }
}

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        Control PopupWindow { get; }
        void ClosePopup();
    }
}

namespace DevExpress.Utils.Text
{
    internal class Marker { }
}

namespace DevExpress.Utils
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxTabNameAttribute : Attribute
    {
        public ToolboxTabNameAttribute(string tabName) { }
    }
}

namespace DevExpress.Utils.Design
{
    [AttributeUsage(AttributeTargets.All)]
    public class DXDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public DXDisplayNameAttribute(Type resourceFinder, string resourceName) : base(resourceName) { }
    }
}

namespace DevExpress.Utils.Gesture
{
    internal class Marker { }
}
