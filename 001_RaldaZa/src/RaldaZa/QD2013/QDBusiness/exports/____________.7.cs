/*
 * Builds parts of an XML export for the partial class 重庆导则导出_新点修改版, and reads a few hardware
 * identifiers through WMI. The first AssignUdb overload copies project summary values from TbInfos
 * and ReadValue onto the given root. The second overload copies calculated values from a GcCatalog
 * onto the root, or writes zeros when there is no catalog or no usable data. AddIndexNode and the
 * two AddChildInnerXml helpers append one child element each and fill it through the same SetText,
 * SetDouble and SetRounded helpers. The static Get_CPUID, GetHardDiskID and GetNetCardMAC methods
 * catch any exception and return an empty string.
 */
using RaldaZa.QD2013.Controls;
using RaldaZa.QD2013.DbHelper;
using RaldaZa.QD2013.Forms;
using RaldaZa.QD2013.IBLL;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.FormulaEngine;
using RaldaZa.QD2013.Model.Params;
using RaldaZa.QD2013.QDBusiness.Forms;
using RaldaZa.QD2013.QDBusiness.Model;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using PdfSharp.Pdf;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using RaldaZa.QD2013.QDBusiness.Controls;
using DevExpress.XtraSpreadsheet.Forms;
using RaldaZa.QD2013.QDBusiness.Forms.BaseForms;
using RaldaZa.QD2013.QDBusiness.BLL;
using RaldaZa.QD2013.QDBusiness.Toolbar;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 重庆导则格式，为了以后升级，重新写的重庆导则导出类
    /// </summary>
    public partial class 重庆导则导出_新点修改版
    {

        /// <summary>
        /// 将工程概况信息写入voc文件中的UDB段中
        /// </summary>
        /// <param name="root"></param>
        private void AssignUdb(XElement root)
        {
            SetText(root, "STR_277980", ReadValue("STR_277970"));
            // First throws InvalidOperationException when no TbInfos entry has the given
            // FieldName1, so every key read here must be present or the whole method fails.
            SetText(root, "STR_277918", TbInfos.First(p => p.FieldName1 == "FIELD_1").FieldName2);
            SetText(root, "STR_277948", TbInfos.First(p => p.FieldName1 == "FIELD_2").FieldName2);
            SetText(root, "STR_282042", TbInfos.First(p => p.FieldName1 == "FIELD_3").FieldName2);
            SetText(root, "STR_292910", TbInfos.First(p => p.FieldName1 == "FIELD_4").FieldName2);
            // The stored value is scaled by 10000 before NormalizeValue and rounding to 2 places,
            // so a stored 1.5 is written as 15000.
            SetRounded(root, "N7210", NormalizeValue(TbInfos.First(p => p.FieldName1 == "个数").FieldName2.ToDouble() * 10000), 2);
            SetText(root, "STR_282094", TbInfos.First(p => p.FieldName1 == "FIELD_5").FieldName2);
            SetText(root, "STR_282106", TbInfos.First(p => p.FieldName1 == "FIELD_6").FieldName2);

            string str7 = ReadValue("STR_256090");
            SetRounded(root, "STR_277990", string.IsNullOrEmpty(str7) ? 0d : NormalizeValue(str7.ToDouble()), 2);
        }

        /// <summary>
        /// CPUID
        /// </summary>
        /// <returns></returns>
        public static string Get_CPUID()
        {
            // Any failure in the WMI query or in reading the property falls to the catch block and
            // returns an empty string.
            try
            {
                ManagementClass mc = new ManagementClass("win32_processor");
                string val = null;

                // Only the first processor instance is read, because the loop breaks after one
                // pass. If there are no instances, val stays null and null is returned, not an
                // empty string.
                using (ManagementObjectCollection.ManagementObjectEnumerator Inst = mc.GetInstances().GetEnumerator())
                {
                    while (Inst.MoveNext())
                    {
                        val = Inst.Current.Properties["ProcessorID"].Value.ToString();
                        break;
                    }
                }
                return val;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 硬盘ID
        /// </summary>
        /// <returns></returns>
        public static string GetHardDiskID()
        {
            try
            {
                ManagementObjectSearcher searcher = new
               ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                string val = null;
                // Like Get_CPUID, only the Model property of the first drive returned is used.
                // With no drives the result is null.
                using (ManagementObjectCollection.ManagementObjectEnumerator Inst = searcher.Get().GetEnumerator())
                {
                    while (Inst.MoveNext())
                    {
                        val = Inst.Current.Properties["Model"].Value.ToString();
                        break;
                    }
                }
                return val;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// MAC
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardMAC()
        {
            try
            {
                // The value starts as an empty string, so if no adapter is IP-enabled the method
                // returns "".
                string val = "";
                ManagementClass mc = new
               ManagementClass("Win32_NetworkAdapterConfiguration");
                using (ManagementObjectCollection.ManagementObjectEnumerator moc = mc.GetInstances().GetEnumerator())
                {
                    while (moc.MoveNext())
                    {
                        ManagementObject mo = (ManagementObject)moc.Current;
                        // The unboxing cast needs IPEnabled to hold a bool. Any other value
                        // throws, the catch returns "", and addresses already collected are lost.
                        if ((bool)mo.Properties["IPEnabled"].Value == true)
                        {
                            // Addresses are appended in enumeration order with no separator, so
                            // two enabled adapters produce one string with both addresses back to
                            // back.
                            val += mo.Properties["MacAddress"].Value.ToString();
                        }
                    }
                }
                return val;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 写入GCB的UDB段
        /// </summary>
        /// <param name="root"></param>
        /// <param name="tb"></param>
        private void AssignUdb(XElement root, GcCatalog tb = null)
        {
            ICalcedInfo info;
            // Without a catalog, only these seven fields are written as 0 and no index nodes are
            // added.
            if (tb == null)
            {
                SetDouble(root, "N7227", 0);
                SetDouble(root, "STR_293336", 0);
                SetDouble(root, "STR_293356", 0);
                SetDouble(root, "STR_293376", 0);
                SetDouble(root, "STR_293398", 0);
                SetDouble(root, "N1001", 0);
                SetDouble(root, "N1100", 0);

            }
            else
            {
                // Calculated values are used only when CalcedInfo exists and Kind differs from
                // "STR_284464". Otherwise the same seven zeros as the null case are written.
                if (tb.CalcedInfo != null && Kind != "STR_284464")
                {
                    info = tb.CalcedInfo;
                    SetRounded(root, "N7227", NormalizeValue(info.FieldByName("DW2")), 2);
                    SetRounded(root, "STR_293336", NormalizeValue(info.FieldByName("STR_251998")), 2);
                    SetRounded(root, "STR_293356", NormalizeValue(info.FieldByName("STR_251950")), 2);
                    SetRounded(root, "STR_293376", NormalizeValue(info.FieldByName("STR_231992")), 2);
                    SetRounded(root, "STR_293398", NormalizeValue(info.FieldByName("STR_238574")), 2);
                    SetRounded(root, "STR_293418", NormalizeValue(info.FieldByName("STR_238590")), 2);
                    SetRounded(root, "STR_293434", NormalizeValue(info.FieldByName("STR_238610")), 2);
                    SetRounded(root, "STR_293452", NormalizeValue(info.FieldByName("STR_238646")), 2);
                    SetRounded(root, "STR_293474", NormalizeValue(info.FieldByName("STR_238600")), 2);
                    SetRounded(root, "STR_293488", NormalizeValue(info.FieldByName("STR_238664")), 2);
                    SetRounded(root, "STR_293508", NormalizeValue(info.FieldByName("STR_293524")), 2);
                    SetRounded(root, "N1001", NormalizeValue(info.FieldByName("FLD6")), 2);
                    // FLD8 and FLD9 are added before normalizing and rounding, so 10.004 and 5.003
                    // are rounded as 15.007, not each on its own.
                    SetRounded(root, "N1100", NormalizeValue(info.FieldByName("FLD8") + info.FieldByName("FLD9")), 2);
                    // These two calls append indicator child elements through AddIndexNode, unlike
                    // the scalar fields above. They pass the raw field value because AddIndexNode
                    // applies NormalizeValue and rounding itself.
                    AddIndexNode(root, "STR_265618", info.FieldByName("STR_235956"), "");
                    AddIndexNode(root, "STR_265646", info.FieldByName("STR_195548"), "");
                }
                else
                {
                    SetDouble(root, "N7227", 0);
                    SetDouble(root, "STR_293336", 0);
                    SetDouble(root, "STR_293356", 0);
                    SetDouble(root, "STR_293376", 0);
                    SetDouble(root, "STR_293398", 0);
                    SetDouble(root, "N1001", 0);
                    SetDouble(root, "N1100", 0);
                }

            }
        }

        /// <summary>
        /// 在节点下增加一个指标子节点并赋值
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="remark"></param>
        private void AddIndexNode(XElement xml, string name, double value, string remark = "")
        {
            // Each call creates a new "STR_293562" child. It then writes the number found by
            // LookupNumber for the name, the name itself, and the value normalized and rounded to
            // 2 places.
            XElement curr = AddChildElement(xml, "STR_293562");
            SetDouble(curr, "STR_278284", LookupNumber(name));
            SetText(curr, "STR_293574", name);
            SetRounded(curr, "STR_245986", NormalizeValue(value), 2);
            // The remark field is written only when it is non-empty, so the default "" used by
            // AssignUdb leaves it out.
            if (!string.IsNullOrEmpty(remark))
            {
                SetText(curr, "STR_256082", remark);
            }
        }

        /// <summary>
        /// 往xml节点下增加一个节点
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="value3"></param>
        private void AddChildInnerXml(XElement xml, string value1, string value2, string value3 = "")
        {
            // This creates a "STR_278048" child. Unlike AddIndexNode's remark, value3 is always
            // written, even when it is empty.
            XElement curr = AddChildElement(xml, "STR_278048");
            SetText(curr, "STR_148164", value1);
            SetText(curr, "STR_245824", value2);
            SetText(curr, "STR_256082", value3);
        }

        /// <summary>
        /// 往xml节点下增加一个节点
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="value3"></param>
        private void AddChildInnerXml_GCB(XElement xml, string value1, string value2, string value3 = "")
        {
            // This matches AddChildInnerXml except that the child element is named "STR_278076".
            XElement curr = AddChildElement(xml, "STR_278076");
            SetText(curr, "STR_148164", value1);
            SetText(curr, "STR_245824", value2);
            SetText(curr, "STR_256082", value3);
        }

    }
}
