/*
 * Turns objects into in-memory streams of XML or binary formatter output and reads them back. Each
 * serialize method writes into a new MemoryStream and rewinds it to position 0 before returning
 * it. Each deserialize method rewinds the stream it is given, so that stream must be seekable. The
 * work is routed through small internal helpers that take Object parameters and cast them to their
 * real types. Binary reads go through a nested binder that resolves only a fixed set of type
 * names.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;

namespace KTDictSeg.General
{
	public class CSerialization
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Stream SerializeXml(Object Obj, String Encode)
		{
			XmlSerializer XmlSer = new XmlSerializer(Obj.GetType());
			MemoryStream MS = new MemoryStream();
			// The encoding name is resolved with Encoding.GetEncoding, which throws for an unknown
			// name.
			TextWriter XMLWriter = new StreamWriter(MS, (Encoding)GetEncodingByName(Encode));

			WriteXml(XmlSer, XMLWriter, Obj);
			SetStreamPosition(MS, 0);
			return MS;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Stream SerializeXml(Object Obj)
		{

			// The encoding name comes from a string table lookup. SerializeXmlWithEncoding casts
			// it back to string and calls the two-argument overload.
			return (Stream)SerializeXmlWithEncoding(Obj, global::Resources.StringTable.Marsbs3Rmfa(13484));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Object DeserializeXml(Stream In, Type ObjType)
		{
			// Reading always starts from the beginning, whatever position the caller left the
			// stream at.
			SetStreamPosition(In, 0);
			XmlSerializer XmlSer = new XmlSerializer(ObjType);
			return ReadXml(XmlSer, In);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Stream SerializeBinary(object Obj)
		{
			BinaryFormatter Formatter;
			MemoryStream MS;

			Formatter = new BinaryFormatter();
			MS = new MemoryStream();

			WriteBinary(Formatter, MS, Obj);
			SetStreamPosition(MS, 0);
			return MS;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DeserializeBinary(Stream In, out object Obj)
		{
			IFormatter Formatter;

			SetStreamPosition(In, 0);
			Formatter = new BinaryFormatter();
			// Without this binder the formatter would load whatever type each record names. With
			// it, only the names matched below are constructed.
			Formatter.Binder = new StatisticsBinder();
			Obj = ReadBinary(Formatter, In);
		}

		private sealed class StatisticsBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Only the type name is compared. The assemblyName argument is ignored in every
				// check.
				if (typeName == typeof(MU6dfHRoYI8yCJy525.TdOQiLAaHUdiuK5EI2).FullName)
					return typeof(MU6dfHRoYI8yCJy525.TdOQiLAaHUdiuK5EI2);
				if (typeName == typeof(tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0).FullName)
					return typeof(tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0);
				// A generic list's type name embeds its element type's assembly-qualified name
				// inside double brackets. Matching up to the element's full name and the following
				// comma skips the assembly details.
				if (typeName.StartsWith(typeof(System.Collections.Generic.List<>).FullName + "[[" + typeof(tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0).FullName + ",", StringComparison.Ordinal))
					return typeof(System.Collections.Generic.List<tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0>);
				// Any other name fails here, with the type name as the exception message.
				throw new SerializationException(typeName);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetEncodingByName(Object a)
		{
			return Encoding.GetEncoding((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteXml(Object a, Object b, Object c)
		{
			((XmlSerializer)a).Serialize((TextWriter)b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStreamPosition(Object a, long b)
		{
			((Stream)a).Position = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object SerializeXmlWithEncoding(Object a, Object b)
		{
			return SerializeXml(a, (string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ReadXml(Object a, Object b)
		{
			return ((XmlSerializer)a).Deserialize((Stream)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteBinary(Object a, Object b, Object c)
		{
			((IFormatter)a).Serialize((Stream)b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ReadBinary(Object a, Object b)
		{
			return ((IFormatter)a).Deserialize((Stream)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CSerialization()
		{
		}
	}
}
