using System;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 标记成员的存储方式
    /// </summary>
    public enum ContainerStores
    {
        MemberIsContainer
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ContainerAttribute : Attribute
    {
        public ContainerAttribute(ContainerStores stores)
        {
            Stores = stores;
        }

        public ContainerStores Stores { get; }
    }
}
