/*
 * Declares the dispatch-only COM interface for a collection of audio compressors. Because it is
 * IDispatch-based, each call is resolved at run time by its DispId, so those IDs must match what
 * the COM object expects. Its members look up a compressor by name and return a short, or return a
 * name for a short index.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[Guid("84AACB3E-E9E5-4DD2-A677-8A099A5BFF25")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IAudioCompressors : IEnumerable
	{
		
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short FindAudioCompressor([MarshalAs(UnmanagedType.BStr)] string strName);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindAudioCompressorName(short index);
		
		/// <summary>
		/// new hides IEnumerable.GetEnumerator so that this version, carrying DispId -4 and the
		/// enumerator marshaler, is the one called through this interface.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();
	}
}
