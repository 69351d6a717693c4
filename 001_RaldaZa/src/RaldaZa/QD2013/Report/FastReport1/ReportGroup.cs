/*
 * Wraps one XML group element of a report tree. The element constructor reads a name and two
 * optional boolean flags from attributes and keeps the element in RelatedElement. The name
 * constructor builds a new element with the name written and the expanded attribute set to true.
 * Groups and Items start as empty lists for callers to fill with child groups and items. Setters
 * only change fields and never write back to RelatedElement.
 */
namespace RaldaZa.QD2013.Report.FastReport1
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class ReportGroup
    {
        private bool active;
        private List<ReportGroup> groups;
        private bool expanded;
        private List<ReportItem> items;
        private string name;
        private XElement relatedElement;

        public ReportGroup(XElement xElement)
        {
            // With a null element nothing is assigned, so Name, RelatedElement, Groups and Items
            // all stay null.
            if (xElement != null)
            {
                // A missing name attribute, or a flag value that bool.Parse rejects such as "yes",
                // throws here. The catch swallows it and skips the later assignments, including
                // RelatedElement.
                try
                {
                    this.Name = (string) xElement.Attribute("MCCBRLEDEBUPDVILUNX").Value;
                    // When a flag attribute is absent, the flag keeps its default of false.
                    if (xElement.Attribute("ACTIVE_ATTRIBUTE") != null)
                    {
                        this.Active = bool.Parse((string) xElement.Attribute("ACTIVE_ATTRIBUTE").Value);
                    }
                    if (xElement.Attribute("LEMBER@HIPBCGIPS07") != null)
                    {
                        this.Expanded = bool.Parse((string) xElement.Attribute("LEMBER@HIPBCGIPS07").Value);
                    }
                    this.RelatedElement = xElement;
                }
                catch
                {
                }
                // These run after the try, so a partly read element still gets empty child lists.
                this.Groups = new List<ReportGroup>();
                this.Items = new List<ReportItem>();
            }
        }

        public ReportGroup(string name)
        {
            XElement element = new XElement("DNQOKJBOUCRBJJIBIC");
            this.Name = name;
            this.RelatedElement = element;
            element.SetAttributeValue("MCCBRLEDEBUPDVILUNX", name);
            element.SetAttributeValue("LEMBER@HIPBCGIPS07", true);
            this.Groups = new List<ReportGroup>();
            this.Items = new List<ReportItem>();
        }

        public bool Active
        {
            get
            {
                return this.active;
            }
            set
            {
                this.active = value;
            }
        }

        public bool Expanded
        {
            get
            {
                return this.expanded;
            }
            set
            {
                this.expanded = value;
            }
        }

        public List<ReportGroup> Groups
        {
            get
            {
                return this.groups;
            }
            set
            {
                this.groups = value;
            }
        }

        public List<ReportItem> Items
        {
            get
            {
                return this.items;
            }
            set
            {
                this.items = value;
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
    }
}
