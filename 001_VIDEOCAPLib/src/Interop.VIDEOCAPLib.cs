/*
 * Declares managed bindings for a COM video capture control and its companion collection objects,
 * so .NET code can create and call them like ordinary classes. Every method is extern with
 * InternalCall and PreserveSig, so it has no managed body: the runtime forwards each call to the
 * COM object, using the listed DispId to select the member, and marshals strings as BSTRs.
 * VideoCapClass also exposes the _DVideoCapEvents source interface through ComSourceInterfaces, so
 * managed handlers can subscribe to the control's events. The collection classes implement
 * IEnumerable through EnumeratorToEnumVariantMarshaler, which wraps the COM enumerator returned
 * under DISPID_NEWENUM (-4) so that foreach works over them. Lookups follow a common shape: a
 * count method or a Find method returns a short index, and that short is what the name, size and
 * device-selection methods take back as their index.
 */
namespace VIDEOCAPLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using System.Collections;
    using stdole;

    /// <summary>
    /// VideoCap Class
    /// </summary>
    [Guid("AA408ECC-E50B-401F-8036-021E81B9E5A1"), TypeLibType((short) 0x26), ClassInterface((short) 0)]
    [ComSourceInterfaces("VIDEOCAPLib._DVideoCapEvents\0\0")]
    [ComImport]
    public class VideoCapClass : _DVideoCap, VideoCap, _DVideoCapEvents_Event
    {
        /// <summary>
        /// DispId -552 is the standard OLE dispatch ID for a control's About box, so a host that
        /// calls the About box through that ID reaches this method. Like every member here, it is
        /// extern with InternalCall, so its only implementation is the COM call the runtime makes.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        /// <summary>
        /// DeleteImageHandle Method
        /// </summary>
        [DispId(0x7c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void DeleteImageHandle(int iBitmapHandle);
        /// <summary>
        /// DeleteSampleBufferPicture Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7d)]
        public virtual extern void DeleteSampleBufferPicture();
        /// <summary>
        /// GetAudioCompressorCount Method
        /// </summary>
        [DispId(0x71), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetAudioCompressorCount();
        /// <summary>
        /// Takes a short index and returns the COM BSTR converted into a managed string. It shares
        /// the short index type with GetAudioCompressorCount, so that count can bound a loop over
        /// this method without any cast. Its DispId 0x72 sits next to the count's 0x71.
        /// </summary>
        [DispId(0x72), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioCompressorName(short iIndex);
        /// <summary>
        /// Returns a short, so the count can be at most 32767. The same short type is taken by
        /// GetAudioDeviceName and by RefreshAudioInputPin's iAudioDeviceIndex, so the value can be
        /// passed to either method unchanged.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetAudioDeviceCount();
        /// <summary>
        /// Returns the name for a short device index as a managed string converted from a BSTR. The
        /// return MarshalAs attribute applies to the result only; iIndex is passed as a plain
        /// 16-bit integer.
        /// </summary>
        [DispId(0x6c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioDeviceName(short iIndex);
        /// <summary>
        /// GetAudioInputPinCount Method
        /// </summary>
        [DispId(0x74), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetAudioInputPinCount();
        /// <summary>
        /// The [return: MarshalAs] attribute comes before the DispId and MethodImpl attributes
        /// here, the reverse of the neighbouring methods. Attribute order has no effect, so this
        /// method binds the same way as the others: DispId 0x75, a short index in and a BSTR result
        /// out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x75), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern string GetAudioInputPinName(short iIndex);
        /// <summary>
        /// Returns the name for a short index, with DispId 0x6a directly after GetDeviceCount's
        /// 0x69. RefreshVideoDevice and PIPAddVideoDevice take a short device index of the same
        /// type, so an index used here can be passed to them without conversion.
        /// </summary>
        [DispId(0x6a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeviceName(short iIndex);
        /// <summary>
        /// GetDeviceCount Method
        /// </summary>
        [DispId(0x69), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetDeviceCount();
        /// <summary>
        /// GetSampleBufferRGB Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x61)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSampleBufferRGB(ref int iwidth, ref int iheight);
        /// <summary>
        /// Returns a short count under DispId 0x6f. VideoCompressorsClass further down offers a
        /// separate, enumerable way to reach compressors by name and index, with its own
        /// FindVideoCompressorName.
        /// </summary>
        [DispId(0x6f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetVideoCompressorCount();
        /// <summary>
        /// Converts the BSTR returned for the short iIndex into a managed string. Its DispId 0x70
        /// directly follows the count method's 0x6f.
        /// </summary>
        [DispId(0x70), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVideoCompressorName(short iIndex);
        /// <summary>
        /// GetVideoFormatCount Method
        /// </summary>
        [DispId(0x6d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetVideoFormatCount();
        /// <summary>
        /// DispId is written in decimal as 110 here, which equals 0x6e. That places it between
        /// GetVideoFormatCount (0x6d) and GetVideoCompressorCount (0x6f); the mix of decimal and
        /// hex literals does not change the binding.
        /// </summary>
        [DispId(110), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVideoFormatName(short iIndex);
        /// <summary>
        /// GetVideoInputCount Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x73)]
        public virtual extern short GetVideoInputCount();
        /// <summary>
        /// Returns the name for a short input index. Its DispId 0x77 is not next to
        /// GetVideoInputCount's 0x73, so the dispatch IDs in this class cannot be relied on to pair
        /// count and name methods.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x77), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern string GetVideoInputName(short iIndex);
        /// <summary>
        /// GetWMVProfileCount Method
        /// </summary>
        [DispId(0x76), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetWMVProfileCount();
        /// <summary>
        /// GetWMVProfileName Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(120)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWMVProfileName(short iIndex);
        /// <summary>
        /// Passes strImageFile as a BSTR and the stretch mode and alpha value as 16-bit integers.
        /// By default COM interop marshals the bool result as a VARIANT_BOOL. The meaning of
        /// particular iStretchMode and iAlphaValue values is set by the COM object, not by this
        /// declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x65)]
        public virtual extern bool PIPAddImage([MarshalAs(UnmanagedType.BStr)] string strImageFile, short iStretchMode, short iAlphaValue);
        /// <summary>
        /// PIPAddPIPEffect Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x67)]
        public virtual extern void PIPAddPIPEffect(double iStartTime, double iStopTime, int iOffsetX, int iOffsetY, int iwidth, int iheight);
        /// <summary>
        /// Takes four shorts: a device index, a format index, a stretch mode and an alpha value.
        /// The first two have the same type as the values that device and format lookups in this
        /// class return, so those results can be passed in directly. The bool result is marshalled
        /// from the COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x66)]
        public virtual extern bool PIPAddVideoDevice(short iVideoDeviceIndex, short iVideoFormatIndex, short iStretchMode, short iAlphaValue);
        /// <summary>
        /// PIPInitDisplayArea Method
        /// </summary>
        [DispId(0x62), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool PIPInitDisplayArea(short iwidth, short iheight);
        /// <summary>
        /// PIPStart Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x63)]
        public virtual extern bool PIPStart();
        /// <summary>
        /// PIPStop Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(100)]
        public virtual extern void PIPStop();
        /// <summary>
        /// Has no parameters and no return value, so this declaration gives no indication of
        /// whether the pause succeeded. Resume (DispId 0x52) is the matching member on this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4f)]
        public virtual extern void Pause();
        /// <summary>
        /// RefreshAudioInputPin Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x54)]
        public virtual extern bool RefreshAudioInputPin(short iAudioDeviceIndex);
        /// <summary>
        /// RefreshVideoDevice Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x59)]
        public virtual extern void RefreshVideoDevice(short iVideoDeviceIndex);
        /// <summary>
        /// Takes no arguments and returns nothing. UnRegisterMsg, under DispId 0x58, is the member
        /// with the matching name and the same void, parameterless signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x55)]
        public virtual extern void RegisterMsg();
        /// <summary>
        /// ReleasePictureBox Method
        /// </summary>
        [DispId(0x5f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ReleasePictureBox([MarshalAs(UnmanagedType.Interface)] StdPicture pic);
        /// <summary>
        /// Resume Method
        /// </summary>
        [DispId(0x52), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Resume();
        /// <summary>
        /// ResizeControl Method
        /// </summary>
        [DispId(0x53), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ResizeControl(short iwidth, short iheight);
        /// <summary>
        /// SampleBuffer2HBITMAP Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7e)]
        public virtual extern int SampleBuffer2HBITMAP();
        /// <summary>
        /// SampleBuffer2Picture Method
        /// </summary>
        [DispId(0x7b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StdPicture SampleBuffer2Picture();
        /// <summary>
        /// ScanTVChannels Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4d)]
        public virtual extern bool ScanTVChannels();
        /// <summary>
        /// ShowAudioCapturePropertyPage Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5c)]
        public virtual extern bool ShowAudioCapturePropertyPage(int hOwnerHandle);
        /// <summary>
        /// ShowCrossbarPropertyPage Method
        /// </summary>
        [DispId(0x5d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ShowCrossbarPropertyPage(int hOwnerHandle);
        /// <summary>
        /// Takes a managed bool that is marshalled into the COM call, and returns nothing. Turning
        /// the dual screen on and off both go through this single method, chosen by bShow.
        /// </summary>
        [DispId(0x60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowDualScreen(bool bShow);
        /// <summary>
        /// Switches full screen on or off through one bool parameter and returns nothing, the same
        /// shape as ShowDualScreen at DispId 0x60.
        /// </summary>
        [DispId(0x56), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowFullScreen(bool bFullScreen);
        /// <summary>
        /// ShowVideoCapturePropertyPage Method
        /// </summary>
        [DispId(90), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ShowVideoCapturePropertyPage(int hOwnerHandle);
        /// <summary>
        /// ShowVideoFormatPropertyPage Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5b)]
        public virtual extern bool ShowVideoFormatPropertyPage(int hOwnerHandle);
        /// <summary>
        /// Unlike the other start-type members here (PIPStart and SnapShot return bool), Start
        /// returns a short. What its values mean is decided by the COM object; the declaration only
        /// fixes its 16-bit width.
        /// </summary>
        [DispId(0x4a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short Start();
        /// <summary>
        /// The URL, user ID and password are each passed as a separate BSTR, and the result is a
        /// short like Start's. StopIPCamera (DispId 0x57) is the parameterless counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x5e)]
        public virtual extern short StartIPCamera([MarshalAs(UnmanagedType.BStr)] string strURL, [MarshalAs(UnmanagedType.BStr)] string strUserID, [MarshalAs(UnmanagedType.BStr)] string strPassword);
        /// <summary>
        /// Stop Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4b)]
        public virtual extern void Stop();
        /// <summary>
        /// Has no parameters and no return value, so a caller cannot learn from this call whether
        /// an IP camera was running.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x57)]
        public virtual extern void StopIPCamera();
        /// <summary>
        /// Passes strFileName to the COM object as a BSTR and returns its success flag as a bool.
        /// SnapShot2HBITMAP and SnapShot2Picture return the image as an int handle or a StdPicture
        /// instead of writing it to a file.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4c)]
        public virtual extern bool SnapShot([MarshalAs(UnmanagedType.BStr)] string strFileName);
        /// <summary>
        /// Adds a 16-bit iJPEGQuality argument to the file name that SnapShot takes. The valid
        /// range of the quality value is checked only by the COM object, not by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4e)]
        public virtual extern bool SnapShotJPEG([MarshalAs(UnmanagedType.BStr)] string strFileName, short iJPEGQuality);
        /// <summary>
        /// SnapShot2HBITMAP Method
        /// </summary>
        [DispId(0x51), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int SnapShot2HBITMAP();
        /// <summary>
        /// SnapShot2Picture Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x50)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StdPicture SnapShot2Picture();
        /// <summary>
        /// UnRegisterMsg Method
        /// </summary>
        [DispId(0x58), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void UnRegisterMsg();
        /// <summary>
        /// Unload Method
        /// </summary>
        [DispId(0x68), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Unload();
        /// <summary>
        /// All four arguments are shorts, so each coordinate or size must fit in -32768 to 32767.
        /// For example, a width of 40000 does not fit and cannot be passed without an explicit,
        /// truncating cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x7a)]
        public virtual extern void VirtualScreenCaptureArea(short iLeft, short iTop, short iwidth, short iheight);
        /// <summary>
        /// VirtualScreenVideoFormat Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x79)]
        public virtual extern void VirtualScreenVideoFormat(short iwidth, short iheight);
    }

    /// <summary>
    /// VideoCompressor Class
    /// </summary>
    [ClassInterface((short) 0), Guid("2D4001B8-FF82-40BC-9D44-6FE62719D870"), TypeLibType((short) 2)]
    [ComImport]
    public class VideoCompressorClass : IVideoCompressor, VideoCompressor
    {
        /// <summary>
        /// ShowPropertyPage Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool ShowPropertyPage();
    }

    /// <summary>
    /// VideoCompressors Class
    /// </summary>
    [TypeLibType((short) 2), Guid("36EFD2AC-43C5-497A-959D-24E1C1B42D10"), ClassInterface((short) 0)]
    [ComImport]
    public class VideoCompressorsClass : IVideoCompressors, VideoCompressors, IEnumerable
    {
        /// <summary>
        /// FindVideoCompressor Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern short FindVideoCompressor([MarshalAs(UnmanagedType.BStr)] string strName);
        /// <summary>
        /// FindVideoCompressorName Method
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindVideoCompressorName(short index);
        /// <summary>
        /// HasPropertyPage Method
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool HasPropertyPage(short iIndex);
        /// <summary>
        /// ShowPropertyPage Method
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ShowPropertyPage(short iIndex);
        /// <summary>
        /// GetEnumerator Method
        /// </summary>
        [DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// VideoFormats Class
    /// </summary>
    [Guid("D1BF552D-235F-487D-B886-BEA11B61149B"), TypeLibType((short) 2), ClassInterface((short) 0)]
    [ComImport]
    public class VideoFormatsClass : IVideoFormats, VideoFormats, IEnumerable
    {
        /// <summary>
        /// Maps a format string to a short index. FindVideoFormatWidth and FindVideoFormatHeight
        /// take that same short index but return int sizes, so indices stay 16-bit while pixel
        /// sizes use 32 bits.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short FindVideoFormat([MarshalAs(UnmanagedType.BStr)] string strVideoFormat);
        /// <summary>
        /// FindVideoFormatHeight Method
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int FindVideoFormatHeight(short index);
        /// <summary>
        /// FindVideoFormatWidth Method
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int FindVideoFormatWidth(short index);
        /// <summary>
        /// FindVideoFormatName Method
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindVideoFormatName(short index);
        /// <summary>
        /// GetEnumerator Method
        /// </summary>
        [DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// VideoInputs Class
    /// </summary>
    [TypeLibType((short) 2), ClassInterface((short) 0), Guid("A70FCE9D-3CAF-4BB1-81D1-122378FB2BAC")]
    [ComImport]
    public class VideoInputsClass : IVideoInputs, VideoInputs, IEnumerable
    {
        /// <summary>
        /// FindVideoInput Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern short FindVideoInput([MarshalAs(UnmanagedType.BStr)] string strVideoInput);
        /// <summary>
        /// FindVideoInputName Method
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern string FindVideoInputName(short index);
        /// <summary>
        /// GetEnumerator Method
        /// </summary>
        [DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// WMVProfiles Class
    /// </summary>
    [ClassInterface((short) 0), Guid("C074F5D8-D530-45CF-A1DE-B492D499967C"), TypeLibType((short) 2)]
    [ComImport]
    public class WMVProfilesClass : IWMVProfiles, WMVProfiles, IEnumerable
    {
        /// <summary>
        /// FindWMVProfile Method
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);
        /// <summary>
        /// FindWMVProfileDesc Method
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern string FindWMVProfileDesc(short index);
        /// <summary>
        /// FindWMVProfileName Method
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindWMVProfileName(short index);
        /// <summary>
        /// GetEnumerator Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
