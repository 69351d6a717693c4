using System;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.QDBusiness.Forms
{
    /// <summary>
    /// 单据表头项
    /// </summary>
    public class DzBtx
    {
        /// <summary>
        /// 定义名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 变量名称
        /// </summary>
        public string Var { get; set; }
        /// <summary>
        /// 编辑器名称
        /// </summary>
        public string Editor { get; set; }
        /// <summary>
        /// 选择项目
        /// </summary>
        public string OptionItems { get; set; }
        /// <summary>
        /// 禁用
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        public DzBtx(XElement item)
        {

            // Any exception below is swallowed, so a missing name or variable attribute or a bad
            // flag leaves this and all later properties at their defaults; fields already set keep
            // their values. A missing editor or option list only leaves that property null.
            try
            {
                Name = (string)item.Attribute("名称").Value;
                Var = (string)item.Attribute("变量名称").Value;
                Editor = (string)item.Attribute("编辑器");
                OptionItems = (string)item.Attribute("选项列表");
                // The read-only flag is optional; when absent ReadOnly stays false.
                if (item.Attribute("禁用") != null)
                {
                    // bool.Parse accepts only "True"/"False" in any case, so other text throws and
                    // is ignored.
                    ReadOnly = bool.Parse((string)item.Attribute("禁用").Value);
                }
            }
            catch { }
        }
    }
}
