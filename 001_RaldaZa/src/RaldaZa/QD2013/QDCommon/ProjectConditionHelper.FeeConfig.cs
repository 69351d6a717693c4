using System;

namespace RaldaZa.QD2013.QDCommon
{
    public partial class ProjectConditionHelper
    {
        /// <summary>工程特征 name 取值 value 时是否换模板：条件文件中有此特征，且其值为空（任何值）或含 value（以逗号分隔）</summary>
        public static bool MatchTemplateChange(string name, string value)
        {
            if (!isExecute)
                InitProCond();
            string values;
            if (cond == null || string.IsNullOrEmpty(name) || !cond.TryGetValue(name, out values))
                return false;
            return string.IsNullOrEmpty(values) || Array.IndexOf(values.Split(','), value ?? "") >= 0;
        }
    }
}
