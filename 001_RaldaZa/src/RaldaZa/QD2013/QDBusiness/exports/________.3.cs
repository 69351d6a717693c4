/*
 * Builds parts of an XML export: calculated indicator values for a catalog, and a project with its
 * unit projects. WriteCalcedInfo writes a fixed run of numeric entries taken from the catalog's
 * calculated info and adds two index items through AddIndexItem. WriteProject adds one child
 * element per catalog unit that passes a filter and hands each one to WriteUnitProject.
 * WriteUnitProject fills in a project template and a unit template and appends them, then calls
 * two more helpers on the same element. Each template is turned into text, its placeholders are
 * replaced with escaped values, and the text is parsed back and appended.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
	public partial class 重庆指标导则导出
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteCalcedInfo(XElement element, GcCatalog catalog = null)
		{
			// With no catalog or no calculated info, seven of the keys used below are written as
			// 0.0. The other entries and the two index items are not written on this path.
			if (catalog == null || catalog.CalcedInfo == null)
			{
				crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275538), 0.0);
				crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293336), 0.0);
				crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293356), 0.0);
				crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293376), 0.0);
				crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293398), 0.0);
				crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232600), 0.0);
				crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542), 0.0);
				return;
			}
			ICalcedInfo calcedInfo = catalog.CalcedInfo;
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275538), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233126)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293336), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293356), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251950)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293376), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231992)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293398), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233758)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293418), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293434), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238610)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293452), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238646)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293474), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238600)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293488), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293508), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293524)));
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232600), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558)));
			// This entry is the sum of two looked-up values, so 3.5 and 1.5 give 5.0.
			crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293540)) + WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293550)));
			// Both index items pass an empty code and an empty remark. Only the name and the
			// looked-up value vary.
			AddIndexItem(element, "", HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295754), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235956)), "");
			AddIndexItem(element, "", HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295768), WxOgKvJcTiPuxWtYbJAe(calcedInfo, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195548)), "");
		}

		/// <summary>
		/// Adds one new child element and writes the code, name and value onto it in that order.
		/// The remark is written last, and only when the check on it is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddIndexItem(XElement element, string code, string name, double value, string remark = "")
		{
			XElement xelement = rh4rRk1QlcB(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293562));
			wCWrRtvjFkR(xelement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278284), code);
			wCWrRtvjFkR(xelement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293574), name);
			crwrRvrKtFp(xelement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), value);
			// When the check on the remark is true, the item ends after its value and no remark
			// entry is written.
			if (T3YOnDJqa2UsXypFd6vu(remark))
			{
				return;
			}
			wCWrRtvjFkR(xelement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), remark);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteProject(XElement element, Dxgc project = null, int index = 1)
		{
			// A null project still gets the entry written, with an empty string as its value.
			wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), (project == null) ? "" : (string)OFdXV0JqLx85AHYFWdFY(project));
			if (project != null)
			{
				// The counter starts at 1 and goes up only for units that pass the filter. If the
				// second of three units is skipped, the written units get 1 and 2.
				int number = 1;
				foreach (Dwgc unit in project.Catalogs)
				{
					if (!V6P6K4JcCsjh369uhQ4T(mG8riy5oAau, WOsAWDJcWjXEypOYBBMX(unit), mflnRjJcuAqbQiowSEbn(unit)))
					{
						continue;
					}
					XElement unitElement = rh4rRk1QlcB(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166688));
					WriteUnitProject(unitElement, unit, number);
					number++;
				}
			}
			// A child of this name exists only if at least one unit was written. When the project
			// is null or every unit was filtered out, one placeholder child is added with a null
			// unit, so the export always holds at least one.
			if (element.Element(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166688)) != null)
			{
				return;
			}
			XElement emptyElement = rh4rRk1QlcB(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166688));
			WriteUnitProject(emptyElement, null, 1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteUnitProject(XElement element, Dwgc unit = null, int index = 1)
		{
			// With a null unit only an empty value is written, and no templates are appended.
			wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), (unit == null) ? "" : (string)OFdXV0JqLx85AHYFWdFY(unit));
			if (unit == null)
			{
				return;
			}
			// The project template and then the unit template are appended before the two helpers
			// run, so their content comes first in the element.
			AppendProjectTemplate(element, unit);
			AppendUnitTemplate(element, unit);
			j2UrRNNa9T3(element, unit);
			K6LrRY8xcmG(element, unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AppendProjectTemplate(XElement element, Dwgc unit)
		{
			// With no project template, nothing is appended for this unit.
			XElement xelement = (XElement)IjCG7nJcXlRlXx7XnIph(mG8riy5oAau);
			if (xelement == null)
			{
				return;
			}
			string text = xelement.ToString();
			// Matches is evaluated once on the original text, so later reassignments of text do
			// not change which keys are visited. A key that appears twice is fully replaced on its
			// first match, and its second match then finds nothing to replace.
			foreach (Match match in new Regex(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243612)).Matches(text))
			{
				string key = match.Groups[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190208)].ToString();
				string value;
				// When the check is true, the unit-specific lookup runs first and the general
				// lookup fills in only when the check on its result is true. Otherwise only the
				// general lookup is used.
				if (VMjd1RJqS2o8LkC8QRJw(SubyF9JcBjki3wc56tHw(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173044)))
				{
					value = Ir7rRBqpeiY(key, unit);
					if (T3YOnDJqa2UsXypFd6vu(value))
					{
						value = HTQrRKRNBb1(key);
					}
				}
				else
				{
					value = HTQrRKRNBb1(key);
				}
				// Values are XML-escaped before they go in, so characters such as & or < in a
				// value do not break the XElement.Parse below.
				text = text.Replace(string.Concat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47672), key, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47678)), System.Security.SecurityElement.Escape(value));
			}
			xelement = XElement.Parse(text);
			aS6bH3Jq0atY822wti3C(element, xelement);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AppendUnitTemplate(XElement element, Dwgc unit)
		{
			// The template is chosen by the unit's key and is used without a null check.
			XElement xelement = (XElement)vuMJpeJcxAwdsmsj6K6f(mG8riy5oAau, WOsAWDJcWjXEypOYBBMX(unit));
			string text = xelement.ToString();
			foreach (Match match in new Regex(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243612)).Matches(text))
			{
				string key = match.Groups[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190208)].ToString();
				string value;
				// Unlike the project template, the unit-specific result is used as it is, with no
				// fallback to the general lookup.
				if (VMjd1RJqS2o8LkC8QRJw(SubyF9JcBjki3wc56tHw(), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173044)))
				{
					value = Ir7rRBqpeiY(key, unit);
				}
				else
				{
					value = HTQrRKRNBb1(key);
				}
				text = text.Replace(string.Concat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47672), key, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47678)), System.Security.SecurityElement.Escape(value));
			}
			xelement = XElement.Parse(text);
			aS6bH3Jq0atY822wti3C(element, xelement);
		}
	}
}
