/*
 * Splits text into words with one shared CSimpleDictSeg and joins the words into a single display
 * string. DisplaySegment is the entry point. It creates the segmenter on first use, or resets its
 * options on later calls. In multi-select mode it hands the text to DisplayWordInfos, which
 * formats each word with its position and rank. Otherwise it formats the plain list returned by
 * Segment. Both methods create the segmenter the same way when the static field is null:
 * LoadConfig first, then LoadDict. If loading throws, they clear the field, show an error box and
 * return an empty string. The static internal helpers each cast their object arguments and forward
 * a single call.
 */
using KTDictSeg;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace ToolHelper.分词系统
{
    public partial class MainDisplaySegment
    {
        /// <summary>
        /// Shared by every MainDisplaySegment instance. It stays null until a load succeeds and is
        /// set back to null when a load throws, so the next call tries the full creation again.
        /// </summary>
        public static CSimpleDictSeg m_SimpleDictSeg = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.String DisplayWordInfos(System.String textSource)
        {
           List<T_WordInfo> tryWordInfos = new List<T_WordInfo>();
            // Options are set only when the segmenter already exists. The call that creates it
            // skips this block, so that first segmentation runs with whatever values the new
            // instance holds after LoadConfig and LoadDict.
            if (m_SimpleDictSeg != null)
            {
                m_SimpleDictSeg.FreqFirst = true;
                //自动学习
                m_SimpleDictSeg.AutoStudy = true;
                //停用词过滤
                m_SimpleDictSeg.FilterStopWords = true;
                m_SimpleDictSeg.MatchName = true;
                //设置未登录词阈值
                m_SimpleDictSeg.UnknownWordsThreshold = 1;
            }
            else
            {
                try
                {
                    // The string passed to LoadConfig comes from YOOnZ6LLN90(1048), and
                    // DisplaySegment uses the same string. LoadDict runs only after LoadConfig has
                    // returned.
                    m_SimpleDictSeg = new CSimpleDictSeg();
                    m_SimpleDictSeg.LoadConfig(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1048));
                    m_SimpleDictSeg.LoadDict();
                }
                catch(Exception ex)
                {
                    // Clearing the field discards an instance whose configuration or dictionary
                    // did not finish loading, so no later call segments with it.
                    m_SimpleDictSeg = null;
                     MessageBox.Show(String.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1078), ex.Message), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1134), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // An empty string is also what an empty word list produces, so a caller cannot
                    // tell a load failure from text that yielded no words.
                    return "";
                }
            }

            Stopwatch timer = new Stopwatch();
            // The stopwatch brackets only the segmentation call, not the formatting loop that
            // follows.
            timer.Start();
            tryWordInfos = m_SimpleDictSeg.SegmentToWordInfos(textSource);
            timer.Stop();


            StringBuilder strBuilder = new StringBuilder();
            foreach (var item in tryWordInfos)
            {
                // Null entries in the list add nothing to the output.
                if (item != null)
                {
                    // MultiSelect is read again for each item. It picks the format string: when
                    // off, the format gets two arguments (Word and Position). When on, it also
                    // gets Rank, so a word at position 3 with rank 5 is formatted with that word,
                    // 3 and 5.
                    if (!m_SimpleDictSeg.MultiSelect)
                    { 
                        strBuilder.AppendFormat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1178), item.Word, item.Position);
                    }
                    else
                    {
                        strBuilder.AppendFormat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1148), item.Word, item.Position, item.Rank);
                    }
                }
            }
            // The output is the formatted pieces joined in list order with nothing added between
            // them, so empty input or an empty list returns "".
            return (strBuilder.ToString());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public String DisplaySegment(String textSource)
        {
            // The same options are applied here as in DisplayWordInfos, which applies them again
            // on the multi-select path.
            if (m_SimpleDictSeg != null)
            {
                m_SimpleDictSeg.FreqFirst = true;
                //自动学习
                m_SimpleDictSeg.AutoStudy = true;
                //停用词过滤
                m_SimpleDictSeg.FilterStopWords = true;
                m_SimpleDictSeg.MatchName = true;
                //设置未登录词阈值
                m_SimpleDictSeg.UnknownWordsThreshold = 1;
                if (m_SimpleDictSeg.MultiSelect)
                {
                    // In multi-select mode the result of DisplayWordInfos is returned unchanged,
                    // and the plain Segment path below is never reached.
                    return DisplayWordInfos(textSource);
                }
            }
            else
            {
                try
                {
                    m_SimpleDictSeg = new CSimpleDictSeg();
                    m_SimpleDictSeg.LoadConfig(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1048));
                    m_SimpleDictSeg.LoadDict();
                    // The first load in multi-select mode sends the text to DisplayWordInfos and
                    // returns its result. Later calls take the same route from the branch above,
                    // because the instance then already exists.
                    if (m_SimpleDictSeg.MultiSelect)
                    {
                        return DisplayWordInfos(textSource);
                    }
                }
                catch (Exception ex)
                {
                    m_SimpleDictSeg = null;
                    MessageBox.Show(String.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1078), ex.Message), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1134), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
            }


            Stopwatch timer = new Stopwatch();
            timer.Start();
            // Segment returns plain strings, without positions or ranks.
            List<String> strList = m_SimpleDictSeg.Segment(textSource);
            timer.Stop();


            StringBuilder strBuilder = new StringBuilder();
            foreach (String strTemp in strList)
            {
                // Each word fills the single placeholder of the format from YOOnZ6LLN90(1200), and
                // the results are appended in order.
                strBuilder.AppendFormat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(1200), strTemp);
            }
            return (strBuilder.ToString());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainDisplaySegment()
        {
            // The runtime initialisation runs before gB9dyO7QfI2lMkLiNCr receives the new
            // instance.
            InitializeRuntime();
            gB9dyO7QfI2lMkLiNCr(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadConfig(object dictSeg, object configFile)
        {
            ((CSimpleDictSeg)dictSeg).LoadConfig((string)configFile);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadDict(object dictSeg)
        {
            ((CSimpleDictSeg)dictSeg).LoadDict();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg)
        {
            return String.Format((string)format, arg);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFreqFirst(object dictSeg, bool value)
        {
            ((CSimpleDictSeg)dictSeg).FreqFirst = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoStudy(object dictSeg, bool value)
        {
            ((CSimpleDictSeg)dictSeg).AutoStudy = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFilterStopWords(object dictSeg, bool value)
        {
            ((CSimpleDictSeg)dictSeg).FilterStopWords = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMatchName(object dictSeg, bool value)
        {
            ((CSimpleDictSeg)dictSeg).MatchName = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUnknownWordsThreshold(object dictSeg, int value)
        {
            ((CSimpleDictSeg)dictSeg).UnknownWordsThreshold = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartTimer(object timer)
        {
            ((Stopwatch)timer).Start();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopTimer(object timer)
        {
            ((Stopwatch)timer).Stop();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMultiSelect(object dictSeg)
        {
            return ((CSimpleDictSeg)dictSeg).MultiSelect;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendFormat3(object builder, object format, object arg0, object arg1, object arg2)
        {
            return ((StringBuilder)builder).AppendFormat((string)format, arg0, arg1, arg2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendFormat2(object builder, object format, object arg0, object arg1)
        {
            return ((StringBuilder)builder).AppendFormat((string)format, arg0, arg1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendFormat1(object builder, object format, object arg0)
        {
            return ((StringBuilder)builder).AppendFormat((string)format, arg0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        }
    }
}
