/*
 * Reads from source stream PnQidtynxA through a block transform, emitting 16 bytes per pass, and
 * checks a 10-byte trailer once the source ends. Read keeps unconsumed bytes of buffer lWPiyqoI1m
 * between VGTil9cAro and s3kiHjLWp3 and tops them up to Gdeir8BaC6 before each pass. A shorter
 * fill means the source is exhausted: all but the last 10 bytes are transformed, and those 10 must
 * match the start of what FinishTransform returns, or an exception is thrown.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace CryptoBlockStreams
{
	internal partial class TransformReadStream : CryptoStream
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int Read(byte[] array, int offset, int count)
		{
			int total = 0;
			while (total < count)
			{
				int available = s3kiHjLWp3 - VGTil9cAro;
				// wanted is how many more bytes would bring the held bytes up to Gdeir8BaC6.
				int wanted = Gdeir8BaC6 - available;
				byte[] data = (byte[])lWPiyqoI1m;
				// When the buffer tail cannot take wanted bytes, the unconsumed bytes move to the
				// front: start 20 and end 50 copy 30 bytes to positions 0 to 29, leaving start 0
				// and end 30.
				if (data.Length - s3kiHjLWp3 < wanted)
				{
					int target = 0;
					for (int source = VGTil9cAro; source < s3kiHjLWp3; source++)
					{
						data[target] = data[source];
						target++;
					}
					s3kiHjLWp3 -= VGTil9cAro;
					VGTil9cAro = 0;
				}
				// Stream.Read may return fewer bytes than asked for, and returns 0 at the end of
				// the stream, so reading repeats until the bytes arrive or the source ends.
				int read;
				do
				{
					read = ReadFromStream(PnQidtynxA, lWPiyqoI1m, s3kiHjLWp3, wanted);
					s3kiHjLWp3 += read;
					wanted -= read;
				}
				while (read > 0 && wanted > 0);
				available = s3kiHjLWp3 - VGTil9cAro;
				// Fewer than Gdeir8BaC6 bytes after reading means the source returned 0, so this
				// pass finishes the stream.
				if (available < Gdeir8BaC6)
				{
					if (available > 10)
					{
						// With 37 bytes left, 27 are transformed and 10 kept for the check; with
						// exactly 10, nothing is transformed before the check.
						int length = available - 10;
						TransformBlockOf(y75iD57UIn, lWPiyqoI1m, VGTil9cAro, length, array, offset);
						total += length;
						VGTil9cAro += length;
					}
					else if (available < 10)
					{
						throw new Exception(VkdE8I0y8OVNWjolp0Y.StringLookup.jqHaF7P1wga(31124));
					}
					byte[] tag = (byte[])FinishTransform(y75iD57UIn);
					for (int index = 0; index < 10; index++)
					{
						if (tag[index] != data[VGTil9cAro + index])
							throw new Exception(VkdE8I0y8OVNWjolp0Y.StringLookup.jqHaF7P1wga(31190));
					}
					return total;
				}
				// offset advances only here, because the end path returns straight after its
				// write.
				TransformBlockOf(y75iD57UIn, lWPiyqoI1m, VGTil9cAro, 16, array, offset);
				total += 16;
				offset += 16;
				VGTil9cAro += 16;
			}
			return total;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PrepareStub() { cqHDWgqn8pGuctUG9IL.RuntimeBootstrap.APlYt1ZzXbpgg(); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue() { return true; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse() { return false; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadFromStream(object a, object b, int c, int d) { return ((Stream)a).Read((byte[])b, c, d); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int TransformBlockOf(object a, object b, int c, int d, object e, int f) { return ((ISoC9ESpon3BhFLI7fp.IBlockTransform)a).TransformBlock((byte[])b, c, d, (byte[])e, f); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FinishTransform(object a) { return ((ISoC9ESpon3BhFLI7fp.IBlockTransform)a).dRjiPJn4Gs(); }
	}
}
