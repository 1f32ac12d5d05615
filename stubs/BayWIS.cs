// Stand-ins for the BayWIS and GeoViewer outside parts:
// - Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness: the BayWIS WCF data contracts (Polter, enumFunctionReturn)
//   that the client proxy and the response service name; no member of Polter is read here.
// - Rundholz.ServiceWrapper / Win32.EnumWindowsItem: the helper that finds and starts the BayWIS host program
//   "WebLine_Mobile". Plain stand-in: the BayWIS service never answers (Mono has no named pipes),
//   the program is searched among the running processes and started as a plain process.
// - GeoViewer.GeoViewerControl: the Esri-based map program. Plain stand-in: only its assembly
//   version is read, and this assembly's version (0.0) makes the program run without the map.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;

namespace Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness
{
	[DataContract(Namespace = "http://Intd.MoDe.BayWis.WCFLatsch")]
	public enum enumFunctionReturn
	{
		[EnumMember] OK = 0,
		[EnumMember] Fehler = 1
	}

	[DataContract(Namespace = "http://Intd.MoDe.BayWis.WCFLatsch")]
	public class Polter
	{
	}
}

namespace Win32
{
	public class EnumWindowsItem
	{
		public EnumWindowsItem(IntPtr handle, string title)
		{
			Handle = handle;
			Title = title;
		}

		public IntPtr Handle { get; }
		public string Title { get; }
	}
}

namespace Rundholz
{
	using Win32;

	public class ServiceWrapper
	{
		private readonly string name, exe, args;

		public ServiceWrapper(string name, string exe, string args)
		{
			this.name = name;
			this.exe = exe;
			this.args = args;
		}

		/// <summary>Stand-in: no BayWIS service can be reached here.</summary>
		public bool WCFServiceAlive() => false;

		public bool SearchProcess(out List<EnumWindowsItem> found)
		{
			found = new List<EnumWindowsItem>();
			string prozess = string.IsNullOrEmpty(exe) ? name : Path.GetFileNameWithoutExtension(exe);
			if (string.IsNullOrEmpty(prozess)) return false;
			foreach (Process p in Process.GetProcessesByName(prozess))
				found.Add(new EnumWindowsItem(p.MainWindowHandle, p.MainWindowTitle));
			return found.Count != 0;
		}

		public void StartProcess()
		{
			Process.Start(exe, args);
		}
	}
}

namespace GeoViewer
{
	public class GeoViewerControl
	{
	}
}
