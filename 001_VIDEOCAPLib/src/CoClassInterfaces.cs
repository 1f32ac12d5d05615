namespace VIDEOCAPLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces of the type library: each one stands for its coclass and carries the
    /// members of its default interface.
    /// </summary>
    [ComImport, Guid("2D0C4D8A-6E69-4B1E-9A58-6C0A51B0F0E1"), CoClass(typeof(VideoCapClass))]
    public interface VideoCap : _DVideoCap
    {
    }

    /// <summary>
    /// Event interface of VideoCap; the class declares no event members, so it stays empty.
    /// </summary>
    [ComVisible(false)]
    public interface _DVideoCapEvents_Event
    {
    }

    [ComImport, Guid("9E2F6C3B-1B44-4E39-8E0A-1E54E1E5E0A2"), CoClass(typeof(VideoCompressorClass))]
    public interface VideoCompressor : IVideoCompressor
    {
    }

    [ComImport, Guid("4C1A7B8D-2A4E-4D62-9A0C-7E1F3C5D2B03"), CoClass(typeof(VideoCompressorsClass))]
    public interface VideoCompressors : IVideoCompressors
    {
    }

    [ComImport, Guid("5D2B8C9E-3B5F-4E73-8B1D-8F204D6E3C04"), CoClass(typeof(VideoFormatsClass))]
    public interface VideoFormats : IVideoFormats
    {
    }

    [ComImport, Guid("6E3C9DAF-4C60-4F84-9C2E-90315E7F4D05"), CoClass(typeof(VideoInputsClass))]
    public interface VideoInputs : IVideoInputs
    {
    }

    [ComImport, Guid("7F4DAEB0-5D71-4095-AD3F-A14260805E06"), CoClass(typeof(WMVProfilesClass))]
    public interface WMVProfiles : IWMVProfiles
    {
    }

    [ComImport, Guid("805EBFC1-6E82-41A6-BE40-B25371916F07"), CoClass(typeof(DevicesClass))]
    public interface Devices : IDevices
    {
    }

    [ComImport, Guid("916FC0D2-7F93-42B7-8F51-C36482A27008"), CoClass(typeof(AudioDevicesClass))]
    public interface AudioDevices : IAudioDevices
    {
    }

    [ComImport, Guid("A270D1E3-80A4-43C8-9062-D47593B38109"), CoClass(typeof(AudioInputPinsClass))]
    public interface AudioInputPins : IAudioInputPins
    {
    }

    [ComImport, Guid("B381E2F4-91B5-44D9-A173-E586A4C4920A"), CoClass(typeof(TVChannelsClass))]
    public interface TVChannels : ITVChannels
    {
    }
}
