// Stand-in for Microsoft.AppCenter with Analytics and Crashes (telemetry service; not served here):
// plain stand-in: Start does nothing, no telemetry is sent anywhere.
using System;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		public static void Start(string appSecret, params Type[] services)
		{
		}
	}
}

namespace Microsoft.AppCenter.Analytics
{
	public class Analytics
	{
	}
}

namespace Microsoft.AppCenter.Crashes
{
	public class Crashes
	{
	}
}
