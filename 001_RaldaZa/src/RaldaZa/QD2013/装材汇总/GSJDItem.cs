/*
 * Pairs a name with an Fxgc node through plain get/set properties that have no checks, so either
 * value can be null until assigned.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
namespace RaldaZa.QD2013.装材汇总
{
	public class GSJDItem
	{
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public Fxgc GsjdNode
		{
			get
			{
				return this.gsjdNode;
			}
			set
			{
				this.gsjdNode = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GSJDItem()
		{
			// Each construction first runs RunInitialization, as the command classes do.
			RunInitialization();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunInitialization()
		{
			CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
		}

		private string name;

		private Fxgc gsjdNode;
	}
}
