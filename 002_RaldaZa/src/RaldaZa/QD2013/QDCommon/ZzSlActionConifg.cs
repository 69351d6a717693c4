/*
 * Loads ZzslAction entries from an XML file once, at construction, and returns the ones whose
 * Visible flag is set, in file order.
 */
namespace RaldaZa.QD2013.QDCommon
{
    using RaldaZa.Framework.Extension;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    public class ZzSlActionConifg
    {
        private List<ZzslAction> actions = new List<ZzslAction>();

        public ZzSlActionConifg(string path)
        {
            this.Load(path);
        }

        private void Load(string path)
        {
            // A missing file is not an error: actions keeps its empty initial list, so
            // GetVisibleActionExts returns an empty list.
            if (File.Exists(path))
            {
                this.actions = new List<ZzslAction>();
                foreach (XElement element2 in XElement.Load(path).Elements(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159876)))
                {
                    this.actions.Add(new ZzslAction(element2));
                }
            }
        }

        public List<ZzslAction> GetVisibleActionExts()
        {
            // A new list is built on each call, so callers can change it without changing actions.
            return (from x in this.actions
                    where x.Visible
                    select x).ToList<ZzslAction>();
        }
    }
}
