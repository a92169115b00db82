/*
 * These xUnit tests drive a TimelineControl through its add, change, get, delete, save, render,
 * playback and probe methods. Each test then checks values read back through ref and out
 * parameters, return codes, and event handlers attached via an event provider that wraps the same
 * control. xUnit builds a new class instance for each test, so the shared scratch fields start at
 * their defaults in every test. Events are counted in the shared count field or collected into
 * lists.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TimelineAxLib;
using Xunit;

public class TimelineTests
{
    /// <summary>
    /// Scratch targets reused across ref and out calls; count also serves as an event counter or a
    /// ref output, depending on the test.
    /// </summary>
    readonly TimelineControl control;
    readonly _ITimelineControlEvents_Event events;
    string file = "", @params = "";
    float start, stop, mediaTime, volume;
    int mode, count, x, y;

    public TimelineTests()
    {
        // Registration runs before the control is constructed.
        TimelineAx.StandIn.Register();
        control = new TimelineControl();
        events = new _ITimelineControlEvents_EventProvider(control);
    }

    [Fact]
    public void LaysOutClipsOnTracksAndReadsThemBack()
    {
        Assert.Equal(1, control.AddVideoClip(1, "b.mp4", 4, 9, 0, 0) + control.AddVideoClip(1, "a.mp4", 0, 4, 1, 2));
        Assert.Equal(0, control.AddAudioClip(5, "a.wav", 2, 6, 0, 0.5f));
        Assert.Equal(-1, control.AddImageClip(8, "a.png", 0, 1, 0));
        // Index 1 returns a.mp4, the second clip added, even though it starts earlier, so clip
        // indices follow insertion order.
        control.GetVideoClip(1, 1, ref file, ref start, ref stop, ref mediaTime, ref mode);
        Assert.Equal(("a.mp4", 0f, 4f, 1f, 2), (file, start, stop, mediaTime, mode));
        control.GetAudioClip(5, 0, ref file, ref start, ref stop, ref mediaTime, ref volume);
        Assert.Equal(("a.wav", 2f, 6f, 0.5f), (file, start, stop, volume));
        // The duration of 9 comes from the latest stop time, which is b.mp4 ending at 9.
        Assert.Equal((8, 2, 9f), (control.GetTrackCount(), control.GetClipCount(1), control.GetTimelineDuration()));
    }

    [Fact]
    public void StoresTextColourAsOleColourAndSplitsItAgain()
    {
        uint colour = 0;
        control.AddTextClip2(4, "title", 0, 2, 1, 10, 20, 0x11, 0x22, 0x33);
        control.GetTextClip(4, 0, ref file, ref start, ref stop, ref mode, ref x, ref y, ref colour);
        // Red 0x11 lands in the low byte and blue 0x33 in the high byte, giving OLE BGR order.
        Assert.Equal(0x332211u, colour);
        // In that order, 0xFF0000 splits back into red 0, green 0 and blue 255.
        control.ChangeTextClip(4, 0, "blue", 0, 2, 1, 10, 20, 0xFF0000);
        control.GetTextClip2(4, 0, out file, out start, out stop, out mode, out x, out y, out int red, out int green, out int blue);
        Assert.Equal(("blue", 0, 0, 255), (file, red, green, blue));
    }

    [Fact]
    public void ChangesDeletesAndClears()
    {
        control.AddVideoClip(1, "a.mp4", 0, 4, 0, 0);
        control.AddVideoClip(1, "b.mp4", 4, 8, 0, 0);
        // Track 1 holds only indices 0 and 1, so changing index 2 returns -1.
        Assert.Equal((1, -1), (control.ChangeVideoClip(1, 1, "c.mp4", 4, 12, 0), control.ChangeVideoClip(1, 2, "d.mp4", 0, 1, 0)));
        control.DeleteClip(1, 0);
        control.GetVideoClip(1, 0, ref file, ref start, ref stop, ref mediaTime, ref mode);
        // Deleting index 0 shifts c.mp4 down to index 0, and its new stop time of 12 becomes the
        // duration.
        Assert.Equal(("c.mp4", 1, 12f), (file, control.GetClipCount(1), control.GetTimelineDuration()));
        control.Clear();
        Assert.Equal((0, 0f), (control.GetClipCount(1), control.GetTimelineDuration()));
    }

    [Fact]
    public void HandsUpdatesToEachSubscribedHandlerUntilRemoved()
    {
        int first = 0, second = 0;
        _ITimelineControlEvents_OnUpdateEventHandler handler = () => first++;
        events.OnUpdate += handler;
        events.OnUpdate += () => second++;
        control.AddVideoClip(1, "a.mp4", 0, 1, 0, 0);
        events.OnUpdate -= handler;
        control.Clear();
        // The add and the clear each raise OnUpdate once, but the first handler was removed before
        // the clear, so the counts are 1 and 2.
        Assert.Equal((1, 2), (first, second));
    }

    [Fact]
    public void KeepsTransitionsAndEffectsWithCatalogsEndingInEmptyNames()
    {
        while (control.GetDESTransition(count) != "") count++;
        // The preceding loop stops at the first empty name, so count - 1 indexes the last real
        // catalog entry.
        control.AddTransition(0, control.GetDESTransition(count - 1), 1, 2, "", 1, 0);
        Assert.Equal(0, control.ChangeTransition(0, 0, "Wipe", 3, 5, "q", 2, 1));
        control.GetTransition(0, 0, ref file, ref start, ref stop, ref @params, ref x, ref y);
        control.AddEffect(7, control.GetDESEffect(0), 0, 2, "");
        // Overwrites count with the number of effects on track 7.
        control.GetEffectCount(7, ref count);
        Assert.Equal(("Wipe", 5f, "q", 2, 1, 1), (file, stop, @params, x, y, count));
        control.DeleteTransition(0, 0);
        control.GetTransitionCount(0, ref count);
        Assert.Equal(0, count);
    }

    [Fact]
    public void SavesAndLoadsProjects()
    {
        string project = Path.GetTempFileName();
        control.AddVideoClip(1, "a.mp4", 0, 4, 1, 2);
        Assert.Equal(1, control.SaveProject(project));
        control.Clear();
        // Loading an existing file returns 1, and loading a missing path returns 0.
        Assert.Equal((1, 0), (control.LoadProject(project), control.LoadProject(project + ".missing")));
        control.GetVideoClip(1, 0, ref file, ref start, ref stop, ref mediaTime, ref mode);
        Assert.Equal(("a.mp4", 4f, 2), (file, stop, mode));
    }

    [Fact]
    public void RendersToAFileWithProgressUnlessEmptyOrStopped()
    {
        string output = Path.GetTempFileName();
        var progress = new List<int>();
        events.OnConvertProgress += progress.Add;
        events.OnConvertCompleted += () => count++;
        // With no clips, Save returns 0 and raises no completion, which is why count is still 1
        // after the real render.
        Assert.Equal(0, control.Save(output));
        control.AddVideoClip(1, "a.mp4", 0, 4, 0, 0);
        control.SetVideoTrackResolution(1280, 720);
        Assert.Equal((1, 100, 1), (control.Save(output), progress[progress.Count - 1], count));
        Assert.Matches("(?s)1280x720.*a.mp4", File.ReadAllText(output));
        // This handler stops the render on its first progress report, so Save returns 0 and the
        // completion count stays at 1.
        events.OnConvertProgress += p => control.StopConversion();
        Assert.Equal((0, 1), (control.Save(output), count));
    }

    [Fact]
    public void PlaysToTheEndAndPauseKeepsThePosition()
    {
        var positions = new List<int>();
        // Pausing from inside the fourth report makes the first Play call return before the clip
        // finishes.
        events.OnPlaying += at => { positions.Add(at); if (positions.Count == 4) control.Pause(); };
        events.OnPlayingCompleted += () => count++;
        control.AddAudioClip(5, "a.wav", 0, 1, 0, 1);
        control.Play();
        Assert.Equal(0, count);
        control.Play();
        // Resuming repeats the paused position of 300, and a one-second clip ends at 1000.
        Assert.Equal((300, 300, 1000, 1), (positions[3], positions[4], positions[positions.Count - 1], count));
    }

    [Fact]
    public void ProbesAWavFileAndAnswersZeroForAMissingOne()
    {
        string wav = Path.Combine(Path.GetTempPath(), "probe.wav");
        // WAV header for 1 s of 16-bit stereo PCM at 8000 Hz, then the silence
        File.WriteAllBytes(wav, System.Convert.FromBase64String("UklGRiR9AABXQVZFZm10IBAAAAABAAIAQB8AAAB9AAAEABAAZGF0YQB9AAA=").Concat(new byte[32000]).ToArray());
        control.GetMediaInfo(wav, out float duration, out _, out _, out _, out _, out _, out int rate, out int channels, out int videos, out int audios, out string container, out _, out _);
        Assert.Equal((1f, 8000, 2, 0, 1, "wav"), (duration, rate, channels, videos, audios, container));
        // A missing file reports a duration of 0.
        Assert.Equal(0, control.GetMediaDuration(wav + ".missing"));
    }

    [Fact]
    public void KeepsTheScaleAndTheDecoderFilterList()
    {
        // The scale defaults to 1 before any SetScale call.
        Assert.Equal(1, control.GetScale());
        control.SetScale(2.5f);
        control.DecoderFilterAddToList("LAV Video");
        Assert.Equal((2.5f, 1, "LAV Video"), (control.GetScale(), control.DecoderGetCurrentFiltersCount(), control.DecoderGetCurrentFilterName(0)));
        control.DecoderFilterClearList();
        Assert.Equal(0, control.DecoderGetCurrentFiltersCount());
    }
}
