/*
 * Defines the value types that the GPS code uses for its measurements, each holding readonly
 * fields. Distance and Speed store a number together with its unit. They convert between units by
 * going through meters, or meters per second, as a common base, and their arithmetic first
 * converts the other operand into the caller's unit. Azimuth, Latitude and Longitude hold decimal
 * degrees, and Latitude and Longitude derive their minute and second parts through Angle. Position
 * pairs a latitude with a longitude, PositionCollection averages a list of them, and
 * DilutionOfPrecision turns a precision value into an estimated error Distance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TorveLin
{
    /// <summary>Units of a <see cref="Distance"/>.</summary>
    public enum DistanceUnit
    {
        Meters,
        Kilometers,
        Feet,
        StatuteMiles,
        NauticalMiles
    }

    /// <summary>An immutable length measurement with its unit.</summary>
    public struct Distance
    {
        /// <summary>
        /// Stored in the unit given at construction; nothing is converted until ToUnitType or the
        /// arithmetic asks for it.
        /// </summary>
        private readonly double pValue;
        private readonly DistanceUnit pUnits;

        public static readonly Distance Empty = new Distance(0, DistanceUnit.Meters);
        public static readonly Distance Invalid = new Distance(double.NaN, DistanceUnit.Meters);

        public Distance(double value, DistanceUnit unit) { pValue = value; pUnits = unit; }

        public double Value { get { return pValue; } }
        public DistanceUnit Units { get { return pUnits; } }
        /// <summary>
        /// True for zero in any unit. Invalid holds NaN, which never equals 0, so Invalid is not
        /// empty.
        /// </summary>
        public bool IsEmpty { get { return pValue == 0; } }

        /// <summary>
        /// Gives the meters in one unit. Meters falls to the default of 1.0, so every conversion
        /// passes through meters.
        /// </summary>
        private static double MetersPer(DistanceUnit unit)
        {
            switch (unit)
            {
                case DistanceUnit.Kilometers: return 1000.0;
                case DistanceUnit.Feet: return 0.3048;
                case DistanceUnit.StatuteMiles: return 1609.344;
                case DistanceUnit.NauticalMiles: return 1852.0;
                default: return 1.0;
            }
        }

        /// <summary>
        /// Multiplies into meters, then divides into the target unit: 1 StatuteMiles to Kilometers
        /// is 1 × 1609.344 / 1000 = 1.609344. Asking for the same unit returns this instance
        /// unchanged.
        /// </summary>
        public Distance ToUnitType(DistanceUnit unit) { return unit == pUnits ? this : new Distance(pValue * MetersPer(pUnits) / MetersPer(unit), unit); }
        public Distance ToMeters() { return ToUnitType(DistanceUnit.Meters); }
        /// <summary>
        /// The argument is converted into this instance's unit, and the result keeps that unit: 1
        /// Kilometers minus 500 Meters is 1 − 0.5 = 0.5 Kilometers.
        /// </summary>
        public Distance Subtract(Distance value) { return new Distance(pValue - value.ToUnitType(pUnits).Value, pUnits); }
        public Distance Add(Distance value) { return new Distance(pValue + value.ToUnitType(pUnits).Value, pUnits); }
        public Distance Multiply(double factor) { return new Distance(pValue * factor, pUnits); }

        /// <summary>
        /// Units must match as well as values, so 1 Kilometers does not equal 1000 Meters.
        /// double.Equals treats NaN as equal to NaN, so Invalid equals itself.
        /// </summary>
        public override bool Equals(object obj) { return obj is Distance && ((Distance)obj).pUnits == pUnits && ((Distance)obj).pValue.Equals(pValue); }
        public override int GetHashCode() { return pValue.GetHashCode() ^ (int)pUnits; }
        /// <summary>
        /// Prints the enum name as the unit, for example "1.5 Kilometers", with the number
        /// formatted for the current culture.
        /// </summary>
        public override string ToString() { return pValue.ToString(CultureInfo.CurrentCulture) + " " + pUnits; }
    }

    /// <summary>Units of a <see cref="Speed"/>.</summary>
    public enum SpeedUnit
    {
        MetersPerSecond,
        KilometersPerHour,
        Knots,
        StatuteMilesPerHour
    }

    /// <summary>An immutable rate of travel with its unit.</summary>
    public struct Speed
    {
        private readonly double pValue;
        private readonly SpeedUnit pUnits;

        public static readonly Speed Empty = new Speed(0, SpeedUnit.MetersPerSecond);
        /// <summary>
        /// Holds the same value and unit as Empty, so the two compare equal.
        /// </summary>
        public static readonly Speed AtRest = new Speed(0, SpeedUnit.MetersPerSecond);
        public static readonly Speed Infinity = new Speed(double.PositiveInfinity, SpeedUnit.MetersPerSecond);

        public Speed(double value, SpeedUnit unit) { pValue = value; pUnits = unit; }

        public double Value { get { return pValue; } }
        public SpeedUnit Units { get { return pUnits; } }

        /// <summary>
        /// Gives the meters per second in one unit, for example 1000 / 3600 ≈ 0.2778 for
        /// KilometersPerHour. MetersPerSecond falls to the default of 1.0.
        /// </summary>
        private static double MetersPerSecondPer(SpeedUnit unit)
        {
            switch (unit)
            {
                case SpeedUnit.KilometersPerHour: return 1000.0 / 3600.0;
                case SpeedUnit.Knots: return 1852.0 / 3600.0;
                case SpeedUnit.StatuteMilesPerHour: return 1609.344 / 3600.0;
                default: return 1.0;
            }
        }

        /// <summary>
        /// Goes through meters per second: 10 Knots to KilometersPerHour is 10 × (1852 / 3600) /
        /// (1000 / 3600) = 18.52.
        /// </summary>
        public Speed ToUnitType(SpeedUnit unit) { return unit == pUnits ? this : new Speed(pValue * MetersPerSecondPer(pUnits) / MetersPerSecondPer(unit), unit); }
        public Speed ToMetersPerSecond() { return ToUnitType(SpeedUnit.MetersPerSecond); }

        /// <summary>Converts to km/h in metric regions and to mph elsewhere.</summary>
        public Speed ToLocalUnitType() { return ToUnitType(RegionInfo.CurrentRegion.IsMetric ? SpeedUnit.KilometersPerHour : SpeedUnit.StatuteMilesPerHour); }
        /// <summary>
        /// Converts the argument into this instance's unit before subtracting, and the result keeps
        /// this unit.
        /// </summary>
        public Speed Subtract(Speed value) { return new Speed(pValue - value.ToUnitType(pUnits).Value, pUnits); }

        public override bool Equals(object obj) { return obj is Speed && ((Speed)obj).pUnits == pUnits && ((Speed)obj).pValue.Equals(pValue); }
        public override int GetHashCode() { return pValue.GetHashCode() ^ (int)pUnits; }
        public override string ToString() { return pValue.ToString(CultureInfo.CurrentCulture) + " " + pUnits; }
    }

    /// <summary>A compass direction in degrees clockwise from north (0 to 360).</summary>
    public struct Azimuth
    {
        /// <summary>
        /// Kept as given, since the constructor does not wrap; new Azimuth(400) holds 400. Only Add
        /// and Subtract bring their results into 0 to 360.
        /// </summary>
        private readonly double pDecimalDegrees;

        public static readonly Azimuth Empty = new Azimuth(0);

        public Azimuth(double decimalDegrees) { pDecimalDegrees = decimalDegrees; }

        public double DecimalDegrees { get { return pDecimalDegrees; } }

        private static double Normalize(double value)
        {
            // C# % keeps the sign of the dividend, so −30 stays −30 here and the next line turns
            // it into 330. 370 becomes 10, and exactly 360 becomes 0.
            value %= 360.0;
            return value < 0 ? value + 360.0 : value;
        }

        public Azimuth Add(double decimalDegrees) { return new Azimuth(Normalize(pDecimalDegrees + decimalDegrees)); }
        public Azimuth Subtract(double decimalDegrees) { return new Azimuth(Normalize(pDecimalDegrees - decimalDegrees)); }

        public override bool Equals(object obj) { return obj is Azimuth && ((Azimuth)obj).pDecimalDegrees.Equals(pDecimalDegrees); }
        public override int GetHashCode() { return pDecimalDegrees.GetHashCode(); }
        public override string ToString() { return pDecimalDegrees.ToString(CultureInfo.CurrentCulture) + "°"; }
    }

    /// <summary>A north-south angle; south is negative.</summary>
    public struct Latitude
    {
        private readonly double pDecimalDegrees;

        public static readonly Latitude Empty = new Latitude(0);

        public Latitude(double decimalDegrees) { pDecimalDegrees = decimalDegrees; }

        public double DecimalDegrees { get { return pDecimalDegrees; } }
        /// <summary>Whole degrees (signed).</summary>
        public int Hours { get { return (int)pDecimalDegrees; } }
        /// <summary>
        /// Minutes and Seconds come from the absolute value, so they carry no sign while Hours
        /// does. For −33.5, Hours is −33 (truncated toward zero) and Minutes is 30.
        /// </summary>
        public int Minutes { get { return Angle.Minutes(pDecimalDegrees); } }
        public double Seconds { get { return Angle.Seconds(pDecimalDegrees); } }

        public static explicit operator Latitude(double decimalDegrees) { return new Latitude(decimalDegrees); }

        public override bool Equals(object obj) { return obj is Latitude && ((Latitude)obj).pDecimalDegrees.Equals(pDecimalDegrees); }
        public override int GetHashCode() { return pDecimalDegrees.GetHashCode(); }
        public override string ToString() { return pDecimalDegrees.ToString(CultureInfo.CurrentCulture) + "°"; }
    }

    /// <summary>An east-west angle; west is negative.</summary>
    public struct Longitude
    {
        private readonly double pDecimalDegrees;

        public static readonly Longitude Empty = new Longitude(0);

        public Longitude(double decimalDegrees) { pDecimalDegrees = decimalDegrees; }

        public double DecimalDegrees { get { return pDecimalDegrees; } }
        /// <summary>Whole degrees (signed).</summary>
        public int Hours { get { return (int)pDecimalDegrees; } }
        public int Minutes { get { return Angle.Minutes(pDecimalDegrees); } }
        public double Seconds { get { return Angle.Seconds(pDecimalDegrees); } }

        public static explicit operator Longitude(double decimalDegrees) { return new Longitude(decimalDegrees); }

        public override bool Equals(object obj) { return obj is Longitude && ((Longitude)obj).pDecimalDegrees.Equals(pDecimalDegrees); }
        public override int GetHashCode() { return pDecimalDegrees.GetHashCode(); }
        public override string ToString() { return pDecimalDegrees.ToString(CultureInfo.CurrentCulture) + "°"; }
    }

    internal static class Angle
    {
        /// <summary>
        /// Takes the fractional part of the absolute degrees, times 60, and truncates: 45.5125
        /// gives 0.5125 × 60 = 30.75, so 30.
        /// </summary>
        internal static int Minutes(double decimalDegrees)
        {
            double abs = Math.Abs(decimalDegrees);
            return (int)((abs - Math.Floor(abs)) * 60.0);
        }

        internal static double Seconds(double decimalDegrees)
        {
            // Repeats the minute step, then turns the leftover fraction of a minute into seconds:
            // 30.75 minutes leaves 0.75 × 60 = 45 seconds, up to floating-point rounding.
            double minutes = (Math.Abs(decimalDegrees) - Math.Floor(Math.Abs(decimalDegrees))) * 60.0;
            return (minutes - Math.Floor(minutes)) * 60.0;
        }
    }

    /// <summary>A point on the earth's surface.</summary>
    public struct Position
    {
        private readonly Latitude pLatitude;
        private readonly Longitude pLongitude;

        public static readonly Position Empty = new Position(Longitude.Empty, Latitude.Empty);

        /// <summary>
        /// Takes the longitude first, while ToString prints the latitude first.
        /// </summary>
        public Position(Longitude longitude, Latitude latitude) { pLongitude = longitude; pLatitude = latitude; }

        public Latitude Latitude { get { return pLatitude; } }
        public Longitude Longitude { get { return pLongitude; } }
        /// <summary>
        /// Only the exact point 0, 0 counts as empty. IsInvalid is true when either angle is NaN.
        /// </summary>
        public bool IsEmpty { get { return pLatitude.DecimalDegrees == 0 && pLongitude.DecimalDegrees == 0; } }
        public bool IsInvalid { get { return double.IsNaN(pLatitude.DecimalDegrees) || double.IsNaN(pLongitude.DecimalDegrees); } }

        /// <summary>
        /// Both operators go through Equals, which compares each angle with double.Equals.
        /// </summary>
        public static bool operator ==(Position left, Position right) { return left.Equals(right); }
        public static bool operator !=(Position left, Position right) { return !left.Equals(right); }

        public override bool Equals(object obj) { return obj is Position && ((Position)obj).pLatitude.Equals(pLatitude) && ((Position)obj).pLongitude.Equals(pLongitude); }
        public override int GetHashCode() { return pLatitude.GetHashCode() ^ pLongitude.GetHashCode(); }
        public override string ToString() { return pLatitude + ", " + pLongitude; }
    }

    /// <summary>A list of positions used for averaging.</summary>
    public class PositionCollection : List<Position>
    {
        /// <summary>Returns the mean of all positions, or Empty when there are none.</summary>
        public Position Average
        {
            get
            {
                // Without this guard, the divisions below would be 0/0 and give NaN coordinates.
                if (Count == 0) return Position.Empty;
                double latitude = 0, longitude = 0;
                foreach (Position position in this)
                {
                    latitude += position.Latitude.DecimalDegrees;
                    longitude += position.Longitude.DecimalDegrees;
                }
                // A plain arithmetic mean of the decimal degrees: points at latitude 10, longitude
                // 20 and latitude 20, longitude 40 give latitude 15, longitude 30.
                return new Position(new Longitude(longitude / Count), new Latitude(latitude / Count));
            }
        }
    }

    /// <summary>The dilution of precision of a fix: 1 is ideal, 50 is the worst.</summary>
    public struct DilutionOfPrecision
    {
        /// <summary>
        /// Not checked against the 1 to 50 range, so any double is stored.
        /// </summary>
        private readonly double pValue;

        public static readonly DilutionOfPrecision Maximum = new DilutionOfPrecision(50.0);

        /// <summary>The typical error, in meters, of a receiver at a precision of 1.</summary>
        public static readonly Distance CurrentAverageDevicePrecision = new Distance(6.0, DistanceUnit.Meters);

        public DilutionOfPrecision(double value) { pValue = value; }

        public double Value { get { return pValue; } }

        /// <summary>
        /// Scales the fixed 6-meter figure by the dilution: 2.5 gives 15 Meters, and Maximum gives
        /// 300 Meters.
        /// </summary>
        public Distance GetEstimatedError() { return CurrentAverageDevicePrecision.Multiply(pValue); }

        /// <summary>
        /// Compares the raw values, so a greater dilution means a worse fix.
        /// </summary>
        public static bool operator >(DilutionOfPrecision left, DilutionOfPrecision right) { return left.pValue > right.pValue; }
        public static bool operator <(DilutionOfPrecision left, DilutionOfPrecision right) { return left.pValue < right.pValue; }
        public static explicit operator DilutionOfPrecision(double value) { return new DilutionOfPrecision(value); }

        public override bool Equals(object obj) { return obj is DilutionOfPrecision && ((DilutionOfPrecision)obj).pValue.Equals(pValue); }
        public override int GetHashCode() { return pValue.GetHashCode(); }
        public override string ToString() { return pValue.ToString(CultureInfo.CurrentCulture); }
    }
}
