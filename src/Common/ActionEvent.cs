/*
 * Wraps one multicast delegate of five, six or seven parameters behind IEvent, so code that knows
 * only IEvent can raise it with an untyped object array. The + operator removes a handler before
 * adding it, so one handler is never subscribed twice. The - operator and Dispose(object)
 * unsubscribe. Invoke checks the argument count, logs and returns on a mismatch, and otherwise
 * casts each element to its type parameter and calls every handler in the order they were added.
 */
using System;

namespace Common
{
    /// <summary>
    /// Holds no other state, so the handler list inside action is the instance's whole state.
    /// </summary>
    public class ActionEvent<T1, T2, T3, T4, T5> : IEvent
    {
        private Action<T1, T2, T3, T4, T5> action;

        public void Dispose(object obj)
        {
            // An object that is not this exact delegate type, or null, is ignored, so Dispose
            // cannot throw on a mismatched handler.
            Action<T1, T2, T3, T4, T5> kAction = obj as Action<T1, T2, T3, T4, T5>;
            if (kAction != null)
                action -= kAction;
        }

        public void Invoke(params object[] kPara)
        {
            // A null array throws here. A wrong count logs and calls no handler. Element types are
            // not checked: an element of the wrong type throws InvalidCastException in the cast
            // below, and a null element throws NullReferenceException when its type parameter is a
            // value type.
            if (kPara.Length != 5)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            // With no handlers subscribed, action is null and Invoke does nothing.
            if (action != null)
                action((T1)kPara[0], (T2)kPara[1], (T3)kPara[2], (T4)kPara[3], (T5)kPara[4]);
        }

        /// <summary>
        /// The operator changes a and returns that same instance, so after e += h every holder of e
        /// sees h. A null a throws NullReferenceException.
        /// </summary>
        public static ActionEvent<T1, T2, T3, T4, T5> operator +(ActionEvent<T1, T2, T3, T4, T5> a, Action<T1, T2, T3, T4, T5> b)
        {
            // Removing before adding keeps subscription idempotent: adding h twice leaves one
            // copy, so h runs once per Invoke.
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1, T2, T3, T4, T5> operator -(ActionEvent<T1, T2, T3, T4, T5> a, Action<T1, T2, T3, T4, T5> b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// Same behaviour as the five-parameter form. Invoke requires exactly six arguments.
    /// </summary>
    public class ActionEvent<T1, T2, T3, T4, T5, T6> : IEvent
    {
        private Action<T1, T2, T3, T4, T5, T6> action;

        public void Dispose(object obj)
        {
            Action<T1, T2, T3, T4, T5, T6> kAction = obj as Action<T1, T2, T3, T4, T5, T6>;
            if (kAction != null)
                action -= kAction;
        }

        public void Invoke(params object[] kPara)
        {
            if (kPara.Length != 6)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            if (action != null)
                action((T1)kPara[0], (T2)kPara[1], (T3)kPara[2], (T4)kPara[3], (T5)kPara[4], (T6)kPara[5]);
        }

        public static ActionEvent<T1, T2, T3, T4, T5, T6> operator +(ActionEvent<T1, T2, T3, T4, T5, T6> a, Action<T1, T2, T3, T4, T5, T6> b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1, T2, T3, T4, T5, T6> operator -(ActionEvent<T1, T2, T3, T4, T5, T6> a, Action<T1, T2, T3, T4, T5, T6> b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// Same behaviour as the five-parameter form. Invoke requires exactly seven arguments.
    /// </summary>
    public class ActionEvent<T1, T2, T3, T4, T5, T6, T7> : IEvent
    {
        private Action<T1, T2, T3, T4, T5, T6, T7> action;

        public void Dispose(object obj)
        {
            Action<T1, T2, T3, T4, T5, T6, T7> kAction = obj as Action<T1, T2, T3, T4, T5, T6, T7>;
            if (kAction != null)
                action -= kAction;
        }

        public void Invoke(params object[] kPara)
        {
            if (kPara.Length != 7)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            if (action != null)
                action((T1)kPara[0], (T2)kPara[1], (T3)kPara[2], (T4)kPara[3], (T5)kPara[4], (T6)kPara[5], (T7)kPara[6]);
        }

        public static ActionEvent<T1, T2, T3, T4, T5, T6, T7> operator +(ActionEvent<T1, T2, T3, T4, T5, T6, T7> a, Action<T1, T2, T3, T4, T5, T6, T7> b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1, T2, T3, T4, T5, T6, T7> operator -(ActionEvent<T1, T2, T3, T4, T5, T6, T7> a, Action<T1, T2, T3, T4, T5, T6, T7> b)
        {
            a.action -= b;
            return a;
        }
    }
}
