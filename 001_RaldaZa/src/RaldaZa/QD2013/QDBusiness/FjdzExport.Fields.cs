namespace RaldaZa.QD2013.QDBusiness
{
    partial class FjdzExport
    {
        private double KDnrkHoW4oT;
        private double iD5rkQsCPcA;
    }
}
