using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 输入设置：列出随工程保存的配置项（CfgType.Gc），确定时写回配置并存入工程的设置
    /// </summary>
    public class InputConfigForm : AppConfigForm
    {
        public InputConfigForm()
        {
            Text = "输入设置";
        }

        //打开的工程的设置；无工程时为 null
        public GcSettings GcSetting { get; set; }

        protected override CfgType ItemType => CfgType.Gc;

        /// <summary>
        /// 先把工程的设置附加到配置上，再列出各项
        /// </summary>
        public void Init()
        {
            if (GcSetting != null)
                AppSetting.LoadGcSetting(GcSetting);
            LoadOptions();
        }

        public override void ApplySettings()
        {
            StoreValues();
            if (GcSetting != null)
                AppSetting.SaveGcSetting(GcSetting);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel && DialogResult == DialogResult.OK)
                ApplySettings();
        }
    }
}
