/*
 * Probes each media file named after the output path, lays the readable ones end to end on the
 * first video and audio tracks with a transition over each joint, and lays a title over the start.
 * It then saves the project, plays the timeline and renders it to the output path, printing the
 * control's progress and completion events.
 */
using System;
using System.IO;
using TimelineAxLib;

class Program
{
    static void Main(string[] args)
    {
        if (args.Length < 2) { Console.WriteLine("usage: Example.exe OUTPUT MEDIA..."); return; }
        TimelineAx.StandIn.Register(); // stands in for the control's Windows registration
        TimelineControl control = new TimelineControl();
        // Mono does not route a COM class's events itself: subscribe through the provider.
        _ITimelineControlEvents_Event events = new _ITimelineControlEvents_EventProvider(control);
        // Handlers are attached before Play and Save so that the events those calls raise get
        // printed.
        events.OnConvertProgress += progress => Console.WriteLine($"rendering {progress}%");
        events.OnConvertCompleted += () => Console.WriteLine("rendered");
        events.OnPlayingCompleted += () => Console.WriteLine("played");
        float end = 0;
        for (int i = 1; i < args.Length; i++)
        {
            control.GetMediaInfo(args[i], out float duration, out int width, out int height, out _, out _, out _, out int rate, out _, out int videos, out int audios, out string container, out string video, out string audio);
            // A file with no video and no audio stream is treated as unreadable.
            if (videos + audios == 0) { Console.WriteLine($"{args[i]}: can't be read, skipped"); continue; }
            Console.WriteLine($"{args[i]}: {container} {duration} s, {videos} video {width}x{height} {video}, {audios} audio {rate} Hz {audio}");
            // From the second file on, a one-second transition straddles the joint. After a 10 s
            // first file, end is 10 and the transition runs from 9.5 to 10.5.
            if (end > 0) control.AddTransition(control.GetTransitionTrackIndex(), control.GetDESTransition(0), end - 0.5f, end + 0.5f, "", control.GetVideo1TrackIndex(), 0);
            if (videos > 0) control.AddVideoClip(control.GetVideo1TrackIndex(), args[i], end, end + duration, 0, 0);
            if (audios > 0) control.AddAudioClip(control.GetAudio1TrackIndex(), args[i], end, end + duration, 0, 1);
            end += duration;
        }
        // The title covers the first 3 s, or the whole timeline if it is shorter.
        control.AddTextClip(control.GetTextTrackIndex(), "Title", 0, Math.Min(3, end), 0, 10, 10, 0xFFFFFF);
        for (int track = 0; track < control.GetTrackCount(); track++) Console.WriteLine($"track {track}: {control.GetClipCount(track)} items");
        // The project file sits beside the output, with the extension changed to .project.
        Console.WriteLine($"duration {control.GetTimelineDuration()} s, project saved: {control.SaveProject(Path.ChangeExtension(args[0], ".project"))}");
        control.Play();
        Console.WriteLine($"render: {control.Save(args[0])}");
    }
}
