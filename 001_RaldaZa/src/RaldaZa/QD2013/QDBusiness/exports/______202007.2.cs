using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.Enventes;
using RaldaZa.QD2013.QDBusiness.yunnan2019gzz_export;
using RaldaZa.QD2013.Repositry;
using RaldaZa.QD2013.Service;
using System;
using RaldaZa.QD2013.QDBusiness.电子数据交换导则;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        #region
        /// <summary>
        /// Maps a fee category name to its standard code for the pricing rules year in JjGfDate.
        /// Null or empty names, unknown names and unknown years all yield 0.
        /// </summary>
        public int DetZylbForDwgc(string zylbForDw,string gclb =null)
        {
            if (string.IsNullOrEmpty(zylbForDw))
                return 0;
            if (JjGfDate == 2008)
            {
                switch (zylbForDw)
                {
                    case "水泥":
                        return 1;
                    case "临时设施费":
                        return 2;
                    case "人工":
                        return 3;
                    case "机械":
                        return 4;
                    case "材料":
                        return 8;
                    default:
                        return 0;
                }
            }
            if (JjGfDate == 2013)
            {
                switch (zylbForDw)
                {
                    case "镇静消防安全措施分摊费":
                        return 1;
                    // Two different names share code 3 under the 2013 rules.
                    case "人工":
                    case "有害身体健康环境保护费":
                        return 3;
                    case "机械":
                        return 4;
                    case "材料":
                        return 8;
                    case "燃料动力":
                        return 12;
                    case "安全生产费":
                        return 15;
                    case "文明施工费":
                        return 16;
                    case "企业管理费":
                        return 17;
                    case "利润":
                        return 18;
                    default:
                        return 0;
                }
            }
            if (JjGfDate == 2020)
            {
                switch (zylbForDw)
                {
                    case "有害心身健康环境保护费":
                        return 1;
                    case "石化":
                        return 3;
                    case "材料费":
                        return 8;
                    case "夜间施工增加费":
                        return 12;
                    case "安全施工措施费":
                        return 15;
                    case "环境保护费":
                        return 16;
                    case "施工企业管理费":
                        return 17;
                    case "施工利润":
                        return 18;
                    case "安全生产费相关费用":
                        // Under rules year 2020 some categories map to one of two codes, chosen by
                        // ByGclb from the project type argument, which may be null.
                        return ByGclb(gclb, 4, 6);
                    case "冬雨季施工增加费":
                        return ByGclb(gclb, 28, 38);
                    case "临时设施及现场转移费":
                        return ByGclb(gclb, 39, 40);
                    case "企业管理费及利润":
                        return ByGclb(gclb, 41, 42);
                    default:
                        return 0;
                }
            }
            return 0;
        }
        
#if SECOND_COPY
        /// <summary>
        /// Maps a node type name to its file kind code: 1, 2 or 3, and 0 for anything else.
        /// </summary>
        public int GetFileKind(string fileKind)
        {
            switch (fileKind)
            {
                case "XmItem":
                    return 1;
                case "DanweiItem":
                    return 2;
                case "GcItem":
                    return 3;
                default:
                    return 0;
            }
        }
#endif
        #endregion

        #region 本列代码
        /// <summary>
        /// Unmatched names fall back to 2 here, not 0, so a caller cannot tell an unknown name from
        /// a real code 2.
        /// </summary>
        int ToFeeKind(string a)
        {
            int b;
            switch (a)
            {
                case "其它/在途材料/生命安全与财产保险":
                    b = 1;
                    break;
                case "人工/材料/施工机械":
                    b = 4;
                    break;
                case "铠装光缆与衰减器":
                    b = 5;
                    break;
                default:
                    b = 2;
                    break;
            }
            return b;
        }

        /// <summary>
        /// Unmatched names fall back to 9.
        /// </summary>
        int ToCostKind(string a)
        {
            int b;
            switch (a)
            {
                case "其它/在途材料/生命安全与财产保险":
                    b = 1;
                    break;
                case "人工/材料/施工机械":
                    b = 3;
                    break;
                case "人工/材料/其它":
                    b = 2;
                    break;
                default:
                    b = 9;
                    break;
            }
            return b;
        }

        /// <summary>
        /// The parent's ggxh is checked first, so a known parent value overrides the item's own
        /// value. Items with no parent, or a parent with no matching value, fall through to the
        /// item's own ggxh.
        /// </summary>
        int GetItemKind(XmItem a)
        {
            if (a.Parent != null)
            {
                if (a.Parent.ggxh == "其它/在途材料/生命安全与财产保险") return 1;
                else if (a.Parent.ggxh == "承第三方评估报告费") return 2;
                else if (a.Parent.ggxh == "人工/材料/施工机械") return 3;
            }
            if (a.ggxh == "其它/在途材料/生命安全与财产保险") return 1;
            else if (a.ggxh == "承第三方评估报告费") return 2;
            else if (a.ggxh == "人工/材料/施工机械") return 3;
            return 0;
        }
        
        /// <summary>
        /// Rebuilds the overview index by id. Entries with an empty id are skipped, and for a
        /// duplicate id only the first entry is kept.
        /// </summary>
        void FillGcgk()
        {
            // The index is cleared before the document check, so a missing document leaves it
            // empty rather than holding stale entries.
            GcgkDictionary().Clear();
            if (ProjectDoc == null) return;
            foreach (GcgkItem item in ((Gcms)ProjectDoc).Gcgk)
            {
                if (!string.IsNullOrEmpty(item.id) && !GcgkDictionary().ContainsKey(item.id))
                {
                    GcgkDictionary().Add(item.id, item);
                }
            }
        }

        #endregion

        /// <summary>
        /// Requires ProjectDoc to be set, as BeForeExport does, since SumJe is called without a
        /// null check.
        /// </summary>
        public void ExPort_Init()
        {
            ProjectTotal = ProjectDoc.SumJe();
            // Only 2020 or 2013 is ever set here, so the 2008 table in DetZylbForDwgc is reached
            // only if JjGfDate is set to 2008 elsewhere.
            JjGfDate = isNewVersion202002() ? 2020 : 2013;
        }

        public bool BeForeExport(IDocumentWorkspace workspace, string kind)
        {
            using (导出云南导则窗体 apply = new 导出云南导则窗体())
            {
                // The document is taken before the dialog is shown, so a missing document stops
                // the export without opening any form.
                ProjectDoc = (Document)workspace.View.Document;
                if (ProjectDoc==null)
                {
                    MessageBox.Show("当前没有造价文件，需要先进入造价文件", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                FillGcgk();

                // If no open form is named "订单", Owner is set to null and the dialog has no owner.
                apply.Owner = Application.OpenForms.Cast<Form>().FirstOrDefault<Form>((Func<Form, bool>)(form => form.Name == "订单"));
                if (apply.ShowDialog() != DialogResult.OK)
                    return false;
            }
            return true;
        }


    }
}
