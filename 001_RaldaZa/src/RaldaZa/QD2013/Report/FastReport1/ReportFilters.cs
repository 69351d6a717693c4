/*
 * Reads report categories and reports from XML elements, copying named attributes into string
 * properties. A ReportFilterItem holds a category's name, its report styles string and a list for
 * its Report objects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.Report.FastReport1
{
    /// <summary>
    /// 报表分类类
    /// </summary>
    public class ReportFilterItem
    {
        /// <summary>
        /// A null element leaves Name, ReportStyles and Reports all null, so callers must check
        /// Reports before using it.
        /// </summary>
        public ReportFilterItem(XElement xElement)


        {
            if (xElement != null)
            {

                try
                {
                    // The explicit string cast returns null for a missing attribute, so an absent
                    // Name or ReportStyles leaves that property null.
                    this.Name = (string)xElement.Attribute("Name");
                    this.ReportStyles = (string)xElement.Attribute("ReportStyles");
                }
                catch
                {
                }
                // The list starts empty. This constructor reads no child elements into it.
                this.Reports = new List<Report>();


            }
        }

        /// <summary>
        /// 报表分类名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 报表类型列表
        /// </summary>
        public string ReportStyles { get; set; }

        /// <summary>
        /// 报表列表
        /// </summary>
        public List<Report> Reports { get; set; }
    }

    /// <summary>
    /// 扩展的报表类
    /// </summary>
    public class Report
    {
        /// <summary>
        /// 初始化
        /// </summary>

        public Report(XElement xElement)
        {
            // A null element leaves both Name and GroupName null.
            if (xElement != null)
            {
                try
                {
                    // A missing Name or GroupName attribute casts to null.
                    this.Name = (string)xElement.Attribute("Name");
                    this.GroupName = (string)xElement.Attribute("GroupName");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 报表名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 报表分组名字
        /// </summary>
        public string GroupName { get; set; }
    }
}
