/*
 * Event handlers and helpers for a new-project wizard form that fill its combo boxes from the
 * template list and from folders under App.BinFolder, then apply the chosen pricing settings to a
 * document. Selections cascade: an area change rebinds the county list, a county change rebinds
 * the period list (jIpLOTYRW2F) and picks a default in the ration list (fEcLOLfj4UY), and a period
 * change repeats that default pick. Each filler drops the previous binding or items before binding
 * a fresh List with Name as the display member. SelectDefaultRation reads the current period text
 * and the ration items, so it only finds a match once LoadRations has filled fEcLOLfj4UY.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.ProjectManager;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class NewProjectGuideFrm0 : Form
    {
        /// <summary>
        /// 加载模板
        /// </summary>
        /// <param name="ration"></param>
        /// <param name="jjlx"></param>
        /// <param name="jsfs"></param>
        private void ComboWorkbook(string ration, string jjlx, string jsfs)
        {
            List<TemplateInfoItem> tmpList = null;
            // A combo box with a DataSource cannot have its Items cleared directly, so a bound
            // list is unbound and an unbound one is cleared.
            if (YmBLOXgpaRA.DataSource != null)
                YmBLOXgpaRA.DataSource = null;
            else if (YmBLOXgpaRA.Items.Count > 0)
                YmBLOXgpaRA.Items.Clear();

            // All three values must match exactly; when none match, an empty list is bound.
            tmpList = TemplateManager.GetTemplateList(c => c.Ration == ration && c.Jjlx == jjlx && c.Jsfs == jsfs);
            // Orders templates oldest CreateTime first.
            tmpList.Sort(CompareTemplates);

            YmBLOXgpaRA.DataSource = tmpList;
            YmBLOXgpaRA.DisplayMember = "Name";
            YmBLOXgpaRA.ValueMember = "ID";
        }

        /// <summary>
        /// Ascending comparison by CreateTime; equal times return 0, and List.Sort does not keep
        /// their original order.
        /// </summary>
        int CompareTemplates(TemplateInfoItem a, TemplateInfoItem b)
        {
            if (a.CreateTime < b.CreateTime) return -1;

            if (a.CreateTime > b.CreateTime) return 1;

            return 0;
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            // The flag is set before Init runs, so a failing Init is not retried on a later Load.
            if (rnEL2VRDM1c)
                return;

            try
            {
                rnEL2VRDM1c = true;
                Init();
            }
            catch (Exception ex)
            {
                // The error is logged and shown instead of thrown, and the form stays open.
                MyLog.LogMsg("向导初始化出错" + ex.Message);
                MessageBox.Show("向导初始化出错\r\n" + ex.Message);
            }
        }

        private void cboYear_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The year text feeds both labels and is also passed as the jjlx filter when the
            // templates are reloaded.
            dalLOCl86WF.Text = RDbLOE5aXr3.Text + "定额";
            U2QLOuh49Gd.Text = RDbLOE5aXr3.Text + "定额";
            ComboWorkbook(nOyLOroZhRt.Text, RDbLOE5aXr3.Text, gApLOPFSdMH.Text);
        }

        //计价地区
        private void cboArea_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The area file is read again on every selection change.
            AreaInfo t = new AreaInfo(App.BinFolder + "\\RationData\\PriceArea.xml");
            PlWLO7L2D04.DataSource = t.GetCounties(dmoLOwgM4fS.Text);
        }

        //县
        private void cboCounty_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.ComboRation(dmoLOwgM4fS.Text, PlWLO7L2D04.Text);
            SelectDefaultRation();
        }

        private void ComboRation(string area, string county)
        {
            if (jIpLOTYRW2F.DataSource != null)
                jIpLOTYRW2F.DataSource = null;
            else if (jIpLOTYRW2F.Items.Count > 0)
                jIpLOTYRW2F.Items.Clear();

            if (string.IsNullOrEmpty(area))
                return;

            if (string.IsNullOrEmpty(county))
                return;

            string areaPath = App.BinFolder + area;
            if (!Directory.Exists(areaPath))
                return;

            // Each direct subfolder of the area folder becomes an InfoPrice named after its last
            // path segment.
            List<InfoPrice> lst = (from c in Directory.GetDirectories(areaPath, "*.*")
                                   select new { FullName = c, Name = SystemHelper.GetLastName(c) }).Select(c => new InfoPrice(c.FullName, c.Name)).ToList();

            List<InfoPrice> list;
            // "全部" keeps only entries whose HasChild is true instead of filtering by name.
            if (county == "全部")
            {
                list = lst.Where(c => c.HasChild).ToList();
            }
            else
            {
                // Each TrimEnd strips every trailing copy of its character, one character at a
                // time, so "X县" becomes "X". The result is then matched as a substring of folder
                // names.
                string countyWithoutEndChar = county.TrimEnd('市').TrimEnd('县').TrimEnd('区');
                list = lst.Where(c => c.Name.Contains(countyWithoutEndChar)).ToList();
            }

            jIpLOTYRW2F.DataSource = list;
            jIpLOTYRW2F.DisplayMember = "Name";
            jIpLOTYRW2F.ValueMember = "Value";
        }

        private void LoadRations()
        {
            if (fEcLOLfj4UY.DataSource != null)
                fEcLOLfj4UY.DataSource = null;
            else if (fEcLOLfj4UY.Items.Count > 0)
                fEcLOLfj4UY.Items.Clear();

            List<InfoPrice> lst = new List<InfoPrice>();
            string rationPath = App.BinFolder + "RationData\\";

            if (Directory.Exists(rationPath))
            {
                // The search covers all depths, so nested folders are listed flat beside their
                // parents.
                string[] dots = Directory.GetDirectories(rationPath, "*", SearchOption.AllDirectories);

                lst.AddRange((from c in dots select new { FullName = c, Name = SystemHelper.GetLastName(c) }).Select(c => new InfoPrice(c.FullName, c.Name)));
            }

            fEcLOLfj4UY.DataSource = lst;
            fEcLOLfj4UY.DisplayMember = "Name";
            fEcLOLfj4UY.ValueMember = "Value";
            SelectDefaultRation();
        }

        private void SelectDefaultRation()
        {
            string period = jIpLOTYRW2F.Text;
            // A period such as "2020年5月" gives "2020年" and "5月"; when either part is missing, no
            // default is chosen.
            string yearText = Regex.Match(period, "\\d+年").Value;
            string monthText = Regex.Match(period, "\\d+月").Value;

            if (string.IsNullOrEmpty(yearText))
                return;

            if (string.IsNullOrEmpty(monthText))
                return;

            int yearNum;
            int month;
            // The parse results are ignored; a value that fails to parse leaves 0.
            int.TryParse(yearText.Replace("年", ""), out yearNum);
            int.TryParse(monthText.Replace("月", ""), out month);
            // Quarter number. Month 5 gives (5 - 1) / 3 + 1 = 2.
            int jd = (month - 1) / 3 + 1;

            // The lowest numeric name among entries with children bounds the backward search.
            // Names that are not numbers count as yearNum, and yearNum is added so the set is
            // never empty.
            int minYear = fEcLOLfj4UY.Items.Cast<InfoPrice>()
                .Where(c => c.HasChild)
                .Select(c => c.Name)
                .Where(s => !string.IsNullOrEmpty(s))
                .Select(s => { int y; return int.TryParse(s, out y) ? y : yearNum; })
                .Concat(new[] { yearNum })
                .Min();

            // The lambda captures yearNum and jd, so each later call tests the updated quarter.
            Func<InfoPrice, bool> match = c => c.Name == string.Format("{0}年第{1}季度", yearNum, jd);

            InfoPrice item = null;
            item = fEcLOLfj4UY.Items.Cast<InfoPrice>().FirstOrDefault(match);

            // Steps back one quarter at a time: from quarter 1 of 2020 it tries quarter 4 of 2019.
            // It stops once the year drops below minYear.
            while (item == null)
            {
                jd = jd - 1;
                if (jd == 0)
                {
                    yearNum = yearNum - 1;
                    jd = 4;
                }

                if (yearNum < minYear)
                    break;

                item = fEcLOLfj4UY.Items.Cast<InfoPrice>().FirstOrDefault(match);
            }

            // With no match, the selection is set to an empty value.
            fEcLOLfj4UY.SelectedValue = item != null ? item.Value : "";
        }

        /// <summary>
        /// 快速设置默认计价地区定额
        /// </summary>
        private void ApplyDefaultSetting(Document document)
        {
            // Without a period nothing is applied.
            if (string.IsNullOrEmpty(jIpLOTYRW2F.Text))
                return;

            var dwgc = document.OfClass<Dwgc>(false);

            string tmpPricePath = Path.Combine(jIpLOTYRW2F.Text + "\\", dmoLOwgM4fS.Text);
            CljgHelper tcthelper = (CljgHelper)document.GetDGGTCComboHelper();

            // The area mode comes from the period text and a path built from the period and area
            // texts.
            long tmpFlag = tcthelper.GetAreaTcMode(jIpLOTYRW2F.Text, tmpPricePath);
            long tmpRation = 0L;
            // The ration mode is computed only when the ration text contains this literal;
            // otherwise it stays 0.
            if (fEcLOLfj4UY.Text.Contains("Zaozhentong"))
            {
                string tmpRationPath = Path.Combine(fEcLOLfj4UY.Text + "\\\\", "RationData\\");
                tmpRation = tcthelper.GetRationTcMode(fEcLOLfj4UY.Text, tmpRationPath);
            }

            // Every Dwgc found gets the same two modes.
            if (dwgc != null)
                foreach (Dwgc i in dwgc)
                {
                    i.SetFgje(tmpFlag);
                    i.SetDgyj(tmpRation);
                }
        }

        private void btn_Setting_1_Click(object sender, EventArgs e)
        {
            var pwd = "";

            // The password is stored only when the dialog returns true.
            if (RaldaZa.Framework.UIBase.ChangeOrNewPasswordForm.ChangeOrNewPassword(true, ref pwd, null))
                FuvL29xUopE = pwd;
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectDefaultRation();
        }

        private void cboJcdj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads templates with the same three values that the year handler uses.
            ComboWorkbook(nOyLOroZhRt.Text, RDbLOE5aXr3.Text, gApLOPFSdMH.Text);
        }
    }
}
