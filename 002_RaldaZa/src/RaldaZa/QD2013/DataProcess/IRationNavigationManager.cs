namespace RaldaZa.QD2013.DataProcess
{
    public interface IRationNavigationManager
    {
    }
}
