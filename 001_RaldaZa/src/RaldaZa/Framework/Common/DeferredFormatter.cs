namespace RaldaZa.Framework.Common
{
	/// <summary>
	/// Context handed to IDeferredSerializable when it finishes writing or reading its deferred data.
	/// </summary>
	public sealed class DeferredFormatter
	{
	}
}
