using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;


namespace JobFile
{
	/// <summary>
	/// A Audience is responsible for the list of Video
	/// Audio Streams and allowing the user to modify this list..
	/// <summary>
	public class Audience
	{
		/// <summary>
		/// Starts with both a video and an audio stream of the given output type, and takes the
		/// next value from the shared NextUniqueID counter.
		/// </summary>
		public Audience(Output.OutputTypeEnum outputType)
		{
			Name = "Noname";
			OutputType = outputType;
			UniqueID = NextUniqueID++;

			this.VideoStream = new VideoStream(outputType);
			this.AudioStream = new AudioStream(outputType);
			ConsistencyCheck();
		}

		/// <summary>
		/// Copies keep this audience's UniqueID, so a clone and its source share one ID. The extra
		/// Streams entries are shared by reference, while the video and audio streams are cloned.
		/// </summary>
		public Audience Clone()
		{
			Audience ret = new Audience(this.OutputType);

			ret.Name = this.Name;
			ret.UniqueID = this.UniqueID;
			ret.MaintainAspectRatio = this.MaintainAspectRatio;
			ret.OutputType = this.OutputType;

			ret.VideoStream = (VideoStream)this.VideoStream.Clone();
			ret.AudioStream = (AudioStream)this.AudioStream.Clone();
			foreach( Stream s in Streams )
			{
				ret.Streams.Add( s );
			}

			return ret;
		}

		/// <summary>
		/// Replaces an empty name with "Noname" and pushes this audience's OutputType down to the
		/// video and audio streams, so the three always agree afterwards.
		/// </summary>
		public void	ConsistencyCheck( )
		{
			if ( Name == "" )
			{
				Name = "Noname";
			}
			VideoStream.OutputType = OutputType;
			AudioStream.OutputType = OutputType;
		}

		/// <summary>
		/// Stops at the first stream that fails. Disabled video or audio streams are not checked,
		/// but every extra stream in Streams is.
		/// </summary>
		public bool IsConsistent(Output.OutputTypeEnum OutputType, ref List<string> errors)
		{
			if ( VideoStream.Enabled && VideoStream.IsConsistent(OutputType, ref errors) == false )
			{
				return false;
			}
			if ( AudioStream.Enabled && AudioStream.IsConsistent(OutputType, ref errors ) == false )
			{
				return false;
			}

			foreach (Stream s in Streams)
			{
				if (s.IsConsistent(OutputType, ref errors) == false)
				{
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Checks consistency against the new type before changing anything, so on failure the
		/// audience and all its streams keep their old type.
		/// </summary>
		public bool TryConvertToOutputType(Output.OutputTypeEnum outputType)
		{
			if (outputType == Output.OutputTypeEnum.UNKNOWN)
			{
				return false;
			}

            List<string> errors = new List<string>();
			if ( this.IsConsistent(outputType, ref errors) == false )
			{
				return false;
			}

			this.OutputType = outputType;
			VideoStream.OutputType = outputType;
			AudioStream.OutputType = outputType;
			foreach (Stream s in Streams)
			{
				s.OutputType = outputType;
			}
			return true;
		}

		/// <summary>
		/// Only meant for R5 or MP4 audiences. Unlike TryConvertToOutputType, this runs no
		/// consistency check first.
		/// </summary>
		public void ConvertToThreeGPPR6()
		{
			Debug.Assert(
				this.OutputType == Output.OutputTypeEnum.THREEGPP_R5 ||
				this.OutputType == Output.OutputTypeEnum.MP4);
			
			this.OutputType = Output.OutputTypeEnum.THREEGPP_R6;
			VideoStream.OutputType = Output.OutputTypeEnum.THREEGPP_R6;
			AudioStream.OutputType = Output.OutputTypeEnum.THREEGPP_R6;
			foreach (Stream s in Streams)
			{
				s.OutputType = Output.OutputTypeEnum.THREEGPP_R6;
			}
		}

		public static Audience Create(Output.OutputTypeEnum outputType)
		{			
			// The constructor already builds both streams. These lines build them a second time
			// and then re-sync the types.
			Audience a = new Audience(outputType);
			a.AudioStream = new AudioStream(outputType);
			a.VideoStream = new VideoStream(outputType);
			a.ConsistencyCheck();
			return a;
		}

		/// <summary>
		/// Used to deserialize a audience when we know what kind of output.
		/// we are loading from.
		/// </summary>
		public bool DeserializeFromTree(XmlNode node, bool _toConstraints, bool detectOutputType, bool quiet)
		{
			Name = node.GetAttributeString("", "Name", "");
			if (Name == "")
			{
				Name = "Noname";
			}

			XmlNode streams = node.Find("Streams");

			// Init our streams to be empty
			VideoStream = new VideoStream(OutputType);
			VideoStream.Enabled = false;
			AudioStream = new AudioStream(OutputType);
			AudioStream.Enabled = false;

			if (streams != null)
			{
				foreach (XmlNode streamNode in streams.GetMatchingChildren("Stream"))
				{
					Stream s = JobFile.Stream.DeserializeFromTree
						(OutputType, streamNode, quiet, !detectOutputType);
					if ( s != null )
					{
						VideoStream video = s as VideoStream;
						AudioStream audio = s as AudioStream;
						if (video != null)
						{
							VideoStream = video;
						}
						else if ( audio != null )
						{
							AudioStream = audio;
						}
						else
						{
							Streams.Add(s);
						}
					}
				}
			}

			// When video and audio map to different types and either one is R6, an R5 or MP4
			// partner makes the audience R6. Otherwise the video's type wins. With no enabled
			// stream the type defaults to RA_RV.
			if (detectOutputType )
			{
				if (VideoStream.Enabled && AudioStream.Enabled)
				{
					Output.OutputTypeEnum outVideo = lannera.CodecTable.VideoCodecNameToOutputType(VideoStream.DisplayedName);
					Output.OutputTypeEnum outAudio = lannera.CodecTable.AudioCodecNameToOutputType(AudioStream.CodecName);

					if (outVideo == Output.OutputTypeEnum.THREEGPP_R6
						|| outAudio == Output.OutputTypeEnum.THREEGPP_R6)
					{
						if (outVideo == Output.OutputTypeEnum.THREEGPP_R5
						  || outVideo == Output.OutputTypeEnum.MP4
						  || outAudio == Output.OutputTypeEnum.THREEGPP_R5
						  || outAudio == Output.OutputTypeEnum.MP4)
						{
							OutputType = Output.OutputTypeEnum.THREEGPP_R6;
						}
						else
						{
							OutputType = outVideo;
						}
					}
					else
					{
						OutputType = outVideo;
					}
				}
				else if (VideoStream.Enabled)
				{
					OutputType = lannera.CodecTable.VideoCodecNameToOutputType(VideoStream.DisplayedName);
				}
				else if (AudioStream.Enabled)
				{
					OutputType = lannera.CodecTable.AudioCodecNameToOutputType(AudioStream.CodecName);
				}
				else
				{
					OutputType = Output.OutputTypeEnum.RA_RV;
				}
			}

			// Runs after type detection, so the streams take on the detected type. The asserts
			// below depend on this order.
			ConsistencyCheck();

			Debug.Assert(OutputType == VideoStream.OutputType);
			Debug.Assert(OutputType == AudioStream.OutputType);
			return true;
		}

		public void SerializeToTree(XmlNode audiences, bool serializeAsTemplate)
		{
			XmlNode node = audiences.CreateNode("Audience");
			// Only template files get the namespace attributes. DeserializeAudienceTemplate
			// rejects any file whose xmlns lacks the job 3.x prefix.
			if (serializeAsTemplate)
			{
				node.SetAttributeString("", "xmlns", "http://ns.producer.example/tools/job.3.0");
				node.SetAttributeString("", "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				node.SetAttributeString("", "xsi:schemaLocation", "http://ns.producer.example/tools/job.3.0 http://ns.producer.example/tools/audience.3.0.xsd");
			}
			node.SetAttributeString("", "Name", Name);
			XmlNode streams = node.CreateNode("Streams");
			VideoStream.SerializeToTree(streams);
			AudioStream.SerializeToTree(streams);
			foreach (Stream s in Streams)
			{
				s.SerializeToTree(streams);
			}
		}

		/// <summary>
		/// Returns null on a parse error, on a wrong version, or when there is no Audience element.
		/// Only the first Audience element is read, and the output type is detected from its
		/// streams.
		/// </summary>
		public static Audience DeserializeAudienceTemplate(string filename, out string Errors)
		{
			string parseErrors = "";
			Errors = "";

			XmlNode node = new XmlNode();
		    
			if (node.ParseFromFile(filename, out parseErrors) == false)
			{
				Errors += parseErrors;
		        return null;
			}
		    
			foreach (XmlNode audienceNode in node.GetMatchingChildren("Audience"))
			{
				{
					string version = audienceNode.GetAttributeString("", "xmlns", "");
					string tag = "http://ns.producer.example/tools/job.";
					// A wrong namespace or a major version other than 3 returns null without
					// adding anything to Errors.
					if ( version.StartsWith(tag) == false )
					{
						return null;
					}
					version = version.Substring(tag.Length);
					// "job.3.0" becomes ["3","0"]. At least two parts are required, so "job.3" is
					// rejected.
					string [] components = version.Split(".".ToCharArray());
					if ( components.Length < 2 || components[0] != "3" )
					{
						return null;
					}
				}
				Audience audience = new Audience(Output.OutputTypeEnum.RA_RV);
				audience.LoadedTemplateFilename = filename;
				if ( audience.DeserializeFromTree(audienceNode, false, true, true) == false )
				{
					Errors += "Can't load audience template";
					return null;
				}
				// The template's name comes from the file name, not from the Name attribute.
				// "Low.rpad" becomes "Low".
				string audienceTemplatename = System.IO.Path.GetFileName(filename);
				string matchingTail = ".rpad";
				if ( audienceTemplatename.EndsWith(matchingTail) )
				{
					audienceTemplatename = audienceTemplatename.Substring(0,audienceTemplatename.Length - matchingTail.Length);
				}
				audience.Name = audienceTemplatename;
				return audience;
			}

			Errors += "This template has no audience tag";
			return null;
		}

		public bool SerializeAudienceTemplate(string filename, out string Errors)
		{
			XmlNode rootNode = XmlNode.CreateRootElement();

			Errors = "";
			
			SerializeToTree(rootNode, true);

			string contents = rootNode.GenerateXML();
			if (contents == null)
			{
				Errors += "Can't serialize audience template";
		        return false;
			}

			try
			{
				// If Write throws, the writer is never closed.
				System.IO.StreamWriter w = new System.IO.StreamWriter(filename);
				w.Write(contents);
				w.Close();
			}
			catch (Exception e)
			{
				Errors += e.Message;
				return false;
			}

		    return true;
		}

		/// <summary>
		/// Returns the bitrate that Audio stream will take...
		/// </summary>
		public int GetAudioBitrate()
		{
			if (!AudioStream.Enabled)
			{
				return 0;
			}
			else
			{
				return AudioStream.Bitrate;
			}
		}

		/// <summary>
		/// Returns the bitrate that Video stream will take, note: the target
		/// bitrate in certain modes maybe used to override this bitrate settings, as the
		/// Video will try to take the full target bitrate of available for
		/// it...
		/// </summary>
        public int GetVideoBitrate()
        {
            if (!VideoStream.Enabled)
            {
                return 0;
            }
            else
            {
                return VideoStream.AvgBitrate;
            }
        }

        /// <summary>
        /// Returns the sum of video + audio...
        /// </summary>
        public int GetTotalBitrate()
        {
            return GetVideoBitrate() + GetAudioBitrate();
        }

		/// <summary>
		/// Allows the user to set the audio bitrate, this needs to be called by
		/// the top encoding layer, but only if the user has manually change a
		/// stream, or used 'MaintainBitrate' mode...
		/// </summary>
		public void SetAudioBitrate( int bitrate )
		{
			if (AudioStream.Enabled)
			{
				AudioStream.Bitrate = bitrate;
			}
		}

		/// <summary>
		/// The value is the video stream's own rate. Under VBR_BITRATE it becomes the maximum rate,
		/// otherwise the average.
		/// </summary>
		public void SetTargetBitrate( int bitrate )
		{
			if (VideoStream.Enabled == false)
			{
				return;
			}
	
			if (VideoStream.RateControlMethod == VideoStream.RateControlMethodEnum.VBR_BITRATE)
			{
				VideoStream.MaxBitrate = bitrate;
			}
			else
			{
				VideoStream.AvgBitrate = bitrate;
			}
		}

		/// <summary>
		/// Allows the user to set the video bitrate, this needs to be called by
		/// the top encoding layer, but only if the user has manually change a
		/// stream, or used 'MaintainBitrate' mode...we try to be consistent with
		/// our user interface, so if the user is using a 'VBR (Bitrate)'
		/// encoding, we record the bitrate value as 'MaxBitrate', otherwise we
		/// record it as 'AvgBitrate'.
		/// </summary>
		public void SetVideoBitrate( int bitrate )
		{
			if (VideoStream.Enabled == false)
			{
				return;
			}

			// The value is recorded on the video stream alone. For example, 200 video
			// stays 200 whatever the audio rate is.
			SetTargetBitrate(bitrate);
		}

		public string			Name = "";
		
		// Unique ID generate to keep track of this
		// item (it's a bit 'weak', but OK).
		public int				UniqueID;
		/// <summary>
		/// Static and shared across all audiences. It is never reset and has no thread safety.
		/// </summary>
		public static int		NextUniqueID = 1;
		public Output.OutputTypeEnum	OutputType = Output.OutputTypeEnum.RA_RV;
		public List<Stream>		Streams = new List<Stream>();
		public VideoStream		VideoStream;
		public AudioStream		AudioStream;

		public string	LoadedTemplateFilename;
		public bool		MaintainAspectRatio = true;
	}
}
