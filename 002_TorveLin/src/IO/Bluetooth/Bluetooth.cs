// Stand-in for the Windows/Windows CE Bluetooth stacks (radio, RFCOMM sockets) the library was
// written for: no Bluetooth radio is reported, so no Bluetooth device is probed. On Linux a
// Bluetooth GPS is used through "rfcomm bind", as the serial device /dev/rfcommN.
using System;
using System.Globalization;
using System.IO;

namespace TorveLin.IO.Bluetooth
{
    /// <summary>A 48-bit Bluetooth device address ("00:11:22:33:44:55").</summary>
    public struct BluetoothAddress
    {
        /// <summary>
        /// Holds only the low 48 bits, because the constructor masks off anything above them; new
        /// BluetoothAddress(0x1000000000001) keeps just 1.
        /// </summary>
        private readonly ulong pValue;

        public BluetoothAddress(ulong value) { pValue = value & 0xFFFFFFFFFFFFUL; }

        /// <summary>Reads an address with or without ':' or '-' separators.</summary>
        public static BluetoothAddress Parse(string address)
        {
            if (address == null) throw new ArgumentNullException("address");
            // Separators are removed before the length check, so "00:11:22:33:44:55",
            // "00-11-22-33-44-55" and "001122334455" all leave the same twelve hex digits. Any
            // other length throws FormatException.
            string digits = address.Replace(":", "").Replace("-", "").Trim();
            if (digits.Length != 12) throw new FormatException("\"" + address + "\" is not a Bluetooth address.");
            // Parses the digits as hexadecimal, so the example above becomes 0x001122334455; a
            // non-hex character makes ulong.Parse throw FormatException.
            return new BluetoothAddress(ulong.Parse(digits, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
        }

        public override bool Equals(object obj) { return obj is BluetoothAddress && ((BluetoothAddress)obj).pValue == pValue; }
        public override int GetHashCode() { return pValue.GetHashCode(); }

        public override string ToString()
        {
            string hex = pValue.ToString("X12", CultureInfo.InvariantCulture);
            // "X12" pads the value to twelve digits, so an address of 1 prints as
            // "00:00:00:00:00:01", a form that Parse reads back to the same value.
            return string.Join(":", new string[] { hex.Substring(0, 2), hex.Substring(2, 2), hex.Substring(4, 2), hex.Substring(6, 2), hex.Substring(8, 2), hex.Substring(10, 2) });
        }
    }

    public enum RadioMode { PowerOff, Connectable, Discoverable }

    /// <summary>The local Bluetooth radio; none is supported here.</summary>
    public class BluetoothRadio
    {
        /// <summary>
        /// Always false, and PrimaryRadio is always null. Setting Mode is ignored, and Mode always
        /// reads PowerOff.
        /// </summary>
        public static bool IsSupported { get { return false; } }
        public static BluetoothRadio PrimaryRadio { get { return null; } }
        public RadioMode Mode { get { return RadioMode.PowerOff; } set { } }
    }

    public class BluetoothDevice : Device
    {
        private readonly BluetoothAddress pAddress;
        private readonly string pName;

        public BluetoothDevice(BluetoothAddress address, string name) { pAddress = address; pName = name; }

        public BluetoothAddress Address { get { return pAddress; } }
        /// <summary>
        /// Falls back to the colon-separated address text when no name was given.
        /// </summary>
        public override string DeviceName { get { return pName ?? pAddress.ToString(); } }

        /// <summary>
        /// Device.GetHardwareStream calls this when no stream from detection is waiting. The
        /// returned stream throws IOException on its first Read or Write.
        /// </summary>
        protected override Stream CreateStream() { return new BluetoothStream(pAddress); }

        /// <summary>
        /// Strips the colons, so 00:11:22:33:44:55 becomes "001122334455"; Device puts this text
        /// into its detection thread name.
        /// </summary>
        public override string ToString() { return pAddress.ToString().Replace(":", ""); }
    }

    /// <summary>An RFCOMM connection; it cannot be opened without a Bluetooth stack.</summary>
    public class BluetoothStream : Stream
    {
        private readonly BluetoothAddress pAddress;

        public BluetoothStream(BluetoothAddress address) { pAddress = address; }

        public BluetoothAddress Address { get { return pAddress; } }

        public BluetoothStream Clone() { return new BluetoothStream(pAddress); }

        /// <summary>
        /// Builds the exception rather than throwing it, so each failing member can throw its own
        /// copy. The message names the address and points to binding the device with rfcomm
        /// instead.
        /// </summary>
        private IOException NoStack() { return new IOException("No Bluetooth stack is available to connect to " + pAddress + "; bind the device to a serial port (rfcomm) instead."); }

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw NoStack(); } }
        /// <summary>
        /// Always reads 0. Setting it throws NotSupportedException, as Seek and SetLength do, in
        /// line with CanSeek being false.
        /// </summary>
        public override long Position { get { return 0; } set { throw new NotSupportedException(); } }
        public override int Read(byte[] buffer, int offset, int count) { throw NoStack(); }
        public override void Write(byte[] buffer, int offset, int count) { throw NoStack(); }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}

namespace TorveLin.IO.Usb
{
    /// <summary>A USB device read through its device node.</summary>
    public class UsbDevice : Device
    {
        private readonly string pPath;
        private readonly string pName;

        public UsbDevice(string path, string name) { pPath = path; pName = name; }

        public string Path { get { return pPath; } }
        public override string DeviceName { get { return pName ?? pPath; } }

        /// <summary>
        /// FileMode.Open throws when the node does not exist. FileShare.ReadWrite lets other
        /// handles to the same node stay open while this one reads and writes.
        /// </summary>
        protected override Stream CreateStream() { return new FileStream(pPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite); }

        /// <summary>
        /// Flattens the node path into a name, so "/dev/ttyUSB0" becomes "dev_ttyUSB0"; both
        /// forward and back slashes are replaced.
        /// </summary>
        public override string ToString() { return pPath.TrimStart('/').Replace('/', '_').Replace('\\', '_'); }
    }
}
