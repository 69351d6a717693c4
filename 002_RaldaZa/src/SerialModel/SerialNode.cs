/*
 * Builds a mutable tree of value-type nodes, each with a growable byte buffer, a child array with
 * a separate used count, a number, a tag, a named group and a text value. The static Add helpers
 * take the parent by reference and append a child, doubling the child array when it is full, so
 * the grown array lands in the caller's node. AddChild and AddGroup return a reference into the
 * parent's array, while AddNumber and AddText return a copy whose later changes do not reach the
 * tree.
 */
using System;
using System.Runtime.CompilerServices;
using SerialModel;
using Groups;
using TextModel;

namespace SerialModel {
    internal partial struct SerialNode {
        /// <summary>
        /// Next write index into Buffer, which is also the count of bytes written.
        /// </summary>
        public int Position;
        public byte[] Buffer;
        /// <summary>
        /// Number of used entries in Children; entries at or past this index are unused.
        /// </summary>
        public int childCount;
        public SerialNode[] Children;
        public double NumberValue;
        public int Tag;
        public NamedGroup Group;
        public TextValue Text;
        /// <summary>
        /// Group and Text always start with a null name and null text, whatever the other
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SerialNode(int position, byte[] buffer, int childCount, SerialNode[] children, double numberValue, int tag) {
            Position = position;
            Buffer = buffer;
            this.childCount = childCount;
            Children = children;
            NumberValue = numberValue;
            Tag = tag;
            Group = new NamedGroup((string)null);
            Text = new TextValue(null);
        }
        /// <summary>
        /// Leaves Buffer and Children null, so WriteByte and the Add helpers need those assigned
        /// before use on such a node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SerialNode(double numberValue) : this(0, null, 0, null, numberValue, 0) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteByte(byte value) {
            // Doubles the buffer when it is full: a 64-byte buffer at Position 64 grows to 128 and
            // the byte goes to index 64. Doubling leaves a zero-length buffer at zero, so Buffer
            // must not be empty.
            if (Position == Buffer.Length)
                Array.Resize<byte>(ref Buffer, Buffer.Length * 2);
            Buffer[Position++] = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SerialNode AddNumber(ref SerialNode parent, double value) {
            SerialNode node = default(SerialNode);
            // With 16 children in a 16-slot array, the array grows to 32, the node goes to index
            // 16 and childCount becomes 17. The resize goes through ref parent, which is what
            // carries the new array back to the caller.
            if (parent.childCount == parent.Children.Length)
                Array.Resize<SerialNode>(ref parent.Children, parent.childCount * 2);
            node = new SerialNode(value);
            parent.Children[parent.childCount++] = node;
            // The caller gets a copy, so changing it leaves the stored child as it was.
            return node;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ref SerialNode AddChild(ref SerialNode parent) {
            if (parent.childCount == parent.Children.Length)
                Array.Resize<SerialNode>(ref parent.Children, parent.childCount * 2);
            var node = new SerialNode(0d); ;
            // This child gets its own 64-byte buffer and 16-slot child array, so it can take
            // writes and children. Nodes from AddNumber and AddText get neither.
            node.Buffer   = new byte[64];
            node.Children   = new SerialNode[16];
            parent.Children[parent.childCount++] = node;
            // The stored child is returned by reference, so the caller's writes and additions
            // land in the parent's copy.
            return ref parent.Children[parent.childCount - 1];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ref SerialNode AddGroup(ref SerialNode parent, string name, SerialNode[] items) {
            SerialNode node = default(SerialNode);
            if (parent.childCount == parent.Children.Length)
                Array.Resize<SerialNode>(ref parent.Children, parent.childCount * 2);
            node = new SerialNode(0d);
            node.Group = new NamedGroup(name, items);
            // A group node gets a child array but no Buffer, so WriteByte cannot be used on it.
            node.Children = new SerialNode[16];
            parent.Children[parent.childCount++] = node;
            // Returned by reference, as AddChild does, so additions to the group land in the
            // stored element.
            return ref parent.Children[parent.childCount - 1];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SerialNode AddText(ref SerialNode parent, string text) {
            SerialNode node = default(SerialNode);
            if (parent.childCount == parent.Children.Length)
                Array.Resize<SerialNode>(ref parent.Children, parent.childCount * 2);
            node = new SerialNode(0d);
            node.Text.Text = text;
            parent.Children[parent.childCount++] = node;
            return node;
        }
    }
}

namespace Groups {
    internal partial struct NamedGroup {
        public string Name;
        public SerialNode[] Items;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NamedGroup(string name, SerialNode[] items) {
            Name = name;
            Items = items;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NamedGroup(string name) : this(name, null) {
        }
        public int count {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // A group built without items counts as empty.
                if (Items == null)
                    return 0;
                return Items.Length;
            }
        }
    }
}

namespace TextModel {
    internal struct TextValue {
        internal string Text;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TextValue(string text) {
            Text = text;
        }
    }
}
