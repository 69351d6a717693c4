/*
 * Builds several sections of an XML export for 云南全国导则导出, and also provides three static helpers
 * that read hardware identifiers through WMI. OutputQD3OtherInfo creates six child elements under
 * the given parent with AddChildElement. It hands each new element to a filler method in a fixed
 * order, so the order of the calls sets the order of the sections. The fillers write values
 * through SetElementText and SetElementNumber. Element names come from StringTable.Get, and values
 * come from project info, project settings, CalcRuleService, ProjectTotal and
 * ProjectDoc.TotalArea. The hardware helpers share no state with the export methods, and each one
 * turns any exception into an empty string.
 */
using System;
using System.Xml.Linq;
using RaldaZa.QD2013.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.Cloud;
using RaldaZa.QD2013.Service;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Management;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.exports {
    // 云南全国清单导出
    public partial class 云南全国导则导出 {

        #region 机器码
        /// <summary>
        /// 获取CPU序列号
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Get_CPUID() {
            try {
                // Walks the Win32_Processor instances but keeps only the first one's ProcessorId,
                // so on a machine with several processors the later ones are ignored.
                ManagementClass mc = new ManagementClass("Win32_Processor");
                // Stays null when WMI reports no processor, so in that case the caller gets null
                // rather than the empty string.
                string HardDiskID = null;
                foreach (ManagementObject mo in mc.GetInstances()) {
                    // If ProcessorId has no value, ToString throws, and the catch below returns
                    // the empty string.
                    HardDiskID = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                return HardDiskID;
            } catch {
                return "";
            }
        }

        /// <summary>
        /// 获取硬盘序列号
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetHardDiskID() {
            try {
                // Only the first medium returned by this query supplies the serial number, so
                // which disk is used depends on the order WMI returns them in.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                string HardDiskID = null;
                foreach (ManagementObject mo in searcher.Get()) {
                    // The cast to string followed by ToString does not change the value. A null
                    // SerialNumber makes ToString throw, which ends in the empty-string return.
                    HardDiskID = ((string)mo.Properties["SerialNumber"].Value).ToString();
                    break;
                }
                // Null when the query returns no media at all.
                return HardDiskID;
            } catch {
                return "";
            }

        }

        /// <summary>
        /// 获取网卡硬件地址
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNetCardMAC() {
            try {
                string MAC = "";
                // Unlike the other two helpers, this one visits every adapter configuration and
                // joins the MACs of all IP-enabled adapters with no separator. Adapters
                // 00:11:22:33:44:55 and 66:77:88:99:AA:BB give 00:11:22:33:44:5566:77:88:99:AA:BB.
                foreach (ManagementObject mo in new ManagementClass("Win32_NetworkAdapterConfiguration").GetInstances()) {
                    // Adapters without IP enabled are skipped. If IPEnabled has no value, the
                    // unboxing cast throws and control goes to the catch.
                    if ((bool)mo["IPEnabled"] == true) {
                        MAC = MAC + (mo["MacAddress"]).ToString();
                    }
                }
                // Empty when no adapter is IP-enabled, so an empty result cannot be told apart
                // from a failure.
                return MAC;
            } catch {
                return "";
            }
        }
        #endregion
        #region 云南增补的特殊字段
        // 输出其他信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OutputQD3OtherInfo(XElement qdJxxx) {
            try {
                // Each section element is created and attached to qdJxxx before its filler runs,
                // so every filler writes into an element that is already part of the tree.
                var qdGcddElement = AddChildElement(qdJxxx, StringTable.Get(274288));
                OutputQD2OtherInfo(qdGcddElement);
                var qdGcddElement2 = AddChildElement(qdJxxx, StringTable.Get(271356));
                OutputProjectInfo(qdGcddElement2);
                var qdGcddElement3 = AddChildElement(qdJxxx, StringTable.Get(296450));
                OutputQD3OtherInfo2(qdGcddElement3);
                var qdGcddElement4 = AddChildElement(qdJxxx, StringTable.Get(297832));
                OutputSection4(qdGcddElement4);
                var qdGcddElement5 = AddChildElement(qdJxxx, StringTable.Get(271660));
                OutputSection5(qdGcddElement5);
                var qdGcddElement6 = AddChildElement(qdJxxx, StringTable.Get(271680));
                OutputSection6(qdGcddElement6);
            } catch (Exception ex) {
                // Any failure inside the six fillers is replaced by one exception with a fixed
                // message, so the caller gets the same message whichever section failed.
                throw new Exception("输出全国导则扩展字段");
            }
        }
         // 其他信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OutputQD2OtherInfo(XElement qdJxxx) {
            // When CalcRuleService.HasRule is true, each of the three numbers comes from
            // GetRuleValue, with a property of CurrentRule cast to GcCalcWsRule as the last
            // argument. With no rule, the fixed values 5, 3 and 2 are written. This method has no
            // try, so a failed cast reaches OutputQD3OtherInfo.
            SetElementNumber(qdJxxx, StringTable.Get(274304), CalcRuleService.HasRule ? CalcRuleService.GetRuleValue(StringTable.Get(230700), StringTable.Get(142842), "", ((GcCalcWsRule)CalcRuleService.CurrentRule).WsHlSl) : 5);
            SetElementNumber(qdJxxx, StringTable.Get(274332), CalcRuleService.HasRule ? CalcRuleService.GetRuleValue(StringTable.Get(131722), StringTable.Get(142842), "", ((GcCalcWsRule)CalcRuleService.CurrentRule).WsGcl) : 3);
            SetElementNumber(qdJxxx, StringTable.Get(274370), CalcRuleService.HasRule ? CalcRuleService.GetRuleValue(StringTable.Get(250644), StringTable.Get(142858), "", ((GcCalcWsRule)CalcRuleService.CurrentRule).WsXmhj) : 2);
            // Unlike the three values above, this one is written as text from the string table.
            SetElementText(qdJxxx, StringTable.Get(296296), StringTable.Get(68564));

        }

        /// <summary>
        /// Fills the project section. Three names get empty text, two take their values from
        /// GetProjectSetting, and the rest from GetProjectInfo. The section ends with ProjectTotal
        /// written as a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OutputProjectInfo(XElement qdJxxx) {
            try {
                SetElementText(qdJxxx, StringTable.Get(296326), "");
                SetElementText(qdJxxx, StringTable.Get(271446), GetProjectInfo(StringTable.Get(271434)));
                SetElementText(qdJxxx, StringTable.Get(271482), GetProjectInfo(StringTable.Get(271470)));
                SetElementText(qdJxxx, StringTable.Get(296346), "");
                SetElementText(qdJxxx, StringTable.Get(271514), GetProjectInfo(StringTable.Get(255172)));
                SetElementText(qdJxxx, StringTable.Get(271550), GetProjectInfo(StringTable.Get(271534)));
                SetElementText(qdJxxx, StringTable.Get(271382), GetProjectSetting(StringTable.Get(255202)));
                SetElementText(qdJxxx, StringTable.Get(271592), GetProjectInfo(StringTable.Get(271582)));
                SetElementText(qdJxxx, StringTable.Get(271628), GetProjectInfo(StringTable.Get(271612)));
                SetElementText(qdJxxx, StringTable.Get(271408), GetProjectSetting(StringTable.Get(255214)));
                SetElementText(qdJxxx, StringTable.Get(296370), GetProjectInfo(StringTable.Get(255182)));
                SetElementText(qdJxxx, StringTable.Get(296390), "");
                SetElementText(qdJxxx, StringTable.Get(296422), GetProjectInfo(StringTable.Get(255226)));
                //将总价导出,直接代替2条规则合法计算,成为强制规则
                SetElementNumber(qdJxxx, StringTable.Get(25886), ProjectTotal);
            } catch {
                // Any failure while filling this section becomes a new exception whose message
                // comes from the string table.
                throw new Exception(StringTable.Get(300806));
            }
        }

        // 输出其他信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OutputQD3OtherInfo2(XElement qdJxxx) {
            try {
                // Every name in this section gets empty text except three. Two of them receive the
                // same table string, and the last one's content depends on a project info value.
                SetElementText(qdJxxx, StringTable.Get(296478), "");
                SetElementText(qdJxxx, StringTable.Get(296506), "");
                SetElementText(qdJxxx, StringTable.Get(296542), "");
                SetElementText(qdJxxx, StringTable.Get(296574), "");
                SetElementText(qdJxxx, StringTable.Get(296618), "");
                SetElementText(qdJxxx, StringTable.Get(296656), "");
                SetElementText(qdJxxx, StringTable.Get(296688), "");
                SetElementText(qdJxxx, StringTable.Get(296732), "");
                SetElementText(qdJxxx, StringTable.Get(296770), "");
                SetElementText(qdJxxx, StringTable.Get(296802), "");
                SetElementText(qdJxxx, StringTable.Get(296846), "");
                SetElementText(qdJxxx, StringTable.Get(296884), StringTable.Get(232854));
                SetElementText(qdJxxx, StringTable.Get(296898), "");
                SetElementText(qdJxxx, StringTable.Get(296924), "");
                SetElementText(qdJxxx, StringTable.Get(296958), "");
                SetElementText(qdJxxx, StringTable.Get(296988), "");
                SetElementText(qdJxxx, StringTable.Get(297030), "");
                SetElementText(qdJxxx, StringTable.Get(297066), "");
                SetElementText(qdJxxx, StringTable.Get(297096), "");
                SetElementText(qdJxxx, StringTable.Get(297138), "");
                SetElementText(qdJxxx, StringTable.Get(297174), "");
                SetElementText(qdJxxx, StringTable.Get(297204), "");
                SetElementText(qdJxxx, StringTable.Get(297246), "");
                SetElementText(qdJxxx, StringTable.Get(297282), StringTable.Get(232854));
                SetElementText(qdJxxx, StringTable.Get(297306), "");
                SetElementText(qdJxxx, StringTable.Get(297342), "");
                SetElementText(qdJxxx, StringTable.Get(297386), "");
                SetElementText(qdJxxx, StringTable.Get(297426), "");
                SetElementText(qdJxxx, StringTable.Get(297478), "");
                SetElementText(qdJxxx, StringTable.Get(297524), "");
                SetElementText(qdJxxx, StringTable.Get(297564), "");
                SetElementText(qdJxxx, StringTable.Get(297616), "");
                SetElementText(qdJxxx, StringTable.Get(297662), "");
                SetElementText(qdJxxx, StringTable.Get(297702), "");
                SetElementText(qdJxxx, StringTable.Get(297754), "");
                // Only when this project info value equals the table string is
                // ProjectDoc.TotalArea written as a number. Any other value writes a fixed table
                // text under the same element name instead.
                if (GetProjectInfo(StringTable.Get(232690)) == StringTable.Get(131744)) {
                    SetElementNumber(qdJxxx, StringTable.Get(297800), ProjectDoc.TotalArea);
                } else {
                    SetElementText(qdJxxx, StringTable.Get(297800), StringTable.Get(31912));
                }
            } catch {
                // Uses the same fixed message as OutputQD3OtherInfo, which catches this exception
                // and throws its own with that message.
                throw new Exception("输出全国导则扩展字段");
            }
        }
        #endregion
    }
}
