// Stand-in for the BASS.NET audio library (Un4seen.Bass), which no registry serves here, with
// only the members that Puzzle_editor calls. Tracks are opened and measured by served decoders:
// WAV and AIFF through NAudio.Core, MP1/MP2/MP3 through NLayer, OGG through NVorbis. The sound
// device is a silent stand-in: a playing channel's position advances with the clock until the
// end of the stream, where the channel stops.

using System;
using System.Collections.Generic;
using System.Diagnostics;
using NAudio.Wave;
using NLayer;
using NVorbis;

namespace Un4seen.Bass
{
    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0
    }

    [Flags]
    public enum BASSFlag
    {
        BASS_SAMPLE_FLOAT = 1,
        BASS_STREAM_PRESCAN = 2
    }

    public enum BASSActive
    {
        BASS_ACTIVE_STOPPED = 0,
        BASS_ACTIVE_PLAYING = 1
    }

    public static class Bass
    {
        private class Channel
        {
            public int Rate;
            public int FrameBytes;
            public long Length;
            public long Start; // where play started, or the position while stopped
            public readonly Stopwatch Clock = new Stopwatch(); // runs while playing
        }

        private static readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();
        private static int lastHandle;

        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            return true;
        }

        /// <summary>
        /// Opens a WAV, AIFF, MP1/MP2/MP3 or OGG file; returns 0 for any other file or one that
        /// cannot be read. Positions count bytes of decoded samples (4 bytes each with BASS_SAMPLE_FLOAT).
        /// </summary>
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            long[] format = measure(file); // rate, channels, sample frames
            if (format == null || format[2] <= 0) return 0;

            Channel channel = new Channel();
            channel.Rate = (int)format[0];
            channel.FrameBytes = (int)format[1] * ((flags & BASSFlag.BASS_SAMPLE_FLOAT) != 0 ? 4 : 2);
            channel.Length = format[2] * channel.FrameBytes;
            channels.Add(++lastHandle, channel);
            return lastHandle;
        }

        public static bool BASS_StreamFree(int handle)
        {
            return channels.Remove(handle);
        }

        private static long[] measure(string file)
        {
            try
            {
                using (WaveStream wav = new WaveFileReader(file)) return measure(wav);
            }
            catch (Exception) { }
            try
            {
                using (WaveStream aiff = new AiffFileReader(file)) return measure(aiff);
            }
            catch (Exception) { }
            try
            {
                using (VorbisReader ogg = new VorbisReader(file))
                    return new long[] { ogg.SampleRate, ogg.Channels, ogg.TotalSamples };
            }
            catch (Exception) { }
            try
            {
                using (MpegFile mpeg = new MpegFile(file))
                    return new long[] { mpeg.SampleRate, mpeg.Channels, mpeg.Length / (4 * mpeg.Channels) };
            }
            catch (Exception) { }
            return null;
        }

        private static long[] measure(WaveStream pcm)
        {
            return new long[] { pcm.WaveFormat.SampleRate, pcm.WaveFormat.Channels, pcm.Length / pcm.WaveFormat.BlockAlign };
        }

        public static long BASS_ChannelGetLength(int handle)
        {
            Channel channel;
            return channels.TryGetValue(handle, out channel) ? channel.Length : -1;
        }

        public static long BASS_ChannelGetPosition(int handle)
        {
            Channel channel;
            return channels.TryGetValue(handle, out channel) ? position(channel) : -1;
        }

        private static long position(Channel channel)
        {
            if (channel.Clock.IsRunning)
            {
                long played = (long)(channel.Clock.Elapsed.TotalSeconds * channel.Rate) * channel.FrameBytes;
                if (channel.Start + played < channel.Length) return channel.Start + played;

                // the end of the stream stops the channel
                channel.Clock.Reset();
                channel.Start = channel.Length;
            }
            return channel.Start;
        }

        public static bool BASS_ChannelSetPosition(int handle, long pos)
        {
            Channel channel;
            if (!channels.TryGetValue(handle, out channel) || pos < 0 || pos > channel.Length) return false;

            channel.Start = pos - pos % channel.FrameBytes;
            if (channel.Clock.IsRunning) channel.Clock.Restart();
            return true;
        }

        public static double BASS_ChannelBytes2Seconds(int handle, long pos)
        {
            Channel channel;
            if (!channels.TryGetValue(handle, out channel)) return -1;
            return (double)(pos / channel.FrameBytes) / channel.Rate;
        }

        public static long BASS_ChannelSeconds2Bytes(int handle, double pos)
        {
            Channel channel;
            if (!channels.TryGetValue(handle, out channel)) return -1;
            return (long)Math.Round(pos * channel.Rate) * channel.FrameBytes;
        }

        /// <summary>
        /// Plays silently from where the channel stands, or from 0 when restart is set.
        /// </summary>
        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            Channel channel;
            if (!channels.TryGetValue(handle, out channel)) return false;

            channel.Start = restart ? 0 : position(channel);
            channel.Clock.Restart();
            return true;
        }

        public static bool BASS_ChannelStop(int handle)
        {
            Channel channel;
            if (!channels.TryGetValue(handle, out channel)) return false;

            channel.Start = position(channel);
            channel.Clock.Reset();
            return true;
        }

        public static BASSActive BASS_ChannelIsActive(int handle)
        {
            Channel channel;
            if (!channels.TryGetValue(handle, out channel)) return BASSActive.BASS_ACTIVE_STOPPED;

            position(channel); // stops the channel at the end of the stream
            return channel.Clock.IsRunning ? BASSActive.BASS_ACTIVE_PLAYING : BASSActive.BASS_ACTIVE_STOPPED;
        }
    }
}
