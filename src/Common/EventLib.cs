/*
 * A global event bus keyed by name. Each event name maps to one IEvent wrapper, and the first
 * AddListener or RemoveListener call for that name fixes its generic arity. A later call with a
 * different arity fails the type check, logs an error and changes nothing. Broadcast looks up a
 * name and hands its boxed arguments to the wrapper's Invoke, which checks the count and casts
 * each argument back before calling the listeners. The table is a single static dictionary shared
 * by every caller.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class EventLib
    {
        #region 全局消息系统

        /// <summary>
        /// Maps an event name to its wrapper; entries are added but never removed, so a name keeps
        /// its first arity for the life of the process.
        /// </summary>
        private static Dictionary<string, IEvent> m_kEventTable = new Dictionary<string, IEvent>();

        /// <summary>
        /// Creates an empty no-argument wrapper the first time a name is used, then casts the
        /// stored entry. If the name was first registered with another arity, the cast yields null
        /// and the call only logs: AddListener&lt;int&gt;("X", f) followed by AddListener("X", g)
        /// leaves g unregistered.
        /// </summary>
        public static void AddListener(string kEventName, Action kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent());
            }
            ActionEvent kActionEvent = m_kEventTable[kEventName] as ActionEvent;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            // ActionEvent is a class, and operator + mutates a and returns it, so reassigning the
            // local still updates the wrapper held in the table.
            kActionEvent += kAction;
        }

        /// <summary>
        /// Even a removal creates an empty wrapper for an unknown name, which fixes that name's
        /// arity just as AddListener would.
        /// </summary>
        public static void RemoveListener(string kEventName, Action kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent());
            }
            ActionEvent kActionEvent = m_kEventTable[kEventName] as ActionEvent;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent -= kAction;
        }

        /// <summary>
        /// Same flow as the no-argument overload with one typed argument; T1 is part of the wrapper
        /// type, so AddListener&lt;int&gt; and AddListener&lt;long&gt; on one name clash.
        /// </summary>
        public static void AddListener<T1>(string kEventName, Action<T1> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1>());
            }
            ActionEvent<T1> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent += kAction;
        }

        public static void RemoveListener<T1>(string kEventName, Action<T1> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1>());
            }
            ActionEvent<T1> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent -= kAction;
        }

        /// <summary>
        /// Two-argument form; the order of T1 and T2 matters, so &lt;int, string&gt; and
        /// &lt;string, int&gt; under one name are different wrapper types and the second call only
        /// logs.
        /// </summary>
        public static void AddListener<T1, T2>(string kEventName, Action<T1, T2> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2>());
            }
            ActionEvent<T1, T2> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent += kAction;
        }

        public static void RemoveListener<T1, T2>(string kEventName, Action<T1, T2> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2>());
            }
            ActionEvent<T1, T2> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent -= kAction;
        }

        /// <summary>
        /// Three arguments; from here on each overload repeats the same lookup, create-if-missing,
        /// cast and combine steps, and only the wrapper type changes.
        /// </summary>
        public static void AddListener<T1, T2, T3>(string kEventName, Action<T1, T2, T3> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3>());
            }
            ActionEvent<T1, T2, T3> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent += kAction;
        }

        public static void RemoveListener<T1, T2, T3>(string kEventName, Action<T1, T2, T3> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3>());
            }
            ActionEvent<T1, T2, T3> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent -= kAction;
        }

        /// <summary>
        /// Four arguments; Broadcast for such a name must pass exactly four values in T1 to T4
        /// order.
        /// </summary>
        public static void AddListener<T1, T2, T3, T4>(string kEventName, Action<T1, T2, T3, T4> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4>());
            }
            ActionEvent<T1, T2, T3, T4> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent += kAction;
        }

        public static void RemoveListener<T1, T2, T3, T4>(string kEventName, Action<T1, T2, T3, T4> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4>());
            }
            ActionEvent<T1, T2, T3, T4> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent -= kAction;
        }

        /// <summary>
        /// Five arguments with the same steps; the wrapper created here is ActionEvent&lt;T1, T2,
        /// T3, T4, T5&gt;, and only calls with those same five type arguments match it.
        /// </summary>
        public static void AddListener<T1, T2, T3, T4, T5>(string kEventName, Action<T1, T2, T3, T4, T5> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4, T5>());
            }
            ActionEvent<T1, T2, T3, T4, T5> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4, T5>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent += kAction;
        }

        public static void RemoveListener<T1, T2, T3, T4, T5>(string kEventName, Action<T1, T2, T3, T4, T5> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4, T5>());
            }
            ActionEvent<T1, T2, T3, T4, T5> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4, T5>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent -= kAction;
        }

        /// <summary>
        /// Six arguments; the entry created here matches only later calls with the same six type
        /// arguments in the same order.
        /// </summary>
        public static void AddListener<T1, T2, T3, T4, T5, T6>(string kEventName, Action<T1, T2, T3, T4, T5, T6> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4, T5, T6>());
            }
            ActionEvent<T1, T2, T3, T4, T5, T6> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4, T5, T6>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent += kAction;
        }

        public static void RemoveListener<T1, T2, T3, T4, T5, T6>(string kEventName, Action<T1, T2, T3, T4, T5, T6> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4, T5, T6>());
            }
            ActionEvent<T1, T2, T3, T4, T5, T6> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4, T5, T6>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent -= kAction;
        }

        /// <summary>
        /// Seven arguments, the largest arity these overloads offer.
        /// </summary>
        public static void AddListener<T1, T2, T3, T4, T5, T6, T7>(string kEventName, Action<T1, T2, T3, T4, T5, T6, T7> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4, T5, T6, T7>());
            }
            ActionEvent<T1, T2, T3, T4, T5, T6, T7> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4, T5, T6, T7>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent += kAction;
        }

        /// <summary>
        /// Like the other removers, this creates the seven-argument wrapper when the name is new.
        /// </summary>
        public static void RemoveListener<T1, T2, T3, T4, T5, T6, T7>(string kEventName, Action<T1, T2, T3, T4, T5, T6, T7> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3,  T4, T5, T6, T7>());
            }
            ActionEvent<T1, T2, T3, T4, T5, T6, T7> kActionEvent = m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4, T5, T6, T7>;
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }
            kActionEvent -= kAction;
        }

        /// <summary>
        /// Unknown names return silently. The boxed kPara array passes unchanged to the wrapper,
        /// whose Invoke decides how to read it; no type information travels with the name, so the
        /// caller must match the registered arity and types. After AddListener&lt;int&gt;("X", f),
        /// Broadcast("X", 5) calls f(5), while Broadcast("X") only logs a length error.
        /// </summary>
        public static void Broadcast(string kEventName, params object[] kPara)
        {
            IEvent kEvent;
            if (!m_kEventTable.TryGetValue(kEventName, out kEvent))
            {
                return;
            }
            // Listeners run synchronously in their call order; an exception thrown by one escapes
            // Broadcast, and the remaining listeners are skipped.
            kEvent.Invoke(kPara);
        }

        #endregion
    }

    /// <summary>
    /// No-argument wrapper around a multicast Action; Invoke ignores whatever arguments Broadcast
    /// passes.
    /// </summary>
    public class ActionEvent : IEvent
    {
        private Action action;

        /// <summary>
        /// Removes obj only when it is an Action; any other object, including null, is ignored.
        /// </summary>
        public void Dispose(object obj)
        {
            Action kAction = obj as Action;
            if (kAction != null)
                action -= kAction;
        }

        public void Invoke(params object[] kPara)
        {
            if (action != null)
                action();
        }

        /// <summary>
        /// Removing b first keeps at most one copy of each delegate, so a double registration fires
        /// once, and a re-added delegate moves to the end of the call order.
        /// </summary>
        public static ActionEvent operator +(ActionEvent a, Action b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        /// <summary>
        /// A delegate that is not in the list leaves it unchanged; when the last one goes, action
        /// becomes null and Invoke does nothing.
        /// </summary>
        public static ActionEvent operator -(ActionEvent a, Action b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// One-argument wrapper; arguments arrive boxed in kPara and are cast back to T1.
    /// </summary>
    public class ActionEvent<T1> : IEvent
    {
        private Action<T1> action;

        public void Dispose(object obj)
        {
            Action<T1> kAction = obj as Action<T1>;
            if (kAction != null)
                action -= kAction;
        }

        /// <summary>
        /// Exactly one argument is required, and any other count logs and returns without calling
        /// anyone. The cast to T1 throws when the boxed value has another type, for example a long
        /// passed to an int listener, and a null argument for a value-type T1 also throws.
        /// </summary>
        public void Invoke(params object[] kPara)
        {
            if (kPara.Length != 1)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            if (action != null)
                action((T1)kPara[0]);
        }

        public static ActionEvent<T1> operator +(ActionEvent<T1> a, Action<T1> b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1> operator -(ActionEvent<T1> a, Action<T1> b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// Two-argument wrapper; kPara[0] is cast to T1 and kPara[1] to T2, so Broadcast must pass
    /// values in the order the listener declares.
    /// </summary>
    public class ActionEvent<T1, T2> : IEvent
    {
        private Action<T1, T2> action;

        public void Dispose(object obj)
        {
            Action<T1, T2> kAction = obj as Action<T1, T2>;
            if (kAction != null)
                action -= kAction;
        }

        public void Invoke(params object[] kPara)
        {
            if (kPara.Length != 2)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            if (action != null)
                action((T1)kPara[0], (T2)kPara[1]);
        }

        public static ActionEvent<T1, T2> operator +(ActionEvent<T1, T2> a, Action<T1, T2> b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1, T2> operator -(ActionEvent<T1, T2> a, Action<T1, T2> b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// Three-argument wrapper with the same count check and positional casts.
    /// </summary>
    public class ActionEvent<T1, T2, T3> : IEvent
    {
        private Action<T1, T2, T3> action;

        public void Dispose(object obj)
        {
            Action<T1, T2, T3> kAction = obj as Action<T1, T2, T3>;
            if (kAction != null)
                action -= kAction;
        }

        public void Invoke(params object[] kPara)
        {
            if (kPara.Length != 3)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            if (action != null)
                action((T1)kPara[0], (T2)kPara[1], (T3)kPara[2]);
        }

        public static ActionEvent<T1, T2, T3> operator +(ActionEvent<T1, T2, T3> a, Action<T1, T2, T3> b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1, T2, T3> operator -(ActionEvent<T1, T2, T3> a, Action<T1, T2, T3> b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// Four-argument wrapper; Invoke requires exactly four values, cast by position to T1 through
    /// T4.
    /// </summary>
    public class ActionEvent<T1, T2, T3, T4> : IEvent
    {
        private Action<T1, T2, T3, T4> action;

        public void Dispose(object obj)
        {
            Action<T1, T2, T3, T4> kAction = obj as Action<T1, T2, T3, T4>;
            if (kAction != null)
                action -= kAction;
        }

        public void Invoke(params object[] kPara)
        {
            if (kPara.Length != 4)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            if (action != null)
                action((T1)kPara[0], (T2)kPara[1], (T3)kPara[2], (T4)kPara[3]);
        }

        public static ActionEvent<T1, T2, T3, T4> operator +(ActionEvent<T1, T2, T3, T4> a, Action<T1, T2, T3, T4> b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        /// <summary>
        /// Returns the same instance, as every operator here does, so the caller's local and the
        /// table keep pointing at one object.
        /// </summary>
        public static ActionEvent<T1, T2, T3, T4> operator -(ActionEvent<T1, T2, T3, T4> a, Action<T1, T2, T3, T4> b)
        {
            a.action -= b;
            return a;
        }
    }
}
