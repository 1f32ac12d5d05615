/*
 * Declares the dispatch-only interface for a set of video inputs. It supports name-to-index
 * lookup, index-to-name lookup and foreach enumeration, each call dispatched through IDispatch by
 * its DispId.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("A6E98D4D-D86D-47D2-9C88-9C9CDA17B09C")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IVideoInputs : IEnumerable
	{
		
		/// <summary>
		/// The BSTR input name yields a short that FindVideoInputName accepts as its index.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short FindVideoInput([MarshalAs(UnmanagedType.BStr)] string strVideoInput);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FindVideoInputName(short index);
		
		/// <summary>
		/// Restricted new-enum member. The marshaler converts the returned COM enumerator into an
		/// IEnumerator.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();
	}
}
