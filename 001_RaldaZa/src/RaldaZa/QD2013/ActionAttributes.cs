using System;

namespace RaldaZa.QD2013
{
    /// <summary>动作要求加密锁：主窗体执行前检查锁（Name 为空时只查锁是否存在）</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class CheckDogAttribute : Attribute
    {
        public CheckDogAttribute()
        {
        }

        public CheckDogAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    /// <summary>执行该动作时暂停自动保存</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class DisableAutoSaveAttribute : Attribute
    {
    }

    /// <summary>只有登录的会员可执行的动作</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class MemberActionAttribute : Attribute
    {
    }
}
