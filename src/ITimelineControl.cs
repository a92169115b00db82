/*
 * Declares the dual COM interface through which managed code drives the timeline control. It adds,
 * changes, reads and deletes clips, transitions and effects by track and index, asks for track
 * indexes and name lists, probes media files, plays, and saves projects and renders. An
 * early-bound call reaches each method through its vtable slot, and a late-bound call reaches it
 * through IDispatch by its DispId. Strings cross the boundary as BSTRs. Program reaches this
 * interface through TimelineControl and listens for the control's calls back on a separate event
 * interface.
 */
namespace TimelineAxLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsDual makes early-bound calls use vtable slots in declaration order. Inserting,
    /// removing or reordering members shifts every later slot, and calls then land on the wrong
    /// native method. TimelineControl carries the same Guid.
    /// </summary>
    [ComImport, Guid("B80E7B84-E03B-4716-A888-E76FC0B578BE"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITimelineControl
    {
        /// <summary>
        /// Clip times are in the same unit as the duration GetMediaInfo reports, since Program adds
        /// those durations to get them; Program passes 0 for mediaTime and 1 for volume.
        /// </summary>
        [DispId(2)] int AddAudioClip(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, float mediaTime, float volume);
        /// <summary>
        /// The colour is one packed uint here, while AddTextClip2 takes red, green and blue
        /// separately; Program passes 0xFFFFFF.
        /// </summary>
        [DispId(3)] int AddTextClip(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string text, float clipStartTime, float clipStopTime, int font, int x, int y, uint color);
        [DispId(7)] void DeleteClip(int trackIndex, int clipIndex);
        /// <summary>
        /// Results come back through ref parameters rather than a return value, so C# callers must
        /// initialise every argument before the call.
        /// </summary>
        [DispId(9)] void GetAudioClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] ref string fileName, ref float clipStartTime, ref float clipStopTime, ref float mediaTime, ref float volume);
        [DispId(10)] void GetTextClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] ref string text, ref float clipStartTime, ref float clipStopTime, ref int font, ref int x, ref int y, ref uint color);
        [DispId(11)] int AddTransition(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string name, float startTime, float stopTime, [MarshalAs(UnmanagedType.BStr)] string @params, int mediaTrackIndex, int reverseDirection);
        [DispId(13)] void DeleteTransition(int trackIndex, int transitionIndex);
        [DispId(14)] void GetTransition(int trackIndex, int transitionIndex, [MarshalAs(UnmanagedType.BStr)] ref string name, ref float startTime, ref float stopTime, [MarshalAs(UnmanagedType.BStr)] ref string @params, ref int mediaTrackIndex, ref int reverseDirection);
        [DispId(15)] int AddEffect(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string name, float startTime, float stopTime, [MarshalAs(UnmanagedType.BStr)] string @params);
        /// <summary>
        /// DispIds mix decimal and hex literals and skip values; only the numeric value counts, and
        /// each must equal the one the object answers to through IDispatch.
        /// </summary>
        [DispId(0x11)] void DeleteEffect(int trackIndex, int effectIndex);
        [DispId(0x12)] void GetEffect(int trackIndex, int effectIndex, [MarshalAs(UnmanagedType.BStr)] ref string name, ref float startTime, ref float stopTime, [MarshalAs(UnmanagedType.BStr)] ref string @params);
        [DispId(0x13)] int GetTrackCount();
        [DispId(20)] int GetClipCount(int trackIndex);
        /// <summary>
        /// Unlike GetTrackCount and GetClipCount, the transition and effect counts come back
        /// through a ref argument, not the return value.
        /// </summary>
        [DispId(0x15)] void GetTransitionCount(int trackIndex, ref int transitionCount);
        [DispId(0x16)] void GetEffectCount(int trackIndex, ref int effectCount);
        [DispId(0x18)] void SetPreviewWnd(int hwnd);
        [DispId(0x19)] void Play();
        /// <summary>
        /// Pause and Stop carry DispIds far outside the range of the others; copy them exactly if
        /// they are ever edited.
        /// </summary>
        [DispId(0x60020011)] void Pause();
        [DispId(0x60020012)] void Stop();
        [DispId(0x1a)] void Clear();
        [DispId(0x1f)] void SetTrackVisible(int trackIndex, int visibility);
        [DispId(0x24)] void SetScale(float scale);
        [DispId(0x25)] float GetScale();
        /// <summary>
        /// Track indexes are asked of the control rather than written as constants, as Program does
        /// for every track it uses.
        /// </summary>
        [DispId(40)] int GetVideo1TrackIndex();
        [DispId(0x29)] int GetImageTrackIndex();
        [DispId(0x2a)] int GetTextTrackIndex();
        [DispId(0x2b)] int GetTransitionTrackIndex();
        [DispId(0x2c)] int GetEffectTrackIndex();
        [DispId(0x2d)] int GetAudio1TrackIndex();
        [DispId(0x2e)] int GetAudio2TrackIndex();
        /// <summary>
        /// Program feeds the name returned for index 0 straight into AddTransition.
        /// </summary>
        [DispId(50)] [return: MarshalAs(UnmanagedType.BStr)] string GetDESTransition(int index);
        [DispId(0x33)] [return: MarshalAs(UnmanagedType.BStr)] string GetDESEffect(int index);
        [DispId(0x34)] int GetVideo2TrackIndex();
        [DispId(0x36)] [return: MarshalAs(UnmanagedType.BStr)] string GetAudioEncoder(int index);
        [DispId(0x55)] float GetMediaDuration([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        /// <summary>
        /// All thirteen results are out parameters, so callers need not initialise them and can
        /// discard the ones they don't need, as Program does.
        /// </summary>
        [DispId(0x56)] void GetMediaInfo([MarshalAs(UnmanagedType.BStr)] string strMediaFile, out float iDuration, out int iWidth, out int iHeight, out float iFrameRate, out int iVideoBitRate, out int iAudioBitRate, out int iAudioSampleRate, out int iAudioChannels, out int iVideoStreamCount, out int iAudioStreamCount, [MarshalAs(UnmanagedType.BStr)] out string strMediaContainer, [MarshalAs(UnmanagedType.BStr)] out string strVideoStreamFormat, [MarshalAs(UnmanagedType.BStr)] out string strAudioStreamFormat);
        [DispId(0x57)] int ChangeVideoClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, float mediaTime);
        [DispId(0x58)] int ChangeAudioClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, float mediaTime, float volume);
        [DispId(0x59)] int ChangeTextClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string text, float clipStartTime, float clipStopTime, int font, int x, int y, uint color);
        [DispId(90)] int ChangeTransition(int trackIndex, int transitionIndex, [MarshalAs(UnmanagedType.BStr)] string name, float startTime, float stopTime, [MarshalAs(UnmanagedType.BStr)] string @params, int mediaTrackIndex, int reverseDirection);
        [DispId(0x5b)] int ChangeEffect(int trackIndex, int effectIndex, [MarshalAs(UnmanagedType.BStr)] string name, float startTime, float stopTime, [MarshalAs(UnmanagedType.BStr)] string @params);
        [DispId(0x5c)] int ChangeImageClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime);
        /// <summary>
        /// LoadProject, SaveProject and Save return an int, which Program only prints. Program uses
        /// SaveProject for the .project file and Save for the render output.
        /// </summary>
        [DispId(0x5d)] int LoadProject([MarshalAs(UnmanagedType.BStr)] string fileName);
        [DispId(0x5e)] int SaveProject([MarshalAs(UnmanagedType.BStr)] string fileName);
        [DispId(0x68)] int Save([MarshalAs(UnmanagedType.BStr)] string fileName);
        [DispId(0x69)] void ChangeTrackImage(int index, [MarshalAs(UnmanagedType.BStr)] string strImage);
        [DispId(0x6a)] void StopConversion();
        [DispId(0x6b)] [return: MarshalAs(UnmanagedType.BStr)] string GetWMVProfile(int index);
        [DispId(0x6d)] [return: MarshalAs(UnmanagedType.BStr)] string GetVideoEncoder(int index);
        [DispId(110)] void SetVideoTrackResolution(int iWidth, int iHeight);
        /// <summary>
        /// Same as AddTextClip, but the colour is given as three separate ints.
        /// </summary>
        [DispId(0x71)] int AddTextClip2(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string text, float clipStartTime, float clipStopTime, int font, int x, int y, int red, int green, int blue);
        [DispId(0x72)] int ChangeTextClip2(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] string text, float clipStartTime, float clipStopTime, int font, int x, int y, int red, int green, int blue);
        /// <summary>
        /// Uses out parameters where GetTextClip uses ref, so arguments need no initial values.
        /// </summary>
        [DispId(0x73)] void GetTextClip2(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] out string text, out float clipStartTime, out float clipStopTime, out int font, out int x, out int y, out int red, out int green, out int blue);
        [DispId(0x76)] void SetVideoTrackFrameRate(float iFrameRate);
        [DispId(0x79)] int DecoderGetCurrentFiltersCount();
        [DispId(0x7a)] [return: MarshalAs(UnmanagedType.BStr)] string DecoderGetCurrentFilterName(int index);
        [DispId(0x7b)] void DecoderFilterAddToList([MarshalAs(UnmanagedType.BStr)] string strFilterName);
        [DispId(0x7c)] void DecoderFilterClearList();
        /// <summary>
        /// ComAliasName only records that the uint is an OLE_COLOR; it does not change how the
        /// value is marshalled.
        /// </summary>
        [DispId(0x7f)] void SetThemeBg(int iType, [ComAliasName("stdole.OLE_COLOR")] uint color);
        [DispId(0x80)] void SetThemeFg(int iType, [ComAliasName("stdole.OLE_COLOR")] uint color);
        [DispId(0x81)] void SetThemeBorder(int iType, [ComAliasName("stdole.OLE_COLOR")] uint color);
        [DispId(0x83)] void ChangeAudioClipImage([MarshalAs(UnmanagedType.BStr)] string strImage);
        [DispId(0x84)] float GetTimelineDuration();
        /// <summary>
        /// The position is an int, while clip times elsewhere are floats.
        /// </summary>
        [DispId(0x85)] void Seek(int iPos);
        [DispId(0x86)] int GetMediaWidth([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        [DispId(0x87)] int GetMediaHeight([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        /// <summary>
        /// The video stream count comes back through ref, while GetMediaAudioStreamCount returns
        /// its count.
        /// </summary>
        [DispId(0x88)] void GetMediaVideoStreamCount([MarshalAs(UnmanagedType.BStr)] string strMediaFile, ref int iCount);
        [DispId(0x89)] int GetMediaAudioStreamCount([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        [DispId(0x8a)] [return: MarshalAs(UnmanagedType.BStr)] string GetMediaContainer([MarshalAs(UnmanagedType.BStr)] string strMediaFile);
        [DispId(0x8d)] short MP4DetectGPU();
        /// <summary>
        /// stretchMode is an int; Program passes 0 and a mediaTime of 0.
        /// </summary>
        [DispId(0x8e)] int AddVideoClip(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, float mediaTime, int stretchMode);
        [DispId(0x8f)] int AddImageClip(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, float clipStartTime, float clipStopTime, int stretchMode);
        [DispId(0x90)] void GetVideoClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] ref string fileName, ref float clipStartTime, ref float clipStopTime, ref float mediaTime, ref int stretchMode);
        [DispId(0x91)] void GetImageClip(int trackIndex, int clipIndex, [MarshalAs(UnmanagedType.BStr)] ref string fileName, ref float clipStartTime, ref float clipStopTime, ref int stretchMode);
        [DispId(0x92)] void SetPreviewWndSize(int iPercent);
        [DispId(0x94)] void SetTextClipQuality(int iWidth, int iHeight);
        /// <summary>
        /// Unlike AddImageClip, the clip start and stop times come last, after the background and
        /// placement arguments.
        /// </summary>
        [DispId(150)] int AddImageClip2(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, int BgImageWidth, int BgImageHeight, [ComAliasName("stdole.OLE_COLOR")] uint BgColor, int iLeftImage, int iTopImage, int iWidthImage, int iHeightImage, float clipStartTime, float clipStopTime);
        [DispId(0x97)] void SetPicinPicParam(int iOffsetX, int iOffsetY, int iWidth, int iHeight);
        /// <summary>
        /// Same shape as AddImageClip2, with TranColor in place of BgColor.
        /// </summary>
        [DispId(0x98)] int AddImageClipTransparent(int trackIndex, [MarshalAs(UnmanagedType.BStr)] string fileName, int BgImageWidth, int BgImageHeight, [ComAliasName("stdole.OLE_COLOR")] uint TranColor, int iLeftImage, int iTopImage, int iWidthImage, int iHeightImage, float clipStartTime, float clipStopTime);
    }
}
