// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// A namespace that the program imports but takes no type from.
namespace DevExpress.UserSkins { internal class Marker { } }
