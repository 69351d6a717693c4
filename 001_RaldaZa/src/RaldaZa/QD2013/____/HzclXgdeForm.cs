namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>汇总材料对应的子目：主要材料价格表单击跟踪用的单一窗口</summary>
    public class HzclXgdeForm : 对应子目明细
    {
        private static HzclXgdeForm instance;

        public static new HzclXgdeForm GetInstance()
        {
            if (instance == null || instance.IsDisposed)
                instance = new HzclXgdeForm();
            return instance;
        }

        public void Band()
        {
            Init();
        }
    }
}
