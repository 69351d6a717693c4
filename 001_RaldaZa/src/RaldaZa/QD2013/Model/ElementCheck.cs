using System;

namespace RaldaZa.QD2013.Model
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ElementCheckAttribute : Attribute
    {
        public ElementCheckAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// 元素检查：Check 为 true 表示该元素有问题
    /// </summary>
    public abstract partial class ElementCheck
    {
        public abstract bool Check(Element element);
    }
}
