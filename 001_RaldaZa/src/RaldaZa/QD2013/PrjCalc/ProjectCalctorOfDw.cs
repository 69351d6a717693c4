/*
 * Runs rule and quota calculations over a document, with every result written back into the
 * document's elements. The public Calc overloads dispatch on the runtime type, find the enclosing
 * Document, clear the shared calcInfoStack, compute document-level values with
 * CalcRiddenValueOfDocAndRftl, and then compute the requested element. ForceCalc is overridden for
 * the length of each call and restored in a finally block. _curDoc is set only while a call runs
 * and is reset to null afterwards. Exceptions are handled and logged, not rethrown.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Parsers;
namespace RaldaZa.QD2013.PrjCalc
{
	/// <summary>
	/// 规则、定额计算，调用者只管置文档，算果从文档出。
	/// </summary>
	public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
	{
		private PrjectRule gDFrBGLOWmF;
		private ICalctor calctor;
		private Document _rootDoc;
		private Document _curDoc;
		private AqwmsgfAdjustHelper aqwmCalcHelper;
		/// <summary>
		/// Shared by every entry point and cleared at the start of each one, so nothing left from
		/// an earlier calculation leaks into the next.
		/// </summary>
		private CalcInfoStack calcInfoStack;
		private FyCxCalctor malrByt1e9f;
		private HlTotalRuleTable _curExtVarDict;

		public bool ForceCalc { get; set; }
		public bool KeepInfo { get; set; }

		public bool KeepConstInfo { get; set; }

		public ProjectCalctorOfDw(PrjectRule prjectRule, HlTotalRuleTable hlTotalRule)
		{
			this.gDFrBGLOWmF = prjectRule;
			_curExtVarDict = hlTotalRule;

			this.calctor = new CeCalctor();
			// NewCalcInfoStack reads _curExtVarDict, so that field must be assigned before this
			// line.
			this.calcInfoStack = NewCalcInfoStack();
			this.KeepInfo = true;
			// The helper receives this calculator, so it sees the stack and flags created above.
			this.aqwmCalcHelper = new AqwmsgfAdjustHelper(this, gDFrBGLOWmF);

			this.malrByt1e9f = new FyCxCalctor(prjectRule);
		}



		/// <summary>
		/// Each stack is built over the same HlTotalRuleTable, so scratch stacks resolve the same
		/// external variables as the main one.
		/// </summary>
		public CalcInfoStack NewCalcInfoStack()
		{
			return new CalcInfoStack(_curExtVarDict);
		}

		public void Dispose()
		{
			// Drops the references so the calculator no longer holds any document or rule objects.
			gDFrBGLOWmF = null;
			calctor = null;
			aqwmCalcHelper = null;
			_rootDoc = null;
			_curDoc = null;
			_curExtVarDict = null;
			malrByt1e9f = null;
                        calcInfoStack = null;
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// 计算
		/// </summary>
		/// <param name="forceCalc">是否强制重算</param>
		public  void Calc(object obj, bool forceCalc)
        {
            // Null input and any type other than XmList or Element are ignored without notice.
            // XmList is tested first.
            if (obj == null)
                return;
            XmList xmList = obj as XmList;
            if (xmList != null)
            {
                this.Calc(xmList, forceCalc);
                return;
            }
            Element element = obj as Element;
            if (element != null)
            {
                this.Calc(element, forceCalc);
                return;
            }
        }

		/// <summary>
		/// 计算表达式
		/// </summary>
		public double CalcExp(string exp)
		{
			// Does not touch the current document or calcInfoStack.
			double result = CalcUtils.Calculate(exp, null, false);
			return result;
		}

		public  void Calc(XmList xmList, bool forceCalc)
		{
			if (xmList == null)
				return;
			// Saved so the caller's setting comes back in the outer finally, even after an early
			// return or an exception.
			bool oldForceCalc = this.ForceCalc;
			try
			{
				this.ForceCalc = forceCalc;
				// A list that is not inside a Document produces no calculation.
				_curDoc = (Document)xmList.FindSelfOrParentType<Document>();
				if (_curDoc == null)
					return;
				try
				{
					if (_curDoc.IgnoringCalc)
						return;
					calcInfoStack.Clear(false);
					// Document-level values are computed before the items so the item calculation
					// reads current values.
					CalcRiddenValueOfDocAndRftl(_curDoc);

					CalcXmItems(xmList, xmList.XmListType, calcInfoStack, 1d);
				}
				finally
				{
					// Cleared so the calculator keeps no reference to the document between calls.
					_curDoc = null;
				}
			}
			catch (Exception ex)
			{
				// Errors do not propagate, so the caller gets no signal that the calculation
				// failed.
				ExceptionHelper.HandleException(ex);
				LogHelper.LogError(ex.ToString());
			}
			finally
			{
				this.ForceCalc = oldForceCalc;
			}
		}




		/// <summary>
		/// 计算某一元素
		/// </summary>
		public void Calc(Element element, bool forceCalc)
		{ 
			if (element == null)
				return;
			bool oldForceCalc = this.ForceCalc;
			try
			{
				this.ForceCalc = forceCalc;
				_curDoc = (Document)element.FindSelfOrParentType<Document>(false);

				try
				{
					try
					{
						calcInfoStack.Clear(false);
						CalcRiddenValueOfDocAndRftl(_curDoc);

						// Elements that are not GcCatalog, XmItem or FyTable only get the
						// document-level calculation.
						if (element is GcCatalog)
							this._CalcGcCatalog((GcCatalog)element, false);
						else if (element is XmItem)
							this._CalcXmItem((XmItem)element, false);
						else if (element is FyTable)
							this.CalcFyTableInfo((FyTable)element, calcInfoStack, true, InfoItemOriginType.无);


					}
					catch (Exception ex)
					{
						// This inner handler does not log; only failures that escape it reach the
						// logging in the outer catch.
						ExceptionHelper.HandleException(ex);
					}
				}
				finally
				{
					_curDoc = null;
				}
			}
			catch (Exception ex)
			{
				ExceptionHelper.HandleException(ex);
				LogHelper.LogError(ex.ToString());
			}
			finally
			{
				this.ForceCalc = oldForceCalc;
			}
		}

        public void CalcDocWithoutAqwm(Document doc)
        {
            if (doc == null)
                return;
            bool forceCalc = ForceCalc;
            try
            {
                // Always runs without forced recalculation, whatever the current setting.
                ForceCalc = false;
                _curDoc = doc;

                try
                {
                    calcInfoStack.Clear(false);

                    CalcRiddenValueOfDocAndRftl(_curDoc);
                    // Cleared a second time so the catalog pass starts from an empty stack after
                    // the document-level values are computed. Unlike _CalcGcCatalog, no
                    // aqwmCalcHelper adjustment is applied.
                    calcInfoStack.Clear(false);
                    RaldaZa.QD2013.Model.ElementExtension.ForEachCatalogs<GcCatalog>(doc, DoCalcGcCatalog, true, true);

                    // Runs after every catalog has been calculated.
                    DocToAppendixAction(doc,calcInfoStack);
                }
                finally
                {
                    _curDoc = null;
                }

            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
                LogHelper.LogError(ex.ToString());
            }
            finally
            {
                ForceCalc = forceCalc;
            }  
        }

        /// <summary>
        /// Finds the change to one price category that makes the item's fee total equal xmItem.DJ.
        /// The first pass sets that category's variable to 0 to get the base total. The second pass
        /// sets it to 1, giving the total per unit of price. Example: base total 40, per-unit 2, DJ
        /// 100 gives newPrice (100-40)/2 = 30. With a current price of 25 the result is 5, or
        /// 5/(1+25/100) = 4 when the adjust rate is 25. Any other dyExp returns 0.
        /// </summary>
        private double CalcAdjustPrice(XmItem xmItem, string dyExp)
        {
            double result = 0, oldPrice = 0, customValue = 0, jxPrice = 0, adjustRate;
            adjustRate = xmItem.GetAdjustRate(dyExp);
            try
            {
                double newPrice, subjectTotalPrice, oldTotalPrice;
                // Uses a scratch stack so the shared calcInfoStack is left untouched.
                CalcInfoStack hbPriceUtils = NewCalcInfoStack();
                hbPriceUtils.PushInfoAndClear();
                try
                {
                    CalcGljByInfo(ElementExtension.GetHlItems(xmItem), hbPriceUtils, true);
                    if (dyExp == "人工单价")
                        oldPrice = hbPriceUtils.GetCanMdVarValue("RGDJ");
                    else if (dyExp == "材料单价")
                        customValue = hbPriceUtils.GetCanMdVarValue("CLDJ");
                    else if (dyExp == "机械单价")
                        jxPrice = hbPriceUtils.GetCanMdVarValue("JXDJ");


                    hbPriceUtils.BackSetCanMdVarValue(dyExp, 0);
                    oldTotalPrice = CalcFyFee(xmItem.GetFyTable(false), hbPriceUtils, false);
                }
                finally
                {
                    hbPriceUtils.PopInfo(1, false);
                }
                // Reset between passes so the second evaluation does not see values from the
                // first.
                hbPriceUtils.Clear(true);
                hbPriceUtils.PushInfoAndClear();
                try
                {
                    CalcGljByInfo(ElementExtension.GetHlItems(xmItem), hbPriceUtils, true);
                    hbPriceUtils.BackSetCanMdVarValue(dyExp, 1);
                    subjectTotalPrice = CalcFyFee(xmItem.GetFyTable(false), hbPriceUtils, false) - oldTotalPrice;
                }
                finally
                {
                    hbPriceUtils.PopInfo(1, false);
                }
                newPrice = xmItem.DJ - oldTotalPrice;
                // When the fee does not depend on the price, newPrice stays DJ minus the base
                // total instead of being divided by zero.
                if (Math.Abs(subjectTotalPrice) > double.Epsilon)
                {
                    newPrice = newPrice / subjectTotalPrice;
                }

                if (dyExp == "人工单价")
                {
                    if (Math.Abs(adjustRate) < double.Epsilon)
                    {
                        result = newPrice - oldPrice;
                    }
                    else
                    {
                        result = (newPrice - oldPrice) / (1 + adjustRate / 100);
                    }
                }
                else if (dyExp == "材料单价")
                {
                    if (Math.Abs(adjustRate) < double.Epsilon)
                    {
                        result = newPrice - customValue;
                    }
                    else
                    {
                        result = (newPrice - customValue) / (1 + adjustRate / 100);
                    }
                }
                else if (dyExp == "机械单价")
                {
                    if (Math.Abs(adjustRate) < double.Epsilon)
                    {
                        result = newPrice - jxPrice;
                    }
                    else
                    {
                        result = (newPrice - jxPrice) / (1 + adjustRate / 100);
                    }
                }
            }
            finally
            {
                // KeepInfo is left false when the method returns; it is not restored.
                KeepInfo=false;
            }
            return result;
        }

        /// <summary>
        /// Sub-catalogs are calculated first, then the aqwm adjustment is applied, then the
        /// appendix action runs. Calc passes false because it has already cleared the stack.
        /// </summary>
        private void _CalcGcCatalog(GcCatalog gcCatalog, bool clearStack = false)
        {
            if (clearStack)
                calcInfoStack.Clear(false);
            gcCatalog.ForEachCatalogs<GcCatalog>(DoCalcGcCatalog, true, true);
            aqwmCalcHelper.AdjustCatalog(gcCatalog);
            DocToAppendixAction(gcCatalog, calcInfoStack);
        }

        private void _CalcXmItem(XmItem xmItem, bool clearStack = false)
        {
            if (clearStack)
                calcInfoStack.Clear(false);
            bool oldKeepConstInfo = KeepConstInfo;
            try
            {
                // KeepConstInfo is true only while this item's fees are computed, and the previous
                // value is restored afterwards.
                KeepConstInfo = true;
                _CalcXmItemFee(xmItem, xmItem.FyTable, calcInfoStack);
            }
            finally
            {
                KeepConstInfo = oldKeepConstInfo;
            }
        }
	}
}
