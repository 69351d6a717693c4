namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class AutoMatchSetting
    {
        // 构造函数开头对基类构造的调用，无事可做
        static void jF07C8XEcOgMD5eVW2jA(object o)
        {
        }
    }
}
