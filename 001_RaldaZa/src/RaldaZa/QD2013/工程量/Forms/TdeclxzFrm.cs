using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.DataCenter;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 定额可选材料：每行一条，被换的材料编号、换入的材料编号和含量；确定后按行给出 OptionalLst
    /// </summary>
    public class TdeclxzFrm : Form
    {
        public readonly DataGridView grid = new DataGridView { AllowUserToAddRows = true, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public TdeclxzFrm()
        {
            Text = "可选材料";
            Width = 480;
            Height = 320;
            grid.Columns.Add("OwnerBH", "原材料编号");
            grid.Columns.Add("MatBH", "可选材料编号");
            grid.Columns.Add("HL", "含量");
            DialogParts.AddOkCancel(this, grid);
        }

        public List<OptionalContent> OptionalLst
        {
            get
            {
                var list = new List<OptionalContent>();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string owner = Convert.ToString(row.Cells[0].Value), mat = Convert.ToString(row.Cells[1].Value);
                    if (row.IsNewRow || string.IsNullOrEmpty(owner) || string.IsNullOrEmpty(mat))
                        continue;
                    double hl;
                    double.TryParse(Convert.ToString(row.Cells[2].Value), out hl);
                    list.Add(new OptionalContent { OwnerBH = owner, MatBH = mat, HL = hl });
                }
                return list;
            }
        }
    }

    /// <summary>
    /// 附注定额：每行一条，附注方式、类别、范围和定额编号；确定后按行给出 FzdexzItemLst
    /// </summary>
    public class TdefzdeFrm : Form
    {
        public readonly DataGridView grid = new DataGridView { AllowUserToAddRows = true, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public TdefzdeFrm()
        {
            Text = "附注定额";
            Width = 520;
            Height = 320;
            grid.Columns.Add("Fzfs", "附注方式");
            grid.Columns.Add("Lb", "类别");
            grid.Columns.Add("Fw", "范围");
            grid.Columns.Add("Debh", "定额编号");
            DialogParts.AddOkCancel(this, grid);
        }

        public List<FzdexzItem> FzdexzItemLst
        {
            get
            {
                var list = new List<FzdexzItem>();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string debh = Convert.ToString(row.Cells[3].Value);
                    if (row.IsNewRow || string.IsNullOrEmpty(debh))
                        continue;
                    list.Add(new FzdexzItem { Fzfs = Convert.ToString(row.Cells[0].Value), Lb = Convert.ToString(row.Cells[1].Value), Fw = Convert.ToString(row.Cells[2].Value), Debh = debh });
                }
                return list;
            }
        }
    }
}
