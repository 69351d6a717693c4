using System.Windows.Forms;

using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace 签证及索赔计价表.Actions.Derived_Actions
{
    /// <summary>
    /// 保存为模板操作
    /// </summary>
    [Cmd("签证及索赔.保存为模板")]
    public class 保存为模板 : QzjspViewAction<IBaseQzjspFormExpansion>
    {
        /// <summary>
        /// 为视图为保存当前签证及索赔计价表为模板。
        /// </summary>
        /// <param name="qzjspView">签证及索赔计价表视图。</param>
        public 保存为模板(IBaseQzjspFormExpansion qzjspView)
            :base(qzjspView)
        {

        }

        readonly IBaseQzjspFormExpansion _qzjspView;

        /// <summary>
        /// 将当前签证及索赔计价表保存为一个模板。
        /// </summary>
        /// <param name="workspace"></param>
        /// <returns></returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Throws before the dialog opens if the view or its fee table is missing.
            CheckView();

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "签证及索赔模板文件(*.qch)|*.qch";
            // Cancelling the dialog saves nothing and returns null, so no undo step is recorded.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            string path = (string)dialog.FileName;
            // Writes the whole fee table to the chosen path, a .qch template that the load-template
            // command offers. The success message below shows only if this call does not throw.
            QzjspView.FyTable.SaveToFile(path, null);

            MessageBox.Show("模板保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Saving a template leaves the sheet unchanged, so there is no history memento.
            return null;
        }
    }
}
