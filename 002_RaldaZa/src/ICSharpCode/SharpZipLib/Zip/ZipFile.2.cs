/*
 * Declares part of a read-only, seekable stream wrapper nested in ZipFile, along with static
 * helpers that cast an object argument to Stream or pass a lock object to Monitor. It also
 * declares a delegate type for key-request handlers. CanTimeout defers to the wrapped baseStream
 * through one of those helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace ICSharpCode.SharpZipLib.Zip
{
	public partial class ZipFile : IEnumerable, IDisposable
	{
		private partial class WrapperStream : Stream
		{
			/// <summary>
			/// Writing is not supported, so callers that check CanWrite must not write through this
			/// wrapper.
			/// </summary>
			public override bool CanWrite
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return false;
				}
			}

			/// <summary>
			/// Reports seeking as supported, whatever the wrapped stream itself reports.
			/// </summary>
			public override bool CanSeek
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return true;
				}
			}

			public override bool CanRead
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return true;
				}
			}

			public override bool CanTimeout
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return GetCanTimeout(baseStream);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized()
			{
				Debugging.Bootstrapper.EBOjMW6zKNpmd();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysTrue()
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysFalse()
			{
				return false;
			}

			/// <summary>
			/// Each helper casts its object argument, so passing anything that is not a Stream (or
			/// a byte array for the buffer) throws InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static long SeekWrapped(object stream, long offset, SeekOrigin origin)
			{
				return ((Stream)stream).Seek(offset, origin);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ReadByteFrom(object stream)
			{
				return ((Stream)stream).ReadByte();
			}

			/// <summary>
			/// Only the thread that currently holds the lock on lockObject may call this; otherwise
			/// Monitor.Exit throws SynchronizationLockException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ExitLock(object lockObject)
			{
				Monitor.Exit(lockObject);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ReadFrom(object stream, object buffer, int offset, int count)
			{
				return ((Stream)stream).Read((byte[])buffer, offset, count);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool GetCanTimeout(object stream)
			{
				return ((Stream)stream).CanTimeout;
			}
		}

		public delegate void KeysRequiredEventHandler(object sender, KeysRequiredEventArgs e);
	}
}
