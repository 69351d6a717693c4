/*
 * Static helpers for the price-maintenance forms. One converts XXJB entity rows into
 * XXJMaterialData objects, keeping only rows with a usable material code. The other adds 1-based
 * row numbers to a DataGridView's row headers by hooking its RowPostPaint event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Data.Entity;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;

namespace 信息价维护.OtherClass
{
    public static class Helper
    {
        public static List<XXJMaterialData> Change2XxjMaterialData(List<XXJB> xxjAll)
        {
            List<XXJMaterialData> xxjbList = new List<XXJMaterialData>();
            foreach (var xxj in xxjAll)
            {
                // A row is dropped when CLM is empty or when ClBmUtils.ToNewBm returns an empty
                // result for it. The kept rows stay in input order.
                if (!string.IsNullOrEmpty(xxj.CLM) && !string.IsNullOrEmpty(RaldaZa.QD2013.Model.ClBmUtils.ToNewBm(xxj.CLM)))
                {
                    XXJMaterialData xxjData = new XXJMaterialData()
                    {
                        ID = xxj.ID,
                        CLINFOBH = xxj.JGM,
                        SQDJ = Convert.ToDouble(string.IsNullOrEmpty(xxj.bhscldj.ToStr()) ? "0" : xxj.bhscldj.ToStr()),
                        DJ = Convert.ToDouble(string.IsNullOrEmpty(xxj.bhscldj.ToStr()) ? "0" : xxj.bhscldj.ToStr()),
                        SHDJ = Convert.ToDouble(string.IsNullOrEmpty(xxj.CLDJ.ToStr()) ? "0" : xxj.CLDJ.ToStr()),
                        FDJ = xxj.FDJ,
                        BHSFDJ = xxj.bhsFDJ,
                        BH = xxj.CLBH,
                        Idx = xxj.Idx.ToInt(),
                        CLM = xxj.CLM,

                    };
                    xxjbList.Add(xxjData);
                }
            }
            return xxjbList;
        }

        #region dgv增加行号
        public static void SetNumberToDgv(DataGridView dgv)
        {
            // Each call adds another handler, so calling this twice on one grid draws every number
            // twice.
            dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgv_RowPostPaint);
        }

        private static void dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var dataGridView = (DataGridView)sender;
            System.Drawing.SolidBrush LineBrush = new System.Drawing.SolidBrush(dataGridView.RowHeadersDefaultCellStyle.ForeColor);
            // RowIndex is zero-based, so the first row shows 1. The text is drawn 20 pixels right
            // of and 4 pixels below the row's top-left corner, in the header text colour and the
            // default cell font.
            e.Graphics.DrawString((e.RowIndex+1).ToString(System.Globalization.CultureInfo.CurrentUICulture), dataGridView.DefaultCellStyle.Font, LineBrush, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
        }
        #endregion
    }
}
