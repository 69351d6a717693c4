using RaldaZa.QD2013.Model.材料;

namespace RaldaZa.QD2013.Model
{
    public partial class Document
    {
        private HzClExtendInfos _hzCl;

        //材料汇总的扩展信息
        public HzClExtendInfos HzCl { get => OwnedList(ref _hzCl); set => _hzCl = value; }
    }
}
