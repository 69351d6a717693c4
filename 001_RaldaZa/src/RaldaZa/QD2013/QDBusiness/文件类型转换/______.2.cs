/*
 * Builds a Document from one XML project element. It copies the element's name, code, period,
 * treatment and creation time into the document and its Gcgk settings, and runs helper steps for
 * unit and auditor data. Child groups then become sub-items, and each group's unit list is
 * imported with a shared running counter. The document stays in the doc field while it is built.
 * Any failure is rethrown as a plain Exception.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Utility.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.Format;
using RaldaZa.QD2013.QDBusiness.Format.ExportModelFormater;
using RaldaZa.QD2013.QDBusiness.XMXX;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using System.Xml.XPath;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入重庆导则:QgDzTranf,IFjDzTranf
    {

		/// <summary>
		/// Filled from an absolute XPath, so CalName elements are looked up from the root of the
		/// whole XML document, not only under the element passed in.
		/// </summary>
		private IEnumerable<XElement>  calNames;
		private IEnumerable<XElement>  extraElements;
		private Dictionary<string,string> codeMap;
		private Dictionary<string,string> nameMap;
		private double numberValue;
		private string textValue;
		private XElement templateRoot;
		private Document document;
		private string kind;
        private McMatchHelper mcMatchHelper;

        private IEnumerable<XElement> CalNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.calNames;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.calNames = value;
            }
        }

        private IEnumerable<XElement> ExtraElements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extraElements;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extraElements = value;
            }
        }

        private Dictionary<string, string> CodeMap
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.codeMap;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.codeMap = value;
            }
        }

        private XElement TemplateRoot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The template is read from a file under the base path on first access and cached,
                // so later reads reuse the same tree and do not see later changes to the file.
                if (this.templateRoot == null)
                {
                    this.templateRoot = XElement.Load(Path.Combine(PathUtil.BasePath, StringResource.Get(177950)));
                }
                return this.templateRoot;
            }
        }

        private Document doc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.document;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.document = value;
            }
        }
        private string Kind
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.kind;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.kind = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Document GenerateDocument(XElement element)
        {
            Dxgc subDx = null;
            Document document = new Document();
            document.IsXmhj = true;
            // Stored in the field before any other step, so the property reads below and any
            // member that reads doc work on this new instance.
            this.doc = document;
            try
            {
                string value = (string)element.Attribute("Name");
                ((Gcms)this.doc.Gcms).Gcgk.SetValueAs<string>("Title", value);
                this.doc.Name = value;
                this.doc.Code = (string)element.Attribute("Code");
                // A missing Zqr attribute leaves the period at the supplied default of 0.0.
                this.doc.Period = ((XElement)element.Element("Param")).AttribAs<double>("Zqr", 0.0);
                ((Gcms)this.doc.Gcms).Gcgk.SetValueAs<string>("Code", (string)element.Attribute("Code"));
                ((Gcms)this.doc.Gcms).Gcgk.SetValueAs<string>("Treatment", (string)element.Attribute("Treat2"));
                this.doc.Setting.DataPath = PathUtil.BasePath;
                // The explicit DateTime cast throws when Datetime is missing or badly formatted;
                // the catch below turns that into the generic exception.
                this.doc.CreateTime = (DateTime)element.Attribute("Datetime");
                this.setDwRelated(this.doc, element);
                this.setAuditorDutyContent(this.doc, element);
                this.doc.Xmxx.Version = "重庆导则";
                this.Kind = (string)element.Attribute("kind");
                this.Y1FreJCJa1O();
                this.uJVreyuMqjI(this.doc);
                XElement externFees = element.Element("ExternFees");
                if (externFees != null)
                {
                    // FileName is set only when an ExternFees child exists; otherwise it keeps
                    // whatever value Xmxx already had.
                    this.doc.Xmxx.FileName = (string)externFees.Attribute(StringResource.Get(245824));
                }
                this.CalNames = element.XPathSelectElements("//ExportInfo/CalName");
                // When no CalName is found, the document is marked IsZb, and that flag is copied
                // onto every item created below.
                if (!this.CalNames.Any<XElement>())
                {
                    this.doc.IsZb = true;
                }
                // Passed by ref to every ImportDwgcList call, so the value one call leaves is
                // where the next call starts instead of restarting at 1.
                int num = 1;
                // With no group children, unit elements directly under the element are wrapped in
                // one synthetic item; if there are none either, no item is created.
                if (element.Elements(StringResource.Get(239440)).Count<XElement>() == 0)
                {
                    IEnumerable<XElement> enumerable = element.Elements(StringResource.Get(166688));
                    if (enumerable.Count<XElement>() > 0)
                    {
                        Dxgc dxgc = this.doc.NewItem();
                        dxgc.Name = StringResource.Get(239440);
                        if (this.doc.IsZb)
                        {
                            dxgc.IsZb = true;
                        }
                        this.ImportDwgcList(dxgc, enumerable, ref num);
                    }
                }
                else
                {
                    // Each group element becomes its own item, with its code, name and period
                    // (default 0.0) read from attributes before its units are imported.
                    foreach (XElement dspItem in element.Elements(StringResource.Get(239440)))
                    {
                        subDx = this.doc.NewItem();
                        subDx.Code = (string)dspItem.Attribute(StringResource.Get(248106));
                        subDx.Name = (string)dspItem.Attribute(StringResource.Get(148164));
                        subDx.Period = dspItem.AttribAs<double>(StringResource.Get(245986), 0.0);
                        if (this.doc.IsZb)
                        {
                            subDx.IsZb = true;
                        }
                        this.ImportDwgcList(subDx, dspItem.Elements(StringResource.Get(166688)), ref num);
                    }
                }
                // Runs once, after all items and their units have been added.
                this.doc.UpdateToParent();
            }
            catch (Exception ex)
            {
                // Only the message is kept, with a resource string appended, so the original
                // exception type and stack trace are lost to callers.
                throw new Exception(ex.Message + StringResource.Get(271284));
            }
            // Returns the same instance held in the doc field, which is left pointing at it after
            // the call.
            return this.doc;
        }
    }
}
