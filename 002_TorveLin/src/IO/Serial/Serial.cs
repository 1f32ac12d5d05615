/*
 * Holds the settings of a serial port that may have a GPS attached and turns them into a stream.
 * SerialDevice stores the settings and maps between port numbers and platform port names.
 * CreateStream copies its current settings into a new SerialStream that is not yet open.
 * SerialStream opens on its first Length, Read or Write, first through System.IO.Ports.SerialPort.
 * On Linux/Unix and macOS, if that fails, it reads the port as a file, keeping its own 512-byte
 * buffer and waiting on background reads so that ReadTimeout still applies. After Dispose, every
 * later Open throws.
 */
using System;
using System.IO;
using System.Threading;

namespace TorveLin.IO.Serial
{
    /// <summary>Serial port number: n is "COMn" on Windows; on Linux see SerialDevice.GetPortName.</summary>
    public enum CommunicationPort
    {
        /// <summary>
        /// GetPort returns Unknown for a name that has no trailing number.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Com0 is 0, so each value equals its port number. GetPort casts any parsed number, so
        /// "COM25" yields the value 25, which has no named member.
        /// </summary>
        Com0 = 0, Com1, Com2, Com3, Com4, Com5, Com6, Com7, Com8, Com9, Com10,
        Com11, Com12, Com13, Com14, Com15, Com16, Com17, Com18, Com19, Com20
    }

    /// <summary>Bit rates; the value is the rate.</summary>
    public enum BaudRate { Baud4800 = 4800, Baud9600 = 9600, Baud19200 = 19200, Baud38400 = 38400, Baud57600 = 57600, Baud115200 = 115200 }
    /// <summary>
    /// Open casts this to int, so the value is the bit count itself.
    /// </summary>
    public enum DataBits { Seven = 7, Eight = 8 }
    /// <summary>
    /// Open casts this straight to System.IO.Ports.StopBits, whose One and Two have the same values
    /// 1 and 2.
    /// </summary>
    public enum StopBits { One = 1, Two = 2 }
    /// <summary>
    /// Member order matters: Open casts by numeric value to System.IO.Ports.Parity, which uses the
    /// same order None, Odd, Even, Mark, Space.
    /// </summary>
    public enum Parity { None, Odd, Even, Mark, Space }
    /// <summary>
    /// Member order matters: Open casts by value to System.IO.Ports.Handshake, which is None,
    /// XOnXOff, RequestToSend, RequestToSendXOnXOff.
    /// </summary>
    public enum FlowControl { None, XOnXOff, RequestToSend, RequestToSendXOnXOff }

    /// <summary>A serial port that may have a GPS attached.</summary>
    public class SerialDevice : Device
    {
        private readonly CommunicationPort pPort;
        private readonly string pPortName;
        /// <summary>
        /// Not readonly because the BaudRate setter changes it. The new rate only reaches streams
        /// created by later CreateStream calls.
        /// </summary>
        private BaudRate pBaudRate;
        private readonly DataBits pDataBits;
        private readonly Parity pParity;
        private readonly StopBits pStopBits;
        private readonly FlowControl pFlowControl;
        /// <summary>
        /// Non-null only through the Bluetooth constructor. It marks the device as Bluetooth and
        /// replaces the port name in DeviceName.
        /// </summary>
        private readonly string pName;

        /// <summary>
        /// Defaults to 4800 baud, eight data bits, no parity, one stop bit and no flow control.
        /// </summary>
        public SerialDevice(CommunicationPort port) : this(port, BaudRate.Baud4800) { }

        public SerialDevice(CommunicationPort port, BaudRate baudRate)
            : this(port, baudRate, DataBits.Eight, Parity.None, StopBits.One, FlowControl.None, null) { }

        /// <summary>
        /// The port number is taken from the name, so "/dev/ttyUSB0" gives Com0 and "ttyS" gives
        /// Unknown.
        /// </summary>
        public SerialDevice(string portName, BaudRate baudRate, DataBits dataBits, Parity parity, StopBits stopBits, FlowControl flowControl)
            : this(GetPort(portName), portName, baudRate, dataBits, parity, stopBits, flowControl, null) { }

        /// <summary>A Bluetooth virtual serial port with the remote device's name.</summary>
        public SerialDevice(CommunicationPort port, BaudRate baudRate, DataBits dataBits, Parity parity, StopBits stopBits, FlowControl flowControl, string name)
            : this(port, GetPortName(port), baudRate, dataBits, parity, stopBits, flowControl, name) { }

        /// <summary>
        /// Every public constructor ends here, with both the number and the name already resolved.
        /// </summary>
        private SerialDevice(CommunicationPort port, string portName, BaudRate baudRate, DataBits dataBits, Parity parity, StopBits stopBits, FlowControl flowControl, string name)
        {
            pPort = port;
            pPortName = portName;
            pBaudRate = baudRate;
            pDataBits = dataBits;
            pParity = parity;
            pStopBits = stopBits;
            pFlowControl = flowControl;
            pName = name;
        }

        public CommunicationPort Port { get { return pPort; } }
        public string PortName { get { return pPortName; } }
        public BaudRate BaudRate { get { return pBaudRate; } set { pBaudRate = value; } }
        public DataBits DataBits { get { return pDataBits; } }
        public Parity Parity { get { return pParity; } }
        public StopBits StopBits { get { return pStopBits; } }
        public FlowControl FlowControl { get { return pFlowControl; } }

        /// <summary>True for a port that leads to a Bluetooth device (named by the Bluetooth stack, its virtual port, or an rfcomm node).</summary>
        public bool IsBluetoothDevice
        {
            get
            {
                // Unknown is excluded so that a port without a number never matches
                // BluetoothVirtualSerialPort, even when that is Unknown too.
                return pName != null || pPortName.StartsWith("/dev/rfcomm")
                    || (pPort != CommunicationPort.Unknown && pPort == Devices.BluetoothVirtualSerialPort);
            }
        }

        public override string DeviceName { get { return pName ?? pPortName; } }

        protected override Stream CreateStream()
        {
            // Each call builds a separate, unopened stream carrying the settings as they are at
            // this moment.
            return new SerialStream(pPort, pPortName, pBaudRate, pDataBits, pParity, pStopBits, pFlowControl);
        }

        /// <summary>The port name without path separators (used as a registry key name).</summary>
        public override string ToString() { return pPortName.TrimStart('/').Replace('/', '_').Replace('\\', '_'); }

        /// <summary>
        /// Port n is "COMn" on Windows. On Linux it is the first of /dev/ttyUSBn, /dev/ttyACMn and
        /// /dev/rfcommn that exists, else /dev/ttySn.
        /// </summary>
        public static string GetPortName(CommunicationPort port)
        {
            int number = (int)port;
            // Every platform other than Linux/Unix and macOS gets the Windows name.
            if (Platform.HostPlatformID != HostPlatformID.LinuxOrUnix && Platform.HostPlatformID != HostPlatformID.MacOSX)
                return "COM" + number;
            // The order of the prefixes decides ties: if both /dev/ttyUSB0 and /dev/ttyACM0 exist,
            // port 0 becomes /dev/ttyUSB0.
            foreach (string prefix in new string[] { "/dev/ttyUSB", "/dev/ttyACM", "/dev/rfcomm" })
                if (File.Exists(prefix + number)) return prefix + number;
            return "/dev/ttyS" + number;
        }

        /// <summary>The number at the end of a port name ("COM3", "/dev/ttyUSB0", "/dev/pts/4"), or Unknown.</summary>
        public static CommunicationPort GetPort(string portName)
        {
            // Scans backwards over the trailing digits. For "/dev/pts/4" start stops at the '4';
            // for "COM" it stays at the length, which gives Unknown.
            int start = portName == null ? 0 : portName.Length;
            while (start > 0 && char.IsDigit(portName[start - 1])) start--;
            int number;
            // TryParse also turns a digit run too long for int into Unknown instead of throwing.
            if (portName == null || start == portName.Length || !int.TryParse(portName.Substring(start), out number))
                return CommunicationPort.Unknown;
            return (CommunicationPort)number;
        }
    }

    /// <summary>
    /// A stream on a serial port. It opens on first use (Length, Read, Write) or by TryOpen.
    /// On Linux, where Mono's SerialPort cannot open a pseudo terminal (its DTR ioctl fails),
    /// the port is read as a plain file instead (pty, FIFO, rfcomm node); reads still time out.
    /// </summary>
    public class SerialStream : Stream
    {
        private readonly CommunicationPort pPort;
        private readonly string pPortName;
        private BaudRate pBaudRate;
        private readonly DataBits pDataBits;
        private readonly Parity pParity;
        private readonly StopBits pStopBits;
        private readonly FlowControl pFlowControl;
        /// <summary>
        /// At most one of pSerialPort and pFileStream is set, and IsOpen checks both.
        /// </summary>
        private System.IO.Ports.SerialPort pSerialPort;
        private FileStream pFileStream;
        /// <summary>
        /// Outlives a timed-out Read, so the bytes of that read are not lost.
        /// </summary>
        private IAsyncResult pPendingRead;
        /// <summary>
        /// In file mode, pReadStart to pReadEnd marks the bytes already read from the file but not
        /// yet handed out.
        /// </summary>
        private readonly byte[] pReadBuffer = new byte[512];
        private int pReadStart, pReadEnd;
        /// <summary>
        /// The 5000 ms defaults go to the SerialPort at Open, and later setters forward any change.
        /// </summary>
        private int pReadTimeout = 5000;
        private int pWriteTimeout = 5000;
        /// <summary>
        /// Set by Dispose and never cleared, so a closed stream cannot reopen.
        /// </summary>
        private bool pIsClosed;

        public SerialStream(CommunicationPort port, BaudRate baudRate)
            : this(port, SerialDevice.GetPortName(port), baudRate, DataBits.Eight, Parity.None, StopBits.One, FlowControl.None) { }

        public SerialStream(string portName, BaudRate baudRate)
            : this(SerialDevice.GetPort(portName), portName, baudRate, DataBits.Eight, Parity.None, StopBits.One, FlowControl.None) { }

        internal SerialStream(CommunicationPort port, string portName, BaudRate baudRate, DataBits dataBits, Parity parity, StopBits stopBits, FlowControl flowControl)
        {
            pPort = port;
            pPortName = portName;
            pBaudRate = baudRate;
            pDataBits = dataBits;
            pParity = parity;
            pStopBits = stopBits;
            pFlowControl = flowControl;
        }

        public CommunicationPort Port { get { return pPort; } }
        public string PortName { get { return pPortName; } }
        public bool IsOpen { get { return pSerialPort != null || pFileStream != null; } }

        /// <summary>The bit rate; changing it on an open port takes effect at once.</summary>
        public BaudRate BaudRate
        {
            get { return pBaudRate; }
            set
            {
                pBaudRate = value;
                // Only a SerialPort takes the new rate at once; a stream opened as a file ignores
                // it.
                if (pSerialPort != null) pSerialPort.BaudRate = (int)value;
            }
        }

        /// <summary>Opens the port; returns false when it cannot be opened (or throws, if throwExceptions).</summary>
        public bool TryOpen(bool throwExceptions)
        {
            try
            {
                Open();
                return true;
            }
            catch
            {
                // The catch also swallows the ObjectDisposedException of a closed stream, so
                // TryOpen(false) just returns false for it.
                if (throwExceptions) throw;
                return false;
            }
        }

        public void Open()
        {
            if (pIsClosed) throw new ObjectDisposedException(pPortName);
            // This early return lets Length, Read and Write call Open every time.
            if (IsOpen) return;
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(pPortName, (int)pBaudRate,
                (System.IO.Ports.Parity)pParity, (int)pDataBits, (System.IO.Ports.StopBits)pStopBits);
            port.Handshake = (System.IO.Ports.Handshake)pFlowControl;
            port.ReadTimeout = pReadTimeout;
            port.WriteTimeout = pWriteTimeout;
            try
            {
                port.Open();
                // Assigned only after a successful Open, so IsOpen stays false when the port
                // fails.
                pSerialPort = port;
            }
            catch (Exception serialError)
            {
                port.Dispose();
                // On other platforms the original SerialPort exception propagates unchanged.
                if (Platform.HostPlatformID != HostPlatformID.LinuxOrUnix && Platform.HostPlatformID != HostPlatformID.MacOSX) throw;
                try
                {
                    // FileShare.ReadWrite lets other processes keep the same node open.
                    pFileStream = new FileStream(pPortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                catch (Exception)
                {
                    // When both attempts fail, the SerialPort error becomes the inner exception
                    // and the file error is dropped.
                    throw new IOException("The serial port " + pPortName + " could not be opened.", serialError);
                }
            }
        }

        /// <summary>
        /// The clone starts unopened, with the current baud rate and the default timeouts rather
        /// than this stream's timeouts.
        /// </summary>
        public SerialStream Clone() { return new SerialStream(pPort, pPortName, pBaudRate, pDataBits, pParity, pStopBits, pFlowControl); }

        public override bool CanRead { get { return !pIsClosed; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return !pIsClosed; } }
        public override bool CanTimeout { get { return true; } }

        /// <summary>Opens the port and returns the number of bytes waiting to be read.</summary>
        public override long Length
        {
            get
            {
                Open();
                // In file mode this counts only the buffered bytes not yet returned, not data
                // still waiting in the system.
                return pSerialPort != null ? pSerialPort.BytesToRead : pReadEnd - pReadStart;
            }
        }

        public override long Position { get { return 0; } set { throw new NotSupportedException(); } }

        public override int ReadTimeout
        {
            get { return pReadTimeout; }
            set
            {
                pReadTimeout = value;
                if (pSerialPort != null) pSerialPort.ReadTimeout = value;
            }
        }

        public override int WriteTimeout
        {
            get { return pWriteTimeout; }
            set
            {
                pWriteTimeout = value;
                if (pSerialPort != null) pSerialPort.WriteTimeout = value;
            }
        }

        /// <summary>Reads what has arrived; throws TimeoutException when nothing comes within ReadTimeout.</summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            Open();
            // SerialPort applies ReadTimeout itself and throws its own TimeoutException.
            if (pSerialPort != null) return pSerialPort.Read(buffer, offset, count);
            // The file is read only when the buffer is empty, so leftover bytes are served first.
            if (pReadStart == pReadEnd)
            {
                // The file read runs in the background so that it can time out; a read that timed
                // out stays pending and is collected by the next call.
                if (pPendingRead == null) pPendingRead = pFileStream.BeginRead(pReadBuffer, 0, pReadBuffer.Length, null, null);
                // On timeout pPendingRead is kept, and the next call waits on the same read
                // instead of starting another.
                if (!pPendingRead.AsyncWaitHandle.WaitOne(pReadTimeout))
                    throw new TimeoutException("No data was received from " + pPortName + " within " + pReadTimeout + " ms.");
                IAsyncResult done = pPendingRead;
                pPendingRead = null;
                pReadStart = 0;
                // EndRead returning 0 means end of file, which Read passes on as 0.
                pReadEnd = Math.Max(0, pFileStream.EndRead(done));
                if (pReadEnd == 0) return 0;
            }
            // For example, with 100 bytes buffered and a count of 30, this returns 30 and moves
            // pReadStart to 30; the next call gets the remaining 70 without touching the file.
            int copied = Math.Min(count, pReadEnd - pReadStart);
            Buffer.BlockCopy(pReadBuffer, pReadStart, buffer, offset, copied);
            pReadStart += copied;
            return copied;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            Open();
            if (pSerialPort != null)
                pSerialPort.Write(buffer, offset, count);
            else
            {
                pFileStream.Write(buffer, offset, count);
                // Flushed after every write so the bytes reach the device at once, since Flush on
                // this stream does nothing.
                pFileStream.Flush();
            }
        }

        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        protected override void Dispose(bool disposing)
        {
            // Set before closing, so even a finalizer call with disposing false marks the stream
            // closed.
            pIsClosed = true;
            if (disposing)
            {
                try
                {
                    // An IOException while closing is ignored, and both fields are cleared below
                    // either way.
                    if (pSerialPort != null) pSerialPort.Close();
                    if (pFileStream != null) pFileStream.Close();
                }
                catch (IOException)
                {
                }
            }
            pSerialPort = null;
            pFileStream = null;
            base.Dispose(disposing);
        }

        public override string ToString() { return pPortName; }
    }
}
