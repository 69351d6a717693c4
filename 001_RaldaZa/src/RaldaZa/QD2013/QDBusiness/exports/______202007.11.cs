/*
 * Writes the XML for one project item and for one fee line. exportXM first collects amounts from
 * two sources. One is the item's fee table, matched by type and expression prefix. The other is
 * its calculated info items, matched by trimmed label text. It then writes child elements in a
 * fixed order. IsZb turns money values into 0, and AdditionBase.test leaves some elements out.
 * exportFyItem writes a single fee line's money, rate and type.
 */
using System;
using System.Diagnostics;


using System.Windows.Forms;
using RaldaZa.QD2013.QDBusiness.Comm;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.exceldata;
using System.Xml.Linq;
using System.Security.Cryptography;

using System.Web;
using RaldaZa.Excel;

using RaldaZa.Framework.Core;



namespace RaldaZa.QD2013.QDBusiness.exports
{
	public partial class 云南导则导出202007
	{
		/// <summary>
		/// Any exception is replaced by a new one whose message holds only the original stack
		/// trace. The original exception is not attached as the inner exception.
		/// </summary>
		void exportXM(XElement node, XmItem item)
		{
			try
			{
				// Each amount starts at zero, so its element is still written, with 0, when no
				// source sets it.
				double LaborRate = 0;
				double MaterialRate = 0;
				double MachineRate = 0;
				double OverheadRate = 0;
				double ProfitRate = 0;
				double RiskRate = 0;
				double ProvisionalPrice = 0;
				double AQWMSGRate =0;
				double QTCSRate = 0;
				double RegulateRate = 0;
				double TaxRate = 0;
				double FixtureRate = 0;
				double LSSSRate = 0;
				double NormLaborRate = 0;

				// If the item has no fee table, NormLaborRate stays 0.
				var fytable = (FyTable)GetQdProject().FyTableManager.GetFyTable(item);
				if(fytable != null)
				{
					// Later matching fee items overwrite earlier ones, so the last match wins.
					fytable.ForEachElements<FyItem>(fyitem => {
						var fy = fyitem.DzFylx;
						// Both tests must pass: the type must be Jrwwf and the expression text
						// must start with the prefix.
						if(fy == DzQdFylx.Jrwwf && fyitem.FyExp.StartsWith("RCF项目定额组价费"))
						{
							NormLaborRate = fyitem.FyValue;
						}
					},true,true,true);
				}

				var calcedInfo = item.CalcedInfo;
				if(calcedInfo!= null)
				{
					foreach(var infoItem in calcedInfo.GetInfoItems())
					{
						// Empty labels are skipped. Labels are trimmed before comparing, so extra
						// spaces still match. Either of the two safety labels sets AQWMSGRate, and
						// the last one seen wins.
						if(string.IsNullOrEmpty(infoItem.GetText()))
						{
							continue;
						}
						string exp = infoItem.GetText().Trim();
						if(exp == "暂列金额/暂估价费")
						{
							ProvisionalPrice = getValInfoItem(infoItem);
						}
						else if(exp == "安全文明施工费" || exp == "安全文明施工费合计")
						{
							AQWMSGRate = getValInfoItem(infoItem);
						}
						else if(exp == "其他措施费")
						{
							QTCSRate = getValInfoItem(infoItem);
						}
						else if(exp == "规费(定额测算费)")
						{
							TaxRate = getValInfoItem(infoItem);
						}
						else if(exp == "市场指导价费")
						{
							LSSSRate = getValInfoItem(infoItem);
						}
					}
				}

				addSubNodeValue(node,"BGBS",item.bgbs);
				addSubNodeValue(node,"NAME",item.Name);
				addSubNodeValue(node,"CODE",item.Code);
				addSubNodeValue(node,"XMTZ",item.Xmtz);
				addSubNodeValue(node,"DW",item.Dw);
				addSubNodeValue(node,"GCL",item.Gcl);
				// Under IsZb every money element below is written as 0. Otherwise the value goes
				// through toWYuan.
				addSubNodeValue(node,"DBL_MONEY",IsZb ? 0: toWYuan(CalcYnDzApi2020.GetValuexmje(item)));
                
				addSubNodeValue(node,"VAlueOfRGF",IsZb ? 0: toWYuan(LaborRate)); 
				addSubNodeValue(node,"VAlueOfCLF",IsZb ? 0: toWYuan(MaterialRate)); 
				addSubNodeValue(node,"VAlueOfJXF",IsZb ? 0: toWYuan(MachineRate)); 
				addSubNodeValue(node,"VAlueOfGLF",IsZb ? 0: toWYuan(OverheadRate)); 
				addSubNodeValue(node,"VAlueOfLR",IsZb ? 0: toWYuan(ProfitRate)); 
				addSubNodeValue(node,"VAlueOfFXF",IsZb ? 0: toWYuan(RiskRate));
                             
                addSubNodeValue(node,"VAlueOfRCFXM",IsZb ? 0: toWYuan(NormLaborRate));
                    
				// When AdditionBase.test is true, these elements are left out entirely rather than
				// written as 0.
				if(AdditionBase.test == false)
				{
					addSubNodeValue(node,"VAlueOfAQWMSGZJF",IsZb ? 0: toWYuan(AQWMSGRate));
					addSubNodeValue(node,"VAlueOfQTCSZJF",IsZb ? 0: toWYuan(QTCSRate));
				}
				addSubNodeValue(node,"VAlueOfZJTZF",IsZb ? 0: toWYuan(RegulateRate));
																			 				    	
				if(AdditionBase.test == false)
				{
            		addSubNodeValue(node,"vAlueOfSBF",IsZb ? 0: toWYuan(TaxRate));	
				}
				
				
				// Worked example with Bh "5": DjFs gives "A1.06D工程代码5". An unmatched QuoType gives
				// "A1.06工程代码5".
				var quoType = "";
				switch(item.QuoType)
				{
					case XmZjfs.DjFs:
						quoType = "D";
						break;
					case XmZjfs.HjFs:
						quoType = "H";
						break;
					case XmZjfs.YjFs:
						quoType = "Y";
						break;
					default:
						break;
				}

				var dmbh = string.Format("{0}{1}", "A1.06", quoType);
				dmbh = dmbh + string.Format("工程代码{0}", item.Bh);
				addSubNodeValue(node,"DMBH",dmbh);
				addSubNodeValue(node,"TBXMLB",item.Level);
				
				if(IsExportYnDz)
				{
					// VAlueOfLSSS also needs JjGfDate to be 2013.
					if(AdditionBase.test == false && JjGfDate == 2013)
					{
						addSubNodeValue(node,"VAlueOfLSSS",IsZb ? 0: toWYuan(LSSSRate));
					}
					addSubNodeValue(node,"VAlueOfJE",	isSpecialCalcType(item));
				}
				
				int nStdCalcType = 0;
				// If the returned text does not parse as an integer, STDCALCTYPE is written as 0.
				int.TryParse((string)csDzTypeHelper.qdCsType("TaxCalcType",CalcYnDzApi2020.vAlueOfxmje2020(item)),out nStdCalcType);
				
				addSubNodeValue(node,"STDCALCTYPE",nStdCalcType);
				
				addSubNodeValue(node,"NORMLABORRATE",CalcYnDzApi2020.RCFXMJE(item));
				addSubNodeValue(node,"NONORMLABORRATE",CalcYnDzApi2020.PersonYiJiAll(item));
				addSubNodeValue(node,"PROVISIONALPRICE",ProvisionalPrice);

				// Each sub-item gets its own XMFYSZSMITEM under XMFYSZSMLB. Its HLList, though, is
				// added to node itself, not to that item element.
				if(IsZb == false)
				{
					var items = addSubNode(node,"XMFYSZSMLB"); 
					foreach(var item3 in ((GList<XmItem>)CalcYnDzApi2020.GetXmItemsOfYNFY(item)))
					{
						var itemFy = addSubNode(items,"XMFYSZSMITEM");
						exportSubXM(itemFy,item3);
						AddHLList(node,(HLList)item3.HLList);
					}
				}
			}
			catch(Exception ex)
			{
				throw new Exception("导出鸭脖资料异常!" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Returns true only when the text exactly equals one of the five listed labels. Any other
		/// value, including null, gives false.
		/// </summary>
		bool isSpecialCalcType(XmItem item)
		{
			bool result = false;
			string calcType = (string)CalcYnDzApi2020.vAlueOfxmje2020(item);
			if(calcType == "计税类型1"
				|| calcType == "计税类型2"
				|| calcType == "计税类型3"
				|| calcType == "计税类型4"
				|| calcType == "计税类型5")
			{
				result = true;
			}
			return result;
		}

		void exportFyItem(XElement node,FyItem item)
		{

			try
			{
				addSubNodeValue(node,"bgbs",item.bgbs);
				addSubNodeValue(node,"NAME",item.Name);
				addSubNodeValue(node,"CODE",item.Code);
				var exp = item.FyExp;

				// Under IsZb only the listed RCF expressions are forced to 0. All other fee lines
				// keep their converted value.
				if(IsZb == false)
				{
					addSubNodeValue(node,"DBL_MONEY",toWYuan(item.FyValue));
				}
				else
				{
					switch(exp)
					{
						case "RCF项目计费基数表达式":
						case "RCF中小车间、仪表校验费计算表达式":
						case "RCF表达式1":
						case "RCF表达式2":
						case "RCF表达式3":
						case "RCF表达式4":
						case "RCF表达式5":
							addSubNodeValue(node,"DBL_MONEY",0);
							break;
						default:
							addSubNodeValue(node,"DBL_MONEY",toWYuan(item.FyValue));
							break;
					}
				}

				addSubNodeValue(node,"STR_EXP",item.FyExp);
				// STR_RATE is "0" whenever FyValue is zero, whatever FyRate holds.
				addSubNodeValue(node,"STR_RATE",item.FyValue == 0 ? "0" : Convert.ToString((object)item.FyRate));

				double dblRate = 0;

				// A RateValue of 0 becomes 100, while 85 stays 85. Under IsZb the rate is always
				// 100.
				if(IsZb == false)
				{
					if(item.RateValue == 0)
					{
						dblRate = 100;
					}
					else
					{
						dblRate = item.RateValue;
					}
				}
				else
				{
					dblRate = 100;
				}

				addSubNodeValue(node,"DBL_RATE",dblRate);
				addSubNodeValue(node,"FYLX",GetFyType(item));
				addSubNodeValue(node,"DMBH",item.Dmbh);
				addSubNodeValue(node,"TBXMLB",item.Level);
			}
			catch(Exception ex)
			{
				throw new Exception("导出鸭脖资料异常!" + ex.StackTrace);
			}
		
		}
	}
	
}
