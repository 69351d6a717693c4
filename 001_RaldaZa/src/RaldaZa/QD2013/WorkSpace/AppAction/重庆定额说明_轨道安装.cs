/*
 * Workspace command tagged with a Cmd name equal to its class name; performing it shows the help
 * file 轨道安装.pdf via CqDeSmHelper.
 */
using RaldaZa.QD2013.Plug;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.AppAction
{
    [Cmd("重庆定额说明_轨道安装")]
    public class 重庆定额说明_轨道安装 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            CqDeSmHelper.ShowHelpFile("轨道安装.pdf");
        }
    }
}
