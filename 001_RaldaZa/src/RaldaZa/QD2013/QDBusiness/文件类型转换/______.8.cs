/*
 * Builds fee-item expressions from imported guideline data. loadLit reads a semicolon list from
 * the import XML under the 重庆 key, passes its first entry to Get_blxmb and keeps that entry in
 * HJVrHXBm3L9. loadOneRt later checks HJVrHXBm3L9 for 重庆 while it rewrites a fee item's JSJC
 * through the SYS_SRand lookup and hands the result to SetFyExpress. GetZY maps a data type number
 * to a specialty label.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Config;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBLL;
using RaldaZa.QD2013.QDBusiness.FYWork;
using RaldaZa.QD2013.QDBusiness.FYWork.QDComm;
using RaldaZa.QD2013.QDBusiness.Import.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDWork;
using DBHelperFactory;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
	/// <summary>
	/// 重庆导则导入
	/// </summary>
	public partial class 导入重庆导则 : RaldaZa.QD2013.QDBusiness.文件类型转换.QgDzTranf, RaldaZa.Framework.Common.IFjDzTranf
	{
		private string GetZY(RaldaZa.QD2013.Model.HLItem hl, int sjlx)
		{
			string zy = "";
			// The JZ, ZS and AZ categories return an empty label before sjlx is consulted.
			if (hl.CFGLB == "JZ")
			{
				return "";
			}
			if (hl.CFGLB == "ZS")
			{
				return "";
			}
			if (hl.CFGLB == "AZ")
			{
				return "";
			}

			// Any sjlx outside 1 to 4 leaves zy empty.
			switch (sjlx)
			{
				case 1:
					zy = "建筑";
					break;
				case 2:
					zy = "装饰";
					break;
				case 3:
					zy = "电气";
					break;
				case 4:
					zy = "给排水";
					break;
				default:
					break;
			}

			return zy;
		}

		private void loadLit(RaldaZa.QD2013.Model.Document fj, System.Xml.Linq.XElement xml_rt)
		{
			try
			{
				var sehll = 名称.File.QD2013.导则文件.SubXElement(xml_rt, 名称.File.QD2013.导则文件.Key.重庆) //读小节
							?.Value.Split(';');
				if (sehll.Length == 0) { return; }
				var rooPath = new SoftBLConfig().GetSoftBLList(sehll[0]);
				Get_blxmb(rooPath);
				HJVrHXBm3L9 = sehll[0];
			}
			catch
			{
				// Any exception while reading or loading is reported through 返回检查 with true. This
				// includes a missing element, which leaves sehll null.
				返回检查(fj, true);
			}
		}

		private void loadOneRt(RaldaZa.QD2013.Model.FyItem fy)
		{
			// Spaces are removed before lookup, so "A + B" is matched as "A+B".
			string cx = fy.JSJC.Replace(" ", "");
			string rt_str = string.Empty;
			string prefix = "市";
			if (SYS_SRand == null || SYS_SRand.Count == 0)
			{
				return;
			}
			if (HJVrHXBm3L9.Contains("重庆") && cx.Contains("C地区"))
			{
				rt_str = "C三类类别";
			}
			else if (SYS_SRand.ContainsKey(cx))
			{
				rt_str = SYS_SRand[cx];
			}
			else
			{
				// The capturing group makes Split keep the operators. For example, if A maps to X,
				// "A+B" splits into A, +, B and becomes "X+B", while unknown operands stay as
				// written.
				string[] cxs = new Regex(@"([\+\-\*/])").Split(cx);
				for (int i = 0; i < cxs.Length; i++)
				{
					string key = cxs[i];
					if (key == "+" || key == "-" || key == "*" || key == "/")
					{
						rt_str = rt_str + key;
					}
					else if (SYS_SRand.ContainsKey(key))
					{
						rt_str = rt_str + SYS_SRand[key];
					}
					else
					{
						rt_str = rt_str + key;
					}
				}
			}
			double value = GetFxjsl(fy);
			// Only an exact 100 keeps the expression bare; any other value gets the 市 prefix.
			if (value.Equals(100d))
			{
				SetFyExpress(fy, rt_str);
			}
			else
			{
				SetFyExpress(fy, prefix + rt_str);
			}
		}
	}
}
