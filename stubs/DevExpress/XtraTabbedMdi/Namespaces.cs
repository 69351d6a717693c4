// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// The program imports this namespace but takes no type from it.
namespace DevExpress.XtraTabbedMdi { internal class Marker { } }
