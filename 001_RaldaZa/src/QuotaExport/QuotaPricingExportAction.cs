/*
 * Exports the open document as a new file after reshaping its item lists. PerformAction checks the
 * catalog with IsQdjj and the workspace's LockAgainCheck flag, then takes a target path from a
 * save dialog whose filter uses the document's file extension or, failing that, a tag from
 * GetFileNameTag. It clones the document, lets CountQuotaItems restructure the clone and count
 * items, and saves the clone compressed with head info. The nested ItemTotalsCollector is driven
 * once per GcCatalog and keeps a single running count across all of them.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QuotaExport
{
	[CheckDog]
	[Cmd("工程.导出为定额计价")]
	internal sealed partial class QuotaPricingExportAction : DocumentWorkspaceAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QuotaPricingExportAction()
		{
			// Runs the shared startup bootstrap first; InitializeInstance below does nothing.
			QuotaPricingExportAction.InitializeDependencies();
			InitializeInstance(this);
		}

		// 构造函数开头对基类构造的调用，无事可做
		static void InitializeInstance(object o)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IHistoryMemento PerformAction(IDocumentWorkspace docWs)
		{
			// DocumentOf is cast to GcCatalog here and to Document below, so the workspace
			// document must be both. A failed check shows a message box and then also throws with
			// the same text.
			if (!QuotaPricingExportAction.IsQuotaCatalog(QuotaPricingExportAction.DocumentOf(docWs)))
			{
				QuotaPricingExportAction.ShowMessage(ResourceStrings.StringTable.lCt3WjtfUFd(464792), ResourceStrings.StringTable.lCt3WjtfUFd(139552));
				throw new Exception(ResourceStrings.StringTable.lCt3WjtfUFd(464792));
			}
			// When LockAgainCheck is false the action throws without showing any message.
			if (!QuotaPricingExportAction.NeedsLockCheck(docWs))
			{
				throw new Exception(ResourceStrings.StringTable.lCt3WjtfUFd(464768));
			}
			Document value = (Document)QuotaPricingExportAction.DocumentOf(docWs);
			// Holds the item count for the completion message; it is set only after the clone
			// exists.
			int num = 0;
			// Any failure inside, including one already wrapped by CountQuotaItems, is logged with
			// a prefix and rethrown as a new Exception carrying only the message text. Failures of
			// the two checks above happen outside this block and are not wrapped.
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				try
				{
					// Path.GetExtension keeps the leading dot, and it returns empty when there is
					// no extension or null for a null name, so both cases fall through to the tag.
					string text = (string)QuotaPricingExportAction.GetExtensionOf(QuotaPricingExportAction.GetFileNameOf(value.FileName));
					if (QuotaPricingExportAction.IsEmptyText(text))
					{
						// The fallback tag is chosen from the text that ReversalRation(true)
						// returns.
						text = this.GetFileNameTag((string)QuotaPricingExportAction.GetReversedRation(QuotaPricingExportAction.DocumentOf(docWs), true));
					}
					QuotaPricingExportAction.SetFileFilter(saveFileDialog, QuotaPricingExportAction.ConcatText(ResourceStrings.StringTable.lCt3WjtfUFd(448966), text));
					QuotaPricingExportAction.SetAddExtension(saveFileDialog, true);
					// The suggested name is the element's Name plus a fixed suffix. AddExtension
					// lets the dialog append the filter's extension when the user omits one.
					QuotaPricingExportAction.SetFileName(saveFileDialog, QuotaPricingExportAction.ConcatText(QuotaPricingExportAction.GetElementName(value), ResourceStrings.StringTable.lCt3WjtfUFd(464836)));
					// Cancel returns null before anything is written, and the outer finally still
					// disposes the dialog.
					if (QuotaPricingExportAction.ShowSaveDialog(saveFileDialog) == DialogResult.Cancel)
					{
						return null;
					}
					// The wait dialog covers clone, count and save. It is disposed in the finally
					// block, on success or failure, before the completion message appears.
					WaitDialogChanger waitDialogChanger = new WaitDialogChanger(ResourceStrings.StringTable.lCt3WjtfUFd(464852), ResourceStrings.StringTable.lCt3WjtfUFd(464882), null);
					try
					{
						// CountQuotaItems rewrites the lists of the object it is given, so it gets
						// the clone, and the clone is what gets saved.
						Document clone = value.Clone2<Document>();
						num = this.CountQuotaItems(clone);
						// The path is read back from the dialog after it closes, so it includes
						// any extension the dialog added.
						QuotaPricingExportAction.SaveDocumentTo(clone, QuotaPricingExportAction.GetSelectedFileName(saveFileDialog), new QObjSaveOption
						{
							Compress = true,
							HeadInfo = true
						});
					}
					finally
					{
						if (waitDialogChanger != null)
						{
							QuotaPricingExportAction.DisposeObject(waitDialogChanger);
						}
					}
					// The path and the count are passed as format arguments 0 and 1.
					QuotaPricingExportAction.ShowMessage(QuotaPricingExportAction.FormatMessage(ResourceStrings.StringTable.lCt3WjtfUFd(464902), QuotaPricingExportAction.GetSelectedFileName(saveFileDialog), num), ResourceStrings.StringTable.lCt3WjtfUFd(139552));
				}
				finally
				{
					if (saveFileDialog != null)
					{
						QuotaPricingExportAction.DisposeObject(saveFileDialog);
					}
				}
			}
			catch (Exception ex)
			{
				string message = (string)QuotaPricingExportAction.ConcatText(ResourceStrings.StringTable.lCt3WjtfUFd(464966), QuotaPricingExportAction.GetExceptionMessage(ex));
				QuotaPricingExportAction.LogErrorMessage(message);
				throw new Exception(message);
			}
			return null;
		}

		/// <summary>
		/// Tests the input against six resource substrings in a fixed order and returns the tag
		/// paired with the first match, or a default string when none match. Order decides the
		/// result when several substrings occur. A null argument throws inside ContainsText.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetFileNameTag(string A_0)
		{
			if (QuotaPricingExportAction.ContainsText(A_0, ResourceStrings.StringTable.lCt3WjtfUFd(171968)))
			{
				return ResourceStrings.StringTable.lCt3WjtfUFd(457770);
			}
			if (QuotaPricingExportAction.ContainsText(A_0, ResourceStrings.StringTable.lCt3WjtfUFd(172004)))
			{
				return ResourceStrings.StringTable.lCt3WjtfUFd(457792);
			}
			if (QuotaPricingExportAction.ContainsText(A_0, ResourceStrings.StringTable.lCt3WjtfUFd(172012)))
			{
				return ResourceStrings.StringTable.lCt3WjtfUFd(457810);
			}
			if (QuotaPricingExportAction.ContainsText(A_0, ResourceStrings.StringTable.lCt3WjtfUFd(172200)))
			{
				return ResourceStrings.StringTable.lCt3WjtfUFd(457828);
			}
			if (QuotaPricingExportAction.ContainsText(A_0, ResourceStrings.StringTable.lCt3WjtfUFd(172056)))
			{
				return ResourceStrings.StringTable.lCt3WjtfUFd(457846);
			}
			if (QuotaPricingExportAction.ContainsText(A_0, ResourceStrings.StringTable.lCt3WjtfUFd(172076)))
			{
				return ResourceStrings.StringTable.lCt3WjtfUFd(457864);
			}
			return ResourceStrings.StringTable.lCt3WjtfUFd(167804);
		}

		/// <summary>
		/// Runs the collector over every catalog of doc and returns its total, then sets
		/// GcInfo.JJLX to a fixed string. On failure the message is logged with one prefix and
		/// rethrown; PerformAction then logs it again with its own prefix in front.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CountQuotaItems(Document doc)
		{
			ItemTotalsCollector collector = new ItemTotalsCollector();
			collector.yjDeNum = 0;
			// CollectCatalogLists calls through act, so act must be assigned before
			// ForEachCatalogs runs, or the first catalog throws.
			collector.act = collector.CollectAndSumItems;
			try
			{
				doc.ForEachCatalogs<GcCatalog>(collector.CollectCatalogLists, true, true);
				QuotaPricingExportAction.SetGcInfoText(QuotaPricingExportAction.GetGcInfo(doc), ResourceStrings.StringTable.lCt3WjtfUFd(229958));
			}
			catch (Exception ex)
			{
				string message = (string)QuotaPricingExportAction.ConcatText(ResourceStrings.StringTable.lCt3WjtfUFd(464988), QuotaPricingExportAction.GetExceptionMessage(ex));
				QuotaPricingExportAction.LogErrorMessage(message);
				throw new Exception(message);
			}
			return collector.yjDeNum;
		}

		/// <summary>
		/// Throws InvalidCastException when the argument is not an IDocumentWorkspace.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DocumentOf(object a)
		{
			return ((IDocumentWorkspace)a).Document;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsQuotaCatalog(object a)
		{
			return ((GcCatalog)a).IsQdjj();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowMessage(object a, object b)
		{
			AppUtils.ShowMsg((string)a, (string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool NeedsLockCheck(object a)
		{
			return ((IDocumentWorkspace)a).LockAgainCheck;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileNameOf(object a)
		{
			return Path.GetFileName((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtensionOf(object a)
		{
			return Path.GetExtension((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEmptyText(object a)
		{
			return string.IsNullOrEmpty((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReversedRation(object a, bool b)
		{
			return ((GcCatalog)a).ReversalRation(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatText(object a, object b)
		{
			return string.Concat((string)a, (string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileFilter(object a, object b)
		{
			((FileDialog)a).Filter = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAddExtension(object a, bool b)
		{
			((FileDialog)a).AddExtension = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetElementName(object a)
		{
			return ((Element)a).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileName(object a, object b)
		{
			((FileDialog)a).FileName = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowSaveDialog(object a)
		{
			return ((CommonDialog)a).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileName(object a)
		{
			return ((FileDialog)a).FileName;
		}

		/// <summary>
		/// Requires the document to be a QObject; the bool result of SaveTo is returned here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SaveDocumentTo(object a, object b, object c)
		{
			return ((QObject)a).SaveTo((string)b, (QObjSaveOption)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a)
		{
			((IDisposable)a).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatMessage(object a, object b, object c)
		{
			return string.Format((string)a, b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object a)
		{
			return ((Exception)a).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogErrorMessage(object a)
		{
			LogHelper.LogError((string)a);
		}

		/// <summary>
		/// string.Contains is ordinal and case-sensitive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsText(object a, object b)
		{
			return ((string)a).Contains((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGcInfo(object a)
		{
			return ((Document)a).GcInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGcInfoText(object a, object b)
		{
			((GcInfo)a).JJLX = (string)b;
		}

		/// <summary>
		/// Called first in the constructor, before any other work.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
			Bootstrap2.StartupBootstrap.AL9fnHYzDFiGH();
		}

		private sealed partial class ItemTotalsCollector
		{
			/// <summary>
			/// Running total shared by every list of every catalog; it only increases.
			/// </summary>
			public int yjDeNum;

			public Action<XmList> act;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ItemTotalsCollector()
			{
				ItemTotalsCollector.LoadDependencies();
				InitializeCollector(this);
			}

			// 构造函数开头对基类构造的调用，无事可做
			static void InitializeCollector(object o)
			{
			}

			/// <summary>
			/// Reshapes one list in place. Each item whose kind description matches the first
			/// string adds its direct child count to yjDeNum. Each item matching the second has
			/// every child's quantity multiplied by its own. The list is then retyped to Dex and
			/// replaced by all items' children in order. Example: [A with a1, a2; B with quantity 2
			/// and child b1 with quantity 3] becomes [a1, a2, b1], the count grows by 2 and b1 gets
			/// 6.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void CollectAndSumItems(XmList xms)
			{
				// A null list (for example, a catalog without that list type) is skipped and
				// leaves the count unchanged.
				if (xms == null)
				{
					return;
				}
				// Children are collected first so that xms is cleared and refilled only after its
				// enumerator has finished.
				List<XmList> list = new List<XmList>();
				IEnumerator<XmItem> enumerator = xms.GetEnumerator();
				try
				{
					while (ItemTotalsCollector.MoveNextItem(enumerator))
					{
						XmItem current = enumerator.Current;
						if (ItemTotalsCollector.IsSameText(ItemTotalsCollector.GetEnumDescription(ItemTotalsCollector.GetItemKind(current)), ResourceStrings.StringTable.lCt3WjtfUFd(181192)))
						{
							// Only direct children are counted; grandchildren are not.
							yjDeNum += ItemTotalsCollector.GetChildCount(ItemTotalsCollector.GetChildItems(current));
						}
						else if (ItemTotalsCollector.IsSameText(ItemTotalsCollector.GetEnumDescription(ItemTotalsCollector.GetItemKind(current)), ResourceStrings.StringTable.lCt3WjtfUFd(142850)))
						{
							// The parent quantity is read once; a zero parent sets every child to
							// zero.
							double num = ItemTotalsCollector.GetQuantity(current);
							IEnumerator<XmItem> enumerator2 = ((GList<XmItem>)ItemTotalsCollector.GetChildItems(current)).GetEnumerator();
							try
							{
								while (ItemTotalsCollector.MoveNextItem(enumerator2))
								{
									XmItem current2 = enumerator2.Current;
									ItemTotalsCollector.SetQuantity(current2, ItemTotalsCollector.GetQuantity(current2) * num);
								}
							}
							finally
							{
								if (enumerator2 != null)
								{
									ItemTotalsCollector.DisposeEnumerator(enumerator2);
								}
							}
						}
						// Every item's child list is queued whatever its kind; a null XmItems
						// would throw when re-added below.
						list.Add((XmList)ItemTotalsCollector.GetChildItems(current));
					}
				}
				finally
				{
					if (enumerator != null)
					{
						ItemTotalsCollector.DisposeEnumerator(enumerator);
					}
				}
				// The parents are dropped here and replaced by their children, so the list goes
				// down exactly one level.
				ItemTotalsCollector.SetListType(xms, XmElementType.Dex);
				ItemTotalsCollector.ClearItems(xms);
				foreach (XmList childList in list)
				{
					IEnumerator<XmItem> enumerator3 = childList.GetEnumerator();
					try
					{
						while (ItemTotalsCollector.MoveNextItem(enumerator3))
						{
							xms.Add(enumerator3.Current);
						}
					}
					finally
					{
						if (enumerator3 != null)
						{
							ItemTotalsCollector.DisposeEnumerator(enumerator3);
						}
					}
				}
			}

			/// <summary>
			/// Called once per catalog; the Fbfx list and then the Cs list both feed the same
			/// yjDeNum.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void CollectCatalogLists(GcCatalog gcItem)
			{
				this.act((XmList)ItemTotalsCollector.GetCatalogList(gcItem, XmListType.Fbfx));
				this.act((XmList)ItemTotalsCollector.GetCatalogList(gcItem, XmListType.Cs));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void LoadDependencies()
			{
				Bootstrap2.StartupBootstrap.AL9fnHYzDFiGH();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static XmZjfs GetItemKind(object a)
			{
				return ((XmItem)a).ZJFS;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEnumDescription(Enum a)
			{
				return EnumExtension.GetDescription(a);
			}

			/// <summary>
			/// Plain ordinal string equality; two nulls compare equal.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsSameText(object a, object b)
			{
				return (string)a == (string)b;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetChildItems(object a)
			{
				return ((XmItem)a).XmItems;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetChildCount(object a)
			{
				return ((GList<XmItem>)a).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static double GetQuantity(object a)
			{
				return ((XmItem)a).SL;
			}

			/// <summary>
			/// Reads go through SL and writes go through SlValue.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetQuantity(object a, double b)
			{
				((XmItem)a).SlValue = b;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool MoveNextItem(object a)
			{
				return ((System.Collections.IEnumerator)a).MoveNext();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeEnumerator(object a)
			{
				((IDisposable)a).Dispose();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetListType(object a, XmElementType b)
			{
				((XmList)a).XmType = b;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ClearItems(object a)
			{
				((GList<XmItem>)a).Clear();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetCatalogList(object a, XmListType b)
			{
				return ((GcCatalog)a).GetXmItems(b);
			}
		}
	}
}
