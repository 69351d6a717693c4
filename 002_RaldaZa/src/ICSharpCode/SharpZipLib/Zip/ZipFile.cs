/*
 * Static pass-through helpers on ZipFile that take their operands as object, cast them to the
 * SharpZipLib or framework type each one expects, and forward to a single member of that type,
 * returning its result unchanged. They keep no state and do not depend on one another, so any call
 * order comes from the members they forward to. No helper checks its inputs. A wrong argument type
 * fails with InvalidCastException, and a null receiver on an instance call fails with
 * NullReferenceException. NoInlining keeps each helper as its own call frame, so exceptions from
 * the forwarded members show the helper in the stack trace.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Checksums;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ICSharpCode.SharpZipLib.Zip
{
	public partial class ZipFile : IEnumerable, IDisposable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetEntryCompressedSize(object a)
		{
			return ((ZipEntry)a).CompressedSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEntryCrypted(object a)
		{
			return ((ZipEntry)a).IsCrypted;
		}

		/// <summary>
		/// Binds to string.Concat(object, object), which treats a null operand as an empty string
		/// and calls ToString on the others. For example, "Entry " and 5 give "Entry 5", and null
		/// with "x" gives "x". The result comes back typed as object, so callers cast it to string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object a, object b)
		{
			return string.Concat(a, b);
		}

		/// <summary>
		/// The delegate runs synchronously on the calling thread, and an exception thrown by the
		/// handler propagates out of this helper. The third argument may be null, since casting
		/// null to string succeeds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeTestResultHandler(object a, object b, object c)
		{
			((ZipTestResultHandler)a).Invoke((TestStatus)b, (string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportTestEntry(object a, object b)
		{
			((TestStatus)a).SetEntry((ZipEntry)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportTestOperation(object a, TestOperation b)
		{
			((TestStatus)a).SetOperation(b);
		}

		/// <summary>
		/// Calls AddError on the status, so each call adds one to the total that GetErrorCount
		/// later reads back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CompleteTestStatus(object a)
		{
			((TestStatus)a).AddError();
		}

		/// <summary>
		/// Accepts any Exception subtype and returns only that exception's own message, without the
		/// text of inner exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object a)
		{
			return ((Exception)a).Message;
		}

		/// <summary>
		/// Uses the single-argument format overload, so "Bad entry {0}" with 7 gives "Bad entry 7".
		/// A null format throws ArgumentNullException, and a placeholder above {0} throws
		/// FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString(object a, object b)
		{
			return string.Format((string)a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEntryFile(object a)
		{
			return ((ZipEntry)a).IsFile;
		}

		/// <summary>
		/// Folds count bytes starting at offset into the running checksum. Calls over consecutive
		/// chunks give the same value as one call over all the data, and GetCrc32Value reads that
		/// value back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateCrc32(object a, object b, int offset, int count)
		{
			((Crc32)a).Update((byte[])b, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportTestBytes(object a, long b)
		{
			((TestStatus)a).SetBytesTested(b);
		}

		/// <summary>
		/// Stream.Read may return fewer than d bytes before the end and returns 0 only at end of
		/// stream, so callers must loop on the returned count. For example, asking for 4096 bytes
		/// may yield 1000.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadStream(object a, object b, int c, int d)
		{
			return ((Stream)a).Read((byte[])b, c, d);
		}

		/// <summary>
		/// Disposal goes through the IDisposable interface, so an explicit interface implementation
		/// of Dispose is reached as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a)
		{
			((IDisposable)a).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetEntryCrc(object a)
		{
			return ((ZipEntry)a).Crc;
		}

		/// <summary>
		/// ZipEntry.Crc and Crc32.Value are both long, so a stored checksum can be compared with a
		/// computed one without truncation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetCrc32Value(object a)
		{
			return ((Crc32)a).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEntryFlags(object a)
		{
			return ((ZipEntry)a).Flags;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLocalHeaderZip64Required(object a)
		{
			return ((ZipEntry)a).LocalHeaderRequiresZip64;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteDescriptor(object a, bool b, object c)
		{
			((IEntryWriter)a).WriteDescriptor(b, (DescriptorData)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetDescriptorCrc(object a)
		{
			return ((DescriptorData)a).Crc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetDescriptorCompressedSize(object a)
		{
			return ((DescriptorData)a).CompressedSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetEntrySize(object a)
		{
			return ((ZipEntry)a).Size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetDescriptorSize(object a)
		{
			return ((DescriptorData)a).Size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetErrorCount(object a)
		{
			return ((TestStatus)a).ErrorCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetEntryOffset(object a)
		{
			return ((ZipEntry)a).Offset;
		}

		/// <summary>
		/// Returns the new absolute position, and a non-seekable stream throws
		/// NotSupportedException. For example, with SeekOrigin.Current and b = -4 at position 100,
		/// the result is 96.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long SeekStream(object a, long b, SeekOrigin c)
		{
			return ((Stream)a).Seek(b, c);
		}

		/// <summary>
		/// Unlike ReadStream, this keeps reading until the whole buffer is filled, so a stream that
		/// ends too soon raises an exception rather than leaving a partly filled buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadFullyStream(object a, object b)
		{
			StreamUtils.ReadFully((Stream)a, (byte[])b);
		}

		/// <summary>
		/// On success the extra data's read position is left at the found block's data, which
		/// ReadExtraDataLong reads from. Call this first, and read only when it returned true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FindExtraDataHeader(object a, int headerID)
		{
			return ((ZipExtraData)a).Find(headerID);
		}

		/// <summary>
		/// Reads eight little-endian bytes at the current read index and advances past them, so
		/// successive calls return successive values from the block that FindExtraDataHeader
		/// located.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long ReadExtraDataLong(object a)
		{
			return ((ZipExtraData)a).ReadLong();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEntryMethodSupported(object a)
		{
			return ((ZipEntry)a).IsCompressionMethodSupported();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEntryVersion(object a)
		{
			return ((ZipEntry)a).Version;
		}

		/// <summary>
		/// The flags select the text encoding: bit 11 (0x800), the ZIP UTF-8 flag, chooses UTF-8.
		/// Passing the same flags makes this the inverse of ConvertToByteArray.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToStringExt(int flags, object a)
		{
			return ZipConstants.ConvertToStringExt(flags, (byte[])a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEntryDirectory(object a)
		{
			return ((ZipEntry)a).IsDirectory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsValidName(object a, bool relaxed)
		{
			return ZipNameTransform.IsValidName((string)a, relaxed);
		}

		/// <summary>
		/// Two-argument format overload, so "{0} of {1}" with 3 and 10 gives "3 of 10".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatStringThree(object a, object b, object c)
		{
			return string.Format((string)a, b, c);
		}

		/// <summary>
		/// Must run on the thread that holds the lock on a, once for each matching Monitor.Enter.
		/// Otherwise SynchronizationLockException is thrown, and a null a throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExitMonitor(object a)
		{
			Monitor.Exit(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFactoryNameTransform(object a)
		{
			return ((IEntryFactory)a).NameTransform;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFactoryNameTransform(object a, object b)
		{
			((IEntryFactory)a).NameTransform = (INameTransform)b;
		}

		/// <summary>
		/// Returns the zero-based index where b was appended, which equals Count before the call.
		/// Null items and duplicates are both accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToArrayList(object a, object b)
		{
			return ((ArrayList)a).Add(b);
		}

		/// <summary>
		/// Throws ArgumentException if key b is already present and ArgumentNullException if it is
		/// null. A null value c is allowed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToHashtable(object a, object b, object c)
		{
			((Hashtable)a).Add(b, c);
		}

		/// <summary>
		/// Sorts in place with an unstable sort, so equal items may change order. A null comparer
		/// makes the list compare elements through IComparable, which every element must then
		/// implement.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SortArrayList(object a, object b)
		{
			((ArrayList)a).Sort((IComparer)b);
		}

		/// <summary>
		/// The enumerator starts before the first item, so MoveNextEnumerator must return true
		/// before GetEnumeratorCurrent is read. Changing the list during enumeration makes the next
		/// MoveNext throw InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetArrayListEnumerator(object a)
		{
			return ((ArrayList)a).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object a)
		{
			return ((IEnumerator)a).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetArrayListCount(object a)
		{
			return ((ArrayList)a).Count;
		}

		/// <summary>
		/// The index must lie in 0..Count-1, otherwise ArgumentOutOfRangeException is thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetArrayListItem(object a, int b)
		{
			return ((ArrayList)a)[b];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryInfoEntry(object a)
		{
			return ((EntryInfo)a).Entry;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryInfoOffset(object a, long b)
		{
			((EntryInfo)a).SetOffset(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextEnumerator(object a)
		{
			return ((IEnumerator)a).MoveNext();
		}

		/// <summary>
		/// Removes every key, so HashtableContainsKey returns false for all keys until entries are
		/// added again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearHashtable(object a)
		{
			((Hashtable)a).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadNextEntryList(object a)
		{
			return ((EntryList)a).ReadNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteCryptoBlock(object a, long b, long c, long d, object e)
		{
			((IEntryWriter)a).WriteEndOfCentralDirectory(b, c, d, (byte[])e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEntryListCount(object a)
		{
			return ((EntryList)a).GetCount();
		}

		/// <summary>
		/// Replaces the item in place without changing Count, and the index follows the same range
		/// rule as GetArrayListItem.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetArrayListItem(object a, int b, object c)
		{
			((ArrayList)a)[b] = c;
		}

		/// <summary>
		/// Checks a compression method value on its own, whereas IsEntryMethodSupported asks a
		/// particular entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsMethodSupported(CompressionMethod method)
		{
			return ZipEntry.IsCompressionMethodSupported(method);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MakeFileEntry2(object a, object b)
		{
			return ((IEntryFactory)a).MakeFileEntry((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryUnicodeText(object a, bool value)
		{
			((ZipEntry)a).IsUnicodeText = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryCompressionMethod(object a, CompressionMethod value)
		{
			((ZipEntry)a).CompressionMethod = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MakeFileEntryWithSource(object a, object b, object c, bool useFileSystem)
		{
			return ((IEntryFactory)a).MakeFileEntry((string)b, (string)c, useFileSystem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MakeFileEntryFromPath(object a, object b, bool useFileSystem)
		{
			return ((IEntryFactory)a).MakeFileEntry((string)b, useFileSystem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MakeDirectoryEntry2(object a, object b)
		{
			return ((IEntryFactory)a).MakeDirectoryEntry((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStreamByte(object a, byte b)
		{
			((Stream)a).WriteByte(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryInfoValue(object a)
		{
			return ((EntryInfo)a).GetValue();
		}

		/// <summary>
		/// Reading Position on a non-seekable stream throws NotSupportedException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetStreamPosition(object a)
		{
			return ((Stream)a).Position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryOffset(object a, long value)
		{
			((ZipEntry)a).Offset = value;
		}

		/// <summary>
		/// The only private helper here and the only one returning a typed struct-like value rather
		/// than object, so only ZipFile's own members can call it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static EntryRange GetEntryInfoRange(object a)
		{
			return ((EntryInfo)a).GetRange();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryCompressedSize(object a, long value)
		{
			((ZipEntry)a).CompressedSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryCrc(object a, long value)
		{
			((ZipEntry)a).Crc = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryFlags(object a, int value)
		{
			((ZipEntry)a).Flags = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryCrypted(object a, bool value)
		{
			((ZipEntry)a).IsCrypted = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ForceEntryZip64(object a)
		{
			((ZipEntry)a).ForceZip64();
		}

		/// <summary>
		/// Returns the constant written at the start of each local file header, the record that
		/// precedes every entry's data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLocalHeaderSignature()
		{
			return ZipConstants.WriteLocalHeaderSignature;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetEntryDosTime(object a)
		{
			return ((ZipEntry)a).DosTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasEntryCrc(object a)
		{
			return ((ZipEntry)a).HasCrc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryInfoOffsetA(object a, long b)
		{
			((EntryInfo)a).SetOffsetA(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryInfoOffsetB(object a, long b)
		{
			((EntryInfo)a).SetOffsetB(b);
		}

		/// <summary>
		/// Encodes a string into bytes, with bit 11 (0x800) of the flags selecting UTF-8. Use the
		/// same flags as ConvertToStringExt so the bytes decode back to the same name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToByteArray(int flags, object a)
		{
			return ZipConstants.ConvertToArray(flags, (string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryExtraData(object a)
		{
			return ((ZipEntry)a).ExtraData;
		}

		/// <summary>
		/// Starts building a new extra block. Bytes added with AddLongToExtraData accumulate until
		/// AddNewExtraEntry stores them under a header id, so the three calls must come in that
		/// order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartNewExtraEntry(object a)
		{
			((ZipExtraData)a).StartNewEntry();
		}

		/// <summary>
		/// Appends the value as eight little-endian bytes, so 1 becomes 01 00 00 00 00 00 00 00.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLongToExtraData(object a, long toAdd)
		{
			((ZipExtraData)a).AddLeLong(toAdd);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddNewExtraEntry(object a, int headerID)
		{
			((ZipExtraData)a).AddNewEntry(headerID);
		}

		/// <summary>
		/// Returns false when no block with that header id exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DeleteExtraEntry(object a, int headerID)
		{
			return ((ZipExtraData)a).Delete(headerID);
		}

		/// <summary>
		/// Returns the assembled extra-field bytes. Passing them to SetEntryExtraData is what makes
		/// edits made through ZipExtraData reach the entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtraEntryData(object a)
		{
			return ((ZipExtraData)a).GetEntryData();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryExtraData(object a, object b)
		{
			((ZipEntry)a).ExtraData = (byte[])b;
		}

		/// <summary>
		/// Writes d bytes of b starting at index c. If c + d runs past the array's end,
		/// ArgumentException is thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStreamBytes(object a, object b, int c, int d)
		{
			((Stream)a).Write((byte[])b, c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetExtraReadIndex(object a)
		{
			return ((ZipExtraData)a).CurrentReadIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEntryZip64Forced(object a)
		{
			return ((ZipEntry)a).IsZip64Forced();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCentralHeaderZip64Required(object a)
		{
			return ((ZipEntry)a).CentralHeaderRequiresZip64;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryComment(object a)
		{
			return ((ZipEntry)a).Comment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEntryExternalAttributes(object a)
		{
			return ((ZipEntry)a).ExternalFileAttributes;
		}

		/// <summary>
		/// Encoding.ASCII turns every character above 0x7F into '?', so "é" yields the single byte
		/// 63.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAsciiEncoding()
		{
			return Encoding.ASCII;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodingBytes(object a, object b)
		{
			return ((Encoding)a).GetBytes((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeArchiveStorage(object a)
		{
			((IArchiveStorage)a).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TransformFileName(object a, object b)
		{
			return ((INameTransform)a).TransformFile((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TransformDirectoryName(object a, object b)
		{
			return ((INameTransform)a).TransformDirectory((string)b);
		}

		/// <summary>
		/// Returns the smaller operand, for example MinInt(4096, 1000) is 1000.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MinInt(int a, int b)
		{
			return Math.Min(a, b);
		}

		/// <summary>
		/// Setting Position on a non-seekable stream throws NotSupportedException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStreamPosition(object a, long b)
		{
			((Stream)a).Position = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HashtableContainsKey(object a, object b)
		{
			return ((Hashtable)a).ContainsKey(b);
		}

		/// <summary>
		/// Hashtable's indexer returns null for a missing key instead of throwing, so
		/// HashtableContainsKey is needed to tell a missing key from one stored with a null value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHashtableItem(object a, object b)
		{
			return ((Hashtable)a)[b];
		}

		/// <summary>
		/// With IsStreamOwner false, closing the deflater leaves the underlying stream open for
		/// further use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDeflaterIsStreamOwner(object a, bool value)
		{
			((DeflaterOutputStream)a).IsStreamOwner = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryInfoKey(object a)
		{
			return ((EntryInfo)a).GetKey();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryInfoFilename(object a)
		{
			return ((EntryInfo)a).Filename;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDynamicSource(object a, object b, object c)
		{
			return ((IDynamicDataSource)a).GetSource((ZipEntry)b, (string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntrySize(object a, long value)
		{
			((ZipEntry)a).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddEntryInfoToFile(object a, object b)
		{
			((ZipFile)a).AddEntryInfo((EntryInfo)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindEntryInfoByEntry(object a, object b)
		{
			return ((ZipFile)a).FindEntryInfo((ZipEntry)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetEntryRangeIndex(object a, object b)
		{
			return ((IEntryWriter)a).WriteLocalHeader((ZipEntry)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetEntryInfoLength(object a)
		{
			return ((EntryInfo)a).GetLength();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static FileUpdateMode GetUpdateMode(object a)
		{
			return ((IArchiveStorage)a).UpdateMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MakeTemporaryCopy2(object a, object b)
		{
			return ((IArchiveStorage)a).MakeTemporaryCopy((Stream)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEntryRangeFlag(object a, bool b)
		{
			((IEntryWriter)a).SetStreamOwner(b);
		}

		/// <summary>
		/// Close disposes the stream, so later reads or writes on it throw ObjectDisposedException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object a)
		{
			((Stream)a).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenForDirectUpdate2(object a, object b)
		{
			return ((IArchiveStorage)a).OpenForDirectUpdate((Stream)b);
		}
	}
}
