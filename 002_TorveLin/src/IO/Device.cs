using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using TorveLin.Gps;
using TorveLin.Gps.Emulators;

namespace TorveLin.IO
{
    /// <summary>A unit of data sent to or received from a device.</summary>
    [Serializable]
    public abstract class Packet
    {
        public abstract byte[] GetBytes();
    }

    public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);

    public class DeviceEventArgs : EventArgs
    {
        public DeviceEventArgs(Device device) { Device = device; }
        public Device Device { get; private set; }
    }

    /// <summary>The answer of an interpreter whether it understands a device, with the stream it opened.</summary>
    public class DeviceRecognitionResult
    {
        public static readonly DeviceRecognitionResult NotRecognized = new DeviceRecognitionResult(false, null);

        public DeviceRecognitionResult(bool isRecognized, Stream stream) { IsRecognized = isRecognized; Stream = stream; }

        public bool IsRecognized { get; private set; }
        public Stream Stream { get; private set; }
    }

    /// <summary>
    /// A device that may be a GPS. DetectProtocol asks every registered interpreter on a thread of
    /// its own whether it understands the device; the first that does registers it with Devices
    /// as a GPS device, and the stream it opened is handed out by the next GetHardwareStream.
    /// </summary>
    public abstract class Device
    {
        private string pProtocol;
        private bool pIsGpsDevice;
        private bool pIsPreviouslyDetected;
        private bool pIsLastUsedGpsDevice;
        private volatile bool pIsDetectionInProgress;
        private Stream pImmediateNeedStream;
        private Thread pDetectionThread;
        private readonly ManualResetEvent pDetectionDone = new ManualResetEvent(true);
        private readonly object pSyncRoot = new object();

        public string Protocol { get { return pProtocol; } }
        public virtual string DeviceName { get { return ToString(); } }
        public bool IsGpsDevice { get { return pIsGpsDevice; } }
        public bool IsPreviouslyDetected { get { return pIsPreviouslyDetected; } }
        public bool IsLastUsedGpsDevice { get { return pIsLastUsedGpsDevice; } }
        public bool IsDetectionInProgress { get { return pIsDetectionInProgress; } }
        /// <summary>True while the stream opened during detection waits to be taken.</summary>
        public bool IsImmediateNeedStreamAvailable { get { return pImmediateNeedStream != null; } }

        internal void SetProtocol(string protocol) { pProtocol = protocol; }
        internal void SetIsGpsDevice(bool isGpsDevice) { pIsGpsDevice = isGpsDevice; }
        internal void SetIsPreviouslyDetected(bool isPreviouslyDetected) { pIsPreviouslyDetected = isPreviouslyDetected; }
        internal void SetIsLastUsedGpsDevice(bool isLastUsedGpsDevice) { pIsLastUsedGpsDevice = isLastUsedGpsDevice; }

        /// <summary>Creates a new, not yet opened stream to the device.</summary>
        protected abstract Stream CreateStream();

        /// <summary>Returns the stream kept from detection once, else a new stream.</summary>
        public Stream GetHardwareStream()
        {
            lock (pSyncRoot)
            {
                Stream stream = pImmediateNeedStream;
                pImmediateNeedStream = null;
                return stream ?? CreateStream();
            }
        }

        /// <summary>Starts probing the device on a background thread and returns at once.</summary>
        public void DetectProtocol()
        {
            lock (pSyncRoot)
            {
                if (pIsDetectionInProgress) return;
                pIsDetectionInProgress = true;
                pDetectionDone.Reset();
                pDetectionThread = new Thread(new ThreadStart(DetectionThreadProc));
                pDetectionThread.Name = "GPS.NET Device Detection [" + ToString() + "]";
                pDetectionThread.IsBackground = true;
                pDetectionThread.Start();
            }
        }

        private void DetectionThreadProc()
        {
            try
            {
                object[] types;
                lock (Devices.Interpreters.SyncRoot)
                {
                    types = Devices.Interpreters.ToArray();
                }
                foreach (Type type in types)
                {
                    if (!pIsDetectionInProgress) break;
                    Interpreter interpreter = (Interpreter)Activator.CreateInstance(type);
                    try
                    {
                        DeviceRecognitionResult result = interpreter.IsDeviceRecognizable(this);
                        if (result.IsRecognized)
                        {
                            lock (pSyncRoot)
                            {
                                pImmediateNeedStream = result.Stream;
                            }
                            Devices.RegisterGpsDevice(this, interpreter.Protocol);
                            break;
                        }
                    }
                    finally
                    {
                        interpreter.Dispose();
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Devices.OnDeviceDetectionExceptionOccurred(this, ex);
            }
            finally
            {
                pIsDetectionInProgress = false;
                pDetectionDone.Set();
            }
        }

        /// <summary>Blocks until the probe started by DetectProtocol has ended.</summary>
        public void WaitForProtocolDetection()
        {
            pDetectionDone.WaitOne();
        }

        /// <summary>Ends a running probe (the probe loop checks IsDetectionInProgress).</summary>
        public void CancelProtocolDetection()
        {
            pIsDetectionInProgress = false;
            Thread thread = pDetectionThread;
            if (thread != null && thread != Thread.CurrentThread && !thread.Join(500))
                thread.Abort();
        }
    }

    /// <summary>A GPS device that exists only as an emulator stream.</summary>
    public class VirtualDevice : Device
    {
        private readonly Emulator pEmulator;
        private bool pIsEmulatorHandedOut;

        public VirtualDevice(Emulator emulator) { pEmulator = emulator; }

        public Emulator Emulator { get { return pEmulator; } }

        protected override Stream CreateStream()
        {
            if (pIsEmulatorHandedOut) return pEmulator.Clone();
            pIsEmulatorHandedOut = true;
            return pEmulator;
        }

        public override string ToString() { return pEmulator.ToString(); }
    }

    /// <summary>Calls Devices.Dispose when the application ends (the only instance lives in a static field).</summary>
    internal sealed class DevicesShutdownSignal
    {
        ~DevicesShutdownSignal()
        {
            try
            {
                Devices.Dispose();
            }
            catch
            {
            }
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct SYSTEMTIME
    {
        public short Year;
        public short Month;
        public short DayOfWeek;
        public short Day;
        public short Hour;
        public short Minute;
        public short Second;
        public short Milliseconds;
    }

    internal static class NativeMethods
    {
        [DllImport("kernel32.dll", EntryPoint = "SetLocalTime", SetLastError = true)]
        private static extern bool Win32SetLocalTime(ref SYSTEMTIME time);

        /// <summary>Sets the system clock on Windows; elsewhere the clock is left alone and false returned.</summary>
        internal static bool SetLocalTime(ref SYSTEMTIME time)
        {
            if (Platform.HostPlatformID != HostPlatformID.Win32) return false;
            return Win32SetLocalTime(ref time);
        }
    }
}
