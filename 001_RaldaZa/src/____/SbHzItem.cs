using System;
using System.Reflection;
using RaldaZa.QD2013.Model;

namespace 设备汇总
{
    /// <summary>
    /// 设备汇总的一行：分部工程的一项设备（编码、名称、规格、单位、出厂），带面积与台数；数量随
    /// 面积与台数而定。
    /// </summary>
    [Serializable]
    public class SbHzItem : ClItem
    {
        public const string FiledName_Area = nameof(Area);
        public const string FiledName_Count = nameof(Count);

        public double Area { get; set; }

        public double Count { get; set; }

        public void SetPropertyValue(string fieldName, object value)
        {
            PropertyInfo property = GetType().GetProperty(fieldName);
            property.SetValue(this, Convert.ChangeType(value, property.PropertyType), null);
        }

        /// <summary>面积或台数改了：数量为面积乘台数</summary>
        public void UpdateValue(string fieldName, object value)
        {
            if (fieldName == FiledName_Area || fieldName == FiledName_Count)
                SL = Area * Count;
        }
    }

    /// <summary>设备汇总的各行</summary>
    public class SbItemList : ElementList<SbHzItem>
    {
    }
}
