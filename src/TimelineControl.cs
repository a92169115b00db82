/*
 * Lets new TimelineControl() create TimelineControlClass, exposing the control's methods and
 * events through one type.
 */
namespace TimelineAxLib
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("B80E7B84-E03B-4716-A888-E76FC0B578BE"), CoClass(typeof(TimelineControlClass))]
    public interface TimelineControl : ITimelineControl, _ITimelineControlEvents_Event
    {
    }
}
