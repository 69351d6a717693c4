using System;
using System.IO;
using System.Security.Cryptography;
using RaldaZa.QD2013;

namespace CipherStreams
{
	internal partial class CipherReadStream : CryptoStream
	{
		// Decrypted bytes that a Read had no room for, handed out by the next Read: held from
		// heldStart to heldEnd. heldIsLast marks those of the final block, whose tag check has run.
		private byte[] held;
		private int heldStart;
		private int heldEnd;
		private bool heldIsLast;

		/// <summary>
		/// Decrypts in 16-byte blocks while keeping the final 10 bytes back as the trailing tag,
		/// which is compared instead of decrypted.
		/// </summary>
		public override int Read(byte[] a, int b, int c)
		{
			int total = 0;
			while (total < c)
			{
				// Bytes held from an earlier Read go out first; after the final block's, the read
				// ends as it did after the tag check.
				if (heldStart < heldEnd)
				{
					int fromHeld = Math.Min(heldEnd - heldStart, c - total);
					Array.Copy(held, heldStart, a, b, fromHeld);
					heldStart += fromHeld;
					total += fromHeld;
					b += fromHeld;
					if (heldIsLast && heldStart == heldEnd)
					{
						return total;
					}
					continue;
				}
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
						total += TransformInto(NoZoRm1hip, last, a, b, c - total);
						heldIsLast = true;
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
				// Here output advances by the bytes written per block, at most 16 and no more
				// than c leaves room for; the short final block writes at the current b too.
				int given = TransformInto(NoZoRm1hip, 16, a, b, c - total);
				total += given;
				b += given;
				NoZoRm1hip += 16;
			}
			return total;
		}

		/// <summary>
		/// Decrypts length bytes into buffer when room allows; otherwise into held, of which room
		/// bytes are copied to buffer and the rest wait for the next Read. The transform is given
		/// the same runs either way. Returns the bytes written to buffer.
		/// </summary>
		private int TransformInto(int start, int length, byte[] buffer, int offset, int room)
		{
			if (length <= room)
			{
				TransformBlock(o0BoLLYBnZ, gJ0odtgUL2, start, length, buffer, offset);
				return length;
			}
			if (held == null)
			{
				held = new byte[XgVoBaiOAF];
			}
			TransformBlock(o0BoLLYBnZ, gJ0odtgUL2, start, length, held, 0);
			Array.Copy(held, 0, buffer, offset, room);
			heldStart = room;
			heldEnd = length;
			return room;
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
