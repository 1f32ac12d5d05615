// Stand-in for System.Device.Location (System.Device.dll, the Windows location API; not in Mono):
// a plain stand-in for the tablet's location sensor. There is no sensor here: Start() reports the
// status Disabled and the permission Denied, and the position stays Unknown. To try the location
// code, the environment variable MRNG_STANDORT may hold a fixed position "latitude;longitude"
// (invariant culture, e.g. "48.137;11.575"); the sensor then reports Ready with that position.
using System;
using System.Globalization;

namespace System.Device.Location
{
	public enum GeoPositionStatus
	{
		Ready = 0,
		NoData = 2,
		Disabled = 3
	}

	public enum GeoPositionPermission
	{
		Unknown,
		Granted,
		Denied
	}

	public class GeoCoordinate
	{
		public static readonly GeoCoordinate Unknown = new GeoCoordinate();

		public GeoCoordinate()
		{
		}

		public GeoCoordinate(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; set; } = double.NaN;
		public double Longitude { get; set; } = double.NaN;
		public double HorizontalAccuracy { get; set; } = double.NaN;
	}

	public class GeoPosition<T>
	{
		public GeoPosition(T position)
		{
			Location = position;
		}

		public T Location { get; }
	}

	public class GeoPositionStatusChangedEventArgs : EventArgs
	{
		public GeoPositionStatusChangedEventArgs(GeoPositionStatus status)
		{
			Status = status;
		}

		public GeoPositionStatus Status { get; }
	}

	public class GeoCoordinateWatcher : IDisposable
	{
		public GeoCoordinateWatcher()
		{
			Position = new GeoPosition<GeoCoordinate>(GeoCoordinate.Unknown);
		}

		public GeoPositionStatus Status { get; private set; } = GeoPositionStatus.NoData;
		public GeoPositionPermission Permission { get; private set; } = GeoPositionPermission.Unknown;
		public GeoPosition<GeoCoordinate> Position { get; private set; }

		public event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged;

		public void Start(bool suppressPermissionPrompt)
		{
			string[] teile = (Environment.GetEnvironmentVariable("MRNG_STANDORT") ?? "").Split(';');
			double lat, lon;
			if (teile.Length == 2 && double.TryParse(teile[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat) && double.TryParse(teile[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lon))
			{
				Permission = GeoPositionPermission.Granted;
				Position = new GeoPosition<GeoCoordinate>(new GeoCoordinate(lat, lon) { HorizontalAccuracy = 0 });
				SetStatus(GeoPositionStatus.Ready);
			}
			else
			{
				Permission = GeoPositionPermission.Denied;
				SetStatus(GeoPositionStatus.Disabled);
			}
		}

		public void Stop()
		{
			SetStatus(GeoPositionStatus.Disabled);
		}

		public void Dispose()
		{
		}

		private void SetStatus(GeoPositionStatus status)
		{
			if (Status == status) return;
			Status = status;
			StatusChanged?.Invoke(this, new GeoPositionStatusChangedEventArgs(status));
		}
	}
}
