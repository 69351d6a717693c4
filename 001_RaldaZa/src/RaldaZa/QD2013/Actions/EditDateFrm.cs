using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.验工.目录;

namespace RaldaZa.QD2013.Actions
{
    /// <summary>修改期次的起止日期</summary>
    public class EditDateFrm : Form
    {
        private readonly DateTimePicker dtpStart = new DateTimePicker { Dock = DockStyle.Top };
        private readonly DateTimePicker dtpEnd = new DateTimePicker { Dock = DockStyle.Top };

        public EditDateFrm(Periosd periosd, string startTime, string endTime)
        {
            Text = "修改时间";
            StartPosition = FormStartPosition.CenterParent;
            Height = 150;
            DateTime d;
            if (DateTime.TryParse(startTime, out d))
                dtpStart.Value = d;
            if (DateTime.TryParse(endTime, out d))
                dtpEnd.Value = d;
            var ok = new Button { Text = "确定", Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                if (dtpEnd.Value.Date < dtpStart.Value.Date)
                    return;
                periosd.StartTime = dtpStart.Value.Date.ToShortDateString();
                periosd.EndTime = dtpEnd.Value.Date.ToShortDateString();
                DialogResult = DialogResult.OK;
            };
            Controls.Add(dtpEnd);
            Controls.Add(dtpStart);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
