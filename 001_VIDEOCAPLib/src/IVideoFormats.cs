/*
 * Declares the dispatch-only interface for a set of video formats. A format string is resolved to
 * a short index. That index then yields the format's height, width and name, and the whole set can
 * be enumerated. Each member is bound late through IDispatch by its DispId, so the IDs must match
 * the COM side.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[Guid("DD55C4EB-00E7-46AD-8137-E5A3EFA206E8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IVideoFormats : IEnumerable
	{
		
		/// <summary>
		/// Takes the format as a BSTR. The short it returns is the index for the height, width and
		/// name queries.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short FindVideoFormat([MarshalAs(UnmanagedType.BStr)] string strVideoFormat);
		
		/// <summary>
		/// Height and width are separate int calls on the same index, so a full size takes two COM
		/// round trips.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int FindVideoFormatHeight(short index);
		
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int FindVideoFormatWidth(short index);
		
		/// <summary>
		/// Returns the format name for an index as a BSTR.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindVideoFormatName(short index);
		
		/// <summary>
		/// new hides the inherited GetEnumerator so this marshaled DispId -4 member is used.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();
	}
}
