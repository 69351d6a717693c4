/*
 * Fills placeholder fields in an RTF template with project values. UpdateBZSMRTF loads the
 * template into a temporary RichEditControl and passes it to DoUpdateBZSMRTF. That method replaces
 * each regex match with a value looked up by its bracket-stripped text, and the edited RTF is then
 * stored on the object. Gcgk name/value pairs are checked first, then calculated info items.
 */
using RaldaZa.QD2013.Model;
using DevExpress.XtraRichEdit;
using HwHp17KdMbb9H16exS3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.编制说明
{
    
    public class UpdateShBg : IUpdateBzSm
    {
        
        public static void DoUpdateBZSMRTF(RichEditControl rtbDoc, Document doc)
        {
            var allMatches = rtbDoc.Document.FindAll(new Regex(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(472500)));
            if (!allMatches.Any())
                return;
            // BeginUpdate batches every edit, and the finally block ensures EndUpdate runs even if
            // a lookup throws.
            rtbDoc.Document.BeginUpdate();
            try
            {
                // ToLookup followed by First keeps the first value when names repeat
                // case-insensitively, where ToDictionary alone would throw.
                var gcgkDict = doc.Gcms.Gcgk.ToLookup(p => p.Name, p => p.Value, StringComparer.OrdinalIgnoreCase).ToDictionary(x => x.Key, y => y.First());
                Dictionary<string, double> infoDic = null;
                // Calculated values are used only when the document is marked calculated and has
                // info.
                if (doc.Calced && doc.CalcedInfo != null)
                {
                    infoDic = doc.CalcedInfo.GetInfoItems().ToDictionary(p => p.Name, p => p.Value, StringComparer.OrdinalIgnoreCase);
                }
                var matItems = allMatches;
                for (var i = 0; i < matItems.Length; i++)
                {
                    //获取字段名称
                    var item = matItems[i];
                    var text = rtbDoc.Document.GetText(item);
                    if (string.IsNullOrEmpty(text))
                        continue;
                    text = text.Trim('[', ']');
                    // Start is read before Delete so the replacement lands where the field was.
                    var pos = item.Start;
                    string value;
                    if (!gcgkDict.TryGetValue(text, out value))
                    {
                        double value2;
                        if (infoDic != null && infoDic.TryGetValue(text, out value2))
                            value = value2.ToString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(255154));
                    }
                    rtbDoc.Document.Delete(item);
                    //如果值为空的话，就清空他
                    if (string.IsNullOrEmpty(value))
                        continue;
                    rtbDoc.Document.InsertText(pos, value);
                }
            }
            finally
            {
                rtbDoc.Document.EndUpdate();
            }
        }

        public void UpdateBZSMRTF(IBzSm bzsm)
        {
            // Only GcAudit instances are handled; any other IBzSm keeps its DataAsRtf unchanged.
            var gcau = bzsm as GcAudit;
            if (gcau == null)
                return;
            RichEditControl ctr = null;
            try
            {
                ctr = new RichEditControl();
                ctr.RtfText = bzsm.TempleteDataAsRtf;
                DoUpdateBZSMRTF(ctr, gcau.GetDocument());
                bzsm.DataAsRtf = ctr.RtfText;
            }
            finally
            {
                ctr?.Dispose();
            }
        }
    }
}
