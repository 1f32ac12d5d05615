/*
 * Declares the dispatch-only interface used to query a set of audio devices by name or by short
 * index and to enumerate them. Calls are bound late through IDispatch using the DispId values, so
 * changing an ID changes which COM member is invoked.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[Guid("D4E1418D-11CD-4AEF-BBBC-5518AB049180")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IAudioDevices : IEnumerable
	{
		/// <summary>
		/// Returns a short for a BSTR name. The same short type is what FindDeviceName expects
		/// back.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindDeviceName(short index);
		
		/// <summary>
		/// Hides the inherited GetEnumerator so the marshaled DispId -4 version is used.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();
	}
}
