namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        /// <summary>
        /// 按字段名写一项的值（表格导入），即属性赋值
        /// </summary>
        public void SetXmItemValue(string fieldName, string value)
        {
            SetPropertyValue(fieldName, value);
        }

        /// <summary>
        /// 按字段名取一项的值
        /// </summary>
        public object FieldQuery(string fieldName)
        {
            return GetPropertyValue(fieldName);
        }
    }
}
