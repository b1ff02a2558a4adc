/*
 * Base of every service: carries the acting Actor and makes services disposable.
 */
using System;

using Com.Altatro.Model.People;

namespace Com.Altatro.ServiceFacade.Definition
{
    /// <summary>
    /// 所有服务的父接口，定义当前操作者
    /// </summary>
    public interface IService : IDisposable
    {
        Actor CurrentActor { get; set; }
    }
}
