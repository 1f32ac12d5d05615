/*
 * Declares the dispatch-only interface for a set of TV channels. A channel string is looked up to
 * get a short index. That index then reads back the channel number as a string and a signal value
 * as an int, and the set can be enumerated. Calls go through IDispatch by DispId.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[Guid("5C67BD7A-E0FA-41EF-8A03-F04DE42B9705")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface ITVChannels : IEnumerable
	{
		
		/// <summary>
		/// Takes the channel as a BSTR. Its short result is the index the other two find methods
		/// accept.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short FindChannel([MarshalAs(UnmanagedType.BStr)] string strTVChannel);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindChannelNo(short index);
		
		/// <summary>
		/// Returns an int for the given index. How to read that int is defined by the COM object.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int FindChannelSignal(short index);
		
		/// <summary>
		/// Hides IEnumerable.GetEnumerator so that the DispId -4, marshaled version is called.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();
	}
}
