using System.Windows.Forms;

namespace RaldaZa.Framework.Common
{
    public interface IExpansion
    {
    }

    public interface IExpansionFactory<T>
    {
        T[] GetExpansionInstances();
    }

    public interface IDocumentViewExpansion : IExpansion
    {
        Control GenerateControl();
        string GetName();
    }
}
