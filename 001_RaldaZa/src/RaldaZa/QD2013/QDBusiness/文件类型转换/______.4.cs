/*
 * Turns fee data held in XML into FyItem entries of a GcCatalog. JdurekiuEw7 first calls a helper
 * with a value taken from the catalog and the FyZjhz table type. It then builds one item per
 * matching child of the fee root. When a project root is given, it updates one head item found by
 * name and adds sub-items under a parent item, choosing between two ways based on the instance
 * field HJVrHXBm3L9. Last, for one value of that same field, it rewrites fixed fields on up to
 * eight items found by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{

	/// <summary>
	/// 导入重庆导则数据
	/// </summary>
	public partial class 导入重庆导则 : QgDzTranf, IFjDzTranf
	{

		/// <summary>
		/// gcroot is optional; when it is null only the fee-root pass and the final relabelling
		/// run.
		/// </summary>
		private void JdurekiuEw7(XElement fyroot, GcCatalog catalog, XElement gcroot = null)
		{
			// A null fee root returns before the table helper runs, so the catalog is left as it
			// was and the final relabelling is skipped too.
			if (fyroot == null)
				return;

			// This runs once, ahead of any item creation, so it sees the catalog before new items
			// are built.
			nlHiWTcPfHLtCa0q5mkS(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog)), FyTableType.FyZjhz);

			// Shared by all three creation loops; it holds the value read back from each item
			// after its refresh call.
			double value;
			// Each child element of the fee root that has the looked-up name yields one item, in
			// document order.
			foreach (var element in fyroot.Elements((XName)zdJNdTcoVXTkSJmxFZr3(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276600))))
			{
				// The new item is obtained through the same catalog item list that the later
				// lookups by name search.
				var fy = (FyItem)pYmO1EcPDW6ojDmRt1Pq(lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))));
				V95B5WcPwpesBpEA5Ee7(fy, UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026)));
				qs3Ox3cPB21G1FKoUIDm(fy, gXUbVHcPa0UEDhlVrhUB(UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), ""));
				// Both numeric attributes are read with 0 as the fallback.
				HmTqhQcPVZOXDh29PWX6(fy, element.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239408), 0d));
				MrWkfrcPRkEb4BnsBZ5y(fy, element.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), 0d));
				uNb0N6cPoVmDwHyedYl4(fy, UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082)));
				EML2IXcPiyhl7mcURpvi(fy, UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276618)));
				soM4wScPkjednWIOB4R7(fy, gXUbVHcPa0UEDhlVrhUB(UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276628)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), ""));
				// The value checked below is read after this call, so this call must come before
				// the check.
				cPcrejlWWD4(fy);
				value = WipRSXcPPaqhb3CtffR7(fy);
				// The test is an exact equality: an item whose read-back value is 100 gets the
				// field filled from the first numeric attribute reset to 0, while 99.5 or 100.01
				// is left as it is.
				if (value.Equals(100d))
					HmTqhQcPVZOXDh29PWX6(fy, 0d);
				// Called with the source element after every field is set; each loop below repeats
				// this order.
				JFIretyOTe8(fy, element);
				// When either check on the item's field passes, the text set from the element a
				// few lines up is replaced with a fixed string.
				if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(fy), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165042))
					|| pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(fy), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250644)))
				{
					EML2IXcPiyhl7mcURpvi(fy, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233126));
				}
			}

			if (gcroot != null)
			{
				// Looked up by name among all items, including the ones just created; if it is
				// absent the head update is skipped.
				var headFy = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232600));
				if (headFy != null)
				{
					// Only the first child element that passes the fixed predicate is used; if
					// none passes, the head item is left unchanged.
					var gcItem = gcroot.Elements((XName)zdJNdTcoVXTkSJmxFZr3(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276646))).FirstOrDefault(bbc.kbb.kcb);
					if (gcItem != null)
					{
						// These three steps repeat the per-item order: first numeric attribute,
						// one text field, then the refresh call.
						HmTqhQcPVZOXDh29PWX6(headFy, gcItem.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239408), 0d));
						soM4wScPkjednWIOB4R7(headFy, gXUbVHcPa0UEDhlVrhUB(UGtaqdcofAaMOxhF8rlL(gcItem, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276628)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), ""));
						cPcrejlWWD4(headFy);
					}
				}

				// If the parent item is not found by name, no sub-items are added in either
				// branch.
				var parentFy = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542));
				if (parentFy != null)
				{
					// Either of two values of the instance field selects the fixed-name branch;
					// any other value uses the child-by-reference branch.
					if (aUdFQVcP6nLJuIVhK9LI(HJVrHXBm3L9, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276656))
						|| aUdFQVcP6nLJuIVhK9LI(HJVrHXBm3L9, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276684)))
					{
						// The index only grows when an element is found, so codes stay
						// consecutive. If the second name has no element, the third name's item
						// gets index 2.
						int index = 1;
						var names = new string[]
						{
							HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276718),
							HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276728),
							HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276738),
							HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273528)
						};
						// The order of names fixes the order of the sub-items and the index each
						// one receives.
						for (int m = 0; m < names.Length; m++)
						{
							var filter = new bbd();
							filter.name = names[m];
							// A new filter object is made on each pass, so the predicate sees only
							// the current name.
							var xmElement = gcroot.Elements((XName)zdJNdTcoVXTkSJmxFZr3(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276646))).FirstOrDefault(filter.kcy);
							if (xmElement == null)
								continue;

							// Sub-items come from the parent item rather than from the catalog
							// list used above.
							var subFy = (FyItem)pYmO1EcPDW6ojDmRt1Pq(vqLS2ncPlnHKKUTQ9LjO(parentFy));
							// The code is built from the parent's code, a constant and the running
							// index.
							V95B5WcPwpesBpEA5Ee7(subFy, HMv7XQcP83hrEn4DROKr(ggjqCpcPFHuq43YEuW2R(parentFy), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(108), index));
							qs3Ox3cPB21G1FKoUIDm(subFy, gXUbVHcPa0UEDhlVrhUB(UGtaqdcofAaMOxhF8rlL(xmElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), ""));
							HmTqhQcPVZOXDh29PWX6(subFy, xmElement.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239408), 0d));
							MrWkfrcPRkEb4BnsBZ5y(subFy, xmElement.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), 0d));
							uNb0N6cPoVmDwHyedYl4(subFy, UGtaqdcofAaMOxhF8rlL(xmElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082)));
							soM4wScPkjednWIOB4R7(subFy, gXUbVHcPa0UEDhlVrhUB(UGtaqdcofAaMOxhF8rlL(xmElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276628)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), ""));
							cPcrejlWWD4(subFy);

							// Only the first of the two branch values rewrites this text; the
							// other stores the attribute as read.
							if (aUdFQVcP6nLJuIVhK9LI(HJVrHXBm3L9, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276656)))
							{
								var text = (string)UGtaqdcofAaMOxhF8rlL(xmElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276618));
								// A text that is not empty and passes the check is combined with a
								// constant before it is stored.
								if (!K0wUHEcPXVEl6jJVoI5U(text) && ujv4IhcP1W7mMq2jWnDp(text, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(53038)))
									text = (string)uLLmoccP25WFBhLyAuHC(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646), text);
								EML2IXcPiyhl7mcURpvi(subFy, text);
							}
							else
							{
								EML2IXcPiyhl7mcURpvi(subFy, UGtaqdcofAaMOxhF8rlL(xmElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276618)));
							}

							// The same exact-100 reset as in the first loop is applied here before
							// the element hook.
							value = WipRSXcPPaqhb3CtffR7(subFy);
							if (value.Equals(100d))
								HmTqhQcPVZOXDh29PWX6(subFy, 0d);
							JFIretyOTe8(subFy, xmElement);
							// The index grows only after an item was created, never on a skipped
							// name.
							index++;
						}
					}
					else
					{
						// Without a base element that passes the fixed predicate, this branch adds
						// nothing.
						var baseElement = gcroot.Elements((XName)zdJNdTcoVXTkSJmxFZr3(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276646))).FirstOrDefault(bbc.kbb.kcc);
						if (baseElement != null)
						{
							var childFilter = new bbe();
							// The base element's reference attribute is read as a double, with 0
							// as the fallback, and matched against each child element.
							childFilter.sjbh = baseElement.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026), 0d);
							// Unlike the head lookup, every matching element is taken, not just
							// the first one.
							foreach (var element in gcroot.Elements((XName)zdJNdTcoVXTkSJmxFZr3(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276646))).Where(childFilter.kcz))
							{
								var childFy = (FyItem)pYmO1EcPDW6ojDmRt1Pq(vqLS2ncPlnHKKUTQ9LjO(parentFy));
								// Here the code comes from the element's own attribute instead of
								// the parent code plus an index.
								V95B5WcPwpesBpEA5Ee7(childFy, gXUbVHcPa0UEDhlVrhUB(UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), ""));
								qs3Ox3cPB21G1FKoUIDm(childFy, gXUbVHcPa0UEDhlVrhUB(UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), ""));
								HmTqhQcPVZOXDh29PWX6(childFy, element.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239408), 0d));
								MrWkfrcPRkEb4BnsBZ5y(childFy, element.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), 0d));
								uNb0N6cPoVmDwHyedYl4(childFy, UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082)));
								EML2IXcPiyhl7mcURpvi(childFy, UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276618)));
								soM4wScPkjednWIOB4R7(childFy, gXUbVHcPa0UEDhlVrhUB(UGtaqdcofAaMOxhF8rlL(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276628)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), ""));
								cPcrejlWWD4(childFy);
								value = WipRSXcPPaqhb3CtffR7(childFy);
								if (value.Equals(100d))
									HmTqhQcPVZOXDh29PWX6(childFy, 0d);
								JFIretyOTe8(childFy, element);
							}
						}
					}
				}
			}

			// This block runs whether gcroot was given or not, so it also reaches items created in
			// the first loop; any item not found by name is skipped.
			if (aUdFQVcP6nLJuIVhK9LI(HJVrHXBm3L9, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276684)))
			{
				var fy1 = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276750));
				if (fy1 != null)
					soM4wScPkjednWIOB4R7(fy1, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231992));

				var fy2 = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276774));
				if (fy2 != null)
				{
					// This item also gets one text field set to the same constant that is used to
					// look up the first item.
					qs3Ox3cPB21G1FKoUIDm(fy2, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276750));
					soM4wScPkjednWIOB4R7(fy2, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231992));
				}

				var fy3 = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254866));
				if (fy3 != null)
					soM4wScPkjednWIOB4R7(fy3, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238574));

				var fy4 = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263604));
				if (fy4 != null)
					soM4wScPkjednWIOB4R7(fy4, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));

				var fy5 = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276798));
				if (fy5 != null)
					soM4wScPkjednWIOB4R7(fy5, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(242010));

				var fy6 = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235434));
				if (fy6 != null)
					soM4wScPkjednWIOB4R7(fy6, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238600));

				var fy7 = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976));
				if (fy7 != null)
					soM4wScPkjednWIOB4R7(fy7, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));

				var fy8 = FyListExtension.FindFyItemByMc((IEnumerable<FyItem>)lVDNZgcPgXp2NPX6y6Q3(UJ4nuwcP0vBHOwjfmZjI(rOXsejcPUyOnrOt4P5Ee(catalog))), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276808));
				if (fy8 != null)
					soM4wScPkjednWIOB4R7(fy8, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276826));
			}
		}
	}
}
