// Part of the stand-in for the encoder engine (see EngineStandIn.cs): its measuring of the job's
// input, which the engine reports as the source properties. For a file: its name and size, and
// for RIFF WAV and AVI files the duration in milliseconds, channels, bit depth, frame size and
// frame rate read from the file's header chunks. Values that cannot be known are "NA" or 0. A
// capture input on the stand-in's one device of a kind reports that device's name and a fixed
// format; on any other device nothing of it is known.
namespace AxHelixProducerLib {
    using System;
    using System.IO;
    using System.Text;
    using HelixProducerLib;

    internal static class EngineSource {
        private const string Unknown = "NA";

        public static HelixProducerSourceProperties None() {
            HelixProducerSourceProperties properties = new HelixProducerSourceProperties();
            properties.AudioSource = EmptyAudio(Unknown);
            properties.VideoSource = EmptyVideo(Unknown);
            return properties;
        }

        // The stand-in devices, each the only one of its kind, at index DeviceID.
        public const int DeviceID = 0;
        public const string AudioDeviceName = "Stand-in audio device";
        public const string VideoDeviceName = "Stand-in video device";

        public static HelixProducerSourceProperties MeasureCapture(EngineJob.JobInput input) {
            HelixProducerSourceProperties properties = None();
            properties.AudioSource.SourceType = "Capture";
            properties.AudioSource.DevicePort = string.IsNullOrEmpty(input.AudioDevicePort) ? Unknown : input.AudioDevicePort;
            properties.VideoSource.SourceType = "Capture";
            properties.VideoSource.DevicePort = string.IsNullOrEmpty(input.VideoDevicePort) ? Unknown : input.VideoDevicePort;
            if (input.AudioDeviceID == DeviceID) {
                properties.AudioSource.DeviceName = AudioDeviceName;
                properties.AudioSource.Format = "PCM";
                properties.AudioSource.Channels = "2";
                properties.AudioSource.BitDepth = 16;
            }
            if (input.VideoDeviceID == DeviceID) {
                properties.VideoSource.DeviceName = VideoDeviceName;
                properties.VideoSource.Width = 640;
                properties.VideoSource.Height = 480;
                properties.VideoSource.Framerate = 29.97;
            }
            return properties;
        }

        /// <summary>
        /// Null when the file can be opened for reading, else why it cannot.
        /// </summary>
        public static string OpenError(string filename) {
            try {
                using (new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                }
                return null;
            }
            catch (IOException ex) {
                return ex.Message;
            }
            catch (UnauthorizedAccessException ex) {
                return ex.Message;
            }
        }

        public static HelixProducerSourceProperties MeasureFile(string filename) {
            HelixProducerSourceProperties properties = None();
            properties.AudioSource.SourceType = "File";
            properties.AudioSource.FileName = filename;
            properties.VideoSource.SourceType = "File";
            properties.VideoSource.FileName = filename;

            try {
                using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    long size = stream.Length;
                    properties.AudioSource.FileSize = size;
                    properties.VideoSource.FileSize = size;
                    BinaryReader reader = new BinaryReader(stream, Encoding.ASCII);
                    if (size < 12 || FourCC(reader) != "RIFF") {
                        return properties;
                    }
                    long riffEnd = Math.Min(size, 8 + (long)reader.ReadUInt32());
                    string form = FourCC(reader);
                    if (form == "WAVE") {
                        ReadWave(reader, riffEnd, ref properties);
                    }
                    else if (form == "AVI ") {
                        ReadAvi(reader, riffEnd, ref properties);
                    }
                }
            }
            catch (IOException) {
                // An unreadable or truncated file keeps what was read so far.
            }
            catch (UnauthorizedAccessException) {
            }
            properties.FileStartPosition = 0;
            properties.FileEndPosition = properties.Duration;
            return properties;
        }

        // WAV: the fmt chunk gives the format, and the data chunk's size over the byte rate the
        // duration.
        private static void ReadWave(BinaryReader reader, long end, ref HelixProducerSourceProperties properties) {
            WaveFormat format = null;
            long dataSize = -1;
            Stream stream = reader.BaseStream;
            while (stream.Position + 8 <= end) {
                string id = FourCC(reader);
                long chunkSize = reader.ReadUInt32();
                long chunkStart = stream.Position;
                if (id == "fmt ") {
                    format = WaveFormat.Read(reader, chunkSize);
                }
                else if (id == "data") {
                    dataSize = Math.Min(chunkSize, end - chunkStart);
                }
                stream.Position = chunkStart + chunkSize + (chunkSize & 1);
            }
            if (format == null) {
                return;
            }
            long duration = 0;
            if (dataSize >= 0 && format.AverageBytesPerSecond > 0) {
                duration = dataSize * 1000 / format.AverageBytesPerSecond;
            }
            format.ApplyTo(ref properties.AudioSource, duration);
            properties.Duration = duration;
        }

        // AVI: the hdrl list holds the main header (avih) and a strl list per stream with its
        // header (strh) and format (strf).
        private static void ReadAvi(BinaryReader reader, long end, ref HelixProducerSourceProperties properties) {
            Stream stream = reader.BaseStream;
            while (stream.Position + 12 <= end) {
                string id = FourCC(reader);
                long chunkSize = reader.ReadUInt32();
                long chunkStart = stream.Position;
                if (id == "LIST" && FourCC(reader) == "hdrl") {
                    ReadAviHeaders(reader, Math.Min(end, chunkStart + chunkSize), ref properties);
                    return;
                }
                stream.Position = chunkStart + chunkSize + (chunkSize & 1);
            }
        }

        private static void ReadAviHeaders(BinaryReader reader, long end, ref HelixProducerSourceProperties properties) {
            Stream stream = reader.BaseStream;
            long mainFrameMicroseconds = 0;
            long mainTotalFrames = 0;
            int mainWidth = 0;
            int mainHeight = 0;
            long audioDuration = 0;
            long videoDuration = 0;
            bool videoFound = false;

            while (stream.Position + 8 <= end) {
                string id = FourCC(reader);
                long chunkSize = reader.ReadUInt32();
                long chunkStart = stream.Position;
                if (id == "avih" && chunkSize >= 40) {
                    mainFrameMicroseconds = reader.ReadUInt32();
                    reader.ReadUInt32(); // max bytes per second
                    reader.ReadUInt32(); // padding granularity
                    reader.ReadUInt32(); // flags
                    mainTotalFrames = reader.ReadUInt32();
                    reader.ReadUInt32(); // initial frames
                    reader.ReadUInt32(); // streams
                    reader.ReadUInt32(); // suggested buffer size
                    mainWidth = reader.ReadInt32();
                    mainHeight = reader.ReadInt32();
                }
                else if (id == "LIST" && chunkSize >= 4 && FourCC(reader) == "strl") {
                    AviStream aviStream = AviStream.Read(reader, Math.Min(end, chunkStart + chunkSize));
                    if (aviStream.Type == "vids" && !videoFound) {
                        videoFound = true;
                        videoDuration = aviStream.DurationMilliseconds;
                        properties.VideoSource.Framerate = aviStream.Rate;
                        properties.VideoSource.Width = aviStream.Width;
                        properties.VideoSource.Height = aviStream.Height;
                        properties.VideoSource.Format = aviStream.Compression;
                        properties.VideoSource.Duration = videoDuration;
                    }
                    else if (aviStream.Type == "auds" && aviStream.Audio != null && audioDuration == 0) {
                        audioDuration = aviStream.DurationMilliseconds;
                        aviStream.Audio.ApplyTo(ref properties.AudioSource, audioDuration);
                    }
                }
                stream.Position = chunkStart + chunkSize + (chunkSize & 1);
            }

            // The main header stands in for a video stream header that is missing or incomplete.
            if (mainFrameMicroseconds > 0) {
                if (properties.VideoSource.Framerate <= 0 && (videoFound || mainWidth > 0)) {
                    properties.VideoSource.Framerate = 1000000.0 / mainFrameMicroseconds;
                }
                if (videoDuration <= 0 && (videoFound || mainWidth > 0)) {
                    videoDuration = mainTotalFrames * mainFrameMicroseconds / 1000;
                    properties.VideoSource.Duration = videoDuration;
                }
            }
            if (properties.VideoSource.Width <= 0 || properties.VideoSource.Height <= 0) {
                properties.VideoSource.Width = Math.Max(0, mainWidth);
                properties.VideoSource.Height = Math.Max(0, mainHeight);
            }
            properties.Duration = Math.Max(audioDuration, videoDuration);
        }

        private static AudioSource EmptyAudio(string sourceType) {
            AudioSource audio = new AudioSource();
            audio.SourceType = sourceType;
            audio.FileName = Unknown;
            audio.DeviceName = Unknown;
            audio.DevicePort = Unknown;
            audio.Channels = Unknown;
            audio.Format = Unknown;
            return audio;
        }

        private static VideoSource EmptyVideo(string sourceType) {
            VideoSource video = new VideoSource();
            video.SourceType = sourceType;
            video.FileName = Unknown;
            video.DeviceName = Unknown;
            video.DevicePort = Unknown;
            video.Format = Unknown;
            return video;
        }

        private static string FourCC(BinaryReader reader) {
            byte[] bytes = reader.ReadBytes(4);
            if (bytes.Length < 4) {
                throw new EndOfStreamException();
            }
            return Encoding.ASCII.GetString(bytes);
        }

        /// <summary>
        /// A WAVEFORMATEX record, as in a WAV fmt chunk or an AVI audio stream's strf chunk.
        /// </summary>
        private sealed class WaveFormat {
            public int Tag;
            public int Channels;
            public long AverageBytesPerSecond;
            public int BitsPerSample;

            public static WaveFormat Read(BinaryReader reader, long size) {
                if (size < 14) {
                    return null;
                }
                WaveFormat format = new WaveFormat();
                format.Tag = reader.ReadUInt16();
                format.Channels = reader.ReadUInt16();
                reader.ReadUInt32(); // samples per second
                format.AverageBytesPerSecond = reader.ReadUInt32();
                reader.ReadUInt16(); // block align
                if (size >= 16) {
                    format.BitsPerSample = reader.ReadUInt16();
                }
                return format;
            }

            public void ApplyTo(ref AudioSource audio, long duration) {
                audio.BitDepth = this.BitsPerSample;
                audio.Channels = this.Channels == 6 ? "5.1" : (this.Channels > 0 ? this.Channels.ToString() : Unknown);
                audio.Format = this.FormatName();
                audio.Duration = duration;
            }

            private string FormatName() {
                switch (this.Tag) {
                    case 0x0001: return "PCM";
                    case 0x0003: return "IEEE float";
                    case 0x0006: return "A-law";
                    case 0x0007: return "mu-law";
                    case 0x0055: return "MP3";
                    case 0x00FF: return "AAC";
                    case 0xFFFE: return "Extensible";
                    default: return string.Format("0x{0:X4}", this.Tag);
                }
            }
        }

        /// <summary>
        /// One AVI stream: its type, rate and length from strh, and its format from strf.
        /// </summary>
        private sealed class AviStream {
            public string Type = "";
            public double Rate;
            public long DurationMilliseconds;
            public int Width;
            public int Height;
            public string Compression = Unknown;
            public WaveFormat Audio;

            public static AviStream Read(BinaryReader reader, long end) {
                AviStream aviStream = new AviStream();
                Stream stream = reader.BaseStream;
                while (stream.Position + 8 <= end) {
                    string id = FourCC(reader);
                    long chunkSize = reader.ReadUInt32();
                    long chunkStart = stream.Position;
                    if (id == "strh" && chunkSize >= 36) {
                        aviStream.Type = FourCC(reader);
                        FourCC(reader); // handler
                        reader.ReadUInt32(); // flags
                        reader.ReadUInt16(); // priority
                        reader.ReadUInt16(); // language
                        reader.ReadUInt32(); // initial frames
                        long scale = reader.ReadUInt32();
                        long rate = reader.ReadUInt32();
                        reader.ReadUInt32(); // start
                        long length = reader.ReadUInt32();
                        if (scale > 0 && rate > 0) {
                            aviStream.Rate = (double)rate / scale;
                            aviStream.DurationMilliseconds = length * scale * 1000 / rate;
                        }
                    }
                    else if (id == "strf") {
                        if (aviStream.Type == "vids" && chunkSize >= 20) {
                            reader.ReadUInt32(); // header size
                            aviStream.Width = reader.ReadInt32();
                            aviStream.Height = Math.Abs(reader.ReadInt32());
                            reader.ReadUInt16(); // planes
                            reader.ReadUInt16(); // bit count
                            aviStream.Compression = CompressionName(reader.ReadBytes(4));
                        }
                        else if (aviStream.Type == "auds") {
                            aviStream.Audio = WaveFormat.Read(reader, chunkSize);
                        }
                    }
                    stream.Position = chunkStart + chunkSize + (chunkSize & 1);
                }
                return aviStream;
            }

            private static string CompressionName(byte[] code) {
                if (code.Length < 4) {
                    return Unknown;
                }
                uint value = BitConverter.ToUInt32(code, 0);
                switch (value) {
                    case 0: return "RGB";
                    case 1: return "RLE8";
                    case 2: return "RLE4";
                    case 3: return "Bitfields";
                }
                string name = Encoding.ASCII.GetString(code).Trim('\0', ' ');
                return name == "" ? Unknown : name;
            }
        }
    }
}
