/*
 * Declares the dispatch-only interface for a set of WMV profiles. A profile string maps to a short
 * index, and that index yields both a description and a name string. The set can also be
 * enumerated with foreach. All members are invoked late through IDispatch using the DispId values.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("5B0BD413-EBC9-4B48-9F99-414B25C867CE")]
	public interface IWMVProfiles : IEnumerable
	{
		
		/// <summary>
		/// Takes the profile as a BSTR and returns the short index used by the two string readers.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);
		
		/// <summary>
		/// The description and the name come from separate calls with the same index.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindWMVProfileDesc(short index);
		
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindWMVProfileName(short index);
		
		/// <summary>
		/// Hides IEnumerable.GetEnumerator so the DispId -4 version with the enumerator marshaler
		/// is the one called.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();
	}
}
