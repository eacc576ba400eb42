using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace DaltaNix.Helpers
{
    public delegate void GenericDelegate();
    public delegate void GenericDelegate<T1>(T1 t1);
    public delegate void GenericDelegate<T1, T2>(T1 t1, T2 t2);
    public delegate void GenericDelegate<T1, T2, T3>(T1 t1, T2 t2, T3 t3);
    public delegate void GenericDelegate<T1, T2, T3, T4>(T1 t1, T2 t2, T3 t3, T4 t4);
    public delegate void GenericDelegate<T1, T2, T3, T4, T5>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5);

    /// <summary>
    /// Fires events to each subscriber in turn. A subscriber that lives on another thread's
    /// message loop (a control) is called on that thread. SyncFire returns when every subscriber
    /// has run; AsyncFire returns at once and the subscribers run as tasks (or are posted to
    /// their control's thread); what they throw is not seen by the caller. A closed control
    /// refusing the call is skipped by both.
    /// </summary>
    public static class EventHelper
    {
        private static void Fire(Delegate del, bool async, object[] args)
        {
            if (del == null)
                return;

            foreach (Delegate sink in del.GetInvocationList())
            {
                ISynchronizeInvoke target = sink.Target as ISynchronizeInvoke;
                if (target != null && target.InvokeRequired)
                {
                    if (async)
                    {
                        // A closed window can take no more calls; the other subscribers still run.
                        try { target.BeginInvoke(sink, args); }
                        catch (InvalidOperationException) { }
                    }
                    else
                    {
                        // Mono still reports InvokeRequired for a closed window, whose Invoke then throws; .NET
                        // would not marshal to it either. Other subscribers still run.
                        try { target.Invoke(sink, args); }
                        catch (InvalidOperationException) when ((target as System.Windows.Forms.Control)?.IsHandleCreated == false) { }
                    }
                }
                else if (async)
                {
                    Task.Run(() => sink.DynamicInvoke(args));
                }
                else
                {
                    try
                    {
                        sink.DynamicInvoke(args);
                    }
                    catch (TargetInvocationException e) when (e.InnerException != null)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
            }
        }

        public static void SyncFire(this GenericDelegate del) => Fire(del, false, new object[0]);
        public static void SyncFire<T1>(this GenericDelegate<T1> del, T1 t1) => Fire(del, false, new object[] { t1 });
        public static void SyncFire<T1, T2>(this GenericDelegate<T1, T2> del, T1 t1, T2 t2) => Fire(del, false, new object[] { t1, t2 });
        public static void SyncFire<T1, T2, T3>(this GenericDelegate<T1, T2, T3> del, T1 t1, T2 t2, T3 t3) => Fire(del, false, new object[] { t1, t2, t3 });
        public static void SyncFire<T1, T2, T3, T4>(this GenericDelegate<T1, T2, T3, T4> del, T1 t1, T2 t2, T3 t3, T4 t4) => Fire(del, false, new object[] { t1, t2, t3, t4 });
        public static void SyncFire<T1, T2, T3, T4, T5>(this GenericDelegate<T1, T2, T3, T4, T5> del, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5) => Fire(del, false, new object[] { t1, t2, t3, t4, t5 });

        public static void AsyncFire(this GenericDelegate del) => Fire(del, true, new object[0]);
        public static void AsyncFire<T1>(this GenericDelegate<T1> del, T1 t1) => Fire(del, true, new object[] { t1 });
        public static void AsyncFire<T1, T2>(this GenericDelegate<T1, T2> del, T1 t1, T2 t2) => Fire(del, true, new object[] { t1, t2 });
        public static void AsyncFire<T1, T2, T3>(this GenericDelegate<T1, T2, T3> del, T1 t1, T2 t2, T3 t3) => Fire(del, true, new object[] { t1, t2, t3 });
        public static void AsyncFire<T1, T2, T3, T4>(this GenericDelegate<T1, T2, T3, T4> del, T1 t1, T2 t2, T3 t3, T4 t4) => Fire(del, true, new object[] { t1, t2, t3, t4 });
        public static void AsyncFire<T1, T2, T3, T4, T5>(this GenericDelegate<T1, T2, T3, T4, T5> del, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5) => Fire(del, true, new object[] { t1, t2, t3, t4, t5 });
    }
}
