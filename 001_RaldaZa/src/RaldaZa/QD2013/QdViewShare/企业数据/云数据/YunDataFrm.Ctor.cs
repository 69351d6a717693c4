using RaldaZa.QD2013.QDBusiness.企业数据;

namespace RaldaZa.QD2013.QdViewShare.企业数据.云数据
{
    public partial class YunDataFrm
    {
        public YunDataFrm()
        {
            InitializeComponent();
            _shareService = new ShareService();
        }
    }
}
