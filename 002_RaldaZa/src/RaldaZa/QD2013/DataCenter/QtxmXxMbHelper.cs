/*
 * Builds a tree of tables, sub-tables and input-item definitions from the current province's
 * QTXMXXMB.xml config. The QtxmXxMb property calls LoadFromFile on first access and caches the
 * result in static fields. LoadFromFile walks the first ItemGroup, then each QtxmXxTables element,
 * its QtxmXxFyTables children and their QtxmXxInputItems children. Each level is appended to the
 * object created just before it. A missing file or a parse failure still yields a model, either
 * empty or partly filled.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.DataCenter
{
    public static class QtxmXxMbHelper
    {
        /// <summary>
        /// Set after the first load attempt whatever its outcome, so a missing or broken file is
        /// not retried; that result, possibly empty, is served for the rest of the process.
        /// </summary>
        private static bool isLoad = false;
        private static QtxmXxMb _QtxmXxMb;
        public static QtxmXxMb QtxmXxMb
        {
            get
            {
                if (!isLoad)
                {
                    string filename = QdPath.GetCurProvinceConfigFile("QTXMXXMB.xml");
                    _QtxmXxMb = LoadFromFile(filename);
                    isLoad = true;
                }
                return _QtxmXxMb;
            }
        }

        /// <summary>
        /// Never returns null. A missing file gives an empty model. Any exception inside the try,
        /// such as an absent required attribute, is swallowed, and the tables and items added
        /// before it stay in place.
        /// </summary>
        public static QtxmXxMb LoadFromFile(string filename)
        {
            QtxmXxMb Model=null;
            QtxmXxInputItem sitem = null;

            if (Model == null)
            {
                Model = new QtxmXxMb();
            }

            if (!File.Exists(filename))
                return Model;

            try
            {
                // Only the first ItemGroup element is read; any further ItemGroup elements are
                // ignored.
                XElement element = XElementEx.Load(filename).Elements("ItemGroup").FirstOrDefault();

                if (element != null)
                {
                    foreach (XElement item in element.Elements("QtxmXxTables"))
                    {
                        QtxmXxTable trawitem = new QtxmXxTable();
                        trawitem.Mc = item.Attribute("名称").Value;
                        trawitem.Bl = item.AttribAsString("标签");
                        QtxmXxTable raw = trawitem;
                        Model.QtxmXxTables.Add(raw);

                        XElement element2 = item.Element("QtxmXxFyTables");

                        if (element2 != null)
                        {
                            foreach (XElement item2 in element2.Elements("QtxmXxFyTables"))
                            {
                                QtxmXxFyTable rawitem = new QtxmXxFyTable();
                                rawitem.Fzbt = item2.Attribute("名称").Value;
                                rawitem.Gcmc=item2.Attribute("工程名称").Value;
                                rawitem.Gcnr = item2.Attribute("工程内容").Value;
                                rawitem.Bl=item2.Attribute("标签").Value;
                                rawitem.Checked = item2.AttribAs<bool>("checked", false);
                                QtxmXxFyTable raw2 = rawitem;


                                // The last entry in the list is the table added just above, so
                                // each sub-table goes under its enclosing table.
                                Model.QtxmXxTables[Model.QtxmXxTables.Count - 1].QtxmXxFyTables.Add(raw2);
                                XElement element3 = item2.Element("QtxmXxInputItems");
                                if (element3 != null)
                                {
                                    foreach (XElement item3 in element3.Elements("QtxmXxInputItems"))
                                    {
                                        sitem = new QtxmXxInputItem();
                                        sitem.Mc = item3.Attribute("名称").Value;
                                        sitem.Bl = item3.Attribute("标签").Value;
                                        sitem.Items = item3.Attribute("下拉项").Value;
                                        sitem.Value = item3.Attribute("默认值").Value;
                                        sitem.LabelWidth = item3.Attribute("标签宽度").Value.ToParseInt();
                                        sitem.EditorWidth = item3.Attribute("组件宽度").Value.ToParseInt();
                                        // Visible defaults to true when the attribute is absent or
                                        // empty; otherwise the value is parsed with ToParseBool.
                                        sitem.Visible = item3.Attribute("可见") == null || string.IsNullOrEmpty(item3.Attribute("可见").Value) || item3.Attribute("可见").Value.ToParseBool();
                                        // The value type falls back to "string" when the attribute
                                        // is absent or empty.
                                        sitem.Type = item3.Attribute("值类型") == null || string.IsNullOrEmpty(item3.Attribute("值类型").Value) ? "string" : item3.Attribute("值类型").Value;
                                        raw2.QtxmXxInputItems.Add(sitem);

                                    }

                                }


                            }
                        }

                    }
                }
            }catch{}
            

            return Model;
        }
    }
}
