/*
 * Exposes a creatable COM object that holds a set of TV channels. Through ITVChannels, callers
 * resolve a channel string to a short index. With that index they read the channel number and an
 * int signal value, or they enumerate the set. The members are extern and runtime-implemented, so
 * the class holds no managed state and every call is forwarded to the COM object.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[Guid("746654CA-9736-47D2-BC77-1A8447AA57D6")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class TVChannelsClass : ITVChannels, TVChannels, IEnumerable
	{
		
		/// <summary>
		/// The BSTR channel string yields a short index that FindChannelNo and FindChannelSignal
		/// accept.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short FindChannel([MarshalAs(UnmanagedType.BStr)] string strTVChannel);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FindChannelNo(short index);
		
		/// <summary>
		/// Returns the int the COM object reports for the channel at that index.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int FindChannelSignal(short index);
		
		/// <summary>
		/// DispId -4 marks the new-enum member. The marshaler adapts its COM enumerator so foreach
		/// works on this class.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern IEnumerator GetEnumerator();
	}
}
