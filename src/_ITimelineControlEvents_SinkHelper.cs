/*
 * Receives the control's event calls as a COM sink and forwards each call to the delegate stored
 * for it. The provider sets only one delegate per sink, so the other five calls find null and are
 * dropped.
 */
namespace TimelineAxLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented _ITimelineControlEvents to COM, so the
    /// control calls these methods through that interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ITimelineControlEvents_SinkHelper : _ITimelineControlEvents
    {
        public int m_dwCookie;
        public _ITimelineControlEvents_OnClickClipEventHandler m_OnClickClipDelegate;
        public _ITimelineControlEvents_OnUpdateEventHandler m_OnUpdateDelegate;
        public _ITimelineControlEvents_OnPlayingEventHandler m_OnPlayingDelegate;
        public _ITimelineControlEvents_OnPlayingCompletedEventHandler m_OnPlayingCompletedDelegate;
        public _ITimelineControlEvents_OnConvertProgressEventHandler m_OnConvertProgressDelegate;
        public _ITimelineControlEvents_OnConvertCompletedEventHandler m_OnConvertCompletedDelegate;

        public void OnClickClip(int trackIndex, int clipIndex) { m_OnClickClipDelegate?.Invoke(trackIndex, clipIndex); }
        public void OnUpdate() { m_OnUpdateDelegate?.Invoke(); }
        public void OnPlaying(int currentPosition) { m_OnPlayingDelegate?.Invoke(currentPosition); }
        public void OnPlayingCompleted() { m_OnPlayingCompletedDelegate?.Invoke(); }
        public void OnConvertProgress(int progress) { m_OnConvertProgressDelegate?.Invoke(progress); }
        public void OnConvertCompleted() { m_OnConvertCompletedDelegate?.Invoke(); }
    }
}
