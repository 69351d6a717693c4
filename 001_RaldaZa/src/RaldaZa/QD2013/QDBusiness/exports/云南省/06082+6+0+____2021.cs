/*
 * Exports the open project document to an XML stream and gates that export behind a check and a
 * confirmation dialog. BeForeExport prepares the workspace, checks that the project has an ID,
 * recalculates the document and only returns true when the user accepts the dialog. ExportToStream
 * repeats the preparation, recalculates everything, builds the tree from the project node down and
 * writes it out as indented UTF-8. The private helpers append elements and attributes so that
 * callers can build the nested tree.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD.UI.Forms;
using RaldaZa.QD2013.QDBusiness.exports.云南省;
using RaldaZa.QD2013.QDBusiness.电子数据交换导则;
using RaldaZa.QD.UI.Framework;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    /// <summary>
    /// 功能摘要： 云南标准建设工程招标控制价、投标报价、竣工结算电子数据交换标准
    /// </summary>
    public partial class 云南_电子标_2021
    {
        /// <summary>
        /// 导出前置条件判断
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool BeForeExport(IDocumentWorkspace workspace, String kind)
        {
            // ProjectDoc is shared state for the other members of this partial class, so it is
            // assigned right after the workspace is prepared and before any check or calculation
            // reads it.
            PrepareWorkspace(workspace);
            ProjectDoc = (Document)workspace.Document;
            // An empty or null project ID stops the export here, before any recalculation or
            // dialog.
            if (string.IsNullOrEmpty(Convert.ToString(ProjectDoc.项目ID)))
            {
                MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Recalculation and ClearCache run before the dialog opens, so the dialog sees fresh
            // values.
            workspace.Calculator.Calculate(ProjectDoc, true);
            ClearCache();
            导出云南导则窗体 dialog = new 导出云南导则窗体();
            try
            {
                bool result;
                // The owner is an open form whose Name equals the dialog's own Name; if no such
                // form exists the owner is null.
                dialog.Owner = Application.OpenForms.Cast<Form>().FirstOrDefault(a => a.Name == dialog.Name);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }

                return result;
            }
            finally
            {
                // The finally block disposes the dialog whether ShowDialog returns or throws.
                if (dialog != null) dialog.Dispose();
            }
        }

        /// <summary>
        /// 导出文件
        /// </summary>
        /// <param name="workspace"></param>
        /// <param name="stream"></param>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExportToStream(IDocumentWorkspace workspace, System.IO.Stream stream)
        {
            PrepareWorkspace(workspace);
            ProjectDoc = (Document)workspace.Document;
            // This uses CalculateAll rather than the single-document Calculate used in
            // BeForeExport.
            workspace.Calculator.CalculateAll(true);
            ClearCache();
            // Init, then building under doc.Root, must run after the cache is cleared so that the
            // nodes read recalculated values.
            ExPort_Init();
            XDocument doc = XDocument.Parse("");
            Create项目节点(doc.Root);
            XmlWriterSettings XmlWriterSetting = new XmlWriterSettings();
            // Passing false to the encoder leaves the byte-order mark out of the output.
            XmlWriterSetting.Encoding = new System.Text.UTF8Encoding(encoderShouldEmitUTF8Identifier : false);   //不要BOM
            XmlWriterSetting.Indent = true;
            // CloseOutput keeps its default of false, so disposing the writer flushes the XML but
            // leaves the caller's stream open.
            using (var xmlWriter = XmlWriter.Create(stream, XmlWriterSetting))
            {
                doc.Save(xmlWriter);
            }
        }

        #region XElement xml节点相关操作

        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="parantNode"></param>
        /// <param name="name"></param>
        private XElement AddElement(XElement parantNode, string name)
        {
            // The name has no namespace. The node is appended after any existing children and
            // returned so that callers can nest further nodes under it.
            var node = new XElement(XName.Get(name));
            parantNode.Add(node);
            return node;
        }

        /// <summary>
        /// 添加属性
        /// </summary>
        /// <param name="parantNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private void AddAttribute(XElement parantNode, string name, string value = "")
        {
            // A null value is replaced with the fallback literal because XAttribute rejects a null
            // value.
            var attribute = new XAttribute(XName.Get(name), value ?? "");
            parantNode.Add(attribute);
        }

        /// <summary>
        /// 添加布尔属性
        /// </summary>
        /// <param name="parantNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private void AddBoolAttribute(XElement parantNode, string name, bool value = false)
        {
            // XAttribute formats a bool in XML form, as "true" or "false".
            var attribute = new XAttribute(XName.Get(name), value);
            parantNode.Add(attribute);
        }

        /// <summary>
        /// 添加金额属性
        /// </summary>
        /// <param name="parantNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private void AddAmountAttribute(XElement parantNode, string name, double value)
        {
            string result;
            // A zero amount skips formatting and writes the fixed literal instead.
            if (value != 0d)
            {
                result = value.ToString("");
                // If the formatted text is in exponent form, for example 1E-05, it is reformatted
                // through decimal. That cast throws OverflowException for NaN, infinity or
                // magnitudes above about 7.9E28.
                if (result.Contains('e') || result.Contains('E'))
                {
                    result = ((decimal)value).ToString("");
                }
            }
            else
            {
                result = "";
            }

            var attribute = new XAttribute(XName.Get(name), result);
            parantNode.Add(attribute);
        }

        /// <summary>
        /// 添加整数
        /// </summary>
        /// <param name="parantNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private void AddIntAttribute(XElement parantNode, string name, int value)
        {
            string result;
            // As with amounts, a zero integer writes the fixed literal rather than a formatted
            // number.
            if (value != 0)
            {
                result = value.ToString("");
                if (result.Contains('e') || result.Contains('E'))
                {
                    result = ((decimal)value).ToString("");
                }
            }
            else
            {
                result = "";
            }

            var attribute = new XAttribute(XName.Get(name), result);
            parantNode.Add(attribute);
        }

        /// <summary>
        /// 转换导则对应的常量
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private string ConvertConstant(string source)
        {
            if (!string.IsNullOrEmpty(source))
            {
                // The lookup key is the trimmed source, so " A " and "A" map the same way. Empty
                // input, null input and keys not in the map all return the fallback literal.
                if (GetConstantMap().ContainsKey(source.Trim()))
                {
                    var result = Convert.ToString(GetConstantMap()[source.Trim()])
                                 ?? "";
                    return (String)result;
                }
            }

            return "";
        }


        #endregion
    }
}
