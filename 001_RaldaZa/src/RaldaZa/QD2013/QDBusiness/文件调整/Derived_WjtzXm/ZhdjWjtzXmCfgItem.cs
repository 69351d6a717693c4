/*
 * Builds a settings item from one XML element by copying its attributes into properties, leaving
 * "" or the numeric and boolean defaults wherever an attribute is absent. Attributes are read in a
 * fixed order inside one try block, so a parse failure part-way keeps the values read so far and
 * leaves the rest at their defaults.
 */
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm
{
    public class ZhdjWjtzXmCfgItem
    {
        public ZhdjWjtzXmCfgItem(XElement ZhdjWjtzXmCfgElement)
        {
            // A null element leaves every property at its type default: strings null, numbers 0,
            // and ZDY and AllowDel false, unlike the "" and true values set below.
            if (ZhdjWjtzXmCfgElement == null)
            {
                return;
            }

            // ZDY is true for every item built from a non-null element, whatever attributes that
            // element has.
            ZDY = true;

            XMBM = "";
            BH = "";
            MC = "";
            FL = 0;
            JSS = "";
            BL = "";
            QFBL = "";
            FBL = "";
            AllowDel = true;     //默认保留功能
            ResetJss = "";
            ResetBl = "";
            ResetQFBL = "";
            JXBL = "";
            XMLB = "";

            // Any exception ends the reading at that attribute and is swallowed by the empty catch
            // below. For example, FL="abc" keeps BH and MC but leaves JSS through XMLB at their
            // defaults.
            try
            {
                XAttribute temp;

                temp = ZhdjWjtzXmCfgElement.Attribute("BH");
                if (temp != null)
                {
                    BH = (string)temp.Value;
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("MC");
                if (temp != null)
                {
                    MC = (string)temp.Value;
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("FL");
                if (temp != null)
                {
                    // double.Parse follows the current culture, so which decimal separator is
                    // accepted here depends on the machine's settings.
                    FL = double.Parse((string)temp.Value);
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("JSS");
                if (temp != null)
                {
                    JSS = (string)temp.Value;
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("BL");
                if (temp != null)
                {
                    BL = (string)temp.Value; 
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("QFBL");
                if (temp != null)
                {
                    QFBL = (string)temp.Value; 
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("JXBL");
                if (temp != null)
                {
                    JXBL = (string)temp.Value; 
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("FBL");
                if (temp != null)
                {
                    FBL = (string)temp.Value; 
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("AllowDel");
                if (temp != null)
                {
                    // bool.Parse accepts only "True" or "False" in any letter case, with
                    // surrounding spaces allowed; a value such as "1" or "yes" throws and stops
                    // the reading.
                    AllowDel = bool.Parse((string)temp.Value);
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("ResetJss");
                if (temp != null)
                {
                    ResetJss = (string)temp.Value;
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("ResetBl");
                if (temp != null)
                {
                    ResetBl = (string)temp.Value; 
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("ResetQFBL");
                if (temp != null)
                {
                    ResetQFBL = (string)temp.Value; 
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("ResetFl");
                if (temp != null)
                {
                    // Unlike FL, a bad ResetFl is caught here and set to 0, so XMBM and XMLB are
                    // still read afterwards.
                    try
                    {
                        ResetFl =  double.Parse((string)temp.Value);
                    }
                    catch
                    {
                        ResetFl = 0;
                    }
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("XMBM");
                if (temp != null)
                {
                    XMBM = (string)temp.Value;
                }

                temp = ZhdjWjtzXmCfgElement.Attribute("XMLB");
                if (temp != null)
                {
                    XMLB = (string)temp.Value;
                }
            }
            catch
            {
            }
        }

        public string XMBM { get; set; }

        public string BH { get; set; }

        public string MC { get; set; }

        public double FL { get; set; }

        public string JSS { get; set; }

        public string BL { get; set; }

        public string QFBL { get; set; }

        public bool ZDY { get; set; }

        public string JXBL { get; set; }

        public string FBL { get; set; }

        /// <summary>
        /// 默认保留或者删除
        /// </summary>
        public bool AllowDel { get; set; }

        public string ResetJss { get; set; }

        public string ResetBl { get; set; }

        public string ResetQFBL { get; set; }

        /// <summary>
        /// The constructor assigns no default here, so this stays 0 when the attribute is missing
        /// or the reading stops before it.
        /// </summary>
        public double ResetFl { get; set; }

        public string XMLB { get; set; }
    }
}
