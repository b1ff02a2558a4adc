/*
 * Base contract for every extension: a settable current actor, plus Dispose from IDisposable.
 */
using System;

using Com.Altatro.Model.People;

namespace Com.Altatro.Extension.Definition
{
    /// <summary>
    /// 定义所有接口的父接口，仅定义一个当前操作者
    /// </summary>
    public interface IExtension : IDisposable
    {
        Actor CurrentActor { get; set; }
    }
}
