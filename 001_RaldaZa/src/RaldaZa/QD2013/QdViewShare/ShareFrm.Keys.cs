namespace RaldaZa.QD2013.QdViewShare
{
    public partial class ShareFrm
    {
        // 选中目录节点时的着色键（非定额库的键：选中的节点以深色标出）
        private const string KEY = "KEY";

        public ShareFrm()
        {
            InitializeComponent();
        }
    }
}
