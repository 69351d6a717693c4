/*
 * Commits pending editor text when the view is uninitialized or deactivated, so edits reach the
 * Gczsm before the view is torn down or loses activation.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;


namespace RaldaZa.QD2013.编制说明.Forms
{
    public partial class 编制说明窗体
    {


        public override void Notify(ViewNotifyState state)
        {
            switch(state)
            {
                case ViewNotifyState.ViewUninit:
                   提交编辑内容();
                   break;
                case ViewNotifyState.ViewUnActive:
                   提交编辑内容();
                   break;
            } 
        }

    }
}
