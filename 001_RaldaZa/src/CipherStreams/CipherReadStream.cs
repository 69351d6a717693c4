using System;
using System.IO;
using System.Security.Cryptography;
using RaldaZa.QD2013;

namespace CipherStreams
{
	internal partial class CipherReadStream : CryptoStream
	{
		/// <summary>
		/// Decrypts in 16-byte blocks while keeping the final 10 bytes back as the trailing tag,
		/// which is compared instead of decrypted.
		/// </summary>
		public override int Read(byte[] a, int b, int c)
		{
			int total = 0;
			while (total < c)
			{
				int available = R0Hom9iSsd - NoZoRm1hip;
				int needed = XgVoBaiOAF - available;
				// Compacts unread bytes to the buffer start when the tail has too little room for
				// the next fill.
				if (((Array)gJ0odtgUL2).Length - R0Hom9iSsd < needed)
				{
					int target = 0;
					for (int source = NoZoRm1hip; source < R0Hom9iSsd; source++)
					{
						((byte[])gJ0odtgUL2)[target] = ((byte[])gJ0odtgUL2)[source];
						target++;
					}
					R0Hom9iSsd -= NoZoRm1hip;
					NoZoRm1hip = 0;
				}
				// Requests just enough bytes to hold one block plus the 10-byte tag.
				// One Read may return fewer bytes than asked, so reading repeats until the bytes
				// arrive or the source ends.
				int read;
				do
				{
					read = ReadFromStream(oyUoOxOmTa, gJ0odtgUL2, R0Hom9iSsd, needed);
					R0Hom9iSsd += read;
					needed -= read;
				}
				while (read > 0 && needed > 0);
				available = R0Hom9iSsd - NoZoRm1hip;
				// Fewer bytes than a full block plus tag means the stream is ending; what remains
				// is a short final block followed by the tag.
				if (available < XgVoBaiOAF)
				{
					// Exactly 10 left means no final data, only the tag; e.g. 14 left decrypts 4
					// bytes and checks the last 10.
					if (available > 10)
					{
						int last = available - 10;
						TransformBlock(o0BoLLYBnZ, gJ0odtgUL2, NoZoRm1hip, last, a, b);
						total += last;
						NoZoRm1hip += last;
					}
					else if (available < 10)
					{
						throw new Exception(MessageTable.v3D8OsjXb79(22046));
					}
					byte[] mac = (byte[])GetMac(o0BoLLYBnZ);
					// Any mismatching tag byte rejects the whole stream, even after data was
					// already returned.
					for (int index = 0; index < 10; index++)
					{
						if (mac[index] != ((byte[])gJ0odtgUL2)[NoZoRm1hip + index])
						{
							throw new Exception(MessageTable.v3D8OsjXb79(22112));
						}
					}
					return total;
				}
				// Here output advances by 16 per block, but the short final block writes at the
				// current b too.
				TransformBlock(o0BoLLYBnZ, gJ0odtgUL2, NoZoRm1hip, 16, a, b);
				total += 16;
				b += 16;
				NoZoRm1hip += 16;
			}
			return total;
		}

		public override void Write(byte[] a, int b, int c)
		{
			throw new NotSupportedException();
		}

		internal static int ReadFromStream(object stream, object buffer, int offset, int count)
		{
			return ((Stream)stream).Read((byte[])buffer, offset, count);
		}

		internal static int TransformBlock(object transform, object input, int inputOffset, int inputCount, object output, int outputOffset)
		{
			return ((CipherTransform)transform).TransformBlock((byte[])input, inputOffset, inputCount, (byte[])output, outputOffset);
		}

		internal static object GetMac(object transform)
		{
			return ((CipherTransform)transform).HpgoEqvsmx();
		}
	}
}
