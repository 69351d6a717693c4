/*
 * Holds one IAnalyzeString given at construction and forwards every GetAnalyzeString call to it
 * unchanged, so the analysis changes with the implementation passed in.
 */
using RaldaZa.QD2013.Data.Resources.DAL;



namespace RaldaZa.QD2013.Data.Resources.ComposeResource
{
    //Strategy
    public class AnalyzeStringContext
    {
        private IAnalyzeString analyzer;

        public AnalyzeStringContext(IAnalyzeString context)
        {
            analyzer = context;

        }

        public string GetAnalyzeString(string str,string key)
        {


            return analyzer.GetAnalyzeString(str, key);
        }
    }
}
