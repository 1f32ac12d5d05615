/*
 * Exposes a creatable COM object that holds a set of audio devices. Managed code can look a device
 * up by name, read a name back by short index, or walk the set with foreach. Each member is extern
 * and runtime-implemented, so every call goes to the COM object and runs no managed code.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[Guid("251E3BA8-6D98-49E5-B5B5-B69A176602B9")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class AudioDevicesClass : IAudioDevices, AudioDevices, IEnumerable
	{
		
		/// <summary>
		/// The name is marshaled as a BSTR. The short result has the same type FindDeviceName
		/// takes, so it can be passed straight back.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FindDeviceName(short index);
		
		/// <summary>
		/// DispId -4 is the standard new-enum ID. The custom marshaler turns the returned COM
		/// enumerator into an IEnumerator.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern IEnumerator GetEnumerator();
	}
}
