/*
 * Holds the audio settings of one output stream (codec, channels, bitrate and sample rate) and
 * moves them between an XML job tree and the live object. Defaults come from the codec table for
 * the output type. ToConstraints then replaces each invalid setting with the first allowed value,
 * in the order codec, channels, bitrate, sample rate, because each later list is looked up from
 * the values settled before it. The Loaded* fields keep a snapshot of the settings as they stood
 * after construction, cloning or deserialization. The ExpertMode flag of
 * Top.JobFileInstanceBeingLoaded skips constraining and is passed to the lookups in IsConsistent.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JobFile
{

	public class AudioStream : Stream
	{
		/// <summary>
		/// Set only by AssignLoadedValues here, so they keep the values from construction, Clone or
		/// deserialization until it runs again.
		/// </summary>
		public string LoadedCodecName = "";
		public string LoadedChannels = "";
		public int LoadedBitrate = 0;
		public int LoadedSamplerate = 0;

		/// <summary>
		/// Live settings. Channels is a string because it is matched against the string list
		/// returned by the codec table.
		/// </summary>
		public string CodecName = "";
		public string Channels = "";
		public int Bitrate = 0;
		public int Samplerate = 0;

		public AudioStream(Output.OutputTypeEnum outputType) : base (outputType)
		{
			// The four out arguments overwrite the field initializers above with the defaults for
			// this output type.
			lannera.CodecTable.GetDefaultAudioCodec(outputType, out CodecName, out Channels, out Bitrate, out Samplerate);

			// Constrain all values to valid ranges.
			ToConstraints(true);

			// The snapshot is taken after constraining, so the Loaded* fields start out equal to
			// the constrained defaults.
			AssignLoadedValues();
		}

		private void AssignLoadedValues()
		{
			LoadedCodecName = this.CodecName;
			LoadedBitrate = this.Bitrate;
			LoadedChannels = this.Channels;
			LoadedSamplerate = this.Samplerate;
		}


		/// <summary>
		/// The constructor fills defaults and a snapshot first. The copied values then overwrite
		/// them without being constrained again, and AssignLoadedValues runs once more so the
		/// snapshot matches the copy rather than the defaults.
		/// </summary>
		public override Stream Clone()
		{
			AudioStream newStream = new AudioStream(this.OutputType);

			newStream.Enabled = this.Enabled;
			newStream.CodecName = this.CodecName;
			newStream.Bitrate = this.Bitrate;
			newStream.Channels = this.Channels;
			newStream.Samplerate = this.Samplerate;
			newStream.AssignLoadedValues();

			return newStream;
		}

		
		public void ToConstraints(bool quiet)
		{
			// Do nothing. We're in Expert Mode, and we trust the user knows what they are doing.
			if (Top.JobFileInstanceBeingLoaded.ExpertMode) return;

			// Replace all invalid setting with it's default.
						
			List<string> codecList = lannera.CodecTable.GetAudioCodecs(this.OutputType, false);
			// An unknown codec is replaced by the first one the table offers. When that list holds
			// nothing but "None", the stream is also switched off.
			if (!codecList.Contains(this.CodecName))
			{
				CodecName = codecList[0];
				if (CodecName == "None" && codecList.Count == 1)
					Enabled = false;
				// OK, audio codec change was silent.
			}

			// Channels are looked up for the codec just settled, so a codec change can make the
			// current channel value invalid and force the first allowed one. Bitrate and sample
			// rate follow the same chain.
			List<string> channelsList = lannera.CodecTable.GetAudioChannels(this.OutputType, this.CodecName, false);
			if (!channelsList.Contains(this.Channels))
			{
				Channels = channelsList[0];
			}

			List<int> bitrateList = lannera.CodecTable.GetAudioBitrates(this.OutputType, this.CodecName, this.Channels, false);
			if (!bitrateList.Contains(this.Bitrate))
			{
				Bitrate = bitrateList[0];
			}

			List<int> sampleratesList = lannera.CodecTable.GetAudioSamplerates(this.OutputType, this.CodecName, this.Channels, this.Bitrate, false);
			if (!sampleratesList.Contains(this.Samplerate))
			{
				Samplerate = sampleratesList[0];
			}
		}

		/// <summary>
		/// Checks settings in the same dependency order as ToConstraints but changes nothing. It
		/// stops at the first mismatch, adds exactly one message and returns false. The OutputType
		/// parameter, not the stream's own type, selects the lists.
		/// </summary>
		public override bool IsConsistent(Output.OutputTypeEnum OutputType, ref List<string> errors)
		{
			bool expertMode = Top.JobFileInstanceBeingLoaded.ExpertMode;
			List<string> codecList = lannera.CodecTable.GetAudioCodecs(OutputType, expertMode);

			if (!codecList.Contains(this.CodecName))
			{
				errors.Add(string.Format("Audio Codec '{0}' is unknown or incompatible with output type {1}", this.CodecName, lannera.CodecTable.OutputTypeToName(OutputType)));
				return false;
			}
			List<string> channelsList = lannera.CodecTable.GetAudioChannels(OutputType, this.CodecName, expertMode);

			if (!channelsList.Contains(this.Channels))
			{
				errors.Add(string.Format("Channels definition '{0}' is incompatible with audio codec '{1}'", this.Channels, this.CodecName));
				return false;
			}

			List<int> bitrateList = lannera.CodecTable.GetAudioBitrates(OutputType, this.CodecName, this.Channels, expertMode);
			if (!bitrateList.Contains(this.Bitrate))
			{
				errors.Add(string.Format("Bitrate definition '{0}' is incompatible with audio codec '{1}'", this.Bitrate, this.CodecName));
				return false;
			}

			List<int> sampleratesList = lannera.CodecTable.GetAudioSamplerates(OutputType, this.CodecName, this.Channels, this.Bitrate, expertMode);
			if (!sampleratesList.Contains(this.Samplerate))
			{
				errors.Add(string.Format("Samplerate definition '{0}' is incompatible with audio codec '{1}'", this.Samplerate, this.CodecName));
				return false;
			}

			return true;
		}
		
		public int GetAudioBitrate()
		{
			return Bitrate;
		}
		 

		/// <summary>
		/// The base class reads the common part first, and its failure aborts the load. Missing
		/// attributes fall back to codec "Unknown", bitrate 0, channels "1" and sample rate 44100.
		/// </summary>
		public override bool DeserializeStreamFromTree(XmlNode node, bool quiet, bool toConstraints)
		{
			if (!base.DeserializeStreamFromTree(node, quiet, toConstraints)) return false;

			Enabled = true;

			string codecId = node.GetAttributeString("", "CodecName", "Unknown");
			// The file stores a codec id. It is turned into the name used by the lists, and
			// SerializeToTree turns it back.
			CodecName = lannera.CodecTable.AudioCodecIdToName(codecId);
			Bitrate = node.GetAttributeInt("", "AvgBitrate", 0);
			Channels = node.GetAttributeString("", "Channels", "1");
			Samplerate = node.GetAttributeInt("", "Samplerate", 44100);

			if (codecId == "None")
			{
				Enabled = false;
			}

			// The snapshot is taken before the license check and before constraining, so the
			// Loaded* fields hold the file's values.
			AssignLoadedValues();

			// Active SKU content check!
			switch(codecId.ToLower())
			{
				// Ids are compared in lower case. A listed codec whose SKU flag is off records a
				// license error and fails the load, while ids not listed here pass.
				case "ra":
					if (!lannera.SKU.EnableRA)
					{
						Top.RecordLicenseError("RealAudio codec");
						return false;
					}
				break;

				case "amr-nb":
					if (!lannera.SKU.EnableAMRNB)
					{
						Top.RecordLicenseError("AMR-NB codec");
						return false;
					}
				break;

				case "amr-wb":
					if (!lannera.SKU.EnableAMRNB)
					{
						Top.RecordLicenseError("AMR-WB codec");
						return false;
					}
				break;

				case "aac":
				if (!lannera.SKU.EnableAAC)
				{
					Top.RecordLicenseError("AAC codec");
					return false;
				}
				break;

				case "aac+":
				if (!lannera.SKU.EnableAACPLUS)
				{
					Top.RecordLicenseError("AAC+ codec");
					return false;
				}
				break;

				case "eaac+":
				if (!lannera.SKU.EnableEAACPLUS)
				{
					Top.RecordLicenseError("Enhanced AAC+ codec");
					return false;
				}
				break;
	
				case "mp3":
				if (!lannera.SKU.EnableMP3)
				{
					Top.RecordLicenseError("MP3 codec");
					return false;
				}
				break;
			}

			// Constraining happens only on request and after the snapshot, so the live fields may
			// differ from the Loaded* ones afterwards.
			if (toConstraints)
				ToConstraints(quiet);

			return true;
		}

		public override XmlNode SerializeToTree(XmlNode audienceNode)
		{
			XmlNode streamNode = base.SerializeToTree(audienceNode);
			// A null node from the base is passed on, and no audio attributes are written.
			if (streamNode == null) return null;
			
			// Attribute names match the ones DeserializeStreamFromTree reads, so a written node
			// loads back to the same settings.
			streamNode.SetAttributeString("", "xsi:type", "AudioStream");

			streamNode.SetAttributeString("", "CodecName", lannera.CodecTable.AudioCodecNameToId(CodecName));

			streamNode.SetAttributeInt("", "AvgBitrate", Bitrate);
			
			streamNode.SetAttributeString("", "Channels", Channels);
			streamNode.SetAttributeInt("", "Samplerate", Samplerate);
			return streamNode;
		}
	}		
}
