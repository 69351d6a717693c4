// Stand-in for the FastReport report engine: report parameters and data sources.
using System.Collections.Generic;
using System.Data;

namespace FastReport.Data
{
    public class Parameter : Base
    {
        public object Value { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public Parameter FindByName(string name) => Find(p => p.Name == name);
    }

    public class DataSourceBase : Base
    {
        public DataTable Table { get; set; }
    }
}

namespace FastReport
{
    public class Dictionary : Base
    {
        internal List<Data.DataSourceBase> DataSources { get; } = new List<Data.DataSourceBase>();
        public Base FindDataComponent(string name) => DataSources.Find(d => d.Name == name);
    }
}
