namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    partial class 导入重庆导则
    {
        private RaldaZa.QD2013.QDCommon.McMatchHelper PMdrH0GKWO5;
    }
}
