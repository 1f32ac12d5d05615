/*
 * Declares the dispatch-only interface for a set of video compressors. Callers resolve a
 * compressor name to a short index and read names back by index. Using that index, they can ask
 * whether a compressor has a property page and, if so, show it. All calls are dispatched late
 * through IDispatch using the DispId values.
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
	[Guid("19534C76-9593-4369-B2EF-7163D0AC5553")]
	public interface IVideoCompressors : IEnumerable
	{
		
		/// <summary>
		/// The BSTR name yields a short that FindVideoCompressorName, ShowPropertyPage and
		/// HasPropertyPage all accept.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short FindVideoCompressor([MarshalAs(UnmanagedType.BStr)] string strName);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindVideoCompressorName(short index);
		
		/// <summary>
		/// Selects the compressor by index and returns the COM object's bool result.
		/// HasPropertyPage can be queried first with the same index.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool ShowPropertyPage(short iIndex);
		
		/// <summary>
		/// Returns a bool for the compressor at the given index. It does not display anything.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool HasPropertyPage(short iIndex);
		
		/// <summary>
		/// The marshaler wraps the COM enumerator returned under DispId -4 so foreach can use it.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();
	}
}
