namespace RaldaZa.QD2013.Model
{
    //无所有者的表挂在这个占位所有者上
    public static class Creator
    {
        public static readonly object Null = new object();
    }
}
