/*
 * Reads each "Lc" child element of an XML config into a list of LkLcInfo entries, each pairing a
 * Range text with a double Xs value. Each entry also supplies one line of text for display.
 */
using System;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon.Configs
{
    public class LkLcConfigHelper : XmlConfigHelper<LkLcInfo>
    {       
        /// <summary>
        /// The Load(XElement) override appends to Items, so the list is created before Load(path)
        /// is called.
        /// </summary>
        public LkLcConfigHelper(string path) { Items = new System.Collections.Generic.List<LkLcInfo>(); Load(path); }

        public override void Load(XElement element)
        {

            if (element == null)
                return;

            foreach (var ele in element.Elements("Lc"))
            {             
                
                var item = new LkLcInfo();               
                item.Range = ele.AttribAsString("Range");
                item.Xs = ele.AttribAs<double>("Xs",0);
                Items.Add(item);

            }


        }

    }




    public class LkLcInfo
    {

        public string Range { get; set; }
        public double Xs { get; set; }

        public string DisPalyMember
        {
            get
            {
                // For example, Range "A-B" and Xs 1.5 give "A-B    1.5", with four spaces between
                // them.
                return string.Format("{0}    {1}",Range,Xs);
            }

        }

    }
}
