/*
 * Renders and manages the item tree of the 专业工程暂估价窗体 form. It draws each item with a strikeout
 * when deleted and a review colour when shown. It builds a band of two quantity columns for each
 * verification period and shows or hides those bands by their period number. Editing is allowed
 * only in those quantity columns. The period bands are keyed by captions such as "3期验工".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.Model;
namespace 专业工程暂估价
{
	public partial class 专业工程暂估价窗体:BaseQtFyExpansionView,IBaseZyzgjFormExpansion
	{
		void tlzyzgjDetail_CustomDrawNodeCell(object sender,CustomDrawNodeCellEventArgs e)
		{
			// Each node keeps its item in the "obj" column, so nodes without an FyItem keep the
			// default appearance.
			FyItem fyItem=e.Node["obj"] as FyItem;
			if(null==fyItem)
			{
				return;
			}
			if(fyItem.GetIsdelete())
			{
				e.Appearance.Font=new Font(tlzyzgjDetail.Font,FontStyle.Strikeout);
			}
			//若存在审核修改颜色
			if(fyItem.HasShow)
			{
				var shType=fyItem.GetShType();
				// Add, Delete and Change each get their own colour; any other type returns with
				// the colour unchanged, though a strikeout set above stays.
				switch(shType)
				{
					case ShType.Add:
						e.Appearance.ForeColor=System.Drawing.Color.RoyalBlue;
						break;
					case ShType.Delete:
						e.Appearance.ForeColor=System.Drawing.Color.Red;
						break;
					case ShType.Change:
						e.Appearance.ForeColor=System.Drawing.Color.BlueViolet;
						break;
					default:
						return;
				}
			}
		}
		
		public override void AddYgColunm(bool visiable=false)
		{
			int len=Workspace.Document.Periosds.Count();
			TreeListBand pBand=new DevExpress.XtraTreeList.Columns.TreeListBand();
			// The caption comes from the period count, e.g. 3 periods gives "3期验工". It is also the
			// band name and the key for the duplicate check below.
			pBand.Caption=ObjExtension.ToStr(len)+"期验工";
			pBand.Name=pBand.Caption;
			pBand.Visible=visiable;
			pBand.AppearanceHeader.Options.UseTextOptions=true;
			pBand.AppearanceHeader.TextOptions.HAlignment=DevExpress.Utils.HorzAlignment.Center;
			if(this.tlzyzgjDetail.Bands.FirstOrDefault(p=>p.Caption==pBand.Caption)!=null)
			{
				return;
			}
			int z=0;
			if(this.tlzyzgjDetail.Bands.Count!=0)
			{
				// With bands present, the new band goes before the last two, e.g. 5 bands gives
				// index 3.
				z=this.tlzyzgjDetail.Bands.Count-2;
			}
			this.tlzyzgjDetail.Bands.Insert(z,pBand);
			// Both columns share one caption and Tag. Only their field names differ, and the
			// editor check below matches on those names.
			this.tlzyzgjDetail.AddColumn(pBand,ObjExtension.ToStr(len)+"累计工程量","","#del_ygsl",false,"0.####",-1,true,0x82).Tag=pBand.Name+"YG_GCL";
			this.tlzyzgjDetail.AddColumn(pBand,ObjExtension.ToStr(len)+"累计工程量","","#add_ygsl",false,"0.####",-1,true,0x82).Tag=pBand.Name+"YG_GCL";
		}
		
		public override void ShowCurrentYgColunm()
		{
			// The period index is zero-based, so adding 1 matches the numbers in the captions.
			var idx=Workspace.Document.CurrentPeriosdIdx+1;
			foreach (TreeListBand band in this.tlzyzgjDetail.Bands) {
				// The first run of digits in a caption is taken as that band's period number.
				Regex re = new Regex(@"([0-9]{1,})");
				if (band.Caption == ObjExtension.ToStr(idx) + "期验工") {
					band.Visible = true;
					// Marks the current band; later calls remove the mark from bands that are no
					// longer current.
					band.Caption = band.Caption + "(本期)";
					continue;
				}
				if (re.IsMatch(band.Caption)) {
					if (re.Match(band.Caption).Groups[1].Value == idx.ToStr()) {
						band.Visible = true;
					} else {
						band.Visible = false;
						band.Caption = band.Caption.Replace("(本期)", "");
					}
				}
				
			}
		}
		
		public override void ShowSelectedYgColunm(List<int> list)
		{
			if(list==null)
			{
				return;
			}
			var idx=Workspace.Document.CurrentPeriosdIdx+1;
			foreach(TreeListBand band in this.tlzyzgjDetail.Bands)
			{
				Regex re=new Regex(@"([0-9]{1,})");
				if(re.IsMatch(band.Caption))
				{
					// A band is shown if its number is in the list or is the current period. Bands
					// whose captions have no digits are left as they are.
					if(list.Contains(RaldaZa.Framework.Extension.StringExtension.ToInt(re.Match(band.Caption).Groups[1].Value))
					   || re.Match(band.Caption).Groups[1].Value==RaldaZa.Framework.Extension.ObjExtension.ToStr(idx))
					{
						band.Visible=true;
					}
					else
					{
						band.Visible=false;
					}
				}
			}
		}
		
		void tlzyzgjDetail_ShowingEditor(object sender,System.ComponentModel.CancelEventArgs e)
		{
			TreeList _treelist=sender as TreeList;
			if(_treelist==null)
				return;
			// Cancels the editor unless the focused column is one of the two quantity fields.
			e.Cancel=!new string[]{"#del_ygsl","#add_ygsl"}.Contains(_treelist.FocusedColumn.FieldName);
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing&&components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
