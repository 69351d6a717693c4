/*
 * Builds parts of an XML export document from the current ProjectDoc. ProjectDocSave writes fixed
 * root values and then one "grouppresentage" element per catalog, each filled by WriteProject,
 * while the Init and Add helpers write default or named entries onto an element the caller
 * supplies. Values are written through wCWrRtvjFkR and crwrRvrKtFp, some after first passing
 * through HTQrRKRNBb1. PrepareTableHead writes a Base64 title, a Base64 machine code built from
 * processor, volume serial and network adapter values read through WMI, and the current date. Each
 * WMI reader catches any exception and returns an empty string.
 */
using System;
using System.Text;
using System.Web;
using System.Xml.Linq;

using System.Data.SQLite;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.ServiceModel;
using System.Diagnostics.Contracts;

using System.Data.SqlTypes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Public;


namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆指标导则导出
    {
        private void ProjectDocSave(XDocument doc)
        {
            this.wCWrRtvjFkR(doc.Root, "column_line_color", HTQrRKRNBb1(Convert.ToString(0)));
            this.wCWrRtvjFkR(doc.Root, "column_fill", HTQrRKRNBb1(Convert.ToString(0)));
            this.wCWrRtvjFkR(doc.Root, "Text", "0");
            this.wCWrRtvjFkR(doc.Root, "firstcontextshow", "");
            this.wCWrRtvjFkR(doc.Root, "head", HTQrRKRNBb1("序号"));
            // Every space is removed from the project name, so "My Project" is written as
            // "MyProject".
            this.wCWrRtvjFkR(doc.Root, "label", ProjectDoc.Info.ProjectName.Replace(" ", "")); //工程名称

            CatalogList<Dxgc> catalogs = ProjectDoc.Catalogs;
            XElement rowEL;
            // An empty catalog list still yields one group element, written with a null catalog
            // and index 1, so the document always has at least one group row.
            if (catalogs.Count != 0)
            {
                // pre is the one-based position passed to WriteProject, so three catalogs get 1, 2
                // and 3 in enumeration order.
                int pre = 1;
                foreach (RaldaZa.QD2013.Model.Dxgc item in catalogs)
                {
                    rowEL = rh4rRk1QlcB(doc.Root, "grouppresentage");
                    WriteProject(rowEL, item, pre);
                    pre++;
                }
            }
            else
            {
                rowEL = rh4rRk1QlcB(doc.Root, "grouppresentage");
                WriteProject(rowEL, null, 1);
            }
        }

        private void InitFirstRow(XElement psEL)
        {
            this.wCWrRtvjFkR(psEL, "projectnamecol", HTQrRKRNBb1(""));
            this.wCWrRtvjFkR(psEL, "projectmoneyintarget", HTQrRKRNBb1("序号"));
            this.wCWrRtvjFkR(psEL, "firstunit", "");
            this.wCWrRtvjFkR(psEL, "firstunitresult", "");
            this.wCWrRtvjFkR(psEL, "firsttotalrmb", HTQrRKRNBb1(""));
            this.wCWrRtvjFkR(psEL, "firstindex1", "");
            this.wCWrRtvjFkR(psEL, "firstindex2", "");
            this.wCWrRtvjFkR(psEL, "firstindex3", "");
            this.wCWrRtvjFkR(psEL, "firstindex4", HTQrRKRNBb1(Convert.ToString(0)));
            this.wCWrRtvjFkR(psEL, "firstindex5", HTQrRKRNBb1(Convert.ToString(0)));
            this.wCWrRtvjFkR(psEL, "firstindex6", HTQrRKRNBb1(Convert.ToString(0)));
            this.wCWrRtvjFkR(psEL, "firstindex7", "");
            this.wCWrRtvjFkR(psEL, "firstindex8", HTQrRKRNBb1(Convert.ToString(0)));
            this.wCWrRtvjFkR(psEL, "firstindex9", HTQrRKRNBb1(Convert.ToString(0)));
            this.wCWrRtvjFkR(psEL, "firstindex10", HTQrRKRNBb1(Convert.ToString(0)));
            this.wCWrRtvjFkR(psEL, "firstindex11", HTQrRKRNBb1(Convert.ToString(0)));
        }

        private void InitResult(XElement psEL)
        {
            this.wCWrRtvjFkR(psEL, "unit", "");
            this.wCWrRtvjFkR(psEL, "memo", "");
            this.wCWrRtvjFkR(psEL, "remark", "");
            this.crwrRvrKtFp(psEL, "index1", 0);
            this.crwrRvrKtFp(psEL, "totalrmb", Convert.ToDouble(HTQrRKRNBb1(Convert.ToString(0))));
        }

        private void InitVisibleReport(XElement psEL)
        {
            this.wCWrRtvjFkR(psEL, "isshow", HTQrRKRNBb1(Convert.ToString(1)));
            this.wCWrRtvjFkR(psEL, "memo", "");
            this.wCWrRtvjFkR(psEL, "remark", "");
            this.wCWrRtvjFkR(psEL, "caption", "");
            this.crwrRvrKtFp(psEL, "totalrmbblank", 0);
            this.wCWrRtvjFkR(psEL, "TemplateTextNewVersion", "");
            this.wCWrRtvjFkR(psEL, "TemplateCorrectNewVersion", HTQrRKRNBb1(Convert.ToString(1)));
        }

        /// <summary>
        /// b is written as name, c as visiblename and d, defaulting to empty, as text, on the
        /// element returned by rh4rRk1QlcB(a, "visiblerpt"), so each call writes its own entry.
        /// </summary>
        private void AddVisibleReport(XElement a, string b, string c, string d = "")
        {
            XElement element = rh4rRk1QlcB(a, "visiblerpt");
            this.wCWrRtvjFkR(element, "name", b);
            this.wCWrRtvjFkR(element, "visiblename", c);
            this.wCWrRtvjFkR(element, "text", d);
        }

        /// <summary>
        /// Same shape as AddVisibleReport, but the entry is a "visiblecol" element.
        /// </summary>
        private void AddVisibleColumn(XElement a, string b, string c, string d = "")
        {
            XElement element = rh4rRk1QlcB(a, "visiblecol");
            this.wCWrRtvjFkR(element, "name", b);
            this.wCWrRtvjFkR(element, "visiblename", c);
            this.wCWrRtvjFkR(element, "text", d);
        }

        #region 表格头准备
        private void PrepareTableHead(XElement a)
        {
            // CurrentProjectName stays empty, so the title is Version, one space and
            // ReportCaption; Version "V1" and caption "Report" give "V1 Report".
            string CurrentProjectName = string.Empty;
            string strRCPTitle = string.Format("{0}{1}{2}{3}", ProjectDoc.Info.Version, " ", ProjectDoc.Info.ReportCaption, CurrentProjectName);
            this.wCWrRtvjFkR(a, "title", EncodeText(strRCPTitle));
            // The three values are joined with no separator; a reader that returns null or an
            // empty string adds nothing to the code.
            string strMachineCode = string.Format("{0}{1}{2}", Get_CPUID(), GetHardDiskID(), GetNetCardMAC());
            this.wCWrRtvjFkR(a, "machinecode", EncodeText(strMachineCode));
            this.wCWrRtvjFkR(a, "createdate", DateTime.Now.ToString("yyyy-MM-dd"));
        }
        #endregion

        /// <summary>
        /// Text becomes UTF-8 bytes and then Base64, so "ab" (bytes 0x61 0x62) is written as
        /// "YWI=".
        /// </summary>
        private string EncodeText(string a)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(a));
        }

        /// <summary>
        /// Only the first Win32_Processor instance is read; with no instances the result is null,
        /// and any exception returns an empty string.
        /// </summary>
        public static string Get_CPUID()
        {
            try
            {
                System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_Processor");
                string strCPUID = null;
                foreach (System.Management.ManagementObject mo in mc.GetInstances())
                {
                    strCPUID = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                return strCPUID;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取机器硬盘卷标号
        /// </summary>
        /// <returns></returns>
        public static string GetHardDiskID()
        {
            try
            {
                // Only the first logical disk in the query result supplies the volume serial; the
                // loop breaks after one item.
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT VolumeSerialNumber FROM Win32_LogicalDisk");

                string strHardDiskID = null;
                foreach (System.Management.ManagementObject mo in searcher.Get())
                {
                    strHardDiskID = mo["VolumeSerialNumber"].ToString();
                    break;
                }
                return strHardDiskID;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取机器MAC
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardMAC()
        {
            try
            {
                string MacAddress = "";
                // Every adapter with IPEnabled true adds its MAC to the string with no separator,
                // so two enabled adapters give both addresses run together.
                foreach (System.Management.ManagementObject mo in new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration").GetInstances())
                {
                    // The bool cast or ToString throws if a value is missing, and the catch then
                    // returns an empty string for the whole method, discarding MACs already
                    // gathered.
                    if ((bool)mo["IPEnabled"] == true)
                        MacAddress += mo["MacAddress"].ToString();
                }
                return MacAddress;
            }
            catch
            {
                return "";
            }
        }
    }
}
