/*
 * Decides which element fields the SbHzRecFrm band lets users edit, and refreshes the workspace
 * and repaints the band after each accepted change.
 */
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.设备汇总扩展.Action
{
    public class SbHzRecBandHelper : ElementListBandHelper<SbHzRecFrm>
    {
        public SbHzRecBandHelper(SbHzRecFrm view)
            : base(view)
        {
        }

        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            if (!e.ConfigJssAndBl())
                return false;
            // HjqdJsgc is rejected even when the configuration check passes.
            if (e.FieldName == "HjqdJsgc")
                return false;
            return true;
        }

        public override void DoAfterSeValue(Element element, string fieldname)
        {
            View.Workspace.RefreshView(true);
            RepaintView();
        }
    }
}
