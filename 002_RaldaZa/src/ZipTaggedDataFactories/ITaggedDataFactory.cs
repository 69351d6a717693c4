	
namespace ZipTaggedDataFactories
{
	/// <summary>
	/// Creates tagged data for a handler ID.
	/// </summary>
	internal interface ITaggedDataFactory
	{
		/// <summary>
		/// Find a <see cref="ICSharpCode.SharpZipLib.Zip.ITaggedData">TaggedData</see> handler for the handler ID given.
		/// </summary>
		/// <param name="p0">The handler ID sought.</param>
		/// <param name="p1">The data for the tagged data value.</param>
		/// <param name="p2">The starting offset in the data value.</param>
		/// <param name="p3">The length in the data value.</param>
		/// <returns>The tagged data.</returns>
		ICSharpCode.SharpZipLib.Zip.ITaggedData CreateTaggedData(short p0, byte[] p1, int p2, int p3);
	}
}
