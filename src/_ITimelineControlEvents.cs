/*
 * Describes the dispatch-only interface the control calls back on to raise its events. The event
 * declarations on TimelineControlClass use it to route each callback to the matching delegate.
 */
namespace TimelineAxLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With InterfaceIsIDispatch the control reaches these methods through IDispatch::Invoke by
    /// DispId rather than by vtable slot, so the DispIds must match what the control fires.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("24220E3F-8B29-4BA9-94C7-8E9BFB97E538")]
    public interface _ITimelineControlEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), PreserveSig]
        void OnClickClip(int trackIndex, int clipIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6), PreserveSig]
        void OnUpdate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8), PreserveSig]
        void OnPlaying(int currentPosition);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9), PreserveSig]
        void OnPlayingCompleted();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10), PreserveSig]
        void OnConvertProgress(int progress);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11), PreserveSig]
        void OnConvertCompleted();
    }
}
