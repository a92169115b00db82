// Stand-in for the native TimelineAx control (Windows-only) on Mono, see Register(): it neither previews nor renders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Serialization.Formatters.Binary;
using TagLib;
using TimelineAxLib;

namespace TimelineAx
{
    public class StandIn : ITimelineControl, IConnectionPointContainer, IConnectionPoint
    {
        static readonly string[] Transitions = { "Fade", "Wipe", "Slide" }, Effects = { "Blur", "Grayscale", "Sepia" }, WmvProfiles = { "WMV 9" }, VideoEncoders = { "H.264", "MPEG-4" }, AudioEncoders = { "AAC", "MP3" };
        List<object[]>[] tracks = Enumerable.Range(0, 8).Select(i => new List<object[]>()).ToArray();
        readonly Dictionary<int, _ITimelineControlEvents> sinks = new Dictionary<int, _ITimelineControlEvents>();
        readonly List<string> filters = new List<string>();
        int nextCookie, position, width, height, textWidth, textHeight;
        int[] picInPic = new int[4];
        float frameRate, scale = 1;
        bool converting, playing;

        public static void Register()
        {
            var table = (Hashtable)typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            table[typeof(TimelineControlClass)] = (ObjectCreationDelegate)(aggregator => Marshal.GetIUnknownForObject(new StandIn()));
        }

        void Raise(Action<_ITimelineControlEvents> call) { foreach (var sink in sinks.Values.ToArray()) call(sink); }
        bool IsTrack(int t) => t >= 0 && t < tracks.Length;
        int Add(int t, params object[] item) { if (!IsTrack(t)) return -1; tracks[t].Add(item); Raise(s => s.OnUpdate()); return tracks[t].Count - 1; }
        int Change(int t, int i, params object[] item) { if (!IsTrack(t) || i < 0 || i >= tracks[t].Count) return -1; tracks[t][i] = item; Raise(s => s.OnUpdate()); return i; }
        static uint Rgb(int red, int green, int blue) => (uint)(red | green << 8 | blue << 16);

        public int AddVideoClip(int t, string fileName, float start, float stop, float mediaTime, int stretchMode) => Add(t, fileName, start, stop, mediaTime, stretchMode);
        public int AddAudioClip(int t, string fileName, float start, float stop, float mediaTime, float volume) => Add(t, fileName, start, stop, mediaTime, volume);
        public int AddImageClip(int t, string fileName, float start, float stop, int stretchMode) => Add(t, fileName, start, stop, stretchMode);
        public int AddImageClip2(int t, string fileName, int bgWidth, int bgHeight, uint bgColor, int left, int top, int w, int h, float start, float stop) => Add(t, fileName, start, stop, 0);
        public int AddImageClipTransparent(int t, string fileName, int bgWidth, int bgHeight, uint tranColor, int left, int top, int w, int h, float start, float stop) => Add(t, fileName, start, stop, 0);
        public int AddTextClip(int t, string text, float start, float stop, int font, int x, int y, uint color) => Add(t, text, start, stop, font, x, y, color);
        public int AddTextClip2(int t, string text, float start, float stop, int font, int x, int y, int red, int green, int blue) => Add(t, text, start, stop, font, x, y, Rgb(red, green, blue));
        public int AddTransition(int t, string name, float start, float stop, string @params, int mediaTrackIndex, int reverseDirection) => Add(t, name, start, stop, @params, mediaTrackIndex, reverseDirection);
        public int AddEffect(int t, string name, float start, float stop, string @params) => Add(t, name, start, stop, @params);

        public int ChangeVideoClip(int t, int i, string fileName, float start, float stop, float mediaTime) => Change(t, i, fileName, start, stop, mediaTime, 0);
        public int ChangeAudioClip(int t, int i, string fileName, float start, float stop, float mediaTime, float volume) => Change(t, i, fileName, start, stop, mediaTime, volume);
        public int ChangeImageClip(int t, int i, string fileName, float start, float stop) => Change(t, i, fileName, start, stop, 0);
        public int ChangeTextClip(int t, int i, string text, float start, float stop, int font, int x, int y, uint color) => Change(t, i, text, start, stop, font, x, y, color);
        public int ChangeTextClip2(int t, int i, string text, float start, float stop, int font, int x, int y, int red, int green, int blue) => Change(t, i, text, start, stop, font, x, y, Rgb(red, green, blue));
        public int ChangeTransition(int t, int i, string name, float start, float stop, string @params, int mediaTrackIndex, int reverseDirection) => Change(t, i, name, start, stop, @params, mediaTrackIndex, reverseDirection);
        public int ChangeEffect(int t, int i, string name, float start, float stop, string @params) => Change(t, i, name, start, stop, @params);

        public void GetVideoClip(int t, int i, ref string fileName, ref float start, ref float stop, ref float mediaTime, ref int stretchMode) { var v = tracks[t][i]; fileName = (string)v[0]; start = (float)v[1]; stop = (float)v[2]; mediaTime = (float)v[3]; stretchMode = (int)v[4]; }
        public void GetAudioClip(int t, int i, ref string fileName, ref float start, ref float stop, ref float mediaTime, ref float volume) { var v = tracks[t][i]; fileName = (string)v[0]; start = (float)v[1]; stop = (float)v[2]; mediaTime = (float)v[3]; volume = (float)v[4]; }
        public void GetImageClip(int t, int i, ref string fileName, ref float start, ref float stop, ref int stretchMode) { var v = tracks[t][i]; fileName = (string)v[0]; start = (float)v[1]; stop = (float)v[2]; stretchMode = (int)v[3]; }
        public void GetTextClip(int t, int i, ref string text, ref float start, ref float stop, ref int font, ref int x, ref int y, ref uint color) { var v = tracks[t][i]; text = (string)v[0]; start = (float)v[1]; stop = (float)v[2]; font = (int)v[3]; x = (int)v[4]; y = (int)v[5]; color = (uint)v[6]; }
        public void GetTextClip2(int t, int i, out string text, out float start, out float stop, out int font, out int x, out int y, out int red, out int green, out int blue)
        {
            uint color = 0; text = null; start = stop = 0; font = x = y = 0;
            GetTextClip(t, i, ref text, ref start, ref stop, ref font, ref x, ref y, ref color);
            red = (int)(color & 0xFF); green = (int)(color >> 8 & 0xFF); blue = (int)(color >> 16 & 0xFF);
        }
        public void GetTransition(int t, int i, ref string name, ref float start, ref float stop, ref string @params, ref int mediaTrackIndex, ref int reverseDirection) { var v = tracks[t][i]; name = (string)v[0]; start = (float)v[1]; stop = (float)v[2]; @params = (string)v[3]; mediaTrackIndex = (int)v[4]; reverseDirection = (int)v[5]; }
        public void GetEffect(int t, int i, ref string name, ref float start, ref float stop, ref string @params) { var v = tracks[t][i]; name = (string)v[0]; start = (float)v[1]; stop = (float)v[2]; @params = (string)v[3]; }

        public void DeleteClip(int t, int i) { tracks[t].RemoveAt(i); Raise(s => s.OnUpdate()); }
        public void DeleteTransition(int t, int i) => DeleteClip(t, i);
        public void DeleteEffect(int t, int i) => DeleteClip(t, i);
        public void Clear() { foreach (var track in tracks) track.Clear(); Raise(s => s.OnUpdate()); }
        public int GetTrackCount() => tracks.Length;
        public int GetClipCount(int t) => tracks[t].Count;
        public void GetTransitionCount(int t, ref int transitionCount) => transitionCount = tracks[t].Count;
        public void GetEffectCount(int t, ref int effectCount) => effectCount = tracks[t].Count;
        public float GetTimelineDuration() => tracks.SelectMany(track => track).Select(v => (float)v[2]).DefaultIfEmpty(0).Max();
        public int GetTransitionTrackIndex() => 0;
        public int GetVideo1TrackIndex() => 1;
        public int GetVideo2TrackIndex() => 2;
        public int GetImageTrackIndex() => 3;
        public int GetTextTrackIndex() => 4;
        public int GetAudio1TrackIndex() => 5;
        public int GetAudio2TrackIndex() => 6;
        public int GetEffectTrackIndex() => 7;

        public string GetDESTransition(int index) => Transitions.ElementAtOrDefault(index) ?? "";
        public string GetDESEffect(int index) => Effects.ElementAtOrDefault(index) ?? "";
        public string GetWMVProfile(int index) => WmvProfiles.ElementAtOrDefault(index) ?? "";
        public string GetVideoEncoder(int index) => VideoEncoders.ElementAtOrDefault(index) ?? "";
        public string GetAudioEncoder(int index) => AudioEncoders.ElementAtOrDefault(index) ?? "";

        public int SaveProject(string fileName)
        {
            try { using (var file = System.IO.File.Create(fileName)) new BinaryFormatter().Serialize(file, tracks); return 1; }
            catch (Exception) { return 0; }
        }

        public int LoadProject(string fileName)
        {
            try { using (var file = System.IO.File.OpenRead(fileName)) tracks = (List<object[]>[])new BinaryFormatter().Deserialize(file); }
            catch (Exception) { return 0; }
            Raise(s => s.OnUpdate());
            return 1;
        }

        public void SetVideoTrackResolution(int iWidth, int iHeight) { width = iWidth; height = iHeight; }
        public void SetVideoTrackFrameRate(float iFrameRate) => frameRate = iFrameRate;
        public void SetTextClipQuality(int iWidth, int iHeight) { textWidth = iWidth; textHeight = iHeight; }
        public void SetPicinPicParam(int iOffsetX, int iOffsetY, int iWidth, int iHeight) => picInPic = new[] { iOffsetX, iOffsetY, iWidth, iHeight };
        public short MP4DetectGPU() => 0;
        public void StopConversion() => converting = false;

        public int Save(string fileName)
        {
            if (tracks.All(track => track.Count == 0)) return 0;
            converting = true;
            for (int progress = 10; progress <= 100; progress += 10)
            {
                Raise(s => s.OnConvertProgress(progress));
                if (!converting) return 0;
            }
            var account = new List<string> { $"resolution {width}x{height}, frame rate {frameRate}, text quality {textWidth}x{textHeight}, picture in picture {string.Join(",", picInPic)}" };
            for (int t = 0; t < tracks.Length; t++) account.AddRange(tracks[t].Select(v => $"track {t}: {string.Join(", ", v)}"));
            System.IO.File.WriteAllLines(fileName, account);
            Raise(s => s.OnConvertCompleted());
            return 1;
        }

        public void Play()
        {
            int end = (int)(GetTimelineDuration() * 1000);
            playing = true;
            for (int at = position; ; at = position = Math.Min(at + 100, end))
            {
                Raise(s => s.OnPlaying(at));
                if (!playing) return;
                if (at >= end) break;
            }
            position = 0;
            Raise(s => s.OnPlayingCompleted());
        }
        public void Pause() => playing = false;
        public void Stop() { playing = false; position = 0; }
        public void Seek(int iPos) => position = iPos;

        // These change only the control's own window, which the stand-in doesn't have.
        public void SetPreviewWnd(int hwnd) { }
        public void SetPreviewWndSize(int iPercent) { }
        public void SetTrackVisible(int trackIndex, int visibility) { }
        public void SetThemeBg(int iType, uint color) { }
        public void SetThemeFg(int iType, uint color) { }
        public void SetThemeBorder(int iType, uint color) { }
        public void ChangeTrackImage(int index, string strImage) { }
        public void ChangeAudioClipImage(string strImage) { }
        public void SetScale(float scale) => this.scale = scale;
        public float GetScale() => scale;

        static TagLib.File Probe(string fileName)
        {
            try { using (var file = TagLib.File.Create(fileName)) return file; }
            catch (Exception) { return null; }
        }
        static ICodec[] Codecs(TagLib.File file, MediaTypes type) => file == null ? new ICodec[0] : file.Properties.Codecs.Where(c => c != null && (c.MediaTypes & type) != 0).ToArray();
        public float GetMediaDuration(string strMediaFile) => (float)(Probe(strMediaFile)?.Properties.Duration.TotalSeconds ?? 0);
        public int GetMediaWidth(string strMediaFile) => Probe(strMediaFile)?.Properties.VideoWidth ?? 0;
        public int GetMediaHeight(string strMediaFile) => Probe(strMediaFile)?.Properties.VideoHeight ?? 0;
        public void GetMediaVideoStreamCount(string strMediaFile, ref int iCount) => iCount = Codecs(Probe(strMediaFile), MediaTypes.Video).Length;
        public int GetMediaAudioStreamCount(string strMediaFile) => Codecs(Probe(strMediaFile), MediaTypes.Audio).Length;
        public string GetMediaContainer(string strMediaFile) => Probe(strMediaFile)?.MimeType.Replace("taglib/", "") ?? "";
        public void GetMediaInfo(string strMediaFile, out float iDuration, out int iWidth, out int iHeight, out float iFrameRate, out int iVideoBitRate, out int iAudioBitRate, out int iAudioSampleRate, out int iAudioChannels, out int iVideoStreamCount, out int iAudioStreamCount, out string strMediaContainer, out string strVideoStreamFormat, out string strAudioStreamFormat)
        {
            var file = Probe(strMediaFile);
            var p = file?.Properties;
            ICodec[] video = Codecs(file, MediaTypes.Video), audio = Codecs(file, MediaTypes.Audio);
            iDuration = (float)(p?.Duration.TotalSeconds ?? 0);
            iWidth = p?.VideoWidth ?? 0; iHeight = p?.VideoHeight ?? 0;
            iFrameRate = iVideoBitRate = 0; // TagLib doesn't read them
            iAudioBitRate = p?.AudioBitrate ?? 0; iAudioSampleRate = p?.AudioSampleRate ?? 0; iAudioChannels = p?.AudioChannels ?? 0;
            iVideoStreamCount = video.Length; iAudioStreamCount = audio.Length;
            strMediaContainer = file?.MimeType.Replace("taglib/", "") ?? "";
            strVideoStreamFormat = string.Join(", ", video.Select(c => c.Description));
            strAudioStreamFormat = string.Join(", ", audio.Select(c => c.Description));
        }

        public void DecoderFilterAddToList(string strFilterName) => filters.Add(strFilterName);
        public void DecoderFilterClearList() => filters.Clear();
        public int DecoderGetCurrentFiltersCount() => filters.Count;
        public string DecoderGetCurrentFilterName(int index) => filters[index];

        /// <summary>
        /// For any other GUID this stub hands back null without an error. A COM connection point
        /// container instead reports CONNECT_E_NOCONNECTION, which a managed caller of a COM object
        /// sees as a COMException.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => ppCP = riid == typeof(_ITimelineControlEvents).GUID ? this : null;
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
        public void GetConnectionInterface(out Guid pIID) => pIID = typeof(_ITimelineControlEvents).GUID;
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;
        /// <summary>
        /// A sink that does not implement _ITimelineControlEvents throws InvalidCastException in
        /// this stub, where a COM connection point returns CONNECT_E_CANNOTCONNECT.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie) => sinks[pdwCookie = ++nextCookie] = (_ITimelineControlEvents)pUnkSink;
        /// <summary>
        /// An unknown cookie is silently ignored in this stub, whereas a COM connection point
        /// returns CONNECT_E_NOCONNECTION for it.
        /// </summary>
        public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}
