/*
 * Declares a dispatch-only interface with a single member that asks the COM object to show its
 * property page and returns a bool.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("23A87658-4229-4F90-8E1A-05EBB407B71B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVideoCompressor
	{
		
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool ShowPropertyPage();
	}
}
