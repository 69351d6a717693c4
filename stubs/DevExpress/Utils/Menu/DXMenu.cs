// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager { }
}
