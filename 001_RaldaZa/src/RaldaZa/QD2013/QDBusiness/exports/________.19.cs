/*
 * Builds parts of an XML export by adding child elements under a given XElement: cover fields, one
 * item per Gcgk entry of the project document, and header fields for the summary table. Values
 * come from GetProjectValue, ProjectDoc, or fixed empty strings. The two helpers give every row
 * the same four children (name, value, dw, remark). Each section wraps failures in an Exception
 * with its own message.
 */
using System;
using RaldaZa.QD2013.Model;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.CrossDLL;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 全国导则导出
    /// </summary>
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// 封面
        /// </summary>
        /// <param name="element"></param>
        void 封面(XElement element)
        {
            // Any failure while writing cover fields is rethrown as one exception with a fixed
            // cover-error message.
            try
            {
                //工程名称
                Addelement(element, "工程名称", GetProjectValue("工程名称"));
                // These cover fields are always written with empty values, whatever the project
                // holds.
                Addelement(element, "建设单位", "");
                // An empty stored date is replaced by a spaced-out year/month/day placeholder, so
                // the element is never blank; a non-empty date is fetched twice.
                Addelement(element, "编制日期", GetProjectValue("编制日期") != "" ? GetProjectValue("编制日期") : "      年   月      日");
                Addelement(element, "设计单位", "");
                Addelement(element, "设计负责人", "");
                Addelement(element, "设计负责人证号", "");
                Addelement(element, "编制人", "");
                Addelement(element, "编制人证号", "");
                Addelement(element, "审核", "");
                Addelement(element, "审核人证号", "");
                Addelement(element, "审定", "");
                Addelement(element, "审定人证号", "");
            }
            catch
            {
                throw new Exception("封面输出错误！");
            }
        }
        /// <summary>
        /// 建设项目编制依据
        /// </summary>
        /// <param name="element"></param>
        void 建设项目编制依据(XElement element)
        {

            // ProjectDoc is used as Gcms, and each Gcgk entry becomes one item in Gcgk order.
            foreach (var groupitem in (ProjectDoc as Gcms).Gcgk)
            {
                AddGroupelement(element, groupitem.ItemName, groupitem.StrValue);
            }
        }
        /// <summary>
        /// Rows built here differ from AddTitleelement's only in the child tag and the error
        /// message.
        /// </summary>
        void AddGroupelement(XElement element, string name, string value, string dw = "", string remark = "")
        {
            try
            {
                // A null parent writes nothing and raises no error.
                if (element != null)
                {
                    // Each call appends a new item child holding four fields; dw and remark
                    // default to empty.
                    XElement xele = AddChild(element, "item");
                    Addelement(xele, "name", name);
                    Addelement(xele, "value", value);
                    Addelement(xele, "dw", dw);
                    Addelement(xele, "remark", remark);
                }
            }
            catch
            {
                throw new Exception("编制依据输出错误！");
            }
        }
        /// <summary>
        /// 概算总表
        /// </summary>
        /// <param name="element"></param>
        void 概算总表(XElement element)
        {
            //工程名称
            AddTitleelement(element, "工程名称", ProjectDoc.ProjectInfo.ProjectName, "");
            //建设单位
            AddTitleelement(element, "建设单位", ProjectDoc.UnitInfo.Construction, "");
            //设计单位
            AddTitleelement(element, "设计单位", ProjectDoc.UnitInfo.DesignUnit, "");
            //编制人
            AddTitleelement(element, "编制人", ProjectDoc.OperationPerson, "");
        }

        /// <summary>
        /// Unlike AddGroupelement, dw must be passed, and the row tag is projectTitle.
        /// </summary>
        void AddTitleelement(XElement element, string name, string value, string dw, string remark = "")
        {
            try
            {
                // A null parent is skipped silently, as in AddGroupelement.
                if (element != null)
                {
                    XElement xele = AddChild(element, "projectTitle");
                    Addelement(xele, "name", name);
                    Addelement(xele, "value", value);
                    Addelement(xele, "dw", dw);
                    Addelement(xele, "remark", remark);
                }
            }
            catch
            {
                throw new Exception("概算总表输出错误！");
            }
        }

    }
}
