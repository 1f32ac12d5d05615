// Stand-in for the OLE type library "stdole" (not present on Linux): the one interface that
// 001_VIDEOCAPLib's interop names. There is no OLE picture object here; the type only lets the interop compile.
namespace stdole
{
	public interface StdPicture
	{
	}
}
