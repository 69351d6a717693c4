using System;

namespace RaldaZa.QD2013.Data.Core.Template
{
    public partial class DirTemplateBll
    {
        /// <summary>
        /// 模板文件写入后发生
        /// </summary>
        public event EventHandler Saved;

        private void OnSaved()
        {
            Saved?.Invoke(this, EventArgs.Empty);
        }
    }
}
