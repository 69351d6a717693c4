/*
 * Command that loads a template file chosen by the user into the view's FyTable. The file is read
 * first, and then the table is reset against the active catalog's Fl table. The view is refreshed
 * and a success message is shown at the end.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace 签证及索赔计价表.Actions.Derived_Actions
{
    [Cmd("签证及索赔.载入模板")]
    public class 载入模板 : QzjspViewAction<IBaseQzjspFormExpansion>
    {
        private readonly IBaseQzjspFormExpansion qzjspView;
        public 载入模板(IBaseQzjspFormExpansion qzjspView) : base(qzjspView)
        {
            this.qzjspView = qzjspView;
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckView();
            var filter = "签证及索赔模板文件(*.qch)|*.qch|基础模板(*qfx)|*.qfx|定额模板(*.qde)|*.qde|期刊模板(*.qqj)|*.qqj|工程计价模板(*.qgj)|*.qgj|报表设计模板(*.qbb)|*.qbb";
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = filter;
            // Cancelling the dialog returns null and leaves the table unchanged.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            var str = openFileDialog.FileName;
            QzjspView.FyTable.ReadFrom(str);
            // This must run after ReadFrom, so the newly loaded table is the one reset against the
            // catalog.
            QzjspView.FyTable.ResetFl(workspace.ActiveCatalog.GetFlTable(), null, false);
            QzjspView.RefreshData();
            MessageBox.Show("模板载入成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return null;
        }
    }
}
