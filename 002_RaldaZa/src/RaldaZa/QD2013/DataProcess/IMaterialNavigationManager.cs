namespace RaldaZa.QD2013.DataProcess
{
    public interface IMaterialNavigationManager
    {
    }

    public enum QdDong
    {
        DataMaterial
    }
}
