using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 一次改动的备忘：Undo 复原改动，并返回能重做它的备忘
    /// </summary>
    public interface IMemento : IDisposable
    {
        IMemento Undo();
    }
}
