/*
 * Declares a managed proxy for a COM ActiveX control so that .NET code can call it like an
 * ordinary class. Constructing the class makes the runtime activate the COM class registered under
 * its Guid. Every method has no managed body, and each call is forwarded to that COM object.
 * Strings are converted to and from BSTR on the way, and ref and out arguments are copied back
 * when the call returns. The six events at the end are wired by the runtime to the control's
 * outgoing dispatch interface, so handlers added here run when the control fires the matching
 * DispIds.
 */
namespace TimelineAxLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport tells the runtime that this class has no managed implementation. `new
    /// TimelineControlClass()` creates the COM object registered under this Guid, and it throws a
    /// COMException if that class is not registered. ClassInterfaceType.None stops an extra class
    /// interface from being generated, and the type library flags mark the class as creatable and
    /// as a control. ComSourceInterfaces takes a null-separated list of source interface names,
    /// here a single one, and the runtime uses it to hook up the events declared at the bottom.
    /// </summary>
    [ComImport, Guid("C673E61E-B31A-48DA-97E4-6D211DC0117F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComSourceInterfaces("TimelineAxLib._ITimelineControlEvents\0\0")]
    public class TimelineControlClass : ITimelineControl, TimelineControl, _ITimelineControlEvents_Event
    {
        /// <summary>
        /// DispId is the dispatch identifier the control uses for this member, and it has to agree
        /// with the control's own type library. Because the method does not use PreserveSig, a
        /// failing HRESULT from the control is thrown as a COMException rather than returned. The
        /// int result is whatever the control produces. The file name goes across as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern int AddAudioClip(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, float mediaTime, float volume);
        /// <summary>
        /// Colour is passed as a single uint here, while AddTextClip2 takes the same colour as
        /// separate red, green and blue ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern int AddTextClip(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string text, float clipStartTime, float clipStopTime, int font, int x, int y, uint color);
        /// <summary>
        /// Both indices pass by value and nothing is returned, so an error from the control reaches
        /// the caller only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void DeleteClip(int trackIndex, int clipIndex);
        /// <summary>
        /// Results come back through ref parameters, so each variable must be assigned before the
        /// call, and the runtime writes the control's values back into them on return. Example:
        /// `string f = null; float a = 0, b = 0, m = 0, v = 0; GetAudioClip(0, 0, ref f, ref a, ref
        /// b, ref m, ref v);` after which f and the four floats hold what the control wrote.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void GetAudioClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] ref string fileName, ref float clipStartTime, ref float clipStopTime, ref float mediaTime, ref float volume);
        /// <summary>
        /// This follows the same ref read-back as GetAudioClip, with colour returned as one uint,
        /// whereas GetTextClip2 uses out parameters and three ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void GetTextClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] ref string text, ref float clipStartTime, ref float clipStopTime, ref int font, ref int x, ref int y, ref uint color);
        /// <summary>
        /// The @ prefix lets the C# keyword params be used as a parameter name; to COM it is simply
        /// the second string argument. Both strings cross as BSTRs, and the rest pass by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern int AddTransition(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string name, float startTime, float stopTime, [MarshalAs(UnmanagedType.BStr)] string @params, int mediaTrackIndex, int reverseDirection);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void DeleteTransition(int trackIndex, int transitionIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void GetTransition(int trackIndex, int transitionIndex, [MarshalAs(UnmanagedType.BStr)] ref string name, ref float startTime, ref float stopTime, [MarshalAs(UnmanagedType.BStr)] ref string @params, ref int mediaTrackIndex, ref int reverseDirection);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern int AddEffect(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string name, float startTime, float stopTime, [MarshalAs(UnmanagedType.BStr)] string @params);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern void DeleteEffect(int trackIndex, int effectIndex);
        /// <summary>
        /// The ref pattern matches GetTransition minus its two int fields, so all six arguments
        /// after the indices must be initialised before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        public virtual extern void GetEffect(int trackIndex, int effectIndex, [MarshalAs(UnmanagedType.BStr)] ref string name, ref float startTime, ref float stopTime, [MarshalAs(UnmanagedType.BStr)] ref string @params);
        /// <summary>
        /// This count arrives as the return value, whereas GetTransitionCount and GetEffectCount
        /// below hand theirs back through a ref argument, so callers read the two styles
        /// differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        public virtual extern int GetTrackCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern int GetClipCount(int trackIndex);
        /// <summary>
        /// The count arrives only through the ref argument, since the method returns void: `int n =
        /// 0; GetTransitionCount(track, ref n);` then read n.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern void GetTransitionCount(int trackIndex, ref int transitionCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        public virtual extern void GetEffectCount(int trackIndex, ref int effectCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        public virtual extern void SetPreviewWnd(int hwnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        public virtual extern void Play();
        /// <summary>
        /// Pause and Stop carry DispIds far from the small values around them. They are the
        /// control's own numbers and must be kept exactly as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        public virtual extern void Pause();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020012)]
        public virtual extern void Stop();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        public virtual extern void SetTrackVisible(int trackIndex, int visibility);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        public virtual extern void SetScale(float scale);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25)]
        public virtual extern float GetScale();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        public virtual extern int GetVideo1TrackIndex();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        public virtual extern int GetImageTrackIndex();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
        public virtual extern int GetTextTrackIndex();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2b)]
        public virtual extern int GetTransitionTrackIndex();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2c)]
        public virtual extern int GetEffectTrackIndex();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d)]
        public virtual extern int GetAudio1TrackIndex();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        public virtual extern int GetAudio2TrackIndex();
        /// <summary>
        /// The return attribute converts the BSTR the control hands back into a managed string, and
        /// the marshaler frees the BSTR after copying. The control decides which index values are
        /// valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDESTransition(int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x33)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDESEffect(int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x34)]
        public virtual extern int GetVideo2TrackIndex();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioEncoder(int index);
        /// <summary>
        /// The path goes over as a BSTR, and the duration comes back directly as the float return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x55)]
        public virtual extern float GetMediaDuration([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        /// <summary>
        /// All thirteen results are out parameters, so callers need not initialise them, and the
        /// runtime assigns each one from the control's values on return. The three trailing strings
        /// arrive as BSTRs converted to managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x56)]
        public virtual extern void GetMediaInfo([MarshalAs(UnmanagedType.BStr)] string strMediaFile, out float iDuration, out int iWidth, out int iHeight, out float iFrameRate, out int iVideoBitRate, out int iAudioBitRate, out int iAudioSampleRate, out int iAudioChannels, out int iVideoStreamCount, out int iAudioStreamCount, [MarshalAs(UnmanagedType.BStr)] out string strMediaContainer, [MarshalAs(UnmanagedType.BStr)] out string strVideoStreamFormat, [MarshalAs(UnmanagedType.BStr)] out string strAudioStreamFormat);
        /// <summary>
        /// Change methods take a track index and an item index followed by the value arguments.
        /// Unlike AddVideoClip, this one carries no stretchMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x57)]
        public virtual extern int ChangeVideoClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, float mediaTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x58)]
        public virtual extern int ChangeAudioClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, float mediaTime, float volume);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x59)]
        public virtual extern int ChangeTextClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string text, float clipStartTime, float clipStopTime, int font, int x, int y, uint color);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(90)]
        public virtual extern int ChangeTransition(int trackIndex, int transitionIndex, [MarshalAs(UnmanagedType.BStr)] string name, float startTime, float stopTime, [MarshalAs(UnmanagedType.BStr)] string @params, int mediaTrackIndex, int reverseDirection);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5b)]
        public virtual extern int ChangeEffect(int trackIndex, int effectIndex, [MarshalAs(UnmanagedType.BStr)] string name, float startTime, float stopTime, [MarshalAs(UnmanagedType.BStr)] string @params);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5c)]
        public virtual extern int ChangeImageClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime);
        /// <summary>
        /// LoadProject, SaveProject and Save each take one BSTR path and return an int whose
        /// meaning the control defines.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5d)]
        public virtual extern int LoadProject([MarshalAs(UnmanagedType.BStr)] string fileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5e)]
        public virtual extern int SaveProject([MarshalAs(UnmanagedType.BStr)] string fileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)]
        public virtual extern int Save([MarshalAs(UnmanagedType.BStr)] string fileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x69)]
        public virtual extern void ChangeTrackImage(int index, [MarshalAs(UnmanagedType.BStr)] string strImage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a)]
        public virtual extern void StopConversion();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWMVProfile(int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVideoEncoder(int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(110)]
        public virtual extern void SetVideoTrackResolution(int iWidth, int iHeight);
        /// <summary>
        /// Colour is given as three ints instead of the single uint AddTextClip uses. The runtime
        /// passes them unchanged, so any range checking is left to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x71)]
        public virtual extern int AddTextClip2(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string text, float clipStartTime, float clipStopTime, int font, int x, int y, int red, int green, int blue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x72)]
        public virtual extern int ChangeTextClip2(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string text, float clipStartTime, float clipStopTime, int font, int x, int y, int red, int green, int blue);
        /// <summary>
        /// Unlike GetTextClip, these are out parameters, so uninitialised variables are accepted,
        /// for example `GetTextClip2(0, 0, out string t, out float s, out float e, out int f, out
        /// int x, out int y, out int r, out int g, out int b)`.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x73)]
        public virtual extern void GetTextClip2(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] out string text, out float clipStartTime, out float clipStopTime, out int font, out int x, out int y, out int red, out int green, out int blue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x76)]
        public virtual extern void SetVideoTrackFrameRate(float iFrameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x79)]
        public virtual extern int DecoderGetCurrentFiltersCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DecoderGetCurrentFilterName(int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7b)]
        public virtual extern void DecoderFilterAddToList([MarshalAs(UnmanagedType.BStr)] string strFilterName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7c)]
        public virtual extern void DecoderFilterClearList();
        /// <summary>
        /// ComAliasName marks the uint as the stdole OLE_COLOR type, so the value crosses to the
        /// control as a 32-bit colour with no conversion. The two setters that follow use the same
        /// alias.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7f)]
        public virtual extern void SetThemeBg(int iType, [ComAliasName("stdole.OLE_COLOR")] uint color);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x80)]
        public virtual extern void SetThemeFg(int iType, [ComAliasName("stdole.OLE_COLOR")] uint color);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x81)]
        public virtual extern void SetThemeBorder(int iType, [ComAliasName("stdole.OLE_COLOR")] uint color);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x83)]
        public virtual extern void ChangeAudioClipImage([MarshalAs(UnmanagedType.BStr)] string strImage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x84)]
        public virtual extern float GetTimelineDuration();
        /// <summary>
        /// The position passes as an int, while GetTimelineDuration returns a float, so a caller
        /// moving between the two must cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x85)]
        public virtual extern void Seek(int iPos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x86)]
        public virtual extern int GetMediaWidth([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x87)]
        public virtual extern int GetMediaHeight([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        /// <summary>
        /// This one writes the video stream count into a ref argument, while
        /// GetMediaAudioStreamCount below returns its count directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x88)]
        public virtual extern void GetMediaVideoStreamCount([MarshalAs(UnmanagedType.BStr)] string strMediaFile, ref int iCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x89)]
        public virtual extern int GetMediaAudioStreamCount([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMediaContainer([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8d)]
        public virtual extern short MP4DetectGPU();
        /// <summary>
        /// stretchMode is a plain int; the control decides which values it accepts. The int result
        /// is also produced by the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8e)]
        public virtual extern int AddVideoClip(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, float mediaTime, int stretchMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8f)]
        public virtual extern int AddImageClip(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, int stretchMode);
        /// <summary>
        /// This uses the same ref read-back as GetAudioClip, with an int stretchMode in place of
        /// the float volume.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x90)]
        public virtual extern void GetVideoClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] ref string fileName, ref float clipStartTime, ref float clipStopTime, ref float mediaTime, ref int stretchMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x91)]
        public virtual extern void GetImageClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] ref string fileName, ref float clipStartTime, ref float clipStopTime, ref int stretchMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x92)]
        public virtual extern void SetPreviewWndSize(int iPercent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x94)]
        public virtual extern void SetTextClipQuality(int iWidth, int iHeight);
        /// <summary>
        /// It takes eleven arguments, all by value except the path, which goes as a BSTR. BgColor
        /// uses the OLE_COLOR alias like the theme setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(150)]
        public virtual extern int AddImageClip2(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, int BgImageWidth, int BgImageHeight, [ComAliasName("stdole.OLE_COLOR")] uint BgColor, int iLeftImage, int iTopImage, int iWidthImage, int iHeightImage, float clipStartTime, float clipStopTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x97)]
        public virtual extern void SetPicinPicParam(int iOffsetX, int iOffsetY, int iWidth, int iHeight);
        /// <summary>
        /// The argument layout is the same as AddImageClip2, with TranColor in the position BgColor
        /// holds there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x98)]
        public virtual extern int AddImageClipTransparent(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, int BgImageWidth, int BgImageHeight, [ComAliasName("stdole.OLE_COLOR")] uint TranColor, int iLeftImage, int iTopImage, int iWidthImage, int iHeightImage, float clipStartTime, float clipStopTime);
        /// <summary>
        /// Adding a handler makes the runtime create a sink for _ITimelineControlEvents and connect
        /// it to the control. The handler is then invoked with the two ints the control passes when
        /// it fires DispId 2 on that interface.
        /// </summary>
        public virtual extern event _ITimelineControlEvents_OnClickClipEventHandler OnClickClip;
        public virtual extern event _ITimelineControlEvents_OnUpdateEventHandler OnUpdate;
        /// <summary>
        /// The delegate receives the single int the control passes when it fires DispId 8.
        /// </summary>
        public virtual extern event _ITimelineControlEvents_OnPlayingEventHandler OnPlaying;
        public virtual extern event _ITimelineControlEvents_OnPlayingCompletedEventHandler OnPlayingCompleted;
        /// <summary>
        /// The delegate receives the single int the control passes when it fires DispId 10.
        /// </summary>
        public virtual extern event _ITimelineControlEvents_OnConvertProgressEventHandler OnConvertProgress;
        public virtual extern event _ITimelineControlEvents_OnConvertCompletedEventHandler OnConvertCompleted;
    }
}
