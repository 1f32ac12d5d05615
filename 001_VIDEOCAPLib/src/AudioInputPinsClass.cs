/*
 * Exposes a creatable COM object that holds a set of audio input pins. Callers can find a pin by
 * name, read a pin name by short index, set a pin's mix level, or enumerate the pins with foreach.
 * The class carries no managed state: every extern member is bound by the runtime to the COM
 * object identified by the Guid.
 */
namespace VIDEOCAPLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Runtime.InteropServices.CustomMarshalers;
	
	
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("8DEDCF72-22B3-4761-8460-C57867FC3A17")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AudioInputPinsClass : IAudioInputPins, AudioInputPins, IEnumerable
	{
		
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FindInputPinName(short index);
		
		/// <summary>
		/// Takes a pin index and a double level and returns a bool from the COM side. No range
		/// check happens here, so any limit on the level is enforced by the COM object.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool SetMixLevel(short iIndex, double iMixLevel);
		
		/// <summary>
		/// The marshaler adapts the COM enumerator returned under DispId -4 into an IEnumerator.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern IEnumerator GetEnumerator();
	}
}
