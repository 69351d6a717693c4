/*
 * Holds one unit-conversion entry made of a subject, a coefficient, a match string, a Bl string
 * and an NR string. Values are set either through the properties or read from an XML element's
 * attributes by the second constructor. The parameterless constructor sets the element name to
 * "GljXs".
 */
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Model.换算
{
    /// <summary>
    /// 单位换算自身节点置
    /// </summary>
	public partial class GljXsItem : Element
    {
        private string proName;
        /// <summary>
        /// Backing field for Xs. It stays 0 after the parameterless constructor and is set to 1
        /// when read from XML.
        /// </summary>
        private decimal mxs;
        private string mMatch;
        private string mNR;
        private string mbl;
        public string Subject
        {
            get
            {
                return this.proName;
            }
            set
            {
                this.proName = value;
            }
        }
        public decimal Xs
        {
            get
            {
                return this.mxs;
            }
            set
            {
                this.mxs = value;
            }
        }
        public string Match
        {
            get
            {
                return this.mMatch;
            }
            set
            {
                this.mMatch = value;
            }
        }
        public string NR
        {
            get
            {
                return this.mNR;
            }
            set
            {
                this.mNR = value;
            }
        }
        public string Bl
        {
            get
            {
                return this.mbl;
            }
            set
            {
                this.mbl = value;
            }
        }
        public GljXsItem()
        {
            base.ElementName = "GljXs";
        }
        /// <summary>
        /// Reads the Subject, Match and Bl attributes, in that order. If one is missing, its .Value
        /// throws and the empty catch discards the error, so fields after it keep their defaults.
        /// For example, with no Match attribute, Subject is set and Xs is 1, but Match, Bl and NR
        /// stay null. A null element leaves every field at its default.
        /// </summary>
        public GljXsItem(XElement e)
        {
            if (e != null)
            {
                try
                {
                    this.Subject = e.Attribute("Subject").Value;
                    // Xs is not read from the element, so it is always 1 here.
                    this.Xs = 1m;
                    this.Match = e.Attribute("Match").Value;
                    this.Bl = e.Attribute("Bl").Value;
                    // NR starts as an empty string so an element without an NR attribute still
                    // gives a non-null value.
                    this.NR = "";
                    if (e.Attribute("NR") != null)
                    {
                        this.NR = e.Attribute("NR").Value;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
