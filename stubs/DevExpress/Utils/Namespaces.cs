// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Small types of the suite's minor namespaces that the program imports.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils.Controls
{
    public class BaseOptionChangedEventArgs : EventArgs
    {
        public BaseOptionChangedEventArgs(string name, object newValue) { Name = name; NewValue = newValue; }
        public string Name { get; }
        public object NewValue { get; set; }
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
    internal class Marker { }
}

namespace DevExpress.Utils.Win
{
    internal class Marker { }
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
    internal class Marker { }
}

namespace DevExpress.Utils.Gesture
{
    internal class Marker { }
}
