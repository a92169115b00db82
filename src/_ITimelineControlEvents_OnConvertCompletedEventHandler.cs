/*
 * Handler type for OnConvertCompleted, which has no arguments; hidden from COM.
 */
namespace TimelineAxLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ITimelineControlEvents_OnConvertCompletedEventHandler();
}
