/*
 * Holds one row of text values with no logic of its own: every property is an auto-implemented
 * string that stays null until a caller sets it.
 */
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Helps
{
    public class CheckRelationItem
    {
        public string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// The Ss-prefixed properties and the unprefixed ones from Bh onward form two parallel sets
        /// with the same suffixes, so one instance carries both value groups side by side.
        /// </summary>
        public string SsBh
        {
            get;
            set;
        }

        public string SsMc
        {
            get;
            set;
        }

        public string SsDw
        {
            get;
            set;
        }

        public string SsSl
        {
            get;
            set;
        }

        public string SsDj
        {
            get;
            set;
        }

        public string SsHj
        {
            get;
            set;
        }

        /// <summary>
        /// Second set, mirroring SsBh through SsHj one for one.
        /// </summary>
        public string Bh
        {
            get;
            set;
        }

        public string Mc
        {
            get;
            set;
        }

        public string Dw
        {
            get;
            set;
        }

        public string Sl
        {
            get;
            set;
        }

        public string Dj
        {
            get;
            set;
        }

        public string Hj
        {
            get;
            set;
        }

        /// <summary>
        /// Belongs to neither set, and nothing here links it to them.
        /// </summary>
        public string QdRelationBz
        {
            get;
            set;
        }
    }
}
