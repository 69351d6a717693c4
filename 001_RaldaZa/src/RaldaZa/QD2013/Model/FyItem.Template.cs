using System.Linq;
using System.Reflection;

namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        //清单编号、类型标识、可加子项
        public string Qdbh { get; set; }

        public string Lxbs { get; set; }

        public bool IsAddChild { get; set; }

        /// <summary>
        /// 取另一费用项的各值（可读写的值属性）；withChildren 时连同子费用
        /// </summary>
        public void Assign(FyItem source, bool withChildren)
        {
            foreach (PropertyInfo p in typeof(FyItem).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))))
                p.SetValue(this, p.GetValue(source, null), null);
            if (!withChildren)
                return;
            FyItems.Clear();
            foreach (FyItem child in source.FyItems)
                FyItems.Add().Assign(child, true);
        }

        //复制；withChildren 为 false 时不带子费用
        public FyItem Clone(bool withChildren)
        {
            FyItem copy = (FyItem)DeepClone();
            if (!withChildren)
                copy.FyItems.Clear();
            return copy;
        }
    }
}
