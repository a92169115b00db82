/*
 * Declares the control's six events as .NET events. ComEventInterface ties them to the source
 * interface _ITimelineControlEvents and to the provider class that turns subscriptions into
 * connection-point advisories.
 */
namespace TimelineAxLib
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(_ITimelineControlEvents), typeof(_ITimelineControlEvents_EventProvider)), ComVisible(false)]
    public interface _ITimelineControlEvents_Event
    {
        event _ITimelineControlEvents_OnClickClipEventHandler OnClickClip;
        event _ITimelineControlEvents_OnUpdateEventHandler OnUpdate;
        event _ITimelineControlEvents_OnPlayingEventHandler OnPlaying;
        event _ITimelineControlEvents_OnPlayingCompletedEventHandler OnPlayingCompleted;
        event _ITimelineControlEvents_OnConvertProgressEventHandler OnConvertProgress;
        event _ITimelineControlEvents_OnConvertCompletedEventHandler OnConvertCompleted;
    }
}
