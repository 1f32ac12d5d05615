using System;
using System.ComponentModel;
using System.IO;
using System.Security.Permissions;
using System.Threading;
using TorveLin;
using TorveLin.Gps.Emulators;
using TorveLin.IO;
using TorveLin.IO.Serial;

namespace TorveLin.Gps.Nmea
{
    /// <summary>
    /// Provides an object that can be used to convert a stream of
    /// raw ASCII data containing information about location on earth
    /// into a more universal representation.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <see cref="NmeaInterpreter" /> is the most important class within GPS.NET, as it takes
    /// the very raw and cryptic ASCII information being reported by a GPS device and
    /// translates it into something which developers can understand.  Without the use
    /// of a class which can properly interpret GPS device output, software prgrams
    /// cannot easily display and work with the real spatial location being reported
    /// by GPS data providers.  This class utilizes events, properties and methods to
    /// parse and expose all data being reported by a GPS device via the NMEA-0183
    /// communication protocol.
    /// </para>
    /// <para>
    /// NMEA stands for (and is directly named after) the National Marine Electronics Association,
    /// who created and refined a set of standards for communication between the various electronic
    /// navigation units used by vessels operating in U.S. coastal waters.  Since then, the NMEA
    /// protocol has become widely adopted by manufacturers of GPS units within the maritime game,
    /// as well as manufacturers of electronics for the aviation and automotive industries.
    /// </para>
    /// <para>Although <see cref="NmeaInterpreter" /> supports the most common NMEA-0183 sentences, it is
    /// not a full implementation of the NMEA-0183 standard as defined by the
    /// <A href="http://www.nmea.org">National Marine Electronics Association (NMEA)</A> at the
    /// time GPS.NET was created. It is intended to be used only with NMEA-0183 compliant continuous
    /// streaming GPS device; it cannot translate NMEA-0183 responses for polled GPS devices.
    /// Although NmeaInterpreter implements some nonstandard NMEA-0183 sentences, neither
    /// NmeaInterpreter or GPS.NET as a whole are affiliated with the NMEA official.
    /// </para>
    /// </remarks>
    public sealed class NmeaInterpreter : Interpreter
    {
        /// <summary>
        /// Represents the protocol that <see cref="NmeaInterpreter" /> inherits.
        /// This field is constant.
        /// </summary>
        /// <value>A human-readable string representing the value <c>NMEA-0183</c>.</value>
        public static readonly string ProtocolName = @"NMEA-0183";

        //********************************************************************
        // fields
        //********************************************************************
        /// <summary>
        /// Stores the value of the <see cref="Altitude" /> property.
        /// </summary>
        private Distance pAltitude;
        /// <summary>
        /// Stores the value of the <see cref="AltitudeAboveEllipsoid" /> property.
        /// </summary>
        private Distance pAltitudeAboveEllipsoid;
        /// <summary>
        /// Stores the value of the <see cref="Bearing" /> property.
        /// </summary>
        private Azimuth pBearing;
        /// <summary>
        /// Stores the value of the <see cref="DifferentialGps" /> propery.
        /// </summary>
        private DifferentialGps pDifferentialGps;
        /// <summary>
        /// Stores the value of the <see cref="FixMethod" /> property.
        /// </summary>
        private FixMethod pFixMethod;
        /// <summary>
        /// Stores the value of the <see cref="FixMode" /> property.
        /// </summary>
        private FixMode pFixMode;
        /// <summary>
        /// Stores the value of the <see cref="FixQuality" /> property.
        /// </summary>
        private FixQuality pFixQuality;
        /// <summary>
        /// Stores the value of the <see cref="FixLikelihood" /> property.
        /// </summary>
        private FixLikelihood pFixLikelihood;
        /// <summary>
        /// Stores the value of the <see cref="GeoidalSeparation" /> property.
        /// </summary>
        private Distance pGeoidalSeparation;
        /// <summary>
        ///  Stores the value of the <see cref="HorizontalDilutionOfPrecision" /> property.
        /// </summary>
        private DilutionOfPrecision pHorizontalDilutionOfPrecision;
        /// <summary>
        /// Stores the value of the <see cref="HorizontalPositionError" /> property.
        /// </summary>
        private Distance pHorizontalPositionError;
        /// <summary>
        /// Stores the value of the <see cref="IsFixed" /> property.
        /// </summary>
        private bool pIsFixed;
        /// <summary>
        /// Stores the value of the <see cref="MagneticVariation" /> property.
        /// </summary>
        private Longitude pMagneticVariation;
        /// <summary>
        /// Stores the value of the <see cref="MeanDilutionOfPrecision" /> property.
        /// </summary>
        private DilutionOfPrecision pMeanDilutionOfPrecision;
        /// <summary>
        /// Stores the value of the <see cref="MeanPositionError" /> property.
        /// </summary>
        private Distance pMeanPositionError;
        /// <summary>
        /// Stores the value of the <see cref="DateTime" /> property.
        /// </summary>
        private DateTime pUtcDateTime;
        /// <summary>
        /// Stores the value of the <see cref="Position" /> property.
        /// </summary>
        private Position pPosition;
        /// <summary>
        /// Keeps track of the latest <see cref="Nmea.NmeaStream" /> object that
        /// was created.
        /// </summary>
        private NmeaStream pNmeaStream;
        /// <summary>
        /// Stores the value of the <see cref="Satellite" /> property.
        /// </summary>
        private SatelliteCollection pSatellites;
        /// <summary>
        /// Stores the value of the <see cref="Speed" /> property.
        /// </summary>
        private Speed pSpeed;
        /// <summary>
        /// Stores the value of the <see cref="VerticalDilutionOfPrecision" /> property.
        /// </summary>
        private DilutionOfPrecision pVerticalDilutionOfPrecision;
        /// <summary>
        /// Stores the value of the <see cref="VerticalPositionError" /> property.
        /// </summary>
        private Distance pVerticalPositionError;
        /// <summary>
        /// Stores the value of the <see cref="IsMeanDilutionOfPrecisionSupported" />
        /// property.
        /// </summary>
        private bool pIsMeanDilutionOfPrecisionSupported;
        /// <summary>
        /// Stores the value of the <see cref="IsHorizontalDilutionOfPrecisionSupported" />
        /// property.
        /// </summary>
        private bool pIsHorizontalDilutionOfPrecisionSupported;
        /// <summary>
        /// Stores the value of the <see cref="IsVerticalDilutionOfPrecisionSupported" />
        /// property.
        /// </summary>
        private bool pIsVerticalDilutionOfPrecisionSupported;
        /// <summary>
        /// Stores the value of the <see cref="MaximumMeanDilutionOfPrecision" />
        /// property.
        /// </summary>
        private DilutionOfPrecision pMaximumMeanDilutionOfPrecision = DilutionOfPrecision.Maximum;
        /// <summary>
        /// Stores the value of the <see cref="MaximumHorizontalDilutionOfPrecision" />
        /// property.
        /// </summary>
        private DilutionOfPrecision pMaximumHorizontalDilutionOfPrecision = DilutionOfPrecision.Maximum;
        /// <summary>
        /// Stores the value of the <see cref="MaximumVerticalDilutionOfPrecision" />
        /// property.
        /// </summary>
        private DilutionOfPrecision pMaximumVerticalDilutionOfPrecision = DilutionOfPrecision.Maximum;
        /// <summary>
        /// Stores the value of the <see cref="IsFixRequired" /> property.
        /// </summary>
        private bool pIsFixRequired;
        /// <summary>
        /// Stores the last <see cref="DateTime" /> recorded.
        /// </summary>
        private DateTime pPreviousUtcDateTime;
        /// <summary>
        /// Stores the last <see cref="AltitudeAboveEllipsoid" /> recorded.
        /// </summary>
        private Distance pPreviousAltitude;
        /// <summary>
        /// Stores the value of the <see cref="Acceleration" /> property.
        /// </summary>
        private Speed pAcceleration;
        /// <summary>
        /// Stores the last <see cref="Speed" /> value recorded.
        /// </summary>
        private Speed pPreviousSpeed;
        /// <summary>
        /// Stores the <see cref="DateTime" /> of the last <see cref="Speed" /> value recorded.
        /// </summary>
        private DateTime pPreviousSpeedUtcDateTime;
        /// <summary>
        /// Stores the value of the <see cref="VerticalSpeed" /> property.
        /// </summary>
        private Speed pVerticalSpeed;
        /// <summary>
        /// Stores the value of the <see cref="PositionAveraged" /> property.
        /// </summary>
        private PositionCollection pPositionAveragingItems;

        //
        // events
        //

        /// <summary>
        /// Occurs when the distance above sea level has changed.
        /// </summary>
        [Description("Occurs when the distance above sea level has changed.")]
        public event DistanceEventHandler AltitudeChanged;
        /// <summary>
        /// Occurs when a reading of the current distance above sea
        /// level is received from the underlying stream.
        /// </summary>
        [Description("Occurs when a reading of the current distance above sea level is received from the underlying stream.")]
        public event DistanceEventHandler AltitudeReceived;
        public event DistanceEventHandler AltitudeAboveEllipsoidChanged;
        public event DistanceEventHandler AltitudeAboveEllipsoidReceived;
        /// <summary>
        /// Occurs when the direction of travel has changed.
        /// </summary>
        public event AzimuthEventHandler BearingChanged;
        /// <summary>
        /// Occurs when a reading of the current direction of travel has been received
        /// from the underlying stream.
        /// </summary>
        public event AzimuthEventHandler BearingReceived;
        /// <summary>
        /// Occurs when a GPS fix has been lost.
        /// </summary>
        public event EventHandler FixLost;
        /// <summary>
        /// Occurs when a fix has been obtained.
        /// </summary>
        public event EventHandler FixObtained;
        /// <summary>
        /// Occurs when the current <see cref="TorveLin.Gps.FixMethod" /> has changed.
        /// </summary>
        public event FixMethodEventHandler FixMethodChanged;
        /// <summary>
        /// Occurs when the current <see cref="FixMode" /> has changed.
        /// </summary>
        public event FixModeEventHandler FixModeChanged;
        /// <summary>
        /// Occurs when the <see cref="FixQuality" /> property has changed.
        /// </summary>
        public event FixQualityEventHandler FixQualityChanged;
        /// <summary>
        /// Occurs when the <see cref="FixLikelihood" /> property has changed.
        /// </summary>
        public event FixLikelihoodEventHandler FixLikelihoodChanged;
        /// <summary>
        /// Occurs when the difference between the Earth's surface and the ellipsoid (surface of the globe if Earth were perfectly round) has changed.
        /// </summary>
        public event DistanceEventHandler GeoidalSeparationChanged;
        /// <summary>
        /// Occurs when the <see cref="HorizontalDilutionOfPrecision" /> property has changed.
        /// </summary>
        public event DilutionOfPrecisionEventHandler HorizontalDilutionOfPrecisionChanged;
        /// <summary>
        /// Occurs when the <see cref="HorizontalPositionError" /> property has changed.
        /// </summary>
        public event DistanceEventHandler HorizontalPositionErrorChanged;
        /// <summary>
        /// Occurs when the current magnetic variation of north has been calculated.
        /// </summary>
        public event LongitudeEventHandler MagneticVariationAvailable;
        /// <summary>
        /// Occurs when the <see cref="MeanDilutionOfPrecision" /> property has changed.
        /// </summary>
        public event DilutionOfPrecisionEventHandler MeanDilutionOfPrecisionChanged;
        /// <summary>
        /// Occurs when the <see cref="MeanPositionError" /> property has changed.
        /// </summary>
        public event DistanceEventHandler MeanPositionErrorChanged;
        /// <summary>
        /// Occurs when the <see cref="Position" /> property has changed.
        /// </summary>
        public event PositionEventHandler PositionChanged;
        /// <summary>
        /// Occurs when a GPS device has returned information about the current longitude, latitude and (optionally) altitude.
        /// </summary>
        public event PositionEventHandler PositionReceived;
        /// <summary>
        /// Occurs when a satellite has been found and can be used to obtain a fix.
        /// Satellites will be included as part of this collection if and only if
        /// they are the very first satellite making up a fix.
        /// </summary>
        public event SatelliteEventHandler SatelliteFixObtained;
        /// <summary>
        /// Occurs when a satellite has been lost and can no longer be used to
        /// obtain a fix.  This property is only raised when data coming from
        /// the underlying base stream has changed.  Only fixed satellites will
        /// cause this event to occur.
        /// </summary>
        public event SatelliteEventHandler SatelliteFixLost;
        /// <summary>
        /// Occurs when new data about the location of a detected GPS satellite
        /// has been received.
        /// </summary>
        public event SatelliteEventHandler SatellitePositionChanged;
        /// <summary>
        /// Occurs when a satellite GPS detected has changed it's strength of
        /// signal with the underlying GPS device.
        /// </summary>
        public event SatelliteEventHandler SatelliteSignalStrengthChanged;
        /// <summary>
        /// Occurs when a sentence of data has been parsed but not interpreted.
        /// </summary>
        public event NmeaSentenceEventHandler SentenceReceived;
        /// <summary>
        /// Occurs when a sentence of data has been interpreted.  The sentence
        /// may also still need to be interpreted further.
        /// </summary>
        public event NmeaSentenceEventHandler SentenceInterpreted;
        /// <summary>
        /// Occurs when a sentence of data has been recorded to file.
        /// </summary>
        public event NmeaSentenceEventHandler SentenceRecorded;
        /// <summary>
        /// Occurs when a <see cref="NmeaSentenceException" /> has been thrown while
        /// trying to parse (or in some cases, interpret) a specific <see cref="NmeaSentence" />
        /// of information.
        /// </summary>
        public event NmeaSentenceExceptionEventHandler SentenceExceptionOccurred;
        /// <summary>
        /// Occurs when the current rate of travel has changed.
        /// </summary>
        public event SpeedEventHandler SpeedChanged;
        /// <summary>
        /// Occurs when the current speed is reported by the underlying GPS device.
        /// </summary>
        public event SpeedEventHandler SpeedReceived;
        /// <summary>
        /// Occurs when the <see cref="UtcDateTime" /> property has changed.
        /// </summary>
        public event DateTimeEventHandler UtcDateTimeChanged;
        /// <summary>
        /// Occurs when the <see cref="VerticalDilutionOfPrecision" /> property has changed.
        /// </summary>
        public event DilutionOfPrecisionEventHandler VerticalDilutionOfPrecisionChanged;
        /// <summary>
        /// Occurs when the <see cref="VerticalPositionError" /> property has changed.
        /// </summary>
        public event DistanceEventHandler VerticalPositionErrorChanged;
        /// <summary>
        /// Occurs when the <see cref="MaximumMeanDilutionOfPrecision" /> property has changed.
        /// </summary>
        public event DilutionOfPrecisionEventHandler MaximumMeanDilutionOfPrecisionChanged;
        /// <summary>
        /// Occurs when the <see cref="MaximumHorizontalDilutionOfPrecision" /> property has changed.
        /// </summary>
        public event DilutionOfPrecisionEventHandler MaximumHorizontalDilutionOfPrecisionChanged;
        /// <summary>
        /// Occurs when the <see cref="MaximumVerticalDilutionOfPrecision" /> property has changed.
        /// </summary>
        public event DilutionOfPrecisionEventHandler MaximumVerticalDilutionOfPrecisionChanged;

        /// <summary>
        /// Releases the unmanaged resources used by <see cref="NmeaInterpreter" />.
        /// </summary>
        /// <param name="disposing">Indicates whether to release the managed resources as well.</param>
        protected override void Dispose(bool disposing)
        {
            // All handlers are detached before the base class disposes, so no event reaches a
            // subscriber during or after disposal.
            GC.SuppressFinalize(this);
            AltitudeChanged = null;
            AltitudeAboveEllipsoidChanged = null;
            BearingChanged = null;
            FixLost = null;
            FixObtained = null;
            FixMethodChanged = null;
            FixModeChanged = null;
            FixQualityChanged = null;
            FixLikelihoodChanged = null;
            GeoidalSeparationChanged = null;
            HorizontalDilutionOfPrecisionChanged = null;
            HorizontalPositionErrorChanged = null;
            MagneticVariationAvailable = null;
            MeanDilutionOfPrecisionChanged = null;
            MeanPositionErrorChanged = null;
            PositionChanged = null;
            PositionReceived = null;
            SatelliteFixObtained = null;
            SatelliteFixLost = null;
            SatellitePositionChanged = null;
            SatelliteSignalStrengthChanged = null;
            SentenceReceived = null;
            SentenceInterpreted = null;
            SentenceRecorded = null;
            SentenceExceptionOccurred = null;
            SpeedChanged = null;
            UtcDateTimeChanged = null;
            VerticalDilutionOfPrecisionChanged = null;
            VerticalPositionErrorChanged = null;
            MaximumMeanDilutionOfPrecisionChanged = null;
            MaximumHorizontalDilutionOfPrecisionChanged = null;
            MaximumVerticalDilutionOfPrecisionChanged = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Provides an object which can parse any stream of NMEA information's raw ASCII data.
        /// </summary>
        public NmeaInterpreter() : base("GPS.NET Interpreter [NMEA-0183] (http://www.vendor.example)")
        {
        }

        /// <summary>
        /// Provides an object which can parse any stream of NMEA information's raw ASCII data.
        /// </summary>
        /// <param name="input">An input <see cref="Stream" /> which supports read access.</param>
        public NmeaInterpreter(Stream input) : base("GPS.NET Interpreter [NMEA-0183] (http://www.vendor.example)", input)
        {
        }

        protected override void OnBaseStreamChanged(Stream baseStream)
        {
            // The old parsing stream is closed before it is replaced, so only one NmeaStream wraps
            // the input at a time.
            if (pNmeaStream != null)
                pNmeaStream.Close();
            if (baseStream == null)
                pNmeaStream = null;
            else
                pNmeaStream = new NmeaStream(baseStream);
            // Update the thread name.
            if (baseStream == null)
            {
                SetThreadName("GPS.NET NMEA Interpreter [No data source] (http://www.vendor.example)");
            }
            else
            {
                // The thread name includes the source so that threads can be told apart while
                // debugging.
                SetThreadName("GPS.NET NMEA Interpreter [" + baseStream.ToString() + "] (http://www.vendor.example)");
            }
        }

        /// <summary>
        /// Gets the <see cref="Type" /> of the default stream used for reading
        /// and parsing data received from the underlying transport stream.
        /// </summary>
        public override Type ParsingType
        {
            get
            {
                return typeof(NmeaStream);
            }
        }

        /// <returns>Returns the current direction of travel.</returns>
        [Category("Real-Time Data")]
        [Description("Returns the current direction of travel.")]
        public Azimuth Bearing
        {
            get
            {
                return pBearing;
            }
        }

        /// <summary>
        /// Gets the value of the current magnetic variation (difference between True North and Magnetic North).
        /// </summary>
        [Category("Precision")]
        [Description("Returns the difference between True North and Magnetic North.")]
        public Longitude MagneticVariation
        {
            get
            {
                return pMagneticVariation;
            }
        }

        /// <summary>
        /// Gets or sets the maximum value that <see cref="MeanDilutionOfPrecision" />
        /// is allowed before the item is not processed.  The default value is max.
        /// </summary>
        /// <value>
        /// A <see cref="DilutionOfPrecision" /> which describes the maximum amount of overall precision
        /// error as it relates to latitude, longitude or altitude.
        /// </value>
        [Category("Precision")]
        [Description("Controls the maximum amount of overall precision error as it relates to altitude, latitude or longitude.")]
        [DefaultValue(typeof(DilutionOfPrecision), "50.0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Obsolete("Mean DOP is a measurement which is too ambiguous to enforce for a professional GPS application.  Replace this line with code which enforces horizontal DOP, vertical DOP, or both, instead.")]
        public DilutionOfPrecision MaximumMeanDilutionOfPrecision
        {
            get
            {
                return pMaximumMeanDilutionOfPrecision;
            }
            set
            {
                // Setting a value equal to the current one does nothing and raises no event.
                if (pMaximumMeanDilutionOfPrecision.Equals(value))
                    return;
                pMaximumMeanDilutionOfPrecision = value;
                OnMaximumMeanDilutionOfPrecisionChanged(pMaximumMeanDilutionOfPrecision);
            }
        }

        /// <summary>
        /// Gets or sets the maximum value that <see cref="HorizontalDilutionOfPrecision" />
        /// is allowed before the item is not processed.  The default value is max.
        /// </summary>
        [Category("Precision")]
        [Description("Controls the maximum amount of precision error as it relates to latitude and longitude.")]
        [DefaultValue(typeof(DilutionOfPrecision), "50.0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DilutionOfPrecision MaximumHorizontalDilutionOfPrecision
        {
            get
            {
                return pMaximumHorizontalDilutionOfPrecision;
            }
            set
            {
                if (pMaximumHorizontalDilutionOfPrecision.Equals(value))
                    return;
                pMaximumHorizontalDilutionOfPrecision = value;
                OnMaximumHorizontalDilutionOfPrecisionChanged(pMaximumHorizontalDilutionOfPrecision);
            }
        }

        /// <summary>
        /// Gets or sets the maximum value that <see cref="VerticalDilutionOfPrecision" />
        /// is allowed before the item is not processed.  The default value is max.
        /// </summary>
        [Category("Precision")]
        [Description("Controls the maximum amount of precision error as it relates to altitude.")]
        [DefaultValue(typeof(DilutionOfPrecision), "50.0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DilutionOfPrecision MaximumVerticalDilutionOfPrecision
        {
            get
            {
                return pMaximumVerticalDilutionOfPrecision;
            }
            set
            {
                if (pMaximumVerticalDilutionOfPrecision.Equals(value))
                    return;
                pMaximumVerticalDilutionOfPrecision = value;
                OnMaximumVerticalDilutionOfPrecisionChanged(pMaximumVerticalDilutionOfPrecision);
            }
        }

        //
        // properties
        //

        /// <summary>
        /// Gets the value of the current UTC date and time.
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the current satellite-derived time.")]
        public DateTime UtcDateTime
        {
            get
            {
                return pUtcDateTime;
            }
        }

        /// <summary>
        /// Gets the value of the current date and time in the local time zone.
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the current satellite-derived time, adjusted to the local time zone.")]
        public DateTime DateTime
        {
            get
            {
                return pUtcDateTime.ToLocalTime();
            }
        }

        /// <summary>
        /// Gets the value of the current position on earth.
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the current location on Earth's surface.")]
        public Position Position
        {
            get
            {
                return pPosition;
            }
        }

        /// <summary>
        /// Gets the value of the current position on earth, after position averaging filters have been applied.
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the current location after applying position-averaging filters.")]
        public Position PositionAveraged
        {
            get
            {
                // This averages up to the last 4 distinct positions kept by OnPositionReceived.
                return pPositionAveragingItems.Average;
            }
        }

        /// <summary>
        /// Gets a collection of all the satellites detected by the GPS.
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns a collection describing all detected GPS satellites.")]
        public SatelliteCollection Satellites
        {
            get
            {
                return pSatellites;
            }
        }

        /// <summary>
        /// Gets the value of the current travel speed.
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the current rate of travel.")]
        public Speed Speed
        {
            get
            {
                return pSpeed;
            }
        }

        /// <summary>
        /// Gets the vertical speed measured in a unit per second.
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the current rate of change in altitude.")]
        public Speed VerticalSpeed
        {
            get
            {
                return pVerticalSpeed;
            }
        }

        /// <summary>
        /// Gets the name of the protocol this object supports.
        /// </summary>
        /// <value>
        /// A human readable string which represents the NMEA-0183 protocol.
        /// This property always returns the value of <see cref="ProtocolName" />.
        /// </value>
        [Category("Data")]
        [Description("Returns the name of the GPS protocol being interpreted.")]
        public override string Protocol
        {
            get
            {
                return ProtocolName;
            }
        }

        /// <summary>
        /// Gets the stream which is being used to parse data received from a base <see cref="Stream" />.
        /// </summary>
        /// <value>The <see cref="NmeaStream" /> being used to parse data from a base <see cref="Stream" />.</value>
        [Category("Data")]
        [Description("Returns the NmeaStream used to interpret raw GPS data.")]
        public override Stream ParsingStream
        {
            get
            {
                return pNmeaStream;
            }
        }

        /// <summary>
        /// Gets the value of the current acceleration (speed per second).
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the current rate of change in speed per second.")]
        public Speed Acceleration
        {
            get
            {
                return pAcceleration;
            }
        }

        /// <summary>
        /// Gets the value of the current distance above sea level.
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the current distance above sea level.")]
        public Distance Altitude
        {
            get
            {
                return pAltitude;
            }
        }

        /// <summary>
        /// Gets the value of the current distance above the ellipsoid.
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the current distance above the ellipsoid.")]
        public Distance AltitudeAboveEllipsoid
        {
            get
            {
                return pAltitudeAboveEllipsoid;
            }
        }

        /// <summary>
        /// Gets difference betweeen the Earth's surface and the ellipsoid (surface of the globe if the Earth were perfectly round).
        /// </summary>
        [Category("Real-Time Data")]
        [Description("Returns the difference between the Earth's surface and the surface of the ellipsoid.")]
        public Distance GeoidalSeparation
        {
            get
            {
                return pGeoidalSeparation;
            }
        }

        /// <summary>
        /// Gets the value of the current Horizontal Dilution of Precision (latitude and longitude).
        /// </summary>
        [Category("Precision")]
        [Description("Returns the current level of precision as it relates to latitude and longitude.")]
        public DilutionOfPrecision HorizontalDilutionOfPrecision
        {
            get
            {
                return pHorizontalDilutionOfPrecision;
            }
        }

        /// <summary>
        /// Gets the value of the current Vertical Dilution of Precision (altitude).
        /// </summary>
        [Category("Precision")]
        [Description("Returns the current level of precision as it relates to altitude.")]
        public DilutionOfPrecision VerticalDilutionOfPrecision
        {
            get
            {
                return pVerticalDilutionOfPrecision;
            }
        }

        /// <summary>
        /// Gets the value of the current Mean Dilution of Precision (latitude, longitude and altitude).
        /// </summary>
        [Category("Precision")]
        [Description("Returns the current level of precision as it relates to latitude, longitude and altitude.")]
        public DilutionOfPrecision MeanDilutionOfPrecision
        {
            get
            {
                return pMeanDilutionOfPrecision;
            }
        }

        /// <inheritdoc />
        public override bool CanParse(Packet packet)
        {
            return NmeaStream.CanParse(packet);
        }

        /// <summary>
        /// Gets an object which provides information about a differential GPS fix, if one is active.
        /// </summary>
        /// <value>
        /// A <see cref="DifferentialGps" /> object which provides information about a differential GPS
        /// fix, if on is active.
        /// </value>
        [Category("Precision")]
        [Description("Returns information about a differential GPS fix is one is active.")]
        public DifferentialGps DifferentialGps
        {
            get
            {
                return pDifferentialGps;
            }
        }

        /// <summary>
        /// Parses a message containing GPS data.
        /// </summary>
        /// <param name="sentences">A <see cref="String" /> containing multiple NMEA-0183 sentences.</param>
        public void Parse(string sentences)
        {
            // Each sentence runs from a '$' to the '*' that starts its checksum, plus the two
            // checksum characters after it, which is why every cut ends at endIndex + 3. When no
            // '*' follows a '$', the loop stops, so a trailing partial sentence is never read. If
            // fewer than two characters follow the last '*', Substring throws
            // ArgumentOutOfRangeException.
            int index = sentences.IndexOf("$");
            while (index != -1)
            {
                int endIndex = sentences.IndexOf("*", index, sentences.Length - index);
                if (endIndex != -1)
                {
                    // The NmeaSentence built here is passed to ParseSentence, which interprets it
                    // and raises its events.
                    NmeaSentence sentence = new NmeaSentence(sentences.Substring(index, endIndex + 3 - index));
                    ParseSentence(sentence, false);
                }
                else
                    break;
                // The next search starts just past the checksum of the sentence that was just cut,
                // so text between sentences is skipped until the next '$'.
                index = sentences.IndexOf("$", endIndex + 3);
            }
        }

        public override void Parse(Packet packet)
        {
            Parse(packet.ToString());
        }

        /// <exclude />
        public bool ParseSentence(NmeaSentence sentence)
        {
            return ParseSentence(sentence, true);
        }

        public bool ParseSentence(NmeaSentence sentence, bool allowExceptions)
        {
            // Each case reuses the parsed subclass when the sentence already is one. Otherwise it
            // re-parses the raw text into that subclass, so a plain NmeaSentence works too.
            switch (sentence.Command)
            {
                case "$GPRMC":
                    GprmcSentence gprmc = sentence as GprmcSentence;
                    if (gprmc == null)
                        gprmc = new GprmcSentence(sentence.Value);
                    return ParseSentence(gprmc);

                case "$GPGGA":
                    GpggaSentence gpgga = sentence as GpggaSentence;
                    if (gpgga == null)
                        gpgga = new GpggaSentence(sentence.Value);
                    return ParseSentence(gpgga);

                case "$GPGSA":
                    GpgsaSentence gpgsa = sentence as GpgsaSentence;
                    if (gpgsa == null)
                        gpgsa = new GpgsaSentence(sentence.Value);
                    return ParseSentence(gpgsa);

                case "$GPGSV":
                    GpgsvSentence gpgsv = sentence as GpgsvSentence;
                    if (gpgsv == null)
                        gpgsv = new GpgsvSentence(sentence.Value);
                    return ParseSentence(gpgsv);

                case "$GPGLL":
                    GpgllSentence gpgll = sentence as GpgllSentence;
                    if (gpgll == null)
                        gpgll = new GpgllSentence(sentence.Value);
                    return ParseSentence(gpgll);

                case "$GPVTG":
                    GpvtgSentence gpvtg = sentence as GpvtgSentence;
                    if (gpvtg == null)
                        gpvtg = new GpvtgSentence(sentence.Value);
                    return ParseSentence(gpvtg);

                case "$GPGGK":
                    GpggkSentence gpggk = sentence as GpggkSentence;
                    if (gpggk == null)
                        gpggk = new GpggkSentence(sentence.Value);
                    return ParseSentence(gpggk);

                case "$GPGGQ":
                    GpggqSentence gpggq = sentence as GpggqSentence;
                    if (gpggq == null)
                        gpggq = new GpggqSentence(sentence.Value);
                    return ParseSentence(gpggq);

                case "$GPLLK":
                    GpllkSentence gpllk = sentence as GpllkSentence;
                    if (gpllk == null)
                        gpllk = new GpllkSentence(sentence.Value);
                    return ParseSentence(gpllk);

                case "$GPLLQ":
                    GpllqSentence gpllq = sentence as GpllqSentence;
                    if (gpllq == null)
                        gpllq = new GpllqSentence(sentence.Value);
                    return ParseSentence(gpllq);

                case "$HCHDG":
                    HchdgSentence hchdg = sentence as HchdgSentence;
                    if (hchdg == null)
                        hchdg = new HchdgSentence(sentence.Value);
                    return ParseSentence(hchdg);

                case "$PGRME":
                    PgrmeSentence pgrme = sentence as PgrmeSentence;
                    if (pgrme == null)
                        pgrme = new PgrmeSentence(sentence.Value);
                    return ParseSentence(pgrme);

                case "$PGRMZ":
                    PgrmzSentence pgrmz = sentence as PgrmzSentence;
                    if (pgrmz == null)
                        pgrmz = new PgrmzSentence(sentence.Value);
                    return ParseSentence(pgrmz);

                case "$PMGNST":
                    PmgnstSentence pmgnst = sentence as PmgnstSentence;
                    if (pmgnst == null)
                        pmgnst = new PmgnstSentence(sentence.Value);
                    return ParseSentence(pmgnst);

                case "$PGLOR":
                    PglorSentence pglor = sentence as PglorSentence;
                    if (pglor == null)
                        pglor = new PglorSentence(sentence.Value);
                    // PGLOR is only checked for validity and reported as interpreted. It changes
                    // no state.
                    if (!pglor.IsValid)
                        return false;
                    OnSentenceInterpreted(pglor);
                    return true;

                default:
                    // The exception is reported before it is thrown, so listeners always see it.
                    // When allowExceptions is false, it is only reported and the method returns
                    // false.
                    NmeaSentenceException e = new NmeaSentenceException(sentence, "The specified " + sentence.Command + " sentence is currently not supported.");
                    OnExceptionOccurred(e);
                    if (allowExceptions)
                        throw e;
                    return false;
            }
        }

        public bool ParseSentence(GprmcSentence sentence)
        {
            if (!sentence.IsValid)
                return false;

            OnFixReceived(sentence.IsFixObtained);
            OnUtcDateTimeReceived(sentence.UtcDateTime);
            OnPositionReceived(sentence.Position);
            OnMagneticVariationReceived(sentence.MagneticVariation);
            OnBearingReceived(sentence.Bearing);
            OnSpeedReceived(sentence.Speed);
            // Acceleration is derived from the time and speed of this same sentence, not from the
            // stored values, so it still works when IsFixRequired keeps the stored time from
            // updating.
            OnAccelerationChanged(sentence.UtcDateTime, sentence.Speed);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(GpllqSentence sentence)
        {
            if (!sentence.IsValid)
                return false;

            OnFixReceived(sentence.IsFixObtained);
            OnUtcDateTimeReceived(sentence.UtcDateTime);
            OnFixQualityReceived(sentence.FixQuality);
            OnMeanDilutionOfPrecisionReceived(sentence.MeanDilutionOfPrecision);
            OnPositionReceived(sentence.Position);
            OnAltitudeReceived(sentence.Altitude);
            OnVerticalSpeedChanged(sentence.UtcDateTime, sentence.Altitude);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(GpggaSentence sentence)
        {
            if (!sentence.IsValid)
                return false;

            // The differential age is set from the sentence's last update time with a zero offset.
            // The station id is stored before the branches below read it.
            pDifferentialGps.SetAge(sentence.DifferentialGps.LastUpdateUtc, TimeSpan.Zero);
            pDifferentialGps.SetStationId(sentence.DifferentialGps.StationId);

            // Augmentation satellites from the satellite list take priority over the station id
            // from the sentence. Only tracked ones are marked fixed and counted as active.
            SatelliteCollection newAugmentationSatellites = pSatellites.DifferentialGpsSatellites;
            if (newAugmentationSatellites.Count > 0)
            {
                SatelliteCollection activeAugmentationSatellites = new SatelliteCollection();
                foreach (Satellite satellite in newAugmentationSatellites)
                    if (satellite.IsTracked)
                        activeAugmentationSatellites.Add(satellite.ToFixedSatellite());
                pSatellites.MergeWith(activeAugmentationSatellites);
                pDifferentialGps.SetSatellites(activeAugmentationSatellites);
                pDifferentialGps.SetIsActive(true);
                // The differential type comes from the class of the first augmentation satellite,
                // even if that satellite is not tracked. For a class that is not matched here, the
                // type is left as it was.
                switch (newAugmentationSatellites[0].Class)
                {
                    case SatelliteClass.Egnos:
                        pDifferentialGps.SetType(DifferentialGpsType.Egnos);
                        break;
                    case SatelliteClass.Waas:
                        pDifferentialGps.SetType(DifferentialGpsType.Waas);
                        break;
                    case SatelliteClass.Msas:
                        pDifferentialGps.SetType(DifferentialGpsType.Msas);
                        break;
                }
            }
            else if (pDifferentialGps.StationId != 0)
            {
                pDifferentialGps.SetIsActive(true);
                pDifferentialGps.SetType(DifferentialGpsType.GroundStation);
                pDifferentialGps.SetSatellites(null);
            }
            else
            {
                pDifferentialGps.SetIsActive(false);
                pDifferentialGps.SetType(DifferentialGpsType.None);
                pDifferentialGps.SetSatellites(null);
            }

            // The fix state is updated before time, position and altitude. This matters because
            // those handlers drop their input when IsFixRequired is set and there is no fix.
            OnFixReceived(sentence.IsFixObtained);
            OnUtcDateTimeReceived(sentence.UtcDateTime);
            // HDOP is applied before the position, so the position is checked against the HDOP
            // from this same sentence.
            OnHorizontalDilutionOfPrecisionReceived(sentence.HorizontalDilutionOfPrecision);
            OnPositionReceived(sentence.Position);
            OnAltitudeReceived(sentence.Altitude);
            // Vertical speed is worked out from the altitude after the altitude itself has been
            // updated. Acceleration keeps its own previous time.
            OnVerticalSpeedChanged(sentence.UtcDateTime, sentence.Altitude);
            OnAltitudeAboveEllipsoidReceived(sentence.AltitudeAboveEllipsoid);
            OnFixQualityReceived(sentence.FixQuality);
            OnGeoidalSeparationReceived(sentence.GeoidalSeparation);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(GpgsaSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            // The DOP values and the fix state are all applied before the fixed-satellite list.
            // This keeps the filters and flags current for any handler that reacts to satellite
            // fix events.
            OnHorizontalDilutionOfPrecisionReceived(sentence.HorizontalDilutionOfPrecision);
            OnMeanDilutionOfPrecisionReceived(sentence.MeanDilutionOfPrecision);
            OnVerticalDilutionOfPrecisionReceived(sentence.VerticalDilutionOfPrecision);
            OnFixReceived(sentence.IsFixObtained);
            OnFixedSatellitesReceived(sentence.FixedSatellites);
            OnFixMethodReceived(sentence.FixMethod);
            OnFixModeReceived(sentence.FixMode);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(GpgllSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            OnFixReceived(sentence.IsFixObtained);
            OnUtcDateTimeReceived(sentence.UtcDateTime);
            OnPositionReceived(sentence.Position);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(GpggkSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            OnFixReceived(sentence.IsFixObtained);
            OnUtcDateTimeReceived(sentence.UtcDateTime);
            OnMeanDilutionOfPrecisionReceived(sentence.MeanDilutionOfPrecision);
            OnFixQualityReceived(sentence.FixQuality);
            OnPositionReceived(sentence.Position);
            OnAltitudeAboveEllipsoidReceived(sentence.AltitudeAboveEllipsoid);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(GpvtgSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            Azimuth magneticBearing = sentence.MagneticBearing;
            // Magnetic variation is taken as true bearing minus magnetic bearing, brought into the
            // range -180° to 180° with west negative, as HCHDG and RMC give it. For example,
            // 100° magnetic and 95° true give -5°, that is 5° west.
            OnMagneticVariationReceived(new Longitude(Math.IEEERemainder(sentence.TrueBearing.DecimalDegrees - magneticBearing.DecimalDegrees, 360)));
            OnBearingReceived(sentence.TrueBearing);
            OnSpeedReceived(sentence.Speed);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(GpgsvSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            OnSatellitesReceived(sentence.Satellites);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(GpggqSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            OnFixReceived(sentence.IsFixObtained);
            OnUtcDateTimeReceived(sentence.UtcDateTime);
            OnFixQualityReceived(sentence.FixQuality);
            OnMeanDilutionOfPrecisionReceived(sentence.MeanDilutionOfPrecision);
            OnPositionReceived(sentence.Position);
            OnAltitudeReceived(sentence.Altitude);
            OnVerticalSpeedChanged(sentence.UtcDateTime, sentence.Altitude);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(GpllkSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            OnFixReceived(sentence.IsFixObtained);
            OnUtcDateTimeReceived(sentence.UtcDateTime);
            OnFixQualityReceived(sentence.FixQuality);
            OnMeanDilutionOfPrecisionReceived(sentence.MeanDilutionOfPrecision);
            OnPositionReceived(sentence.Position);
            OnAltitudeReceived(sentence.Altitude);
            OnVerticalSpeedChanged(sentence.UtcDateTime, sentence.Altitude);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(PgrmzSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            OnAltitudeReceived(sentence.Altitude);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(PgrmeSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            OnHorizontalPositionErrorReceived(sentence.HorizontalPositionError);
            OnVerticalPositionErrorReceived(sentence.VerticalPositionError);
            OnMeanPositionErrorReceived(sentence.MeanPositionError);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(PmgnstSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            OnFixMethodReceived(sentence.FixMethod);
            OnFixReceived(sentence.IsFixed);
            OnSentenceInterpreted(sentence);
            return true;
        }

        public bool ParseSentence(HchdgSentence sentence)
        {
            if (!sentence.IsValid)
                return false;
            OnMagneticVariationReceived(sentence.MagneticVariation);
            Azimuth magneticBearing = sentence.MagneticBearing;
            // The true bearing is the magnetic bearing plus the variation. For example, 90°
            // magnetic with a variation of -3° gives 87°. The variation is stored first so that
            // both come from the same sentence.
            OnBearingReceived(magneticBearing.Add(sentence.MagneticVariation.DecimalDegrees));
            OnSentenceInterpreted(sentence);
            return true;
        }

        /// <exclude />
        public override void Reset()
        {
            // Reset puts every field back to its state before any data arrived. The previous time
            // and previous speed/altitude are set to sentinels, so the first reading only primes
            // the vertical speed and acceleration calculations.
            pAltitude = Distance.Empty;
            pAltitudeAboveEllipsoid = Distance.Empty;
            pBearing = Azimuth.Empty;
            pDifferentialGps = new DifferentialGps();
            pFixMethod = FixMethod.NoFix;
            pFixMode = FixMode.Manual;
            pFixQuality = FixQuality.NoFix;
            pFixLikelihood = FixLikelihood.Unlikely;
            pGeoidalSeparation = Distance.Empty;
            // The DOP values start at Maximum, and the Is...Supported flags start false, so the
            // DOP filters stay off until the device reports a DOP greater than 0.
            pHorizontalDilutionOfPrecision = DilutionOfPrecision.Maximum;
            pIsHorizontalDilutionOfPrecisionSupported = false;
            pMagneticVariation = Longitude.Empty;
            pMeanDilutionOfPrecision = DilutionOfPrecision.Maximum;
            pIsMeanDilutionOfPrecisionSupported = false;
            // Until the receiver reports a time, the time starts at the machine's clock, not at
            // DateTime.MinValue.
            pUtcDateTime = DateTime.UtcNow;
            pPosition = Position.Empty;
            pSpeed = Speed.Empty;
            pVerticalDilutionOfPrecision = DilutionOfPrecision.Maximum;
            pIsVerticalDilutionOfPrecisionSupported = false;
            pPreviousUtcDateTime = DateTime.MinValue;
            pPreviousAltitude = Distance.Invalid;
            pVerticalSpeed = Speed.Empty;
            // Speed.Infinity is the sentinel meaning no previous speed. OnAccelerationChanged
            // checks for it before it calculates anything.
            pPreviousSpeed = Speed.Infinity;
            pPreviousSpeedUtcDateTime = DateTime.MinValue;
            pAcceleration = Speed.AtRest;
            pSatellites = new SatelliteCollection();
            pPositionAveragingItems = new PositionCollection();
        }

        private void OnSatelliteAzimuthChanged(object sender, SatelliteEventArgs e)
        {
            if (SatellitePositionChanged != null)
                DynamicEvent.Invoke(SatellitePositionChanged, sender, e);
        }

        private void OnSatelliteElevationChanged(object sender, SatelliteEventArgs e)
        {
            if (SatellitePositionChanged != null)
                DynamicEvent.Invoke(SatellitePositionChanged, sender, e);
        }

        private void OnSatelliteFixed(object sender, SatelliteEventArgs e)
        {
            if (SatelliteFixObtained != null)
                DynamicEvent.Invoke(SatelliteFixObtained, sender, e);
        }

        private void OnSatelliteFixLost(object sender, SatelliteEventArgs e)
        {
            if (SatelliteFixLost != null)
                DynamicEvent.Invoke(SatelliteFixLost, sender, e);
        }

        private void OnSatelliteSignalStrengthChanged(object sender, SatelliteEventArgs e)
        {
            if (SatelliteSignalStrengthChanged != null)
                DynamicEvent.Invoke(SatelliteSignalStrengthChanged, sender, e);
        }

        /// <summary>
        /// Gets the fix mode the GPS device is currently operating under.
        /// </summary>
        /// <value>One of the values of <see cref="TorveLin.Gps.FixMode" />.</value>
        [Category("Fix Status")]
        [Description("Indicates whether the GPS device is automatically calculating altitude, latitude and longitude.")]
        public FixMode FixMode
        {
            get
            {
                return pFixMode;
            }
        }

        /// <summary>
        /// Gets the <see cref="TorveLin.Gps.FixQuality" /> the GPS device is currently operating under.
        /// </summary>
        [Category("Fix Status")]
        [Description("Indicates the current technique used to calculate the current location.")]
        public FixQuality FixQuality
        {
            get
            {
                return pFixQuality;
            }
        }

        /// <summary>
        /// Gets the method the GPS device is currently using to calculate it's location on earth.
        /// </summary>
        [Category("Fix Status")]
        [Description("Indicates whether the GPS device has a fix, and whether altitude can also be calculated.")]
        public FixMethod FixMethod
        {
            get
            {
                return pFixMethod;
            }
        }

        /// <returns>The value of <see cref="IsFixed" />.</returns>
        [Category("Fix Status")]
        [Description("Indicates if enough satellites are available to calculate the current location.")]
        public bool IsFixed
        {
            get
            {
                return pIsFixed;
            }
        }

        /// <summary>
        /// Gets or sets the value which controls whether a fix is required in order
        /// to accept time, location, altitude, or bearing measurements.
        /// </summary>
        [Category("Precision")]
        [Description("Controls whether a fix is required in order to accept time, position, altitude, or bearing measurements.")]
        public bool IsFixRequired
        {
            get
            {
                return pIsFixRequired;
            }
            set
            {
                pIsFixRequired = value;
            }
        }

        /// <summary>
        /// Indicates whether the system is reporting vertical dilution of precision
        /// information.
        /// </summary>
        /// <value>A return value of <c>true</c> indicates that system is reporting
        /// vertical dilution of precision information; otherwise, a value of
        /// <c>false</c> indicates that it is not.</value>
        [Category("Precision")]
        [Description("Indicates whether the device is reporting precision information in regards to altitude.")]
        public bool IsVerticalDilutionOfPrecisionSupported
        {
            get
            {
                return pIsVerticalDilutionOfPrecisionSupported;
            }
        }

        /// <summary>
        /// Indicates whether the system is reporting horizontal dilution of precision
        /// information.
        /// </summary>
        /// <value>A return value of <c>true</c> indicates that the system is reporting
        /// horizontal dilution precision information; otherwise, a value of
        /// <c>false</c> indicates that it is not.</value>
        [Category("Precision")]
        [Description("Indicates whether the device is reporting precision information in regards to latitude and longitude.")]
        public bool IsHorizontalDilutionOfPrecisionSupported
        {
            get
            {
                return pIsHorizontalDilutionOfPrecisionSupported;
            }
        }

        /// <summary>
        /// Indicates whether the system is reporting mean dilution of precision
        /// information.
        /// </summary>
        /// <value>A return value of <c>true</c> indicates that the system is reporting
        /// mean dilution of precision information; otherwise, a value of
        /// <c>false</c> indicates that it is not.</value>
        [Category("Precision")]
        [Description("Indicates whether the device is reporting overall precision information.")]
        public bool IsMeanDilutionOfPrecisionSupported
        {
            get
            {
                return pIsMeanDilutionOfPrecisionSupported;
            }
        }

        /// <summary>
        /// Creates a new <see cref="NmeaInterpreter" /> object that is based off of a file.
        /// </summary>
        /// <param name="fileName">The fully qualified file path name to open.</param>
        /// <returns>A <see cref="NmeaInterpreter" /> object that reads a GPS data file.</returns>
        public static NmeaInterpreter FromFile(string fileName)
        {
            // The file is replayed through an emulator stream rather than read directly.
            return new NmeaInterpreter(new TextFileEmulator(fileName));
        }

        /// <summary>
        /// Creates a new <see cref="NmeaInterpreter" /> object that is based off of a <see cref="Stream" />.
        /// </summary>
        /// <param name="stream">The <see cref="Stream" /> to base the <see cref="NmeaInterpreter" /> off of.</param>
        /// <returns>A <see cref="NmeaInterpreter" /> object that reads a base <see cref="Stream"/>.</returns>
        public static NmeaInterpreter FromStream(Stream stream)
        {
            return new NmeaInterpreter(stream);
        }

        /// <summary>
        /// Creates a new <see cref="NmeaInterpreter" /> object that is based off of a serial port.
        /// </summary>
        public static NmeaInterpreter FromSerialDevice(CommunicationPort port, BaudRate baudRate)
        {
            return new NmeaInterpreter(new SerialStream(port, baudRate));
        }

        /// <summary>
        /// Creates a new <see cref="NmeaInterpreter" /> object that is auto-detected.
        /// </summary>
        /// <returns>A <see cref="NmeaInterpreter" />.</returns>
        public static NmeaInterpreter FromAnyGpsDevice()
        {
            // GpsStream chooses the actual device.
            return new NmeaInterpreter(new GpsStream());
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override DeviceRecognitionResult IsDeviceRecognizable(Device device)
        {
            // When only the first device is wanted and one has already been found, probing stops
            // before any stream is opened. The same check is made again inside the loop because
            // another thread can find a device while this one is still probing.
            if (Devices.IsDeviceDetected && Devices.IsOnlyFirstDeviceDetected)
                return DeviceRecognitionResult.NotRecognized;

            int newBaudRateCount = 0;
            NmeaStream activeStream = null;

            try
            {
                // Setup the thread priority to reduce collisions.
                if (Platform.HostPlatformID == HostPlatformID.Win32NT)
                {
                    // A device found in an earlier session is probed at higher priority than a new
                    // one, so ports already known to carry a receiver are likely to be confirmed
                    // first.
                    if (device.IsPreviouslyDetected)
                        Thread.CurrentThread.Priority = ThreadPriority.AboveNormal;
                    else
                        Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
                }

                // Connect to the device.
                Stream baseStream = device.GetHardwareStream();
                if (baseStream == null)
                {
                    if (Platform.HostPlatformID == HostPlatformID.Win32NT)
                        Thread.CurrentThread.Priority = ThreadPriority.Lowest;
                    return DeviceRecognitionResult.NotRecognized;
                }

                SerialDevice serialDevice = device as SerialDevice;
                SerialStream serialStream = baseStream as SerialStream;

                if (serialDevice != null)
                {
                    // SerialStream is read here without a null check. This relies on every
                    // SerialDevice returning a SerialStream from GetHardwareStream. If the port
                    // cannot be opened, the device is reported as not recognized and no baud rates
                    // are tried.
                    if (!serialStream.TryOpen(false))
                    {
                        if (Platform.HostPlatformID == HostPlatformID.Win32NT)
                            Thread.CurrentThread.Priority = ThreadPriority.Lowest;
                        return DeviceRecognitionResult.NotRecognized;
                    }
                    // A Bluetooth serial device is always driven at 115200 and is never put
                    // through the baud-rate cycle further down, because the flow that cycles baud
                    // rates only runs for non-Bluetooth ports.
                    if (serialDevice.IsBluetoothDevice)
                    {
                        // Overrides the device's assigned baud rate and forces it to 115200.
                        serialStream.BaudRate = BaudRate.Baud115200;
                    }
                    else
                    {
                        // A device that was never detected before starts at index 0 of the shared
                        // baud-rate list. This matches newBaudRateCount, which also starts at 0,
                        // so each later step goes to the next entry in the list. A device that was
                        // detected before keeps the baud rate it already had.
                        if (!serialDevice.IsPreviouslyDetected)
                        {
                            // SerialBaudRates is shared by all detection threads, so it is read
                            // under its SyncRoot.
                            lock (Devices.SerialBaudRates.SyncRoot)
                            {
                                // We need to start over with the first baud rate just to be safe.
                                serialStream.BaudRate = (BaudRate)Devices.SerialBaudRates[0];
                            }
                            // Sleep(0) gives up the rest of this time slice so other probing
                            // threads can run after the baud rate changes.
                            Thread.Sleep(0);
                        }
                    }
                    // Create the instance which we will later return.
                    activeStream = new NmeaStream(serialStream);
                }
                else
                {
                    activeStream = new NmeaStream(baseStream);
                }

                if (Platform.HostPlatformID == HostPlatformID.Win32NT)
                {
                    if (!device.IsPreviouslyDetected)
                        Thread.CurrentThread.Priority = ThreadPriority.Normal;
                }
                // The loop runs only while detection is in progress. Each pass reads one sentence,
                // and each failure moves a serial port to the next baud rate or gives up on a
                // non-serial stream.
                while (device.IsDetectionInProgress)
                {
                    if (Devices.IsDeviceDetected && Devices.IsOnlyFirstDeviceDetected)
                        // Device can be recognized, but since we only want one GPS and we already have one just return...
                        return DeviceRecognitionResult.NotRecognized;

                    // Let's see if we read the correct data...
                    NmeaSentence sentence = activeStream.ReadSentence(false);

                    // Check whether the data is correct.
                    if (sentence != null)
                    {
                        if (Platform.HostPlatformID == HostPlatformID.Win32NT)
                            Thread.CurrentThread.Priority = ThreadPriority.AboveNormal;
                        // Make sure the length of the sentence is below the maximum allowed sentence length.
                        if (sentence.Length < NmeaStream.MaximumAllowedSentenceLength)
                        {
                            // One valid sentence is enough to recognize the device. The serial
                            // device is given the baud rate that worked, so the next detection can
                            // start from it.
                            if (sentence.IsValid)
                            {
                                if (Platform.HostPlatformID == HostPlatformID.Win32NT)
                                    Thread.CurrentThread.Priority = ThreadPriority.Highest;
                                // Recognition hands back baseStream, not activeStream.
                                // activeStream is kept from being finalized, so its finalizer
                                // cannot close the base stream that is now in use.
                                if (serialDevice != null)
                                    serialDevice.BaudRate = serialStream.BaudRate;
                                // Stop the object from being finalized.
                                GC.SuppressFinalize(activeStream);
                                // Return new device
                                return new DeviceRecognitionResult(true, baseStream);
                            }
                            else
                              continue; // A bad sentence might indicate there is nothing on that port at all.
                        }
                        else
                        {
                            if (Devices.IsOnlyFirstDeviceDetected && Devices.IsDeviceDetected)
                                return DeviceRecognitionResult.NotRecognized;
                            if (serialDevice != null)
                            {
                                // newBaudRateCount works as both an attempt counter and an index
                                // into SerialBaudRates. For example, with 5 rates the probe tries
                                // indexes 1 to 4 after the first one, and gives up on the 5th
                                // failure, when the count reaches 5.
                                newBaudRateCount++;
                                lock (Devices.SerialBaudRates.SyncRoot)
                                {
                                    if (newBaudRateCount >= Devices.SerialBaudRates.Count)
                                    {
                                        // Once every baud rate has been tried, the parsing stream
                                        // is closed and the port is reported as not recognized.
                                        activeStream.Close();
                                        return DeviceRecognitionResult.NotRecognized;
                                    }
                                    // Change the current baud rate and serial port stream to match the new baud rate.
                                    serialStream.BaudRate = ((BaudRate)Devices.SerialBaudRates[newBaudRateCount]);
                                    serialDevice.BaudRate = serialStream.BaudRate;
                                    // Each baud-rate change is reported as a detection attempt, so
                                    // listeners can follow the progress of the probe.
                                    Devices.OnDeviceDetectionAttempted(device);
                                    continue;
                                }
                            }
                            else
                            {
                                // A non-serial stream has no baud rates to try, so one bad read
                                // ends its probe.
                                if (Platform.HostPlatformID == HostPlatformID.Win32NT)
                                    Thread.CurrentThread.Priority = ThreadPriority.Lowest;
                                activeStream.Close();
                                return DeviceRecognitionResult.NotRecognized;
                            }
                        }
                    }
                    else
                    {
                        // An empty read counts as a failed attempt in the same way as an oversized
                        // sentence.
                        if (Devices.IsOnlyFirstDeviceDetected && Devices.IsDeviceDetected)
                            return DeviceRecognitionResult.NotRecognized;
                        if (serialDevice != null)
                        {
                            newBaudRateCount++;
                            lock (Devices.SerialBaudRates.SyncRoot)
                            {
                                if (newBaudRateCount >= Devices.SerialBaudRates.Count)
                                {
                                    activeStream.Close();
                                    return DeviceRecognitionResult.NotRecognized;
                                }
                                // Change the current baud rate and serial port stream to match the new baud rate.
                                serialStream.BaudRate = ((BaudRate)Devices.SerialBaudRates[newBaudRateCount]);
                                serialDevice.BaudRate = serialStream.BaudRate;
                                Devices.OnDeviceDetectionAttempted(device);
                                continue;
                            }
                        }
                        else
                        {
                            if (Platform.HostPlatformID == HostPlatformID.Win32NT)
                                Thread.CurrentThread.Priority = ThreadPriority.Lowest;
                            activeStream.Close();
                            return DeviceRecognitionResult.NotRecognized;
                        }
                    }
                } // while (device.IsDetectionInProgress)

                // We need an indication that the device is done being immediately recognized.
                if (Platform.HostPlatformID == HostPlatformID.Win32NT)
                    Thread.CurrentThread.Priority = ThreadPriority.Lowest;
                activeStream.Close();
                return DeviceRecognitionResult.NotRecognized;
            } // try
            catch (ThreadAbortException)
            {
                // If the thread is aborted during probing, it returns "not recognized" and closes
                // the stream instead of passing the abort on as a failure. ThreadAbortException is
                // raised again by the runtime at the end of the catch block.
                if (activeStream != null)
                    activeStream.Close();
                return DeviceRecognitionResult.NotRecognized;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Called by the <see cref="PacketInterpreter" /> object when it is ready to handle incoming data parsing calls
        /// based off of speed and available data.
        /// </summary>
        protected override void OnParseIncomingData()
        {
            NmeaSentence sentence = null;
            try
            {
                // ReadSentence(true) may return null when no complete sentence is available. In
                // that case the call does nothing and waits for the next call.
                sentence = pNmeaStream.ReadSentence(true);
                if (sentence == null)
                    return;

                // Every sentence read is reported as a received packet before its validity is
                // checked, so recording and listeners see invalid and unsupported sentences too.
                OnPacketReceived(sentence);

                // Only valid, supported sentences are interpreted. allowExceptions is false, so a
                // sentence that fails is reported through OnExceptionOccurred and does not stop
                // the read loop with an exception.
                if (sentence.IsValid && sentence.IsSupported)
                    if (!ParseSentence(sentence, false))
                        OnExceptionOccurred(new NmeaSentenceException(sentence, "The NMEA sentence is not supported."));
            }
            catch
            {
                throw;
            }
        }

        //
        // event handlers
        //

        private void OnMaximumMeanDilutionOfPrecisionChanged(DilutionOfPrecision value)
        {
            if (MaximumMeanDilutionOfPrecisionChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(MaximumMeanDilutionOfPrecisionChanged, this, new DilutionOfPrecisionEventArgs(value));
        }

        private void OnMaximumHorizontalDilutionOfPrecisionChanged(DilutionOfPrecision value)
        {
            if (MaximumHorizontalDilutionOfPrecisionChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(MaximumHorizontalDilutionOfPrecisionChanged, this, new DilutionOfPrecisionEventArgs(value));
        }

        private void OnMaximumVerticalDilutionOfPrecisionChanged(DilutionOfPrecision value)
        {
            if (MaximumVerticalDilutionOfPrecisionChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(MaximumVerticalDilutionOfPrecisionChanged, this, new DilutionOfPrecisionEventArgs(value));
        }

        private void OnAltitudeReceived(Distance altitude)
        {
            // IsFixRequired is true but there is no fix now...
            if (pIsFixRequired && !pIsFixed) return;
            // Values is too inaccurate to matter...
            if (pIsVerticalDilutionOfPrecisionSupported) if (pVerticalDilutionOfPrecision > pMaximumVerticalDilutionOfPrecision) return;
            if (altitude.IsEmpty) return;
            // The Received event fires for every accepted reading. The Changed event below fires
            // only when the value differs from the stored one.
            if (AltitudeReceived != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(AltitudeReceived, this, new DistanceEventArgs(altitude));
            if (pAltitude.Equals(altitude)) return;
            // The shared device state is updated before the field, and only for a real change.
            Devices.SetCurrentAltitude(this, altitude);
            pAltitude = altitude;
            if (AltitudeChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(AltitudeChanged, this, new DistanceEventArgs(altitude));
        }

        private void OnVerticalSpeedChanged(DateTime utcDateTime, Distance altitude)
        {
            // IsFixRequired is true but there is no fix now...
            if (pIsFixRequired && !pIsFixed) return;
            // Values is too inaccurate to matter...
            if (pIsVerticalDilutionOfPrecisionSupported) if (pVerticalDilutionOfPrecision > pMaximumVerticalDilutionOfPrecision) return;
            // Or we don't have enough values to figure this out.
            if (pPreviousUtcDateTime.Equals(DateTime.MinValue) || pPreviousAltitude.Equals(Distance.Invalid))
            {
                pPreviousAltitude = altitude;
                pPreviousUtcDateTime = utcDateTime;
                return;
            }
            TimeSpan timeDifference = utcDateTime.Subtract(pPreviousUtcDateTime);
            Distance distanceDifference = altitude.Subtract(pPreviousAltitude).ToMeters();
            // This is the change in meters divided by the elapsed seconds. For example, going from
            // 100 m to 110 m over 5 s gives 2 m/s, shown in local units. The previous values are
            // then updated, so each result is measured from the last sample. Two
            // samples with the same time give a division by zero, which yields infinity or NaN for
            // double.
            pVerticalSpeed = new Speed(distanceDifference.Value / timeDifference.TotalSeconds, SpeedUnit.MetersPerSecond).ToLocalUnitType();
            pPreviousAltitude = altitude;
            pPreviousUtcDateTime = utcDateTime;
        }

        private void OnAccelerationChanged(DateTime utcDateTime, Speed speed)
        {
            // IsFixRequired is true but there is no fix now...
            if (pIsFixRequired && !pIsFixed) return;
            // Or we don't have enough values to figure this out.
            if (pPreviousSpeedUtcDateTime.Equals(DateTime.MinValue) || pPreviousSpeed.Equals(Speed.Infinity))
            {
                pPreviousSpeed = speed;
                pPreviousSpeedUtcDateTime = utcDateTime;
                return;
            }
            TimeSpan timeDifference = utcDateTime.Subtract(pPreviousSpeedUtcDateTime);
            Speed speedDifference = speed.Subtract(pPreviousSpeed).ToMetersPerSecond();
            // Acceleration is the change in speed in m/s per elapsed second. For example, going
            // from 10 m/s to 16 m/s over 3 s gives 2 m/s². It is reported in m/s and is not
            // converted to local units.
            pAcceleration = new Speed(speedDifference.Value / timeDifference.TotalSeconds, SpeedUnit.MetersPerSecond);
            pPreviousSpeed = speed;
            pPreviousSpeedUtcDateTime = utcDateTime;
        }

        private void OnAltitudeAboveEllipsoidReceived(Distance altitudeAboveEllipsoid)
        {
            // IsFixRequired is true but there is no fix now...
            if (pIsFixRequired && !pIsFixed) return;
            // Values is too inaccurate to matter...
            if (pIsVerticalDilutionOfPrecisionSupported) if (pVerticalDilutionOfPrecision > pMaximumVerticalDilutionOfPrecision) return;
            if (altitudeAboveEllipsoid.IsEmpty) return;
            if (AltitudeAboveEllipsoidReceived != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(AltitudeAboveEllipsoidReceived, this, new DistanceEventArgs(altitudeAboveEllipsoid));
            if (pAltitudeAboveEllipsoid.Equals(altitudeAboveEllipsoid)) return;
            pAltitudeAboveEllipsoid = altitudeAboveEllipsoid;
            if (AltitudeAboveEllipsoidChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(AltitudeAboveEllipsoidChanged, this, new DistanceEventArgs(altitudeAboveEllipsoid));
        }

        private void OnBearingReceived(Azimuth bearing)
        {
            // IsFixRequired is true but there is no fix now...
            if (pIsFixRequired && !pIsFixed) return;
            // Values is too inaccurate to matter...
            if (pIsHorizontalDilutionOfPrecisionSupported) if (pHorizontalDilutionOfPrecision > pMaximumHorizontalDilutionOfPrecision) return;
            if (BearingReceived != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(BearingReceived, this, new AzimuthEventArgs(bearing));
            if (pBearing.Equals(bearing)) return;
            Devices.SetCurrentBearing(this, bearing);
            pBearing = bearing;
            if (BearingChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(BearingChanged, this, new AzimuthEventArgs(bearing));
        }

        private void OnFixReceived(bool isFixed)
        {
            // Fix events fire only on an actual change between fixed and not fixed, never again
            // for a repeated state.
            if (pIsFixed == isFixed) return;
            pIsFixed = isFixed;
            Devices.SetCurrentlyFixed(this, isFixed);
            if (isFixed)
            {
                if (FixObtained != null)
                    if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                        DynamicEvent.Invoke(FixObtained, this, EventArgs.Empty);
            }
            else
            {
                if (FixLost != null)
                    if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                        DynamicEvent.Invoke(FixLost, this, EventArgs.Empty);
            }
        }

        private void OnFixedSatellitesReceived(SatelliteCollection fixedSatellites)
        {
            SatelliteCollection satellitesToBeUpdated = null;
            SatelliteCollection satellitesToBeRemoved = null;

            // Both satellite passes run under the collection lock. The changes are collected into
            // separate lists first and merged afterward, because pSatellites cannot be changed
            // while it is being enumerated.
            lock (pSatellites.SyncRoot)
            {
                foreach(Satellite satellite in pSatellites)
                {
                    // A satellite that was fixed but is missing from the new list becomes unfixed.
                    // A satellite that was not fixed but is in the new list becomes fixed. A
                    // satellite whose state is unchanged is left alone.
                    if (satellite.IsFixed)
                    {
                        bool found = false;
                        foreach (Satellite fixedSatellite in fixedSatellites)
                        {
                            if (fixedSatellite.PseudorandomNumber == satellite.PseudorandomNumber)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            if (satellitesToBeRemoved == null)
                                satellitesToBeRemoved = new SatelliteCollection();
                            satellitesToBeRemoved.Add(satellite.ToUnfixedSatellite());
                        }
                    }
                    else
                    {
                        bool found = false;
                        foreach (Satellite fixedSatellite in fixedSatellites)
                        {
                            if (fixedSatellite.PseudorandomNumber == satellite.PseudorandomNumber)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found)
                        {
                            if (satellitesToBeUpdated == null)
                                satellitesToBeUpdated = new SatelliteCollection();
                            satellitesToBeUpdated.Add(satellite.ToFixedSatellite());
                        }
                    }
                }
                if (satellitesToBeUpdated != null)
                    pSatellites.MergeWith(satellitesToBeUpdated);
                if (satellitesToBeRemoved != null)
                    pSatellites.MergeWith(satellitesToBeRemoved);
            } // lock
            Thread.Sleep(0);

            // Events are raised outside the lock, so a handler that reads Satellites cannot
            // deadlock with this thread.
            if ((satellitesToBeRemoved != null) || (satellitesToBeUpdated != null))
            {
                if (satellitesToBeUpdated != null)
                    if (SatelliteFixObtained != null)
                        if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                            foreach (Satellite satellite in satellitesToBeUpdated)
                                DynamicEvent.Invoke(SatelliteFixObtained, this, new SatelliteEventArgs(satellite));
                if (satellitesToBeRemoved != null)
                    if (SatelliteFixLost != null)
                        if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                            foreach (Satellite satellite in satellitesToBeRemoved)
                                DynamicEvent.Invoke(SatelliteFixLost, this, new SatelliteEventArgs(satellite));
                Devices.SetCurrentSatellites(this, pSatellites);
            }
        }

        private void OnGeoidalSeparationReceived(Distance geoidalSeparation)
        {
            // IsFixRequired is true but there is no fix now...
            if (pIsFixRequired && !pIsFixed) return;
            // Values is too inaccurate to matter...
            if (pIsVerticalDilutionOfPrecisionSupported) if (pVerticalDilutionOfPrecision > pMaximumVerticalDilutionOfPrecision) return;
            if (pGeoidalSeparation.Equals(geoidalSeparation)) return;
            pGeoidalSeparation = geoidalSeparation;
            if (GeoidalSeparationChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(GeoidalSeparationChanged, this, new DistanceEventArgs(pGeoidalSeparation));
        }

        protected override void OnExceptionOccurred(Exception exception)
        {
            // Always call the base.
            base.OnExceptionOccurred(exception);
            NmeaSentenceException sentenceException = exception as NmeaSentenceException;
            if (SentenceExceptionOccurred != null)
                if (State == ExecutionState.Running)
                    if (sentenceException != null)
                        DynamicEvent.Invoke(SentenceExceptionOccurred, this, new NmeaSentenceExceptionEventArgs(sentenceException));
        }

        protected override void OnPacketReceived(Packet packet)
        {
            base.OnPacketReceived(packet);
            if (SentenceReceived != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.BeginInvoke(SentenceReceived, this, new NmeaSentenceEventArgs((NmeaSentence)packet));
        }

        protected override void OnPacketRecorded(Packet packet)
        {
            base.OnPacketRecorded(packet);
            if (SentenceRecorded != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.BeginInvoke(SentenceRecorded, this, new NmeaSentenceEventArgs((NmeaSentence)packet));
        }

        private void OnSentenceInterpreted(NmeaSentence sentence)
        {
            if (SentenceInterpreted != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(SentenceInterpreted, this, new NmeaSentenceEventArgs(sentence));
        }

        private void OnSpeedReceived(Speed speed)
        {
            // IsFixRequired is true but there is no fix now...
            if (pIsFixRequired && !pIsFixed) return;
            // Values is too inaccurate to matter...
            if (pIsHorizontalDilutionOfPrecisionSupported) if (pHorizontalDilutionOfPrecision > pMaximumHorizontalDilutionOfPrecision) return;
            if (SpeedReceived != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(SpeedReceived, this, new SpeedEventArgs(speed));
            if (pSpeed.Equals(speed)) return;
            pSpeed = speed;
            Devices.SetCurrentSpeed(this, speed);
            if (SpeedChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(SpeedChanged, this, new SpeedEventArgs(speed));
        }

        private void OnSatellitesReceived(SatelliteCollection satellites)
        {
            SatelliteCollection newSatellites = null;
            SatelliteCollection freshSatellites = null; // When searching for a fix, satellites originally won't have a fix until after the processing is complete below.

            // The lock on the interpreter's satellite list is taken before the lock on the
            // incoming list. Any other code that holds both must take them in the same order.
            lock (pSatellites.SyncRoot)
            {
                lock (satellites.SyncRoot)
                {
                    foreach (Satellite satellite in satellites)
                    {
                        // Check if it's a new satellite.
                        if (!pSatellites.Contains(satellite.PseudorandomNumber))
                        {
                            if (newSatellites == null)
                                newSatellites = new SatelliteCollection();
                            newSatellites.Add(satellite);
                            if (freshSatellites == null)
                                freshSatellites = new SatelliteCollection();
                            freshSatellites.Add(satellite);
                        }
                        else // If not, check for any changes...
                        {
                            // Get the existing satellite for comparison purposes.
                            Satellite oldSatellite = pSatellites.GetSatellite(satellite.PseudorandomNumber);
                            // If the satellite is unchanged.. exit early.
                            if (oldSatellite.Azimuth.Equals(satellite.Azimuth)) if (oldSatellite.Elevation.Equals(satellite.Elevation)) if (oldSatellite.SignalToNoiseRatio.Equals(satellite.SignalToNoiseRatio)) continue;
                            // Some changes detected but we need to preserve data.
                            if (newSatellites == null)
                                newSatellites = new SatelliteCollection();
                            newSatellites.Add(new Satellite(oldSatellite.PseudorandomNumber, satellite.Azimuth, satellite.Elevation, satellite.SignalToNoiseRatio, oldSatellite.IsFixed)); // Preserve 'IsFixed'.
                        }
                    }
                } // lock
                if (newSatellites != null)
                    pSatellites.MergeWith(newSatellites);
                // An unknown satellite is added to both lists. It gets merged twice and raises
                // both a position event and a signal-strength event.
                if (freshSatellites != null)
                    pSatellites.MergeWith(freshSatellites);
            } // lock
            Thread.Sleep(0); // Give other threads a chance to do something.

            // Raise appropriate events.
            if (newSatellites != null || freshSatellites != null)
            {
                if (newSatellites != null)
                    if (SatellitePositionChanged != null)
                        if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                            foreach (Satellite satellite in newSatellites)
                                DynamicEvent.Invoke(SatellitePositionChanged, this, new SatelliteEventArgs(satellite));
                if (freshSatellites != null)
                    if (SatelliteSignalStrengthChanged != null)
                        if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                            foreach (Satellite satellite in freshSatellites)
                                DynamicEvent.Invoke(SatelliteSignalStrengthChanged, this, new SatelliteEventArgs(satellite));
                Devices.SetCurrentSatellites(this, pSatellites);
            }

            // The fix likelihood is checked again on every GSV sentence, even one with no
            // satellite changes.
            OnFixLikelihoodReceived(pSatellites.FixLikelihood);
        }

        private void OnUtcDateTimeReceived(DateTime utcDateTime)
        {
            // IsFixRequired is true but there is no fix now...
            if (pIsFixRequired && !pIsFixed) return;
            // When IsFixRequired is set and there is no fix, time updates are dropped, so
            // UtcDateTime can lag behind the receiver.
            if (pUtcDateTime.Equals(utcDateTime)) return;
            pUtcDateTime = utcDateTime;
            Devices.SetCurrentUtcDateTime(this, utcDateTime);
            if (UtcDateTimeChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(UtcDateTimeChanged, this, new DateTimeEventArgs(utcDateTime));
        }

        private void OnFixQualityReceived(FixQuality fixQuality)
        {
            if (pFixQuality.Equals(fixQuality)) return;
            pFixQuality = fixQuality;
            // A change in fix quality turns differential correction on or off to match. Fix
            // quality arrives after the GGA sentence has set differential correction, so this can
            // override it.
            pDifferentialGps.SetIsActive(pFixQuality == FixQuality.DifferentialGpsFix);
            if (FixQualityChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(FixQualityChanged, this, new FixQualityEventArgs(fixQuality));
        }

        private void OnMagneticVariationReceived(Longitude magneticVariation)
        {
            if (pMagneticVariation.Equals(magneticVariation)) return;
            pMagneticVariation = magneticVariation;
            if (MagneticVariationAvailable != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(MagneticVariationAvailable, this, new LongitudeEventArgs(magneticVariation));
        }

        private void OnFixModeReceived(FixMode fixMode)
        {
            if (pFixMode.Equals(fixMode)) return;
            pFixMode = fixMode;
            if (FixModeChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(FixModeChanged, this, new FixModeEventArgs(pFixMode));
        }

        private void OnFixMethodReceived(FixMethod fixMethod)
        {
            // Input is too redundant.
            if (pFixMethod.Equals(fixMethod)) return;
            pFixMethod = fixMethod;
            if (FixMethodChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(FixMethodChanged, this, new FixMethodEventArgs(pFixMethod));
        }

        private void OnFixLikelihoodReceived(FixLikelihood FixLikelihood)
        {
            // Input is too redundant.
            if (pFixLikelihood.Equals(FixLikelihood)) return;
            pFixLikelihood = FixLikelihood;
            if (FixLikelihoodChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(FixLikelihoodChanged, this, new FixLikelihoodEventArgs(pFixLikelihood));
        }

        private void OnPositionReceived(Position position)
        {
            // IsFixRequired is true but there is no fix now...
            if (pIsFixRequired && !pIsFixed) return;
            // Values is too inaccurate to matter...
            if (pIsHorizontalDilutionOfPrecisionSupported) if (pHorizontalDilutionOfPrecision > pMaximumHorizontalDilutionOfPrecision) return;
            // position.IsEmpty is read before the null check, so a null position throws
            // NullReferenceException before the null check is reached.
            if (position.IsEmpty || position == null) return;
            if (PositionReceived != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(PositionReceived, this, new PositionEventArgs(position, pUtcDateTime));
            if (pPosition.Equals(position)) return;
            Devices.SetCurrentPosition(this, position);
            pPosition = position;
            // Averaging keeps only the last 4 changed positions, dropping the oldest. Repeated
            // identical positions are not added, so they do not pull the average toward
            // themselves.
            pPositionAveragingItems.Add(pPosition);
            if (pPositionAveragingItems.Count > 4) pPositionAveragingItems.RemoveAt(0);
            if (PositionChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(PositionChanged, this, new PositionEventArgs(position, UtcDateTime));
        }

        private void OnHorizontalDilutionOfPrecisionReceived(DilutionOfPrecision horizontalDilutionOfPrecision)
        {
            // A device counts as supporting HDOP as soon as it reports a value above 0. After
            // that, the flag stays on, so position, bearing and speed are filtered from then on.
            if (!pIsHorizontalDilutionOfPrecisionSupported)
                if (horizontalDilutionOfPrecision.Value > 0)
                    pIsHorizontalDilutionOfPrecisionSupported = true;
            // A reported DOP of 0 is taken to mean the value is unknown and is stored as 50, the
            // worst value.
            if (horizontalDilutionOfPrecision.Value == 0) horizontalDilutionOfPrecision = (DilutionOfPrecision)50.0;
            if (pHorizontalDilutionOfPrecision.Equals(horizontalDilutionOfPrecision)) return;
            pHorizontalDilutionOfPrecision = horizontalDilutionOfPrecision;
            // This estimate from GetEstimatedError is overwritten by the call to
            // OnHorizontalPositionErrorReceived below.
            if (pDifferentialGps.IsActive)
                pHorizontalPositionError = pHorizontalDilutionOfPrecision.GetEstimatedError().Multiply(0.5);
            else
                pHorizontalPositionError = pHorizontalDilutionOfPrecision.GetEstimatedError();
            if (HorizontalDilutionOfPrecisionChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(HorizontalDilutionOfPrecisionChanged, this, new DilutionOfPrecisionEventArgs(pHorizontalDilutionOfPrecision));
            // The final position error is 4 m per DOP unit with differential correction and 6 m
            // without it. For example, an HDOP of 2.5 gives 10 m or 15 m. Because the field has
            // already been set above, the error event below may not fire.
            if (pDifferentialGps.IsActive)
                OnHorizontalPositionErrorReceived(new Distance(4 * horizontalDilutionOfPrecision.Value, DistanceUnit.Meters)); // 4 meters
            else
                OnHorizontalPositionErrorReceived(new Distance(6 * horizontalDilutionOfPrecision.Value, DistanceUnit.Meters)); // 6 meters
        }

        private void OnVerticalDilutionOfPrecisionReceived(DilutionOfPrecision verticalDilutionOfPrecision)
        {
            if (!pIsVerticalDilutionOfPrecisionSupported)
                if (verticalDilutionOfPrecision.Value > 0)
                    pIsVerticalDilutionOfPrecisionSupported = true;
            // As with horizontal DOP, a value of 0 is taken as the worst value, 50. VDOP controls
            // the altitude, geoidal separation and vertical speed filters.
            if (verticalDilutionOfPrecision.Value == 0) verticalDilutionOfPrecision = (DilutionOfPrecision)50.0;
            if (pVerticalDilutionOfPrecision.Equals(verticalDilutionOfPrecision)) return;
            pVerticalDilutionOfPrecision = verticalDilutionOfPrecision;
            if (pDifferentialGps.IsActive)
                pVerticalPositionError = pVerticalDilutionOfPrecision.GetEstimatedError().Multiply(0.5);
            else
                pVerticalPositionError = pVerticalDilutionOfPrecision.GetEstimatedError();
            if (VerticalDilutionOfPrecisionChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(VerticalDilutionOfPrecisionChanged, this, new DilutionOfPrecisionEventArgs(pVerticalDilutionOfPrecision));
            if (pDifferentialGps.IsActive)
                OnVerticalPositionErrorReceived(new Distance(4 * verticalDilutionOfPrecision.Value, DistanceUnit.Meters)); // 4 meters
            else
                OnVerticalPositionErrorReceived(new Distance(6 * verticalDilutionOfPrecision.Value, DistanceUnit.Meters)); // 6 meters
        }

        private void OnMeanDilutionOfPrecisionReceived(DilutionOfPrecision meanDilutionOfPrecision)
        {
            if (!pIsMeanDilutionOfPrecisionSupported)
                if (meanDilutionOfPrecision.Value > 0)
                    pIsMeanDilutionOfPrecisionSupported = true;
            // A mean DOP of 0 becomes 50. Mean DOP only sets the mean position error and does not
            // filter any reading here.
            if (meanDilutionOfPrecision.Value == 0) meanDilutionOfPrecision = (DilutionOfPrecision)50.0;
            if (pMeanDilutionOfPrecision.Equals(meanDilutionOfPrecision)) return;
            pMeanDilutionOfPrecision = meanDilutionOfPrecision;
            if (pDifferentialGps.IsActive)
                pMeanPositionError = pMeanDilutionOfPrecision.GetEstimatedError().Multiply(0.5);
            else
                pMeanPositionError = pMeanDilutionOfPrecision.GetEstimatedError();
            if (MeanDilutionOfPrecisionChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(MeanDilutionOfPrecisionChanged, this, new DilutionOfPrecisionEventArgs(pMeanDilutionOfPrecision));
            // For example, a mean DOP of 3 gives 12 m with differential correction and 18 m
            // without it.
            if (pDifferentialGps.IsActive)
                OnMeanPositionErrorReceived(new Distance(4 * meanDilutionOfPrecision.Value, DistanceUnit.Meters)); // 4 meters
            else
                OnMeanPositionErrorReceived(new Distance(6 * meanDilutionOfPrecision.Value, DistanceUnit.Meters)); // 6 meters
        }

        private void OnHorizontalPositionErrorReceived(Distance horizontalPositionError)
        {
            // Error events fire only when the distance differs from the stored value.
            if (pHorizontalPositionError.Equals(horizontalPositionError)) return;
            pHorizontalPositionError = horizontalPositionError;
            if (HorizontalPositionErrorChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(HorizontalPositionErrorChanged, this, new DistanceEventArgs(pHorizontalPositionError));
        }

        private void OnVerticalPositionErrorReceived(Distance verticalPositionError)
        {
            if (pVerticalPositionError.Equals(verticalPositionError)) return;
            pVerticalPositionError = verticalPositionError;
            if (VerticalPositionErrorChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(VerticalPositionErrorChanged, this, new DistanceEventArgs(pVerticalPositionError));
        }

        private void OnMeanPositionErrorReceived(Distance meanPositionError)
        {
            if (pMeanPositionError.Equals(meanPositionError)) return;
            pMeanPositionError = meanPositionError;
            if (MeanPositionErrorChanged != null)
                if ((State & (ExecutionState.Previewing | ExecutionState.Playing | ExecutionState.Running)) != ExecutionState.Stopped)
                    DynamicEvent.Invoke(MeanPositionErrorChanged, this, new DistanceEventArgs(pMeanPositionError));
        }

        /// <summary>
        /// Gets the value of the current Vertical Position Error.
        /// </summary>
        [Category("Precision")]
        [Description("Returns the estimated amount of error in regards to the current altitude.")]
        public Distance VerticalPositionError
        {
            get
            {
                return pVerticalPositionError;
            }
        }

        /// <summary>
        /// Gets the value of the current Mean Position Error.
        /// </summary>
        [Category("Precision")]
        [Description("Returns the estimated amount of error in regards to latitude, longitude, and altitude combined.")]
        public Distance MeanPositionError
        {
            get
            {
                return pMeanPositionError;
            }
        }

        /// <summary>
        /// Gets the value of the current Horizontal Position Error.
        /// </summary>
        [Category("Precision")]
        [Description("Returns the estimated amount of error in regards to latitude and longitude.")]
        public Distance HorizontalPositionError
        {
            get
            {
                return pHorizontalPositionError;
            }
        }
    }
}
