/*
 * Declares delegate, interface and enum shapes for the framework's common, parser and system
 * layers, with no behaviour.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace RaldaZa.Framework.Common
{
	/// <summary>
	/// R, the result type, comes first here, ahead of the argument types, unlike Func&lt;T,
	/// TResult&gt;.
	/// </summary>
	public delegate R Function<R>();
	public delegate R Function<R, T>(T t);
	public delegate R Function<R, T, U>(T t, U u);

	/// <summary>
	/// Because it extends ISerializable, implementers must still supply GetObjectData as well as
	/// both Finish methods.
	/// </summary>
	public interface IDeferredSerializable : ISerializable
	{
		void FinishSerialization(Stream output, DeferredFormatter context);
		void FinishDeserialization(Stream input, DeferredFormatter context);
	}

	public interface IDisposedEvent
	{
		event EventHandler Disposed;
	}

	public delegate void IOEventHandler(object sender, IOEventArgs e);

	public enum IOOperationType
	{
		Read = 0,
		Write = 1,
	}

	/// <summary>
	/// The interface does not say what Get returns for a key that was never Set; each implementer
	/// decides.
	/// </summary>
	public interface ISimpleCollection<K, V>
	{
		V Get(K key);
		void Set(K key, V value);
	}

	/// <summary>
	/// These are the void counterparts of Function, taking zero to four arguments.
	/// </summary>
	public delegate void Procedure();
	public delegate void Procedure<T>(T t);
	public delegate void Procedure<T, U>(T t, U u);
	public delegate void Procedure<T, U, V>(T t, U u, V v);
	public delegate void Procedure<T, U, V, W>(T t, U u, V v, W w);

	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
}

namespace RaldaZa.Framework.Common.Parsers
{
	public delegate double MQFunctionHandler(MQParameters parameters);
}

namespace RaldaZa.Framework.Common.SystemLayer
{
	public enum ExecutePrivilege
	{
		AsInvokerOrAsManifest = 0,
		RequireAdmin = 1,
		RequireNonAdminIfPossible = 2,
	}

	public enum ExecuteWaitType
	{
		ReturnImmediately = 0,
		WaitForExit = 1,
		RelaunchPdnOnExit = 2,
	}

	/// <summary>
	/// All is Cpu | IO (1 | 2 = 3), and None is 0.
	/// </summary>
	[Flags]
	public enum ThreadBackgroundFlags
	{
		None = 0,
		Cpu = 1,
		IO = 2,
		All = 3,
	}
}
