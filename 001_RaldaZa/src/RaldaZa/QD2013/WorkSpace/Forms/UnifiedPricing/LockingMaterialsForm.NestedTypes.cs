/*
 * Filters ClHzItem entries into the form's tree list. Each method tests one condition on an item
 * and, when it holds, appends the item as a root node of ook.gllist. Four of the five methods also
 * add the item to bandList, so bandList keeps the items those filters showed.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using RaldaZa.Framework.Extension;
using HwHp17KdMbb9H16exS3;

namespace RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing
{
    public partial class LockingMaterialsForm : Form
	{
		private sealed partial class cmu
		{
			internal void AppendByCategoryList(ClHzItem i)
			{
				// Matches when LB equals any one of four category values.
				if (StringExtension.In(i.LB, new string[] { H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(260210), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180462), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180470) }))
				{
					TreeListExtension.AppendObject(ook.gllist, null, i);
					bandList.Add(i);
				}
			}

			internal void AppendMachineShiftItem(ClHzItem i)
			{
				// Selection here rests only on the item's IsJxtb result, not on LB.
				if (i.IsJxtb())
				{
					TreeListExtension.AppendObject(ook.gllist, null, i);
					bandList.Add(i);
				}
			}

			internal void AppendByCategory(ClHzItem i)
			{
				if (i.LB == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180616))
				{
					TreeListExtension.AppendObject(ook.gllist, null, i);
					bandList.Add(i);
				}
			}

			internal void AppendByOtherCategory(ClHzItem i)
			{
				if (i.LB == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180426))
				{
					TreeListExtension.AppendObject(ook.gllist, null, i);
					bandList.Add(i);
				}
			}

			internal void AppendMatchingName(ClHzItem i)
			{
				// Ordinal, case-sensitive substring test of MC against searchText; matches are
				// shown but not added to bandList.
				if (i.MC.Contains(searchText))
				{
					TreeListExtension.AppendObject(ook.gllist, null, i);
				}
			}
		}
	}
}
