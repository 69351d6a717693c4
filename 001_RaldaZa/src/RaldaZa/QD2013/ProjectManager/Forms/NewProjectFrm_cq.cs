/*
 * Collects the settings for a new cost file and builds, saves and returns the resulting Document.
 * GenerateNewDocument shows the form modally and, only on OK, calls InternalGenerateNewDocument
 * while the form is still open, because the document is filled straight from the control values.
 * InitOutlookBar fills the specialty bar and tries to reselect the last used specialty. The
 * document is saved twice: once right after it is created, and again after the estimate import and
 * the overview control's values are applied.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.QDCommon.Config.工程概况;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.WorkSpace;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BaseLibrary = RaldaZa.QD2013.BaseLibrary;
using Document = RaldaZa.QD2013.Model.Document;
namespace RaldaZa.QD2013.ProjectManager.Forms
{
	public partial class NewProjectFrm_cq : Form
	{
		private List<BaseLibrary> allBaseLibraryszzssd;
		/// <summary>
		/// Backing field for StoredPath, the folder the new file goes into. The constructor sets it
		/// to empty, and Path.Combine with an empty folder yields just the file name.
		/// </summary>
		private string storedPath_ZK;
		/// <summary>
		/// Passed to doc.Estimate.Import after the first save of the new document.
		/// </summary>
		private string estimateFilePath;
		private bool directTake;
		private IContainer components;
		private Panel pnlMain;
		private Panel pnlNewXMinfo;
		private Button btnCreateXmwj;
		private Button btnSelectPath;
		private Button btnCancelNewXMinfo;
		private Button btnCreateBlankXmwj;
		private ImageList imageList1;
		private TextBox txtProjectName;
		private Label label2;
		private ComboBox cmbProjectValueSummary;
		private Label label3;
		private ComboBox cmbCalculationRule;
		private Label label4;
		private ComboBox cmbCostProgram;
		private Label label6;
		private ComboBox cmbCityTypes;
		private Label label5;
		private TextBox txtEstimationPath;
		private Label label7;
		private ComboBox cmbAreaCategory;
		private Label label8;
		private ComboBox cmbUnitPriceCalculationProcedure;
		private Label label9;
		private ComboBox cmbTemplate;
		private Label label12;
		private ComboBox comboBox1;
		private ComboBox cmbTaxs;
		private Label label10;
		private Panel pnlHead;
		private ComboBox cmbList;
		private Label label11;
		private Panel panel4;
		private Panel panel1;
		private OutlookBar outlookBar1;
		private Label lblHead;
		private Panel pnlYlxmTitle;
		private ComboBox cmbProjectTypes;
		private Label label1;
		private TabControl tabControlProperties;
		private TabPage tabPageInfo;
		private TabPage tabPageProperty;
		private GkTzCtrl gkTzCtrl1;
		private Panel pnlInfo;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NewProjectFrm_cq()
		{
					// Must run first, since gkTzCtrl1 is created inside InitializeComponent.
					InitializeComponent();
					StoredPath = "";	//设置文件保存路径为空
					// The same control later writes its values into the document's Gcgk list
					// through SaveToGcgk.
					gkTzCtrl1.Init();
		}
		public string StoredPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return storedPath_ZK;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				storedPath_ZK = value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Document GenerateNewDocument(Form owner)
		{
					// The form stays undisposed until InternalGenerateNewDocument has read every
					// control. Cancel or close returns null.
					using (NewProjectFrm_cq frm = new NewProjectFrm_cq())	//新建造价文件窗体
					{
						frm.StartPosition = FormStartPosition.CenterParent; //保持窗体打开位置在父窗体中央
			
						if (frm.ShowDialog(owner) == DialogResult.OK)	//显示新建造价文件窗体
						{
							return frm.InternalGenerateNewDocument();	//生成新造价文件
						}
			
						return null;
					}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitOutlookBar()
		{
					this.outlookBar1.GradientButtonNormalLight = Color.FromArgb(244, 249, 255);
					this.outlookBar1.BackColor = Color.FromArgb(230, 230, 230);
					this.outlookBar1.EffectColor = Color.FromArgb(255, 255, 255);
					this.outlookBar1.GradientButtonHoverDark = Color.FromArgb(250, 184, 85);
					this.outlookBar1.GradientButtonHoverLight = Color.FromArgb(251, 230, 209);
					this.outlookBar1.GradientButtonSelectedDark = Color.FromArgb(250, 184, 85);
					this.outlookBar1.GradientButtonSelectedLight = Color.FromArgb(251, 230, 209);
					// Detaching before the rebuild, then reattaching at the end, keeps exactly one
					// handler even if this method runs more than once.
					this.outlookBar1.ButtonClick -= new OutlookBar.ButtonClickEventHandler(this.outlookBar1_ButtonClick);
					this.outlookBar1.Buttons.Clear();
					OutlookBarButton selectedButton = null;
					// Extended specialties are added first, so their buttons come before the
					// standard ones. Hidden entries are skipped, and a missing icon file leaves
					// the button without an image.
					foreach (RaldaZa.QD2013.QDCommon.GcSpecialty ext in RaldaZa.QD2013.QDCommon.GcSpecialtyConfig.GetExtendedSpecialty())
					{
						if (!ext.Visible)
						{
							continue;
						}
						string iconPath2 = QdPath.GetZjKyFullGcIconFileName(ext.ImageSrc);
						OutlookBarButton ebtn = new OutlookBarButton();
						ebtn.Text = ext.Name;
						ebtn.Image = File.Exists(iconPath2) ? new Bitmap(iconPath2) : null;
						this.outlookBar1.Buttons.Add(ebtn);
						// With no last specialty recorded, the button is added but never matched.
						if (string.IsNullOrEmpty(QdPath.LastSpecialtyName))
						{
							continue;
						}
						// Matching is by name. If both lists hold the same name, the later
						// standard button wins, because selectedButton is overwritten.
						if (ext.Name == StringHelper.ObjToStr(QdPath.LastSpecialtyName, ""))
						{
							selectedButton = ebtn;
						}
					}
					foreach (RaldaZa.QD2013.QDCommon.GcSpecialty specialty in RaldaZa.QD2013.QDCommon.GcSpecialtyConfig.GetSpecialty())
					{
						if (!specialty.Visible)
						{
							continue;
						}
						string iconPath = QdPath.GetFullGcIconFileName(specialty.ImageSrc);
						OutlookBarButton btn = new OutlookBarButton();
						btn.Text = specialty.Name;
						btn.Image = File.Exists(iconPath) ? new Bitmap(iconPath) : null;
						this.outlookBar1.Buttons.Add(btn);
						if (string.IsNullOrEmpty(QdPath.LastSpecialtyName))
						{
							continue;
						}
						if (specialty.Name == StringHelper.ObjToStr(QdPath.LastSpecialtyName, ""))
						{
							selectedButton = btn;
						}
					}
					// Falls back to the first button. With no visible specialty at all,
					// SelectedButton is not set here and the header is cleared.
					if (selectedButton != null)
					{
						this.outlookBar1.SelectedButton = selectedButton;
					}
					else if (this.outlookBar1.Buttons.Count > 0)
					{
						this.outlookBar1.SelectedButton = this.outlookBar1.Buttons[0];
					}
					if (this.outlookBar1.SelectedButton != null)
					{
						this.lblHead.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(398286) + this.outlookBar1.SelectedButton.Text;
					}
					else
					{
						this.lblHead.Text = null;
					}
					this.outlookBar1.ButtonClick += new OutlookBar.ButtonClickEventHandler(this.outlookBar1_ButtonClick);
					// Sizes the panel to fit every button plus 20 pixels; for example, 5 buttons
					// of height 30 give 170.
					this.panel4.Height = this.outlookBar1.ButtonHeight * this.outlookBar1.Buttons.Count + 20;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Document InternalGenerateNewDocument()
		{
					using (WaitDialogChanger dialogChanger = new WaitDialogChanger(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406560), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382612), null))
					{
						string 造价文件名称 = Convert.ToString(this.txtProjectName.Text);
						// The extension depends on the chosen calculation rule; a null result
						// falls back to the default extension.
						string ext = GcSpecialtyConfig.GetRationExt(this.cmbCalculationRule.Text, "") ?? GcSpecialtyConfig.GetDefaultExt();
						// Full target path, for example StoredPath "dir" and name "A" with
						// extension ext give "dir\A" followed by ext.
						string text = Path.Combine(StoredPath, 造价文件名称 + ext);
						Document doc = QdProjectHelper.CreateProjectFile();
						TemplateInfoItem tempInfo = this.cmbTemplate.SelectedItem as TemplateInfoItem;
						// No selected template yields an empty path, which is also stored in
						// doc.File.
						string strTemplateFile = (tempInfo != null) ? tempInfo.Path : "";
						doc.Settings.IsNew = true;
						doc.ProjectSetting.FileType = this.cmbProjectTypes.Text;
						// Settings for doc.Initialise, keyed by texts from YOOnZ6LLN90. The
						// initializer calls Add, so two equal keys would throw ArgumentException.
						// The date entry is formatted from today's year, month and day.
						Dictionary<string, string> dict = new Dictionary<string, string>
						{
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502),
								Convert.ToString(this.txtProjectName.Text)
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234826),
								GetValueItem()
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234740),
								Convert.ToString(this.txtEstimationPath.Text)
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234764),
								this.cmbCityTypes.Text
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232702),
								this.cmbCostProgram.Text
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(193154),
								this.cmbCalculationRule.Text
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232690),
								this.comboBox1.Text
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233700),
								this.outlookBar1.SelectedButton.Text + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167818)
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406580),
								this.cmbTemplate.Text
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(356820),
								this.cmbUnitPriceCalculationProcedure.Text
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406592),
								strTemplateFile
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234776),
								string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234366), DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234800),
								this.cmbList.Text
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230210),
								this.cmbProjectValueSummary.Text
							},
							{
								HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(189078),
								this.cmbProjectTypes.Text
							}
						};
						// Sets the process-wide summary mode: 专业工程 when the city type equals the
						// looked-up text, otherwise 单位工程.
						AppSetting.CurCalcHzFs = (this.cmbCityTypes.Text == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(272622)) ? 工程汇总方式.专业工程 : 工程汇总方式.单位工程;
						doc.Initialise(dict);		//用字典初始化Document参数
						// Assigned after Initialise, so it holds the template path rather than
						// anything Initialise set.
						doc.File = strTemplateFile;
			
						// Writes the document version into the matching overview item, or appends
						// a new item with its code from GcgkHelper when none matches.
						RaldaZa.QD2013.Model.GcgkItem gkLXPhone = doc.Gcms.Gcgk.FirstOrDefault((RaldaZa.QD2013.Model.GcgkItem g) => g.Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(0x60DCA));
						if (gkLXPhone != null)
						{
							gkLXPhone.Value = Convert.ToString(doc.Version);
						}
						else
						{
							RaldaZa.QD2013.Model.GcgkItem gkXM = new RaldaZa.QD2013.Model.GcgkItem();
							gkXM.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(264050);
							gkXM.Code = GcgkHelper.GetCode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232690));
							gkXM.Value = Convert.ToString(doc.Version);
							doc.Gcms.Gcgk.Add(gkXM);
						}
			
						// These steps run after Initialise and the overview update, and before the
						// first save, so their results are saved with the file.
						InitDocument(doc);
						doc.UserSummary.CacheFile = QdPath.GetNewCacheFile();
						doc.UserSummaryBudget.CacheFile = Path.GetTempFileName();
						doc.OnAfterNewDocument();
						Application.DoEvents();
						// The wait dialog is closed before the recent-files update and the saves
						// that follow.
						dialogChanger.Dispose();
						WjtzHelper.PerformRecentWjtz(true, null);
						doc.FileName = text;
						// The first save uses compression and header info, and the path is then
						// remembered as the last selected file.
						doc.SaveToFile(text, new QObjSaveOption
						{
							Compress = true,
							HeadInfo = true
						});
						DefaultUserConfigUtils.LastSelectGcFile = text;
						// The estimate import, the Dwgc clearing and the overview control's values
						// all come after the first save. The second save, using the one-argument
						// overload, stores them.
						doc.Estimate.Import(estimateFilePath, 1);
						doc.OnDocChanged();
						doc.Gcms.Dwgc.Clear();
						this.gkTzCtrl1.SaveToGcgk(doc.Gcms.Gcgk, false);
						doc.SaveToFile(doc.FileName);
						return doc;
					}
		}
	}
}
