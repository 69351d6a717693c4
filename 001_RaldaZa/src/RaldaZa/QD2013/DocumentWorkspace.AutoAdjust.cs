namespace RaldaZa.QD2013
{
    // The two steps 工程.工程自动调价 runs on the workspace before it adjusts the project.
    public partial interface IDocumentWorkspace
    {
        void Test99858();

        void Test5456232();
    }

    public partial class DocumentWorkspace
    {
        // 结束正在进行的编辑，使输入的值进入文档
        public void Test99858()
        {
            EndEdit();
        }

        // 按当前的值重算整个工程
        public void Test5456232()
        {
            if (Calcer != null)
                Calcer.CalcProject(false);
        }
    }
}
