/*
 * Keeps the list of outputs in a job, and loads, saves and names them as a group. Loading clears
 * the list, reads either a ParOutputs container or a single Output node, and then makes names
 * unique. Adding outputs with defaults uses per-type preferences to pick template audiences,
 * metadata, destinations and a file name. The ready checks decide whether the outputs have enough
 * to encode.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace JobFile
{
	/// <summary>
	/// Summary description for OutputSection.
	/// </summary>
	public class OutputSection
    {
		public List<Output> Outputs = new List<Output>();

		public OutputSection()
        {
			this.Clear();
        }

		public void ConsistencyCheck()
		{
			foreach( Output output in Outputs )
			{
				output.ConsistencyCheck();
			}
			// Walking backwards means that of two outputs with the same name, the later one is
			// renamed. With names "A" and "A", index 1 is checked first and clashes with index 0.
			// Index 0 is checked next and no longer clashes.
			for (int i=Outputs.Count-1; i>=0; --i )
			{
				Output output = Outputs[i];
				MakeOutputNameUnique(output);
			}
		}

		public bool IsConsistent(ref List<string> errors)
		{
			bool ret = true;
			// Every output is checked with no early exit, and all of the collected errors are
			// appended to the caller's list at the end.
			List<string> tempErrors = new List<string>();
			foreach (Output output in this.Outputs)
			{
				if (output.IsConsistent(ref tempErrors) == false)
				{
					ret = false;
				}
			}
			errors.AddRange(tempErrors);
			return ret;
		}

		public void Clear()
		{
			Outputs = new List<Output>();
			this.ConsistencyCheck();
		}

		public Output FindOutput(string name)
		{
			foreach (Output o in Outputs)
			{
				if (o.Name == name)
				{
					return o;
				}
			}
			return null;
		}

		public void MakeOutputNameUnique(Output output)
		{
			string name = output.Name;

			bool duplicateNameFound = false;
			foreach( Output o in Outputs )
			{
				if ( o != output && o.Name == name )
				{
					duplicateNameFound = true;
					break;
				}
			}
			if ( duplicateNameFound == false )
			{
				return;
			}

			string baseName = Unique.RemoveInstanceNumberFromName(output.Name);
			int num = 1;

			string candidateName;
			while(true)
			{
				candidateName = Unique.MakeUniqueNameAttempt(baseName, num);
				if ( FindOutput(candidateName) == null )
				{
					output.Name = candidateName;
					return;
				}
				++num;
			}
		}

		/// <summary>
		/// An empty name argument is replaced with "Output 1". The name is then made unique by
		/// MakeOutputNameUnique, which may give it a numbered variant.
		/// </summary>
		public Output AddNewOutput(Output.OutputTypeEnum outputType, string name)
		{
			// Both null and empty names become the default, so repeated calls give numbered
			// variants.
			if ( string.IsNullOrEmpty(name) )
			{
				name = "Output 1";
			}

			Output output = new Output();
			output.Name = name;
			output.OutputType = outputType;

			MakeOutputNameUnique(output);
			Outputs.Add(output);
			return output;	
		}



		public Output AddNewOutputWithDefaults(Output.OutputTypeEnum outputType)
		{
			Output output = AddNewOutput(outputType, "");
			List<Audience> templateAudiences = lannera.TabOutputAudienceTemplates.LoadAudienceTemplates(outputType);

			// Any type not handled below keeps these default preferences and an empty extension.
			lannera.PreferencesFile.PerTypePreferences prefs = new lannera.PreferencesFile.PerTypePreferences();
			string filenameExtension = "";

			switch (outputType)
			{
				case JobFile.Output.OutputTypeEnum.RA_RV:
					prefs = lannera.PreferencesFile.Preferences.RARVPreferences;
					filenameExtension = "rm";
					break;
				case JobFile.Output.OutputTypeEnum.THREEGPP_R5:
					prefs = lannera.PreferencesFile.Preferences.R5Preferences;
					filenameExtension = "3gp";
					break;
				case JobFile.Output.OutputTypeEnum.MP4:
					prefs = lannera.PreferencesFile.Preferences.MP4Preferences;
					filenameExtension = "mp4";
					break;
				case JobFile.Output.OutputTypeEnum.THREEGPP_R6:
					prefs = lannera.PreferencesFile.Preferences.R6Preferences;
					filenameExtension = "3gp";
					break;
				case JobFile.Output.OutputTypeEnum.MP3:
					prefs = lannera.PreferencesFile.Preferences.MP3Preferences;
					filenameExtension = "mp3";
					break;
				default:
					System.Diagnostics.Debug.Assert(false);
					break;
			}

			// This is a copy and paste of what TabOutput.cs does, which is sort of silly but
			// it's because there's no good way to indicate to the outside world 
			// that an audience is a 'default' audience, but an output shouldn't have
			// to contain all of the identical default audiences. Hmm.
			foreach( Audience a in templateAudiences )
			{
				foreach( string name in prefs.Audiences )
				{
					// The template object itself is added, with names compared case-insensitively.
					// IsAllowedToAddAnAudience is asked again before each add, so the SKU limit
					// caps how many are added.
					if ( a.Name.ToLower() == name.ToLower() 
							&& a.OutputType == outputType 
							&& output.IsAllowedToAddAnAudience() )
					{
						output.Audiences.Add(a);
					}
				}
			}
			if ( prefs.MetadataAuthor != "" )
			{
				output.ClipInfo.SetEntry("Author", prefs.MetadataAuthor,"eng");
			}
			if ( prefs.MetadataCopyrights != "" )
			{
				output.ClipInfo.SetEntry("Copyright", prefs.MetadataCopyrights,"eng");
			}
			if ( prefs.MetadataKeywords != "" )
			{
				output.ClipInfo.SetEntry("Keywords", prefs.MetadataKeywords,"eng");
			}
			// A preferred rating is applied only to RA_RV and THREEGPP_R6 outputs. Other types
			// ignore it.
			if ( prefs.MetadataRating != "" )
			{
				switch( outputType )
				{
					case Output.OutputTypeEnum.RA_RV:
					case Output.OutputTypeEnum.THREEGPP_R6:
						output.ClipInfo.SetEntry("Rating", prefs.MetadataRating,"eng");
						break;

				}
			}
			if ( prefs.MetadataRatingDescription != "" )
			{
				output.ClipInfo.SetEntry("Rating Description", prefs.MetadataRatingDescription,"eng");
			}
			if ( prefs.MetadataRatingEntity != "" )
			{
				output.ClipInfo.SetEntry("Rating Entity", prefs.MetadataRatingEntity,"eng");
			}
			if ( prefs.MetadataTitle != "" )
			{
				output.ClipInfo.SetEntry("Title", prefs.MetadataTitle,"eng");
			}

			{
				List<Destination> templateDestinations = lannera.TabOutputDestinationTemplates.LoadDestinationTemplates();
				foreach( Destination d in templateDestinations )
				{
					foreach( string name in prefs.Destinations )
					{
						// MP3 outputs never receive template destinations.
						if ( d.Name.ToLower() == name.ToLower() && outputType != Output.OutputTypeEnum.MP3 )
						{
							output.Destinations.Add(d);
						}
					}
				}

				string baseName = "";
				// The output file name is based on the input file only when file input is enabled.
				// Otherwise an empty base name is passed.
				if (Top.Contents.InputSection.FileInput.Enabled)
				{
					baseName = Top.Contents.InputSection.FileInput.Filename;
				}
				output.FileDestination.FileName = lannera.PreferencesFile.ExpandOutputFilename(output.Name, baseName, filenameExtension, prefs.OutputFilename);
			}
			return output;
		}


		public void RemoveOutput(Output output)
		{
			Outputs.Remove(output);
			ConsistencyCheck();
		}

		public bool DeserializeOneOutput(XmlNode outputNode)
		{
			Output output = new Output();
			if ( output.DeserializeFromTree(outputNode) == false )
			{
				return false;
			}
			Outputs.Add(output);
			return true;
		}

		public bool DeserializeFromTree(XmlNode root)
		{
			bool parseSuccessful = true;

			// Now, it's possible we have a <Job.ParOutputs> tag
			// containing multiple <Output> children
			XmlNode parOutputContainer = root.Find("Job.ParOutputs");
			// Clearing first means that a failed load leaves only the outputs read before the
			// failure.
			Outputs.Clear();
			if (parOutputContainer != null )
			{
				foreach (XmlNode outputNode in parOutputContainer.GetMatchingChildren("Output"))
				{
					// The first output that fails, for example because its type is not licensed,
					// stops reading the rest. Outputs already read stay in the list.
					if ( this.DeserializeOneOutput(outputNode) == false )
					{
						parseSuccessful = false;
						break;
					}
				}
			}
			else
			{
				// A job without the container is read as a single Job.Output node. If that node is
				// also absent, the load succeeds with no outputs.
				XmlNode outputNode = root.Find("Job.Output");
				if (outputNode != null)
				{
					if ( this.DeserializeOneOutput(outputNode) == false )
					{
						parseSuccessful = false;
					}
				}
			}

			// Duplicate output names from the file are renamed here, after all outputs are loaded.
			this.ConsistencyCheck();

			return parseSuccessful;
		}

		public void SerializeToTree(XmlNode jobNode, Top.SerializeFormat format)
		{
			// Loading finds this node as "Job.ParOutputs" from the document. Old children are
			// always cleared, so no outputs leaves an empty node.
			XmlNode outputSectionNode = jobNode.FindOrCreate("ParOutputs");

			if ( Outputs.Count == 0 )
			{
				while( outputSectionNode.GetChildren().Count > 0 )
				{
					outputSectionNode.GetChildren()[0].Remove();
				}
				return;
			}

			while( outputSectionNode.GetChildren().Count > 0 )
			{
				outputSectionNode.GetChildren()[0].Remove();
			}

			foreach (Output output in Outputs)
			{
				output.SerializeToTree(outputSectionNode, format);
			}
		}

		public bool DestinationReadyToEncode()
		{
			// No encoding if zero outputs
			if ( Outputs.Count == 0 )
			{
				return false;
			}
			foreach (Output output in Outputs)
			{
				// An output fails only when it has both no file name and no extra destinations.
				if ( (output.FileDestination.FileName == "") && output.Destinations.Count == 0 )
				{
					return false;
				}
			}
			return true;
		}

		public bool AudienceReadyToEncode()
		{
			foreach (Output output in Outputs)
			{
				// With zero outputs this returns true, but ReadyToEncode still fails through
				// DestinationReadyToEncode.
				if ( output.Audiences.Count == 0 )
				{
					return false;
				}
			}
			return true; 
		}

		public bool ReadyToEncode()
		{
			return DestinationReadyToEncode() && AudienceReadyToEncode();
		}

		/// <summary>
		/// Takes all clipinfo fields that are important and not already in the
		/// local ClipInfo.  Record the imported keys to the "keysImported".
		/// </summary>
		public void ImportGlobalMetadata(ClipInfo clipInfo, ref List<string> keysImported)
		{
			// The same keysImported list is shared by every output, so one key can be recorded
			// once for each output that accepts it.
			foreach( Output output in Outputs)
			{
				output.ImportGlobalMetadata(clipInfo, ref keysImported);
			}
		}
    }
}
