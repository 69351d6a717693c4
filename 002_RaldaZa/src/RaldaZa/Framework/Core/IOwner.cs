namespace RaldaZa.Framework.Core
{
    public interface ISetOwner
    {
        void SetOwner(object owner);
    }

    public interface IGetOwner
    {
        object GetOwner();
    }
}
