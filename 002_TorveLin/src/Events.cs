/*
 * Defines the event-argument classes and their delegates used by the GPS code; each argument class
 * holds one read-only value set at construction. DynamicEvent raises any delegate, either
 * synchronously (Invoke) or queued (BeginInvoke). It walks the invocation list so each subscriber
 * is handled on its own. A subscriber whose target is an ISynchronizeInvoke that requires it is
 * marshalled to that target's thread. Platform maps the runtime's PlatformID onto HostPlatformID,
 * and TorveLin.Threading.ThreadPool forwards to the framework thread pool.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace TorveLin
{
    public delegate void CancelableEventHandler(object sender, CancelableEventArgs e);
    public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs e);
    public delegate void DistanceEventHandler(object sender, DistanceEventArgs e);
    public delegate void SpeedEventHandler(object sender, SpeedEventArgs e);
    public delegate void AzimuthEventHandler(object sender, AzimuthEventArgs e);
    public delegate void PositionEventHandler(object sender, PositionEventArgs e);
    public delegate void LongitudeEventHandler(object sender, LongitudeEventArgs e);
    public delegate void DateTimeEventHandler(object sender, DateTimeEventArgs e);
    public delegate void DilutionOfPrecisionEventHandler(object sender, DilutionOfPrecisionEventArgs e);

    /// <summary>
    /// Canceled is the only settable value among these args, so a handler can change it. The raiser
    /// can see that change only after a synchronous Invoke, because BeginInvoke returns before any
    /// handler runs.
    /// </summary>
    public class CancelableEventArgs : EventArgs
    {
        public CancelableEventArgs(bool canceled) { Canceled = canceled; }
        public bool Canceled { get; set; }
    }

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; private set; }
    }

    public class DistanceEventArgs : EventArgs
    {
        public DistanceEventArgs(Distance distance) { Distance = distance; }
        public Distance Distance { get; private set; }
    }

    public class SpeedEventArgs : EventArgs
    {
        public SpeedEventArgs(Speed speed) { Speed = speed; }
        public Speed Speed { get; private set; }
    }

    public class AzimuthEventArgs : EventArgs
    {
        public AzimuthEventArgs(Azimuth azimuth) { Azimuth = azimuth; }
        public Azimuth Azimuth { get; private set; }
    }

    public class PositionEventArgs : EventArgs
    {
        /// <summary>
        /// This overload stamps the moment the args object is created, not a time taken from the
        /// data it carries.
        /// </summary>
        public PositionEventArgs(Position position) : this(position, DateTime.UtcNow) { }
        public PositionEventArgs(Position position, DateTime utcDateTime) { Position = position; UtcDateTime = utcDateTime; }
        public Position Position { get; private set; }
        public DateTime UtcDateTime { get; private set; }
    }

    public class LongitudeEventArgs : EventArgs
    {
        public LongitudeEventArgs(Longitude longitude) { Longitude = longitude; }
        public Longitude Longitude { get; private set; }
    }

    public class DateTimeEventArgs : EventArgs
    {
        public DateTimeEventArgs(DateTime dateTime) { DateTime = dateTime; }
        public DateTime DateTime { get; private set; }
    }

    public class DilutionOfPrecisionEventArgs : EventArgs
    {
        public DilutionOfPrecisionEventArgs(DilutionOfPrecision dilutionOfPrecision) { DilutionOfPrecision = dilutionOfPrecision; }
        public DilutionOfPrecision DilutionOfPrecision { get; private set; }
    }

    /// <summary>
    /// Raises events for handlers of any delegate type. A handler whose target is a control
    /// (ISynchronizeInvoke) is called on that control's thread.
    /// </summary>
    public static class DynamicEvent
    {
        /// <summary>Calls each handler and waits for it; an exception of a handler is passed on.</summary>
        public static void Invoke(Delegate handler, object sender, EventArgs e)
        {
            // Null means there are no subscribers, so raising with none does nothing.
            if (handler == null) return;
            // Each subscriber is called separately, so one with a control target can be marshalled
            // while the others run on the caller's thread. A subscriber that throws ends the loop,
            // and later subscribers are not called.
            foreach (Delegate single in handler.GetInvocationList())
            {
                ISynchronizeInvoke target = single.Target as ISynchronizeInvoke;
                try
                {
                    if (target != null && target.InvokeRequired)
                        target.Invoke(single, new object[] { sender, e });
                    else
                        single.DynamicInvoke(sender, e);
                }
                catch (TargetInvocationException ex)
                {
                    // DynamicInvoke wraps a handler's exception in TargetInvocationException.
                    // Rethrowing the inner exception through ExceptionDispatchInfo gives the
                    // caller the handler's own exception type with its original stack trace.
                    ExceptionDispatchInfo.Capture(ex.InnerException ?? ex).Throw();
                }
            }
        }

        /// <summary>Calls each handler later on another thread (or its control's thread); exceptions are dropped.</summary>
        public static void BeginInvoke(Delegate handler, object sender, EventArgs e)
        {
            if (handler == null) return;
            foreach (Delegate single in handler.GetInvocationList())
            {
                // A per-iteration copy, so each queued closure calls its own subscriber.
                Delegate call = single;
                ISynchronizeInvoke target = call.Target as ISynchronizeInvoke;
                if (target != null && target.InvokeRequired)
                {
                    // Queued to the control's thread without waiting; a failure to queue is
                    // swallowed.
                    try { target.BeginInvoke(call, new object[] { sender, e }); }
                    catch { }
                }
                else
                    System.Threading.ThreadPool.QueueUserWorkItem(delegate
                    {
                        // Runs on a pool thread with no ordering among subscribers. All of them
                        // share sender and e, and any exception, including one thrown by a
                        // handler, is swallowed here.
                        try { call.DynamicInvoke(sender, e); }
                        catch { }
                    });
            }
        }
    }

    /// <summary>The kind of operating system the library runs on.</summary>
    public enum HostPlatformID
    {
        /// <summary>
        /// Win32 and Win32NT share the value 0, so they compare equal and cannot be told apart.
        /// </summary>
        Win32 = 0,
        /// <summary>Same as Win32 (Windows desktop).</summary>
        Win32NT = 0,
        WinCE = 1,
        MacOSX = 2,
        LinuxOrUnix = 3
    }

    public static class Platform
    {
        public static HostPlatformID HostPlatformID
        {
            get
            {
                switch (Environment.OSVersion.Platform)
                {
                    case PlatformID.WinCE: return HostPlatformID.WinCE;
                    case PlatformID.MacOSX: return HostPlatformID.MacOSX;
                    case PlatformID.Unix: return HostPlatformID.LinuxOrUnix;
                    // Every platform value not listed above, including all Windows desktop values,
                    // comes back as Win32.
                    default: return HostPlatformID.Win32;
                }
            }
        }
    }
}

namespace TorveLin.Threading
{
    public static class ThreadPool
    {
        public static bool Queue(System.Threading.WaitCallback callback, object state)
        {
            // Returns the framework's result unchanged.
            return System.Threading.ThreadPool.QueueUserWorkItem(callback, state);
        }
    }
}
