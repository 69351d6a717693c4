using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.DataProcess;

namespace RaldaZa.QD2013.工程量.Forms
{
    // Joins of the window's pieces: the scrambled names they call, and the handlers the layout wires.
    public partial class 广西设置窗口
    {
        /// <summary>窗口所在工作区的定额库、表达式计算和修改标记</summary>
        private WorkspaceCalls workspaceCalls => new WorkspaceCalls(_workspace);

        private class WorkspaceCalls
        {
            private readonly IDocumentWorkspace _workspace;

            public WorkspaceCalls(IDocumentWorkspace workspace)
            {
                _workspace = workspace;
            }

            public WorkspaceCalls Calculator => this;

            public List<RationData> GetFullRation(string bh, bool findInOtherDb) => new DataProvider().GetFullRation(bh, findInOtherDb);

            public double Calc(string exp) => CalcUtils.TryToCalc(exp);

            public void SetModified() => _workspace.Dirty = true;
        }

        /// <summary>改了下表的含量名称后，上表重算金额列</summary>
        private void UpdatePlusResult()
        {
            tlMain.RefreshDataSource();
        }

        /// <summary>双击下表的一项：把它的标识交给上表各定额</summary>
        private void tlPlus_DoubleClick(object sender, EventArgs e)
        {
            btnHy_Click(sender, e);
        }

        /// <summary>清除上表各项的标识</summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            标记清除();
        }
    }
}
