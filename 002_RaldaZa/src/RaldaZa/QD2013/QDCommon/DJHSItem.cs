/*
 * Mutable data classes: DJHSItem holds two parallel sets of three strings, Except, FindSubStr and
 * ReplaceStr, plus an optional DJHSInputItem carrying a hint and default value.
 */
namespace RaldaZa.QD2013.QDCommon
{
    public class DJHSItem
    {
        public DJHSItem()
        {

        }

        public string BH1 { get; set; }

        public string MC1 { get; set; }

        public string L1 { get; set; }

        public string BH2 { get; set; }

        public string MC2 { get; set; }

        public string L2 { get; set; }

        public string Except { get; set; }

        public string FindSubStr { get; set; }

        public string ReplaceStr { get; set; }

        /// <summary>
        /// Stays null unless a caller assigns it; nothing here creates one.
        /// </summary>
        public DJHSInputItem InputItem { get; set; }
    }

   
    public class DJHSInputItem
    {
        public DJHSInputItem()
        {

        }

        public string Hint { get; set; }

        public string DefVal { get; set; }
    }
}
