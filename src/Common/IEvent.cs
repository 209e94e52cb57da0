/*
 * Event contract: Invoke takes any number of untyped arguments, and Dispose takes one object.
 */
using System;

namespace Common
{
    public interface IEvent
    {
        void Dispose(Object obj);
        void Invoke(params object[] kPara);
    }
}
