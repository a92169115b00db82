/*
 * Turns .NET event subscriptions into COM connection-point advisories. Each added handler gets its
 * own sink, which is registered with the control's connection point for _ITimelineControlEvents;
 * removing the handler unregisters the sink that holds it. The connection point is looked up on
 * the first subscription and reused afterwards.
 */
namespace TimelineAxLib
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class _ITimelineControlEvents_EventProvider : _ITimelineControlEvents_Event
    {
        private readonly IConnectionPointContainer m_ConnectionPointContainer;
        private readonly List<_ITimelineControlEvents_SinkHelper> m_aEventSinkHelpers = new List<_ITimelineControlEvents_SinkHelper>();
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast needs the control to implement IConnectionPointContainer; an object that does
        /// not throws InvalidCastException here, before any handler is added.
        /// </summary>
        public _ITimelineControlEvents_EventProvider(object control) { m_ConnectionPointContainer = (IConnectionPointContainer)control; }

        private void Advise(_ITimelineControlEvents_SinkHelper sink)
        {
            if (m_ConnectionPoint == null)
            {
                Guid iid = typeof(_ITimelineControlEvents).GUID;
                m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            }
            // The cookie returned by the connection point is kept on the sink, because Unadvise
            // needs it to disconnect that sink.
            m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
            m_aEventSinkHelpers.Add(sink);
        }

        private void Unadvise(Predicate<_ITimelineControlEvents_SinkHelper> carriesHandler)
        {
            // Find returns the first matching sink or null, and Remove(null) is false because only
            // new sinks are ever added. Removing a handler that was never added does nothing, and
            // a handler added twice needs two removals.
            _ITimelineControlEvents_SinkHelper sink = m_aEventSinkHelpers.Find(carriesHandler);
            if (m_aEventSinkHelpers.Remove(sink)) m_ConnectionPoint.Unadvise(sink.m_dwCookie);
        }

        public event _ITimelineControlEvents_OnClickClipEventHandler OnClickClip { add { Advise(new _ITimelineControlEvents_SinkHelper { m_OnClickClipDelegate = value }); } remove { Unadvise(sink => sink.m_OnClickClipDelegate == value); } }
        public event _ITimelineControlEvents_OnUpdateEventHandler OnUpdate { add { Advise(new _ITimelineControlEvents_SinkHelper { m_OnUpdateDelegate = value }); } remove { Unadvise(sink => sink.m_OnUpdateDelegate == value); } }
        public event _ITimelineControlEvents_OnPlayingEventHandler OnPlaying { add { Advise(new _ITimelineControlEvents_SinkHelper { m_OnPlayingDelegate = value }); } remove { Unadvise(sink => sink.m_OnPlayingDelegate == value); } }
        public event _ITimelineControlEvents_OnPlayingCompletedEventHandler OnPlayingCompleted { add { Advise(new _ITimelineControlEvents_SinkHelper { m_OnPlayingCompletedDelegate = value }); } remove { Unadvise(sink => sink.m_OnPlayingCompletedDelegate == value); } }
        public event _ITimelineControlEvents_OnConvertProgressEventHandler OnConvertProgress { add { Advise(new _ITimelineControlEvents_SinkHelper { m_OnConvertProgressDelegate = value }); } remove { Unadvise(sink => sink.m_OnConvertProgressDelegate == value); } }
        public event _ITimelineControlEvents_OnConvertCompletedEventHandler OnConvertCompleted { add { Advise(new _ITimelineControlEvents_SinkHelper { m_OnConvertCompletedDelegate = value }); } remove { Unadvise(sink => sink.m_OnConvertCompletedDelegate == value); } }
    }
}
