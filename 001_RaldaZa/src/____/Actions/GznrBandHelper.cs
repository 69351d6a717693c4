/*
 * Band helper for the list form that refreshes the workspace view after a field value is set and
 * can refuse node value changes with a message.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Common;


namespace 工作内容.Actions
{
    public class GznrBandHelper : ElementListBandHelper<GzNrLstForm>
    {
        public GznrBandHelper(GzNrLstForm form)
            : base(form)
        {
        }
        public override void DoAfterSeValue(Element element, string fieldname)
        {
            this.View.Workspace.RefreshView(true);
        }

        /// <summary>
        /// Returns true with ChangeOther set when the ShowChangeMessage setting is on, or when the
        /// document's FrozenZbQd flag is set and the form's QdItem is a Qdx item; otherwise returns
        /// false and sets nothing.
        /// </summary>
        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            if (AppSetting.ConfigRw.ValueAs<bool>("ShowChangeMessage") == true)
            {
                SysUtils.ShowCxMsg("INFORMATION_3", "RALDAZA");
                e.ChangeOther = true;
                return true;
            }
            else
            {
                if (((IDocumentWorkspace)this.View.Workspace).Document.FrozenZbQd && this.View.QdItem.IsQdx())
                {
                    SysUtils.ShowCxMsg("INFORMATION_4", "RALDAZA");
                    e.ChangeOther = true;
                    return true;
                }
                return false;
            }
        }

        public override void DoAfterLoadData()
        {

        }
    }
}
