/*
 * Turns the SUBPART_FLD children of an XML element into XmItem entries of an XmList. Elements
 * whose Type attribute is "土建" are set aside in collectedItems and get no item. magrWV66LOT passes
 * each child through CollectTypedItem and fills a new item from the attributes of each child that
 * is not set aside. It marks the item as a BD item, copies the values into BdValues when
 * copyBdValues is set, and passes the item's Children to qbkrW9qhk5c. collectedItems must already
 * exist when CollectTypedItem runs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.FileType;


namespace l7llKUPrU8CrTWByRs8
{
    internal partial class xpactdPZlcuEa5TwJlk : FjDzTranf, IFjDzTranf
    {
        public  object nlSrWMBUtrj;
        private object ownerData;
        private List<XElement> collectedItems;
        private int rowIndex;
        private int rowCount;
        private bool isInitialized;
        private bool copyBdValues;
        private int levelValue;

        private bool IsBlank()
        {
            // True only when nlSrWMBUtrj holds a string equal to "空白"; null or a non-string value
            // gives false, because the as cast yields null.
            return !string.IsNullOrEmpty(nlSrWMBUtrj as string) && (nlSrWMBUtrj as string) == "空白";
        }

        /// <summary>
        /// "热力" and "弱电" share "blkhot", and "专业" maps to "空白". Any other input, null included,
        /// returns String.Empty.
        /// </summary>
        private string GetBlockName(string a)
        {
            String b = default;
            b=String.Empty;
            switch (a)
            {
                case "专业":
                    b="空白";
                    break;
                case "电气":
                    b="blkElect";
                    break;
                case "给排水":
                    b="blkPlumb";
                    break;
                case "热力":
                case "弱电":
                    b="blkhot";
                    break;
                case "土建":
                    b="blkTrans";
                    break;
                case "火警":
                    b="blkFire";
                    break;
                case "消防":
                    b="blkXF";
                    break;
            }
            return b;
        }

        /// <summary>
        /// Returns the first SC_Item child whose CODES attribute equals b, or null if none matches;
        /// an SC_Item without CODES throws at .Value.
        /// </summary>
        private XElement FindItemByCode(XElement a, string b)
        {
            foreach (XElement xElement in a.Elements("SC_Item"))
            {
                if (xElement.Attribute("CODES").Value==b)
                {
                    return xElement;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false to tell callers the element still needs processing; a missing Type
        /// attribute throws.
        /// </summary>
        private bool CollectTypedItem(XElement a)
        {
            bool b=default;
            if(a.Attribute("Type").Value!="土建")
            {
                b=false;
                return b;
            }
            collectedItems.Add(a);
            b=true;
            return b;
        }

        /// <summary>
        /// Stops at the first element of another Type, but the "土建" elements before it have already
        /// been added to collectedItems. Example: types 土建, 土建, 电气 add two elements and return
        /// true, while no children returns false.
        /// </summary>
        private bool HasUncollectedItem(XElement a)
        {
            bool b=default;
            b = false;
            foreach (XElement a2 in a.Elements("SUBPART_FLD"))
            {
                if (!this.CollectTypedItem(a2))
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        public void magrWV66LOT(XElement a,XElement b,XmList c)
        {

            String d;
            XElement h;
            d=string.Empty;
            // A null parent adds nothing to c.
            if(b==null)
            {
                return;
            }
            foreach (XElement xElement in b.Elements("SUBPART_FLD"))
            {
                if (this.CollectTypedItem(xElement))
                {
                    continue;
                }
                XmItem xmItem = c.NewItem();
                xmItem.Code=xElement.Attribute("CODES").Value;
                xmItem.XmName=(string)xElement.Attribute("NAMES");
                // A missing CODES or Des1 attribute throws at .Value, while a missing NAMES
                // becomes null through the cast.
                xmItem.Unit=xElement.Attribute("Des1").Value;
                xmItem.MkCost=xElement.AttribAs<double>("MK_Cost",0);
                xmItem.MkVolume=xElement.AttribAs<double>("MK_YLZJ",0);
                xmItem.Volume=xElement.AttribAs<double>("VolSum",0);
                xmItem.ZjfsType=string.Format("{0}", XmZjfs.HjFs);
                // IsBDCol is read only when NAMES is non-empty; otherwise FjIszd is false.
                xmItem.FjIszd=!string.IsNullOrEmpty((string)xElement.Attribute("NAMES")) ? xElement.AttribAs<bool>("IsBDCol",false) : false;
                d=(string)xElement.Attribute("BDType");
                xmItem.ExtInfo.IsBdItem=true;

                // remark1 holds BDType with all spaces removed, so "A 1" becomes "A1", and BDFlag
                // is stored as an empty-string marker.
                if (!string.IsNullOrEmpty(d))
                {
                    xmItem.ExtInfo.remark1=d.Replace(" ", "");
                    xmItem.ExtInfo.Properties["BDFlag"]="";
                }
                // FIELD_PROPERTY is read from the parent b, so every item built in one call gets
                // the same FieldName when that element exists.
                h=b.Element("FIELD_PROPERTY");
                if (h != null)
                {
                    xmItem.FieldName=(string)h.Attribute("NAMES");
                }
                if (copyBdValues)
                {
                    xmItem.BdValues.MkVolume=xElement.AttribAs<double>("MK_YLZJ",0);
                    xmItem.BdValues.MkCost=xElement.AttribAs<double>("MK_Cost",0);
                    xmItem.BdValues.Volume=xElement.AttribAs<double>("VolSum",0);
                }
                qbkrW9qhk5c(a, xElement,xmItem.Children);

            }
            return;
        }


        
    }
}
