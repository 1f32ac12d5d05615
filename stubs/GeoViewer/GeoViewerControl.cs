// Stand-in for GeoViewer.dll, the Esri-based map program (host program, not present). Rundholz reads only
// this assembly's version (App.Init.cs accepts x.0.b with b >= 1); the map page itself is the stand-in
// 004_Rundholz/src/FormGeoViewer.cs, which shows the positions it is handed as text.
using System.Reflection;

[assembly: AssemblyVersion("1.0.1.0")]

namespace GeoViewer
{
	public class GeoViewerControl
	{
	}
}
