using System;

namespace RaldaZa.QD2013.PrjCalc
{
	public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
	{
	}
}
