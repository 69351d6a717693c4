/*
 * Contract to turn a string into an analyzed string, driven by a key.
 */
namespace RaldaZa.QD2013.Data.Resources.DAL
{
    public interface IAnalyzeString
    {
        string GetAnalyzeString(string str, string key);
    }
}
