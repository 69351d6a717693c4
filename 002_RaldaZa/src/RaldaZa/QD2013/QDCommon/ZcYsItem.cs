/*
 * Builds up to three ZcYsQd slots from the ZcYsQd children of an XML element, choosing the slot by
 * each child's Type attribute. The merge methods then fold those slots into lists the caller owns,
 * matching entries by BH and changing the lists in place.
 */
using RaldaZa.Framework.Extension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    public class ZcYsItem
    {
        public ZcYsItem(XElement element)
        {

            if (element == null) return;
            // A later child with the same Type overwrites the earlier slot, and an element with no
            // such children leaves all three slots null.
            foreach(var x in element.Elements("ZcYsQd"))
            {
                var type = x.AttribAsString("Type");
                if(type == "R")
                {
                    RyQd = new ZcYsQd(x.Element("Qd"));
                }else if(type == "C")
                {
                    QyQd = new ZcYsQd(x.Element("Qd"));
                }else
                {
                    // Any Type value other than R or C lands here.
                    CyQd = new ZcYsQd(x.Element("Qd"));
                }

            }
        }


        public void MergeZcYsQd(List<ZcYsQd> zcYsQds)
        {
            Action<ZcYsQd> a = x =>
            {
                if (x == null) return;
                // Matching is by BH only, so slots sharing a BH fold into one list entry: the
                // first is added as a copy, the next merges into it.
                ZcYsQd qd = zcYsQds.FirstOrDefault(y => y.BH == x.BH);
                if(qd == null)
                {
                    zcYsQds.Add(x.Copy() as ZcYsQd);
                }else
                {
                    qd.MergeZcYsDe(x.Des);
                }
            };
            a(RyQd);
            a(QyQd);
            a(CyQd);

        }

        public void MergeZcYsDe(List<ZcYsDe> zcYsQds)
        {
            Action<ZcYsQd> a = qd =>
            {
                if (qd == null) return;
                foreach (var x in qd.Des)
                {
                    ZcYsDe de = zcYsQds.FirstOrDefault(y => y.BH == x.BH);
                    // For example, an existing entry with Sl 2 and an incoming one with Sl 3
                    // leaves Sl at 5.
                    if (de != null)
                        de.Sl += x.Sl;
                    else
                        zcYsQds.Add(x.Copy() as ZcYsDe);
                }
            };
            a(RyQd);
            a(QyQd);
            a(CyQd);

        }



        public  ZcYsQd RyQd { get; set; }
        public  ZcYsQd QyQd { get; set; }
        public  ZcYsQd CyQd { get; set; }

        public void ClearSl()
        {

            if (RyQd != null)
            {
                RyQd.ClearSl();
            }
            if (QyQd != null)
            {
                QyQd.ClearSl();
            }
            if (CyQd != null)
            {
                CyQd.ClearSl();
            }

        }



    }
}
