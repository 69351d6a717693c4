/*
 * Holds the supplementary explanation text for a bill-of-quantities audit. The raw text is kept
 * encoded in Data and TempleteData; the RTF properties convert it through
 * ToBase64Str/FromBase64Str and are skipped by XML serialization. LoadTemplete reads a template
 * file into TempleteDataAsRtf, records its name and switches BzMode to UseTemplete.
 * LoadDefaultTemplete picks that file from the owning document. UpdateData hands the object to
 * JjCommon.UpdateShGcIntf only in template mode with non-empty template data. Load errors are
 * logged, not rethrown.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core;
using System;
using RaldaZa.QD2013.QDCommon;
using System.IO;
namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工程量清单审核（补充说明RTF）
    /// </summary>
    [Serializable]
    public class GcAudit : Element,IBzSm
    {
        public GcAudit()
        {
        }
        /// <summary>
        /// Starts as UseDefault, and in this class only a successful LoadTemplete changes it;
        /// UpdateData needs UseTemplete before it acts.
        /// </summary>
        BzsmMode bzMode = BzsmMode.UseDefault;

        public BzsmMode BzMode
        {
            get { return bzMode; }
            set { bzMode = value; }
        }
        string templeteName;

        /// <summary>
        /// 模板的名称
        /// </summary>
        public string TempleteName
        {
            get { return templeteName; }
            set { templeteName = value; }
        }
        private string data;

        /// <summary>
        /// 补充说明,RTF
        /// </summary>
        public string Data
        {
            get { return data; }
            set { data = value; }
        }
        string templeteData;

        /// <summary>
        /// 用户使用模板后的补充说明
        /// </summary>
        public string TempleteData
        {
            get { return templeteData; }
            set { templeteData = value; }
        }

        /// <summary>
        /// 获取补充说明的Rtf格式
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string DataAsRtf
        {
            get
            {
                // The decoded RTF is rebuilt from the stored Data on every read, so nothing is
                // cached.
                return data.FromBase64Str();
            }
            set
            {
                data = value.ToBase64Str();
            }
        }

        /// <summary>
        /// 获取模板修改后补充说明
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string TempleteDataAsRtf
        {
            get
            {
                // This goes through the TempleteData property, so the stored form and this RTF
                // view share one backing field.
                return TempleteData.FromBase64Str();
            }
            set
            {
                TempleteData = value.ToBase64Str();
            }
        }

        /// <summary>
        /// 刷新补充说明文本
        /// </summary>
        public void UpdateData()
        {
            // UpdateData does nothing when no UpdateShGcIntf handler is registered, when the mode
            // is UseDefault, or when TempleteData is null or empty.
            if (JjCommon.UpdateShGcIntf != null)
            {
                if(BzMode ==BzsmMode.UseTemplete )
                {
                    if(!string.IsNullOrEmpty(this.TempleteData))
                    {
                        JjCommon.UpdateShGcIntf.UpdateBZSMRTF(this);
                    }
                }
            }
        }
        //加载默认模板
        public void LoadDefaultTemplete()
        {
            try
            {
                // When GetDocument returns null, nothing is loaded and the current template stays.
                Document doc = GetDocument();
                if (doc != null)
                {
                    string gcbz = doc.GcInfo.BZLB;
                    // The template path depends on the document's ReversalRation(true) result and
                    // its GcInfo.BZLB category.
                    string filepath = QdPath.GetBzSmTempleteFile(doc.ReversalRation(true), gcbz);
                    this.LoadTemplete(filepath);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the caller cannot tell that the default template
                // was not loaded.
                LogHelper.LogError(ex);
            }
        }
        //加载模板
        public void LoadTemplete(string filepath)
        {
            try
            {
                // A missing file is ignored silently, keeping the previous template name, data and
                // mode.
                if (File.Exists(filepath))
                {
                    TempleteName = Path.GetFileName(filepath);
                    TempleteDataAsRtf = File.ReadAllText(filepath);
                    // The mode is switched last, so a failed read leaves BzMode unchanged, though
                    // TempleteName may already hold the new file name.
                    BzMode = BzsmMode.UseTemplete;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }
    }
}
