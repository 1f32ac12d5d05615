// Stand-ins for the BayWIS outside parts (the GeoViewer map program: stubs/GeoViewer):
// - Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness: the BayWIS WCF data contracts (Polter, enumFunctionReturn)
//   that the client proxy and the response service name; no member of Polter is read here.
// - Rundholz.ServiceWrapper / Win32.EnumWindowsItem: the helper that finds and starts the BayWIS host program
//   "WebLine_Mobile". Plain stand-in: the BayWIS service is never asked (no BayWIS here), the program
//   is searched by that name among the running processes and the configured GIS-Pfad is started as a plain process.
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
			if (string.IsNullOrEmpty(name)) return false;
			foreach (Process p in Process.GetProcessesByName(name))
				found.Add(new EnumWindowsItem(p.MainWindowHandle, p.MainWindowTitle));
			return found.Count != 0;
		}

		public void StartProcess()
		{
			Process.Start(exe, args);
		}
	}
}
