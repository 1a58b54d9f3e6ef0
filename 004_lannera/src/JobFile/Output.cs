/*
 * Holds one encoding output: its container type, metadata, destinations and audiences, plus
 * loading, saving and name handling for them. Loading reads the OutputType attribute, or guesses
 * it from stream codecs, then checks the license before reading metadata, destinations and
 * audiences. Audiences are built with the output's type and are not left to detect their own. The
 * always-present file destination is kept apart from the Destinations list, and name lookups and
 * uniqueness checks look at it first. ConsistencyCheck fixes each audience and then renames
 * clashing audiences and destinations.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;

namespace JobFile
{
	/// <summary>
	/// Summary description for OutputSection.
	/// </summary>
	public class Output
    {
		/// <summary>
		/// The switches in this class map five of these values to ids and names. UNKNOWN and HELIX
		/// reach the Debug.Assert fallbacks instead.
		/// </summary>
		public enum OutputTypeEnum
		{
			RA_RV,
			THREEGPP_R5,
			THREEGPP_R6,
			MP4,
			MP3,
			UNKNOWN,
			HELIX
		}

		public void ConsistencyCheck()
		{
			foreach( Audience audience in Audiences )
			{
				audience.ConsistencyCheck();
			}

			// Starting at index 1 means a clash between two audiences renames the later one. For
			// example, with names "A" and "A", only Audiences[1] gets a new name.
			for( int i = 1; i < Audiences.Count; i++ )
			{
				Audience audience = Audiences[i];
				MakeAudienceNameUnique(audience);
			}

			for (int i = 1; i < Destinations.Count; i++)
			{
				Destination destination = Destinations[i];
				MakeDestinationNameUnique(destination);
			}
		}

		/// <summary>
		/// These are the same short ids that SerializeToTree writes to the OutputType attribute,
		/// and DeserializeFromTree reads them back.
		/// </summary>
		public string GetOutputTypeId()
		{
			switch( OutputType )
			{
				case OutputTypeEnum.RA_RV:
					return "rm";
				case OutputTypeEnum.THREEGPP_R5:
					return "r5";
				case OutputTypeEnum.MP4:
					return "mp4";
				case OutputTypeEnum.THREEGPP_R6:
					return "r6";
				case OutputTypeEnum.MP3:
					return "mp3";
			}
			Debug.Assert( false );
			return "";
		}

		public bool IsAllowedToAddAnAudience()
		{		
			// The test is strictly less than, so when the list is already at the SKU limit for
			// this type, no further audience is allowed.
			if( this.Audiences.Count < lannera.SKU.GetNumberOfAllowedAudiences(this.OutputType) )
			{
				return true;
			}		
			return false;
		}

		public string GetOutputTypeName()
		{
			switch( OutputType )
			{
				case OutputTypeEnum.RA_RV:
					return "RealMedia";
				case OutputTypeEnum.THREEGPP_R5:
					return "3GPP R5";
				case OutputTypeEnum.MP4:
					return "MP4";
				case OutputTypeEnum.THREEGPP_R6:
					return "3GPP R6";
				case OutputTypeEnum.MP3:
					return "MP3";
			}
			Debug.Assert( false );
			return "";
		}

		/// <summary>
		/// Used only when the OutputType attribute is missing or unknown. The first video or audio
		/// codec that can be mapped decides the type, and RA_RV is the fallback.
		/// </summary>
		private OutputTypeEnum DetectOutputType(XmlNode outputNode)
		{
			XmlNode audiences = outputNode.Find("Audiences");
			// The out arguments below overwrite this value, but a codec that cannot be mapped
			// never returns it, and the end of the method returns RA_RV anyway.
			OutputTypeEnum detectedType = OutputTypeEnum.RA_RV;
			if ( audiences != null )
			{

				foreach(XmlNode audienceNode in audiences.GetMatchingChildren("Audience"))
				{
					XmlNode streams = audienceNode.Find("Streams");
					if ( streams == null )
					{
						continue;
					}

					foreach(XmlNode streamNode in streams.GetMatchingChildren("Stream"))
					{
						string streamType = streamNode.GetAttributeString("", "xsi:type", "");
						// The xsi:type value is compared in lower case, so "VideoStream" and
						// "videostream" both match. Other stream types are skipped.
						switch( streamType.ToLower() )
						{
							case "videostream":
							{
								string codecName = streamNode.GetAttributeString("", "CodecName", "");
								if ( lannera.CodecTable.VideoCodecIdToOutputType(codecName, out detectedType))
								{
									return detectedType;
								}
								break;
							}
							case "audiostream":
							{
								string codecName = streamNode.GetAttributeString("", "CodecName", "");
								if ( lannera.CodecTable.AudioCodecIdToOutputType(codecName, out detectedType))
								{
									return detectedType;
								}
								break;
							}
						}					
					}
				}
			}
			return OutputTypeEnum.RA_RV;
		}

		public bool DeserializeFromTree(XmlNode node)
		{
			Name = node.GetAttributeString("", "Name", "Output 1");
			DisableAudio = node.GetAttributeBool("", "DisableAudio", false);
			DisableVideo = node.GetAttributeBool("", "DisableVideo", false);

			string outputType = node.GetAttributeString("", "OutputType", "");

			// Several aliases ("ra", "rv", "ra/rv", "rm") all load as RA_RV. An empty or
			// unrecognised value falls to codec detection.
			switch (outputType.ToLower())
			{
				case "ra":
				case "rv":
				case "ra/rv":
				case "rm":
					OutputType = OutputTypeEnum.RA_RV;
					break;
				case "r5":
					OutputType = OutputTypeEnum.THREEGPP_R5;
					break;
				case "mp4":
					OutputType = OutputTypeEnum.MP4;
					break;
				case "r6":
					OutputType = OutputTypeEnum.THREEGPP_R6;
					break;
				case "mp3":
					OutputType = OutputTypeEnum.MP3;
					break;
				default:
					OutputType = DetectOutputType(node);
					break;
			}

			// A disabled type stops loading here with false, before any metadata, destination or
			// audience is read. The caller then drops this output.
			switch( OutputType )
			{
				case OutputTypeEnum.RA_RV:
					if (lannera.SKU.EnableRA == false)
					{
						Top.RecordLicenseError("RealMedia output type");
						return false;
					}
					break;
				case OutputTypeEnum.MP4:
		            if (lannera.SKU.EnableMP4 == false)
					{
						Top.RecordLicenseError("MP4 output type");
						return false;
					}
					break;
				case OutputTypeEnum.THREEGPP_R5:
				case OutputTypeEnum.THREEGPP_R6:
		            if (lannera.SKU.Enable3GPP == false)
					{
						Top.RecordLicenseError("3GPP output type");
						return false;
					}
					break;
				case OutputTypeEnum.MP3:
		            if (lannera.SKU.EnableMP3 == false)
					{
						Top.RecordLicenseError("MP3 output type");
						return false;
					}
					break;
			}
			// Deserialize all of the individual parts of the XML file
			XmlNode metadata = node.Find("Metadata");
			if ( metadata != null )
			{
				this.ClipInfo.DeserializeFromTree(this.OutputType, metadata);
			}
			XmlNode destinations = node.Find("Destinations");
			if ( destinations != null )
			{
				foreach(XmlNode child in destinations.GetMatchingChildren("Destination") )
				{
					string type = child.GetAttributeString("", "xsi:type", "");
				
					Destination destination = null;
					type = type.ToLower();
					// Unrecognised types leave destination null, so that child is skipped. Both
					// RTP multicast spellings create the same destination class.
					switch( type )
					{
						case "filedestination":
							destination = new HelixFileDestination();
							break;
						case "helixpushserver":
							destination = new HelixPushDestination();
							break;
						case "helixadvancedpushserver":
							destination = new HelixAdvancedPushDestination();
							break;
						case "helixmulticastpushserver":
							destination = new HelixMulticastDestination();
							break;
						case "helixpullserver":
							destination = new HelixPullDestination();
							break;
						case "rtppushserver":
							destination = new HelixRTPPushDestination();
							break;
						case "rtpmulticastserver":
							destination = new HelixRTPMulticastDestination();
							break;
                        case "rtpmulticastpushserver":
							destination = new HelixRTPMulticastDestination();
							break;
					}

					if ( destination != null )
					{
						// The cast is done before deserializing so that a successful file
						// destination can replace FileDestination. If more than one file
						// destination is present, the last one that loads wins.
						HelixFileDestination possibleFileDestination = destination as HelixFileDestination;
						if ( destination.DeserializeFromTree(child) )
						{
							// HelixFileDestination is stored in another location...
							if ( possibleFileDestination != null )
							{
								this.FileDestination = possibleFileDestination;
							}
							else
							{
								Destinations.Add(destination);
							}
						}
					}
				}
			}

			XmlNode audiences = node.Find("Audiences");
			if (audiences != null)
			{
				foreach(XmlNode audienceNode in audiences.GetMatchingChildren("Audience"))
				{
					// Each audience is built with this output's type, and detectOutputType is
					// false, so its streams are read as that type. Audiences that fail to load are
					// not added.
					Audience a = new Audience(OutputType);
					if ( a.DeserializeFromTree(audienceNode, true, false, false) == true )
					{
						Audiences.Add(a);
					}
				}
			}
            
			List<string> e = new List<string>();
			// The error list is only local here, and the method returns true whatever the
			// consistency result is.
			this.IsConsistent(ref e);

			return true;
		}

		public bool IsConsistent(ref List<string> errors)
		{
			bool ret = true;
			foreach (Audience audience in this.Audiences)
			{
				if (audience.IsConsistent(this.OutputType, ref errors) == false)
				{
					ret = false;
				}
			}	
			return ret;
		}

		public void SerializeToTree(XmlNode parOutputs, Top.SerializeFormat format)
		{
			string outputType = null;
			XmlNode node = parOutputs.CreateNode("Output");
			switch (this.OutputType)
			{
				case OutputTypeEnum.RA_RV:
					outputType = "rm";
					break;
				case OutputTypeEnum.THREEGPP_R5:
					outputType = "r5";
					break;
				case OutputTypeEnum.MP4:
					outputType = "mp4";
					break;
				case OutputTypeEnum.THREEGPP_R6:
					outputType = "r6";
					break;
				case OutputTypeEnum.MP3:
					outputType = "mp3";
					break;
			}
			node.SetAttributeString("", "OutputType", outputType);
			node.SetAttributeString("", "Name", this.Name);
			node.SetAttributeBool("", "DisableAudio", this.DisableAudio);
			node.SetAttributeBool("", "DisableVideo", this.DisableVideo);

			XmlNode metadata = node.FindOrCreate("Metadata");
			// An empty ClipInfo removes the Metadata element entirely, so no empty tag is written.
			if (this.ClipInfo._Contents.Count == 0)
			{
				metadata.Remove();
			}
			else
			{
				this.ClipInfo.SerializeToTree(this.OutputType, metadata);
			}

			XmlNode destinations = node.FindOrCreate("Destinations");
			// Old children are cleared so that saving twice into the same node does not duplicate
			// destinations.
			destinations.RemoveChildren();
			// Make sure to always serialize out the fileDestination first
			// as it can never be removed, and always exist.
			this.FileDestination.SerializeToTree(this.OutputType, destinations, false, format);
			foreach(Destination child in this.Destinations)
			{
				child.SerializeToTree(this.OutputType, destinations, false, format);
			}
			// The Destinations element is dropped when serializing added nothing to it.
			if (destinations.GetChildren().Count == 0)
			{
				destinations.Remove();
			}

			XmlNode audiences = node.FindOrCreate("Audiences");
			audiences.RemoveChildren();
			if (Audiences.Count == 0)
			{
				audiences.Remove();
			}
			else
			{
				foreach(Audience a in this.Audiences)
				{
					a.SerializeToTree(audiences, /* serializeAsTemplate */ false);
				}
			}
		}

		public Audience FindAudience(string name)
		{
			foreach (Audience a in Audiences)
			{
				if (a.Name == name)
				{
					return a;
				}
			}
			return null;
		}

		public Audience CreateNewAudience(string name)
		{
			// An empty name picks the first free "EncodingN". For example, if only "Encoding1"
			// exists, the result is "Encoding2". The new audience is returned without being added
			// to Audiences.
			if ( name == "" )
			{
				int baseNumber = 1;
				while(true)
				{
					name = string.Format("Encoding{0}", baseNumber);
					if ( FindAudience(name) == null)
					{
						break;
					}
					++baseNumber;
				}
			}
			Audience a = Audience.Create(this.OutputType);
			a.Name = name;
			return a;
		}

		public void MakeDestinationNameUnique(Destination destination)
		{
			bool found = false;
			// An empty name becomes "Noname" before the clash test.
			if ( destination.Name == "" )
			{
				destination.Name = "Noname";
			}
			// The clash test looks only at the Destinations list. Candidate names are then checked
			// through FindDestination, which also looks at FileDestination.
			foreach(Destination d in Destinations)
			{
				if ( d != destination && d.Name == destination.Name )
				{
					found = true;
					break;
				}
			}
			if ( found == false )
			{
				return;
			}

			// Any instance number is stripped first, so that renaming a copy builds from the base
			// name rather than stacking numbers.
			string baseName = Unique.RemoveInstanceNumberFromName(destination.Name);
			int num = 1;

			string candidateName;
			while(true)
			{
				candidateName = Unique.MakeUniqueNameAttempt(baseName, num);
				if ( this.FindDestination(candidateName) == null )
				{
					destination.Name = candidateName;
					return;
				}
				++num;
			}
		}

		public void MakeAudienceNameUnique(Audience audience)
		{
			bool found = false;
			foreach(Audience a in Audiences)
			{
				if ( a != audience && a.Name == audience.Name )
				{
					found = true;
					break;
				}
			}
			if ( found == false )
			{
				return;
			}

			string baseName = Unique.RemoveInstanceNumberFromName(audience.Name);
			int num = 1;

			string candidateName;
			while(true)
			{
				candidateName = Unique.MakeUniqueNameAttempt(baseName, num);
				if ( this.FindAudience(candidateName) == null )
				{
					audience.Name = candidateName;
					return;
				}
				++num;
			}
		}

		public Destination FindDestination(string name)
		{
			// FileDestination is checked before the list, so a name it shares with a listed
			// destination resolves to the file destination.
			if ( this.FileDestination.Name == name )
			{
				return this.FileDestination;
			}
			foreach (Destination d in Destinations)
			{
				if (d.Name == name)
				{
					return d;
				}
			}
			return null;
		}

		public Destination FindDestinationByStreamName(string streamName)
		{
			if ( this.FileDestination.Streamname == streamName )
			{
				return this.FileDestination;
			}
			foreach (Destination d in Destinations)
			{
				if (d.Streamname == streamName)
				{
					return d;
				}
			}
			return null;
		}

		public string CreateUniqueDestinationName()
		{
			int baseNumber = 1;
			while(true)
			{
				string name = string.Format("Destination{0}", baseNumber);
				if ( FindDestination(name) == null)
				{
					return name;
				}
				++baseNumber;
			}
		}
		

		/// <summary>
		/// Takes all clipinfo fields from the globalClipinfo that are important
		/// and not already in the local ClipInfo.
		/// Record the imported keys to the "keysImported".
		/// </summary>
		public void ImportGlobalMetadata(ClipInfo globalClipInfo, ref List<string> keysImported)
		{
			foreach(ClipInfoEntry entry in globalClipInfo._Contents)
			{
                string name = entry.Name;
                string val = entry.Value;
                
                // The key is compared case-insensitively against "generated by", so that entry is
                // never imported.
                if ( name.ToLower() == "generated by".ToLower() )	// "GeneratedBy" is not technically importable information
				{
                    continue;
				}
				// For RealMedia the rating value is converted to text first. A null result makes
				// the next test skip the entry.
				if (this.OutputType == OutputTypeEnum.RA_RV && name.ToLower() == "rating") // RealMedia doesn't support the same basic rating system as 3GPP, MP4, et. al.
				{
					val = ClipInfo.RARatingToText(val);
				}
				if ( val != null && ClipInfo.IsCompatibleMetadataForImport(this.OutputType, name, val))
				{
					// Existing local entries are kept, yet the key is still added to keysImported
					// because it is compatible.
					if (this.ClipInfo.Contains(name) == false)
					{
						this.ClipInfo.SetEntry(name, val, globalClipInfo.Language);
					}
					keysImported.Add( name );
				}
			}
		}

		// Seralized Form
		public string Name = "";
		public ClipInfo ClipInfo = new ClipInfo();
		public HelixFileDestination FileDestination = new HelixFileDestination();
		public List<Destination> Destinations = new List<Destination>();
		public List<Audience> Audiences = new List<Audience>();
		public OutputTypeEnum OutputType;
		public bool DisableAudio;
		public bool DisableVideo;

		/// <summary>
		/// These selection fields are not written by SerializeToTree or read by
		/// DeserializeFromTree.
		/// </summary>
		public Audience	SelectedAudience;
		public Destination SelectedDestination ;
		public string SelectedMetadata;

    } // class Output
}
