/*
 * Holds the video settings of one output stream and moves them between an XML job tree and the
 * live object. Defaults come from the codec table for the output type. ToConstraints pulls
 * quality, buffer time, codec and level, and then framerate, frame size and bitrates, into what
 * the table's level options allow. It first tries to keep either the framerate or the frame size
 * unchanged, and only clamps both when neither way works. IsConsistent runs the same tests without
 * changing anything. Enum settings are translated to and from the strings stored in the file, and
 * the Loaded* fields snapshot part of the settings after construction, cloning or deserialization.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JobFile
{

	public class VideoStream : Stream
	{
		/// <summary>
		/// Snapshot fields, written only by AssignLoadedValues here. The constructor overwrites
		/// these initializers before it returns.
		/// </summary>
		public string LoadedDisplayedName = "";
		
		public int LoadedQuality = 90;
		
		public double LoadedMaxFramerate = 30;
		
		public int LoadedOutputWidth;
		
		public int LoadedOutputHeight;
		
		public string LoadedLevel = "";
		
		public int LoadedAvgBitrate = 15000;
		
		public int LoadedMaxBitrate = 18000;

		/// <summary>
		/// For RA_RV output only three of these survive a write and read. VERY_HIGH is written as
		/// "high", VERY_LOW as "low", and those strings read back as HIGH and LOW.
		/// </summary>
		public enum EncodingComplexityEnum
		{
			VERY_LOW,
			LOW,
			MEDIUM,
			HIGH,
			VERY_HIGH
		};

		public enum FrameRateModeEnum
		{
			SHARP, // not smooth
			NORMAL,
			SMOOTH, // not sharp
			SLIDESHOW
		};

		/// <summary>
		/// An unrecognized or missing RateControlMethod attribute is read as CBR.
		/// </summary>
		public enum RateControlMethodEnum
		{
			CBR,
			VBR_BITRATE,
			VBR_QUALITY,
			VBR_UNCONSTRAINED_QUALITY,
			VBR_UNCONSTRAINED_BITRATE
		};

		/// <summary>
		/// Until deserialization sets them, these three hold their enum's first member (CBR,
		/// VERY_LOW, SHARP), the C# default.
		/// </summary>
		public RateControlMethodEnum RateControlMethod;

		public EncodingComplexityEnum EncodingComplexity;

		public FrameRateModeEnum FrameRateMode;

		public string DisplayedName = "";

		public int Quality = 90;

		/// <summary>
		/// ToConstraints clamps this to 0..1 for the 3GPP output types and only raises negatives to
		/// 0 for MP4.
		/// </summary>
		public double MaxVideoBufferTime = 4.0;

		public double MaxFramerate = 30.0;

		public double MaxKeyFrameInterval = 5.0;

		public bool EnableLossProtection = false;

		/// <summary>
		/// Deserialization resets both to 0 when either is below 32, so a half-given size never
		/// remains.
		/// </summary>
		public int OutputWidth = 0;

		public int OutputHeight = 0;

		public bool ResizeQuality = true;

		public bool MaintainAspectRatio = true;

		public string Level = "";

		/// <summary>
		/// Both are capped against the same level option Bitrate, and neither is compared with the
		/// other.
		/// </summary>
		public int AvgBitrate = 150000;

		public int MaxBitrate = 180000;


		/// <summary>
		/// Only codec name, level and max framerate come from the table; other fields keep their
		/// initializers. Constraining with framerate priority keeps the table's framerate and
		/// shrinks the frame size if needed.
		/// </summary>
		public VideoStream(Output.OutputTypeEnum outputType) : base(outputType)
		{
			// Get some default values.
			lannera.CodecTable.GetDefaultVideoCodec(outputType, out DisplayedName, out Level, out MaxFramerate);
			
			// Constrain all values to valid ranges.
			ToConstraints(true, true);

			// ToConstraints disables the stream only when "None" is the sole codec, so this also
			// covers a default of "None" among other choices.
			if (DisplayedName == "None") Enabled = false;

			AssignLoadedValues();
		}

		/// <summary>
		/// Only these eight fields are snapshotted. Enums, buffer time, key frame interval and the
		/// boolean flags have no Loaded copy.
		/// </summary>
		private void AssignLoadedValues()
		{
			LoadedDisplayedName = this.DisplayedName;
			LoadedQuality = this.Quality;
			LoadedMaxFramerate = this.MaxFramerate;
			LoadedOutputWidth = this.OutputWidth;
			LoadedOutputHeight = this.OutputHeight;
			LoadedLevel = this.Level;
			LoadedAvgBitrate = this.AvgBitrate;
			LoadedMaxBitrate = this.MaxBitrate;
		}



		/// <summary>
		/// Same pattern as the audio stream: defaults from the constructor are overwritten, not
		/// re-constrained, then re-snapshotted.
		/// </summary>
		public override Stream Clone()
		{
			VideoStream newStream = new VideoStream(this.OutputType);

			newStream.Enabled = this.Enabled;
			newStream.DisplayedName = this.DisplayedName;
			newStream.RateControlMethod = this.RateControlMethod;
			newStream.EncodingComplexity = this.EncodingComplexity;
			newStream.FrameRateMode = this.FrameRateMode;
			newStream.Quality = this.Quality;
			newStream.MaxVideoBufferTime = this.MaxVideoBufferTime;
			newStream.MaxFramerate = this.MaxFramerate;
			newStream.MaxKeyFrameInterval = this.MaxKeyFrameInterval;
			newStream.EnableLossProtection = this.EnableLossProtection;
			newStream.OutputWidth = this.OutputWidth;
			newStream.OutputHeight = this.OutputHeight;
			newStream.ResizeQuality = ResizeQuality;

			newStream.Level = this.Level;
			newStream.AvgBitrate = this.AvgBitrate;
			newStream.MaxBitrate = this.MaxBitrate;
			newStream.MaintainAspectRatio = this.MaintainAspectRatio;

			newStream.AssignLoadedValues();

			return newStream;
		}


		/// <summary>
		/// Each later lookup depends on the codec and level settled before it. The method returns
		/// as soon as the settings fit one level option, so at most one of the three repair
		/// strategies below is applied.
		/// </summary>
		public void ToConstraints(bool quiet, bool prioritizeFrameRateOverResolution)
		{
			// Do nothing. We're in Expert Mode, and we trust the user knows what they are doing.
			if (Top.JobFileInstanceBeingLoaded.ExpertMode) return;

			// Quality is clamped to 0..100; for example, 120 becomes 100 and -5 becomes 0.
			if (Quality < 0) Quality = 0;
			if (Quality > 100) Quality = 100;

			if (OutputType == Output.OutputTypeEnum.THREEGPP_R5 ||
				OutputType == Output.OutputTypeEnum.THREEGPP_R6)
			{
				if (MaxVideoBufferTime < 0.0) MaxVideoBufferTime = 0.0;
				if (MaxVideoBufferTime > 1.0) MaxVideoBufferTime = 1.0;
			}

			if (OutputType == Output.OutputTypeEnum.MP4)
			{
				if (MaxVideoBufferTime < 0.0) MaxVideoBufferTime = 0.0;
			}
				
						
			List<string> codecList = lannera.CodecTable.GetVideoCodecs(OutputType, false);
			if (!codecList.Contains(this.DisplayedName))
			{
				// An unknown codec falls back to the table's first one, and the stream is disabled
				// if "None" is the only choice.
				DisplayedName = codecList[0];
				if (DisplayedName == "None" && codecList.Count == 1)
					Enabled = false;
				// OK, video codec change was silent.
			}

			// Levels are looked up for the codec just settled, so a codec change can reset the
			// level to the first allowed one.
			List<string> levelList = lannera.CodecTable.GetVideoLevels(OutputType, this.DisplayedName, false);
			if (!levelList.Contains(this.Level))
			{
				Level = levelList[0];
				// OK, Level change was silent.
			}

			// Each option is one allowed combination. The stream passes when a single option
			// admits framerate, frame size and both bitrates together; three matches spread over
			// different options do not count.
			List<lannera.CodecTable.VideoLevelOption> videoLevelOptionsList = lannera.CodecTable.GetVideoLevelOptions(OutputType, DisplayedName, Level, false);
			foreach (lannera.CodecTable.VideoLevelOption videoLevelOption in videoLevelOptionsList)
			{
				if (MaxFramerate <= videoLevelOption.Framerate &&
					videoLevelOption.IsValidFrameSize(OutputWidth, OutputHeight) &&
					AvgBitrate <= videoLevelOption.Bitrate &&
					MaxBitrate <= videoLevelOption.Bitrate)
				{
					return; // Yup, we are valid.
				}
			}

			// Keeping the framerate: the first option whose framerate and bitrates fit is used,
			// and the frame size is shrunk to its limits. A limit of 0 leaves that dimension
			// alone.
			if (prioritizeFrameRateOverResolution)
			{
				foreach (lannera.CodecTable.VideoLevelOption videoLevelOption in videoLevelOptionsList)
				{
					if (MaxFramerate <= videoLevelOption.Framerate &&
						AvgBitrate <= videoLevelOption.Bitrate &&
						MaxBitrate <= videoLevelOption.Bitrate)
					{
						// Framerate is OK, size must change.
						int width = OutputWidth;
						int height = OutputHeight;

						// Each dimension is capped on its own, so 640x480 against a 352x288 option
						// becomes 352x288, while 320x480 becomes 320x288.
						if (videoLevelOption.Width != 0 && OutputWidth > videoLevelOption.Width)
						{
							width = videoLevelOption.Width;
						}
						if (videoLevelOption.Height != 0 && OutputHeight > videoLevelOption.Height)
						{
							height = videoLevelOption.Height;
						}

						OutputWidth = width;
						OutputHeight = height;

						return;
					}
				}
			}
			else
			{
				// Keeping the frame size: the first option whose size and bitrates fit supplies
				// the framerate. It is assigned, not capped, so it can go up as well as down.
				foreach (lannera.CodecTable.VideoLevelOption videoLevelOption in videoLevelOptionsList)
				{
					if (videoLevelOption.IsValidFrameSize(OutputWidth, OutputHeight) &&
						AvgBitrate <= videoLevelOption.Bitrate &&
						MaxBitrate <= videoLevelOption.Bitrate)
					{
						// Size is OK, Framerate must change.
						MaxFramerate = videoLevelOption.Framerate;

						return;
					}
				}
			}

			// Total failure! Push both!
			{
				// No option fits on any path, so the first option is forced. Framerate is capped,
				// then the size is handled by its constraint kind and both bitrates are capped;
				// for example, AvgBitrate 400000 against Bitrate 128000 becomes 128000.
				lannera.CodecTable.VideoLevelOption videoLevelOption = videoLevelOptionsList[0];

				if (MaxFramerate > videoLevelOption.Framerate) MaxFramerate = videoLevelOption.Framerate;

				switch (videoLevelOption.FrameSizeConstraint)
				{
					case lannera.CodecTable.VideoLevelOption.FrameSizeConstraintEnum.NONE:
						// With no size limit only the bitrates are capped.
						if (MaxBitrate > videoLevelOption.Bitrate) MaxBitrate = videoLevelOption.Bitrate;
						if (AvgBitrate > videoLevelOption.Bitrate) AvgBitrate = videoLevelOption.Bitrate;

						return;

					case lannera.CodecTable.VideoLevelOption.FrameSizeConstraintEnum.FIXED_RESOLUTION:
						// A fixed-resolution option replaces the size outright, even when the
						// current one is smaller.
						OutputWidth = videoLevelOption.Width;
						OutputHeight = videoLevelOption.Height;

						if (MaxBitrate > videoLevelOption.Bitrate) MaxBitrate = videoLevelOption.Bitrate;
						if (AvgBitrate > videoLevelOption.Bitrate) AvgBitrate = videoLevelOption.Bitrate;

						return;

					case lannera.CodecTable.VideoLevelOption.FrameSizeConstraintEnum.MAX_RESOLUTION:
						int width = OutputWidth;
						int height = OutputHeight;

						if (videoLevelOption.Width != 0 && OutputWidth > videoLevelOption.Width)
						{
							width = videoLevelOption.Width;
						}
						if (videoLevelOption.Height != 0 && OutputHeight > videoLevelOption.Height)
						{
							height = videoLevelOption.Height;
						}

						OutputWidth = width;
						OutputHeight = height;

						if (MaxBitrate > videoLevelOption.Bitrate) MaxBitrate = videoLevelOption.Bitrate;
						if (AvgBitrate > videoLevelOption.Bitrate) AvgBitrate = videoLevelOption.Bitrate;

						return;
				} // switch
			} // total failure.
		}

		/// <summary>
		/// Quality out of range returns false without adding a message. Codec and level are always
		/// looked up with the expert flag off, unlike the audio check.
		/// </summary>
		public override bool IsConsistent(Output.OutputTypeEnum OutputType, ref List<string> errors)
		{
			// Check Quality bounds.
			if (Quality < 0 || Quality > 100) return false;

			List<string> codecList = lannera.CodecTable.GetVideoCodecs(OutputType, false);
			if (!codecList.Contains(this.DisplayedName))
			{
				errors.Add(string.Format("Video Codec '{0}' is unknown or inconsistent with output type '{1}'", DisplayedName, lannera.CodecTable.OutputTypeToName(OutputType)));
				return false;
			}

			List<string> levelList = lannera.CodecTable.GetVideoLevels(OutputType, DisplayedName, false);
			if (!levelList.Contains(this.Level))
			{
				errors.Add(string.Format("Video level definition '{0}' is inconsistent with video codec '{1}'", Level, DisplayedName));
				return false;
			}

			List<lannera.CodecTable.VideoLevelOption> videoLevelOptionsList = lannera.CodecTable.GetVideoLevelOptions(OutputType, DisplayedName, Level, false);

			// Messages are collected per option because a failure only matters when every option
			// fails.
			List<List<string>> allErrorsList = new List<List<string>>();

			foreach (lannera.CodecTable.VideoLevelOption videoLevelOption in videoLevelOptionsList)
			{

				List<string> itemErrors = new List<string>();

				if (MaxFramerate > videoLevelOption.Framerate)
				{
					itemErrors.Add(string.Format("Framerate {0} is inconsistent with video codec {1}, level {2}", MaxFramerate, DisplayedName, Level));
				}
				if (!videoLevelOption.IsValidFrameSize(OutputWidth, OutputHeight))
				{
					itemErrors.Add(string.Format("Frame size {0} x {1} is inconsistent with video codec {2}, level {3}", OutputWidth, OutputHeight, DisplayedName, Level));
				}
				if (AvgBitrate > videoLevelOption.Bitrate)
				{
					itemErrors.Add(string.Format("Avg. bitrate {0} is inconsistent with video codec {1}, level {2}", AvgBitrate, DisplayedName, Level));
				}
				if (MaxBitrate > videoLevelOption.Bitrate)
				{
					itemErrors.Add(string.Format("Max. bitrate {0} is inconsistent with video codec {1}, level {2}", MaxBitrate, DisplayedName, Level));
				}

				// The first option with no mismatches ends the check, and its earlier collected
				// messages are dropped.
				if (itemErrors.Count == 0)
					return true; // We pass!

				allErrorsList.Add(itemErrors);
			}

			// When every option fails, only the first option's messages are reported.
			foreach (string error in allErrorsList[0])
				errors.Add(error);

			return false;
		}

		/// <summary>
		/// Matching ignores case. RA_RV folds five strings onto three values, and an unknown string
		/// or output type gives MEDIUM; for example, "Very-High" on RA_RV gives HIGH.
		/// </summary>
		private EncodingComplexityEnum StringToEncodingComplexity(string complexity)
		{
			complexity = complexity.ToLower();

			switch (OutputType)
			{
				case Output.OutputTypeEnum.RA_RV:
					switch (complexity)
					{
						case "very-high": return EncodingComplexityEnum.HIGH;
						case "high": return EncodingComplexityEnum.HIGH;
						case "medium": return EncodingComplexityEnum.MEDIUM;
						case "low": return EncodingComplexityEnum.LOW;
						case "very-low": return EncodingComplexityEnum.LOW;
						default: return EncodingComplexityEnum.MEDIUM;
					}
				case Output.OutputTypeEnum.THREEGPP_R5:
				case Output.OutputTypeEnum.THREEGPP_R6:
				case Output.OutputTypeEnum.MP4:
					switch (complexity)
					{
						case "very-high": return EncodingComplexityEnum.VERY_HIGH;
						case "high": return EncodingComplexityEnum.HIGH;
						case "medium": return EncodingComplexityEnum.MEDIUM;
						case "low": return EncodingComplexityEnum.LOW;
						case "very-low": return EncodingComplexityEnum.VERY_LOW;
						default: return EncodingComplexityEnum.MEDIUM;
					}
			} // switch
			return EncodingComplexityEnum.MEDIUM;
		}
		
		/// <summary>
		/// Inverse of StringToEncodingComplexity for the same output types. Other output types fall
		/// through to "Medium".
		/// </summary>
		private string EncodingComplexityToString(EncodingComplexityEnum encodingComplexity)
		{
			switch (OutputType)
			{
				case Output.OutputTypeEnum.RA_RV:
					switch (encodingComplexity)
					{
						case EncodingComplexityEnum.VERY_HIGH: return "high";
						case EncodingComplexityEnum.HIGH: return "high";
						case EncodingComplexityEnum.MEDIUM: return "medium";
						case EncodingComplexityEnum.LOW: return "low";
						case EncodingComplexityEnum.VERY_LOW: return "low";
					}
					break;

				case Output.OutputTypeEnum.THREEGPP_R5:
				case Output.OutputTypeEnum.THREEGPP_R6:
				case Output.OutputTypeEnum.MP4:
					
					switch (encodingComplexity)
					{
						case EncodingComplexityEnum.VERY_HIGH: return "very-high";
						case EncodingComplexityEnum.HIGH: return "high";
						case EncodingComplexityEnum.MEDIUM: return "medium";
						case EncodingComplexityEnum.LOW: return "low";
						case EncodingComplexityEnum.VERY_LOW: return "very-low";
					}
					break;
			}

			return "Medium";
		}

		private string Capitalize(string s)
		{
			// An empty string is returned as it is; Level is only passed here when it is neither
			// "na" nor "auto".
			if (s == "") return s;
			// For example, "baseline" or "BASELINE" both become "Baseline"; a string starting with
			// a digit only has its remaining letters lowered.
			return s.Substring(0,1).ToUpper() + s.Substring(1).ToLower();
		}


		public override bool DeserializeStreamFromTree(XmlNode node, bool quiet, bool toConstraints)
		{
			// The license check below runs before any field other than Enabled is set, so a
			// rejected load leaves the remaining fields as they were.
			if (!base.DeserializeStreamFromTree(node, quiet, toConstraints)) return false;

			Enabled = true;

			string codecName = node.GetAttributeString("", "CodecName", "");
			string profile = node.GetAttributeString("", "Profile", "");

			// Codec ids are compared in lower case; ids not listed pass without a license check.
			switch (codecName.ToLower())
			{
				case "rv":
				if (!lannera.SKU.EnableRV)
				{
					Top.RecordLicenseError("RealVideo codec");
					return false;
				}
				break;

				case "mpeg4":
				if (!lannera.SKU.EnableMPEG4)
				{
					Top.RecordLicenseError("MPEG-4 codec");
					return false;
				}
				break;

				case "h263":
				if (!lannera.SKU.EnableH263)
				{
					Top.RecordLicenseError("H.263 codec");
					return false;
				}
				break;

				case "h264":
				if (!lannera.SKU.EnableH264)
				{
					Top.RecordLicenseError("H.264 codec");
					return false;
				}
				break;
			}




			// Codec id and profile together select the name used by the codec table lists.
			// SerializeToTree splits it back into both attributes.
			DisplayedName = lannera.CodecTable.CodecIdAndProfileToDisplayedName(codecName, profile);

			// The attribute is lowered first, so "VBRQuality" and "vbrquality" give the same
			// method.
			string rateControlMethod = node.GetAttributeString("", "RateControlMethod", "").ToLower();
			switch (rateControlMethod)
			{
				case "cbr": RateControlMethod = RateControlMethodEnum.CBR; break;
				case "vbrbitrate": RateControlMethod = RateControlMethodEnum.VBR_BITRATE; break;
				case "vbrquality": RateControlMethod = RateControlMethodEnum.VBR_QUALITY; break;
				case "vbrunconstrainedbitrate": RateControlMethod = RateControlMethodEnum.VBR_UNCONSTRAINED_BITRATE; break;
				case "vbrunconstrainedquality": RateControlMethod = RateControlMethodEnum.VBR_UNCONSTRAINED_QUALITY; break;
				default: RateControlMethod = RateControlMethodEnum.CBR; break;
			}


			// A missing Level reads as "Auto". "na" and "auto" get fixed spellings and any other
			// value is capitalized, so it can match the level lists.
			Level = node.GetAttributeString("", "Level", "auto");
			if (Level.ToLower() == "na")
			{
				Level = "NA";
			}
			else if(Level.ToLower() == "auto")
			{
				Level = "Auto";
			}
			else
			{
				// This all capitalization insanity is so the levels match the g2_encoder_config.xml format.
				Level = Capitalize(Level);
			}

			EncodingComplexity = StringToEncodingComplexity(node.GetAttributeString("", "EncodingComplexity", ""));


			string framerateMode = node.GetAttributeString("", "FramerateMode", "").ToLower();
			switch (framerateMode)
			{
				case "sharp": FrameRateMode = FrameRateModeEnum.SHARP; break;
				case "normal": FrameRateMode = FrameRateModeEnum.NORMAL; break;
				case "smooth": FrameRateMode = FrameRateModeEnum.SMOOTH; break;
				case "slideshow": FrameRateMode = FrameRateModeEnum.SLIDESHOW; break;
				default: FrameRateMode = FrameRateModeEnum.NORMAL; break;
			}

			// Missing attributes fall back to quality 90, buffer 4 seconds, framerate 30 and key
			// frame interval 5.
			Quality = node.GetAttributeInt("", "Quality", 90);
			MaxVideoBufferTime = node.GetAttributeFloat("", "MaxVideoBufferTime", 4);
			MaxFramerate = node.GetAttributeFloat("", "MaxFramerate", 30.0);
			MaxKeyFrameInterval = node.GetAttributeFloat("", "MaxKeyFrameInterval", 5);
			// The key frame interval has a floor of 0.1, so 0 or a negative value becomes 0.1.
			if (MaxKeyFrameInterval < 0.1) MaxKeyFrameInterval = 0.1;
			EnableLossProtection = node.GetAttributeBool("", "EnableLossProtection", false);
			OutputWidth = node.GetAttributeInt("", "OutputWidth", 0);
			OutputHeight = node.GetAttributeInt("", "OutputHeight", 0);
			// For example, 640x16 or 16x480 both become 0x0.
			if (OutputWidth < 32)
			{
				OutputWidth = 0;
				OutputHeight = 0;
			}
			if (OutputHeight < 32)
			{
				OutputWidth = 0;
				OutputHeight = 0;
			}
			
			// Any case of "high" gives true, a missing attribute gives true, and anything else,
			// such as "fast", gives false.
			ResizeQuality = node.GetAttributeString("", "ResizeQuality", "High").ToLower() == "high";
			
			AvgBitrate = node.GetAttributeInt("", "AvgBitrate", 0);
			MaxBitrate = node.GetAttributeInt("", "MaxBitrate", 0);
			// A missing bitrate copies the other one; Avg 0 with Max 200000 gives both 200000, and
			// both missing stay 0.
			if (AvgBitrate == 0) AvgBitrate = MaxBitrate;
			if (MaxBitrate == 0) MaxBitrate = AvgBitrate;

			if (DisplayedName == "None")
			{
				Enabled = false;
			}
			
			// The snapshot holds the file's values. Constraining afterwards prefers the loaded
			// frame size over the framerate.
			AssignLoadedValues();

			if (toConstraints)
				ToConstraints(quiet, false);

			return true;
		}

		public override XmlNode SerializeToTree(XmlNode audienceNode)
		{
			// A null node from the base is passed on, and no video attributes are written.
			XmlNode streamNode = base.SerializeToTree(audienceNode); // Opens the node.
			if (streamNode == null) return null;
			
			streamNode.SetAttributeString("", "xsi:type", "VideoStream");

			string codecName = "";
			string profile = "";
			lannera.CodecTable.DisplayedNameToCodecIdAndProfile(DisplayedName, out codecName, out profile);
			streamNode.SetAttributeString("", "CodecName", codecName);
			streamNode.SetAttributeString("", "Profile", profile);

			// Every level except "NA" is written in lower case, and DeserializeStreamFromTree
			// restores the capitalized form.
			if (Level.ToLower() == "na")
			{
				streamNode.SetAttributeString("", "Level", "NA");
			}
			else if (Level.ToLower() == "auto")
			{
				streamNode.SetAttributeString("", "Level", "auto");
			}
			else
			{
				streamNode.SetAttributeString("", "Level", Level.ToLower());
			}

			switch (RateControlMethod)
			{
				case RateControlMethodEnum.CBR: streamNode.SetAttributeString("", "RateControlMethod", "CBR"); break;
				case RateControlMethodEnum.VBR_BITRATE: streamNode.SetAttributeString("", "RateControlMethod", "VBRBitrate"); break;
				case RateControlMethodEnum.VBR_QUALITY: streamNode.SetAttributeString("", "RateControlMethod", "VBRQuality"); break;
				case RateControlMethodEnum.VBR_UNCONSTRAINED_BITRATE: streamNode.SetAttributeString("", "RateControlMethod", "VBRUnconstrainedBitrate"); break;
				case RateControlMethodEnum.VBR_UNCONSTRAINED_QUALITY: streamNode.SetAttributeString("", "RateControlMethod", "VBRUnconstrainedQuality"); break;
			}
			
			streamNode.SetAttributeString("", "EncodingComplexity", EncodingComplexityToString(EncodingComplexity));

			// FramerateMode and EnableLossProtection are written only for RA_RV. Other types read
			// them back as NORMAL and false.
			if (OutputType == Output.OutputTypeEnum.RA_RV)
			{
				switch (FrameRateMode)
				{
					case FrameRateModeEnum.NORMAL: streamNode.SetAttributeString("", "FramerateMode", "normal"); break;
					case FrameRateModeEnum.SHARP: streamNode.SetAttributeString("", "FramerateMode", "sharp"); break;
					case FrameRateModeEnum.SMOOTH: streamNode.SetAttributeString("", "FramerateMode", "smooth"); break;
					case FrameRateModeEnum.SLIDESHOW: streamNode.SetAttributeString("", "FramerateMode", "slideshow"); break;
				}
				streamNode.SetAttributeBool("", "EnableLossProtection", EnableLossProtection);
			}

			// With lannera.Program.BrokenJobfileMode set, Quality is not written, and a later load
			// gives it the default of 90.
			if (!lannera.Program.BrokenJobfileMode)
			{
				streamNode.SetAttributeInt("", "Quality", Quality);
			}

			streamNode.SetAttributeFloat("", "MaxVideoBufferTime", MaxVideoBufferTime);
			streamNode.SetAttributeFloat("", "MaxFramerate", MaxFramerate);
			streamNode.SetAttributeFloat("", "MaxKeyFrameInterval", MaxKeyFrameInterval);
			streamNode.SetAttributeInt("", "OutputWidth", OutputWidth);
			streamNode.SetAttributeInt("", "OutputHeight", OutputHeight);

			// Writes "high" or "fast". Reading treats anything other than "high" as false, so the
			// value round-trips.
			if (ResizeQuality)
			{
				streamNode.SetAttributeString("", "ResizeQuality", "high");
			}
			else
			{
				streamNode.SetAttributeString("", "ResizeQuality", "fast");
			}
			
			streamNode.SetAttributeFloat("", "AvgBitrate", AvgBitrate);
			streamNode.SetAttributeFloat("", "MaxBitrate", MaxBitrate);

			return streamNode;
		}
	}
}
