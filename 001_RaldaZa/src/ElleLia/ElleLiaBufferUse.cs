using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Text;
using global::System.Threading.Tasks;

namespace ElleLia
{
	/// <summary>
	/// Borrows a pooled buffer at construction; dispose once to hand it back.
	/// </summary>
	public class ElleLiaBufferUse : IDisposable
	{
		public ElleLiaBufferUse()
		{
			Buffer = ElleLiaMgr.AllocBuffer();
		}

		public byte[] Buffer;

		public void Dispose()
		{
			// Null check plus clearing makes repeat Dispose calls harmless.
			if (Buffer != null)
			{
				ElleLiaMgr.FreeBuffer(Buffer);
			}
			Buffer = null;
		}
	}

}//ElleLia
