// Compile-only stand-ins for the Windows 8+ branch of the camera and caliper code: WinRT
// (Windows.Devices.Enumeration, Windows.Media.Capture(.Frames), Windows.Media.MediaProperties,
// Windows.Storage.Streams, Windows.Devices.Bluetooth.GenericAttributeProfile), the camera helpers
// UwpCapture and MediaCaptureWPF, and the WPF types the photo screen holds (ElementHost from
// WindowsFormsIntegration, System.Windows.Controls.Image). None of this exists on Linux/Mono; the
// program takes these branches only when App.IsWindows8OrNewer is set (never on Linux). Every
// operation throws PlatformNotSupportedException; the types exist so that the forms compile and load.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Windows
{
	/// <summary>
	/// Every throwing member of these stubs uses this exception, and none of them catches it, so
	/// any Windows-runtime call made off Windows fails at once instead of returning empty data.
	/// </summary>
	internal static class NurWindows
	{
		internal static Exception Fehler() => new PlatformNotSupportedException("Windows-Runtime ist hier nicht vorhanden.");
	}
}

namespace Windows.Devices.Enumeration
{
	public enum DeviceClass
	{
		VideoCapture = 4
	}

	public class DeviceInformation
	{
		/// <summary>
		/// Id and Name have no setter here and stay null, whereas WinRT fills them for each device
		/// that FindAllAsync reports.
		/// </summary>
		public string Id { get; }
		public string Name { get; }

		public static Task<DeviceInformationCollection> FindAllAsync(DeviceClass deviceClass) => throw NurWindows.Fehler();
	}

	public class DeviceInformationCollection : List<DeviceInformation>
	{
	}
}

namespace Windows.Media.MediaProperties
{
	public interface IMediaEncodingProperties
	{
		string Subtype { get; set; }
	}

	public class MediaRatio
	{
		public uint Numerator { get; set; }
	}

	public class VideoEncodingProperties : IMediaEncodingProperties
	{
		public string Subtype { get; set; }
		public uint Width { get; set; }
		public uint Height { get; set; }
		/// <summary>
		/// Only Numerator exists here, whereas the WinRT MediaRatio also carries a Denominator, so
		/// no frame rate can be derived from it.
		/// </summary>
		public MediaRatio FrameRate { get; } = new MediaRatio();
	}

	public class ImageEncodingProperties : IMediaEncodingProperties
	{
		public string Subtype { get; set; }
		public uint Width { get; set; }
		public uint Height { get; set; }
	}
}

namespace Windows.Storage.Streams
{
	public interface IBuffer
	{
	}

	public interface IRandomAccessStream : IDisposable
	{
	}

	public class InMemoryRandomAccessStream : IRandomAccessStream
	{
		public void Dispose()
		{
		}
	}

	public static class WindowsRuntimeStreamExtensions
	{
		public static Stream AsStream(this IRandomAccessStream windowsRuntimeStream) => throw NurWindows.Fehler();
	}

	public class DataReader
	{
		public uint UnconsumedBufferLength => throw NurWindows.Fehler();

		public static DataReader FromBuffer(IBuffer buffer) => throw NurWindows.Fehler();

		public void ReadBytes(byte[] value) => throw NurWindows.Fehler();
	}
}

namespace Windows.Media.Capture
{
	using Windows.Media.MediaProperties;
	using Windows.Storage.Streams;

	public enum StreamingCaptureMode
	{
		Video = 2
	}

	public enum MediaStreamType
	{
		VideoPreview = 0,
		Photo = 3
	}

	public class MediaCaptureInitializationSettings
	{
		public StreamingCaptureMode StreamingCaptureMode { get; set; }
		public string VideoDeviceId { get; set; }
	}

	public class VideoDeviceController
	{
		public IReadOnlyList<IMediaEncodingProperties> GetAvailableMediaStreamProperties(MediaStreamType mediaStreamType) => throw NurWindows.Fehler();

		public Task SetMediaStreamPropertiesAsync(MediaStreamType mediaStreamType, IMediaEncodingProperties mediaEncodingProperties) => throw NurWindows.Fehler();
	}

	public class MediaCapture : IDisposable
	{
		public VideoDeviceController VideoDeviceController => throw NurWindows.Fehler();

		public Task InitializeAsync(MediaCaptureInitializationSettings mediaCaptureInitializationSettings) => throw NurWindows.Fehler();

		public Task CapturePhotoToStreamAsync(ImageEncodingProperties type, IRandomAccessStream stream) => throw NurWindows.Fehler();

		/// <summary>
		/// Empty here and never throws, whereas WinRT releases the capture device; disposing a
		/// MediaCapture is the only member of this class that does not throw.
		/// </summary>
		public void Dispose()
		{
		}
	}
}

namespace Windows.Media.Capture.Frames
{
	public class MediaFrameSourceGroup
	{
		public string DisplayName { get; }
		public string Id { get; }

		public static Task<MediaFrameSourceGroup[]> FindAllAsync() => throw NurWindows.Fehler();
	}
}

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
	using Windows.Storage.Streams;

	public class GattCharacteristic
	{
	}

	public class GattValueChangedEventArgs
	{
		public IBuffer CharacteristicValue => throw NurWindows.Fehler();
	}
}

namespace UwpCapture
{
	using Windows;

	public class UwpVideoCamera
	{
		public static UwpVideoCamera Camera { get; private set; }

		public bool VideoProfileSupported { get; }

		public List<Tuple<int, int>> MjpegResolutionList { get; } = new List<Tuple<int, int>>();

		public static Task InitializeAsync(string deviceId) => throw NurWindows.Fehler();
	}
}

namespace System.Windows
{
	public class UIElement
	{
	}
}

namespace System.Windows.Media
{
	public abstract class ImageSource
	{
	}
}

namespace System.Windows.Controls
{
	public class Image : UIElement
	{
		public Media.ImageSource Source { get; set; }
	}
}

namespace System.Windows.Forms.Integration
{
	public class ElementHost : Control
	{
		/// <summary>
		/// Only stores the element here, whereas the real ElementHost hosts and displays the WPF
		/// child inside the form.
		/// </summary>
		public UIElement Child { get; set; }
	}
}

namespace MediaCaptureWPF
{
	using Windows;
	using Windows.Media.Capture;

	public class CapturePreview : System.Windows.Media.ImageSource
	{
		public CapturePreview(MediaCapture capture) => throw NurWindows.Fehler();

		public Task StartAsync() => throw NurWindows.Fehler();

		public Task StopAsync() => throw NurWindows.Fehler();
	}
}
