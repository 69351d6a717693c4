/*
 * Writes one project block of an XML export from a Dwgc object, or a default template when none is
 * given. WriteProjectInfo fills the header values, then creates each child section with GetElement
 * and hands it to a matching writer. Codes already written are tracked in a shared used-code set
 * and a next-code counter, so calls for several projects get distinct codes. WriteFeeSummary and
 * WriteCatalogs are two of those section writers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon.Utils;
using RaldaZa.QD2013.QDCommon.枚举;

namespace RaldaZa.QD2013.QDBusiness.exports
{
	public partial class 重庆导则导出_新点修改版
	{
		/// <summary>
		/// With a null dwgc, only the header, fee summary, prices, an empty section element and
		/// fee-rate items are written, using defaults such as the title "单项名称" and a zero amount.
		/// </summary>
		private void WriteProjectInfo(XElement sbRoot, Dwgc dwgc = null)
		{
			string text = "";
			if (dwgc != null)
			{
				text = dwgc.BH;
			}
			// A blank or repeated BH is replaced by a code taken from the counter, and the counter
			// is then set to one past its value read again.
			if (string.IsNullOrEmpty(text) || this.GetUsedCodes().Contains(text))
			{
				int num = this.GetNextCode();
				text = num.ToString();
				num = this.GetNextCode();
				this.SetNextCode(num + 1);
			}
			// The code is recorded as used, so a later project with the same BH gets a generated
			// code instead.
			this.GetUsedCodes().Add(text);
			this.SetLimitedValue(sbRoot, EncodedText.Get(248106), text, 255);
			this.SetLimitedValue(sbRoot, "C_取费基础价", (dwgc == null) ? "" : dwgc.Qfjc, 255);
			this.SetValue(sbRoot, "C_标题", (dwgc == null) ? "单项名称" : this.FormatTitle(dwgc.ProjectCatalog.MC));
			this.SetNumber(sbRoot, "C_工程量_TB_MC_RO", (dwgc == null) ? 0.0 : this.ToAmount(dwgc.ProjectCost), 2);
			this.SetValue(sbRoot, EncodedText.Get(275658), (dwgc == null) ? EncodedText.Get(277294) : this.FormatName(dwgc.ProjectCatalog.MC));
			this.SetValue(sbRoot, EncodedText.Get(292722), this.ConvertPayTaxModeToStr(this.ProjectDoc.PayTaxMode));
			this.WriteCommonInfo();
			if (dwgc != null)
			{
				XElement totals = this.GetElement(sbRoot, EncodedText.Get(166874));
				this.WriteTotals(totals, dwgc);
				XElement indexes = this.GetElement(sbRoot, "F_工程技术经济指标");
				this.WriteEconomicIndexes(indexes, dwgc);
				// When no index rows were written, a single row with blank values is added so the
				// section still has a row.
				if (!indexes.HasElements)
				{
					XElement indexRow = this.GetElement(indexes, EncodedText.Get(293658));
					this.SetValue(indexRow, EncodedText.Get(237572), "");
					this.SetValue(indexRow, EncodedText.Get(245824), "");
				}
			}
			XElement feeSummary = this.GetElement(sbRoot, EncodedText.Get(293706));
			this.WriteFeeSummary(feeSummary, dwgc);
			XElement quantities = this.GetElement(sbRoot, EncodedText.Get(275672));
			if (dwgc != null)
			{
				this.WriteCatalogs(quantities, dwgc);
			}
			XElement prices = this.GetElement(sbRoot, "C_价");
			this.WritePrices(prices, dwgc);
			if (dwgc != null)
			{
				XElement flfKfj = this.GetElement(sbRoot, "C_FLF_KFJ");
				this.WriteFlfKfj(flfKfj, dwgc);
			}
			XElement section = this.GetElement(sbRoot, EncodedText.Get(293756));
			if (dwgc != null)
			{
				this.WriteSection(section, dwgc);
				XElement taskBook = this.GetElement(sbRoot, "F_建标任务书");
				this.WriteTaskBook(taskBook, dwgc);
				XElement extra = this.GetElement(sbRoot, EncodedText.Get(293796));
				this.WriteExtraSection(extra, dwgc);
				// This one list is the source for both the standard-item section, written only for
				// one Kind, and the optional-item section.
				List<HLItem> list = dwgc.GetHlItems(XmListType.Fbfx | XmListType.Cs, true, true);
				if (list.Count > 0 && this.Kind == EncodedText.Get(131572))
				{
					XElement standardItems = this.GetElement(sbRoot, "C_企业标准清单");
					this.WriteStandardItems(standardItems, list);
				}
				List<HLItem> list2 = list.FindAll(IsOptionalHlItem);
				if (list2.Count > 0)
				{
					XElement optionalItems = this.GetElement(sbRoot, "C_选装内容");
					this.WriteOptionalItems(optionalItems, list2);
				}
				ClHzHelper clHzHelper = new ClHzHelper();
				// The finally block disposes the helper even when Bg or the filtering throws.
				try
				{
					clHzHelper.Bg(dwgc, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
					List<ClHzItem> list3 = clHzHelper.sh.FindAll(IsListedClHzItem);
					if (list3.Count > 0)
					{
						XElement sbRoot2 = this.GetElement(sbRoot, "C_存列工程量汇总");
						this.增加计算材料Node(sbRoot2, list3);
					}
				}
				finally
				{
					if (clHzHelper != null)
					{
						clHzHelper.Dispose();
					}
				}
				if (this.GetFlfData().Count > 0)
				{
					XElement flfElement = this.GetElement(sbRoot, EncodedText.Get(293862));
					this.WriteFlfSummary(flfElement, this.GetFlfData());
				}
			}
			XElement feeRates = this.GetElement(sbRoot, "C_费率项目");
			this.WriteFeeRateItems(feeRates, dwgc);
		}

		private void WriteFeeSummary(XElement sbRoot, Dwgc dwgc = null)
		{
			if (dwgc != null)
			{
				this.WriteFyList(sbRoot, (FyList)dwgc.ProjectCost.Fyb.Root);
			}
			// A summary that already has rows is left as is; otherwise one placeholder row is
			// written, with blank text, a value of 100 and zeros.
			if (sbRoot.HasElements)
			{
				return;
			}
			XElement row = this.GetElement(sbRoot, EncodedText.Get(276600));
			this.SetValue(row, EncodedText.Get(139026), "");
			this.SetValue(row, EncodedText.Get(276618), "");
			this.SetValue(row, EncodedText.Get(275502), "");
			this.SetValue(row, EncodedText.Get(276628), "");
			this.SetValue(row, EncodedText.Get(278268), "");
			this.SetDouble(row, EncodedText.Get(239408), 100.0);
			this.SetDouble(row, "C_工程量_TB_MC_RO", 0.0);
			this.SetDouble(row, EncodedText.Get(293886), 0.0);
			this.SetValue(row, EncodedText.Get(278284), EncodedText.Get(293900));
			this.SetValue(row, EncodedText.Get(256082), "");
		}

		private void WriteCatalogs(XElement xe, Dwgc dwgc)
		{
			List<string> fxBhs = new List<string>();
			// fxBh and fxBhs are shared by every WriteCatalog call, and fxBh is passed by ref, so
			// numbering carries on across catalogs instead of restarting at 1.
			int fxBh = 1;
			foreach (Fxgc fxgc in dwgc.Catalogs)
			{
				Fxgc current = fxgc;
				Action<GcCatalog> write = catalog => this.WriteCatalog(xe, fxBhs, ref fxBh, current, catalog);
				// In 单位工程 mode, a catalog that has sub-catalogs is written as its children only,
				// and continue skips the parent. Any other catalog is written itself.
				if (SystemSettings.GcHzfs == 工程汇总方式.单位工程 && current.HasZFxgc)
				{
					foreach (ZFxgc zfxgc in current.Catalogs)
					{
						write(zfxgc);
					}
					continue;
				}
				write(current);
			}
		}
	}
}
