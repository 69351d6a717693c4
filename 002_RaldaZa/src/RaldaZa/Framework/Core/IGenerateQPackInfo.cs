/*
 * Contract for a type that produces a header text through GetHeaderInfo.
 */
namespace RaldaZa.Framework.Core
{
    public interface IGenerateQPackInfo
    {
        string GetHeaderInfo();
    }
}
