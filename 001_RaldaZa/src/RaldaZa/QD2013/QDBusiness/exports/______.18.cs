/*
 * Builds parts of an XML export tree for a single project (单项) and its unit projects, using
 * AddXTag and 添加节点 to write tags whose names come from numeric keys passed to
 * HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90. 导出单项工程 writes the project header, fills a
 * summary child through 编制说明, and adds one Wsxm child per unit project via 导出单位工程. 编制说明 copies
 * cost figures from the project's calculated info, or writes zeros when there is nothing to copy.
 * Separate static helpers read the processor ID, disk serial number and MAC addresses through WMI.
 */
using RaldaZa.Calculate;
using RaldaZa.Calculate2017;
using RaldaZa.Data.ConnectionUtils;
using RaldaZa.Office.CellUtils;
using RaldaZa.QD2013.Constants;
using RaldaZa.QD2013.DB2017.Accesser;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.UI.Forms.Configs.Interfaces;
using RaldaZa.QD2013.Utils;
using RaldaZa.Utils.ConvertUtils;
using RaldaZa.Utils.DataUtils;
using RaldaZa.Utils.PubAttributes;
using RaldaZa.ZB2017.BLL.util;
using RaldaZa.ZB2017.DAL;
using RaldaZa.ZB2017.Entity;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出
    {
          

        /// <summary>
        /// Looks up the 价表信息 record for this code through the shared 价表信息BLL.S instance and returns
        /// its ZJCJNAME.
        /// </summary>
        private string 价表名称(string 代码)
        {
            价表信息 model = 价表信息BLL.S.GetModel(代码);
            return model.ZJCJNAME;
        }
       
        #region 广联达
        /// <summary>
		/// 根据处理器型号得到处理器ID号
		/// </summary>
		/// <returns></returns>
		public static string Get_CPUID()
        {
            // Returns the ProcessorId of the first Win32_Processor instance only. The result is
            // null when WMI returns no instances, and "" when any exception occurs, including a
            // null property value.
            try
            { //获取CPU序列号代码 
                ManagementClass mc = new ManagementClass("Win32_Processor");
                string cpuID = null;
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    cpuID = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                return cpuID;
            }
            catch 
            {
                return "";
            }
        }
        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns></returns>
        public static string GetHardDiskID()
        {
            // Takes the SerialNumber of the first Win32_PhysicalMedia row only. The result is null
            // when there are no rows and "" on any exception, so callers see two different empty
            // results.
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_PhysicalMedia");
                string hardDiskID = null;
                foreach (ManagementObject mo in searcher.Get())
                {
                    hardDiskID = mo["SerialNumber"].ToString();
                    break;
                }
                return hardDiskID;
            }
            catch 
            {
                return "";
            }
        }
        /// <summary>
        /// 获取网卡MAC
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardMAC()
        {
            // Appends the MacAddress of every adapter whose IPEnabled is true, with no separator.
            // Two enabled adapters give both addresses run together in one string, and none gives
            // "".
            try
            {
                string str_MAC = "";
                ManagementClass mc;
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc2 = mc.GetInstances();
                foreach (ManagementObject mo in moc2)
                {
                    // The bool cast throws if IPEnabled has no value, and the catch then discards
                    // any MACs already collected and returns "".
                    if ((bool)mo["IPEnabled"] == true)
                        str_MAC = (str_MAC + mo["MacAddress"].ToString());
                }
                return str_MAC;
            }
            catch
            {
                return "";
            }
        }

        #endregion

        /// <summary>
        /// The zero branch writes only seven of the thirteen tags and adds no fee items, so the
        /// element's shape depends on which branch runs.
        /// </summary>
        private void 编制说明(XElement item, GcCatalog 子项 = null)
        {
            if (子项 == null || 子项.CalcedInfo == null || Kind == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(284464))
            {
                // Each of these keys is written again in the full branch below, where it gets a
                // value from info instead of 0.
                AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275538), 0d);
                AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293336), 0d);
                AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293356), 0d);
                AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293376), 0d);
                AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293398), 0d);
                AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232600), 0d);
                AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542), 0d);
                return;
            }
            ICalcedInfo info = 子项.CalcedInfo;

            // Each tag copies one value from the calculated info, looked up by its own key.
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275538), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233126)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293336), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293356), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251950)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293376), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231992)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293398), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238574)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293418), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293434), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238610)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293452), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238646)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293474), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238600)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293488), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293508), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293524)]);
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232600), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558)]);
            // The last tag is the sum of two info values. For example, 120 plus 30 writes 150.
            AddXTag(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293540)] + info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293550)]);

            // Two fee children are added with an empty formula, so neither gets the formula tag.
            添加费用项(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(265618), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235956)], "");
            添加费用项(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(265646), info[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195548)], "");
        }

        /// <summary>
        /// Adds one fee child holding an index that 标记序号 derives from the label, the label itself
        /// and the amount. The formula tag is written only when 计算诗句 is not null or empty.
        /// </summary>
        private void 添加费用项(XElement 子项, string 标记, double 子项可视费用, string 计算诗句 = "")
        {
            XElement element = 添加节点(子项, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293562));
            AddXTag(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278284), 标记序号(标记));
            AddXTag(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293574), 标记);
            AddXTag(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), 子项可视费用);
            if (!string.IsNullOrEmpty(计算诗句))
            {
                AddXTag(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), 计算诗句);
            }
        }

     
        

        /// <summary>
        /// Writes the file-form value (1 unless given), the project name and, except for the same
        /// Kind value that makes 编制说明 write zeros, the total Zj. It then adds a summary child and
        /// the unit-project children.
        /// </summary>
        private void 导出单项工程(XElement 父节点, RaldaZa.QD2013.Model.Dxgc 单项 = null, int 文件形式 = 1)
        {
            AddXTag(父节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248106), 文件形式);
            // A null project writes an empty name, and 168 writes a zero total.
            AddXTag(父节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), 单项 == null ? "" : 单项.Name);
            if (Kind != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(284464))
            {
                AddXTag(父节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), 单项 == null ? 0d : 单项.Zj);
            }
            XElement element = 添加节点(父节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275526));
            // 单项 is passed as the GcCatalog, so a null project or one without CalcedInfo gets the
            // zeroed summary.
            编制说明(element, 单项);
            if (单项!=null)
            {
                // Each catalog entry is cast to Dwgc, and each one gets its own Wsxm child.
                foreach (Dwgc 单位工程 in 单项.Catalogs)
                {
                    XElement itemWS = 添加节点(父节点, "Wsxm");
                    导出单位工程(itemWS,单位工程);
                }
            }
            // Makes sure at least one Wsxm child exists. When there is no project or it has no
            // catalogs, an empty unit project is exported with null.
            if (父节点.Element("Wsxm") == null)
            {
                XElement itemWS = 添加节点(父节点, "Wsxm");
                导出单位工程(itemWS, null);
            }
        }


    }
}
