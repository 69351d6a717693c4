/*
 * Wraps one XML item element of a report. The element constructor reads a name, a file name, a
 * checked flag and a views string from attributes and keeps the element. The name constructor
 * creates a new element holding the name and a file name built from it. Setters change only
 * fields, never the element.
 */
namespace RaldaZa.QD2013.Report.FastReport1
{
    using RaldaZa.Framework.Extension;
    using System;
    using System.Xml.Linq;

    public class ReportItem
    {
        private bool @checked;
        private string fileName;
        private string name;
        private XElement relatedElement;
        private string views;

        public ReportItem(XElement xElement)
        {
            // A null element leaves every field at its default: null strings, a false Checked and
            // a null RelatedElement.
            if (xElement != null)
            {
                // If the name or file-name attribute is missing, .Value throws and the catch skips
                // the rest. Because RelatedElement is assigned last, it stays null on any failure.
                try
                {
                    this.Name = (string) xElement.Attribute("MCCBRLEDEBUPDVILUNX").Value;
                    this.FileName = (string) xElement.Attribute("LEMBER@OPYLILUNX").Value;
                    XAttribute obj2 = xElement.Attribute("DGBNJDETOIPME");
                    // An absent checked attribute becomes an empty string before parsing, so
                    // ToParseBool is never given null.
                    this.Checked = StringExtension.ToParseBool(((obj2 == null) ? null : ((string) obj2.Value)) ?? "");
                    this.Views = XElementExtensions.AttribAsString(xElement, "DHJMCIONGAQML");
                    this.RelatedElement = xElement;
                }
                catch
                {
                }
            }
        }

        public ReportItem(string name)
        {
            XElement element = new XElement("DNQOKJBOUCRBJJIBIC");
            this.Name = name;
            // The file name is the name plus a fixed suffix, and the same value is written to the
            // element. Checked and Views are not set.
            this.FileName = name + "GCRGMBFHRKMCHT";
            this.RelatedElement = element;
            element.SetAttributeValue("MCCBRLEDEBUPDVILUNX", name);
            element.SetAttributeValue("LEMBER@OPYLILUNX", name + "GCRGMBFHRKMCHT");
        }

        public bool Checked
        {
            get
            {
                return this.@checked;
            }
            set
            {
                this.@checked = value;
            }
        }

        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                this.fileName = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public XElement RelatedElement
        {
            get
            {
                return this.relatedElement;
            }
            set
            {
                this.relatedElement = value;
            }
        }

        public string Views
        {
            get
            {
                return this.views;
            }
            set
            {
                this.views = value;
            }
        }
    }
}
