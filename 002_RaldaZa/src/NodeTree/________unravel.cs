/*
 * Gives read access to node trees, grows byte-chunk trees and reads XML attributes. TreeRoot and
 * ElementNode return their stored fields cast to typed values, and ElementNode finds a child or
 * attribute by a linear name search. ByteChunk adds bytes and child chunks to arrays that double
 * in size when full. The attribute helpers read an attribute's text, and an empty or missing
 * attribute yields the caller's default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using System.Data.SQLite;
using XmlNodes;

namespace NodeTree
{
	internal class TreeRoot : NodeBase
	{
		private object rootElement;
		private List<NodeAttribute> attributes;
		public ElementNode Root ()
		{
			// A null field gives null, and any other object that is not an ElementNode throws
			// InvalidCastException.
			return (ElementNode)rootElement;
		}

		public IEnumerable<NodeAttribute> Attributes ()
		{
			return attributes;
		}
	}
}

namespace XmlNodes
{
	internal class ElementNode : NodeBase
	{
		private object value;
		private object name;
		private List<ElementNode> children;
		private List<NodeAttribute> attributes;
		public string Value {
			get { return (string)value; }
		}
		public string Name {
			get { return (string)name; }
		}

		public IEnumerable<ElementNode> Children ()
		{
			return children;
		}

		public IEnumerable<NodeAttribute> Attributes ()
		{
			return attributes;
		}

		public ElementNode this [string childName] {
			get {
				// The search uses ordinal string equality and returns the first match, so of
				// several children with the same name only the earliest is found. If none match,
				// it returns null.
				foreach (ElementNode c in children) {
					if (c.Name == childName) {
						return c;
					}
				}
				return null;
			}
		}

		public NodeAttribute FindAttribute (string attributeName)
		{
			// Like the child indexer, this returns the first attribute whose name matches, or
			// null.
			foreach (NodeAttribute c in attributes) {
				if (c.Name == attributeName) {
					return c;
				}
			}
			return null;
		}
	}
}

namespace ByteChunks
{
	internal partial struct ByteChunk
	{
		public int writePos;
		public byte[] buffer;
		public int count;
		public ByteChunk[] children;
		public double weight;
		public int flags;
		public TagInfo tag;
		public DetailInfo details;
		public ByteChunk (int writePos, byte[] buffer, int count, ByteChunk[] children, double weight, int flags)
		{
			this.writePos = writePos;
			this.buffer = buffer;
			this.count = count;
			this.children = children;
			this.weight = weight;
			this.flags = flags;
			tag = new TagInfo ((string)null);
			details = new DetailInfo (null);
		}

		public void WriteByte (byte value)
		{
			// The buffer doubles when the write position reaches its end, so a 64-byte buffer
			// becomes 128 bytes when the 65th byte is written.
			if (writePos == buffer.Length) {
				Array.Resize<byte> (ref buffer, buffer.Length * 2);
			}
			buffer [writePos++] = value;
		}

		/// <summary>
		/// The parent is passed by ref so that its new count and any resized children array reach
		/// the caller's copy of the struct. The returned chunk is a separate copy of the stored
		/// element.
		/// </summary>
		public static ByteChunk AddChild (ref ByteChunk parent, double weight)
		{
			ByteChunk c;
			c = new ByteChunk (weight);
			// When the array is full it doubles to twice the count, so 16 slots become 32 when the
			// 17th child is added.
			if (parent.count == parent.children.Length) {
				Array.Resize<ByteChunk> (ref parent.children, parent.count * 2);
			}
			parent.children [parent.count++] = c;
			return c;
		}

		public static ByteChunk PopNode (ref ByteChunk parent)
		{
			ByteChunk b;
			b = new ByteChunk (0.0);
			// The new chunk gets its own 16-slot child array and 64-byte buffer, so it can take
			// children and bytes itself.
			b.children = new ByteChunk[ 16 ];
			b.buffer = new byte[ 64 ];
			if (parent.count == parent.children.Length) {
				Array.Resize<ByteChunk> (ref parent.children, parent.count * 2);
			}
			parent.children [parent.count++] = b;
			return b;
		}

		public static ByteChunk AddLabeled (ref ByteChunk parent, string label, ByteChunk[] items)
		{
			ByteChunk d;
			d = new ByteChunk (0.0);
			// The label and items go into the tag. This chunk gets a child array but no byte
			// buffer.
			d.tag = new TagInfo (label, items);
			d.children = new ByteChunk[ 16 ];
			if (parent.count == parent.children.Length) {
				Array.Resize<ByteChunk> (ref parent.children, parent.count * 2);
			}
			parent.children [parent.count++] = d;
			return d;
		}

		public static ByteChunk AddDetailed (ref ByteChunk parent, string text)
		{
			ByteChunk c;
			c = new ByteChunk (0.0);
			c.details.Text = text;
			if (parent.count == parent.children.Length) {
				Array.Resize<ByteChunk> (ref parent.children, parent.count * 2);
			}
			parent.children [parent.count++] = c;
			return c;
		}
	}
}

namespace ReplaceRules
{
	internal partial class ReplaceRule
	{
		private string matchValue;
		private string replaceValue;
		private bool isUse;
		public string MatchValue {
			get { return matchValue; }
			set { matchValue = value; }
		}
		public string ReplaceValue {
			get { return replaceValue; }
			set { replaceValue = value; }
		}
		public bool IsUse {
			get { return isUse; }
			set { isUse = value; }
		}
		public ReplaceRule ()
		{
			InitializeDefaults (this);
		}
	}
}

namespace XmlAttributeHelpers
{
	internal static class XmlAttributeExtensions
	{
		public static T GetAttributeValue<T> (this object element, object attributeName, T defaultValue = default(T))
		{
			// Only non-empty text goes to ValueConverter, and defaultValue is passed along with
			// it.
			string c = GetAttributeString (element, attributeName);
			if (!string.IsNullOrEmpty (c)) {
				return ValueConverter.Convert<T> (c, defaultValue);
			}
			return defaultValue;
		}

		public static string GetAttributeString (this object element, object attributeName)
		{
			// Returns an empty string when the attribute is missing, and GetAttributeValue treats
			// that the same as an empty value.
			XAttribute c = ((XElement)element).Attribute ((XName)attributeName);
			if (c != null) {
				return c.Value;
			}
			return "";
		}
	}
}
