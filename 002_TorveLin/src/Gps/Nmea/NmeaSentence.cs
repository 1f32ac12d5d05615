/*
 * Turns NMEA-0183 text into typed sentence objects and reads that text from a byte stream.
 * NmeaStream.ReadSentence cuts incoming bytes into lines and returns each line that holds a '$' as
 * a plain NmeaSentence. The base constructor splits off the command, the comma-separated words and
 * the checksum. The subclasses then parse fields through the base class's readers (Word, Number,
 * Degrees, TimeAt, DateAt and others), which return a default for an empty or missing field and
 * clear IsParsed for a malformed one. IsValid therefore covers both the checksum and every field
 * read.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using TorveLin.IO;

namespace TorveLin.Gps.Nmea
{
    public delegate void NmeaSentenceEventHandler(object sender, NmeaSentenceEventArgs e);
    public delegate void NmeaSentenceExceptionEventHandler(object sender, NmeaSentenceExceptionEventArgs e);

    public class NmeaSentenceEventArgs : EventArgs
    {
        public NmeaSentenceEventArgs(NmeaSentence sentence) { Sentence = sentence; }
        public NmeaSentence Sentence { get; private set; }
    }

    public class NmeaSentenceExceptionEventArgs : EventArgs
    {
        public NmeaSentenceExceptionEventArgs(NmeaSentenceException exception) { Exception = exception; }
        public NmeaSentenceException Exception { get; private set; }
    }

    /// <summary>
    /// One NMEA-0183 sentence, "$CMD,word,word*hh". A sentence is valid when it starts with '$'
    /// and ends with the two hex digits of the XOR of all characters between '$' and '*'.
    /// </summary>
    public class NmeaSentence : Packet
    {
        /// <summary>
        /// Matched exactly and case-sensitively against Command, which includes the '$'.
        /// </summary>
        private static readonly string[] SupportedCommands = { "$GPRMC", "$GPGGA", "$GPGSA", "$GPGSV", "$GPGLL", "$GPVTG", "$GPGGK", "$GPGGQ",
            "$GPLLK", "$GPLLQ", "$HCHDG", "$PGRME", "$PGRMZ", "$PMGNST", "$PGLOR" };

        private readonly string pValue;
        private readonly string pCommand;
        private readonly bool pIsChecksumValid;
        /// <summary>The fields after the command, without the checksum.</summary>
        protected readonly string[] Words;
        /// <summary>Cleared by subclasses when a field cannot be read.</summary>
        protected bool IsParsed = true;

        public NmeaSentence(string sentence)
        {
            // Null becomes an empty sentence: Command is then empty, Words has no entries and the
            // checksum is invalid.
            pValue = sentence == null ? string.Empty : sentence.Trim();
            // The last '*' separates the body from the checksum; without a '*', the whole text is
            // the body.
            int star = pValue.LastIndexOf('*');
            string body = star == -1 ? pValue : pValue.Substring(0, star);
            string[] parts = body.Split(',');
            pCommand = parts[0];
            Words = new string[parts.Length - 1];
            Array.Copy(parts, 1, Words, 0, Words.Length);

            int checksum;
            // The checksum counts only when the text starts with '$' and the '*' is followed by
            // exactly two characters that parse as hex; anything else leaves pIsChecksumValid
            // false.
            if (pValue.StartsWith("$") && star != -1 && star == pValue.Length - 3
                && int.TryParse(pValue.Substring(star + 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out checksum))
            {
                int sum = 0;
                // XOR of every character strictly between '$' and '*'. Example: for "$A*41" the
                // sum is 'A' = 0x41, which matches the parsed hex 41, so the checksum is valid.
                for (int i = 1; i < star; i++) sum ^= pValue[i];
                pIsChecksumValid = sum == checksum;
            }
        }

        public string Value { get { return pValue; } }
        public string Command { get { return pCommand; } }
        public int Length { get { return pValue.Length; } }
        /// <summary>
        /// Virtual so that subclasses can add conditions. Subclass constructors run after this base
        /// constructor and may clear IsParsed, so IsValid reflects every field they read.
        /// </summary>
        public virtual bool IsValid { get { return pIsChecksumValid && IsParsed; } }
        public bool IsSupported { get { return Array.IndexOf(SupportedCommands, pCommand) != -1; } }

        /// <summary>
        /// The stored text is trimmed, so CR LF is added back here for output.
        /// </summary>
        public override byte[] GetBytes() { return Encoding.ASCII.GetBytes(pValue + "\r\n"); }
        public override string ToString() { return pValue; }

        // Field readers: an empty field gives the default; a malformed one marks the sentence invalid.

        protected string Word(int index) { return index < Words.Length ? Words[index] : string.Empty; }

        /// <summary>
        /// Parsed with the invariant culture, so '.' is always the decimal mark; an unparsable
        /// field returns the default and marks the sentence invalid.
        /// </summary>
        protected double Number(int index, double empty)
        {
            // Word returns empty for an index past the last field, so a truncated sentence gives
            // defaults for its missing fields rather than throwing.
            string word = Word(index);
            if (word.Length == 0) return empty;
            double value;
            if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return value;
            IsParsed = false;
            return empty;
        }

        /// <summary>
        /// The cast truncates toward zero, so "2.9" reads as 2.
        /// </summary>
        protected int Integer(int index, int empty) { return (int)Number(index, empty); }

        /// <summary>Reads "ddmm.mmmm" (or "dddmm.mmmm") and its hemisphere letter ('S'/'W' negative).</summary>
        protected double Degrees(int index)
        {
            // An empty field reads as 0 and so gives 0 degrees; PositionAt checks for empty fields
            // before calling this.
            double value = Number(index, 0);
            // Example: "4807.038" gives floor(48.07038) = 48 degrees, plus 7.038 / 60 = 0.1173, so
            // 48.1173. "01131.000" with 'W' gives -(11 + 31/60) = -11.5167.
            double degrees = Math.Floor(value / 100.0);
            degrees += (value - degrees * 100.0) / 60.0;
            string hemisphere = Word(index + 1);
            // Only uppercase 'S' and 'W' negate; any other letter, or none, leaves the value
            // positive.
            return hemisphere == "S" || hemisphere == "W" ? -degrees : degrees;
        }

        protected Position PositionAt(int index)
        {
            // Both latitude (index) and longitude (index + 2) must be present; their hemisphere
            // letters are at index + 1 and index + 3.
            if (Word(index).Length == 0 || Word(index + 2).Length == 0) return Position.Empty;
            // Position takes longitude first, the reverse of the sentence's order.
            return new Position(new Longitude(Degrees(index + 2)), new Latitude(Degrees(index)));
        }

        /// <summary>Reads "hhmmss.ss" onto the given date (UTC).</summary>
        protected DateTime TimeAt(int index, DateTime date)
        {
            string word = Word(index);
            // A field shorter than "hhmmss" returns the given date unchanged, including whatever
            // time of day it carries.
            if (word.Length < 6) return date;
            double seconds = Number(index, 0);
            if (!IsParsed) return date;
            // Example: "123519.25" gives hhmmss = 123519, so 12 h, 35 min and 19 s, plus
            // round(0.25 * 1000) = 250 ms, all added to midnight UTC of the date.
            int hhmmss = (int)Math.Floor(seconds);
            // The date's time of day is dropped and its kind set to UTC, so the result does not
            // depend on the kind of DateTime passed in.
            return DateTime.SpecifyKind(date.Date, DateTimeKind.Utc)
                .AddHours(hhmmss / 10000).AddMinutes(hhmmss / 100 % 100).AddSeconds(hhmmss % 100)
                .AddMilliseconds(Math.Round((seconds - hhmmss) * 1000.0));
        }

        /// <summary>Reads a six-digit date; dayFirst for "ddmmyy", else "mmddyy".</summary>
        protected DateTime DateAt(int index, bool dayFirst)
        {
            string word = Word(index);
            int number;
            // NumberStyles.None accepts digits only, with no sign or spaces. A field that fails
            // here falls back to today's UTC date without marking the sentence invalid.
            if (word.Length != 6 || !int.TryParse(word, NumberStyles.None, CultureInfo.InvariantCulture, out number))
                return DateTime.UtcNow.Date;
            // Example: "230394" with dayFirst gives first = 23, second = 3 and year = 94, so 23
            // March 1994. Years below 80 are taken as 20xx, so "05" becomes 2005.
            int first = number / 10000, second = number / 100 % 100, year = number % 100;
            try
            {
                return new DateTime(year < 80 ? 2000 + year : 1900 + year, dayFirst ? second : first, dayFirst ? first : second, 0, 0, 0, DateTimeKind.Utc);
            }
            catch (ArgumentOutOfRangeException)
            {
                // A day or month out of range, such as month 13, makes the DateTime constructor
                // throw; that case marks the sentence invalid and uses today.
                IsParsed = false;
                return DateTime.UtcNow.Date;
            }
        }

        /// <summary>A magnetic variation and its 'E'/'W' letter (west negative).</summary>
        protected Longitude VariationAt(int index)
        {
            double value = Number(index, 0);
            // Only 'W' negates; 'E', an empty letter or anything else keeps the value positive.
            return new Longitude(Word(index + 1) == "W" ? -value : value);
        }
    }

    /// <summary>Recommended minimum data: time, date, status, position, speed (knots), course, variation.</summary>
    public class GprmcSentence : NmeaSentence
    {
        public GprmcSentence(string sentence) : base(sentence)
        {
            // RMC fields are 0 time, 1 status, 2-5 position, 6 speed, 7 course, 8 date and 9-10
            // variation. The date is read first so the time can be laid onto it.
            UtcDateTime = TimeAt(0, DateAt(8, true));
            // Only status "A" counts as a fix; "V" or an empty field does not.
            IsFixObtained = Word(1) == "A";
            Position = PositionAt(2);
            Speed = new Speed(Number(6, 0), SpeedUnit.Knots);
            Bearing = new Azimuth(Number(7, 0));
            MagneticVariation = VariationAt(9);
        }

        public DateTime UtcDateTime { get; private set; }
        public bool IsFixObtained { get; private set; }
        public Position Position { get; private set; }
        public Speed Speed { get; private set; }
        public Azimuth Bearing { get; private set; }
        public Longitude MagneticVariation { get; private set; }
    }

    /// <summary>Fix data: time, position, quality, satellites, HDOP, altitude, geoidal separation, DGPS age and station.</summary>
    public class GpggaSentence : NmeaSentence
    {
        public GpggaSentence(string sentence) : base(sentence)
        {
            // GGA carries no date, so the time of day is laid onto the current UTC date.
            UtcDateTime = TimeAt(0, DateTime.UtcNow);
            Position = PositionAt(1);
            // The field is cast straight to the enum, so an integer outside 0-8 still yields a
            // FixQuality value with no named member.
            FixQuality = (FixQuality)Integer(5, 0);
            IsFixObtained = FixQuality != FixQuality.NoFix;
            // Field 6, the number of satellites in use, is not read; HDOP is field 7.
            HorizontalDilutionOfPrecision = new DilutionOfPrecision(Number(7, 0));
            // An empty altitude field stays Empty rather than reading as 0. The unit fields 9 and
            // 11 are not read, and meters are assumed.
            Altitude = Word(8).Length == 0 ? Distance.Empty : new Distance(Number(8, 0), DistanceUnit.Meters);
            GeoidalSeparation = new Distance(Number(10, 0), DistanceUnit.Meters);
            // Example: an altitude of 545.4 m plus a geoidal separation of 46.9 m gives 592.3 m
            // above the ellipsoid; an empty altitude keeps this Empty as well.
            AltitudeAboveEllipsoid = Altitude.IsEmpty ? Distance.Empty : Altitude.Add(GeoidalSeparation);
            DifferentialGps = new DifferentialGps();
            if (Word(12).Length > 0)
            {
                TimeSpan age = TimeSpan.FromSeconds(Number(12, 0));
                // The last correction time is worked back from this fix's time: a fix at 12:35:19
                // with an age of 3.5 s gives 12:35:15.5.
                DifferentialGps.SetAge(UtcDateTime.Subtract(age), age);
            }
            // An empty station field reads as 0.
            DifferentialGps.SetStationId(Integer(13, 0));
        }

        public DateTime UtcDateTime { get; private set; }
        public Position Position { get; private set; }
        public FixQuality FixQuality { get; private set; }
        public bool IsFixObtained { get; private set; }
        public DilutionOfPrecision HorizontalDilutionOfPrecision { get; private set; }
        public Distance Altitude { get; private set; }
        public Distance GeoidalSeparation { get; private set; }
        public Distance AltitudeAboveEllipsoid { get; private set; }
        public DifferentialGps DifferentialGps { get; private set; }
    }

    /// <summary>DOP and active satellites: mode (A/M), fix type (1-3), 12 satellite numbers, PDOP, HDOP, VDOP.</summary>
    public class GpgsaSentence : NmeaSentence
    {
        public GpgsaSentence(string sentence) : base(sentence)
        {
            FixMode = Word(0) == "A" ? FixMode.Automatic : FixMode.Manual;
            // An empty fix-type field defaults to 1, which means no fix.
            int fixType = Integer(1, 1);
            FixMethod = fixType == 3 ? FixMethod.Fix3D : fixType == 2 ? FixMethod.Fix2D : FixMethod.NoFix;
            IsFixObtained = FixMethod != FixMethod.NoFix;
            FixedSatellites = new SatelliteCollection();
            // Fields 2-13 hold up to twelve satellite numbers; empty slots are skipped, so Count
            // is the number actually listed.
            for (int index = 2; index < 14; index++)
                if (Word(index).Length > 0)
                    FixedSatellites.Add(new Satellite(Integer(index, 0), Azimuth.Empty, Elevation.Empty, SignalToNoiseRatio.Empty, true));
            MeanDilutionOfPrecision = new DilutionOfPrecision(Number(14, 0));
            HorizontalDilutionOfPrecision = new DilutionOfPrecision(Number(15, 0));
            VerticalDilutionOfPrecision = new DilutionOfPrecision(Number(16, 0));
        }

        public FixMode FixMode { get; private set; }
        public FixMethod FixMethod { get; private set; }
        public bool IsFixObtained { get; private set; }
        public SatelliteCollection FixedSatellites { get; private set; }
        public DilutionOfPrecision MeanDilutionOfPrecision { get; private set; }
        public DilutionOfPrecision HorizontalDilutionOfPrecision { get; private set; }
        public DilutionOfPrecision VerticalDilutionOfPrecision { get; private set; }
    }

    /// <summary>Satellites in view: message count, number, total, then up to four of (PRN, elevation, azimuth, SNR).</summary>
    public class GpgsvSentence : NmeaSentence
    {
        public GpgsvSentence(string sentence) : base(sentence)
        {
            Satellites = new SatelliteCollection();
            // Each satellite takes four fields starting at 3: PRN, elevation, azimuth, SNR.
            // Azimuth is read from index + 2 and elevation from index + 1, because the constructor
            // takes azimuth first. The loop stops at the first empty PRN field.
            for (int index = 3; index < Words.Length && Word(index).Length > 0; index += 4)
                Satellites.Add(new Satellite(Integer(index, 0), new Azimuth(Number(index + 2, 0)), new Elevation(Number(index + 1, 0)),
                    new SignalToNoiseRatio(Integer(index + 3, 0)), false));
        }

        public SatelliteCollection Satellites { get; private set; }
    }

    /// <summary>Geographic position: position, time, status.</summary>
    public class GpgllSentence : NmeaSentence
    {
        public GpgllSentence(string sentence) : base(sentence)
        {
            Position = PositionAt(0);
            UtcDateTime = TimeAt(4, DateTime.UtcNow);
            // Without a status field, any non-empty position counts as a fix; with one, only "A"
            // does.
            IsFixObtained = Word(5).Length == 0 ? !Position.IsEmpty : Word(5) == "A";
        }

        public Position Position { get; private set; }
        public DateTime UtcDateTime { get; private set; }
        public bool IsFixObtained { get; private set; }
    }

    /// <summary>Track and speed: true course, magnetic course, speed in knots and km/h.</summary>
    public class GpvtgSentence : NmeaSentence
    {
        public GpvtgSentence(string sentence) : base(sentence)
        {
            TrueBearing = new Azimuth(Number(0, 0));
            MagneticBearing = new Azimuth(Number(2, 0));
            // The km/h field (6) is preferred. Only when it is empty is the knots field (4) used,
            // and an empty knots field gives 0.
            Speed = Word(6).Length > 0 ? new Speed(Number(6, 0), SpeedUnit.KilometersPerHour) : new Speed(Number(4, 0), SpeedUnit.Knots);
        }

        public Azimuth TrueBearing { get; private set; }
        public Azimuth MagneticBearing { get; private set; }
        public Speed Speed { get; private set; }
    }

    /// <summary>
    /// Survey fix sentences with date: time, date (mmddyy), position, quality, satellites, DOP, height.
    /// GGK gives the height above the ellipsoid ("EHTx.x"), GGQ the altitude.
    /// </summary>
    public class GpggkSentence : NmeaSentence
    {
        public GpggkSentence(string sentence) : base(sentence)
        {
            // The date is in mmddyy order here, unlike the ddmmyy of RMC.
            UtcDateTime = TimeAt(0, DateAt(1, false));
            Position = PositionAt(2);
            FixQuality = (FixQuality)Integer(6, 0);
            IsFixObtained = FixQuality != FixQuality.NoFix;
            MeanDilutionOfPrecision = new DilutionOfPrecision(Number(8, 0));
            // An "EHT" prefix is stripped before parsing; a plain number is accepted as well.
            string height = Word(9).StartsWith("EHT") ? Word(9).Substring(3) : Word(9);
            double value;
            if (height.Length == 0) AltitudeAboveEllipsoid = Distance.Empty;
            else if (double.TryParse(height, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) AltitudeAboveEllipsoid = new Distance(value, DistanceUnit.Meters);
            else IsParsed = false;
        }

        public DateTime UtcDateTime { get; private set; }
        public Position Position { get; private set; }
        public FixQuality FixQuality { get; private set; }
        public bool IsFixObtained { get; private set; }
        public DilutionOfPrecision MeanDilutionOfPrecision { get; private set; }
        public Distance AltitudeAboveEllipsoid { get; private set; }
    }

    public class GpggqSentence : NmeaSentence
    {
        public GpggqSentence(string sentence) : base(sentence)
        {
            UtcDateTime = TimeAt(0, DateAt(1, false));
            Position = PositionAt(2);
            FixQuality = (FixQuality)Integer(6, 0);
            IsFixObtained = FixQuality != FixQuality.NoFix;
            MeanDilutionOfPrecision = new DilutionOfPrecision(Number(8, 0));
            // For GGQ, field 9 is the altitude, where GGK gives the height above the ellipsoid.
            Altitude = Word(9).Length == 0 ? Distance.Empty : new Distance(Number(9, 0), DistanceUnit.Meters);
        }

        public DateTime UtcDateTime { get; private set; }
        public Position Position { get; private set; }
        public FixQuality FixQuality { get; private set; }
        public bool IsFixObtained { get; private set; }
        public DilutionOfPrecision MeanDilutionOfPrecision { get; private set; }
        public Distance Altitude { get; private set; }
    }

    /// <summary>
    /// Leica local grid position (LLK, LLQ): time, date, easting, northing, quality, satellites, DOP, height.
    /// Grid coordinates cannot be turned into latitude/longitude without the grid's definition, so
    /// the position stays Empty (and is therefore not reported); time, quality, DOP and height are read.
    /// </summary>
    public class GpllkSentence : NmeaSentence
    {
        public GpllkSentence(string sentence) : base(sentence)
        {
            UtcDateTime = TimeAt(0, DateAt(1, false));
            Position = Position.Empty;
            FixQuality = (FixQuality)Integer(6, 0);
            IsFixObtained = FixQuality != FixQuality.NoFix;
            MeanDilutionOfPrecision = new DilutionOfPrecision(Number(8, 0));
            Altitude = Word(9).Length == 0 ? Distance.Empty : new Distance(Number(9, 0), DistanceUnit.Meters);
        }

        public DateTime UtcDateTime { get; private set; }
        public Position Position { get; private set; }
        public FixQuality FixQuality { get; private set; }
        public bool IsFixObtained { get; private set; }
        public DilutionOfPrecision MeanDilutionOfPrecision { get; private set; }
        public Distance Altitude { get; private set; }
    }

    public class GpllqSentence : GpllkSentence
    {
        /// <summary>
        /// Uses the LLK field layout, so it parses identically.
        /// </summary>
        public GpllqSentence(string sentence) : base(sentence) { }
    }

    /// <summary>Heading: magnetic heading, deviation, variation.</summary>
    public class HchdgSentence : NmeaSentence
    {
        public HchdgSentence(string sentence) : base(sentence)
        {
            // Fields 1-2 hold the deviation, which is not read; the variation is in fields 3-4.
            MagneticBearing = new Azimuth(Number(0, 0));
            MagneticVariation = VariationAt(3);
        }

        public Azimuth MagneticBearing { get; private set; }
        public Longitude MagneticVariation { get; private set; }
    }

    /// <summary>Garmin estimated errors: horizontal, vertical, overall (meters).</summary>
    public class PgrmeSentence : NmeaSentence
    {
        public PgrmeSentence(string sentence) : base(sentence)
        {
            // The unit fields 1, 3 and 5 are not read, and the values are taken as meters.
            HorizontalPositionError = new Distance(Number(0, 0), DistanceUnit.Meters);
            VerticalPositionError = new Distance(Number(2, 0), DistanceUnit.Meters);
            MeanPositionError = new Distance(Number(4, 0), DistanceUnit.Meters);
        }

        public Distance HorizontalPositionError { get; private set; }
        public Distance VerticalPositionError { get; private set; }
        public Distance MeanPositionError { get; private set; }
    }

    /// <summary>Garmin altitude ('f' feet or 'm' meters).</summary>
    public class PgrmzSentence : NmeaSentence
    {
        public PgrmzSentence(string sentence) : base(sentence)
        {
            // Only lowercase 'm' gives meters; 'f', an empty unit or anything else gives feet.
            Altitude = Word(0).Length == 0 ? Distance.Empty : new Distance(Number(0, 0), Word(1) == "m" ? DistanceUnit.Meters : DistanceUnit.Feet);
        }

        public Distance Altitude { get; private set; }
    }

    /// <summary>Magellan status: version, fix type (2 = 2D, 3 = 3D), fix flag T/F.</summary>
    public class PmgnstSentence : NmeaSentence
    {
        public PmgnstSentence(string sentence) : base(sentence)
        {
            // An empty fix type reads as 0 and falls to NoFix; field 0, the version, is not read.
            int fixType = Integer(1, 0);
            FixMethod = fixType == 3 ? FixMethod.Fix3D : fixType == 2 ? FixMethod.Fix2D : FixMethod.NoFix;
            IsFixed = Word(2) == "T";
        }

        public FixMethod FixMethod { get; private set; }
        public bool IsFixed { get; private set; }
    }

    /// <summary>SiRF/Glonav proprietary sentence; only its checksum is checked.</summary>
    public class PglorSentence : NmeaSentence
    {
        public PglorSentence(string sentence) : base(sentence) { }
    }

    /// <summary>Reads NMEA sentences (one per line) from another stream.</summary>
    public class NmeaStream : Stream
    {
        /// <summary>Longest sentence NMEA-0183 allows, "$" to checksum plus CR LF.</summary>
        public static int MaximumAllowedSentenceLength = 82;

        private Stream pBaseStream;
        /// <summary>
        /// Bytes read from the base stream but not yet consumed lie between pBufferStart and
        /// pBufferEnd, and they carry over to the next ReadSentence call.
        /// </summary>
        private readonly byte[] pBuffer = new byte[1024];
        private int pBufferStart, pBufferEnd;

        public NmeaStream(Stream baseStream) { pBaseStream = baseStream; }

        public Stream BaseStream { get { return pBaseStream; } }

        public static bool CanParse(Packet packet) { return packet is NmeaSentence; }

        /// <summary>
        /// Reads the next line that contains a '$' and returns it as a sentence. Returns null when
        /// no data is there (end of the stream) and, unless allowExceptions, when a read times
        /// out. Noise without line ends (e.g. a wrong baud rate) comes back as one over-long
        /// sentence once it exceeds four times the maximum length.
        /// </summary>
        public NmeaSentence ReadSentence(bool allowExceptions)
        {
            // The partial line is local, so text gathered before a call returns null is dropped
            // and not kept for the next call.
            StringBuilder line = new StringBuilder(MaximumAllowedSentenceLength);
            // Counts every byte taken in this call, line ends and skipped lines included, not only
            // those of the current line.
            int total = 0;
            while (true)
            {
                if (pBufferStart == pBufferEnd)
                {
                    int count;
                    try
                    {
                        // Refills only once the buffer is used up. Each byte is then taken as one
                        // character.
                        count = BaseStreamOrThrow.Read(pBuffer, 0, pBuffer.Length);
                    }
                    catch (TimeoutException)
                    {
                        if (allowExceptions) throw;
                        return null;
                    }
                    if (count <= 0)
                    {
                        // Nothing more for now; wait a moment so a caller's loop does not spin.
                        Thread.Sleep(10);
                        return null;
                    }
                    pBufferStart = 0;
                    pBufferEnd = count;
                }
                char c = (char)pBuffer[pBufferStart++];
                total++;
                // CR and LF both end a line, so "\r\n" yields the sentence on CR and an empty line
                // on LF, which holds no '$' and is skipped.
                if (c == '\n' || c == '\r')
                {
                    int dollar = line.ToString().IndexOf('$');
                    // Anything before the '$' is dropped, which removes noise in front of a
                    // sentence on the same line.
                    if (dollar != -1) return new NmeaSentence(line.ToString(dollar, line.Length - dollar));
                    line.Length = 0;
                }
                else
                {
                    line.Append(c);
                    // With the default length of 82, this fires after 4 * 82 = 328 bytes in one
                    // call. The text gathered so far comes back as a sentence, and its checksum
                    // test decides whether it is valid.
                    if (total > 4 * MaximumAllowedSentenceLength) return new NmeaSentence(line.ToString());
                }
            }
        }

        private Stream BaseStreamOrThrow
        {
            get
            {
                // Dispose sets the field to null, so every use after disposal throws
                // ObjectDisposedException.
                if (pBaseStream == null) throw new ObjectDisposedException("NmeaStream");
                return pBaseStream;
            }
        }

        public override bool CanRead { get { return pBaseStream != null && pBaseStream.CanRead; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return pBaseStream != null && pBaseStream.CanWrite; } }
        public override long Length { get { return BaseStreamOrThrow.Length; } }
        public override long Position { get { return 0; } set { throw new NotSupportedException(); } }
        /// <summary>
        /// Goes straight to the base stream, so bytes that ReadSentence already holds in pBuffer
        /// are not returned here.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count) { return BaseStreamOrThrow.Read(buffer, offset, count); }
        public override void Write(byte[] buffer, int offset, int count) { BaseStreamOrThrow.Write(buffer, offset, count); }
        public override void Flush() { if (pBaseStream != null) pBaseStream.Flush(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        protected override void Dispose(bool disposing)
        {
            // Disposing this stream also closes the stream it wraps.
            if (disposing && pBaseStream != null) pBaseStream.Close();
            pBaseStream = null;
            base.Dispose(disposing);
        }

        public override string ToString() { return pBaseStream == null ? "NMEA" : pBaseStream.ToString(); }
    }
}
