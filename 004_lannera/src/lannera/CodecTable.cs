/*
 * Builds and queries an in-memory catalogue of the audio and video codec settings that each output
 * type supports, loaded from two XML codec tables. LoadCodecTable fills the fixed FrameSizes list,
 * stores a new instance in the static Table and then calls Load. Load turns each supported,
 * allowed row into a path of nested nodes: for audio, OutputType, AudioCodec, AudioChannel,
 * AudioBitrate and AudioSamplerate; for video, VideoCodec, VideoLevel and VideoLevelOption. Nodes
 * are found or created on the way down, so rows that share a prefix share nodes. The static
 * queries map an output type enum to its id and walk the same path with creation off, returning an
 * empty list at the first missing step; expert mode ignores the output type and gathers values
 * from every output type. The queries and conversions that scan the catalogue read Table, so
 * LoadCodecTable must run before them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Diagnostics;


namespace lannera
{
    public class CodecTable
    {
        /// <summary>
        /// Receives every line written by the nested Dump methods. Each caller indents its text by
        /// two more spaces per level: output, codec, channel or level, bitrate, sample rate.
        /// </summary>
        static public void Dump(string s) { }
        /// <summary>
        /// Output types keyed by the raw outputType column text, so keys are compared
        /// case-sensitively: "rm" and "RM" would become separate entries even though both map to
        /// the RA_RV enum.
        /// </summary>
        public Dictionary<string, OutputType> OutputTypes = new Dictionary<string, OutputType>();

        /// <summary>
        /// The single loaded catalogue, null until LoadCodecTable runs and replaced on each call.
        /// FindOutput and the other static scans dereference it, so calling them earlier throws
        /// NullReferenceException.
        /// </summary>
        public static CodecTable Table;

        /// <summary>
        /// Private, so the only instance comes from LoadCodecTable, which also stores it in Table.
        /// </summary>
        private CodecTable()
        {
        }

        /// <summary>
        /// Display strings for destination server types; the enum below gives numeric values for
        /// five of them.
        /// </summary>
        public const string HELIX_PUSH = "Helix Push";
        public const string HELIX_ADVANCED_PUSH = "Helix Advanced Push";
        public const string HELIX_MULTICAST_PUSH = "Helix Multicast Push";
        public const string HELIX_PULL = "Helix Pull";
        public const string RTP_PUSH = "RTP Push";
        public const string RTP_MULTICAST = "RTP Multicast";
        public enum DestinationServerTypeEnum
        {
            HELIX_PUSH = 0,    // server type is Helix Push Server
            HELIX_ADVANCED_PUSH = 1,    // server type is Helix Advanced Push Server
            HELIX_MULTICAST_PUSH = 2,    // server type is Helix Multicast Push Server
            HELIX_PULL = 3,    // server is Helix Pull Server
            RTP_PUSH = 4,	// server is RTP Push
        }
        /// <summary>
        /// Frame size limiter names that AddOptionsEntry matches in any letter case; all three map
        /// to MAX_RESOLUTION.
        /// </summary>
        public const string MB_SIZE1 = "MB-Size";
        public const string MB_SIZE2 = "MB-Size-Rate";
        public const string MB_RATE = "MB-Rate";

        /// <summary>
        /// A preset frame size. FrameSizeId is the short lookup key, and DisplayedName is the label
        /// that FindFrameSizeById also searches by substring.
        /// </summary>
        public class FrameSize
        {
            public String FrameSizeId;
            public String DisplayedName;
            public int Width;
            public int Height;

            public FrameSize(String id, String displayedName, int width, int height)
            {
                FrameSizeId = id;
                DisplayedName = displayedName;
                Width = width;
                Height = height;
            }

        }
        /// <summary>
        /// The nine fixed presets, rebuilt by LoadCodecTable. Both FindFrameSize methods return the
        /// first match in this list order.
        /// </summary>
        public static List<FrameSize> FrameSizes;

        /// <summary>
        /// Leaf of the audio hierarchy. A value of 0 stands both for a row whose sampleRate was NA
        /// and for the default entry that every bitrate receives.
        /// </summary>
        public class AudioSamplerate
        {
            public int Samplerate;
            public AudioSamplerate(int samplerate)
            {
                Samplerate = samplerate;
            }
            public void Dump()
            {
                CodecTable.Dump(string.Format("        AudioSampleRate: {0}", Samplerate));
            }
        }
        /// <summary>
        /// One bitrate under a channel setting, holding the sample rates allowed with it. They are
        /// keyed by rate, so repeated rows for the same rate collapse into one entry.
        /// </summary>
        public class AudioBitrate
        {
            public int Bitrate;
            public Dictionary<int, AudioSamplerate> AudioSamplerates = new Dictionary<int, AudioSamplerate>();
            public AudioBitrate(int bitrate)
            {
                Bitrate = bitrate;
            }
            public void Dump()
            {
                CodecTable.Dump(string.Format("      Bitrate: {0}", Bitrate));
                foreach (AudioSamplerate a in AudioSamplerates.Values)
                {
                    a.Dump();
                }
            }

            /// <summary>
            /// Same find-or-create pattern as the other Find methods: an existing entry is
            /// returned, null when create is false, otherwise a new entry is stored under the key
            /// and returned.
            /// </summary>
            public AudioSamplerate FindAudioSamplerate(int samplerate, bool create)
            {
                if (AudioSamplerates.ContainsKey(samplerate))
                {
                    return AudioSamplerates[samplerate];
                }
                if (!create)
                {
                    return null;
                }
                AudioSamplerate audiosamplerate = new AudioSamplerate(samplerate);
                AudioSamplerates[samplerate] = audiosamplerate;
                return audiosamplerate;
            }

            /// <summary>
            /// Every call first ensures a sample rate 0 entry exists and then adds the row's rate.
            /// For sampleRate "32000" the map ends up holding 0 and 32000; for "NA" it holds only
            /// 0. The rate is parsed with the current culture, so any text other than NA that is
            /// not an integer throws FormatException.
            /// </summary>
            public void AddSampleRateEntry(Dictionary<string, string> row)
            {
                AudioSamplerate audiosamplerate = FindAudioSamplerate(0, true); // default
                String sampleRateString = row["sampleRate"];
                int sampleRate;
                String flavorString = row["codecFlavor"];
                if (flavorString != "NA")
                {
                    Int32.Parse(row["codecFlavor"], NumberFormatInfo.InvariantInfo);
                }
                if (sampleRateString == "NA")
                {
                    sampleRate = 0;
                }
                else
                {
                    sampleRate = Int32.Parse(sampleRateString);
                }
                audiosamplerate = FindAudioSamplerate(sampleRate, true);
            }
        }

        /// <summary>
        /// Channel setting keyed by the raw channels column text, such as "1", owning the bitrates
        /// valid for it.
        /// </summary>
        public class AudioChannel
        {
            public string ChannelId = "";
            public Dictionary<int, AudioBitrate> AudioBitrates = new Dictionary<int, AudioBitrate>();
            public AudioChannel(string channelId)
            {
                this.ChannelId = channelId;
            }
            public void Dump()
            {
                CodecTable.Dump(string.Format("    AudioChannel: {0}", ChannelId));
                foreach (AudioBitrate a in AudioBitrates.Values)
                {
                    a.Dump();
                }
            }
            /// <summary>
            /// Looks up a bitrate by integer value. 0 is the key used for rows whose codecBitRate
            /// was NA, so a caller asking for 0 reaches those rows.
            /// </summary>
            public AudioBitrate FindAudioBitrate(int bitrate, bool create)
            {
                if (AudioBitrates.ContainsKey(bitrate))
                {
                    return AudioBitrates[bitrate];
                }
                if (!create)
                {
                    return null;
                }
                AudioBitrate audiobitrate = new AudioBitrate(bitrate);
                AudioBitrates[bitrate] = audiobitrate;
                return audiobitrate;
            }


            /// <summary>
            /// Picks or creates the bitrate node and then passes the whole row down, so one table
            /// row fills one channel, bitrate and sample rate path. "48000" becomes key 48000, and
            /// "NA" becomes key 0.
            /// </summary>
            public void AddBitrateEntry(Dictionary<string, string> row)
            {
                AudioBitrate audiobitrate;
                String bitrateString = row["codecBitRate"];
                int bitrate;
                if (bitrateString == "NA")
                {
                    bitrate = 0;
                }
                else
                {
                    bitrate = Int32.Parse(bitrateString);
                }
                audiobitrate = FindAudioBitrate(bitrate, true);

                audiobitrate.AddSampleRateEntry(row);
            }
        }

        /// <summary>
        /// One audio codec under an output type. Load finds it by its branded displayed name, not
        /// by CodecId, and sets CodecId from the row afterwards.
        /// </summary>
        public class AudioCodec
        {
            public string CodecId = "";
            public string CodecFourCC = "";
            public string DisplayedName = "";
            public Dictionary<string, AudioChannel> AudioChannels = new Dictionary<string, AudioChannel>();
            public AudioCodec()
            {
                CodecId = "";
                CodecFourCC = "";
            }
            public void Dump()
            {
                CodecTable.Dump(string.Format("  AudioCodec: {0}", CodecId));
                foreach (AudioChannel a in AudioChannels.Values)
                {
                    a.Dump();
                }
            }
            /// <summary>
            /// The codecId argument is used as a channel key in AudioChannels, with the usual
            /// find-or-create behaviour.
            /// </summary>
            public AudioChannel FindAudioChannel(string codecId, bool create)
            {
                if (AudioChannels.ContainsKey(codecId))
                {
                    return AudioChannels[codecId];
                }
                if (!create)
                {
                    return null;
                }
                AudioChannel audiochannel = new AudioChannel(codecId);
                AudioChannels[codecId] = audiochannel;
                return audiochannel;
            }

            /// <summary>
            /// Routes the row to its channel node, creating that node the first time it is seen,
            /// and lets the channel continue down to bitrate and sample rate.
            /// </summary>
            public void AddChannelEntry(Dictionary<string, string> row)
            {
                AudioChannel audiochannel;
                String channelString = row["channels"];
                audiochannel = FindAudioChannel(channelString, true);
                audiochannel.AddBitrateEntry(row);
            }
        }

        /// <summary>
        /// One allowed combination of bitrate, frame rate and frame size limit inside a video
        /// level. A level can hold several, kept in a list rather than keyed.
        /// </summary>
        public class VideoLevelOption
        {
            /// <summary>
            /// Stored as the table's bitRate multiplied by 1000.
            /// </summary>
            public int Bitrate;
            /// <summary>
            /// 0.0 when the row's frameRate is NA.
            /// </summary>
            public double Framerate;
            /// <summary>
            /// Sets how Width and Height limit the frame size: MAX caps both dimensions, FIXED
            /// requires exactly those values, and NONE accepts nothing except 0x0.
            /// </summary>
            public enum FrameSizeConstraintEnum
            {
                MAX_RESOLUTION = 0,
                FIXED_RESOLUTION = 1,
                NONE = 2
            }
            ;
            public FrameSizeConstraintEnum FrameSizeConstraint;
            public int Width;
            public int Height;
            public int MacroBlocksPerSecond; // max
            /// <summary>
            /// As with the per-second value, table values of NA or -1 are stored as 0.
            /// </summary>
            public int MacroBlocksPerFrame;

            public VideoLevelOption(int bitrate)
            {
                Bitrate = bitrate;
            }

            /// <summary>
            /// Field-by-field match used by AddOptionsEntry to drop duplicate rows.
            /// MacroBlocksPerFrame is not compared, so two rows that differ only there count as
            /// equal, and the later one is not added.
            /// </summary>
            public bool Equals(VideoLevelOption other)
            {
                return (Bitrate == other.Bitrate &&
                        Framerate == other.Framerate &&
                        FrameSizeConstraint == other.FrameSizeConstraint &&
                        Width == other.Width &&
                        Height == other.Height &&
                        MacroBlocksPerSecond == other.MacroBlocksPerSecond);
            }

            /// <summary>
            /// 0x0 is accepted under every constraint. With MAX_RESOLUTION, Width 352 and Height
            /// 288, a request of 320x240 passes, 400x240 fails on width, and 16x16 fails the
            /// 32-pixel floor. With FIXED, only 352x288 exactly passes.
            /// </summary>
            public bool IsValidFrameSize(int w, int h)
            {
                if (w == 0 && h == 0)
                    return true; // default case

                if (FrameSizeConstraint == FrameSizeConstraintEnum.FIXED_RESOLUTION)
                {
                    return (Width == w && Height == h);
                }
                else if (FrameSizeConstraint == FrameSizeConstraintEnum.MAX_RESOLUTION)
                {
                    return (w >= 32 && w <= Width && h >= 32 && h <= Height);
                }
                else
                {
                    return false;
                }
            }
        };



        /// <summary>
        /// One level of a video codec, named by the videoLevel column (Auto for the rows Load adds
        /// itself). It collects the options read from every row with that level.
        /// </summary>
        public class VideoLevel
        {
            public int MacroblocksPerSecond;
            public int MacroblocksPerFrame;
            public string Level = "";
            public List<VideoLevelOption> VideoLevelOptions = new List<VideoLevelOption>();
            public VideoLevel(string level)
            {
                Level = level;
            }
            int ParseFrameRate(string frameRate)
            {
                if (frameRate == "" || frameRate == "NA")
                    return 0;
                return Int32.Parse(frameRate, NumberFormatInfo.InvariantInfo);
            }
            /// <summary>
            /// Matches on the stored Bitrate, which AddOptionsEntry has already multiplied by 1000,
            /// so bitrateId must be in stored units: "64000" finds an option loaded from bitRate
            /// "64", while "64" does not. Returns the first option with that bitrate even when
            /// several differ in other fields; "NA" throws FormatException.
            /// </summary>
            public VideoLevelOption FindOptionEntry(string bitrateId, bool create)
            {
                int bitrate = Int32.Parse(bitrateId, NumberFormatInfo.InvariantInfo);
                foreach (VideoLevelOption o in VideoLevelOptions)
                {
                    if (o.Bitrate == bitrate)
                    {
                        return o;
                    }
                }
                if (!create)
                {
                    return null;
                }
                VideoLevelOption entry = new VideoLevelOption(bitrate);
                VideoLevelOptions.Add(entry);
                return entry;
            }

            /// <summary>
            /// Builds one option from a row and appends it unless an equal option already exists.
            /// bitRate "64" is stored as 64000. frameRate is parsed with the invariant culture, so
            /// "29.97" reads the same under any locale, while width, height and the macroblock
            /// columns use the current culture. NA becomes 0 throughout.
            /// </summary>
            public void AddOptionsEntry(Dictionary<string, string> row)
            {
                int bitrate = Int32.Parse(row["bitRate"], NumberFormatInfo.InvariantInfo) * 1000;
                VideoLevelOption newOption = new VideoLevelOption(bitrate);

                string framerateString = row["frameRate"];
                double framerate = 0.0;
                string constraint = row["frameSizeLimiter"];
                string widthString = row["width"];
                string heightString = row["height"];
                string mbpsString = row["macroBlockRate"];
                string mbpbString = row["macroBlocksPerFrame"];
                if (framerateString != "NA")
                {
                    framerate = Double.Parse(framerateString, NumberFormatInfo.InvariantInfo);
                }

                newOption.Bitrate = bitrate;
                newOption.Framerate = framerate;
                // WxH-Max and WxH-Fixed must match case-sensitively, while the macroblock limiter
                // names match in any case. Any other text still gets MAX_RESOLUTION; the assertion
                // fires only in debug builds.
                if (constraint == "WxH-Max")
                {
                    newOption.FrameSizeConstraint = VideoLevelOption.FrameSizeConstraintEnum.MAX_RESOLUTION;
                }
                else if (constraint == "WxH-Fixed")
                {
                    newOption.FrameSizeConstraint = VideoLevelOption.FrameSizeConstraintEnum.FIXED_RESOLUTION;
                }
                else if (constraint.ToLower() == MB_SIZE1.ToLower() ||
                         constraint.ToLower() == MB_SIZE2.ToLower() ||
                         constraint.ToLower() == MB_RATE.ToLower())
                {
                    newOption.FrameSizeConstraint = VideoLevelOption.FrameSizeConstraintEnum.MAX_RESOLUTION;
                }
                else
                {
                    newOption.FrameSizeConstraint = VideoLevelOption.FrameSizeConstraintEnum.MAX_RESOLUTION;
                    Debug.Assert(false, "bad frame size constatint type");
                }
                if (widthString == "NA")
                {
                    newOption.Width = 0;
                }
                else
                {
                    newOption.Width = Int32.Parse(widthString);
                }
                if (heightString == "NA")
                {
                    newOption.Height = 0;
                }
                else
                {
                    newOption.Height = Int32.Parse(heightString);
                }
                // NA and -1 are both stored as 0.
                if (mbpsString == "NA" || mbpsString == "-1")
                {
                    newOption.MacroBlocksPerSecond = 0;
                }
                else
                {
                    newOption.MacroBlocksPerSecond = Int32.Parse(mbpsString);
                }
                if (mbpbString == "NA" || mbpbString == "-1")
                {
                    newOption.MacroBlocksPerFrame = 0;
                }
                else
                {
                    newOption.MacroBlocksPerFrame = Int32.Parse(mbpbString);
                }

                // De-dupe - only add if an exact duplicate doesn't already exist
                foreach (VideoLevelOption o in VideoLevelOptions)
                {
                    if (o.Equals(newOption))
                    {
                         return;
                    }
                }
                VideoLevelOptions.Add(newOption);
            }
            public void Dump()
            {
                CodecTable.Dump(string.Format("    Level     {0}", Level));
            }

        }

        /// <summary>
        /// A video codec entry under an output type, found by its branded displayed name. CodecId,
        /// CodecName and ProfileId are overwritten by each row that reaches it, so the last such
        /// row decides them.
        /// </summary>
        public class VideoCodec
        {
            public string CodecId;
            /// <summary>
            /// The id-derived name, plus a profile suffix, built by AddVideoEntry. It is distinct
            /// from DisplayedName, which is the branded name used as the lookup key.
            /// </summary>
            public string CodecName;
            public string DisplayedName;
            public string ProfileId;
            public Dictionary<string, VideoLevel> VideoLevels = new Dictionary<string, VideoLevel>();
            public VideoCodec(string codecId)
            {
                this.CodecId = codecId;
            }
            public void Dump()
            {
                CodecTable.Dump(string.Format("  VideoCodec: {0}/{1}", CodecId, CodecId));
                foreach (VideoLevel v in VideoLevels.Values)
                {
                    v.Dump();
                }
            }
            /// <summary>
            /// Levels are keyed by their exact text, so "Auto" and "auto" would be separate levels.
            /// </summary>
            public VideoLevel FindVideoLevel(string level, bool create)
            {
                if (VideoLevels.ContainsKey(level))
                {
                    return VideoLevels[level];
                }
                if (!create)
                {
                    return null;
                }
                VideoLevel videolevel = new VideoLevel(level);
                VideoLevels[level] = videolevel;
                return videolevel;
            }

            /// <summary>
            /// One row fills one level path: the level is created the first time it is seen and
            /// receives the row's option.
            /// </summary>
            public void AddLevelEntry(Dictionary<string, string> row)
            {
                VideoLevel videolevel;
                string  videoLevelString = row["videoLevel"];  
                videolevel = FindVideoLevel(videoLevelString, true); 
                videolevel.AddOptionsEntry(row);
            }
        }

        /// <summary>
        /// All codec data for one output id. Type is derived once from the id in the constructor.
        /// Codecs are held in lists, so the Find methods scan linearly and return the first match.
        /// </summary>
        public class OutputType
        {
            public JobFile.Output.OutputTypeEnum Type;
            public string OutputTypeId;
            public string OutputTypeName;
            public List<AudioCodec> AudioCodecs = new List<AudioCodec>();
            public List<VideoCodec> VideoCodecs = new List<VideoCodec>();
            /// <summary>
            /// OutputTypeIdToType lower-cases the id first, so "RM", "ra" and "rv" all give RA_RV.
            /// An unknown id asserts in debug builds and also becomes RA_RV.
            /// </summary>
            public OutputType(string outputTypeId)
            {
                OutputTypeId = outputTypeId;
                Type = OutputTypeIdToType(OutputTypeId);
            }
            /// <summary>
            /// Matches CodecId exactly. A codec created here has an empty DisplayedName until a
            /// caller sets one.
            /// </summary>
            public AudioCodec FindAudioCodec(string codecId, bool create)
            {
                foreach (AudioCodec codec in AudioCodecs)
                {
                    if (codec.CodecId == codecId)
                    {
                        return codec;
                    }
                }
                if (create)
                {
                    AudioCodec newAudioCodec = new AudioCodec();
                    newAudioCodec.CodecId = codecId;
                    AudioCodecs.Add(newAudioCodec);
                    return newAudioCodec;
                }
                return null;
            }
            /// <summary>
            /// Lookup used by Load and the public audio queries: audio codecs are identified by the
            /// exact, case-sensitive brandedCodecName text.
            /// </summary>
            public AudioCodec FindAudioCodecByDisplayedName(string displayedName, bool create)
            {
                foreach (AudioCodec codec in AudioCodecs)
                {
                    if (codec.DisplayedName == displayedName)
                    {
                        return codec;
                    }
                }
                if (!create)
                {
                    return null;
                }
                AudioCodec newAudioCodec = new AudioCodec();
                newAudioCodec.DisplayedName = displayedName;
                AudioCodecs.Add(newAudioCodec);
                return newAudioCodec;
            }
            /// <summary>
            /// Matches CodecId exactly. A codec created here has no DisplayedName, so the
            /// displayed-name queries cannot reach it until one is set.
            /// </summary>
            public VideoCodec FindVideoCodec(string codecId, bool create)
            {
                foreach (VideoCodec codec in VideoCodecs)
                {
                    if (codec.CodecId == codecId)
                    {
                        return codec;
                    }
                }
                if (!create)
                {
                    return null;
                }
                VideoCodec newVideoCodec = new VideoCodec(codecId);
                newVideoCodec = new VideoCodec(codecId);
                VideoCodecs.Add(newVideoCodec);
                return newVideoCodec;
            }
            /// <summary>
            /// Lookup used by Load and the public video queries. A codec created here starts with
            /// CodecId "unknown" until AddVideoEntry overwrites it.
            /// </summary>
            public VideoCodec FindVideoCodecByDisplayedName(string displayedName, bool create)
            {
                foreach (VideoCodec codec in VideoCodecs)
                {
                    if (codec.DisplayedName == displayedName)
                    {
                        return codec;
                    }
                }
                if (!create)
                {
                    return null;
                }
                VideoCodec newVideoCodec = new VideoCodec("unknown");
                newVideoCodec.DisplayedName = displayedName;
                VideoCodecs.Add(newVideoCodec);
                return newVideoCodec;
            }

            /// <summary>
            /// Groups rows by brandedCodecName and then overwrites CodecId with the row's
            /// codecName. If two rows share a branded name but differ in codecName, the one loaded
            /// last decides the id. The whole row is passed down to build channel, bitrate and
            /// sample rate.
            /// </summary>
            public void AddAudioEntry(Dictionary<string, string> row)
            {
                AudioCodec audioCodec;
                string codecName = row["codecName"];  // PCM-128-S24_LE-NA, NA, RealAudio-10
                string flavorString = row["codecFlavor"]; // NA,7,3
                string flavor = codecName + flavorString;
                string channels = row["channels"];
                string bitrateString = row["codecBitRate"];
                string brandedCodecName = row["brandedCodecName"];

                audioCodec = FindAudioCodecByDisplayedName(brandedCodecName, true); // default
                audioCodec.CodecId = codecName;

                audioCodec.AddChannelEntry(row);
            }

            /// <summary>
            /// Groups rows by brandedCodecProfileName. CodecName is the display name found for
            /// codecName among the codecs already loaded, or codecName itself when none matches,
            /// followed by a space and videoProfile when a profile is given. For example, codecName
            /// "X" with profile "Main" and no earlier match gives "X Main".
            /// </summary>
            public void AddVideoEntry(Dictionary<string, string> row)
            {
                VideoCodec videoCodec;

                string codecName = row["codecName"];
                string displayedCodecName;
                string videoProfile = row["videoProfile"];
                string videoProfileID = row["videoProfileID"];
                // VideoCodecIdToName scans the static Table while it is still being filled, so the
                // result depends on which rows were loaded before this one. It works only because
                // LoadCodecTable assigns Table before calling Load.
                displayedCodecName = CodecTable.VideoCodecIdToName(codecName);
                // Empty, N/A and NA all mean no profile, leaving the name without a suffix.
                if ((videoProfile != "") && (videoProfile != "N/A") && (videoProfile != "NA"))
                {
                    displayedCodecName = displayedCodecName + " " + videoProfile;
                }
                string brandedCodecName = row["brandedCodecProfileName"];

                videoCodec = FindVideoCodecByDisplayedName(brandedCodecName, true); // default
                videoCodec.CodecId = codecName;
                videoCodec.CodecName = displayedCodecName;
                videoCodec.AddLevelEntry(row);
                videoCodec.ProfileId = videoProfileID;
            }

        }

        /// <summary>
        /// Reads the static Table rather than an instance, so Load fills the catalogue only when it
        /// runs on the object already stored in Table. Keys are compared exactly.
        /// </summary>
        public static OutputType FindOutput(string outputType, bool create)
        {
            if (Table.OutputTypes.ContainsKey(outputType))
            {
                return Table.OutputTypes[outputType];
            }
            if (!create)
            {
                return null;
            }
            OutputType o = new OutputType(outputType);
            Table.OutputTypes[outputType] = o;
            return o;
        }
        /// <summary>
        /// Converts the enum to its lower-case id and looks it up without creating. Output types
        /// loaded under other spellings, such as "RM" or "ra", are not found this way.
        /// </summary>
        public static OutputType FindOutput(JobFile.Output.OutputTypeEnum outputType)
        {
            string outputTypeId = OutputTypeToId(outputType);
            return FindOutput(outputTypeId, false);
        }

        /// <summary>
        /// Reads audio rows and then video rows from their XML paths. Each row must carry every
        /// column read below, because a missing key makes the Dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public void Load()
        {
            List<Dictionary<string, string>> rows = JobFileTableReader.ParseFileInteractive(Program.AudioCodecTablePathXml);

            // always add mp3 and realmedia
            foreach (var outputTypeStr in new[] { "mp3", "r5", "r6", "rm" })
            {
                // These rows go through the same supported and SKU checks as file rows. When SKU
                // allows them, each of the four output types gets a "None" audio codec with
                // channel "1", bitrate 48000 and sample rates 0 and 32000.
                var row = new Dictionary<string,string>();
                row["supported"] = "Yes";
                row["oldCodecName"] = "NA";
                row["codecFlavor"] = "-1";
                row["codecVersion"] = "0";
                row["audioMode"] = "music";
                row["brandedCodecName"] = "None";
                row["outputType"] = outputTypeStr;
                row["codecName"] = "None";
                row["channels"] = "1";
                row["codecBitRate"] = "48000";
                row["sampleRate"] = "32000";
                rows.Add(row);
            }

            foreach (Dictionary<string, string> row in rows)
            {
                string outputType = row["outputType"];
                // Lower-casing lets Yes, YES and yes all pass; any other value skips the row.
                string supported = row["supported"].ToLower();
                string codecName = row["codecName"];

                // skip unsupported and unallowed rows
                if (outputType == "" || supported != "yes" || !SKU.IsAllowedAudioCodec(outputType, codecName))
                {
                    continue;
                }

                // Creates the output type on its first accepted row. If every row for an output
                // type is rejected, that type never exists, and the queries return empty lists for
                // it.
                OutputType o = FindOutput(outputType, true);
                o.AddAudioEntry(row);
            }

            // Replacing the list means the audio rows, including the added ones, are not visited
            // again.
            rows = JobFileTableReader.ParseFileInteractive(Program.VideoCodecTablePathXml);

            // always add mp3 and realmedia
            foreach (var outputTypeStr in new[] { "mp3", "r5", "r6", "rm" })
            {
                // Each of the four output types gets a "None" video codec with level Auto and one
                // option: bitrate 0, frame rate 0 and a WxH-Max limit of 0x0, under which
                // IsValidFrameSize accepts only 0x0. These rows are also subject to the SKU check.
                var row = new Dictionary<string, string>();
                row["supported"] = "Yes";
                row["outputType"] = outputTypeStr;
                row["codecName"] = "None";
                row["brandedCodecName"] = "None";
                row["videoProfile"] = "None";
                row["videoProfileID"] = "None";
                row["brandedCodecProfileName"] = "None";
                row["videoLevel"] = "Auto";
                row["bitRate"] = "0";
                row["frameRate"] = "0";
                row["frameSizeLimiter"] = "WxH-Max";
                row["frameSizeConstraintType"] = "Max";
                row["width"] = "0";
                row["height"] = "0";
                row["macroBlocksPerFrame"] = "NA";
                row["macroBlockRate"] = "NA";
                rows.Add(row);
            }

            foreach (Dictionary<string, string> row in rows)
            {
                string outputType = row["outputType"];
                string supported = row["supported"].ToLower();
                string codecName = row["codecName"];

                // skip unsupported and unallowed rows
                if (outputType == "" || supported != "yes" || !SKU.IsAllowedVideoCodec(outputType, codecName))
                {
                    continue;
                }

                OutputType o = FindOutput(outputType, true);
                // Load sets OutputTypeName only here, so an output type reached only by audio rows
                // leaves Load with a null name.
                o.OutputTypeName = outputType;
                o.AddVideoEntry(row);
            }
        }

        /// <summary>
        /// FrameSizes is rebuilt first. Table is then assigned before Load because Load, FindOutput
        /// and AddVideoEntry reach the catalogue through the static field. Calling this again
        /// rebuilds everything and drops the previous catalogue.
        /// </summary>
        public static void LoadCodecTable()
        {
            FrameSizes = new List<FrameSize>();
            FrameSizes.Add(new FrameSize("SQCIF", "128x96 (SQCIF)", 128, 96));
            FrameSizes.Add(new FrameSize("160x120", "160x120", 160, 120));
            FrameSizes.Add(new FrameSize("QCIF", "176x144 (QCIF)", 176, 144));
            FrameSizes.Add(new FrameSize("QVGA", "320x240 (QVGA)", 320, 240));
            FrameSizes.Add(new FrameSize("352x240", "352x240", 352, 240));
            FrameSizes.Add(new FrameSize("CIF", "352x288 (CIF)", 352, 288));
            FrameSizes.Add(new FrameSize("HVGA", "640x240 (HVGA)", 640, 240));
            FrameSizes.Add(new FrameSize("VGA", "640x480 (VGA)", 640, 480));
            FrameSizes.Add(new FrameSize("SD", "768x576 (SD)", 768, 576));

            Table = null;
            // If Load throws, Table is left holding the partly filled catalogue, since it was
            // assigned before loading began.
            Table = new CodecTable();
            Table.Load();
        }

        /// <summary>
        /// Walks every output type, writing its video codecs and their level names, then its audio
        /// codecs down to sample rates. Level options are not written.
        /// </summary>
        public static void Dump()
        {
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                CodecTable.Dump(string.Format("Output: {0}", o.OutputTypeId));
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    v.Dump();
                }
                foreach (AudioCodec a in o.AudioCodecs)
                {
                    a.Dump();
                }
            }
            return;
        }
        /// <summary>
        /// Returns ids in Table's enumeration order, exactly as stored, without lower-casing or
        /// mapping them to enums.
        /// </summary>
        public static List<String> GetOutputTypes()
        {
            List<String> names = new List<string>();
            foreach(OutputType v in Table.OutputTypes.Values)
            {
                names.Add(v.OutputTypeId);
            }
            return names;
        }
        /// <summary>
        /// Reverse of OutputTypeIdToType for the five known values. Any other value, such as
        /// UNKNOWN, asserts in debug builds and otherwise returns "rm", so queries for it answer
        /// with RealMedia data.
        /// </summary>
        public static String OutputTypeToId(JobFile.Output.OutputTypeEnum outputType)
        {
            switch (outputType)
            {
                case JobFile.Output.OutputTypeEnum.RA_RV: return "rm";
                case JobFile.Output.OutputTypeEnum.THREEGPP_R5: return "r5";
                case JobFile.Output.OutputTypeEnum.THREEGPP_R6: return "r6";
                case JobFile.Output.OutputTypeEnum.MP4: return "mp4";
                case JobFile.Output.OutputTypeEnum.MP3: return "mp3";
                default: Debug.Assert(false); return "rm";
            }
        }

        /// <summary>
        /// Covers the same five cases as OutputTypeToId but returns display labels; any other value
        /// gives "" after a debug assertion.
        /// </summary>
        public static String OutputTypeToName(JobFile.Output.OutputTypeEnum outputType)
        {
            switch (outputType)
            {
                case JobFile.Output.OutputTypeEnum.RA_RV: return "RealMedia";
                case JobFile.Output.OutputTypeEnum.THREEGPP_R5: return "3GPP R5";
                case JobFile.Output.OutputTypeEnum.THREEGPP_R6: return "3GPP R6";
                case JobFile.Output.OutputTypeEnum.MP4: return "MP4";
                case JobFile.Output.OutputTypeEnum.MP3: return "MP3";
                default: Debug.Assert(false); return "";
            }
        }
        /// <summary>
        /// Lower-cases the id before matching, so "RA/RV" and "Rm" are accepted. An unknown id
        /// asserts in debug builds and becomes RA_RV; a null id throws on ToLower.
        /// </summary>
        public static JobFile.Output.OutputTypeEnum OutputTypeIdToType(String outputTypeId)
        {
            outputTypeId = outputTypeId.ToLower();
            switch (outputTypeId)
            {
                case "ra":
                case "rv":
                case "ra/rv":
                case "rm": return JobFile.Output.OutputTypeEnum.RA_RV;

                case "r5": return JobFile.Output.OutputTypeEnum.THREEGPP_R5;
                case "r6": return JobFile.Output.OutputTypeEnum.THREEGPP_R6;
                case "mp4": return JobFile.Output.OutputTypeEnum.MP4;
                case "mp3": return JobFile.Output.OutputTypeEnum.MP3;
                default: Debug.Assert(false, "bad output type"); return JobFile.Output.OutputTypeEnum.RA_RV;
            }
        }
        /// <summary>
        /// Collects DisplayedName from every output type without removing repeats, so a codec
        /// offered under several output types appears once per type. "None" from the added rows can
        /// appear up to four times.
        /// </summary>
        public static List<String> GetAllAudioCodecs()
        {
            List<String> names = new List<string>();
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (CodecTable.AudioCodec a in o.AudioCodecs)
                {
                    names.Add(a.DisplayedName);
                }
            }
            return names;
        }

        /// <summary>
        /// Expert mode ignores the output type entirely. Otherwise an output type that was never
        /// loaded yields an empty list. Each call builds a new list, so callers may change it.
        /// </summary>
        public static List<String> GetAudioCodecs(JobFile.Output.OutputTypeEnum outputTypeEnum, bool expertMode)
        {
            List<String> names = new List<string>();
            if (expertMode)
            {
                // ignore output type when expert mode is enabled
                return GetAllAudioCodecs();
            }
            String outputType = OutputTypeToId(outputTypeEnum);
            OutputType o = FindOutput(outputType, false);
            if (o == null)
            {
                return names;
            }
            foreach (CodecTable.AudioCodec a in o.AudioCodecs)
            {
                names.Add(a.DisplayedName);
            }
            return names;
        }
        /// <summary>
        /// Gathers video names the same way GetAllAudioCodecs gathers audio names, with the same
        /// repeats.
        /// </summary>
        public static List<String> GetAllVideoCodecs()
        {
            List<String> names = new List<string>();
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (CodecTable.VideoCodec v in o.VideoCodecs)
                {
                    names.Add(v.DisplayedName);
                }
            }
            return names;
        }

        /// <summary>
        /// Mirrors GetAudioCodecs for video codecs, including the empty list for an output type
        /// that was never loaded.
        /// </summary>
        public static List<String> GetVideoCodecs(JobFile.Output.OutputTypeEnum outputTypeEnum, bool expertMode)
        {
            List<String> names = new List<string>();
            if (expertMode)
            {
                // ignore output type when expert mode is enabled
                return GetAllVideoCodecs();
            }
            String outputType = OutputTypeToId(outputTypeEnum);
            OutputType o = FindOutput(outputType, false);
            if (o == null)
            {
                return names;
            }
            foreach (CodecTable.VideoCodec v in o.VideoCodecs)
            {
                names.Add(v.DisplayedName);
            }
            return names;
        }
        /// <summary>
        /// Level names from every codec of every output type. "Auto" from the added rows, and any
        /// level shared by several codecs, appears repeatedly.
        /// </summary>
        public static List<String> GetAllVideoLevels()
        {
            List<String> names = new List<string>();
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    foreach (VideoLevel l in v.VideoLevels.Values)
                    {
                        names.Add(l.Level);
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// The codec is looked up by displayed name only within the given output type; an unknown
        /// output type or name gives an empty list.
        /// </summary>
        public static List<String> GetVideoLevels(JobFile.Output.OutputTypeEnum outputTypeEnum, String displayedCodecName, bool expertMode)
        {
            List<String> names = new List<string>();
            if (expertMode)
            {
                return GetAllVideoLevels();
            }
            String outputType = OutputTypeToId(outputTypeEnum);
            OutputType o = FindOutput(outputType, false);
            if (o == null)
            {
                return names;
            }
            VideoCodec v = o.FindVideoCodecByDisplayedName(displayedCodecName, false);
            if (v == null)
            {
                return names;
            }

            foreach (VideoLevel l in v.VideoLevels.Values)
            {
                names.Add(l.Level);
            }
            return names;
        }

        /// <summary>
        /// Returns a new list holding the same option objects as the catalogue, so editing an
        /// option changes the catalogue itself.
        /// </summary>
        public static List<VideoLevelOption> GetAllVideoLevelOptions()
        {
            List<VideoLevelOption> options = new List<VideoLevelOption>();
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    foreach (VideoLevel l in v.VideoLevels.Values)
                    {
                        options.AddRange(l.VideoLevelOptions);
                    }
                }
            }
            return options;
        }

        /// <summary>
        /// Unlike the name queries, a successful lookup returns the level's own VideoLevelOptions
        /// list rather than a copy, so adding to or removing from the result alters the catalogue.
        /// The empty results for missing steps are new lists. videoLevelId must match the level
        /// text exactly.
        /// </summary>
        public static List<VideoLevelOption> GetVideoLevelOptions(JobFile.Output.OutputTypeEnum outputTypeEnum, String displayedCodecName, String videoLevelId, bool expertMode)
        {
            if (expertMode)
            {
                return GetAllVideoLevelOptions();
            }

            String outputType = OutputTypeToId(outputTypeEnum);

            List<VideoLevelOption> options = new List<VideoLevelOption>();

            OutputType o = FindOutput(outputType, false);
            if (o == null)
            {
                return options;
            }
            VideoCodec v = o.FindVideoCodecByDisplayedName(displayedCodecName, false);
            if (v == null)
            {
                return options;
            }
            VideoLevel l = v.FindVideoLevel(videoLevelId, false);
            if (l == null)
            {
                return options;
            }
            return l.VideoLevelOptions;
        }
        /// <summary>
        /// Channel ids across all codecs and output types, with repeats; the added rows contribute
        /// "1".
        /// </summary>
        public static List<String> GetAllAudioChannels()
        {
            List<String> names = new List<string>();
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (AudioCodec a in o.AudioCodecs)
                {
                    foreach (AudioChannel c in a.AudioChannels.Values)
                    {
                        names.Add(c.ChannelId);
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// Walks from output type to codec by displayed name. Channel order follows the codec's
        /// AudioChannels dictionary.
        /// </summary>
        public static List<String> GetAudioChannels(JobFile.Output.OutputTypeEnum outputTypeEnum, String displayedCodecName, bool expertMode)
        {
            if (expertMode)
            {
                return GetAllAudioChannels();
            }

            List<String> names = new List<string>();
            String outputType = OutputTypeToId(outputTypeEnum);
            OutputType o = FindOutput(outputType, false);
            if (o == null)
            {
                return names;
            }
            AudioCodec a = o.FindAudioCodecByDisplayedName(displayedCodecName, false);
            if (a == null)
            {
                return names;
            }

            foreach (AudioChannel c in a.AudioChannels.Values)
            {
                names.Add(c.ChannelId);
            }
            return names;
        }

        /// <summary>
        /// Every bitrate value at every node, repeated where shared; 0 appears for rows whose
        /// codecBitRate was NA.
        /// </summary>
        public static List<int> GetAllAudioBitrates()
        {
            List<int> names = new List<int>();
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (AudioCodec a in o.AudioCodecs)
                {
                    foreach (AudioChannel c in a.AudioChannels.Values)
                    {
                        foreach (AudioBitrate b in c.AudioBitrates.Values)
                        {
                            names.Add(b.Bitrate);
                        }
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// channelId must match the channels column text exactly, such as "1". A miss at the output
        /// type, codec or channel step gives an empty list.
        /// </summary>
        public static List<int> GetAudioBitrates(JobFile.Output.OutputTypeEnum outputTypeEnum, String displayedCodecName, String channelId, bool expertMode)
        {
            if (expertMode)
            {
                return GetAllAudioBitrates();
            }

            List<int> names = new List<int>();
            String outputType = OutputTypeToId(outputTypeEnum);
            OutputType o = FindOutput(outputType, false);
            if (o == null)
            {
                return names;
            }
            AudioCodec a = o.FindAudioCodecByDisplayedName(displayedCodecName, false);
            if (a == null)
            {
                return names;
            }
            AudioChannel c = a.FindAudioChannel(channelId, false);
            if (c == null)
            {
                return names;
            }

            foreach (AudioBitrate b in c.AudioBitrates.Values)
            {
                names.Add(b.Bitrate);
            }
            return names;
        }


        /// <summary>
        /// Includes the 0 entry that AddSampleRateEntry adds under each bitrate, so 0 appears at
        /// least once for every bitrate node built by Load.
        /// </summary>
        public static List<int> GetAllAudioSampleRates()
        {
            List<int> names = new List<int>();
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (AudioCodec a in o.AudioCodecs)
                {
                    foreach (AudioChannel c in a.AudioChannels.Values)
                    {
                        foreach (AudioBitrate b in c.AudioBitrates.Values)
                        {
                            foreach (AudioSamplerate s in b.AudioSamplerates.Values)
                            {
                                names.Add(s.Samplerate);
                            }
                        }
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// bitrate must be the integer key as stored, such as 48000, or 0 for an NA row. For any
        /// bitrate built by Load, the returned rates include 0.
        /// </summary>
        public static List<int> GetAudioSamplerates(JobFile.Output.OutputTypeEnum outputTypeEnum, String displayedCodecName, String channelId, int bitrate, bool expertMode)
        {
            if (expertMode)
            {
                return GetAllAudioSampleRates();
            }

            List<int> names = new List<int>();
            String outputType = OutputTypeToId(outputTypeEnum);
            OutputType o = FindOutput(outputType, false);
            if (o == null)
            {
                return names;
            }
            AudioCodec a = o.FindAudioCodecByDisplayedName(displayedCodecName, false);
            if (a == null)
            {
                return names;
            }
            AudioChannel c = a.FindAudioChannel(channelId, false);
            if (c == null)
            {
                return names;
            }
            AudioBitrate b = c.FindAudioBitrate(bitrate, false);
            if (b == null)
            {
                return names;
            }

            foreach (AudioSamplerate s in b.AudioSamplerates.Values)
            {
                names.Add(s.Samplerate);
            }
            return names;
        }
        /// <summary>
        /// Returns the same rates as text, formatted with the current culture. The expertMode flag
        /// is passed through unchanged.
        /// </summary>
        public static List<String> GetAudioSamplerateIds(JobFile.Output.OutputTypeEnum outputTypeEnum, String displayedCodecName, String channelId, int bitrate, bool expertMode)
        {
            List<String> names = new List<string>();
            foreach (int a in GetAudioSamplerates(outputTypeEnum, displayedCodecName, channelId, bitrate, expertMode))
            {
                names.Add(a.ToString());
            }
            return names;
        }


        /// <summary>
        /// Takes the first complete path in enumeration order: the first codec that has a channel
        /// with a bitrate with a sample rate. A codec or channel without such a path is passed
        /// over, but the out values it set stay until a later node overwrites them.
        /// </summary>
        public static void GetDefaultAudioCodec(JobFile.Output.OutputTypeEnum outputTypeEnum, out string DisplayedCodecName, out string Channels, out int Bitrate, out int SampleRate)
        {
            DisplayedCodecName = "unknown-codec";
            Channels = "unknown-channels";
            Bitrate = 0;
            SampleRate = 0;

            String outputType = OutputTypeToId(outputTypeEnum);
            OutputType o = FindOutput(outputType, false);
            if (o != null)
            {
                foreach (AudioCodec a in o.AudioCodecs)
                {
                    DisplayedCodecName = a.DisplayedName; ;
                    foreach (AudioChannel c in a.AudioChannels.Values)
                    {
                        Channels = c.ChannelId;
                        foreach (AudioBitrate b in c.AudioBitrates.Values)
                        {
                            Bitrate = b.Bitrate;
                            foreach (AudioSamplerate s in b.AudioSamplerates.Values)
                            {
                                SampleRate = s.Samplerate;
                                return;
                            }
                        }
                    }
                }
            }
            Debug.Assert(false, "GetDefaultAudioCodec failed");
            // Reached only when no complete path exists. After the debug assertion, these values
            // replace whatever a partial path left in the out parameters.
            DisplayedCodecName = "RealAudio";
            Channels = "1";
            Bitrate = 6000;
            SampleRate = 0;
            return;
        }

        /// <summary>
        /// Picks the first codec, level and option in enumeration order and reports that option's
        /// Framerate, which need not be the highest in the level. A codec or level with no options
        /// is passed over.
        /// </summary>
        public static void GetDefaultVideoCodec(JobFile.Output.OutputTypeEnum outputTypeEnum, out string DisplayedCodecName, out string level, out double maxFrameRate)
        {
            // default to first video codec for the output type
            String outputType = OutputTypeToId(outputTypeEnum);
            OutputType o = FindOutput(outputType, false);
            DisplayedCodecName = "";
            level = "";
            maxFrameRate = 0.0;
            if (o != null)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    DisplayedCodecName = v.DisplayedName; ;
                    foreach (VideoLevel l in v.VideoLevels.Values)
                    {
                        level = l.Level;
                        foreach (VideoLevelOption option in l.VideoLevelOptions)
                        {
                            maxFrameRate = option.Framerate;
                            return;
                        }
                    }
                }
            }
            Debug.Assert(false, "GetDefaultVideoCodec failed");
            // Reached only when no codec has a level with an option; after the debug assertion
            // these values replace the empty ones set above.
            DisplayedCodecName = "RealVideo";
            level = "NA";
            maxFrameRate = 15.0;
            return;
        }

        /// <summary>
        /// Returns the displayed name of the first codec, in any output type, whose CodecId matches
        /// exactly. Unknown ids come back unchanged.
        /// </summary>
        public static string AudioCodecIdToName(string codecId)
        {
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (AudioCodec a in o.AudioCodecs)
                {
                    if (a.CodecId == codecId)
                    {
                        return a.DisplayedName;
                    }
                }
            }
            return codecId; // default to codec id
        }
        /// <summary>
        /// Reverse of AudioCodecIdToName. Because Load groups codecs by displayed name and
        /// overwrites CodecId, the id returned comes from the last row loaded for that name in the
        /// first matching output type.
        /// </summary>
        public static string AudioCodecNameToId(string codecName)
        {
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (AudioCodec a in o.AudioCodecs)
                {
                    if (a.DisplayedName == codecName)
                    {
                        return a.CodecId;
                    }
                }
            }
            return codecName;
        }
        /// <summary>
        /// Compares ids case-insensitively, unlike VideoCodecNameToId and
        /// DisplayedNameToCodecIdAndProfile, which compare exactly. When called from AddVideoEntry
        /// during Load, it sees only the rows loaded so far.
        /// </summary>
        public static string VideoCodecIdToName(string codecId)
        {
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    if (v.CodecId.ToLower() == codecId.ToLower())
                    {
                        return v.DisplayedName;
                    }
                }
            }
            return codecId; // default to codec id
        }
        /// <summary>
        /// Exact match on the displayed name, with the first output type found taking precedence;
        /// unknown names are returned as given.
        /// </summary>
        public static string VideoCodecNameToId(string codecName)
        {
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    if (v.DisplayedName == codecName)
                    {
                        return v.CodecId;
                    }
                }
            }
            return codecName;
        }

        /// <summary>
        /// Looks for a codec with this displayed name first. If none exists, the name is split at
        /// the first hyphen: "X-Main" gives codecId "X" and profileId "Main", "A-B-C" gives "A" and
        /// "B-C", and a name without a hyphen becomes the codec id with an empty profile.
        /// </summary>
        public static void DisplayedNameToCodecIdAndProfile(string displayedName, out string codecId, out string profileId)
        {
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    if (v.DisplayedName == displayedName)
                    {
                        codecId = v.CodecId;
                        profileId = v.ProfileId;
                        return;
                    }
                }
            }
            int p = displayedName.IndexOf("-");
            if (p != -1)
            {
                codecId = displayedName.Substring(0, p);
                profileId = displayedName.Substring(p + 1);
            }
            else
            {
                codecId = displayedName;
                profileId = "";
            }
        }

        /// <summary>
        /// Tries an exact codec and profile match first, then any codec with that id regardless of
        /// profile. Otherwise it builds "codecId-profileId", which DisplayedNameToCodecIdAndProfile
        /// splits back into the same pair when codecId contains no hyphen.
        /// </summary>
        public static string CodecIdAndProfileToDisplayedName(string codecId, string profileId)
        {
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    if (codecId == v.CodecId && profileId == v.ProfileId)
                    {
                        return v.DisplayedName;
                    }
                }
            }
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    if (codecId == v.CodecId)
                    {
                        return v.DisplayedName;
                    }
                }
            }
            return String.Format("{0}-{1}", codecId, profileId);
        }

        /// <summary>
        /// Tries exact ids first, then searches the display labels for a substring, in list order.
        /// "640x480" finds VGA through "640x480 (VGA)", and "240" finds QVGA, the first label
        /// containing it. Returns null when neither pass matches.
        /// </summary>
        public static FrameSize FindFrameSizeById(string frameSizeId)
        {
            foreach (FrameSize f in FrameSizes)
            {
                if (f.FrameSizeId == frameSizeId)
                {
                    return f;
                }
            }
            foreach (FrameSize f in FrameSizes)
            {
                if (f.DisplayedName.IndexOf(frameSizeId) != -1)
                {
                    return f;
                }
            }
            return null;
        }
        /// <summary>
        /// Exact width and height match against the presets; a size not in the list, such as
        /// 640x360, gives null.
        /// </summary>
        public static FrameSize FindFrameSizeBySize(int width, int height)
        {
            foreach (FrameSize f in FrameSizes)
            {
                if (f.Width == width && f.Height == height)
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans every output type for codecs with this displayed name. Each match replaces the
        /// result until the result is THREEGPP_R5 or MP4, after which later matches are ignored:
        /// matches in "rm" then "mp4" give MP4, while "r5" then "rm" keeps THREEGPP_R5. The outcome
        /// depends on the order in which output types are enumerated; no match gives UNKNOWN.
        /// </summary>
        public static JobFile.Output.OutputTypeEnum VideoCodecNameToOutputType(string codecName)
        {
            bool foundit = false;
            JobFile.Output.OutputTypeEnum foundOutputType = JobFile.Output.OutputTypeEnum.RA_RV;
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    if (v.DisplayedName == codecName)
                    {
                        // only translate if the outputType isn't already one of the new ones
                        if (foundOutputType != JobFile.Output.OutputTypeEnum.THREEGPP_R5 && foundOutputType != JobFile.Output.OutputTypeEnum.MP4)
                        {
                            foundOutputType = OutputTypeIdToType(o.OutputTypeId);
                            foundit = true;
                        }
                    }
                }
            }
            if (!foundit)
            {
                return JobFile.Output.OutputTypeEnum.UNKNOWN;
            }
            else
            {
                return foundOutputType;
            }
        }
        /// <summary>
        /// Uses the same precedence as VideoCodecNameToOutputType but matches CodecId exactly. When
        /// nothing matches it returns false and leaves foundOutputType at RA_RV, so callers must
        /// check the return value.
        /// </summary>
        public static bool VideoCodecIdToOutputType(string codecId, out JobFile.Output.OutputTypeEnum foundOutputType)
        {
            bool foundit = false;
            foundOutputType = JobFile.Output.OutputTypeEnum.RA_RV;
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (VideoCodec v in o.VideoCodecs)
                {
                    if (v.CodecId == codecId)
                    {
                        // only translate if the outputType isn't already one of the new ones
                        if (foundOutputType != JobFile.Output.OutputTypeEnum.THREEGPP_R5 && foundOutputType != JobFile.Output.OutputTypeEnum.MP4)
                        {
                            foundOutputType = OutputTypeIdToType(o.OutputTypeId);
                            foundit = true;
                        }
                    }
                }
            }
            return foundit;
        }
        /// <summary>
        /// Audio counterpart of VideoCodecNameToOutputType. It matches by displayed name and stops
        /// updating once THREEGPP_R5 or MP4 is reached; THREEGPP_R6 can still be replaced by a
        /// later match. No match gives UNKNOWN.
        /// </summary>
        public static JobFile.Output.OutputTypeEnum AudioCodecNameToOutputType(string codecName)
        {
            bool foundit = false;
            JobFile.Output.OutputTypeEnum foundOutputType = JobFile.Output.OutputTypeEnum.RA_RV;
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (AudioCodec a in o.AudioCodecs)
                {
                    if (a.DisplayedName == codecName)
                    {
                        // only translate if the outputType isn't already one of the new ones
                        if (foundOutputType != JobFile.Output.OutputTypeEnum.THREEGPP_R5 && foundOutputType != JobFile.Output.OutputTypeEnum.MP4)
                        {
                            foundOutputType = OutputTypeIdToType(o.OutputTypeId);
                            foundit = true;
                        }
                    }
                }
            }
            if (!foundit)
            {
                return JobFile.Output.OutputTypeEnum.UNKNOWN;
            }
            else
            {
                return foundOutputType;
            }
        }
        /// <summary>
        /// Audio counterpart of VideoCodecIdToOutputType, matching CodecId exactly. A false result
        /// means foundOutputType holds only the initial RA_RV value.
        /// </summary>
        public static bool AudioCodecIdToOutputType(string codecId, out JobFile.Output.OutputTypeEnum foundOutputType)
        {
            bool foundit = false;
            foundOutputType = JobFile.Output.OutputTypeEnum.RA_RV;
            foreach (OutputType o in Table.OutputTypes.Values)
            {
                foreach (AudioCodec a in o.AudioCodecs)
                {
                    if (a.CodecId == codecId)
                    {
                        // only translate if the outputType isn't already one of the new ones
                        if (foundOutputType != JobFile.Output.OutputTypeEnum.THREEGPP_R5 && foundOutputType != JobFile.Output.OutputTypeEnum.MP4)
                        {
                            foundOutputType = OutputTypeIdToType(o.OutputTypeId);
                            foundit = true;
                        }
                    }
                }
            }
            return foundit;
        }

        public static bool IsAllowedToCreateOutputType(JobFile.Output.OutputTypeEnum outputTypeEnum)
        {
            // For mp3, r5, r6 and rm the test is more than one codec, not at least one. Load adds a
            // "None" codec row for them, so a real codec must exist as well before the output type
            // counts as creatable. Types without that row, such as mp4, need at least one codec.
            int minCount = (outputTypeEnum == JobFile.Output.OutputTypeEnum.MP4) ? 0 : 1;
            // Audio and video codecs are counted separately, and either count is enough. Expert
            // mode is forced off so that only this output type's codecs are counted.
            return (GetVideoCodecs(outputTypeEnum, false).Count > minCount || GetAudioCodecs(outputTypeEnum, false).Count > minCount);
        }
    }
}
