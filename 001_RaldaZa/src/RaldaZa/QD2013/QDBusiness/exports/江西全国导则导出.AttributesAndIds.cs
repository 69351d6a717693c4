/*
 * Builds XML attributes for an export and edits existing ones, turning numbers into text through
 * the shared s零值文本 zero text and the s数值格式 format string. It also reads machine identifiers
 * (processor ID, first physical disk serial, network adapter MAC addresses) through WMI queries.
 * The constructor starts the gcgkItems map empty for each instance.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Management;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 江西全国导则导出
    {
        private readonly Dictionary<string, GcgkItem> gcgkItems;

        public 江西全国导则导出()
        {
            gcgkItems = new Dictionary<string, GcgkItem>();
        }

        /// <summary>
        /// 修改已存在属性的值
        /// </summary>
        private void SetAttributeValue(XElement element, string name, string value)
        {
            // Any exception is swallowed here, so a failure leaves the element unchanged and the
            // caller is not told.
            try
            {
                XAttribute attribute = element.Attribute(name);
                // Only an attribute that already exists is changed. A missing name does nothing
                // and adds no attribute.
                if (attribute != null)
                {
                    attribute.SetValue(value);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 修改已存在属性的值（不使用科学计数法）
        /// </summary>
        private void SetAttributeValue(XElement element, string name, double value)
        {
            try
            {
                XAttribute attribute = element.Attribute(name);
                if (attribute != null)
                {
                    // Zero is written as s零值文本 rather than formatted, so every numeric helper
                    // writes zero the same way.
                    string text = value == 0d ? s零值文本 : value.ToString(s数值格式);
                    // If the format produced exponent notation, the value is formatted again from
                    // its decimal conversion. Casting NaN, infinity or a value beyond decimal's
                    // range (for example 1E+30) to decimal throws OverflowException, which the
                    // catch below turns into a silent no-op.
                    if (text.Contains('e') || text.Contains('E'))
                    {
                        decimal decimalValue = (decimal)value;
                        text = decimalValue.ToString(s数值格式);
                    }
                    attribute.SetValue(text);
                }
            }
            catch
            {
            }
        }

        private XAttribute AddAttribute(XElement element, string name, string value)
        {
            // A null value becomes an empty attribute, because the XAttribute constructor rejects
            // null.
            XAttribute attribute = new XAttribute(name, value == null ? "" : value);
            element.Add(attribute);
            return attribute;
        }

        private XAttribute AddAttribute(XElement element, string name, float value)
        {
            // Uses the same zero and exponent handling as the double setter, but without a catch.
            // An overflow in the decimal cast propagates to the caller, and the attribute is not
            // added.
            string text = value == 0f ? s零值文本 : value.ToString(s数值格式);
            if (text.Contains('e') || text.Contains('E'))
            {
                decimal decimalValue = (decimal)value;
                text = decimalValue.ToString(s数值格式);
            }
            XAttribute attribute = new XAttribute(name, text);
            element.Add(attribute);
            return attribute;
        }

        private XAttribute AddAttribute(XElement element, string name, double value)
        {
            // Same as the float overload. NaN or out-of-range values throw from the decimal cast
            // before anything is added.
            string text = value == 0d ? s零值文本 : value.ToString(s数值格式);
            if (text.Contains('e') || text.Contains('E'))
            {
                decimal decimalValue = (decimal)value;
                text = decimalValue.ToString(s数值格式);
            }
            XAttribute attribute = new XAttribute(name, text);
            element.Add(attribute);
            return attribute;
        }

        private XAttribute AddAttribute(XElement element, string name, decimal value)
        {
            // There is no exponent check here, only the zero substitution and the shared format.
            XAttribute attribute = new XAttribute(name, value == decimal.Zero ? s零值文本 : value.ToString(s数值格式));
            element.Add(attribute);
            return attribute;
        }

        private XAttribute AddAttribute(XElement element, string name, long value)
        {
            // Non-zero integers use the default ToString, not s数值格式. Only zero goes through the
            // shared zero text.
            XAttribute attribute = new XAttribute(name, value == 0L ? s零值文本 : value.ToString());
            element.Add(attribute);
            return attribute;
        }

        private XAttribute AddAttribute(XElement element, string name, int value)
        {
            XAttribute attribute = new XAttribute(name, value == 0 ? s零值文本 : value.ToString());
            element.Add(attribute);
            return attribute;
        }

        /// <summary>
        /// Returns ProcessorId of the first Win32_Processor instance, or null if there are none.
        /// Any failure, including a null ProcessorId hitting ToString, yields "".
        /// </summary>
        public static string Get_CPUID()
        {
            try
            {
                //创建ManagementClass对象
                ManagementClass managementClass = new ManagementClass("Win32_Processor");
                //创建ManagementObjectCollection对象
                ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();
                //定义变量保存
                string strCpuID = null;
                //通过foreach遍历
                foreach (ManagementObject managementObject in managementObjectCollection)
                {
                    strCpuID = managementObject.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                //返回
                return strCpuID;
            }
            catch
            {
                return "";
            }

        }
        /// <summary>
        /// Takes SerialNumber of the first Win32_PhysicalMedia row only. A null serial throws
        /// inside the try, so the method returns "".
        /// </summary>
        public static string GetHardDiskID()
        {
            try
            {
                //创建ManagementObjectSearcher对象
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                //定义变量保存
                string strSerialNumber = null;
                //通过foreach遍历
                foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                {
                    strSerialNumber = managementObject.GetPropertyValue("SerialNumber").ToString();
                    break;
                }
                //返回
                return strSerialNumber;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 获取网卡硬件地址
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardMAC()
        {
            // Concatenates the MacAddress of every IP-enabled adapter, in enumeration order, with
            // no separator. It returns "" when none qualify.
            try
            {
                string mac = "";
                ManagementClass managementClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject managementObject in managementClass.GetInstances())
                {
                    // Unboxing a null IPEnabled throws, which abandons the whole loop and returns
                    // "" even if earlier adapters matched.
                    if ((Boolean)managementObject["IPEnabled"])
                    {
                        mac += managementObject["MacAddress"].ToString();
                    }
                }
                return mac;
            }
            catch
            {
                return "";
            }
        }
    }
}
