/*
 * Declares the dispatch-only interface for a set of audio input pins. It finds a pin index by
 * name, reads a name by index, and adjusts per-pin mix levels. Every call is dispatched through
 * IDispatch by DispId, and the enumerator member lets managed callers iterate the pins with
 * foreach.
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
	[Guid("84FE9018-73A2-4A83-B2E3-526B34D6907A")]
	public interface IAudioInputPins : IEnumerable
	{
		
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindInputPinName(short index);
		
		/// <summary>
		/// The pin is picked by the same short index the find methods use. The mix level is a
		/// double, and the bool result comes back from the COM object unchanged.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool SetMixLevel(short iIndex, double iMixLevel);
		
		/// <summary>
		/// FRestricted marks it as hidden from macro-language clients. Managed callers still reach
		/// it through foreach.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();
	}
}
