#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;

using Microsoft.Win32;

using TorveLin;
using TorveLin.Gps;
using TorveLin.Gps.Emulators;
using TorveLin.Gps.Nmea;
using TorveLin.IO;
using TorveLin.IO.Bluetooth;
using TorveLin.IO.Serial;
using TorveLin.IO.Usb;

#endregion

namespace TorveLin.IO
{
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Read="HKEY_LOCAL_MACHINE\\Drivers\\Active")]
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Read="HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Bluetooth\\Serial\\Ports")]
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Read="HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Bluetooth\\Device")]
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Write="HKEY_CURRENT_USER\\Software\\PrireLin\\GPS.NET\\2.0")]
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Read="HKEY_CURRENT_USER\\Software\\PrireLin\\GPS.NET\\2.0")]
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Read="HKEY_LOCAL_MACHINE\\Software\\WIDCOMM\\BTConfig\\AutoConnect")]
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Read="HKEY_CURRENT_USER\\Software\\WIDCOMM\\Connections")]
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Read="HKEY_LOCAL_MACHINE\\Software\\WIDCOMM\\Connections")]
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Read="HKEY_CURRENT_USER\\Software\\WIDCOMM\\BTConfig\\Applications")]
    [System.Security.Permissions.RegistryPermissionAttribute(
        System.Security.Permissions.SecurityAction.Assert, 
        Read="HKEY_LOCAL_MACHINE\\Software\\WIDCOMM\\BTConfig\\Applications")]
    public static class Devices
    {
        internal static ArrayList pSerialDevices = new ArrayList(1);
        internal static ArrayList pSerialGpsDevices = new ArrayList(1);
        internal static ArrayList pSerialBaudRates = new ArrayList(2);
        internal static ArrayList pBluetoothDevices = new ArrayList(1);
        internal static ArrayList pBluetoothGpsDevices = new ArrayList(1);
        internal static ArrayList pVirtualGpsDevices = new ArrayList(1);
        internal static ArrayList pGpsDevices = new ArrayList(1);
        internal static ArrayList pInterpreters = new ArrayList(1);
        internal static ArrayList pAvoidedSerialPorts = new ArrayList(1);
        internal static ArrayList pUsbDevices = new ArrayList(1);
        internal static ArrayList pUsbGpsDevices = new ArrayList(1);

        // Used as the Join timeout before a detection thread is aborted, in both Dispose and
        // CancelDetection.
        private const int MaximumGracefulShutdownTime = 500; // milliseconds

        private static Thread DetectionThread;
        private static ThreadPriority pDetectionThreadPriority = ThreadPriority.BelowNormal;
        private static bool pIsDetectionInProgress;
        private static bool pIsDetectionComplete;
        private static bool pIsOnlyFirstDeviceDetected;
        private static bool pIsExhaustiveDetectionEnabled;
        // Defaults to true. This class only stores the value.
        private static bool _IsSerialDeviceQueriedBeforeReading = true;
        private static ManualResetEvent DetectionWaitHandle = new ManualResetEvent(false);
        private static ManualResetEvent DeviceDetectedWaitHandle = new ManualResetEvent(false);

        // Some fields for when a satellite based FIX occurs
        private static DateTime pCurrentUtcDateTime = DateTime.UtcNow;
        private static Distance pCurrentAltitude = Distance.Empty;
        private static Speed pCurrentSpeed = Speed.Empty;
        private static SatelliteCollection pCurrentSatellites = new SatelliteCollection();
        private static Azimuth pCurrentBearing = Azimuth.Empty;
        private static Position pCurrentPosition = Position.Empty;
        private static bool pCurrentlyFixed;
        private static bool pIsDeviceNeededImmediately;
        private static DilutionOfPrecision pCurrentMeanDilutionOfPrecision = DilutionOfPrecision.Maximum;
        private static DilutionOfPrecision pCurrentHorizontalDilutionOfPrecision = DilutionOfPrecision.Maximum;
        private static DilutionOfPrecision pCurrentVerticalDilutionOfPrecision = DilutionOfPrecision.Maximum;

        // The overall timeout is 60 s and is used by the parameterless wait methods. The
        // per-device value of 10 s is only stored here.
        private static TimeSpan pDeviceDetectionTimeout = TimeSpan.FromSeconds(60);
        private static TimeSpan pDeviceDetectionTimeoutPerDevice = TimeSpan.FromSeconds(10);
        private static DevicesShutdownSignal pShutdownSignal = new DevicesShutdownSignal();

        private static bool pAllowSerialConnections;
        private static bool pAllowBluetoothConnections = true;
        private static bool pAllowUsbConnections = true;
        private static bool pIsDeviceCacheEnabled = true;
        private static bool pIsClockSynchronizationEnabled;
        // The upper bound is inclusive. Exhaustive detection probes ports 0 through this value.
        private static int pMaximumSerialPortToScan = 20;
        private static Device pLastUsedGpsDevice;
        // Stays Unknown when no matching registry entry is found.
        private static CommunicationPort pBluetoothVirtualSerialPort = CommunicationPort.Unknown;

        // Events
        private static event DeviceEventHandler DeviceDetectionAttemptedEvent;
        private static event EventHandler DeviceDetectionStartedEvent;
        private static event DeviceEventHandler DeviceDetectionCanceledEvent;
        private static event EventHandler DeviceDetectionCompletedEvent;
        private static event ExceptionEventHandler DeviceDetectionExceptionOccurredEvent;
        private static event DeviceEventHandler DeviceDetectedEvent;
        private static event DeviceEventHandler DeviceFailureEvent;
        private static event DeviceEventHandler SerialDeviceDetectedEvent;
        private static event DeviceEventHandler BluetoothDeviceDetectedEvent;
        private static event EventHandler DeviceEnumerationEvent;
        private static event DeviceEventHandler UsbDeviceDetectedEvent;
        private static event AzimuthEventHandler CurrentBearingChangedEvent;
        private static event DistanceEventHandler CurrentAltitudeChangedEvent;
        private static event SpeedEventHandler CurrentSpeedChangedEvent;
        private static event SatelliteCollectionEventHandler CurrentSatellitesChangedEvent;
        private static event EventHandler CurrentFixObtainedEvent;
        private static event EventHandler CurrentFixLostEvent;
        private static event DateTimeEventHandler CurrentUtcDateTimeChangedEvent;
        private static event PositionEventHandler CurrentPositionChangedEvent;
        private static event DilutionOfPrecisionEventHandler CurrentMeanDilutionOfPrecisionChangedEvent;
        private static event DilutionOfPrecisionEventHandler CurrentHorizontalDilutionOfPrecisionChangedEvent;
        private static event DilutionOfPrecisionEventHandler CurrentVerticalDilutionOfPrecisionChangedEvent;

        #region Constructor and Dispose Methods

        // The static constructor runs once, before first use. It picks defaults for the host
        // platform, fills the baud rate list, finds the Bluetooth virtual serial port, reloads
        // cached devices and marks the last used device. Every registry failure here is swallowed,
        // so the type still initialises when the registry is missing or unreadable.
        static Devices()
        {
            HostPlatformID platform = Platform.HostPlatformID;

            switch (platform)
            {
                // Windows.
                case HostPlatformID.Win32:
                    // On Win32 all three transports are allowed and every COM port up to
                    // MaximumSerialPortToScan is probed. USB is already allowed by its field
                    // initialiser on every platform.
                    pAllowBluetoothConnections = true;
                    pAllowSerialConnections = true;
                    pIsExhaustiveDetectionEnabled = true;
                    break;

                // Windows CE.
                case HostPlatformID.WinCE:
                    // On Windows CE, exhaustive scanning stays off, so only known or cached serial
                    // ports are probed.
                    pAllowSerialConnections = true;
                    break;

                // Mac OS X.
                case HostPlatformID.MacOSX:
                    pAllowBluetoothConnections = true;
                    // On macOS and Linux, serial detection is switched off. The serial list is
                    // still filled below, but DetectionThreadProc skips it while this flag is
                    // false.
                    pAllowSerialConnections = false;
                    pIsExhaustiveDetectionEnabled = true;
                    break;

                // Linux.
                case HostPlatformID.LinuxOrUnix:
                    pAllowBluetoothConnections = true;
                    pAllowSerialConnections = false;
                    pIsExhaustiveDetectionEnabled = false;
                    break;
            }

            // The rates are added in the order 57600, 38400, 9600, 4800, fastest first.
            // SerialBaudRates hands out this same list. Despite the comment below, nothing here
            // checks for duplicates.
            lock(pSerialBaudRates.SyncRoot)
            {
                // Add the standard baud rates to the baud rate collection
                // if they are not already there.
                pSerialBaudRates.Add(BaudRate.Baud57600);
                pSerialBaudRates.Add(BaudRate.Baud38400);
                pSerialBaudRates.Add(BaudRate.Baud9600);
                pSerialBaudRates.Add(BaudRate.Baud4800);
            }

            // Determine the virtual Bluetooth port number
            RegistryKey key = null;

            try
            {
                // Linux is grouped with Windows CE and reads the machine-wide key. Where no
                // registry key is found, key stays null and the port stays Unknown.
                switch (Platform.HostPlatformID)
                {
                    case HostPlatformID.WinCE:
                    case HostPlatformID.LinuxOrUnix:
                        key = Registry.LocalMachine.OpenSubKey(
                            @"Software\WIDCOMM\BTConfig\Applications", false);
                        break;

                    case HostPlatformID.Win32:
                        key = Registry.CurrentUser.OpenSubKey(
                            @"Software\WIDCOMM\BTConfig\Applications", false);
                        break;
                }

                if (key != null)
                {
                    string[] names = key.GetSubKeyNames();

                    foreach (string name in names)
                    {
                        string guid = null;
                        string port = null;
                        RegistryKey application = null;
                        string applicationName = null;

                        application = key.OpenSubKey(name);

                        if (application != null)
                        {
                            try
                            {
                                guid = application.GetValue("GUID") as string;
                                applicationName = application.GetValue("Name") as string;

                                // Only an entry whose GUID and name both match is used. The first
                                // match ends the search.
                                if (guid == "{00001101-0000-1000-8000-00805F9B34FB}" &&
                                    applicationName == "Generic Serial")
                                {
                                    // Enum.Parse accepts the numeric text and ignores case. If the
                                    // number is not a defined member of CommunicationPort, the
                                    // cast still produces an undefined enum value rather than an
                                    // error.
                                    port = Convert.ToString(application.GetValue("ComPortNumber"));
                                    pBluetoothVirtualSerialPort = (CommunicationPort)Enum.Parse(
                                        typeof(CommunicationPort), port.ToString(), true);
                                    break;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                                // One unreadable application entry is skipped. It does not abort
                                // the search over the other entries.
                                continue;
                            }
                            finally
                            {
                                if (application != null)
                                {
                                    application.Close();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Some devices standard Bluetooth software does not 
                // specify the Bluetooth serial port in their registries.
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }

            // The cached and discovered devices must be loaded before the last used device is
            // looked up, because that lookup only searches these lists.
            RefreshSerialDevices();
            RefreshBluetoothDevices();

            // Add the "last used" device to their respective collections as
            // non-preset so that it will be re-tested.  This will throw out
            // really old "last used" devices.
            RegistryKey lastUsedDeviceKey = null;
            RegistryKey lastUsedDeviceConfigurationKey = null;

            try
            {
                lastUsedDeviceKey = Registry.CurrentUser.OpenSubKey(
                    @"Software\PrireLin\GPS.NET\2.0", true);

                if (lastUsedDeviceKey != null)
                {
                    string lastUsedDevice = lastUsedDeviceKey.GetValue("Last Used Device") as string;

                    if (lastUsedDevice != null)
                    {
                        lastUsedDeviceConfigurationKey = Registry.CurrentUser.OpenSubKey(
                            @"Software\PrireLin\GPS.NET\2.0\" + lastUsedDevice, true);

                        if (lastUsedDeviceConfigurationKey != null)
                        {
                            // The category is taken from a substring of the stored path. The first
                            // matching branch wins, and a kind whose transport is disabled is
                            // simply not restored.
                            if (lastUsedDevice.IndexOf("Serial Devices") != -1 && pAllowSerialConnections)
                            {
                                string portName = lastUsedDeviceConfigurationKey.GetValue(
                                    "Port Name") as string;

                                if (portName != null)
                                {
                                    foreach (SerialDevice device in pSerialDevices)
                                    {
                                        // Serial devices are matched by port name, Bluetooth
                                        // devices by address text and USB devices by device path.
                                        // These are the same values RegisterGpsDevice writes.
                                        if (device.PortName == portName)
                                        {
                                            pLastUsedGpsDevice = device;
                                            device.SetIsLastUsedGpsDevice(true);
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (lastUsedDevice.IndexOf("Bluetooth Devices") != -1 && pAllowBluetoothConnections)
                            {
                                string address = lastUsedDeviceConfigurationKey.GetValue(
                                    "Address") as string;

                                if (address != null)
                                {
                                    foreach (TorveLin.IO.Bluetooth.BluetoothDevice device in
                                        pBluetoothDevices)
                                    {
                                        if (device.Address.ToString() == address)
                                        {
                                            pLastUsedGpsDevice = device;
                                            device.SetIsLastUsedGpsDevice(true);
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (lastUsedDevice.IndexOf("USB Devices") != -1 && pAllowUsbConnections)
                            {
                                string path = lastUsedDeviceConfigurationKey.GetValue(
                                    "Path") as string;

                                if (path != null)
                                {
                                    foreach (UsbDevice device in pUsbDevices)
                                    {
                                        if (device.Path.Equals(path))
                                        {
                                            pLastUsedGpsDevice = device;
                                            device.SetIsLastUsedGpsDevice(true);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (lastUsedDeviceConfigurationKey != null)
                {
                    lastUsedDeviceConfigurationKey.Close();
                }

                if (lastUsedDeviceKey != null)
                {
                    lastUsedDeviceKey.Close();
                }
            }
        }

        // Empties every device and interpreter list, then gives the detection thread up to 500 ms
        // to finish before aborting it, and closes both wait handles. Detect, WaitForDetection and
        // WaitForAnyDevice use these handles, so none of them should be called after Dispose.
        public static void Dispose()
        {
            lock (pSerialDevices.SyncRoot)
            {
                pSerialDevices.Clear();
            }

            lock (pSerialGpsDevices.SyncRoot)
            {
                pSerialGpsDevices.Clear();
            }

            lock (pBluetoothDevices.SyncRoot)
            {
                pBluetoothDevices.Clear();
            }

            lock (pBluetoothGpsDevices.SyncRoot)
            {
                pBluetoothGpsDevices.Clear();
            }

            lock (pUsbDevices.SyncRoot)
            {
                pUsbDevices.Clear();
            }

            lock (pUsbGpsDevices.SyncRoot)
            {
                pUsbGpsDevices.Clear();
            }

            lock (pGpsDevices.SyncRoot)
            {
                pGpsDevices.Clear();
            }

            lock (pInterpreters.SyncRoot)
            {
                pInterpreters.Clear();
            }

            try
            {
                // Join waits up to MaximumGracefulShutdownTime (500 ms) for a normal exit before
                // Abort is tried.
                if (DetectionThread != null && !DetectionThread.Join(
                    MaximumGracefulShutdownTime))
                {
                    DetectionThread.Abort();
                }
            }
            catch
            {
                // The thread may be null, closed, aborting, not started, may not terminate,
                // or may already be aborted.  All of these states will generate an exception.
            }

            if (!DetectionWaitHandle.SafeWaitHandle.IsClosed)
            {
                try
                {
                    DetectionWaitHandle.Close();
                }
                catch
                {
                    // The handle may be invalid or uninitialized, these
                    // will generate an exception when attempting to close
                    // a handle that has either been closed or never opened.
                }
            }

            if (!DeviceDetectedWaitHandle.SafeWaitHandle.IsClosed)
            {
                try
                {
                    DeviceDetectedWaitHandle.Close();
                }
                catch
                {
                    // The handle may be invalid or uninitialized, these
                    // will generate an exception when attempting to close
                    // a handle that has either been closed or never opened.
                }
            }
        }
        #endregion

        #region Events

        public static event DeviceEventHandler DeviceDetectionAttempted
        {
            // Every add and remove accessor uses the same lock-free pattern. Combine or Remove
            // builds a new delegate, and CompareExchange publishes it only if the field still
            // holds the value that was read. If another thread changed the field first, the loop
            // retries with the newer value, so concurrent subscriptions are never lost.
            add
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = DeviceDetectionAttemptedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref DeviceDetectionAttemptedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = DeviceDetectionAttemptedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref DeviceDetectionAttemptedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event EventHandler DeviceDetectionStarted
        {
            add
            {
                EventHandler previousHandler;
                EventHandler currentHandler = DeviceDetectionStartedEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref DeviceDetectionStartedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                EventHandler previousHandler;
                EventHandler currentHandler = DeviceDetectionStartedEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref DeviceDetectionStartedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DeviceEventHandler DeviceDetectionCanceled
        {
            add
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = DeviceDetectionCanceledEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref DeviceDetectionCanceledEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = DeviceDetectionCanceledEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref DeviceDetectionCanceledEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event EventHandler DeviceDetectionCompleted
        {
            add
            {
                EventHandler previousHandler;
                EventHandler currentHandler = DeviceDetectionCompletedEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref DeviceDetectionCompletedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                EventHandler previousHandler;
                EventHandler currentHandler = DeviceDetectionCompletedEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref DeviceDetectionCompletedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event ExceptionEventHandler DeviceDetectionExceptionOccurred
        {
            add
            {
                ExceptionEventHandler previousHandler;
                ExceptionEventHandler currentHandler = DeviceDetectionExceptionOccurredEvent;

                do
                {
                    previousHandler = currentHandler;
                    ExceptionEventHandler newHandler = (ExceptionEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<ExceptionEventHandler>(
                        ref DeviceDetectionExceptionOccurredEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                ExceptionEventHandler previousHandler;
                ExceptionEventHandler currentHandler = DeviceDetectionExceptionOccurredEvent;

                do
                {
                    previousHandler = currentHandler;
                    ExceptionEventHandler newHandler = (ExceptionEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<ExceptionEventHandler>(
                        ref DeviceDetectionExceptionOccurredEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DeviceEventHandler DeviceDetected
        {
            add
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = DeviceDetectedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref DeviceDetectedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = DeviceDetectedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref DeviceDetectedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DeviceEventHandler DeviceFailure
        {
            add
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = DeviceFailureEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref DeviceFailureEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = DeviceFailureEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref DeviceFailureEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DeviceEventHandler SerialDeviceDetected
        {
            add
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = SerialDeviceDetectedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref SerialDeviceDetectedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = SerialDeviceDetectedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref SerialDeviceDetectedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DeviceEventHandler BluetoothDeviceDetected
        {
            add
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = BluetoothDeviceDetectedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref BluetoothDeviceDetectedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = BluetoothDeviceDetectedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref BluetoothDeviceDetectedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event EventHandler DeviceEnumeration
        {
            add
            {
                EventHandler previousHandler;
                EventHandler currentHandler = DeviceEnumerationEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref DeviceEnumerationEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                EventHandler previousHandler;
                EventHandler currentHandler = DeviceEnumerationEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref DeviceEnumerationEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DeviceEventHandler UsbDeviceDetected
        {
            add
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = UsbDeviceDetectedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref UsbDeviceDetectedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DeviceEventHandler previousHandler;
                DeviceEventHandler currentHandler = UsbDeviceDetectedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DeviceEventHandler newHandler = (DeviceEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DeviceEventHandler>(
                        ref UsbDeviceDetectedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event AzimuthEventHandler CurrentBearingChanged
        {
            add
            {
                AzimuthEventHandler previousHandler;
                AzimuthEventHandler currentHandler = CurrentBearingChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    AzimuthEventHandler newHandler = (AzimuthEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<AzimuthEventHandler>(
                        ref CurrentBearingChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                AzimuthEventHandler previousHandler;
                AzimuthEventHandler currentHandler = CurrentBearingChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    AzimuthEventHandler newHandler = (AzimuthEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<AzimuthEventHandler>(
                        ref CurrentBearingChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DistanceEventHandler CurrentAltitudeChanged
        {
            add
            {
                DistanceEventHandler previousHandler;
                DistanceEventHandler currentHandler = CurrentAltitudeChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DistanceEventHandler newHandler = (DistanceEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DistanceEventHandler>(
                        ref CurrentAltitudeChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DistanceEventHandler previousHandler;
                DistanceEventHandler currentHandler = CurrentAltitudeChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DistanceEventHandler newHandler = (DistanceEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DistanceEventHandler>(
                        ref CurrentAltitudeChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event SpeedEventHandler CurrentSpeedChanged
        {
            add
            {
                SpeedEventHandler previousHandler;
                SpeedEventHandler currentHandler = CurrentSpeedChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    SpeedEventHandler newHandler = (SpeedEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<SpeedEventHandler>(
                        ref CurrentSpeedChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                SpeedEventHandler previousHandler;
                SpeedEventHandler currentHandler = CurrentSpeedChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    SpeedEventHandler newHandler = (SpeedEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<SpeedEventHandler>(
                        ref CurrentSpeedChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event SatelliteCollectionEventHandler CurrentSatellitesChanged
        {
            add
            {
                SatelliteCollectionEventHandler previousHandler;
                SatelliteCollectionEventHandler currentHandler = CurrentSatellitesChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    SatelliteCollectionEventHandler newHandler = (SatelliteCollectionEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<SatelliteCollectionEventHandler>(
                        ref CurrentSatellitesChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                SatelliteCollectionEventHandler previousHandler;
                SatelliteCollectionEventHandler currentHandler = CurrentSatellitesChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    SatelliteCollectionEventHandler newHandler = (SatelliteCollectionEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<SatelliteCollectionEventHandler>(
                        ref CurrentSatellitesChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event EventHandler CurrentFixObtained
        {
            add
            {
                EventHandler previousHandler;
                EventHandler currentHandler = CurrentFixObtainedEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref CurrentFixObtainedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                EventHandler previousHandler;
                EventHandler currentHandler = CurrentFixObtainedEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref CurrentFixObtainedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event EventHandler CurrentFixLost
        {
            add
            {
                EventHandler previousHandler;
                EventHandler currentHandler = CurrentFixLostEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref CurrentFixLostEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                EventHandler previousHandler;
                EventHandler currentHandler = CurrentFixLostEvent;

                do
                {
                    previousHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<EventHandler>(
                        ref CurrentFixLostEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DateTimeEventHandler CurrentUtcDateTimeChanged
        {
            add
            {
                DateTimeEventHandler previousHandler;
                DateTimeEventHandler currentHandler = CurrentUtcDateTimeChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DateTimeEventHandler newHandler = (DateTimeEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DateTimeEventHandler>(
                        ref CurrentUtcDateTimeChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DateTimeEventHandler previousHandler;
                DateTimeEventHandler currentHandler = CurrentUtcDateTimeChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DateTimeEventHandler newHandler = (DateTimeEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DateTimeEventHandler>(
                        ref CurrentUtcDateTimeChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event PositionEventHandler CurrentPositionChanged
        {
            add
            {
                PositionEventHandler previousHandler;
                PositionEventHandler currentHandler = CurrentPositionChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    PositionEventHandler newHandler = (PositionEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<PositionEventHandler>(
                        ref CurrentPositionChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                PositionEventHandler previousHandler;
                PositionEventHandler currentHandler = CurrentPositionChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    PositionEventHandler newHandler = (PositionEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<PositionEventHandler>(
                        ref CurrentPositionChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DilutionOfPrecisionEventHandler CurrentMeanDilutionOfPrecisionChanged
        {
            add
            {
                DilutionOfPrecisionEventHandler previousHandler;
                DilutionOfPrecisionEventHandler currentHandler = CurrentMeanDilutionOfPrecisionChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DilutionOfPrecisionEventHandler newHandler = (DilutionOfPrecisionEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DilutionOfPrecisionEventHandler>(
                        ref CurrentMeanDilutionOfPrecisionChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DilutionOfPrecisionEventHandler previousHandler;
                DilutionOfPrecisionEventHandler currentHandler = CurrentMeanDilutionOfPrecisionChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DilutionOfPrecisionEventHandler newHandler = (DilutionOfPrecisionEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DilutionOfPrecisionEventHandler>(
                        ref CurrentMeanDilutionOfPrecisionChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DilutionOfPrecisionEventHandler CurrentHorizontalDilutionOfPrecisionChanged
        {
            add
            {
                DilutionOfPrecisionEventHandler previousHandler;
                DilutionOfPrecisionEventHandler currentHandler = CurrentHorizontalDilutionOfPrecisionChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DilutionOfPrecisionEventHandler newHandler = (DilutionOfPrecisionEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DilutionOfPrecisionEventHandler>(
                        ref CurrentHorizontalDilutionOfPrecisionChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DilutionOfPrecisionEventHandler previousHandler;
                DilutionOfPrecisionEventHandler currentHandler = CurrentHorizontalDilutionOfPrecisionChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DilutionOfPrecisionEventHandler newHandler = (DilutionOfPrecisionEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DilutionOfPrecisionEventHandler>(
                        ref CurrentHorizontalDilutionOfPrecisionChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        public static event DilutionOfPrecisionEventHandler CurrentVerticalDilutionOfPrecisionChanged
        {
            add
            {
                DilutionOfPrecisionEventHandler previousHandler;
                DilutionOfPrecisionEventHandler currentHandler = CurrentVerticalDilutionOfPrecisionChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DilutionOfPrecisionEventHandler newHandler = (DilutionOfPrecisionEventHandler)Delegate.Combine(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DilutionOfPrecisionEventHandler>(
                        ref CurrentVerticalDilutionOfPrecisionChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }

            remove
            {
                DilutionOfPrecisionEventHandler previousHandler;
                DilutionOfPrecisionEventHandler currentHandler = CurrentVerticalDilutionOfPrecisionChangedEvent;

                do
                {
                    previousHandler = currentHandler;
                    DilutionOfPrecisionEventHandler newHandler = (DilutionOfPrecisionEventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = Interlocked.CompareExchange<DilutionOfPrecisionEventHandler>(
                        ref CurrentVerticalDilutionOfPrecisionChangedEvent, newHandler, previousHandler);
                }
                while (currentHandler != previousHandler);
            }
        }

        #endregion Events

        #region Properties and Event Calling

        public static int MaximumSerialPortToScan
        {
            get
            {
                return pMaximumSerialPortToScan;
            }

            set
            {
                pMaximumSerialPortToScan = value;
            }
        }

        /// <summary>
        /// Gets the current universal coordinated time (UTC) date and time reading.
        /// </summary>
        /// <value>
        /// The time is generally the current date and time (UTC).  They are not the
        /// date and time as of the actual GPS fix sequence.  If the value is that of
        /// <see cref="DateTime.MaxValue"/>, current status cannot be determined.  
        /// Additionally, if the current status is "no fix", this value may be
        /// outdated.</value>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static DateTime CurrentUtcDateTime
        {
            get
            {
                return pCurrentUtcDateTime;
            }
        }

        /// <summary>
        /// Sets the current UTC date and time reading.
        /// </summary>
        /// <param name="dateTime"></param>
        public static void SetCurrentUtcDateTime(object sender, DateTime dateTime)
        {
            // Setters return early on an equal value, so each change event fires only for real
            // changes and never for a repeated reading.
            if (pCurrentUtcDateTime.Equals(dateTime)) return;

            pCurrentUtcDateTime = dateTime;

            // Set System time if system clock synchronization is enabled and 
            // the device has a valid GPS fix.
            if (pCurrentlyFixed && pIsClockSynchronizationEnabled)
            {
                SYSTEMTIME systemTime = new SYSTEMTIME();
                // SetLocalTime takes local time, so the UTC reading is converted first. Every
                // field is narrowed to short, which covers all values DateTime can produce.
                DateTime localTime = pCurrentUtcDateTime.ToLocalTime();

                systemTime.Year = (short)localTime.Year;
                systemTime.Month = (short)localTime.Month;
                systemTime.Day = (short)localTime.Day;
                systemTime.DayOfWeek = (short)localTime.DayOfWeek;
                systemTime.Hour = (short)localTime.Hour;
                systemTime.Minute = (short)localTime.Minute;
                systemTime.Second = (short)localTime.Second;
                systemTime.Milliseconds = (short)localTime.Millisecond;
                NativeMethods.SetLocalTime(ref systemTime);
            }

            if (CurrentUtcDateTimeChangedEvent != null)
            {
                // BeginInvoke raises the event asynchronously, so handlers may run on another
                // thread after the setter has returned. Handlers read the value from the event
                // arguments, which hold the value at the time of the call.
                DynamicEvent.BeginInvoke(CurrentUtcDateTimeChangedEvent, sender, new DateTimeEventArgs(pCurrentUtcDateTime));
            }
        }

        /// <summary>
        /// Gets the current altitude reading, in meters.
        /// </summary>
        /// <value>The altitude may be a negative number if the altitude is below 
        /// sea level.  If the value is NaN, the current status cannot be determined.  
        /// Additionally, if the current status is "no fix", the value may be outdated.</value>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static Distance CurrentAltitude
        {
            get
            {
                return pCurrentAltitude;
            }
        }

        /// <summary>
        /// Sets the current reading for altitude.
        /// </summary>
        /// <param name="altitude">The altitude reading provided by the SatelliteInterpreter.
        /// The units of measurement should be meters.</param>
        public static void SetCurrentAltitude(object sender, Distance altitude)
        {
            if (pCurrentAltitude.Equals(altitude)) return;

            pCurrentAltitude = altitude;

            if (CurrentAltitudeChangedEvent != null)
            {
                DynamicEvent.BeginInvoke(CurrentAltitudeChangedEvent, sender, new DistanceEventArgs(pCurrentAltitude));
            }
        }

        /// <summary>
        /// Gets the current mean dilution of precision (Mean-DOP).
        /// </summary>
        /// <value>
        /// <para>DOP is an index indicating how good or bad the geometry of the 
        /// locating satellites is.  Low DOP values correspond to locating satellites
        /// scattered well across the sky which gives the ability to make precise locates.
        /// High DOP values occur when the locating satellites are not well spread out and
        /// therefore increase the uncertainty of the locate.  The lower the DOP value the
        /// better.  A typical DOP value ranges from 1 to 15.
        /// </para>
        /// <para>
        /// When a GPS receiver has valid reception from three satellites, it is able to 
        /// perform two-dimensional (latitude, longitude) locates.  When a fourth satellite
        /// is in view, the receiver can perform height measurements and three-dimensional
        /// (latitude, longitude, height) locates.
        /// </para>
        /// <para>
        /// Mean DOP is an index indicating how good or bad the two-dimensional 
        /// (latitude, longitude) geometry is.
        /// </para>
        /// </value>
        /// <remarks>
        /// DOP is often presented in categories that describe how good or bad of a situation it represents.
        /// It is also common to relate DOP values to percentage probability of being within a certain distance
        /// of the true location.  The following sets some commonly used DOP ratings:
        /// <list type="table">
        /// <item><term>DOP Value</term>
        /// <description>Rating</description>
        /// </item>
        /// <item><term>&lt; 1</term>
        /// <description>Ideal; The best possible confidence level to be used for applications such as 
        /// aircraft landing and other applications that require negligible locating errors.</description>
        /// </item>
        /// <item><term>1 - 2</term>
        /// <description>Excellent; The measurements are of the highest possible confidence to be used for applications such as 
        /// aircraft landing and other applications that required very low locating errors.</description>
        /// </item>
        /// <item><term>3 - 5</term>
        /// <description>Good; Represents a level that marks the minimum appropriate for making business 
        /// decisions.  Positions could be used to determine where corrective actions need to occur,
        /// but the decision for those actions should be based upon more accurate measurements.</description>
        /// </item>
        /// <item><term>6 - 8</term>
        /// <description>Moderate; The positions can be used to calculate an approximation of the location, but
        /// in a value which would not be appropriate for decision making.</description>
        /// </item>
        /// <item><term>9 - 20</term>
        /// <description>Fair; The positions should only be used to calculate a rough estimate of an actual
        /// location.</description>
        /// </item>
        /// <item><term>&gt; 20</term>
        /// <description>Poor; Not recommended for any type of decision making.</description>
        /// </item>
        /// </list>
        /// </remarks>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static DilutionOfPrecision CurrentMeanDilutionOfPrecision
        {
            get
            {
                return pCurrentMeanDilutionOfPrecision;
            }
        }

        /// <summary>
        /// Sets the current mean dilution of precision (Mean-DOP).
        /// </summary>
        /// <param name="meanDilutionOfPrecision"></param>
        public static void SetCurrentMeanDilutionOfPrecision(object sender, DilutionOfPrecision meanDilutionOfPrecision)
        {
            if (pCurrentMeanDilutionOfPrecision.Equals(meanDilutionOfPrecision)) return;

            pCurrentMeanDilutionOfPrecision = meanDilutionOfPrecision;

            if (CurrentMeanDilutionOfPrecisionChangedEvent != null)
            {
                DynamicEvent.BeginInvoke(CurrentMeanDilutionOfPrecisionChangedEvent, sender, new DilutionOfPrecisionEventArgs(pCurrentMeanDilutionOfPrecision));
            }
        }

        /// <summary>
        /// Gets the current vertical dilution of precision (Vertical-DOP).
        /// </summary>
        /// <value>
        /// <para>DOP is an index indicating how good or bad the geometry of the 
        /// locating satellites is.  Low DOP values correspond to locating satellites
        /// scattered well across the sky which gives the ability to make precise locates.
        /// High DOP values occur when the locating satellites are not well spread out and
        /// therefore increase the uncertainty of the locate.  The lower the DOP value the
        /// better.  A typical DOP value ranges from 1 to 15.
        /// </para>
        /// <para>
        /// When a GPS receiver has valid reception from three satellites, it is able to 
        /// perform two-dimensional (latitude, longitude) locates.  When a fourth satellite
        /// is in view, the receiver can perform height measurements and three-dimensional
        /// (latitude, longitude, height) locates.
        /// </para>
        /// <para>
        /// Vertical DOP is an index indicating how good or bad the height, or 
        /// elevation, geometry is.
        /// </para>
        /// </value>
        /// <remarks>
        /// DOP is often presented in categories that describe how good or bad of a situation it represents.
        /// It is also common to relate DOP values to percentage probability of being within a certain distance
        /// of the true location.  The following sets some commonly used DOP ratings:
        /// <list type="table">
        /// <item><term>DOP Value</term>
        /// <description>Rating</description>
        /// </item>
        /// <item><term>&lt; 1</term>
        /// <description>Ideal; The best possible confidence level to be used for applications such as 
        /// aircraft landing and other applications that require negligible locating errors.</description>
        /// </item>
        /// <item><term>1 - 2</term>
        /// <description>Excellent; The measurements are of the highest possible confidence to be used for applications such as 
        /// aircraft landing and other applications that required very low locating errors.</description>
        /// </item>
        /// <item><term>3 - 5</term>
        /// <description>Good; Represents a level that marks the minimum appropriate for making business 
        /// decisions.  Positions could be used to determine where corrective actions need to occur,
        /// but the decision for those actions should be based upon more accurate measurements.</description>
        /// </item>
        /// <item><term>6 - 8</term>
        /// <description>Moderate; The positions can be used to calculate an approximation of the location, but
        /// in a value which would not be appropriate for decision making.</description>
        /// </item>
        /// <item><term>9 - 20</term>
        /// <description>Fair; The positions should only be used to calculate a rough estimate of an actual
        /// location.</description>
        /// </item>
        /// <item><term>&gt; 20</term>
        /// <description>Poor; Not recommended for any type of decision making.</description>
        /// </item>
        /// </list>
        /// </remarks>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static DilutionOfPrecision CurrentVerticalDilutionOfPrecision
        {
            get
            {
                return pCurrentVerticalDilutionOfPrecision;
            }
        }

        /// <summary>
        /// Sets the current vertical dilution of precision (Vertical-DOP).
        /// </summary>
        /// <param name="verticalDilutionOfPrecision"></param>
        public static void SetCurrentVerticalDilutionOfPrecision(object sender, DilutionOfPrecision verticalDilutionOfPrecision)
        {
            if (pCurrentVerticalDilutionOfPrecision.Equals(verticalDilutionOfPrecision)) return;

            pCurrentVerticalDilutionOfPrecision = verticalDilutionOfPrecision;

            if (CurrentVerticalDilutionOfPrecisionChangedEvent != null)
            {
                DynamicEvent.BeginInvoke(CurrentVerticalDilutionOfPrecisionChangedEvent, sender, new DilutionOfPrecisionEventArgs(pCurrentVerticalDilutionOfPrecision));
            }
        }

        /// <summary>
        /// Gets the current horizontal dilution of precision (DOP).
        /// </summary>
        /// <value>
        /// <para>DOP is an index indicating how good or bad the geometry of the 
        /// locating satellites is.  Low DOP values correspond to locating satellites
        /// scattered well across the sky which gives the ability to make precise locates.
        /// High DOP values occur when the locating satellites are not well spread out and
        /// therefore increase the uncertainty of the locate.  The lower the DOP value the
        /// better.  A typical DOP value ranges from 1 to 15.
        /// </para>
        /// <para>
        /// When a GPS receiver has valid reception from three satellites, it is able to 
        /// perform two-dimensional (latitude, longitude) locates.  When a fourth satellite
        /// is in view, the receiver can perform height measurements and three-dimensional
        /// (latitude, longitude, height) locates.
        /// </para>
        /// <para>
        /// Horizontal DOP is an index indicating how good or bad the latitude/longitude
        /// geometry is.
        /// </para>
        /// </value>
        /// <remarks>
        /// DOP is often presented in categories that describe how good or bad of a situation it represents.
        /// It is also common to relate DOP values to percentage probability of being within a certain distance
        /// of the true location.  The following sets some commonly used DOP ratings:
        /// <list type="table">
        /// <item><term>DOP Value</term>
        /// <description>Rating</description>
        /// </item>
        /// <item><term>&lt; 1</term>
        /// <description>Ideal; The best possible confidence level to be used for applications such as 
        /// aircraft landing and other applications that require negligible locating errors.</description>
        /// </item>
        /// <item><term>1 - 2</term>
        /// <description>Excellent; The measurements are of the highest possible confidence to be used for applications such as 
        /// aircraft landing and other applications that required very low locating errors.</description>
        /// </item>
        /// <item><term>3 - 5</term>
        /// <description>Good; Represents a level that marks the minimum appropriate for making business 
        /// decisions.  Positions could be used to determine where corrective actions need to occur,
        /// but the decision for those actions should be based upon more accurate measurements.</description>
        /// </item>
        /// <item><term>6 - 8</term>
        /// <description>Moderate; The positions can be used to calculate an approximation of the location, but
        /// in a value which would not be appropriate for decision making.</description>
        /// </item>
        /// <item><term>9 - 20</term>
        /// <description>Fair; The positions should only be used to calculate a rough estimate of an actual
        /// location.</description>
        /// </item>
        /// <item><term>&gt; 20</term>
        /// <description>Poor; Not recommended for any type of decision making.</description>
        /// </item>
        /// </list>
        /// </remarks>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static DilutionOfPrecision CurrentHorizontalDilutionOfPrecision
        {
            get
            {
                return pCurrentHorizontalDilutionOfPrecision;
            }
        }

        /// <summary>
        /// Sets the current horizontal dilution of precision (DOP).
        /// </summary>
        /// <param name="horizontalDilutionOfPrecision"></param>
        public static void SetCurrentHorizontalDilutionOfPrecision(object sender, DilutionOfPrecision horizontalDilutionOfPrecision)
        {
            if (pCurrentHorizontalDilutionOfPrecision.Equals(horizontalDilutionOfPrecision)) return;

            pCurrentHorizontalDilutionOfPrecision = horizontalDilutionOfPrecision;

            if (CurrentHorizontalDilutionOfPrecisionChangedEvent != null)
            {
                DynamicEvent.BeginInvoke(CurrentHorizontalDilutionOfPrecisionChangedEvent, sender, new DilutionOfPrecisionEventArgs(pCurrentHorizontalDilutionOfPrecision));
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not this machine will interact with
        /// serial devices which have associated Bluetooth addresses.
        /// </summary>
        public static bool AllowBluetoothConnections
        {
            get
            {
                return pAllowBluetoothConnections;
            }

            set
            {
                pAllowBluetoothConnections = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not this machine will interact with
        /// serially connected devices.
        /// </summary>
        public static bool AllowSerialConnections
        {
            get
            {
                return pAllowSerialConnections;
            }

            set
            {
                pAllowSerialConnections = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if Windows GPS.NET should query at
        /// least once on Bluetooth virtual serial ports.
        /// </summary>
        public static bool IsSerialDeviceQueriedBeforeReading
        {
            get
            {
                return _IsSerialDeviceQueriedBeforeReading;
            }

            set
            {
                _IsSerialDeviceQueriedBeforeReading = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the GPS.NET device caching
        /// feature is enabled.  By default, this is true.
        /// </summary>
        public static bool IsDeviceCacheEnabled
        {
            get
            {
                return pIsDeviceCacheEnabled;
            }

            set
            {
                pIsDeviceCacheEnabled = value;
            }
        }

        /// <summary>
        /// Gets the current Speed traveled, in meters per second.
        /// </summary>
        /// <value>If the value is NaN, the current status cannot be determined.  
        /// Additionally, if the current status is "no fix", the value may be outdated.</value>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static Speed CurrentSpeed
        {
            get
            {
                return pCurrentSpeed;
            }
        }

        /// <summary>
        /// Sets the current speed, in meters per second (m/s).
        /// </summary>
        /// <param name="speed">The speed, in m/s.</param>
        public static void SetCurrentSpeed(object sender, Speed speed)
        {
            if (pCurrentSpeed.Equals(speed)) return;

            pCurrentSpeed = speed;

            if (CurrentSpeedChangedEvent != null)
            {
                DynamicEvent.BeginInvoke(CurrentSpeedChangedEvent, sender, new SpeedEventArgs(pCurrentSpeed));
            }
        }

        /// <summary>
        /// Gets a read-only collection of the current satellites known to be in
        /// view, as reported by the GPS device.
        /// </summary>
        /// <remarks>
        /// GPS.NET makes sure that a satellite in the collection
        /// is not reported twice.
        /// </remarks>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static SatelliteCollection CurrentSatellites
        {
            get
            {
                return pCurrentSatellites;
            }
        }

        /// <summary>
        /// Sets the current collection of satellites.
        /// </summary>
        /// <param name="satellites"></param>
        public static void SetCurrentSatellites(object sender, SatelliteCollection satellites)
        {
            // Merging happens on a pool thread, so the caller returns at once. The
            // SatelliteCollection passed in must not be changed afterwards, because the merge
            // reads it later.
            TorveLin.Threading.ThreadPool.Queue(new WaitCallback(
                BeginSetCurrentSatellites), new object[] { sender, satellites });
        }

        private static void BeginSetCurrentSatellites(object state)
        {
            object[] objects = (object[])state;
            object sender = objects[0];
            SatelliteCollection satellites = (SatelliteCollection)objects[1];

            // Locks are always taken in the same order: the incoming collection's SyncRoot first,
            // then pCurrentSatellites itself. Reversing this order elsewhere could deadlock.
            lock (satellites.SyncRoot)
            {
                lock (pCurrentSatellites)
                {
                    // MergeWith reports whether anything changed. The event fires only then, and
                    // it carries the shared live collection rather than a copy.
                    if (pCurrentSatellites.MergeWith(satellites) && CurrentSatellitesChangedEvent != null)
                    {
                        DynamicEvent.BeginInvoke(CurrentSatellitesChangedEvent, sender, new SatelliteCollectionEventArgs(pCurrentSatellites));
                    }
                }
            }
        }

        /// <summary>
        /// Gets the current direction travelled.
        /// </summary>
        /// <value>Tracked direction, in degrees from True North 
        /// clockwise starting at 0.  If this value is double.MinValue,
        /// current status may not be known.</value>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static Azimuth CurrentBearing
        {
            get
            {
                return pCurrentBearing;
            }
        }

        /// <summary>
        /// Sets the current direction traveled as reported by the GPS device. 
        /// </summary>
        /// <param name="bearing"></param>
        public static void SetCurrentBearing(object sender, Azimuth bearing)
        {
            if (pCurrentBearing.Equals(bearing)) return;

            pCurrentBearing = bearing;

            if (CurrentBearingChangedEvent != null)
            {
                DynamicEvent.BeginInvoke(CurrentBearingChangedEvent, sender, new AzimuthEventArgs(pCurrentBearing));
            }
        }

        /// <summary>
        /// Gets a value indicating if GPS.NET is currently tracked by the minimum number
        /// of satellites required to provide an accurate position fix.
        /// </summary>
        public static bool CurrentlyFixed
        {
            get
            {
                return pCurrentlyFixed;
            }
        }

        /// <summary>
        /// Sets whether a position fix is currently available.
        /// </summary>
        /// <param name="isFixed">True if a fix is available.</param>
        public static void SetCurrentlyFixed(object sender, bool isFixed)
        {
            // Only a change of state raises an event, so a fix obtained twice in a row raises
            // CurrentFixObtained once.
            if (pCurrentlyFixed == isFixed) return;

            pCurrentlyFixed = isFixed;

            if (pCurrentlyFixed)
            {
                if (CurrentFixObtainedEvent != null)
                {
                    DynamicEvent.BeginInvoke(CurrentFixObtainedEvent, sender, EventArgs.Empty);
                }
            }
            else
            {
                if (CurrentFixLostEvent != null)
                {
                    DynamicEvent.BeginInvoke(CurrentFixLostEvent, sender, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets the current position (longitude and latitude).
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static Position CurrentPosition
        {
            get
            {
                return pCurrentPosition;
            }
        }

        /// <summary>
        /// Sets the current position.
        /// </summary>
        /// <param name="position">A <see cref="Position"/> object.</param>
        public static void SetCurrentPosition(object sender, Position position)
        {
            if (pCurrentPosition.Equals(position)) return;

            pCurrentPosition = position;

            if (CurrentPositionChangedEvent != null)
            {
                // The position event carries CurrentUtcDateTime as it is at that moment. If the
                // time is set after the position, the event holds the earlier time.
                DynamicEvent.BeginInvoke(CurrentPositionChangedEvent, sender, new PositionEventArgs(pCurrentPosition, CurrentUtcDateTime));
            }
        }
        #endregion Properties and Event Calling

        #region Methods

        public static void RegisterGpsDevice(Device device, string protocol)
        {
            device.SetProtocol(protocol);
            RegisterGpsDevice(device);
        }

        // Called by devices that recognised a protocol, usually from the detection thread. It adds
        // the device to pGpsDevices and to the per-transport list, raises events, and stores the
        // device settings under the current user's registry key so that the next start can try
        // this device first.
        public static void RegisterGpsDevice(Device device)
        {
            try
            {
                // Make sure the device has a protocol.
                if (device.Protocol == null || device.Protocol.Length == 0)
                {
                    throw new ArgumentNullException("device.Protocol", "In order for a device to be registered as a GPS device, its GPS data protocol name must be known.  The device specified has no protocol information.  Call the RegisterGpsDevice method with an extra \"protocol\" parameter to solve this issue.");
                }

                // The flag is set before the duplicate check, so registering a device a second
                // time still marks it as a GPS device.
                device.SetIsGpsDevice(true);

                // Check to see if already registered
                if (pGpsDevices.Contains(device))
                {
                    DeviceDetectedWaitHandle.Set();
                    return;
                }

                SerialDevice serialDevice = device as SerialDevice;
                TorveLin.IO.Bluetooth.BluetoothDevice bluetoothDevice = device as TorveLin.IO.Bluetooth.BluetoothDevice;
                VirtualDevice virtualDevice = device as VirtualDevice;
                UsbDevice usbDevice = device as UsbDevice;

                // Register in master list.
                lock (pGpsDevices.SyncRoot)
                {
                    pGpsDevices.Add(device);
                }

                // Sleep(0) yields the rest of the time slice so that threads polling pGpsDevices,
                // such as GetDeviceByProtocol, can see the new entry.
                Thread.Sleep(0);

                // First device detected and we are only detecting one.
                if (pGpsDevices.Count == 1)
                {
                    // Cancel detection
                    if (pIsOnlyFirstDeviceDetected)
                    {
                        // Cancelling is queued on the thread pool because CancelDetection joins
                        // and may abort the detection thread, and this method is usually running
                        // on that thread.
                        System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(CancelDetection));
                    }

                    // Cache the device
                    RegistryKey keySettings = null;

                    try
                    {
                        keySettings = Registry.CurrentUser.OpenSubKey(
                            @"Software\PrireLin\GPS.NET\2.0\", true);

                        if (keySettings == null)
                        {
                            keySettings = Registry.CurrentUser.CreateSubKey(
                                @"Software\PrireLin\GPS.NET\2.0\");
                        }

                        if (serialDevice != null)
                        {
                            keySettings.SetValue("Last Used Device", "Serial Devices\\" + serialDevice.ToString());
                        }
                        else if (bluetoothDevice != null)
                        {
                            keySettings.SetValue("Last Used Device", "Bluetooth Devices\\" + bluetoothDevice.ToString());
                        }
                        else if (usbDevice != null)
                        {
                            keySettings.SetValue("Last Used Device", "USB Devices\\" + usbDevice.ToString());
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (keySettings != null)
                        {
                            keySettings.Close();
                        }
                    }
                }

                // Notify waiting threads
                DeviceDetectedWaitHandle.Set();

                // Raise the detected event for any listeners
                OnDeviceDetected(device);

                // Make sure we have not already done serial detection on this device
                if (serialDevice != null)
                {
                    if (!pSerialGpsDevices.Contains(serialDevice))
                    {
                        lock (pSerialGpsDevices.SyncRoot)
                        {
                            pSerialGpsDevices.Add(serialDevice);
                        }

                        OnSerialDeviceDetected(serialDevice);

                        RegistryKey keySerial = null;

                        try
                        {
                            keySerial = Registry.CurrentUser.OpenSubKey(
                                @"Software\PrireLin\GPS.NET\2.0\Serial Devices\" +
                                serialDevice.ToString(), true);

                            if (keySerial == null)
                            {
                                keySerial = Registry.CurrentUser.CreateSubKey(
                                    @"Software\PrireLin\GPS.NET\2.0\Serial Devices\" +
                                    serialDevice.ToString());
                            }

                            keySerial.SetValue("Port Name", serialDevice.PortName);
                            // Baud rate, data bits and stop bits are stored as ints.
                            // RefreshSerialDevices reads them back and casts them to the enums,
                            // falling back to 4800, 8 and 1 when a value is absent.
                            keySerial.SetValue("Baud Rate", (int)serialDevice.BaudRate);
                            keySerial.SetValue("Data Bits", (int)serialDevice.DataBits);
                            keySerial.SetValue("Stop Bits", (int)serialDevice.StopBits);
                            keySerial.SetValue("Protocol", serialDevice.Protocol);
                        }
                        catch
                        {
                        }
                        finally
                        {
                            if (keySerial != null)
                            {
                                keySerial.Close();
                            }
                        }
                    }
                }
                else if (bluetoothDevice != null)
                {
                    // Make sure we have not already done Bluetooth detection on this device
                    if (!pBluetoothGpsDevices.Contains(bluetoothDevice))
                    {
                        lock (pBluetoothGpsDevices.SyncRoot)
                        {
                            pBluetoothGpsDevices.Add(bluetoothDevice);
                        }

                        OnBluetoothDeviceDetected(bluetoothDevice);

                        RegistryKey keyBluetooth = null;

                        try
                        {
                            keyBluetooth = Registry.CurrentUser.OpenSubKey(
                                @"Software\PrireLin\GPS.NET\2.0\Bluetooth Devices\" +
                                bluetoothDevice.ToString(), true);

                            if (keyBluetooth == null)
                            {
                                keyBluetooth = Registry.CurrentUser.CreateSubKey(
                                    @"Software\PrireLin\GPS.NET\2.0\Bluetooth Devices\" +
                                    bluetoothDevice.ToString());
                            }

                            keyBluetooth.SetValue("Name", bluetoothDevice.DeviceName);
                            keyBluetooth.SetValue("Address", bluetoothDevice.Address.ToString());
                            keyBluetooth.SetValue("Protocol", bluetoothDevice.Protocol);
                        }
                        catch
                        {
                        }
                        finally
                        {
                            if (keyBluetooth != null)
                            {
                                keyBluetooth.Close();
                            }
                        }
                    }
                }
                else if (virtualDevice != null)
                {
                    // Make sure we have not already done virtual detection on this device
                    if (!pVirtualGpsDevices.Contains(virtualDevice))
                    {
                        lock (pVirtualGpsDevices.SyncRoot)
                        {
                            pVirtualGpsDevices.Add(virtualDevice);
                        }
                    }
                }
                else if (usbDevice != null)
                {
                    // Make sure we have not already done USB detection on this device
                    if (!pUsbGpsDevices.Contains(usbDevice))
                    {
                        lock (pUsbGpsDevices.SyncRoot)
                        {
                            pUsbGpsDevices.Add(usbDevice);
                        }

                        OnUsbDeviceDetected(usbDevice);

                        RegistryKey keyUsb = null;

                        try
                        {
                            keyUsb = Registry.CurrentUser.OpenSubKey(
                                @"Software\PrireLin\GPS.NET\2.0\USB Devices\" +
                                usbDevice.ToString(), true);

                            if (keyUsb == null)
                            {
                                keyUsb = Registry.CurrentUser.CreateSubKey(
                                    @"Software\PrireLin\GPS.NET\2.0\USB Devices\" +
                                    usbDevice.ToString());
                            }

                            keyUsb.SetValue("Name", usbDevice.DeviceName);
                            keyUsb.SetValue("Path", usbDevice.Path);
                            keyUsb.SetValue("Protocol", usbDevice.Protocol);
                        }
                        catch
                        {
                        }
                        finally
                        {
                            if (keyUsb != null)
                            {
                                keyUsb.Close();
                            }
                        }
                    }
                }
            }
            catch
            {
                // The exception is rethrown unchanged. Nothing is rolled back, so the device may
                // already be flagged and listed when an exception escapes.
                throw;
            }
        }

        private static void OnDeviceDetected(Device device)
        {
            if (DeviceDetectedEvent != null)
            {
                DynamicEvent.BeginInvoke(DeviceDetectedEvent, device, new DeviceEventArgs(device));
            }
        }

        private static void OnDeviceFailure(Device device)
        {
            if (DeviceFailureEvent != null)
            {
                DynamicEvent.BeginInvoke(DeviceFailureEvent, device, new DeviceEventArgs(device));
            }
        }

        private static void OnSerialDeviceDetected(SerialDevice device)
        {
            if (SerialDeviceDetectedEvent != null)
            {
                DynamicEvent.BeginInvoke(SerialDeviceDetectedEvent, device, new DeviceEventArgs(device));
            }
        }

        private static void OnBluetoothDeviceDetected(TorveLin.IO.Bluetooth.BluetoothDevice device)
        {
            if (BluetoothDeviceDetectedEvent != null)
            {
                DynamicEvent.BeginInvoke(BluetoothDeviceDetectedEvent, device, new DeviceEventArgs(device));
            }
        }

        private static void OnUsbDeviceDetected(UsbDevice device)
        {
            if (UsbDeviceDetectedEvent != null)
            {
                DynamicEvent.BeginInvoke(UsbDeviceDetectedEvent, device, new DeviceEventArgs(device));
            }
        }

        public static void OnDeviceDetectionAttempted(Device device)
        {
            if (DeviceDetectionAttemptedEvent != null)
            {
                DynamicEvent.BeginInvoke(DeviceDetectionAttemptedEvent, device, new DeviceEventArgs(device));
            }
        }

        public static void OnDeviceEnumeration()
        {
            if (DeviceEnumerationEvent != null)
            {
                DynamicEvent.Invoke(DeviceEnumerationEvent, null, EventArgs.Empty);
            }
        }

        public static void OnDeviceDetectionStarted()
        {
            if (DeviceDetectionStartedEvent != null)
            {
                DynamicEvent.BeginInvoke(DeviceDetectionStartedEvent, null, EventArgs.Empty);
            }
        }

        public static void OnDeviceDetectionCanceled(Device device)
        {
            if (DeviceDetectionCanceledEvent != null)
            {
                DynamicEvent.BeginInvoke(DeviceDetectionCanceledEvent, device, new DeviceEventArgs(device));
            }
        }

        public static void OnDeviceDetectionCompleted()
        {
            if (DeviceDetectionCompletedEvent != null)
            {
                DynamicEvent.BeginInvoke(DeviceDetectionCompletedEvent, null, EventArgs.Empty);
            }
        }

        public static void OnDeviceDetectionExceptionOccurred(object sender, Exception exception)
        {
            if (DeviceDetectionExceptionOccurredEvent != null)
            {
                DynamicEvent.BeginInvoke(DeviceDetectionExceptionOccurredEvent, sender, new ExceptionEventArgs(exception));
            }
        }

        /// <summary>
        /// Gets or sets the maximum time that GPS.NET should wait for devices to
        /// be detected each time a detection is performed.
        /// </summary>
        public static TimeSpan DetectionTimeout
        {
            get
            {
                return pDeviceDetectionTimeout;
            }

            set
            {
                if (pDeviceDetectionTimeout.Equals(value)) return;
                pDeviceDetectionTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum time that GPS.NET should wait on a detection for
        /// a GPS device.
        /// </summary>
        public static TimeSpan DetectionTimeoutPerDevice
        {
            get
            {
                return pDeviceDetectionTimeoutPerDevice;
            }

            set
            {
                if (pDeviceDetectionTimeoutPerDevice.Equals(value)) return;
                pDeviceDetectionTimeoutPerDevice = value;
            }
        }

        /// <summary>
        /// Get or sets a value indicating the thread priority GPS.NET should set 
        /// the device detection thread to.
        /// </summary>
        /// <remarks>
        /// GPS.NET is designed to run well on pocket PC devices and Smartphone
        /// devices which generally have memory constraints in addition to lower
        /// speed processing during execution.  In order to meet these demands,
        /// the device detection thread, which runs when you call 
        /// <see cref="Devices.Detect"/>, has a default of
        /// <see cref="ThreadPriority.BelowNormal"/>.  Using different priorities
        /// should only be done when certain that adjusting the priority will
        /// improve the experience of your end-users.  It is common to implement
        /// conditional code when running executing GPS.NET on hardware platforms
        /// that have different capabilities to dynamically change this priority.
        /// </remarks>
        public static ThreadPriority DetectionThreadPriority
        {
            get
            {
                return pDetectionThreadPriority;
            }

            set
            {
                pDetectionThreadPriority = value;
            }
        }

        /// <summary>
        /// Initiates the detection of all supported GPS hardware devices.
        /// </summary>
        /// <remarks>
        /// Whilst this is an asynchronous method (a new thread of execution is
        /// created internally), the interaction with the hardware classes is
        /// synchronous.  As such, the progress of the detection is often
        /// reported via events that are fired as protocols are performed on
        /// devices.  You are recommended to subscribe to the following
        /// events:
        /// <list type="bullet">
        /// <item><see cref="DeviceDetectionStarted"/></item>
        /// <item><see cref="DeviceDetected"/></item>
        /// <item><see cref="DeviceDetectionAttempted"/></item>
        /// <item><see cref="DeviceDetectionCompleted"/></item>
        /// </list>
        /// </remarks>
        public static void Detect()
        {
            try
            {
                // Detect returns at once, without waiting, when a run is already active, or when
                // only the first device is wanted and one has been found.
                if (pIsDetectionInProgress) return;
                if (pIsOnlyFirstDeviceDetected && pGpsDevices.Count > 0) return;

                // The flag is set before the thread starts, so a second caller cannot start a
                // second thread. It is not set atomically with the check above.
                pIsDetectionInProgress = true;

                // Set .NET GPS Interpreter
                if (pInterpreters.Count == 0)
                {
                    RegisterInterpreter(typeof(NmeaInterpreter));
                }
                DetectionWaitHandle.Reset();
                DeviceDetectedWaitHandle.Reset();
                DetectionThread = new Thread(new ThreadStart(DetectionThreadProc));

                // On Windows CE and macOS the priority is forced to BelowNormal. On Linux the
                // configured priority is used. On Win32 the thread keeps its default priority and
                // DetectionThreadPriority is ignored.
                switch (Platform.HostPlatformID)
                {
                    // Linux or Unix.
                    case HostPlatformID.LinuxOrUnix:
                        DetectionThread.Priority = pDetectionThreadPriority;
                        break;

                    // Mac OS X and Windows CE.
                    case HostPlatformID.MacOSX:
                    case HostPlatformID.WinCE:
                        DetectionThread.Priority = ThreadPriority.BelowNormal;
                        break;

                    // Windows desktops.
                    case HostPlatformID.Win32:
                        break;
                }

                DetectionThread.Name = "GPS.NET GPS Device Detection Manager (http://www.prirelin.example)";
                // Because it is a background thread, the detection thread does not keep the
                // process alive on exit.
                DetectionThread.IsBackground = true;
                DetectionThread.Start();
                // Detect blocks here until the new thread sets DetectionWaitHandle at its start.
                // The Reset right after it, skipped when the run has already ended, makes
                // WaitForDetection wait again for the end of the run, where the thread sets it.
                DetectionWaitHandle.WaitOne();
                lock (DetectionWaitHandle)
                {
                    if (!pIsDetectionComplete)
                    {
                        DetectionWaitHandle.Reset();
                    }
                }
            }
            catch
            {
                // If starting or waiting fails, the flag is cleared so that a later Detect can try
                // again. The exception is rethrown.
                pIsDetectionInProgress = false;
                throw;
            }
        }

        /// <summary>
        /// Registers a <see cref="object"/> representing a NMEA interpreter
        /// with the system.  The interpreter is then used by the Device objects
        /// to translated the string based NMEA data in to a 
        /// <see cref="TorveLin.Gps.NavigationData"/> object.
        /// </summary>
        /// <param name="type"></param>
        public static void RegisterInterpreter(Type type)
        {
            // Registering the same type twice has no effect. Types are compared with Equals, so
            // only the exact type is matched.
            lock (pInterpreters.SyncRoot)
            {
                foreach(Type registered in pInterpreters)
                {
                    if(registered.Equals(type)) return;
                }

                pInterpreters.Add(type);
            }

            Thread.Sleep(0);
        }

        /// <summary>
        /// Unregisters a <see cref="object"/> representing a NMEA interpreter
        /// from the system.
        /// </summary>
        /// <param name="type"></param>
        public static void UnregisterInterpreter(Type type)
        {
            lock (pInterpreters.SyncRoot)
            {
                Type removeTarget = null;

                foreach (Type registered in pInterpreters)
                {
                    if (registered.Equals(type))
                    {
                        removeTarget = registered;
                        break;
                    }
                }

                if (removeTarget != null)
                {
                    // The argument is removed, not the matched entry. The two compare equal, so
                    // ArrayList.Remove removes the same element.
                    pInterpreters.Remove(type);
                }
            }

            Thread.Sleep(0);
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static ArrayList Interpreters
        {
            get
            {
                return pInterpreters;
            }
        }

        // This overload matches the WaitCallback signature for thread pool queuing. Its argument
        // is ignored.
        private static void CancelDetection(object sender)
        {
            CancelDetection();
        }

        /// <summary>
        /// Cancels any detection that is in progress.
        /// </summary>
        public static void CancelDetection()
        {
            // Does nothing unless a run is active. USB devices are not cancelled here, only serial
            // and Bluetooth devices, and then the detection thread is joined or aborted.
            if (!pIsDetectionInProgress) return;

            // Cancel the devices
            lock (pSerialDevices.SyncRoot)
            {
                foreach (SerialDevice device in pSerialDevices)
                {
                    if (device.IsDetectionInProgress)
                    {
                        try
                        {
                            // One device that fails to cancel does not stop the others from being
                            // cancelled. Canceled is raised only when cancelling succeeded.
                            device.CancelProtocolDetection();
                            OnDeviceDetectionCanceled(device);
                        }
                        catch
                        {
                            // Ignore exceptions
                        }
                    }
                }
            }

            Thread.Sleep(0);

            lock (pBluetoothDevices.SyncRoot)
            {
                foreach (TorveLin.IO.Bluetooth.BluetoothDevice device in pBluetoothDevices)
                {
                    if (device.IsDetectionInProgress)
                    {
                        try
                        {
                            device.CancelProtocolDetection();
                            OnDeviceDetectionCanceled(device);
                        }
                        catch
                        {
                            // Ignore exceptions
                        }
                    }
                }
            }

            Thread.Sleep(0);

            try
            {
                // Cancel our thread
                if (DetectionThread != null && !DetectionThread.Join(
                    MaximumGracefulShutdownTime))
                {
                    DetectionThread.Abort();
                }
            }
            catch
            {
                // Ignore cases where Thread is in a state where interruption is prohibited.
            }
        }

        public static Device LastUsedGpsDevice
        {
            get
            {
                return pLastUsedGpsDevice;
            }
        }

        // Runs on the background detection thread. It sets DetectionWaitHandle first so that
        // Detect can return, then tries devices in this order: the last used device, USB, serial,
        // Bluetooth. It starts every detection before it waits on any of them, so detections of
        // different devices can overlap.
        private static void DetectionThreadProc()
        {
            bool cancelled = false;

            try
            {
                pIsDetectionComplete = false;

                if (DetectionWaitHandle == null)
                {
                    DetectionWaitHandle = new ManualResetEvent(false);
                }
                else
                {
                    // This releases the caller blocked in Detect. If this Set were moved below the
                    // protocol detections, Detect would block for the whole scan.
                    DetectionWaitHandle.Set();
                }

                // Create the wait handle if it does not yet exist.
                if (DeviceDetectedWaitHandle == null)
                {
                    DeviceDetectedWaitHandle = new ManualResetEvent(false);
                }

                // Raise our starting event
                OnDeviceDetectionStarted();

                OnDeviceEnumeration();

                // Determine if last used device is appropriate for
                // starting our search.
                if (pIsDeviceCacheEnabled && pLastUsedGpsDevice != null)
                {
                    // The cached device is tried first only if its transport is still allowed, and
                    // for serial devices only if its port is not on the avoid list.
                    if (pLastUsedGpsDevice is SerialDevice && pAllowSerialConnections ||
                        pLastUsedGpsDevice is TorveLin.IO.Bluetooth.BluetoothDevice && pAllowBluetoothConnections ||
                        pLastUsedGpsDevice is UsbDevice && pAllowUsbConnections)
                    {
                        if (pLastUsedGpsDevice is SerialDevice)
                        {
                            SerialDevice device = pLastUsedGpsDevice as SerialDevice;

                            lock (pAvoidedSerialPorts.SyncRoot)
                            {
                                if (!pAvoidedSerialPorts.Contains(device.Port))
                                {
                                    pLastUsedGpsDevice.DetectProtocol();
                                }
                            }
                        }
                        else
                        {
                            pLastUsedGpsDevice.DetectProtocol();
                        }
                    }
                }

                // Identify USB devices.
                ArrayList usbDevices = null;

                if (pAllowUsbConnections)
                {
                    // Detection works on copies of the lists, so devices added to the shared lists
                    // during the run are not probed and cannot break the enumeration.
                    usbDevices = pUsbDevices.Clone() as ArrayList;

                    foreach (UsbDevice device in usbDevices)
                    {
                        device.DetectProtocol();
                    }
                }

                // Prepare serial device collection.
                bool allowSerialConnections = pAllowSerialConnections;
                ArrayList serialDevices = null;

                if (allowSerialConnections)
                {
                    serialDevices = pSerialDevices.Clone() as ArrayList;

                    if (pIsExhaustiveDetectionEnabled)
                    {
                        // Add serial ports
                        for (int index = 0; index <= MaximumSerialPortToScan; index++)
                        {
                            bool found = false;

                            foreach (SerialDevice device in serialDevices)
                            {
                                if ((int)device.Port == index)
                                {
                                    found = true;
                                    break;
                                }
                            }

                            if (!found)
                            {
                                serialDevices.Add(new SerialDevice((CommunicationPort)index));
                            }
                        }
                    }

                    // Identify wired serial devices
                    lock (pAvoidedSerialPorts.SyncRoot)
                    {
                        foreach (SerialDevice device in serialDevices)
                        {
                            // Serial ports that belong to Bluetooth are skipped when Bluetooth
                            // connections are disallowed.
                            if (!device.IsBluetoothDevice || AllowBluetoothConnections)
                            {
                                if (!pAvoidedSerialPorts.Contains(device.Port))
                                {
                                    device.DetectProtocol();
                                }
                            }
                        }
                    }
                }

                // Identify Bluetooth devices
                bool allowBluetoothConnections = pAllowBluetoothConnections;
                ArrayList bluetoothDevices = null;

                if (allowBluetoothConnections)
                {
                    bluetoothDevices = pBluetoothDevices.Clone() as ArrayList;

                    foreach (TorveLin.IO.Bluetooth.BluetoothDevice device in bluetoothDevices)
                    {
                        device.DetectProtocol();
                    }
                }

                // Wait until USB device detections complete
                if (pAllowUsbConnections)
                {
                    foreach (UsbDevice device in
                        usbDevices)
                    {
                        device.WaitForProtocolDetection();
                    }
                }

                // Wait until serial device detections are complete.
                if (allowSerialConnections)
                {
                    foreach (SerialDevice device in serialDevices)
                    {
                        device.WaitForProtocolDetection();
                    }
                }

                // Wait until Bluetooth device detections are complete.
                if (allowBluetoothConnections)
                {
                    foreach (TorveLin.IO.Bluetooth.BluetoothDevice device in bluetoothDevices)
                    {
                        device.WaitForProtocolDetection();
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Do nothing, we were just cancelled.
                cancelled = true;
            }
            catch (Exception exception)
            {
                // An unexpected error becomes an event with a null sender. It is not rethrown to
                // any caller.
                OnDeviceDetectionExceptionOccurred(null, exception);
            }
            finally
            {
                // Update our flags
                pIsDetectionInProgress = false;
                pIsDetectionComplete = true;

                lock (DetectionWaitHandle)
                {
                    try
                    {
                        DetectionWaitHandle.Set();
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }

                if (!DeviceDetectedWaitHandle.SafeWaitHandle.IsInvalid)
                {
                    // In case someone is waiting, make sure the handle is set.
                    try
                    {
                        DeviceDetectedWaitHandle.Set();
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }

                // Raise our ending event, but only if not cancelled.
                if (!cancelled)
                {
                    OnDeviceDetectionCompleted();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Bluetooth is 
        /// enabled.  This is associated with the primary Bluetooth 
        /// device.
        /// </summary>
        public static bool IsBluetoothEnabled
        {
            get
            {
                try
                {
                    // Without Bluetooth support the getter reports false. Any other failure
                    // becomes NotSupportedException.
                    if (!BluetoothRadio.IsSupported) return false;

                    return BluetoothRadio.PrimaryRadio.Mode ==
                        RadioMode.Connectable;
                }
                catch
                {
                    throw new NotSupportedException("The Bluetooth software on " +
                        "this machine is by a manufacturer which is not yet " +
                        "supported by GPS.NET.   Bluetooth status cannot be " +
                        "determined.");
                }
            }

            set
            {
                try
                {
                    // On a machine without Bluetooth support, setting the value is ignored
                    // silently.
                    if (!BluetoothRadio.IsSupported) return;

                    if (value)
                    {
                        BluetoothRadio.PrimaryRadio.Mode = RadioMode.Connectable;
                    }
                    else
                    {
                        BluetoothRadio.PrimaryRadio.Mode = RadioMode.PowerOff;
                    }
                }
                catch
                {
                    throw new NotSupportedException("The Bluetooth software on " +
                        "this machine is by a manufacturer which is not yet " +
                        "supported by GPS.NET.   Bluetooth status cannot be " +
                        "determined.");
                }
            }
        }

        /// <summary>
        /// Refreshes the Bluetooth device array.
        /// </summary>
        public static void RefreshBluetoothDevices()
        {
            // Determine paired devices with the system if possible.
            RegistryKey keyRoot = null;

            try
            {
                // Open the device configuration root key
                keyRoot = Registry.CurrentUser.OpenSubKey(
                    @"Software\PrireLin\GPS.NET\2.0\Bluetooth Devices",
                    false);

                if (keyRoot != null)
                {
                    // Get the device sub-keys
                    string[] keyNames = keyRoot.GetSubKeyNames();

                    foreach (string keyName in keyNames)
                    {
                        RegistryKey keyDevice = null;

                        try
                        {
                            // Open the device configuration sub-key
                            keyDevice = keyRoot.OpenSubKey(keyName, false);

                            if (keyDevice == null)
                            {
                                continue;
                            }

                            // Get name and address
                            string name = keyDevice.GetValue("Name") as string;
                            string addressString = keyDevice.GetValue("Address") as string;
                            TorveLin.IO.Bluetooth.BluetoothAddress address =
                                TorveLin.IO.Bluetooth.BluetoothAddress.Parse(addressString);

                            // Make sure this device isn't already in the collection.
                            bool alreadySeen = false;

                            lock (pBluetoothDevices.SyncRoot)
                            {
                                foreach (TorveLin.IO.Bluetooth.BluetoothDevice device in
                                    pBluetoothDevices)
                                {
                                    if (device.Address.Equals(address))
                                    {
                                        alreadySeen = true;
                                        break;
                                    }
                                }

                                if (!alreadySeen)
                                {
                                    // Create a cached Bluetooth device.
                                    TorveLin.IO.Bluetooth.BluetoothDevice cachedDevice =
                                        new TorveLin.IO.Bluetooth.BluetoothDevice(address, name);
                                    // Cached devices are flagged as previously detected, which
                                    // tells them apart from devices found in this pass.
                                    cachedDevice.SetIsPreviouslyDetected(true);

                                    // Add the device to the system collection.
                                    pBluetoothDevices.Add(cachedDevice);
                                }
                            }

                            Thread.Sleep(0);
                        }
                        catch
                        {
                            // Try to remove the invalid entry
                            try
                            {
                                // DeleteValue is given a subkey name, and keyRoot was opened
                                // read-only. Any error is swallowed, so a bad entry is skipped
                                // either way.
                                keyRoot.DeleteValue(keyName);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        finally
                        {
                            if (keyDevice != null)
                            {
                                keyDevice.Close();
                            }
                        }
                    }
                }
            }
            catch
            {
                // Do nothing
            }
            finally
            {
                if (keyRoot != null)
                {
                    keyRoot.Close();
                }
            }

            // Support connection with Microsoft Windows CE .NET.
            // Microsoft Pocket PC 2003 does not reveal the paired devices
            // to the registry and GPS.NET can only use an existing path
            // if it has not been cached above.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                RegistryKey keyDevice = null;

                try
                {
                    keyDevice = Registry.LocalMachine.OpenSubKey(
                        @"Software\Microsoft\Bluetooth\Device", false);

                    if (keyDevice != null)
                    {
                        string[] deviceNames = keyDevice.GetSubKeyNames();

                        foreach (string deviceName in deviceNames)
                        {
                            RegistryKey device = null;
                            string friendlyName;

                            try
                            {
                                device = keyDevice.OpenSubKey(deviceName);
                                // A device key without a "name" value throws here and is skipped.
                                // The subkey name is later parsed as the address.
                                friendlyName = device.GetValue("name").ToString();
                            }
                            catch
                            {
                                continue;
                            }
                            finally
                            {
                                if (device != null)
                                {
                                    device.Close();
                                }
                            }

                            TorveLin.IO.Bluetooth.BluetoothDevice discovered =
                                new TorveLin.IO.Bluetooth.BluetoothDevice(
                                    TorveLin.IO.Bluetooth.BluetoothAddress.Parse(deviceName),
                                    friendlyName);

                            bool alreadySeen = false;

                            lock (pBluetoothDevices.SyncRoot)
                            {
                                foreach (TorveLin.IO.Bluetooth.BluetoothDevice seen in
                                    pBluetoothDevices)
                                {
                                    if (discovered.Address.Equals(seen.Address))
                                    {
                                        alreadySeen = true;
                                        break;
                                    }
                                }

                                if (!alreadySeen)
                                {
                                    pBluetoothDevices.Add(discovered);
                                }
                            }

                            Thread.Sleep(0);
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    if (keyDevice != null)
                    {
                        keyDevice.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Adds a device to the cache and list of active devices for GPS.NET.
        /// </summary>
        /// <param name="device"></param>
        public static void AddDevice(Device device)
        {
            bool found = false;

            if (device is SerialDevice)
            {
                SerialDevice serial = device as SerialDevice;

                lock (pSerialDevices.SyncRoot)
                {
                    foreach (SerialDevice dev in pSerialDevices)
                    {
                        if (dev.Port == serial.Port)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        pSerialDevices.Add(serial);
                    }
                }

                Thread.Sleep(0);
            }
            else if (device is TorveLin.IO.Bluetooth.BluetoothDevice)
            {
                TorveLin.IO.Bluetooth.BluetoothDevice bluetooth =
                    device as TorveLin.IO.Bluetooth.BluetoothDevice;

                lock (pBluetoothDevices.SyncRoot)
                {
                    foreach (TorveLin.IO.Bluetooth.BluetoothDevice dev in
                        pBluetoothDevices)
                    {
                        if (dev.Address.Equals(bluetooth.Address))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        pBluetoothDevices.Add(bluetooth);
                    }
                }

                Thread.Sleep(0);
            }
            else
            {
                throw new FormatException("The specified device object was " +
                    "not recognized as either a serial or Bluetooth device.  " +
                    "GPS.NET does not know how to categorize this object.");
            }
        }

        // Fills pSerialDevices from four registry sources, in this order: devices cached by this
        // library, the Bluetooth stack's connection list, the CE Bluetooth serial port default,
        // and active driver entries. The first source to report a port wins, because later sources
        // skip any port already listed.
        public static void RefreshSerialDevices()
        {
            // Determine paired devices with the system if possible.
            RegistryKey keyRoot = null;

            try
            {
                // Open the device configuration root key
                keyRoot = Registry.CurrentUser.OpenSubKey(
                    @"Software\PrireLin\GPS.NET\2.0\Serial Devices",
                    false);

                if (keyRoot != null)
                {
                    // Get the device sub-keys
                    string[] keyNames = keyRoot.GetSubKeyNames();

                    foreach (string keyName in keyNames)
                    {
                        RegistryKey keyDevice = null;

                        try
                        {
                            keyDevice = keyRoot.OpenSubKey(keyName);

                            if (keyDevice == null)
                            {
                                continue;
                            }

                            // Get port settings
                            string portName = Convert.ToString(keyDevice.GetValue("Port Name"));
                            // Missing settings fall back to 4800 baud, 8 data bits and 1 stop bit.
                            // Parity and flow control are always None.
                            int baudRate = Convert.ToInt32(keyDevice.GetValue("Baud Rate", 4800));
                            int dataBits = Convert.ToInt32(keyDevice.GetValue("Data Bits", 8));
                            int stopBits = Convert.ToInt32(keyDevice.GetValue("Stop Bits", 1));

                            // Make sure this device isn't already in the collection.
                            bool alreadySeen = false;

                            lock (pSerialDevices.SyncRoot)
                            {
                                foreach (SerialDevice device in pSerialDevices)
                                {
                                    // Cached entries are matched by port name, while the other
                                    // sources below match by port number.
                                    if (device.PortName == portName)
                                    {
                                        alreadySeen = true;
                                        break;
                                    }
                                }

                                if (!alreadySeen)
                                {
                                    // Create a cached serial device.
                                    SerialDevice cachedDevice =
                                        new SerialDevice(portName,
                                        (BaudRate)baudRate, (DataBits)dataBits,
                                        Parity.None, (StopBits)stopBits,
                                        FlowControl.None);
                                    cachedDevice.SetIsPreviouslyDetected(true);

                                    // Add the device to the system collection.
                                    pSerialDevices.Add(cachedDevice);
                                }
                            }

                            Thread.Sleep(0);
                        }
                        catch
                        {
                            if (keyDevice != null)
                            {
                                keyDevice.Close();
                            }

                            // An entry that cannot be read is deleted from the cache. keyRoot was
                            // opened read-only, so the delete may fail. It then lands in the outer
                            // catch and ends the loop over the remaining cached entries.
                            keyRoot.DeleteSubKeyTree(keyName);
                            continue;
                        }
                        finally
                        {
                            if (keyDevice != null)
                            {
                                keyDevice.Close();
                            }
                        }
                    }
                }
            }
            catch
            {
                // Do nothing
            }
            finally
            {
                if (keyRoot != null)
                {
                    keyRoot.Close();
                }
            }

            // Add devices from WIDCOMM registry.
            {
                RegistryKey keyRoot2 = null;

                try
                {
                    // Determine paired devices with the system if possible.
                    if (Environment.OSVersion.Platform == PlatformID.WinCE)
                    {
                        keyRoot2 = Registry.LocalMachine.OpenSubKey(
                            @"Software\Widcomm\Connections", false);
                    }
                    else
                    {
                        keyRoot2 = Registry.CurrentUser.OpenSubKey(
                            @"Software\Widcomm\Connections", false);
                    }

                    if (keyRoot2 != null)
                    {
                        string[] keyNames = keyRoot2.GetSubKeyNames();

                        foreach (string keyName in keyNames)
                        {
                            RegistryKey keyDevice = keyRoot2.OpenSubKey(keyName);

                            try
                            {
                                if (keyDevice == null)
                                {
                                    continue;
                                }

                                // Get name and address
                                string guid = keyDevice.GetValue("GUID") as string;
                                // Convert.ToInt32 of a missing value gives 0.
                                int compPortNumber = Convert.ToInt32(
                                    keyDevice.GetValue("ComPortNumber"));

                                object bdnameObject = keyDevice.GetValue("BDName");
                                string bdname = null;

                                if (bdnameObject != null)
                                {
                                    if (Environment.OSVersion.Platform == PlatformID.WinCE)
                                    {
                                        bdname = bdnameObject as string;
                                    }
                                    else
                                    {
                                        // The "BDName" value is stored as bytes; convert it
                                        // to a string without its null characters.
                                        byte[] name = (byte[])bdnameObject;

                                        bdname = Encoding.ASCII.GetString(name,
                                            0, name.Length).Replace("\0", "");
                                    }
                                }

                                if (guid == "{00001101-0000-1000-8000-00805F9B34FB}")
                                {
                                    // Parse here is case-sensitive and accepts the numeric text.
                                    // Only the first entry whose GUID matches is used, and the
                                    // loop stops after it.
                                    CommunicationPort port = (CommunicationPort)
                                        Enum.Parse(typeof(CommunicationPort),
                                        compPortNumber.ToString(), false);

                                    // Make sure this device isn't already in the collection.
                                    bool alreadySeen = false;

                                    lock (pSerialDevices.SyncRoot)
                                    {
                                        foreach (SerialDevice device in pSerialDevices)
                                        {
                                            if (device.Port == port)
                                            {
                                                alreadySeen = true;
                                                break;
                                            }
                                        }

                                        if (!alreadySeen)
                                        {
                                            // Create a Bluetooth virtual serial device.
                                            SerialDevice discoveredDevice =
                                                new SerialDevice(port, BaudRate.Baud115200,
                                                DataBits.Eight, Parity.None,
                                                StopBits.One, FlowControl.None, bdname);

                                            // Add the device to the system collection.
                                            pSerialDevices.Add(discoveredDevice);
                                        }
                                    }

                                    Thread.Sleep(0);

                                    // Once we find the GUID we're looking for
                                    // we can quit processing.
                                    break;
                                }
                            }
                            catch
                            {
                                continue;
                            }
                            finally
                            {
                                if (keyDevice != null)
                                {
                                    keyDevice.Close();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    if (keyRoot2 != null)
                    {
                        keyRoot2.Close();
                    }
                }
            }

            // Support connection with Microsoft Windows CE .NET.
            // Microsoft Pocket PC 2003 does not reveal the paired devices
            // to the registry and GPS.NET can only use an existing path
            // if it has not been cached above.
            RegistryKey keyDevicePorts = null;

            try
            {
                int port = 1;

                keyDevicePorts = Registry.LocalMachine.OpenSubKey(
                    @"SOFTWARE\Microsoft\Bluetooth\Serial\Ports", false);

                if (keyDevicePorts != null)
                {
                    // The value name "(Default)" is looked up literally.
                    object value = keyDevicePorts.GetValue("(Default)");

                    if (value != null)
                    {
                        string name = value.ToString();

                        if (name.IndexOf("COM") == 0)
                        {
                            // Only one digit after "COM" is read, so "COM12" gives port 1.
                            port = Int32.Parse(name.Substring(3, 1));

                            // Make sure this device isn't already in the collection.
                            bool alreadySeen = false;

                            lock (pSerialDevices.SyncRoot)
                            {
                                foreach (SerialDevice device in pSerialDevices)
                                {
                                    if ((int)device.Port == port)
                                    {
                                        alreadySeen = true;
                                        break;
                                    }
                                }

                                if (!alreadySeen)
                                {
                                    // Create a Bluetooth virtual serial device.
                                    SerialDevice discoveredDevice =
                                        new SerialDevice((CommunicationPort)port,
                                        BaudRate.Baud57600);

                                    // Add the device to the system collection.
                                    pSerialDevices.Add(discoveredDevice);
                                }
                            }

                            Thread.Sleep(0);
                        }
                    }
                }
            }
            catch
            {
                // Ignore any weird issues, we don't really care if
                // we see a couple devices or not.
            }
            finally
            {
                if (keyDevicePorts != null)
                {
                    keyDevicePorts.Close();
                }
            }

            // Get odd GPS devices from the unmanaged drivers data.
            // This applies to things like RoyalTek bluetooth
            // receivers.

            RegistryKey keyDevices = null;

            try
            {
                // Determine paired devices with the system if possible.
                keyDevices = Registry.LocalMachine.OpenSubKey(
                    @"Drivers\Active", false);

                if (keyDevices != null)
                {
                    string[] deviceNames = keyDevices.GetSubKeyNames();

                    foreach (string deviceName in deviceNames)
                    {
                        string friendlyName = null;

                        // A driver key that fails to open yields null. The GetValue call then
                        // throws and the entry is skipped, but the finally block's Close on null
                        // throws again and ends the whole driver scan.
                        RegistryKey keyDevice = keyDevices.OpenSubKey(deviceName);

                        try
                        {
                            object keyObject = keyDevice.GetValue("Key");
                            friendlyName = keyDevice.GetValue("Name") as string;
                        }
                        catch
                        {
                            continue;
                        }
                        finally
                        {
                            keyDevice.Close();
                        }

                        // The port is taken from the text after the first three characters with
                        // ':' removed. For example, "COM5:" gives 5. Names where "COM" is not at
                        // the start fail to parse and are skipped.
                        if (friendlyName != null && friendlyName.IndexOf("COM") != -1)
                        {
                            // Get name and address
                            try
                            {
                                int port = Int32.Parse(friendlyName.Substring(3).Replace(":", ""));

                                // Make sure this device isn't already in the collection.
                                bool alreadySeen = false;

                                lock (pSerialDevices.SyncRoot)
                                {
                                    foreach (SerialDevice device in pSerialDevices)
                                    {
                                        if ((int)device.Port == port)
                                        {
                                            alreadySeen = true;
                                            break;
                                        }
                                    }

                                    if (!alreadySeen)
                                    {
                                        // Create a serial device for the driver's port.
                                        SerialDevice discoveredDevice =
                                            new SerialDevice((CommunicationPort)
                                            port, BaudRate.Baud57600);

                                        // Add the device to the system collection.
                                        pSerialDevices.Add(discoveredDevice);
                                    }
                                }

                                Thread.Sleep(0);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
                // Do nothing
            }
            finally
            {
                if (keyDevices != null)
                {
                    keyDevices.Close();
                }
            }
        }

        /// <summary>
        /// Gets baud rates supported by the current hardware.
        /// </summary>
        public static ArrayList SerialBaudRates
        {
            get
            {
                return pSerialBaudRates;
            }
        }

        /// <summary>
        /// Adds a communication port ID to the collection of ports to avoid 
        /// while performing GPS device detection.  This is often useful when
        /// GPS.NET legacy serial support is being used on a device that has
        /// attached serial ports that are not in the standard COM1-COM99 range.
        /// </summary>
        /// <param name="port"></param>
        public static void AvoidSerialPort(CommunicationPort port)
        {
            // Ports already on the list are ignored, so the list has no duplicates. Detection
            // checks this list under the same lock.
            lock (pAvoidedSerialPorts.SyncRoot)
            {
                if (pAvoidedSerialPorts.Contains(port)) return;
                pAvoidedSerialPorts.Add(port);
            }
        }

        /// <summary>
        /// Clears all registered GPS hardware devices from the system.
        /// </summary>
        public static void ResetDevices()
        {
            CancelDetection();

            lock (pSerialGpsDevices.SyncRoot)
            {
                foreach (Device GpsDevice in pSerialGpsDevices)
                {
                    GpsDevice.SetIsGpsDevice(false);
                }
                pSerialGpsDevices.Clear();
            }

            lock (pBluetoothGpsDevices.SyncRoot)
            {
                foreach (Device device in pBluetoothGpsDevices)
                {
                    device.SetIsGpsDevice(false);
                }
                pBluetoothGpsDevices.Clear();
            }

            lock (pUsbGpsDevices.SyncRoot)
            {
                foreach (Device device in pUsbGpsDevices)
                {
                    device.SetIsGpsDevice(false);
                }
                pUsbGpsDevices.Clear();
            }

            lock (pGpsDevices.SyncRoot)
            {
                foreach (Device GpsDevice in pGpsDevices)
                {
                    GpsDevice.SetIsGpsDevice(false);
                }
                pGpsDevices.Clear();
            }

            pLastUsedGpsDevice = null;

            // Clear out the caching options stored in the registry if they
            // exist.
            try
            {
                RegistryKey keyRoot = Registry.CurrentUser.OpenSubKey(
                    @"Software\PrireLin\GPS.NET\2.0", true);

                if (keyRoot != null)
                {
                    // DeleteValue throws when the value is missing. That throw skips the deletion
                    // of the device subtrees below, because every step shares one catch.
                    keyRoot.DeleteValue("Last Used Device");
                    keyRoot.Close();
                }

                keyRoot = Registry.CurrentUser.OpenSubKey(
                    @"Software\PrireLin\GPS.NET\2.0\Serial Devices", false);

                if (keyRoot != null)
                {
                    // Each key is closed before DeleteSubKeyTree, so no open handle remains on the
                    // tree being deleted.
                    keyRoot.Close();
                    Registry.CurrentUser.DeleteSubKeyTree(
                        @"Software\PrireLin\GPS.NET\2.0\Serial Devices");
                }

                keyRoot = Registry.CurrentUser.OpenSubKey(
                    @"Software\PrireLin\GPS.NET\2.0\Bluetooth Devices", false);

                if (keyRoot != null)
                {
                    keyRoot.Close();
                    Registry.CurrentUser.DeleteSubKeyTree(
                        @"Software\PrireLin\GPS.NET\2.0\Bluetooth Devices");
                }

                keyRoot = Registry.CurrentUser.OpenSubKey(
                    @"Software\PrireLin\GPS.NET\2.0\USB Devices", false);

                if (keyRoot != null)
                {
                    keyRoot.Close();
                    Registry.CurrentUser.DeleteSubKeyTree(
                        @"Software\PrireLin\GPS.NET\2.0\USB Devices");
                }
            }
            catch
            {
            }            
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static ArrayList SerialDevices
        {
            get
            {
                return pSerialDevices;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static ArrayList BluetoothDevices
        {
            get
            {
                return pBluetoothDevices;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static ArrayList UsbDevices
        {
            get
            {
                return pUsbDevices;
            }
        }

        /// <summary>
        /// Gets a <see cref="ArrayList"/> containing devices known to return USB GPS 
        /// data.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static ArrayList UsbGpsDevices
        {
            get
            {
                return pUsbGpsDevices;
            }
        }

        /// <summary>
        /// Gets the first GPS device to respond to identification.
        /// </summary>
        /// <value>This value is <b>NULL</b> <b>Nothing</b> when either no device
        /// responds or <see cref="Devices.Detect"/> has not yet been called.</value>
        [System.Obsolete("Use \"Devices.GetDeviceByProtocol(\"NMEA-0183\")\" instead" +
            " of \"Devices.FirstRespondingGpsDevice\".  This was changed to provide " +
            "better support for more than one GPS data protocol.")]
        public static Device FirstRespondingGpsDevice
        {
            get
            {
                // Both aliases look up the NMEA-0183 protocol, and like any GetDeviceByProtocol
                // call they may start and wait on a detection run.
                return GetDeviceByProtocol("NMEA-0183");
            }
        }

        /// <summary>
        /// Gets the first NMEA device to respond to identification.
        /// </summary>
        /// <value>
        /// This value may be <b>Null</b> <b>Nothing</b> if no device responds 
        /// or <see cref="Devices.Detect" />.  Use the 
        /// <see cref="Devices.IsDetectionInProgress" /> property to determine 
        /// the status of the first detection.
        /// </value>
        public static Device FirstRespondingNmeaDevice
        {
            get
            {
                return Devices.GetDeviceByProtocol("NMEA-0183");
            }
        }

        /// <summary>
        /// Gets a stream containing raw GPS data conforming to a specified
        /// <paramref name="protocol" />.
        /// </summary>
        /// <param name="protocol">The GPS device protocol which the returned
        /// <see cref="GpsStream"/> should be returning.</param>
        /// <returns>
        /// Returns a stream containing raw GPS data or a stream 
        /// containing GPS data if an device is discovered, and <b>Null</b> 
        /// <b>Nothing</b> if no device could be discovered.  Generally, a 
        /// device is detected quickly and the GPS hardware
        /// has its detection stream ready for reading immediately.  However, 
        /// when a device is not in ready state, the needed stream is not 
        /// available for a short period of time.  When this occurs, the 
        /// detection is performed once more targeting the precise data 
        /// needed.  The protocol flag will override all others
        /// during the second detection.
        /// </returns>
        public static System.IO.Stream GetStreamByProtocol(string protocol)
        {
            // Unlike GetDeviceByProtocol, this method throws IOException rather than returning
            // null when no device matches.
            Device device = GetDeviceByProtocol(protocol);
            
            if (device != null)
            {
                return device.GetHardwareStream();
            }

            throw new System.IO.IOException("No GPS device could be found " +
                "matching the requested \"" + protocol + "\" protocol.  " +
                "Please check to make sure GPS devices are powered on and " +
                "connected to the computer.  Some newer USB devices require " +
                "special USB-to-serial drivers before they will be " +
                "recognized by the system.");
        }

        /// <summary>
        /// Gets the first GPS device to respond to identification with
        /// data that conforms to a given protocol.
        /// </summary>
        /// <param name="protocol">Protocol name, such as "NMEA-0183".</param>
        /// <value>This value is <b>NULL</b> <b>Nothing</b> when either no device
        /// responds or <see cref="Devices.Detect"/> has not yet been called.</value>
        public static Device GetDeviceByProtocol(string protocol)
        {
            // Initial scan
            if (pGpsDevices.Count > 0)
            {
                lock (pGpsDevices.SyncRoot)
                {
                    // First check for a device that has the requested
                    // protocol and GPS data ready
                    foreach (Device device in pGpsDevices)
                    {
                        if (device.Protocol == protocol &&
                            device.IsImmediateNeedStreamAvailable)
                        {
                            // Assign the last used device to avoid
                            // additional testing later.
                            pLastUsedGpsDevice = device;

                            // Return our device with data on it.
                            return device;
                        }
                    }

                    // Second, scan for any device that has the protocol
                    // even if the data stream is not yet available.
                    foreach (Device device in pGpsDevices)
                    {
                        if (device.Protocol == protocol)
                        {
                            // Assign the last used device to avoid
                            // additional testing later.
                            pLastUsedGpsDevice = device;

                            // Return our device with the identification of the correct protocol.
                            return device;
                        }
                    }
                }

                Thread.Sleep(0);
            }

            // Initial scan failed, detect new.
            pIsDeviceNeededImmediately = true;
            // Detect returns once the thread has started. The loop below then polls pGpsDevices
            // while detection is still running.
            Detect();

            // Each pass checks the list, sleeps 100 ms and pumps the Windows Forms message queue.
            // A GUI caller's window therefore stays responsive, but its handlers can re-enter this
            // code while it waits.
            while (pIsDetectionInProgress)
            {
                lock (pGpsDevices.SyncRoot)
                {
                    // First check for a device that has the requested
                    // protocol and GPS data ready
                    foreach (Device device in pGpsDevices)
                    {
                        if (device.Protocol == protocol &&
                            device.IsImmediateNeedStreamAvailable)
                        {
                            // Stop index immediate needs
                            pIsDeviceNeededImmediately = false;

                            // Assign the last used device to avoid
                            // additional testing later.
                            pLastUsedGpsDevice = device;

                            // Return our device with data on it.
                            return device;
                        }
                    }

                    // Second, scan for any device that has the protocol
                    // even if the data stream is not yet available.
                    foreach (Device device in pGpsDevices)
                    {
                        if (device.Protocol == protocol)
                        {
                            // Stop index immediate needs
                            pIsDeviceNeededImmediately = false;

                            // Assign the last used device to avoid
                            // additional testing later.
                            pLastUsedGpsDevice = device;

                            // Return our device with the identification of the correct protocol.
                            return device;
                        }
                    }
                }

                // We don't so nothing to do but spin through the cycle
                // again looking for devices.
                Thread.Sleep(100);
                Thread.Sleep(0);

                // Because the detection here is being run on the main thread,
                // its events won't fire.  Therefore, to allow for them to
                // be handled.
                System.Windows.Forms.Application.DoEvents();
            }

            // Waited for the detection to complete but nothing was found
            // allowing for immediate needs to be met.
            if (pGpsDevices.Count > 0)
            {
                lock (pGpsDevices.SyncRoot)
                {
                    // First check for a device that has the requested
                    // protocol and GPS data ready
                    foreach (Device device in pGpsDevices)
                    {
                        if (device.Protocol == protocol &&
                            device.IsImmediateNeedStreamAvailable)
                        {
                            // Stop index immediate needs
                            pIsDeviceNeededImmediately = false;

                            // Assign the last used device to avoid
                            // additional testing later.
                            pLastUsedGpsDevice = device;

                            // Return our device with data on it.
                            return device;
                        }
                    }

                    // Second, scan for any device that has the protocol
                    // even if the data stream is not yet available.
                    foreach (Device device in pGpsDevices)
                    {
                        if (device.Protocol == protocol)
                        {
                            // Stop index immediate needs
                            pIsDeviceNeededImmediately = false;

                            // Assign the last used device to avoid
                            // additional testing later.
                            pLastUsedGpsDevice = device;

                            // Return our device with the identification of the correct protocol.
                            return device;
                        }
                    }
                }
            }

            Thread.Sleep(0);

            // Return an empty reference.
            return null;
        }

        /// <summary>
        /// Gets a registered GPS hardware device, as a <see cref="Device"/>,
        /// from the array of active devices given a stream that is a property
        /// of the device.
        /// </summary>
        /// <param name="stream">A stream picked off of a GPS device.</param>
        /// <returns>The <see cref="Device"/> if matched, otherwise null (Nothing in VB).</returns>
        [System.Security.Permissions.SecurityPermissionAttribute(
            System.Security.Permissions.SecurityAction.LinkDemand, 
            UnmanagedCode=true)]
        public static Device GetDeviceFromStream(Stream stream)
        {
            // Find the base stream.
            GpsStream gpsStream = stream as GpsStream;
            TorveLin.IO.Serial.SerialStream serialStream = stream as TorveLin.IO.Serial.SerialStream;
            TorveLin.IO.Bluetooth.BluetoothStream bluetoothStream = stream as TorveLin.IO.Bluetooth.BluetoothStream;
            TorveLin.Gps.Emulators.Emulator emulatorStream = stream as TorveLin.Gps.Emulators.Emulator;

            // If it is a GpsStream, process the internal stream looking for
            // a match against a port number, etc.
            if (gpsStream != null)
            {
                // Wrapper streams are unwrapped recursively until a serial, Bluetooth or emulator
                // stream is reached.
                return GetDeviceFromStream(gpsStream.BaseStream);
            }
            else if (serialStream != null)
            {
                lock (pSerialDevices.SyncRoot)
                {
                    foreach (SerialDevice device in pSerialDevices)
                    {
                        if (device.Port == serialStream.Port)
                        {
                            return device;
                        }
                    }
                }
            }
            else if (bluetoothStream != null)
            {
                lock (pBluetoothDevices.SyncRoot)
                {
                    foreach (TorveLin.IO.Bluetooth.BluetoothDevice device in
                        pBluetoothDevices)
                    {
                        if (device.Address.Equals(bluetoothStream.Address))
                        {
                            return device;
                        }
                    }
                }
            }
            else if (emulatorStream != null)
            {
                lock (pVirtualGpsDevices.SyncRoot)
                {
                    foreach (VirtualDevice device in pVirtualGpsDevices)
                    {
                        // Emulators are matched by exact runtime type, so two virtual devices with
                        // the same emulator type always resolve to the first one.
                        if (device.Emulator.GetType().Equals(emulatorStream.GetType()))
                        {
                            return device;
                        }
                    }
                }
            }
            else
            {
                // The stream was not recognized, and therefore there is no
                // corresponding device to return.
            }

            // No device was found matching the stream.
            return null;
        }

        /// <summary>
        /// Determines if detection is in progress.
        /// </summary>
        public static bool IsDetectionInProgress
        {
            get
            {
                return pIsDetectionInProgress;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether every serial port up to
        /// <see cref="MaximumSerialPortToScan"/> is tested during detection.
        /// </summary>
        public static bool IsExhaustiveDetectionEnabled
        {
            get
            {
                return pIsExhaustiveDetectionEnabled;
            }

            set
            {
                pIsExhaustiveDetectionEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not GPS hardware
        /// detection should be stopped after one device responds.
        /// </summary>
        public static bool IsOnlyFirstDeviceDetected
        {
            get
            {
                return pIsOnlyFirstDeviceDetected;
            }

            set
            {
                pIsOnlyFirstDeviceDetected = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating that GPS.NET should keep the system
        /// clock up to date with GPS time information.
        /// </summary>
        public static bool IsClockSynchronizationEnabled
        {
            get
            {
                return pIsClockSynchronizationEnabled;
            }

            set
            {
                pIsClockSynchronizationEnabled = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not the most recent detection has
        /// completed or not.
        /// </summary>
        public static bool IsDetectionComplete
        {
            get
            {
                return pIsDetectionComplete;
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not any GPS device has been
        /// detected.
        /// </summary>
        public static bool IsDeviceDetected
        {
            get
            {
                return pGpsDevices.Count > 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not any of the system code is
        /// waiting for a GPS device to respond.
        /// </summary>
        public static bool IsDeviceNeededImmediately
        {
            get
            {
                return pIsDeviceNeededImmediately;
            }
        }

        /// <summary>
        /// Waits for a detection to complete.
        /// </summary>
        /// <returns>
        /// True if the detection is completed successfully, false if the default 
        /// timeout expires without completion.
        /// </returns>
        public static bool WaitForDetection()
        {
            return WaitForDetection(pDeviceDetectionTimeout);
        }

        /// <summary>
        /// Waits for a detection to complete.
        /// </summary>
        /// <param name="timeout">The maximum amount of time to wait for the
        /// detection process to complete.</param>
        /// <returns>
        /// True if the detection is completed successfully, false if the default 
        /// timeout expires without completion.
        /// </returns>
        public static bool WaitForDetection(TimeSpan timeout)
        {
            // This waits on DetectionWaitHandle, which the detection thread sets when its run
            // ends.
            return DetectionWaitHandle.WaitOne(timeout, false);
        }

        /// <summary>
        /// Waits for a GPS device to be detected.
        /// </summary>
        /// <returns>
        /// True if a device is detected, false if the default timeout
        /// expired without detection.
        /// </returns>
        /// <remarks>
        /// When performing GPS operations in the main GUI thread, it is important that
        /// Application.DoEvents() be called periodically if using this method.
        /// </remarks>
        public static bool WaitForAnyDevice()
        {
            return WaitForAnyDevice(pDeviceDetectionTimeout);
        }

        /// <summary>
        /// Waits for a GPS device to be detected.
        /// </summary>
        /// <param name="timeout">The timeout to wait on detection for 
        /// the first available device.</param>
        /// <returns>
        /// True if a device is detected, false if the specified <paramref name="timeout"/> 
        /// expired without detection.
        /// </returns>
        /// <remarks>
        /// When performing GPS operations in the main GUI thread, it is important that
        /// Application.DoEvents() be called periodically if using this method.
        /// </remarks>
        public static bool WaitForAnyDevice(TimeSpan timeout)
        {
            return DeviceDetectedWaitHandle.WaitOne(timeout, false);
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static ArrayList SerialGpsDevices
        {
            get
            {
                // These getters start a detection when none has found a device, then block for up
                // to DetectionTimeout (60 s by default).
                if (!IsDetectionInProgress && pGpsDevices.Count == 0) Detect();
                WaitForDetection();
                return pSerialGpsDevices;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static ArrayList VirtualGpsDevices
        {
            get
            {
                return pVirtualGpsDevices;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static ArrayList BluetoothGpsDevices
        {
            get
            {
                if (!IsDetectionInProgress && pGpsDevices.Count == 0) Detect();
                WaitForDetection();
                return pBluetoothGpsDevices;
            }
        }

        public static CommunicationPort BluetoothVirtualSerialPort
        {
            get
            {
                return pBluetoothVirtualSerialPort;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public static ArrayList GpsDevices
        {
            get
            {
                if (!IsDetectionInProgress && pGpsDevices.Count == 0) Detect();
                WaitForDetection();
                return pGpsDevices;
            }
        }

        #endregion Methods
    }
}
