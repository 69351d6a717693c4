namespace RaldaZa.QD2013.取费设置
{
    partial class BatchSetFee_YN
    {
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox slbaB4uCm3f;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox tg8aBp73r3c;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox z03aB2Ro2mJ;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox jhFaBOvRFY9;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox NkAaB6y88f6;
        private DevExpress.XtraEditors.PopupContainerEdit openPopupEdit;
    }
}
