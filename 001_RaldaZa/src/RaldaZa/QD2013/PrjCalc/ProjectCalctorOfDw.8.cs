using System;
using PrjCalctor;
using rdbdDBOperator;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013;
using rExcelTool;
using RaldaZa.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
    }
}
