/*
 * Declares the managed view of an ActiveX video-capture control's automation interface. _DVideoCap
 * holds the methods a host calls, such as starting and stopping capture, taking snapshots,
 * enumerating devices and formats, picture-in-picture and IP-camera input. _DVideoCapEvents lists
 * the callbacks the control raises back to its host. The delegates at the end copy each event's
 * parameter list so .NET handlers can be typed to them. Every member is reached through IDispatch
 * by its DispId, so each DispId and interface Guid must stay matched to the control's type
 * library.
 */
namespace VIDEOCAPLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is InterfaceIsIDispatch, each call goes through IDispatch::Invoke with
    /// the member's DispId, not through a vtable slot. Reordering members therefore changes
    /// nothing, but editing a DispId sends the call to a different control method. FHidden hides
    /// the interface from type browsers, and FDispatchable marks it as IDispatch-based.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("43510FCA-3010-43D1-9952-B8B712B9869C"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DVideoCap
    {
        /// <summary>
        /// The DispIds run without gaps from 0x4a to 0x7e in this interface, and the decimal ones
        /// fit that run: 80 = 0x50, 90 = 0x5a, 100 = 0x64, 110 = 0x6e, 120 = 0x78. Start returns a
        /// short status whose values are defined by the control, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x4a)]
        short Start();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x4b)]
        void Stop();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x4c)]
        bool SnapShot([MarshalAs(UnmanagedType.BStr)] string strFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x4d)]
        bool ScanTVChannels();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x4e)]
        bool SnapShotJPEG([MarshalAs(UnmanagedType.BStr)] string strFileName, short iJPEGQuality);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x4f)]
        void Pause();
        /// <summary>
        /// The return value is marshalled as a COM interface pointer and exposed through the stdole
        /// StdPicture type, so the caller gets a runtime-callable wrapper around the control's
        /// picture object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(80)]
        stdole.StdPicture SnapShot2Picture();
        /// <summary>
        /// The bitmap handle comes back as a 32-bit int, matching the int taken by
        /// DeleteImageHandle at DispId 0x7c.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x51)]
        int SnapShot2HBITMAP();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x52)]
        void Resume();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x53)]
        void ResizeControl(short iwidth, short iheight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x54)]
        bool RefreshAudioInputPin(short iAudioDeviceIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x55)]
        void RegisterMsg();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x56)]
        void ShowFullScreen(bool bFullScreen);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x57)]
        void StopIPCamera();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x58)]
        void UnRegisterMsg();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x59)]
        void RefreshVideoDevice(short iVideoDeviceIndex);
        /// <summary>
        /// Each property-page method takes the owner window handle as an int and returns a bool
        /// from the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(90)]
        bool ShowVideoCapturePropertyPage(int hOwnerHandle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x5b)]
        bool ShowVideoFormatPropertyPage(int hOwnerHandle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x5c)]
        bool ShowAudioCapturePropertyPage(int hOwnerHandle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x5d)]
        bool ShowCrossbarPropertyPage(int hOwnerHandle);
        /// <summary>
        /// All three strings are marshalled as BSTRs. The short result is a status from the
        /// control, like the result of Start.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x5e)]
        short StartIPCamera([MarshalAs(UnmanagedType.BStr)] string strURL, [MarshalAs(UnmanagedType.BStr)] string strUserID, [MarshalAs(UnmanagedType.BStr)] string strPassword);
        /// <summary>
        /// Takes a StdPicture as an interface pointer, the same type returned by SnapShot2Picture
        /// and SampleBuffer2Picture.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x5f)]
        void ReleasePictureBox([MarshalAs(UnmanagedType.Interface)] stdole.StdPicture pic);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x60)]
        void ShowDualScreen(bool bShow);
        /// <summary>
        /// The result is marshalled as a VARIANT and arrives as object. Width and height are passed
        /// by reference, so the control can write values back into the caller's variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x61)]
        object GetSampleBufferRGB(ref int iwidth, ref int iheight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x62)]
        bool PIPInitDisplayArea(short iwidth, short iheight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x63)]
        bool PIPStart();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(100)]
        void PIPStop();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x65)]
        bool PIPAddImage([MarshalAs(UnmanagedType.BStr)] string strImageFile, short iStretchMode, short iAlphaValue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x66)]
        bool PIPAddVideoDevice(short iVideoDeviceIndex, short iVideoFormatIndex, short iStretchMode, short iAlphaValue);
        /// <summary>
        /// Start and stop times are doubles, while the offset and size are ints. Those ints are
        /// wider than the shorts used for sizes elsewhere in the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x67)]
        void PIPAddPIPEffect(double iStartTime, double iStopTime, int iOffsetX, int iOffsetY, int iwidth, int iheight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x68)]
        void Unload();
        /// <summary>
        /// Device, audio-device, format and compressor lookups each come as a count method plus a
        /// name method. The name method takes a short index and returns a BSTR marshalled to
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x69)]
        short GetDeviceCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6a)]
        string GetDeviceName(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x6b)]
        short GetAudioDeviceCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6c)]
        string GetAudioDeviceName(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x6d)]
        short GetVideoFormatCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(110)]
        string GetVideoFormatName(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x6f)]
        short GetVideoCompressorCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x70)]
        string GetVideoCompressorName(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x71)]
        short GetAudioCompressorCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x72)]
        string GetAudioCompressorName(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x73)]
        short GetVideoInputCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x74)]
        short GetAudioInputPinCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x75)]
        string GetAudioInputPinName(short iIndex);
        /// <summary>
        /// GetVideoInputName (0x77) sits between GetWMVProfileCount (0x76) and GetWMVProfileName
        /// (120 = 0x78). Declaration order does not matter for dispatch, because only the DispId
        /// selects the method.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x76)]
        short GetWMVProfileCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x77)]
        string GetVideoInputName(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(120)]
        string GetWMVProfileName(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x79)]
        void VirtualScreenVideoFormat(short iwidth, short iheight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x7a)]
        void VirtualScreenCaptureArea(short iLeft, short iTop, short iwidth, short iheight);
        /// <summary>
        /// Like SnapShot2Picture, this returns a StdPicture marshalled as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7b)]
        stdole.StdPicture SampleBuffer2Picture();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x7c)]
        void DeleteImageHandle(int iBitmapHandle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x7d)]
        void DeleteSampleBufferPicture();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x7e)]
        int SampleBuffer2HBITMAP();
        /// <summary>
        /// -552 is the standard OLE DISPID_ABOUTBOX, which ActiveX controls use for their About
        /// dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
    }

    /// <summary>
    /// Lists the events the control raises, each identified by DispId on an IDispatch-based source
    /// interface. Negative DispIds are the standard OLE stock events, and positive ones (1 to 7)
    /// are the control's own.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("B8444C01-539F-4776-B092-F593B7AE8CC2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DVideoCapEvents
    {
        /// <summary>
        /// -600 is the stock DISPID_CLICK. DblClick (-601), KeyDown (-602), KeyUp (-604) and
        /// MouseMove (-606) use the other stock event ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-600)]
        void Click();
        /// <summary>
        /// The OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases record in the type library that x and y
        /// are pixel coordinates. They are marshalled as plain ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-606)]
        void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-601)]
        void DblClick();
        /// <summary>
        /// Carries two int counters from the control, a frame count and a dropped-frame count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Capturing(int lFrame, int lDropFrame);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DeviceChange();
        /// <summary>
        /// pBuffer is a by-reference int, so the handler receives a reference to a single int
        /// together with a separate buffer length. The width and height are shorts, and the sample
        /// time is a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void SampleBuffer(short iwidth, short iheight, double iSampleTime, ref int pBuffer, int iBufferLen);
        /// <summary>
        /// KeyCode is passed by reference, so a handler can overwrite it and the new value returns
        /// to the control. KeyUp follows the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-602)]
        void KeyDown(ref short KeyCode, short Shift);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-604)]
        void KeyUp(ref short KeyCode, short Shift);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void CustomVideoFormatError();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void FullScreenKeyDown(short iChar, short iFlags);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void FullScreenKeyUp(short iChar, short iFlags);
        /// <summary>
        /// Has the same dimensions, time and length as SampleBuffer, but without the buffer
        /// reference. No pixel data travels through this event's arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void SampleBuffer2(short iwidth, short iheight, double iSampleTime, int iBufferLen);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM type export. Each of the twelve delegates
    /// has exactly the parameter list of one _DVideoCapEvents method, so a handler can receive the
    /// event's arguments unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVideoCapEvents_CapturingEventHandler(int lFrame, int lDropFrame);

    [ComVisible(false)]
    public delegate void _DVideoCapEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _DVideoCapEvents_CustomVideoFormatErrorEventHandler();

    [ComVisible(false)]
    public delegate void _DVideoCapEvents_DblClickEventHandler();

    [ComVisible(false)]
    public delegate void _DVideoCapEvents_DeviceChangeEventHandler();

    [ComVisible(false)]
    public delegate void _DVideoCapEvents_FullScreenKeyDownEventHandler(short iChar, short iFlags);

    [ComVisible(false)]
    public delegate void _DVideoCapEvents_FullScreenKeyUpEventHandler(short iChar, short iFlags);

    /// <summary>
    /// Keeps the ref on KeyCode, so a change made in a handler flows back the same way it does
    /// through the event interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVideoCapEvents_KeyDownEventHandler(ref short KeyCode, short Shift);

    [ComVisible(false)]
    public delegate void _DVideoCapEvents_KeyUpEventHandler(ref short KeyCode, short Shift);

    /// <summary>
    /// Repeats the pixel-coordinate aliases from the MouseMove event so the two signatures stay
    /// identical.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVideoCapEvents_MouseMoveEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

    [ComVisible(false)]
    public delegate void _DVideoCapEvents_SampleBuffer2EventHandler(short iwidth, short iheight, double iSampleTime, int iBufferLen);

    /// <summary>
    /// Keeps pBuffer as ref int to match the SampleBuffer event, so handlers see the same
    /// by-reference value.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVideoCapEvents_SampleBufferEventHandler(short iwidth, short iheight, double iSampleTime, ref int pBuffer, int iBufferLen);
}
