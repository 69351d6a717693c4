namespace RaldaZa.QD2013
{
    public partial class DocumentWorkspace
    {
        private bool viewsActive;

        /// <summary>
        /// 激活工作空间（主窗体换到它或自身被激活时）：窗体激活，并通知各视图已激活，
        /// 与 Deactivate 成对（视图在激活时挂上、去激活时摘下对工作空间事件的处理，只挂一次）；
        /// 计算按它的工程的精度取位
        /// </summary>
        public new void Activate()
        {
            base.Activate();
            Model.ProjectCalcAccuracyHelper.LoadDocument(Document);
            if (viewsActive)
                return;
            viewsActive = true;
            Notify(ViewNotifyState.ViewActive, false);
        }
    }
}
