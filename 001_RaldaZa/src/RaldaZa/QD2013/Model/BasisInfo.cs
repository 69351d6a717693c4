/*
 * A serializable Element subclass holding a pair of name strings, GuidName and DisplayName, which
 * Clear resets to null together.
 */
using System;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model
{
    [Serializable]
    public class BasisInfo : Element
    {
        string guidName;
        string displayName;

        public BasisInfo()
            : base()
        {
        }

        public string GuidName {
            get { return guidName; }
            set { guidName = value; }
        }
        public string DisplayName {
            get { return displayName; }
            set { displayName = value; }
        }

        /// <summary>
        /// Goes through the property setters, so both names end up null.
        /// </summary>
        public void Clear()
        {
            GuidName = null;
            DisplayName = null;
        }
    }
}
