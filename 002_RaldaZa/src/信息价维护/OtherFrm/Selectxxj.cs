using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;

namespace 信息价维护.OtherFrm
{
    /// <summary>
    /// 选择信息价: one of the area's price files; OK makes it the chosen one (PreXxjName).
    /// </summary>
    public class Selectxxj : Form
    {
        private readonly ListBox lstFiles = new ListBox { Dock = DockStyle.Fill };
        private readonly Button btnOk = new Button { Text = "确定", Dock = DockStyle.Bottom };

        public string Area { get; set; }
        public string PreXxjName { get; set; }
        public string PreXxjNameExtention { get; set; }

        public Selectxxj()
        {
            Controls.Add(lstFiles);
            Controls.Add(btnOk);
            Text = "选择信息价";
            btnOk.Click += (s, e) =>
            {
                if (lstFiles.SelectedItem == null)
                    return;
                PreXxjName = (string)lstFiles.SelectedItem;
                DialogResult = DialogResult.OK;
            };
            Load += (s, e) =>
            {
                string dir = Path.Combine(QdPath.GetSystemInfoPricePath(), Area ?? "");
                if (Directory.Exists(dir))
                    lstFiles.Items.AddRange(Directory.GetFiles(dir, "*.xxj").Select(Path.GetFileNameWithoutExtension).ToArray<object>());
                lstFiles.SelectedItem = PreXxjName;
            };
        }

        // The scrambled calls, by their plain twins (SetSelectxxjArea, ...PreXxjName, ...PreXxjNameExtention).
        internal void m9F4B1Xlm1(string area) => Area = area;
        internal void wNWAPhXpqd(string name) => PreXxjName = name;
        internal void x08DhlX1mA(string extention) => PreXxjNameExtention = extention;
    }
}
