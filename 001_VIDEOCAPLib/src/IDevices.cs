/*
 * Declares the dispatch-only interface for a generic device collection: name-to-index lookup,
 * index-to-name lookup, and enumeration. Each member is dispatched late by its DispId, so the IDs
 * must stay in step with the COM object's type information.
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
	[Guid("B0FB0862-4A4F-4395-BB42-8D31903ED98C")]
	public interface IDevices : IEnumerable
	{
		
		/// <summary>
		/// Name goes in as a BSTR. The short result is usable as the index argument of
		/// FindDeviceName.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindDeviceName(short index);
		
		/// <summary>
		/// The marshaler converts the COM enumerator returned under DispId -4 into an IEnumerator.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();
	}
}
