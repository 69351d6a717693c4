/*
 * Registers one shared view expansion, whose control is a MainForm, with five expansion kinds
 * through a single factory.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.详细对比;
using RaldaZa.Shell;
using System.Windows.Forms;

namespace RaldaZa.QD2013.详细对比
{
	public class 详细对比 : ViewExpansion,IXmViewExpansion,IQtFyViewExpansion,IClhzViewExpansion,IZjhzViewExpansion,IZjCsFyViewExpansion
	{
		/// <summary>
		/// Each call returns a new MainForm, so the one shared expansion never hands out the same
		/// control twice.
		/// </summary>
		public override Control GenerateControl()
		{
			return new MainForm();
		}
	}

	public class 详细对比Expansions : IExpansionFactory<IXmViewExpansion>,IExpansionFactory<IQtFyViewExpansion>,IExpansionFactory<IClhzViewExpansion>, IExpansionFactory<IZjhzViewExpansion>, IExpansionFactory<IZjCsFyViewExpansion>
	{
		/// <summary>
		/// This one static instance is placed in the array returned for every expansion kind.
		/// </summary>
		static readonly RaldaZa.QD2013.详细对比.详细对比 案例 = new 详细对比();

		/// <summary>
		/// The IClhzViewExpansion method is the only public one. The other four are explicit
		/// implementations, reachable only through a cast to their interface.
		/// </summary>
		public IClhzViewExpansion[] GetExpansionInstances()
		{
			return new IClhzViewExpansion[] { 案例 }; 
		}

		IXmViewExpansion[] IExpansionFactory<IXmViewExpansion>.GetExpansionInstances()
		{
			return new IXmViewExpansion[] { 案例 };
		}

		IQtFyViewExpansion[] IExpansionFactory<IQtFyViewExpansion>.GetExpansionInstances()
		{
			return new IQtFyViewExpansion[] { 案例 };
		}

		IZjhzViewExpansion[] IExpansionFactory<IZjhzViewExpansion>.GetExpansionInstances()
		{
			return new IZjhzViewExpansion[] { 案例 };
		}

		IZjCsFyViewExpansion[] IExpansionFactory<IZjCsFyViewExpansion>.GetExpansionInstances()
		{
			return new IZjCsFyViewExpansion[] { 案例 };
		}
	}
}
