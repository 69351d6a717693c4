/*
 * Runs the tender control price command: only when 加密锁.CheckMainId passes does it call the base
 * routine Q6S8DVQIbwW with a resource string and FjDzType.招标控制价, and it returns null either way.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.锁;
using System.Runtime.CompilerServices;

namespace TenderPriceDisclosure
{
	[Cmd("工程.招标控制价(公布用)")]
	internal sealed class TenderPriceNoticeAction : DocumentActionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TenderPriceNoticeAction()
		{
			TenderPriceNoticeAction.InitializeDependencies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IHistoryMemento PerformAction(IDocumentWorkspace docWs)
		{
			// A failed check returns silently with no message.
			if (!TenderPriceNoticeAction.IsMainKeyValid())
			{
				return null;
			}
			base.Q6S8DVQIbwW(docWs, ResourceStrings.StringTable.lCt3WjtfUFd(131610), FjDzType.招标控制价);
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsMainKeyValid()
		{
			return 加密锁.CheckMainId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
			// Runs the shared startup bootstrap before the action is used.
			Bootstrap2.StartupBootstrap.AL9fnHYzDFiGH();
		}
	}
}
