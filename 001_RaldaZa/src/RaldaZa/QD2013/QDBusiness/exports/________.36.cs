/*
 * Reads hardware identifiers through WMI and fills sections of an export XML tree for 重庆全国导则导出.
 * Each of the three hardware methods queries WMI, takes values from the returned instances and
 * returns an empty string if anything throws, so callers get text rather than an exception.
 * GetXmlUseExport drives the XML side: it finds a configuration element and five numbered sheet
 * elements under the given root and passes each one to its own fill method, which writes values
 * through SetXmlValue. The fill steps run in sequence inside one try, so a failure in any step
 * skips every later one.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Management;
using System.Security.Cryptography;
using DevExpress.XtraGrid;
using RaldaZa.QD2013.QDBusiness.gcCalc;
using RaldaZa.QD2013.QDBusiness.zbzg;
using RaldaZa.QD2013.QDBusiness.zbfxcx;
using RaldaZa.QD2013.QDOldDataBussiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness.xmIndex;
using System.Data.OleDb;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 重庆全国导则导出
    /// </summary>
    public partial class 重庆全国导则导出
    {
        /// <summary>
        /// 获取机器码
        /// </summary>
        /// <returns></returns>
        private string GetCpuId()
        {
            try
            {
                string cpuId = "";//cpu序列号
                ManagementClass cpu = new ManagementClass(密KEY.密.O("Win32_Processor"));
                ManagementObjectCollection cpuInfo = cpu.GetInstances();
                // Because of the break, only the first instance is read and any later processors
                // are ignored; with no instances, cpuId stays "".
                foreach (ManagementObject mo in cpuInfo)
                {
                    // If the property value is null, ToString throws, and the catch turns that
                    // into "".
                    cpuId = mo.Properties[密KEY.密.O("ProcessorId")].Value.ToString();
                    break;
                }
                return cpuId;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 　　获取内存编号
        /// </summary>
        /// <returns></returns>
        private string GetMemorySerialNumber()
        {
            try
            {
                // This method runs a WMI query instead of listing a class, but like GetCpuId it
                // still reads only the first result.
                ManagementObjectSearcher mos = new ManagementObjectSearcher(密KEY.密.O("select * from Win32_PhysicalMemory"));
                // This starts as null rather than "", so a machine with no memory instances gets
                // null back, not an empty string.
                string strSerialNumber = null;
                foreach (ManagementObject mo in mos.Get())
                {
                    // Convert.ToString turns a null property value into an empty string instead of
                    // throwing.
                    strSerialNumber = Convert.ToString(mo.Properties[密KEY.密.O("SerialNumber")].Value);
                    break;
                }
                return strSerialNumber;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 获取MAC地址的唯一标识码
        /// </summary>
        /// <returns></returns>
        private string GetMacAddress()
        {
            try
            {
                string macAddress = "";
                //返回指定本地计算机上,映射到支持TCP/IP的网卡的网络地址.
                ManagementClass mc = new ManagementClass(密KEY.密.O("Win32_NetworkAdapterConfiguration"));
                ManagementObjectCollection moc = mc.GetInstances();
                // Unlike the other two methods, this loop visits every instance and keeps only the
                // adapters whose checked property converts to true.
                foreach (ManagementObject mo in moc)
                {
                    // Each address is followed by a comma, so two enabled adapters A and B give
                    // "A,B," with a trailing comma, and no enabled adapters give "".
                    if (Convert.ToBoolean(mo.Properties[密KEY.密.O("IPEnabled")].Value))
                        macAddress += mo.Properties[密KEY.密.O("MacAddress")].Value.ToString() + ",";
                }
                return macAddress;
            }
            catch
            {
                return "";
            }
        }
        private void GetXmlUseExport(System.Xml.Linq.XElement xmlRoot)
        {
            try
            {
                //导出工程基本用来获取范例匹配导出哪些列的信息
                System.Xml.Linq.XElement DcjbInfo = GetXElementByPath(xmlRoot, 密KEY.密.O("GcReportConfig/DcDcjb"));
                // The configuration element is filled first, and the sheet elements follow in the
                // order 2, 3, 11, 7, 8, which is not numeric order.
                FillProjectList(DcjbInfo);

                System.Xml.Linq.XElement Sheet2 = GetXElementByPath(xmlRoot, 密KEY.密.O("ei-sheets/ei-sheet@2"));
                FillGcInfoXml(Sheet2);

                System.Xml.Linq.XElement sheet3 = GetXElementByPath(xmlRoot, 密KEY.密.O("ei-sheets/ei-sheet@3"));
                //#明细表
                FillXgk(sheet3);

                System.Xml.Linq.XElement sheet11 = GetXElementByPath(xmlRoot, 密KEY.密.O("ei-sheets/ei-sheet@11"));
                FillSheet11(sheet11);
                System.Xml.Linq.XElement sheet7 = GetXElementByPath(xmlRoot, 密KEY.密.O("ei-sheets/ei-sheet@7"));
                FillSheet7(sheet7);
                System.Xml.Linq.XElement sheet8 = GetXElementByPath(xmlRoot, 密KEY.密.O("ei-sheets/ei-sheet@8"));
                FillSheet8(sheet8);
            }
            catch (Exception e1)
            {
                // Any exception from the steps above is replaced by one with a fixed message, so
                // the original exception's type and message do not reach the caller.
                throw new Exception(密KEY.密.O("重庆审计规则bll  BaseProcs类 GetXmllUseExport()。"));
            }
        }
        /// <summary>
        /// 项目列表
        /// </summary>
        /// <param name="dcjbInfo"></param>
        private void FillProjectList(XElement dcjbInfo)
        {
            // All three fields are fetched with the same first and third arguments, and each uses
            // a different GcSpecialRuleItem member.
            SetXmlValue(dcjbInfo, 密KEY.密.O("BJDWMC"), gcAjsp0nZa.Calc.gcIndex.GetGcXmllValue(密KEY.密.O("BASE"), 密KEY.密.O("单位工程_建设单位"), "", gcAjsp0nZa.Calc.gcIndex.GcSpecialRuleItem.WsHlSl));
            SetXmlValue(dcjbInfo, 密KEY.密.O("DWGCZB"), gcAjsp0nZa.Calc.gcIndex.GetGcXmllValue(密KEY.密.O("BASE"), 密KEY.密.O("单位工程_施工承包人"), "", gcAjsp0nZa.Calc.gcIndex.GcSpecialRuleItem.WsGcl));
            SetXmlValue(dcjbInfo, 密KEY.密.O("DWGCSJ"), gcAjsp0nZa.Calc.gcIndex.GetGcXmllValue(密KEY.密.O("BASE"), 密KEY.密.O("单位工程_施工设计人"), "", gcAjsp0nZa.Calc.gcIndex.GcSpecialRuleItem.WsXmhj));
        }
        /// <summary>
        /// 填写表头 封面
        /// </summary>
        /// <param name="sheet1"></param>
        private void FillGcInfoXml(XElement sheet1)
        {
            try
            {
                // The code field is written as an empty string, the four name fields come from
                // GetAreaNameByProjInfo, and the amount comes from ProjectTotal.
                SetXmlValue(sheet1, 密KEY.密.O("明细表_工程编码1"), "");
                // This uses the same key as the next line, so the cover name and the detail-table
                // name always receive the same value.
                SetXmlValue(sheet1, 密KEY.密.O("封面_工程名称"), GetAreaNameByProjInfo(密KEY.密.O("C1")));
                SetXmlValue(sheet1, 密KEY.密.O("明细表_工程名称1"), GetAreaNameByProjInfo(密KEY.密.O("C1")));
                SetXmlValue(sheet1, 密KEY.密.O("明细表_项目名称1"), GetAreaNameByProjInfo(密KEY.密.O("C3")));
                SetXmlValue(sheet1, 密KEY.密.O("明细表_单位工程名称1"), GetAreaNameByProjInfo(密KEY.密.O("C5")));
                SetXmlValue(sheet1, 密KEY.密.O("明细表_编制委托单位"), GetAreaNameByProjInfo(密KEY.密.O("C23")));
                SetXmlValue(sheet1, 密KEY.密.O("明细表_单位工程金额"), ProjectTotal);
            }
            catch
            {
                throw new Exception(密KEY.密.O("重庆审计规则bll 导出所需Excel  BaseProcs类 FillGcInfoXml()。"));
            }
        }
        /// <summary>
        /// 明细表
        /// </summary>
        /// <param name="sheet3"></param>
        private void FillXgk(XElement sheet3)
        {
            string strValue;

            try
            {
                // Nine header fields are set to empty strings before the one computed field is
                // written.
                SetXmlValue(sheet3, 密KEY.密.O("明细表_工程编码3"), "");
                SetXmlValue(sheet3, 密KEY.密.O("明细表_工程名称3"), "");
                SetXmlValue(sheet3, 密KEY.密.O("明细表_项目名称3"), "");
                SetXmlValue(sheet3, 密KEY.密.O("明细表_单位工程名称3"), "");
                SetXmlValue(sheet3, 密KEY.密.O("明细表_工程专业2"), "");
                SetXmlValue(sheet3, 密KEY.密.O("明细表_发包方式9"), "");
                SetXmlValue(sheet3, 密KEY.密.O("明细表_措施标准登记"), "");
                SetXmlValue(sheet3, 密KEY.密.O("明细表_网站发布日期"), "");
                SetXmlValue(sheet3, 密KEY.密.O("明细表_网站发布代码"), "");
                strValue = GetAreaNameByProjInfo(密KEY.密.O("专业"));
                if (GetAreaNameByProjInfo(密KEY.密.O("专业")) != 密KEY.密.O("空"))
                    SetXmlValue(sheet3, 密KEY.密.O("明细表_标准登记"), string.IsNullOrEmpty(strValue) ? 0d : System.Convert.ToDouble(strValue));
                else
                    SetXmlValue(sheet3, 密KEY.密.O("明细表_标准登记"), 密KEY.密.O(""));
            }
            catch (Exception e)
            {
                // As in the other fill methods, the caught exception is discarded and only a fixed
                // message is thrown.
                throw new Exception(密KEY.密.O("重庆审计规则bll 导出所需Excel  BaseProcs类 FillXgk()。"));
            }
        }
    }
}
