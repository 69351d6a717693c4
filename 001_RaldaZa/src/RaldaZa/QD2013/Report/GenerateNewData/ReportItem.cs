/*
 * Maps one report's XML element to editable properties and back. The constructor reads the
 * element's attributes and keeps the element, and Update writes the current property values onto
 * that same element. Callers change properties first, then call Update to persist them into the
 * XML tree.
 */
using System;
using System.Xml.Linq;
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.Report.GenerateNewData
{
    public class ReportItem
    {
        public bool Checked { get; set; }
        public String Name { get; set; }
        public String Path { get; set; }

        public String ActualPath
        {
            get { return null; }
        }

        public Boolean Cy { get; set; }
        public Boolean Hxb { get; set; }
        public String Remark { get; set; }
        public int FreezeRowNum { get; set; }
        public int FreezeColNum { get; set; }

        /// <summary>
        /// With a null element, every property keeps its default and XElement stays null, so Update
        /// later returns false. Missing boolean attributes read as false and missing freeze counts
        /// as 0.
        /// </summary>
        public ReportItem(XElement element = null)
        {
            if (element == null)
                return;
            XElement = element;
            Name = (String) element.AttribAsString(S.ReportName);//报表名称
            Path = (String)element.AttribAsString(S.ReportPath);//报表路径
            Remark = (String) element.AttribAsString(S.ReportRemark);//备注
            Checked = element.AttribAs<Boolean>(S.ReportChecked, false); //是否默认选择
            Cy = element.AttribAs<Boolean>(S.ReportCommon, false); //是否是常用表格
            Hxb = element.AttribAs<Boolean>(S.ReportCore, false); //是否是核心表格
            FreezeRowNum = element.AttribAs<Int32>(S.FreezeRowNum, 0);
            FreezeColNum = element.AttribAs<Int32>(S.FreezeColNum, 0);
        }

        /// <summary>
        /// Either count being nonzero is enough; for example, 2 frozen rows and 0 columns gives
        /// true.
        /// </summary>
        public Boolean HaveFreeze
        {
            get { return FreezeRowNum != 0 || FreezeColNum != 0; }
        }

        public XElement XElement { get; set; }
        public int Index { get; set; }

        /// <summary>
        /// Existing attributes are overwritten. A null Name, Path or Remark removes that attribute,
        /// because SetAttributeValue deletes an attribute when given null.
        /// </summary>
        public Boolean Update()
        {
            if (XElement == null)
                return false;
            XElement.SetAttributeValue(S.ReportName.XName(), Name);
            XElement.SetAttributeValue(S.ReportPath.XName(), Path);
            XElement.SetAttributeValue(S.ReportRemark.XName(), Remark);
            XElement.SetAttributeValue(S.ReportChecked.XName(), Checked);
            XElement.SetAttributeValue(S.ReportCommon.XName(), Cy);
            XElement.SetAttributeValue(S.ReportCore.XName(), Hxb);
            XElement.SetAttributeValue(S.FreezeRowNum.XName(), FreezeRowNum);
            XElement.SetAttributeValue(S.FreezeColNum.XName(), FreezeColNum);
            return true;
        }
    }
}
