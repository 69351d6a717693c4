using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using System;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 工程设置窗体
    /// </summary>
    public partial class 工程设置窗体_YN : Form
    {
        /// <summary>
        /// Copies F费名称_ into each target entry from the first source entry that matches, keyed on
        /// F子目代码 first and F费率代码 second. Target entries with no match keep their current value, and
        /// the source is never modified.
        /// </summary>
        private void MergeFy(FyTable target, FyTable source)
        {
            foreach (FyItem ta in target)
            {
                FyItem match = null;
                if (!string.IsNullOrEmpty(ta.F子目代码))
                    foreach (FyItem sc in source)
                    {
                        if (string.IsNullOrEmpty(sc.F子目代码))
                            continue;
                        // Leading and trailing spaces are ignored when comparing item codes, but
                        // rate codes are compared exactly.
                        if (ta.F子目代码.Trim() == sc.F子目代码.Trim())
                        {
                            match = sc;
                            break;
                        }
                    }
                // The rate code is tried only when the item code is empty or no source entry has
                // an equal item code.
                if (match == null && !string.IsNullOrEmpty(ta.F费率代码))
                    foreach (FyItem sc in source)
                    {
                        if (ta.F费率代码 == sc.F费率代码)
                        {
                            match = sc;
                            break;
                        }
                    }
                if (match != null)
                    ta.F费名称_ = match.F费名称_;
            }
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void RadioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three dependent options always take wYDLCePBaMV's current state, so they are
            // checked and cleared together with it.
            a5dLCUPAk83.Checked = wYDLCePBaMV.Checked;
            efHLCzj2bHv.Checked = wYDLCePBaMV.Checked;
            vXALCMi7Txm.Checked = wYDLCePBaMV.Checked;
        }

#if SECOND_COPY
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (yDZLCh5tUqS != null))
            {
                yDZLCh5tUqS.Dispose();
            }
            base.Dispose(disposing);
        }
#endif
    }
}
