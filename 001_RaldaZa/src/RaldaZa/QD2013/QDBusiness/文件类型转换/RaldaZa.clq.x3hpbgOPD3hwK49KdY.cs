/*
 * Imports a set of XML elements into a project object and its catalog, and keeps a key-to-value
 * table for relabelling items. vYWreCQfVtO turns each child element into a GcgkItem and looks up
 * its second value in lists it fetches once and reuses. It then copies the element's own
 * attributes onto the item collection through a filter id. Y1FreJCJa1O loads the key/value table
 * that SetBcpBH later reads, so it must run first. ChAreKPuucW strips four substrings from an
 * attribute and parses the rest as a double, falling back to 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Utility;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Serialize;
using System.Linq;
using ReportNameSpace;
using RaldaZa.Framework.Serializer;
using RaldaZa.QD2013.QDBusiness.辅助服务;
using StringTable = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O;
using DataTools = NFaDhRPfR0sIgy21dy7.fPbGQEPOEv4fWH5Lq4N;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
	public partial class 导入重庆导则 : QgDzTranf, IFjDzTranf
	{
		private void vYWreCQfVtO(XElement element, Dwgc dwgc)
		{
			// The three lookup lists start null and are each fetched at most once per call, on
			// first need, then reused for every later child.
			List<DataTools.rMbebwUelvt9QNeHY4E> projectItems = null, nameProjectItems = null, catalogItems = null;
			GcCatalog catalog = null;

			if (element == null)
			{
				return;
			}

			IEnumerator<XElement> children = element.Elements().GetEnumerator();
			try
			{
				while (ubJlCBcoNspCBtIDl18D(children))
				{
					XElement child = children.Current;
					// A fresh closure object per child lets the FirstOrDefault predicates below
					// see only this child's item.
					bbb closure = new bbb();
					closure.gcgk = new GcgkItem();
					d1rn1RcPbxlHs01roxvf(closure.gcgk, UGtaqdcofAaMOxhF8rlL(child, StringTable.YOOnZ6LLN90(245824)));
					XAttribute codeAttribute = (XAttribute)K9iGlQcPqWqVyaeBJcTk(child, zdJNdTcoVXTkSJmxFZr3(StringTable.YOOnZ6LLN90(148164)));
					// When the child has a code attribute, its value becomes the item's key.
					// Otherwise a value read from the child is used, and the lookup switches to
					// the name-based list.
					if (codeAttribute != null)
					{
						if (projectItems == null)
						{
							projectItems = DataTools.aisr3XJHOpy(dwgc, StringTable.YOOnZ6LLN90(166874), false, true);
						}
						kvFZnocPcsaRDkO9NLK7(closure.gcgk, Okh8jkcPTkXjFyHZPy2V(codeAttribute));
					}
					else
					{
						kvFZnocPcsaRDkO9NLK7(closure.gcgk, n84rehnt5Wa((string)UGtaqdcofAaMOxhF8rlL(child, StringTable.YOOnZ6LLN90(237572))));
						// For one specific key, a GcProp is also built from the item's current
						// value and appended to dwgc's property list.
						if (aUdFQVcP6nLJuIVhK9LI(zttVmecPJ70tinp2Eteg(closure.gcgk), StringTable.YOOnZ6LLN90(172610)))
						{
							GcProp prop = new GcProp();
							kvFZnocPcsaRDkO9NLK7(prop, StringTable.YOOnZ6LLN90(276138));
							g1CbGTcoDH1OdbSrOraS(prop, StringTable.YOOnZ6LLN90(238546));
							d1rn1RcPbxlHs01roxvf(prop, oGWNBjcPKFXmLXN86r5o(closure.gcgk));
							((GList<GcProp>)kjirFncPMJ4w1fgvryoS(dwgc)).Add(prop);
						}
						if (nameProjectItems == null)
						{
							nameProjectItems = DataTools.aisr3XJHOpy(dwgc, StringTable.YOOnZ6LLN90(166642), false, true);
						}
					}

					// The list searched depends on the branch above, so an item keyed by code is
					// matched only against projectItems.
					DataTools.rMbebwUelvt9QNeHY4E projectMatch = (codeAttribute != null ? projectItems : nameProjectItems).FirstOrDefault(closure.kaz);
					if (projectMatch != null)
					{
						g1CbGTcoDH1OdbSrOraS(closure.gcgk, hg9Fp6cPWo3ANPjb9uIf(projectMatch));
					}
					else if (codeAttribute == null)
					{
						if (catalogItems == null)
						{
							// The catalog lists are gathered from three keys into one list, so
							// FirstOrDefault returns the first hit in that order.
							catalog = dwgc.Root2As<GcCatalog>();
							catalogItems = DataTools.aisr3XJHOpy(catalog, StringTable.YOOnZ6LLN90(276150), false, false);
							catalogItems.AddRange(DataTools.aisr3XJHOpy(catalog, StringTable.YOOnZ6LLN90(276162), false, false));
							catalogItems.AddRange(DataTools.aisr3XJHOpy(catalog, StringTable.YOOnZ6LLN90(276174), false, false));
						}
						DataTools.rMbebwUelvt9QNeHY4E catalogMatch = catalogItems.FirstOrDefault(closure.kba);
						if (catalogMatch != null)
						{
							g1CbGTcoDH1OdbSrOraS(closure.gcgk, hg9Fp6cPWo3ANPjb9uIf(catalogMatch));
						}
					}

					((Gcms)qP9pWFcogoLACiraEjVf(dwgc)).Gcgk.Add(closure.gcgk);
				}
			}
			finally
			{
				// Running in finally hands the enumerator to ckxQSNcozcNwehjVpKr4 even when
				// building an item throws.
				if (children != null)
				{
					ckxQSNcozcNwehjVpKr4(children);
				}
			}

			// The attribute pass runs only when a value derived from the element equals the same
			// key used for the code-based project lookup.
			if (!aUdFQVcP6nLJuIVhK9LI(NteCrccPCAEKRMPpG0m5(Qx6oK9cPuTpvyRCgGcvp(element)), StringTable.YOOnZ6LLN90(166874)))
			{
				return;
			}

			GcProp filterProp = ((IEnumerable<GcProp>)kjirFncPMJ4w1fgvryoS(dwgc)).FirstOrDefault(bbc.kbb.kca);
			// A missing filter property becomes an empty string, not null, before the filter id is
			// computed.
			string filterId = GetGcgkFilterId(RxOrH8ApTM1(), (string)SSiQq0cPddq7oaVJdaAK(GDVvJMcoPLm4V8diTxmy(dwgc)), (string)(filterProp == null ? "" : oGWNBjcPKFXmLXN86r5o(filterProp)), StringTable.YOOnZ6LLN90(166874));
			IEnumerable<XElement> zyItems = GetGcgkZyItems(RxOrH8ApTM1());
			// Either an id failing the check or an empty zy item sequence ends the method without
			// touching attributes.
			if (K0wUHEcPXVEl6jJVoI5U(filterId))
			{
				return;
			}
			if (!zyItems.Any())
			{
				return;
			}

			IEnumerator<XAttribute> attributes = element.Attributes().GetEnumerator();
			try
			{
				while (ubJlCBcoNspCBtIDl18D(attributes))
				{
					XAttribute attribute = attributes.Current;
					// Attributes whose value fails the check are skipped, so they never overwrite
					// an item value.
					if (K0wUHEcPXVEl6jJVoI5U(Okh8jkcPTkXjFyHZPy2V(attribute)))
					{
						continue;
					}
					string name = (string)NteCrccPCAEKRMPpG0m5(a7keA1cPtqywHbSHIl4O(attribute));
					// One attribute name is remapped to another key before the lookup.
					if (aUdFQVcP6nLJuIVhK9LI(name, StringTable.YOOnZ6LLN90(276186)))
					{
						name = StringTable.YOOnZ6LLN90(264026);
					}
					string gcgkName = GetGcgkNameByMcForDwgc(name, zyItems, filterId);
					// If the lookup finds nothing for one particular name, it is retried once with
					// an alternate name. The result is passed to SetValueAs whether or not the
					// retry succeeds.
					if (K0wUHEcPXVEl6jJVoI5U(gcgkName) && aUdFQVcP6nLJuIVhK9LI(name, StringTable.YOOnZ6LLN90(276198)))
					{
						name = StringTable.YOOnZ6LLN90(172554);
						gcgkName = GetGcgkNameByMcForDwgc(name, zyItems, filterId);
					}
					((Gcms)qP9pWFcogoLACiraEjVf(dwgc)).Gcgk.SetValueAs<string>(gcgkName, (string)Okh8jkcPTkXjFyHZPy2V(attribute));
				}
			}
			finally
			{
				if (attributes != null)
				{
					ckxQSNcozcNwehjVpKr4(attributes);
				}
			}
		}

		private void m2frebA1GqJ(GcCatalog catalog)
		{
			// Seven objects are obtained through the same call chain on catalog. All share the
			// second value, the first gets its own third value, and the six looped ones share
			// 276334.
			object prop = yiaaupcPnk48UhmJq1gZ(TZLICJcP9pcmjrQn8AuD(rOXsejcPUyOnrOt4P5Ee(catalog)));
			EML2IXcPiyhl7mcURpvi(prop, StringTable.YOOnZ6LLN90(254782));
			qs3Ox3cPB21G1FKoUIDm(prop, StringTable.YOOnZ6LLN90(250644));
			soM4wScPkjednWIOB4R7(prop, StringTable.YOOnZ6LLN90(276210));

			foreach (int nameKey in new[] { 276320, 276442, 276456, 276470, 276484, 276498 })
			{
				prop = yiaaupcPnk48UhmJq1gZ(TZLICJcP9pcmjrQn8AuD(rOXsejcPUyOnrOt4P5Ee(catalog)));
				EML2IXcPiyhl7mcURpvi(prop, StringTable.YOOnZ6LLN90(nameKey));
				qs3Ox3cPB21G1FKoUIDm(prop, StringTable.YOOnZ6LLN90(250644));
				soM4wScPkjednWIOB4R7(prop, StringTable.YOOnZ6LLN90(276334));
			}
		}

		private void uJVreyuMqjI(Document document)
		{
			E05AXScPe86bPsj3Z2dd(document);
			// Both calls pass the same first two keys and the value 5, differing only in the third
			// key. They sit between the two calls made on document.
			At4p40cPA5SywlUWE77d(BmRdFwcP5byGoRX1NS8w(tYq8cscPxK9Yo3l9Zw9u(), StringTable.YOOnZ6LLN90(230580), StringTable.YOOnZ6LLN90(142842), StringTable.YOOnZ6LLN90(131722)), 5);
			At4p40cPA5SywlUWE77d(BmRdFwcP5byGoRX1NS8w(tYq8cscPxK9Yo3l9Zw9u(), StringTable.YOOnZ6LLN90(230580), StringTable.YOOnZ6LLN90(142842), StringTable.YOOnZ6LLN90(173216)), 5);
			AoRKrLcPhl7PSKl1D1gD(document);
		}

		private void Y1FreJCJa1O()
		{
			string path = (string)UmgkircPyI7K5tArYnsk(StringTable.YOOnZ6LLN90(276512));
			// The table is left unchanged when the path fails the check.
			if (!OYtgumcPsQjP1NNQuQ0a(path))
			{
				return;
			}

			object root = Xkn6v3cPIgbTb4dKaFer(path);
			IEnumerator<XElement> items = ((XContainer)root).Elements((XName)zdJNdTcoVXTkSJmxFZr3(StringTable.YOOnZ6LLN90(165990))).GetEnumerator();
			try
			{
				while (ubJlCBcoNspCBtIDl18D(items))
				{
					XElement item = items.Current;
					// Each matching element adds one entry, keyed by one attribute and valued by
					// another.
					foArHEr6axn.Add((string)UGtaqdcofAaMOxhF8rlL(item, StringTable.YOOnZ6LLN90(57658)), (string)UGtaqdcofAaMOxhF8rlL(item, StringTable.YOOnZ6LLN90(10564)));
				}
			}
			finally
			{
				if (items != null)
				{
					ckxQSNcozcNwehjVpKr4(items);
				}
			}
		}

		public void SetBcpBH(HLItem hl)
		{
			// Keys are tried in the table's order, and only the first key that passes the check
			// against hl is applied.
			foreach (string key in foArHEr6axn.Keys)
			{
				if (!pxcGJPcPQwUNiQpnWKhG(RE7Oi2cPZnpZLRg2SsW5(hl), key))
				{
					continue;
				}
				Cc2NtVcPLTdyMS03tLSM(hl, foArHEr6axn[key]);
				return;
			}
		}

		private double ChAreKPuucW(XElement element)
		{
			if (element == null)
			{
				return 0d;
			}

			// A null element, a failing attribute value, or text that does not parse all give 0.
			string text = (string)UGtaqdcofAaMOxhF8rlL(element, StringTable.YOOnZ6LLN90(276186));
			if (K0wUHEcPXVEl6jJVoI5U(text))
			{
				return 0d;
			}

			// The four replacements are nested, so the substrings are removed in order from
			// innermost to outermost before parsing.
			text = (string)gXUbVHcPa0UEDhlVrhUB(gXUbVHcPa0UEDhlVrhUB(gXUbVHcPa0UEDhlVrhUB(gXUbVHcPa0UEDhlVrhUB(text, StringTable.YOOnZ6LLN90(5358), ""), StringTable.YOOnZ6LLN90(276536), ""), StringTable.YOOnZ6LLN90(10394), ""), StringTable.YOOnZ6LLN90(276544), "");

			double value;
			try
			{
				value = LQ7itecPOuef2wCClIBq(text);
			}
			catch (Exception)
			{
				value = 0d;
			}
			return value;
		}
	}
}
