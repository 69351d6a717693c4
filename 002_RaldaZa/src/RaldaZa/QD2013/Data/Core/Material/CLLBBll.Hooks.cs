namespace RaldaZa.QD2013.Data.Core.Material
{
    public partial class CLLBBll
    {
        static partial void OnConstructed(CLLBBll bll);
    }
}
