/*
 * Shows a modal guide for creating a new project and hands back the resulting Document when the
 * user confirms with OK. GenerateNewDocument owns the form's whole lifetime: it creates it, shows
 * it, reads the document from it and disposes it. InitRybbonPanel fills the OutlookBar with one
 * button per visible specialty, preselects the last-used specialty, mirrors the selection into
 * label26 and sizes the bottom panel and form to the button count.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Interface;
using System.IO;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectGuideFrm_YN : System.Windows.Forms.Form
    {
        List<BaseLibrary> bllList;

        public string StoredPath
        {
            get { return storedPath; }
            set { storedPath = value; }
        }
        /// <summary>
        /// Starts as an empty string, set by the constructor.
        /// </summary>
        private string storedPath;
        private string defaultLibraryPath;
        private bool isDefaultProject;

        public NewProjectGuideFrm_YN()
        {
            InitializeComponent();

            StoredPath = "";
        }

        /// <summary>
        /// 创建工程对象
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static Document GenerateNewDocument(Form owner)
        {
            // Returns null when the dialog is closed with anything other than OK.
            NewProjectGuideFrm_YN NewTask = null;
            Document document = null;
            try
            {
                NewTask = new NewProjectGuideFrm_YN();
                // With no owner the dialog is shown unparented; otherwise it is modal to the
                // owner.
                if (owner == null)
                {
                    if (NewTask.ShowDialog() == DialogResult.OK)
                    {
                        // GetDocument runs before the finally block disposes the form, so the
                        // form's controls are still alive while the result is built.
                        document = NewTask.GetDocument();
                    }
                }
                else
                {
                    if (NewTask.ShowDialog(owner) == DialogResult.OK)
                    {
                        document = NewTask.GetDocument();
                    }
                }
            }
            finally
            {
                // Disposal happens even if ShowDialog or GetDocument throws.
                if (NewTask != null)
                {
                    NewTask.Dispose();
                }
            }
            return document;
        }

        /// <summary>
        /// 初始化专业按钮
        /// </summary>
        private void InitRybbonPanel()
        {
            xtraTabControl1.BackColor = Color.FromArgb(244, 249, 255);
            xtraTabControl1.BorderColor = Color.FromArgb(230, 230, 230);
            xtraTabControl1.ButtonColor = Color.FromArgb(255, 255, 255);
            xtraTabControl1.GradientButtonHoverDark = Color.FromArgb(250, 184, 85);
            xtraTabControl1.GradientButtonHoverLight = Color.FromArgb(251, 230, 209);
            xtraTabControl1.GradientButtonSelectedDark = Color.FromArgb(250, 184, 85);
            xtraTabControl1.GradientButtonSelectedLight = Color.FromArgb(251, 230, 209);
            // The click handler is detached while buttons are rebuilt and the selection is set,
            // then re-attached at the end; the -= before += also keeps repeated calls from
            // subscribing twice.
            xtraTabControl1.ButtonClicked -= new RaldaZa.Framework.UIBase.OutlookBar.ButtonClickEventHandler(OutlookBar_ButtonClick);
            xtraTabControl1.Buttons.Clear();

            RaldaZa.Framework.UIBase.OutlookBarButton selectedButton = null;

            // Extended specialties are added first, with icons from the ZjKy icon location; the
            // regular specialties follow with their own icon path. Hidden entries are skipped, and
            // a missing icon file gives a button with no image.
            foreach (GcSpecialty specialty in GcSpecialtyConfig.GetExtendedSpecialty())
            {
                if (!specialty.Visible)
                {
                    continue;
                }
                string imagePath = QdPath.GetZjKyFullGcIconFileName(specialty.ImageSrc);
                RaldaZa.Framework.UIBase.OutlookBarButton button = new RaldaZa.Framework.UIBase.OutlookBarButton();
                button.Text = specialty.Name;
                button.Image = File.Exists(imagePath) ? new Bitmap(imagePath) : null;
                xtraTabControl1.Buttons.Add(button);

                if (string.IsNullOrEmpty(QdPath.LastSpecialtyName))
                {
                    continue;
                }
                // If both lists hold a name equal to the last specialty, the later match (from the
                // regular list) wins because selectedButton is overwritten.
                if (specialty.Name == string.Concat(QdPath.LastSpecialtyName, ""))
                {
                    selectedButton = button;
                }
            }

            foreach (GcSpecialty specialty in GcSpecialtyConfig.GetSpecialty())
            {
                if (!specialty.Visible)
                {
                    continue;
                }
                string imagePath = QdPath.GetFullGcIconFileName(specialty.ImageSrc);
                RaldaZa.Framework.UIBase.OutlookBarButton button = new RaldaZa.Framework.UIBase.OutlookBarButton();
                button.Text = specialty.Name;
                button.Image = File.Exists(imagePath) ? new Bitmap(imagePath) : null;
                xtraTabControl1.Buttons.Add(button);

                if (string.IsNullOrEmpty(QdPath.LastSpecialtyName))
                {
                    continue;
                }
                if (specialty.Name == string.Concat(QdPath.LastSpecialtyName, ""))
                {
                    selectedButton = button;
                }
            }

            // Without a remembered match the first button is selected; with no buttons at all the
            // selection is left untouched.
            if (selectedButton == null)
            {
                if (xtraTabControl1.Buttons.Count > 0)
                {
                    xtraTabControl1.SelectedButton = xtraTabControl1.Buttons[0];
                }
            }
            else
            {
                xtraTabControl1.SelectedButton = selectedButton;
            }

            if (xtraTabControl1.SelectedButton == null)
            {
                label26.Text = null;
            }
            else
            {
                label26.Text = string.Concat("", xtraTabControl1.SelectedButton.Text);
            }

            xtraTabControl1.ButtonClicked += new RaldaZa.Framework.UIBase.OutlookBar.ButtonClickEventHandler(OutlookBar_ButtonClick);

            // The bottom panel fits every button plus 20 pixels, e.g. 10 buttons of height 30 give
            // 320.
            pnlBottom.Height = xtraTabControl1.ButtonHeight * xtraTabControl1.Buttons.Count + 20;
            // Above 12 buttons the form grows by the extra buttons times ButtonHeight, e.g. 15
            // buttons of height 30 add 90 to the current height; otherwise it is fixed at 416.
            if (xtraTabControl1.Buttons.Count > 12)
            {
                this.Height = this.Height + (xtraTabControl1.Buttons.Count - 12) * xtraTabControl1.ButtonHeight;
            }
            else
            {
                this.Height = 416;
            }
        }
    }
}
