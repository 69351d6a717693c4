using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.DataProcess;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
	public partial class 工程设置窗体_YN : Form
	{
		[Serializable]
		private sealed class StaticLambdas
		{
			public static readonly 工程设置窗体_YN.StaticLambdas Instance = new 工程设置窗体_YN.StaticLambdas();

			public static Func<string, RaldaZa.Framework.Common.Pair<string, string>> ToPathPair;

			public static Func<RaldaZa.Framework.Common.Pair<string, string>, InfoPrice> ToInfoPrice;

			public static Action<GcCatalog> EnableCalc;

#if SECOND_COPY
			public static Action<XmItem> RegenerateFeature;
#endif

			internal RaldaZa.Framework.Common.Pair<string, string> CreatePathPair(string t)
			{
				// Pairs each full path with its file name without extension, used as the
				// price-info name.
				return new RaldaZa.Framework.Common.Pair<string, string>(t, Path.GetFileNameWithoutExtension(t));
			}

			internal InfoPrice CreateInfoPrice(RaldaZa.Framework.Common.Pair<string, string> a)
			{
				InfoPrice infoPrice = new InfoPrice();
				infoPrice.Name = a.Second;
				infoPrice.Path = a.First;
				return infoPrice;
			}

			internal void EnableCalculation(GcCatalog p)
			{
				p.DisableCalc = false;
			}

#if SECOND_COPY
			internal void RegenerateListingFeature(XmItem xm)
			{
				xm.GenQdtz(xm.XmTz.Text, false, false, true, true);
			}
#endif
		}

		private sealed class TemplateFilter
		{
			public string ration;

			public string jsms;

			public string jjlx;

			public 工程设置窗体_YN form;

			internal bool MatchesTemplate(TemplateInfoItem p)
			{
				// Specialty must match exactly; there is no wildcard for it.
				if (p.SpecialtyName != this.ration)
				{
					return false;
				}
				// A template with an empty tax mode matches any tax mode; only a non-empty,
				// different one is rejected.
				if (p.PayTaxMode != this.jsms && !string.IsNullOrEmpty(p.PayTaxMode))
				{
					return false;
				}
				if (p.PriceModel == this.jjlx)
				{
					return true;
				}
				// A template with no price model matches any pricing model; Trim assumes
				// PriceModel is never null here, unlike PayTaxMode.
				return string.IsNullOrEmpty(p.PriceModel.Trim());
			}

			internal bool IsCurrentTemplate(TemplateInfoItem x)
			{
				return x.ID == this.form.Document.Info.MBID;
			}
		}

#if SECOND_COPY
		private sealed class ListingRefresher
		{
			public Dictionary<string, ListingData> listingDatas;

			public Dictionary<string, RationData> rationDatas;

			public ListingNavigationManager mananger;

			public RationNavigationManager rationNavigationManager;

			public 工程设置窗体_YN form;

			internal void Refresh(XmItem xm)
			{
				// Listing items are handled first and return early, so an item is never refreshed
				// as both kinds.
				if (this.form.MRKLCDO36Hu.Checked && xm.IsQdx())
				{
					string text = RaldaZa.QD2013.Model.QdBmUtils.GetYbh(xm.BH);
					ListingData listingData;
					// Full listing data is fetched once per base code and reused for every item
					// sharing it.
					if (!this.listingDatas.TryGetValue(text, out listingData))
					{
						listingData = (ListingData)this.mananger.GetFullQd(text);
						this.listingDatas.Add(text, listingData);
					}
					this.form.ApplyListingData(xm, listingData);
					return;
				}
				if (this.form.APVLClo7OXs.Checked && xm.IsDex())
				{
					string text2 = xm.BH;
					RationData rationData;
					if (!this.rationDatas.TryGetValue(text2, out rationData))
					{
						// Only the first match is kept; a null result is still cached so the
						// lookup is not repeated.
						rationData = this.rationNavigationManager.GetRationData(text2, true, "", false, false).FirstOrDefault<RationData>();
						this.rationDatas.Add(text2, rationData);
					}
					// Items whose code has no reference data are left unchanged.
					if (rationData != null)
					{
						this.form.ApplyRationData(xm, rationData);
					}
				}
			}
		}
#endif

		private sealed partial class XmItemClosure
		{
			public XmItem xm;
		}
	}
}
