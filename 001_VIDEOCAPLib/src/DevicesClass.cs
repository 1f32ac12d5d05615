/*
 * Exposes a creatable COM object over a set of devices, usable from managed code through its
 * interfaces. ClassInterfaceType.None means no class interface is generated, so its members are
 * reached through IDevices and the other listed interfaces. Those members map a name to a short
 * index, map an index to a name, and enumerate the set.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[Guid("72A4219D-8FC1-4E2B-A9C1-77654FD3B5BB")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DevicesClass : IDevices, Devices, IEnumerable
	{
		
		/// <summary>
		/// Accepts the device name as a BSTR and returns a short that fits FindDeviceName's index
		/// parameter.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FindDeviceName(short index);
		
		/// <summary>
		/// Restricted new-enum member, DispId -4. The marshaler adapts its COM enumerator for
		/// foreach.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern IEnumerator GetEnumerator();
	}
}
