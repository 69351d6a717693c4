namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// Sealed subclass that adds no members; its type alone distinguishes this file type from other
    /// SyneroFileType kinds.
    /// </summary>
    public sealed class YgZjgcFileType : SyneroFileType
    {
    }
}
