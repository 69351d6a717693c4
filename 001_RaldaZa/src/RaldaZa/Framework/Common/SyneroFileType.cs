namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// Base of the project file kinds (ShZjgcFileType, YgZjgcFileType).
    /// </summary>
    public class SyneroFileType
    {
    }
}
