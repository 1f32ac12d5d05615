/*
 * Holds the GPS data model used by the NMEA sentences: interpreter states, fix enums, the
 * Elevation, SignalToNoiseRatio and Satellite values, a SatelliteCollection, DifferentialGps
 * state, their event args, and GpsStream. SatelliteCollection merges updates by pseudorandom
 * number and rates how likely a fix is. Satellites are immutable structs, so changing one means
 * building a new value and storing it back, which MergeWith does by replacing the entry with the
 * same number. GpsStream defers finding a device until its data is first needed and then forwards
 * its calls to that device's stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TorveLin.Gps.Nmea;
using TorveLin.IO;

namespace TorveLin.Gps
{
    /// <summary>States of an interpreter. Stopped is 0, so "(State &amp; (...)) != Stopped" tests for any of several states.</summary>
    [Flags]
    public enum ExecutionState
    {
        Stopped = 0,
        Starting = 1,
        Running = 2,
        Pausing = 4,
        Paused = 8,
        Resuming = 16,
        Restarting = 32,
        Stopping = 64,
        DeviceSuspending = 128,
        DeviceResuming = 256,
        Disposing = 512,
        Disposed = 1024,
        Previewing = 2048,
        Playing = 4096
    }

    public enum FixMethod { NoFix, Fix2D, Fix3D }
    public enum FixMode { Manual, Automatic }
    /// <summary>GGA fix quality; the numbers are those of the sentence.</summary>
    public enum FixQuality { NoFix = 0, GpsFix = 1, DifferentialGpsFix = 2, PulsePerSecond = 3, FixedRealTimeKinematic = 4, FloatRealTimeKinematic = 5, Estimated = 6, ManualInput = 7, Simulated = 8 }
    /// <summary>
    /// Ordered from least to most likely. SatelliteCollection.FixLikelihood returns the first level
    /// whose threshold is met, testing Fixed first.
    /// </summary>
    public enum FixLikelihood { Unlikely, Possible, Likely, Fixed }
    public enum DifferentialGpsType { None, GroundStation, Egnos, Waas, Msas }
    public enum SatelliteClass { Gps, Egnos, Waas, Msas, Sbas }

    /// <summary>Angle above the horizon in degrees.</summary>
    public struct Elevation
    {
        private readonly double pDecimalDegrees;
        /// <summary>
        /// Empty is 0 degrees, the same value as a real reading on the horizon.
        /// </summary>
        public static readonly Elevation Empty = new Elevation(0);
        public Elevation(double decimalDegrees) { pDecimalDegrees = decimalDegrees; }
        public double DecimalDegrees { get { return pDecimalDegrees; } }
        public override bool Equals(object obj) { return obj is Elevation && ((Elevation)obj).pDecimalDegrees.Equals(pDecimalDegrees); }
        public override int GetHashCode() { return pDecimalDegrees.GetHashCode(); }
        public override string ToString() { return pDecimalDegrees + "°"; }
    }

    /// <summary>Signal strength in dB (0 = not tracked).</summary>
    public struct SignalToNoiseRatio
    {
        private readonly int pValue;
        /// <summary>
        /// Empty is 0 dB, the same value IsTracked treats as not tracked.
        /// </summary>
        public static readonly SignalToNoiseRatio Empty = new SignalToNoiseRatio(0);
        public SignalToNoiseRatio(int value) { pValue = value; }
        public int Value { get { return pValue; } }
        public override bool Equals(object obj) { return obj is SignalToNoiseRatio && ((SignalToNoiseRatio)obj).pValue == pValue; }
        public override int GetHashCode() { return pValue; }
        public override string ToString() { return pValue + " dB"; }
    }

    /// <summary>A satellite as reported by the receiver.</summary>
    public struct Satellite
    {
        private readonly int pPseudorandomNumber;
        private readonly Azimuth pAzimuth;
        private readonly Elevation pElevation;
        private readonly SignalToNoiseRatio pSignalToNoiseRatio;
        private readonly bool pIsFixed;

        public Satellite(int pseudorandomNumber, Azimuth azimuth, Elevation elevation, SignalToNoiseRatio signalToNoiseRatio, bool isFixed)
        {
            pPseudorandomNumber = pseudorandomNumber;
            pAzimuth = azimuth;
            pElevation = elevation;
            pSignalToNoiseRatio = signalToNoiseRatio;
            pIsFixed = isFixed;
        }

        public int PseudorandomNumber { get { return pPseudorandomNumber; } }
        public Azimuth Azimuth { get { return pAzimuth; } }
        public Elevation Elevation { get { return pElevation; } }
        public SignalToNoiseRatio SignalToNoiseRatio { get { return pSignalToNoiseRatio; } }
        public bool IsFixed { get { return pIsFixed; } }
        /// <summary>
        /// Any positive SNR counts as tracked; a GSV sentence with an empty SNR field gives 0 and
        /// so an untracked satellite.
        /// </summary>
        public bool IsTracked { get { return pSignalToNoiseRatio.Value > 0; } }

        /// <summary>SBAS satellites are numbered 33-64 in NMEA (PRN minus 87).</summary>
        public SatelliteClass Class
        {
            get
            {
                // Every number outside 33-64 is treated as GPS and never reaches the SBAS table.
                if (pPseudorandomNumber < 33 || pPseudorandomNumber > 64) return SatelliteClass.Gps;
                // Example: PRN 33 maps to 120 (Egnos), PRN 48 to 135 (Waas) and PRN 42 to 129
                // (Msas). PRN 40 maps to 127, which is in no list, so it gives Sbas.
                switch (pPseudorandomNumber + 87)
                {
                    case 120: case 123: case 124: case 126: case 136: return SatelliteClass.Egnos;
                    case 122: case 131: case 133: case 134: case 135: case 138: return SatelliteClass.Waas;
                    case 129: case 137: return SatelliteClass.Msas;
                    default: return SatelliteClass.Sbas;
                }
            }
        }

        /// <summary>
        /// Satellite is immutable, so marking it fixed returns a copy that the caller has to store
        /// back, for example through MergeWith.
        /// </summary>
        public Satellite ToFixedSatellite() { return new Satellite(pPseudorandomNumber, pAzimuth, pElevation, pSignalToNoiseRatio, true); }
        public Satellite ToUnfixedSatellite() { return new Satellite(pPseudorandomNumber, pAzimuth, pElevation, pSignalToNoiseRatio, false); }

        public override string ToString() { return "PRN " + pPseudorandomNumber + (pIsFixed ? " (fixed)" : ""); }
    }

    /// <summary>Satellites, one per pseudorandom number.</summary>
    public class SatelliteCollection : IEnumerable<Satellite>
    {
        private readonly List<Satellite> pItems = new List<Satellite>();
        /// <summary>
        /// The collection never locks this itself. Code that shares a collection between threads
        /// has to lock SyncRoot around every access to the underlying List.
        /// </summary>
        private readonly object pSyncRoot = new object();

        public object SyncRoot { get { return pSyncRoot; } }
        public int Count { get { return pItems.Count; } }
        public Satellite this[int index] { get { return pItems[index]; } }

        /// <summary>
        /// Appends without checking the number, so keeping one entry per number is up to the
        /// caller; MergeWith does make that check.
        /// </summary>
        public void Add(Satellite satellite) { pItems.Add(satellite); }

        /// <summary>
        /// Linear search that returns the index of the first match, or -1.
        /// </summary>
        private int IndexOf(int pseudorandomNumber)
        {
            for (int i = 0; i < pItems.Count; i++)
                if (pItems[i].PseudorandomNumber == pseudorandomNumber) return i;
            return -1;
        }

        public bool Contains(int pseudorandomNumber) { return IndexOf(pseudorandomNumber) != -1; }

        /// <summary>Returns the satellite of that number, or a satellite with only the number set.</summary>
        public Satellite GetSatellite(int pseudorandomNumber)
        {
            int index = IndexOf(pseudorandomNumber);
            // The placeholder is returned but not added, so Contains still reports false
            // afterwards.
            return index == -1 ? new Satellite(pseudorandomNumber, Azimuth.Empty, Elevation.Empty, SignalToNoiseRatio.Empty, false) : pItems[index];
        }

        /// <summary>Adds new satellites and replaces changed ones; returns true when anything changed.</summary>
        public bool MergeWith(SatelliteCollection satellites)
        {
            bool changed = false;
            foreach (Satellite satellite in satellites)
            {
                // Satellite does not override Equals, so default struct equality compares every
                // field, and any change in azimuth, elevation, SNR or fixed flag replaces the
                // stored value. Satellites missing from the argument are kept, never removed.
                int index = IndexOf(satellite.PseudorandomNumber);
                if (index == -1)
                {
                    pItems.Add(satellite);
                    changed = true;
                }
                else if (!pItems[index].Equals(satellite))
                {
                    pItems[index] = satellite;
                    changed = true;
                }
            }
            return changed;
        }

        /// <summary>The satellites of augmentation systems (EGNOS, WAAS, MSAS, ...).</summary>
        public SatelliteCollection DifferentialGpsSatellites
        {
            get
            {
                // Built fresh on each read, so changes to the result do not reach this collection,
                // and each access costs a full pass.
                SatelliteCollection result = new SatelliteCollection();
                foreach (Satellite satellite in pItems)
                    if (satellite.Class != SatelliteClass.Gps) result.Add(satellite);
                return result;
            }
        }

        /// <summary>How likely a fix is: fixed with three satellites in use, likely with four strong signals.</summary>
        public FixLikelihood FixLikelihood
        {
            get
            {
                // Example: four satellites with SNR 35, 32, 31 and 30, none fixed, give strong = 4
                // and so Likely. If three of them were also fixed, the result would be Fixed,
                // because that test comes first.
                int fixedCount = 0, strong = 0, tracked = 0;
                foreach (Satellite satellite in pItems)
                {
                    if (satellite.IsFixed) fixedCount++;
                    if (satellite.SignalToNoiseRatio.Value >= 30) strong++;
                    if (satellite.IsTracked) tracked++;
                }
                if (fixedCount >= 3) return FixLikelihood.Fixed;
                if (strong >= 4) return FixLikelihood.Likely;
                if (tracked >= 3) return FixLikelihood.Possible;
                return FixLikelihood.Unlikely;
            }
        }

        public IEnumerator<Satellite> GetEnumerator() { return pItems.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pItems.GetEnumerator(); }
    }

    /// <summary>State of differential correction of the current fix.</summary>
    public class DifferentialGps
    {
        private bool pIsActive;
        private int pStationId;
        /// <summary>
        /// MinValue with a zero age means no correction age has been set; GGA parsing sets them
        /// only when its age field is present.
        /// </summary>
        private DateTime pLastUpdateUtc = DateTime.MinValue;
        private TimeSpan pAge = TimeSpan.Zero;
        /// <summary>
        /// Null until SetSatellites is called, so readers must check for null.
        /// </summary>
        private SatelliteCollection pSatellites;
        private DifferentialGpsType pType = DifferentialGpsType.None;

        public bool IsActive { get { return pIsActive; } }
        public int StationId { get { return pStationId; } }
        public DateTime LastUpdateUtc { get { return pLastUpdateUtc; } }
        public TimeSpan Age { get { return pAge; } }
        public SatelliteCollection Satellites { get { return pSatellites; } }
        public DifferentialGpsType Type { get { return pType; } }

        /// <summary>
        /// The setters are internal, so only code in this library fills the state and outside code
        /// sees it read-only.
        /// </summary>
        internal void SetAge(DateTime lastUpdateUtc, TimeSpan age) { pLastUpdateUtc = lastUpdateUtc; pAge = age; }
        internal void SetStationId(int stationId) { pStationId = stationId; }
        internal void SetSatellites(SatelliteCollection satellites) { pSatellites = satellites; }
        internal void SetIsActive(bool isActive) { pIsActive = isActive; }
        internal void SetType(DifferentialGpsType type) { pType = type; }
    }

    public delegate void SatelliteEventHandler(object sender, SatelliteEventArgs e);
    public delegate void SatelliteCollectionEventHandler(object sender, SatelliteCollectionEventArgs e);
    public delegate void FixMethodEventHandler(object sender, FixMethodEventArgs e);
    public delegate void FixModeEventHandler(object sender, FixModeEventArgs e);
    public delegate void FixQualityEventHandler(object sender, FixQualityEventArgs e);
    public delegate void FixLikelihoodEventHandler(object sender, FixLikelihoodEventArgs e);

    public class SatelliteEventArgs : EventArgs
    {
        public SatelliteEventArgs(Satellite satellite) { Satellite = satellite; }
        public Satellite Satellite { get; private set; }
    }

    public class SatelliteCollectionEventArgs : EventArgs
    {
        public SatelliteCollectionEventArgs(SatelliteCollection satellites) { Satellites = satellites; }
        public SatelliteCollection Satellites { get; private set; }
    }

    public class FixMethodEventArgs : EventArgs
    {
        public FixMethodEventArgs(FixMethod fixMethod) { FixMethod = fixMethod; }
        public FixMethod FixMethod { get; private set; }
    }

    public class FixModeEventArgs : EventArgs
    {
        public FixModeEventArgs(FixMode fixMode) { FixMode = fixMode; }
        public FixMode FixMode { get; private set; }
    }

    public class FixQualityEventArgs : EventArgs
    {
        public FixQualityEventArgs(FixQuality fixQuality) { FixQuality = fixQuality; }
        public FixQuality FixQuality { get; private set; }
    }

    public class FixLikelihoodEventArgs : EventArgs
    {
        public FixLikelihoodEventArgs(FixLikelihood fixLikelihood) { FixLikelihood = fixLikelihood; }
        public FixLikelihood FixLikelihood { get; private set; }
    }

    /// <summary>
    /// A stream on whichever GPS device Devices finds for the protocol. The device is looked up
    /// on first use (Length, Read, Write), so creating the stream does no I/O.
    /// </summary>
    public class GpsStream : Stream
    {
        private readonly string pProtocol;
        /// <summary>
        /// Null until first use, and null again after Dispose.
        /// </summary>
        private Stream pBaseStream;
        private bool pIsClosed;

        public GpsStream() : this(NmeaInterpreter.ProtocolName) { }
        public GpsStream(string protocol) { pProtocol = protocol; }

        public string Protocol { get { return pProtocol; } }
        public bool IsClosed { get { return pIsClosed; } }

        /// <summary>The device's stream; found (and detection run if needed) on first use.</summary>
        public Stream BaseStream
        {
            get
            {
                if (pIsClosed) throw new ObjectDisposedException("GpsStream");
                // Lazy lookup: nothing touches Devices until a caller needs the device. Length is
                // read before the stream is stored, so if the lookup or Length throws, the field
                // stays null and the next access tries again.
                if (pBaseStream == null)
                {
                    Stream stream = Devices.GetStreamByProtocol(pProtocol);
                    long connect = stream.Length;
                    pBaseStream = stream;
                }
                return pBaseStream;
            }
        }

        /// <summary>
        /// The clone carries only the protocol and looks up its own device when first used.
        /// </summary>
        public GpsStream Clone() { return new GpsStream(pProtocol); }

        /// <summary>
        /// True even before any device is found, because it only checks for closure; an actual read
        /// can still fail in the lookup.
        /// </summary>
        public override bool CanRead { get { return !pIsClosed; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return !pIsClosed; } }
        public override bool CanTimeout { get { return true; } }
        public override long Length { get { return BaseStream.Length; } }
        public override long Position { get { return 0; } set { throw new NotSupportedException(); } }
        /// <summary>
        /// Getting or setting the timeout triggers the device lookup.
        /// </summary>
        public override int ReadTimeout { get { return BaseStream.ReadTimeout; } set { BaseStream.ReadTimeout = value; } }
        public override int Read(byte[] buffer, int offset, int count) { return BaseStream.Read(buffer, offset, count); }
        public override void Write(byte[] buffer, int offset, int count) { BaseStream.Write(buffer, offset, count); }
        /// <summary>
        /// Does nothing before a device is found, rather than forcing a lookup.
        /// </summary>
        public override void Flush() { if (pBaseStream != null) pBaseStream.Flush(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        protected override void Dispose(bool disposing)
        {
            pIsClosed = true;
            // The device stream is closed only on explicit disposal; finalization only marks this
            // stream closed.
            if (disposing && pBaseStream != null) pBaseStream.Close();
            pBaseStream = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the field, not BaseStream, so printing never triggers a lookup or throws after
        /// disposal.
        /// </summary>
        public override string ToString() { return pBaseStream == null ? "GPS (" + pProtocol + ")" : pBaseStream.ToString(); }
    }
}
