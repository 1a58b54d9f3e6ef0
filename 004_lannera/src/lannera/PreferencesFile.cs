/*
 * Holds the application's preferences as one process-wide object and moves them between plain
 * fields and an XML element tree. The constructor calls Clear to set defaults and an empty root
 * node. DeserializeFromFile parses a file into that tree on a new instance, then Deserialize
 * copies the attributes of the preferences element's children into fields, and only then does the
 * instance replace the global one. Saving goes the other way: SerializeToFile pushes settings to
 * the encoder, Serialize writes the fields back as attributes into the same tree, and the tree's
 * generated text overwrites the file. Functional-area lists are stored as comma-separated
 * positions in a fixed name list, and ExpandOutputFilename fills the per-format output-name macro.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using JobFile;

namespace lannera
{
    // settings for the application GUI itself; N.B. pref file also contains every audience/destination settings object parsed from template directories
    public class PreferencesFile
    {
        /// <summary>
        /// Process-wide instance that the load and save helpers read and replace.
        /// DeserializeFromFile and DeserializeFromFileInteractive assign a new object here, so a
        /// reference kept elsewhere would go on pointing at the old settings after a reload.
        /// </summary>
        public static PreferencesFile Preferences = new PreferencesFile();

        // N.B. this list of functional areas is hard-coded because we don't have an elegant way to get the current list of areas from libProducer.dll
        public static List<string> AllFunctionalAreas = new List<string>(new string[]{ 
            "",
            "ActiveX",
            "Audio Codec",
            "Audio Pre-filters",
            "Broadcast",
            "Capture",
            "Command Line",
            "File Output",
            "File Reader",
            "GUI",
            "Job File",
            "License",
            "Statistics",
            "Post-filters",
            "Publishing",
            "Remote Agent",
            "SDK Configuration",
            "SDK Encoding",
            "SDK Core",
            "SDK Generic Filter",
            "Video Codec",
            "Video Pre-filters",
            "Video Rendering",
        });


        /// <summary>
        /// Category names as they appear in lists. Deserialize lower-cases every category read from
        /// the file, so these lowercase values are what later comparisons see. Clear puts error and
        /// warning into the screen list by default.
        /// </summary>
        public const string CAT_ERROR = "error";
        public const string CAT_WARNING = "warning";
        public const string CAT_INFO1 = "info";
        public const string CAT_INFO2 = "informational";
        public const string CAT_DIAG = "diagnostic";

        /// <summary>
        /// Tree that Deserialize reads from and Serialize writes into. Clear replaces it with an
        /// empty root, and DeserializeFromFile fills it by parsing. A save therefore writes back
        /// into the tree that was loaded, and this class never removes elements from it.
        /// </summary>
        XmlNode rootNode;

        public string Version = "1.0";

        /// <summary>
        /// All defaults come from Clear, so a new instance and a cleared one start from the same
        /// values.
        /// </summary>
        public PreferencesFile()
        {
            Clear();
            return;
        }

        /// <summary>
        /// Builds a per-format block with empty lists and empty metadata strings so that none of
        /// its fields is null. Serialize and ListToCommaSeparated walk these lists without null
        /// checks. The struct is copied into the field it is assigned to, but the two lists are
        /// references.
        /// </summary>
        PerTypePreferences EmptyPerTypePreferences()
        {
            PerTypePreferences pt = new PerTypePreferences();
            pt.Audiences = new List<string>();
            pt.Destinations = new List<string>();
            pt.MetadataAuthor = "";
            pt.MetadataCopyrights = "";
            pt.MetadataKeywords = "";
            pt.MetadataRating = "";
            pt.MetadataRatingDescription = "";
            pt.MetadataRatingEntity = "";
            pt.MetadataTitle = "";
            // Default output-name macro. Its four percent-delimited tokens are exactly the ones
            // ExpandOutputFilename replaces. The C# literal holds one backslash between the
            // directory and file-name parts.
            pt.OutputFilename = "%InputFilePath%\\%InputFileName%_%OutputName%.%OutputTypeExt%";
            return pt;
        }

        /// <summary>
        /// Resets every setting to its default and discards the loaded XML tree. Order matters for
        /// the directories: the built-in template paths must be set before the default paths copy
        /// them, and before the directory checks at the end use them.
        /// </summary>
        public void Clear()
        {
            rootNode = XmlNode.CreateRootElement();

            // Built from Program.BaseDirectory by plain concatenation. These fields are static, so
            // a Clear on any instance rewrites them for all instances.
            BuiltinAudienceTemplateDirectory = Program.BaseDirectory + "audiences\\";
            BuiltinDestinationTemplateDirectory = Program.BaseDirectory + "servers\\";

            // Stored unexpanded as %TEMP%. This class never expands environment variables, so
            // whoever uses the path has to do that.
            DefaultTemporaryDirectory = "%TEMP%";
            DefaultAudienceTemplateDirectory = BuiltinAudienceTemplateDirectory;
            DefaultDestinationTemplateDirectory = BuiltinDestinationTemplateDirectory;

            // Each format gets its own independent block with its own new lists, so editing one
            // format's audiences doesn't change another's.
            this.RARVPreferences = EmptyPerTypePreferences();
            this.R5Preferences = EmptyPerTypePreferences();
            this.R6Preferences = EmptyPerTypePreferences();
            this.MP3Preferences = EmptyPerTypePreferences();
            this.MP4Preferences = EmptyPerTypePreferences();


            // Monitoring defaults: the snmp settings start disabled, and the trap values change
            // only through Deserialize or direct assignment by callers.
            SnmpDisabled = true;
            MasterAddress = "";
            MasterPort = 1;
            SendTraps = true;
            TrapRepeatInterval = 30;
            TrapCpuUsage = 100;
            TrapMemUsage1 = 128000;
            TrapMemUsage2 = 250000;
            TrapMemUsage3 = 500000;

            // audio signal detection

            AudioSignalDetectionDisabled = true;
            // Silence level in dB, per the field's doc comment. Each pair below is a wait before
            // the first warning and a gap between repeated warnings, in the documented seconds.
            SilenceThreshold = -60;
            SilenceThresholdDuration = 10;
            SilenceReportingInterval = 60;

            OutOfPhaseThresholdDuration = 10;
            OutOfPhaseReportingInterval = 60;

            ClippingThresholdDuration = 10;
            ClippingReportingInterval = 60;

            ChannelImbalanceThresholdDuration = 10;
            ChannelImbalanceReportingInterval = 60;



            // Screen logging starts enabled and shows only the error and warning categories.
            ScreenLogging.Disabled = false;
            ScreenLogging.Category = new List<string>();
            ScreenLogging.Category.Add(CAT_ERROR);
            ScreenLogging.Category.Add(CAT_WARNING);
            ScreenLogging.FunctionalArea = new List<string>();
            // The literal word all is stored here as a list entry. When loading,
            // FunctionalAreaToText instead expands the all keyword read from the file into the
            // full list of names.
            ScreenLogging.FunctionalArea.Add("all");

            // Only Disabled and the separator are reset for file logging. The filename, lists and
            // roll settings keep whatever the FileLoggingType initializers or an earlier load gave
            // them.
            FileLogging.Disabled = false;
            // The separator is neither written by Serialize nor read by Deserialize, so it is
            // always the tab set here.
            FileLogging.FormatSeparator = "\t";

            // video signal detection

            VideoSignalDetectionDisabled = true;
            // Video defaults. The complexity thresholds are doubles, and the frozen-image
            // threshold of 0.5 applies to a change in complexity, not to the complexity itself.
            FramePollInterval = 30;
            NoSignalComplexityThreshold = 5;
            NoSignalThresholdDuration = 10;
            NoSignalReportingInterval = 60;

            NoisySignalComplexityThreshold = 95;
            NoisySignalThresholdDuration = 10;
            NoisySignalReportingInterval = 60;

            FrozenSignalComplexityChangeThreshold = 0.5;
            FrozenSignalThresholdDuration = 10;
            FrozenSignalReportingInterval = 60;



            // Makes sure the default template directories exist. Any exception, for example a lack
            // of write access to the base directory, is swallowed so that construction still
            // succeeds.
            try
            {
                if (Directory.Exists(DefaultAudienceTemplateDirectory) == false)
                    Directory.CreateDirectory(DefaultAudienceTemplateDirectory);
            }
            catch (Exception)
            {
            }

            // This check has its own try block, so a failure on the audience directory doesn't
            // skip the destination directory.
            try
            {
                if (Directory.Exists(DefaultDestinationTemplateDirectory) == false)
                    Directory.CreateDirectory(DefaultDestinationTemplateDirectory);
            }
            catch (Exception)
            {
            }
            return;
        }

#region serializing xml to pref file object
        /// <summary>
        /// Splits on commas and lower-cases each piece without trimming, so "Error, Warning" gives
        /// error and " warning" with its leading space. An empty field gives a one-item list
        /// holding an empty string, not an empty list.
        /// </summary>
        public static List<string> CommaSeparatedToListAsToLower( string field )
        {
            List<string> v = new List<string>();
            string[] ss = field.Split(",".ToCharArray());
            foreach ( string s in ss )
            {
                v.Add(s.ToLower());
            }
            return v;
        }
        /// <summary>
        /// Same split, with case and spaces kept. It is used for template name lists and for the
        /// index list in FunctionalAreaToText.
        /// </summary>
        public static List<string> CommaSeparatedToListAsIs( string field )
        {
            List<string> v = new List<string>();
            string[] ss = field.Split(",".ToCharArray());
            foreach ( string s in ss )
            {
                v.Add(s);
            }
            return v;
        }

        /// <summary>
        /// Turns the stored functional-area value into area names. The keyword all, in any case,
        /// gives every non-empty name in AllFunctionalAreas. Anything else is read as
        /// comma-separated positions in that list. Output follows list order, not input order, and
        /// each name appears at most once even if its index repeats.
        /// </summary>
        static List<string> FunctionalAreaToText( string functionalArea )
        {
            List<string> textFunctionalArea = new List<string>();

            // convert string of integers to actual functional area text
            if (functionalArea.ToLower() == "all" )
            {
                foreach (string area in PreferencesFile.AllFunctionalAreas)
                {
                    if (area == "")
                        continue;

                    textFunctionalArea.Add( area );
                }
                return textFunctionalArea;
            }
            else
            {
                // Example: "4,1" yields ActiveX then Broadcast, because position 0 is the empty
                // placeholder, 1 is ActiveX and 4 is Broadcast. Indexes are matched as exact
                // strings, so " 4", "04" or an index past the end match nothing.
                List<string> intFunctionalArea = PreferencesFile.CommaSeparatedToListAsIs(functionalArea);

                int index = 0;
                foreach (string area in PreferencesFile.AllFunctionalAreas)
                {
                    // The empty entry at position 0 is never returned, so "0" or an empty
                    // attribute maps to an empty list.
                    if (area != "" && intFunctionalArea.Contains(index.ToString()))
                    {
                        textFunctionalArea.Add(area);
                    }

                    index++;
                }

                return textFunctionalArea;
            }
        }

        /// <summary>
        /// Inverse of FunctionalAreaToText. Writes the positions of the given names as a
        /// comma-separated string, or all when every name is present. Names not in
        /// AllFunctionalAreas are ignored, and matching is exact and case-sensitive.
        /// </summary>
        public static string TextToFunctionalArea( List<string> textFunctionalArea )
        {
            string functionalArea = "";
            int numberPicked = 0;
            int index = 0;
            foreach (string area in PreferencesFile.AllFunctionalAreas)
            {
                // The placeholder counts as picked so that numberPicked can reach the list's full
                // count of 23 when all 22 real names are chosen.
                if (area == "")
                {
                    numberPicked++;
                }
                else if (textFunctionalArea.Contains( area ) )
                {
                    if (functionalArea != "")
                    {
                        functionalArea += ",";
                    }
                    functionalArea += index.ToString();
                    numberPicked++;
                }

                index++;
            }

            // Example: the names ActiveX and Broadcast give "1,4" with numberPicked at 3, while
            // all 22 names give 23 and therefore all. An empty list returns an empty string, which
            // FunctionalAreaToText maps back to an empty list.
            if (numberPicked == PreferencesFile.AllFunctionalAreas.Count)
            {
                return "all";
            }
            return functionalArea;
        }
        /// <summary>
        /// Adds a comma only once result is non-empty, so leading empty items vanish. A list
        /// holding just an empty string gives "", which CommaSeparatedToListAsIs turns back into
        /// that same one-item list.
        /// </summary>
        public static string ListToCommaSeparated( List<string> commaSeparatedList )
        {
            string result = "";
            foreach ( string s in commaSeparatedList )
            {
                if (result != "")
                {
                    result += ",";
                }
                result += s;
            }
            return result;
        }

        /// <summary>
        /// Copies attributes from the preferences element's children into the fields. A child
        /// element that is absent leaves its fields unchanged, which on a fresh instance means
        /// Clear's defaults. It must run after rootNode has been filled, as DeserializeFromFile
        /// does.
        /// </summary>
        public void Deserialize()
        {
            // The top element is fetched with FindOrCreate, so the Find calls below always have a
            // node to search.
            XmlNode preferencesNode = rootNode.FindOrCreate("preferences");

            XmlNode pathsNode = preferencesNode.Find("paths");
            XmlNode loggingNode = null;

            if (pathsNode != null)
            {
                // Within paths, an empty or missing audiences or servers attribute keeps the
                // current directory, while tempDir is read with %TEMP% as its fallback.
                DefaultTemporaryDirectory = pathsNode.GetAttributeString("", "tempDir", "%TEMP%");

                string nodeValue = pathsNode.GetAttributeString("", "audiences", "");
                if (nodeValue != "")
                    DefaultAudienceTemplateDirectory = nodeValue;

                nodeValue = pathsNode.GetAttributeString("", "servers", "");
                if (nodeValue != "")
                    DefaultDestinationTemplateDirectory = nodeValue;
            }

            loggingNode = preferencesNode.Find("fileLogging");
            if (loggingNode != null)
            {
                FileLogging.Disabled = loggingNode.GetAttributeBool("", "disable", FileLogging.Disabled);
                FileLogging.Filename = loggingNode.GetAttributeString("", "filename", "");
                // Only the word detailed, in any case, turns on the detailed format. The word
                // short, a missing attribute or any other value turns it off. Serialize writes
                // either detailed or short.
                if (loggingNode.GetAttributeString("", "format", "").ToLower() == "detailed") FileLogging.LogDetailedMessageFormat = true;
                else FileLogging.LogDetailedMessageFormat = false;

                // Categories are lower-cased here so they compare equal to the CAT_ constants, and
                // functional areas are converted from positions to names.
                FileLogging.Category = CommaSeparatedToListAsToLower(loggingNode.GetAttributeString("", "category", ""));
                FileLogging.FunctionalArea = FunctionalAreaToText(loggingNode.GetAttributeString("", "functionalArea", ""));
                FileLogging.EnableRolling = loggingNode.GetAttributeBool("", "enableRolling", true);

                // rollType works like format: only time, in any case, selects TIME, and every
                // other value selects SIZE. enableRolling and rollSize are read with fallbacks of
                // true and 99999.
                if (loggingNode.GetAttributeString("", "rollType", "").ToLower() == "time") FileLogging.RollType = LogRollTypeEnum.TIME;
                else FileLogging.RollType = LogRollTypeEnum.SIZE;

                FileLogging.TimeLimit = loggingNode.GetAttributeString("", "rollTimeIntervalType", "");
                FileLogging.SizeLimit = loggingNode.GetAttributeInt("", "rollSize", 99999);
            }

            loggingNode = preferencesNode.Find("screenLogging");
            if (loggingNode != null)
            {
                ScreenLogging.Disabled = loggingNode.GetAttributeBool("", "disable", ScreenLogging.Disabled);

                ScreenLogging.Category = CommaSeparatedToListAsToLower(loggingNode.GetAttributeString("", "category", ""));
                // A missing functionalArea attribute yields an empty list here, not the full list
                // that the keyword all would give.
                ScreenLogging.FunctionalArea = FunctionalAreaToText(loggingNode.GetAttributeString("", "functionalArea", ""));
            }

            // Per-format defaults use one attribute-name prefix per block: rm for RARVPreferences,
            // then r5, mp4, r6 and mp3. The groups carry different attribute sets, and Serialize
            // writes the same set for each prefix, so a field added on one side needs adding on
            // the other.
            XmlNode defaultsNode = preferencesNode.Find("defaults");
            if (defaultsNode != null)
            {
                // Assigning to a member of a struct works here only because RARVPreferences and
                // the others are fields. If they were turned into properties, these assignments
                // would not compile.
                RARVPreferences.Audiences = CommaSeparatedToListAsIs(defaultsNode.GetAttributeString("", "rmAudiences", ""));
                RARVPreferences.Destinations = CommaSeparatedToListAsIs(defaultsNode.GetAttributeString("", "rmServers", ""));
                RARVPreferences.MetadataAuthor = defaultsNode.GetAttributeString("", "rmAuthor", "");
                RARVPreferences.MetadataCopyrights = defaultsNode.GetAttributeString("", "rmCopyright", "");
                RARVPreferences.MetadataKeywords = defaultsNode.GetAttributeString("", "rmKeywords", "");
                RARVPreferences.MetadataRating = defaultsNode.GetAttributeString("", "rmRating", "");
                RARVPreferences.MetadataRatingDescription = defaultsNode.GetAttributeString("", "rmRatingDescription", "");
                RARVPreferences.MetadataTitle = defaultsNode.GetAttributeString("", "rmTitle", "");
                RARVPreferences.OutputFilename = defaultsNode.GetAttributeString("", "rmOutputFile", "");

                R5Preferences.Audiences = CommaSeparatedToListAsIs(defaultsNode.GetAttributeString("", "r5Audiences", ""));
                R5Preferences.Destinations = CommaSeparatedToListAsIs(defaultsNode.GetAttributeString("", "r5Servers", ""));
                R5Preferences.MetadataAuthor = defaultsNode.GetAttributeString("", "r5Author", "");
                R5Preferences.MetadataCopyrights = defaultsNode.GetAttributeString("", "r5Copyright", "");
                R5Preferences.MetadataKeywords = defaultsNode.GetAttributeString("", "r5Keywords", "");
                R5Preferences.MetadataRatingDescription = defaultsNode.GetAttributeString("", "r5RatingDescription", "");
                R5Preferences.MetadataTitle = defaultsNode.GetAttributeString("", "r5Title", "");
                R5Preferences.OutputFilename = defaultsNode.GetAttributeString("", "r5OutputFile", "");

                MP4Preferences.Audiences = CommaSeparatedToListAsIs(defaultsNode.GetAttributeString("", "mp4Audiences", ""));
                MP4Preferences.Destinations = CommaSeparatedToListAsIs(defaultsNode.GetAttributeString("", "mp4Servers", ""));
                MP4Preferences.MetadataAuthor = defaultsNode.GetAttributeString("", "mp4Author", "");
                MP4Preferences.MetadataCopyrights = defaultsNode.GetAttributeString("", "mp4Copyright", "");
                MP4Preferences.MetadataKeywords = defaultsNode.GetAttributeString("", "mp4Keywords", "");
                MP4Preferences.MetadataRatingDescription = defaultsNode.GetAttributeString("", "mp4RatingDescription", "");
                MP4Preferences.MetadataTitle = defaultsNode.GetAttributeString("", "mp4Title", "");
                MP4Preferences.OutputFilename = defaultsNode.GetAttributeString("", "mp4OutputFile", "");

                R6Preferences.Audiences = CommaSeparatedToListAsIs(defaultsNode.GetAttributeString("", "r6Audiences", ""));
                R6Preferences.Destinations = CommaSeparatedToListAsIs(defaultsNode.GetAttributeString("", "r6Servers", ""));
                R6Preferences.MetadataAuthor = defaultsNode.GetAttributeString("", "r6Author", "");
                R6Preferences.MetadataCopyrights = defaultsNode.GetAttributeString("", "r6Copyright", "");
                R6Preferences.MetadataKeywords = defaultsNode.GetAttributeString("", "r6Keywords", "");
                R6Preferences.MetadataRating = defaultsNode.GetAttributeString("", "r6Rating", "");
                R6Preferences.MetadataRatingDescription = defaultsNode.GetAttributeString("", "r6RatingDescription", "");
                R6Preferences.MetadataRatingEntity = defaultsNode.GetAttributeString("", "r6RatingEntity", "");
                R6Preferences.MetadataTitle = defaultsNode.GetAttributeString("", "r6Title", "");
                R6Preferences.OutputFilename = defaultsNode.GetAttributeString("", "r6OutputFile", "");

                MP3Preferences.Audiences = CommaSeparatedToListAsIs(defaultsNode.GetAttributeString("", "mp3Audiences", ""));
                MP3Preferences.MetadataAuthor = defaultsNode.GetAttributeString("", "mp3Author", "");
                MP3Preferences.MetadataTitle = defaultsNode.GetAttributeString("", "mp3Title", "");
                MP3Preferences.OutputFilename = defaultsNode.GetAttributeString("", "mp3OutputFile", "");
            }

            XmlNode snmpNode = preferencesNode.Find("snmp");
            if (snmpNode != null)
            {
                // Each snmp attribute is read with the current field value as its fallback, so a
                // partial element changes only the attributes it names.
                SnmpDisabled = snmpNode.GetAttributeBool("", "disable", SnmpDisabled);
                MasterAddress = snmpNode.GetAttributeString("", "masterAddress", MasterAddress);
                MasterPort = snmpNode.GetAttributeInt("", "masterPort", MasterPort);
                SendTraps = snmpNode.GetAttributeBool("", "sendTraps", SendTraps);
                TrapRepeatInterval = snmpNode.GetAttributeInt("", "trapRepeatInterval", TrapRepeatInterval);
                TrapCpuUsage = snmpNode.GetAttributeInt("", "trap_cpuusage", TrapCpuUsage);
                TrapMemUsage1 = snmpNode.GetAttributeInt("", "trap_memUsage1", TrapMemUsage1);
                TrapMemUsage2 = snmpNode.GetAttributeInt("", "trap_memUsage2", TrapMemUsage2);
                TrapMemUsage3 = snmpNode.GetAttributeInt("", "trap_memUsage3", TrapMemUsage3);
            }


            XmlNode audioSignalDetectionNode = preferencesNode.Find( "audioSignalDetection" );
            if (audioSignalDetectionNode != null)
            {
                AudioSignalDetectionDisabled = audioSignalDetectionNode.GetAttributeBool("", "disable", AudioSignalDetectionDisabled);
                // Thresholds are read as floats and durations as ints, matching the
                // SetAttributeFloat and SetAttributeInt calls in Serialize. The attribute names
                // here keep their leading capital.
                SilenceThreshold = audioSignalDetectionNode.GetAttributeFloat("", "SilenceThreshold", SilenceThreshold);
                SilenceThresholdDuration = audioSignalDetectionNode.GetAttributeInt("", "SilenceThresholdDuration", SilenceThresholdDuration );
                SilenceReportingInterval = audioSignalDetectionNode.GetAttributeInt("", "SilenceReportingInterval", SilenceReportingInterval);

                OutOfPhaseThresholdDuration = audioSignalDetectionNode.GetAttributeInt("", "OutOfPhaseThresholdDuration", OutOfPhaseThresholdDuration);
                OutOfPhaseReportingInterval = audioSignalDetectionNode.GetAttributeInt("", "OutOfPhaseReportingInterval", OutOfPhaseReportingInterval);

                ClippingThresholdDuration = audioSignalDetectionNode.GetAttributeInt("", "ClippingThresholdDuration", ClippingThresholdDuration);
                ClippingReportingInterval = audioSignalDetectionNode.GetAttributeInt("", "ClippingReportingInterval", ClippingReportingInterval);

                ChannelImbalanceThresholdDuration = audioSignalDetectionNode.GetAttributeInt("", "ChannelImbalanceThresholdDuration", ChannelImbalanceThresholdDuration);
                ChannelImbalanceReportingInterval = audioSignalDetectionNode.GetAttributeInt("", "ChannelImbalanceReportingInterval", ChannelImbalanceReportingInterval);
            }

            XmlNode videoSignalDetectionNode = preferencesNode.Find("videoSignalDetection");
            if ( videoSignalDetectionNode != null )
            {
                VideoSignalDetectionDisabled = videoSignalDetectionNode.GetAttributeBool("", "disable", VideoSignalDetectionDisabled);
                FramePollInterval = videoSignalDetectionNode.GetAttributeInt("", "FramePollInterval", FramePollInterval);
                NoSignalComplexityThreshold = videoSignalDetectionNode.GetAttributeFloat("", "NoSignalComplexityThreshold", NoSignalComplexityThreshold);
                NoSignalThresholdDuration = videoSignalDetectionNode.GetAttributeInt("", "NoSignalThresholdDuration", NoSignalThresholdDuration);
                NoSignalReportingInterval = videoSignalDetectionNode.GetAttributeInt("", "NoSignalReportingInterval", NoSignalReportingInterval);

                NoisySignalComplexityThreshold = videoSignalDetectionNode.GetAttributeFloat("", "NoisySignalComplexityThreshold", NoisySignalComplexityThreshold);
                NoisySignalThresholdDuration = videoSignalDetectionNode.GetAttributeInt("", "NoisySignalThresholdDuration", NoisySignalThresholdDuration);
                NoisySignalReportingInterval = videoSignalDetectionNode.GetAttributeInt("", "NoisySignalReportingInterval", NoisySignalReportingInterval);

                FrozenSignalComplexityChangeThreshold = videoSignalDetectionNode.GetAttributeFloat("", "FrozenSignalComplexityChangeThreshold", FrozenSignalComplexityChangeThreshold);
                FrozenSignalThresholdDuration = videoSignalDetectionNode.GetAttributeInt("", "FrozenSignalThresholdDuration", FrozenSignalThresholdDuration );
                FrozenSignalReportingInterval = videoSignalDetectionNode.GetAttributeInt("", "FrozenSignalReportingInterval", FrozenSignalReportingInterval);
            }
            
        }
#endregion   

#region serializing pref file object to xml
        /// <summary>
        /// Writes every field as an attribute under the preferences element of the given tree,
        /// creating elements that are missing. The parameter hides the rootNode field of the same
        /// name, and SerializeToFile passes that field.
        /// </summary>
        public void Serialize( XmlNode rootNode )
        {
            XmlNode preferencesNode = rootNode.FindOrCreate("preferences");
            XmlNode loggingNode = null;

            preferencesNode.SetAttributeString("", "version", "1.0");

            // Directories are written as stored, so %TEMP% stays unexpanded in the file.
            XmlNode pathsNode = preferencesNode.FindOrCreate("paths");
            pathsNode.SetAttributeString("", "tempDir", DefaultTemporaryDirectory);
            pathsNode.SetAttributeString("", "audiences", DefaultAudienceTemplateDirectory);
            pathsNode.SetAttributeString("", "servers", DefaultDestinationTemplateDirectory);

            loggingNode = preferencesNode.FindOrCreate( "fileLogging" );
            loggingNode.SetAttributeBool("", "disable", FileLogging.Disabled);
            loggingNode.SetAttributeString("", "filename", FileLogging.Filename);
            if (FileLogging.LogDetailedMessageFormat) loggingNode.SetAttributeString("", "format", "detailed");
            else loggingNode.SetAttributeString("", "format", "short");
            loggingNode.SetAttributeString("", "category", ListToCommaSeparated(FileLogging.Category));
            // Names go back to position form, or to all when every name is selected, which is the
            // form FunctionalAreaToText reads on the next load.
            loggingNode.SetAttributeString("", "functionalArea", TextToFunctionalArea(FileLogging.FunctionalArea));
            loggingNode.SetAttributeBool("", "enableRolling", FileLogging.EnableRolling );
            // SIZE writes size and TIME writes time, the value Deserialize looks for.
            if (FileLogging.RollType == LogRollTypeEnum.SIZE) loggingNode.SetAttributeString("", "rollType", "size");
            else loggingNode.SetAttributeString("", "rollType", "time");

            loggingNode.SetAttributeString("", "rollTimeIntervalType", FileLogging.TimeLimit );
            loggingNode.SetAttributeInt("", "rollSize", FileLogging.SizeLimit );


            loggingNode = preferencesNode.FindOrCreate("screenLogging");

            loggingNode.SetAttributeBool("", "disable", ScreenLogging.Disabled);
            loggingNode.SetAttributeString("", "category", ListToCommaSeparated(ScreenLogging.Category));
            loggingNode.SetAttributeString("", "functionalArea", TextToFunctionalArea(ScreenLogging.FunctionalArea));


            // Attribute names and prefixes here must match those read in Deserialize one for one.
            // List fields are joined with ListToCommaSeparated.
            XmlNode defaultsNode = preferencesNode.FindOrCreate("defaults");
            defaultsNode.SetAttributeString("", "rmAudiences", ListToCommaSeparated(RARVPreferences.Audiences));
            defaultsNode.SetAttributeString("", "rmServers", ListToCommaSeparated(RARVPreferences.Destinations));
            defaultsNode.SetAttributeString("", "rmAuthor", RARVPreferences.MetadataAuthor);
            defaultsNode.SetAttributeString("", "rmCopyright", RARVPreferences.MetadataCopyrights);
            defaultsNode.SetAttributeString("", "rmKeywords", RARVPreferences.MetadataKeywords);
            defaultsNode.SetAttributeString("", "rmRating", RARVPreferences.MetadataRating);
            defaultsNode.SetAttributeString("", "rmRatingDescription", RARVPreferences.MetadataRatingDescription);
            defaultsNode.SetAttributeString("", "rmTitle", RARVPreferences.MetadataTitle);
            defaultsNode.SetAttributeString("", "rmOutputFile", RARVPreferences.OutputFilename);

            defaultsNode.SetAttributeString("", "r5Audiences", ListToCommaSeparated(R5Preferences.Audiences));
            defaultsNode.SetAttributeString("", "r5Servers", ListToCommaSeparated(R5Preferences.Destinations));
            defaultsNode.SetAttributeString("", "r5Author", R5Preferences.MetadataAuthor);
            defaultsNode.SetAttributeString("", "r5Copyright", R5Preferences.MetadataCopyrights);
            defaultsNode.SetAttributeString("", "r5Keywords", R5Preferences.MetadataKeywords);
            defaultsNode.SetAttributeString("", "r5RatingDescription", R5Preferences.MetadataRatingDescription);
            defaultsNode.SetAttributeString("", "r5Title", R5Preferences.MetadataTitle);
            defaultsNode.SetAttributeString("", "r5OutputFile", R5Preferences.OutputFilename);

            defaultsNode.SetAttributeString("", "mp4Audiences", ListToCommaSeparated(MP4Preferences.Audiences));
            defaultsNode.SetAttributeString("", "mp4Servers", ListToCommaSeparated(MP4Preferences.Destinations));
            defaultsNode.SetAttributeString("", "mp4Author", MP4Preferences.MetadataAuthor);
            defaultsNode.SetAttributeString("", "mp4Copyright", MP4Preferences.MetadataCopyrights);
            defaultsNode.SetAttributeString("", "mp4Keywords", MP4Preferences.MetadataKeywords);
            defaultsNode.SetAttributeString("", "mp4RatingDescription", MP4Preferences.MetadataRatingDescription);
            defaultsNode.SetAttributeString("", "mp4Title", MP4Preferences.MetadataTitle);
            defaultsNode.SetAttributeString("", "mp4OutputFile", MP4Preferences.OutputFilename);

            defaultsNode.SetAttributeString("", "r6Audiences", ListToCommaSeparated(R6Preferences.Audiences));
            defaultsNode.SetAttributeString("", "r6Servers", ListToCommaSeparated(R6Preferences.Destinations));
            defaultsNode.SetAttributeString("", "r6Author", R6Preferences.MetadataAuthor);
            defaultsNode.SetAttributeString("", "r6Copyright", R6Preferences.MetadataCopyrights);
            defaultsNode.SetAttributeString("", "r6Keywords", R6Preferences.MetadataKeywords);
            defaultsNode.SetAttributeString("", "r6Rating", R6Preferences.MetadataRating);
            defaultsNode.SetAttributeString("", "r6RatingDescription", R6Preferences.MetadataRatingDescription);
            defaultsNode.SetAttributeString("", "r6RatingEntity", R6Preferences.MetadataRatingEntity);
            defaultsNode.SetAttributeString("", "r6Title", R6Preferences.MetadataTitle);
            defaultsNode.SetAttributeString("", "r6OutputFile", R6Preferences.OutputFilename);

            defaultsNode.SetAttributeString("", "mp3Audiences", ListToCommaSeparated(MP3Preferences.Audiences));
            defaultsNode.SetAttributeString("", "mp3Author", MP3Preferences.MetadataAuthor);
            defaultsNode.SetAttributeString("", "mp3Title", MP3Preferences.MetadataTitle);
            defaultsNode.SetAttributeString("", "mp3OutputFile", MP3Preferences.OutputFilename);

            XmlNode snmpNode = preferencesNode.FindOrCreate("snmp");
            snmpNode.SetAttributeBool("", "disable", SnmpDisabled);
            snmpNode.SetAttributeString("", "masterAddress", MasterAddress);
            snmpNode.SetAttributeInt("", "masterPort", MasterPort);
            snmpNode.SetAttributeBool("", "sendTraps", SendTraps);
            snmpNode.SetAttributeInt("", "trapRepeatInterval", TrapRepeatInterval);
            snmpNode.SetAttributeInt("", "trap_cpuusage", TrapCpuUsage);
            snmpNode.SetAttributeInt("", "trap_memUsage1", TrapMemUsage1);
            snmpNode.SetAttributeInt("", "trap_memUsage2", TrapMemUsage2);
            snmpNode.SetAttributeInt("", "trap_memUsage3", TrapMemUsage3);


            // Float settings use SetAttributeFloat and the rest use SetAttributeInt, mirroring the
            // getters in Deserialize so the values keep their type across a save and reload.
            XmlNode audioSignalDetectionNode = preferencesNode.FindOrCreate( "audioSignalDetection" );
            audioSignalDetectionNode.SetAttributeBool("", "disable", AudioSignalDetectionDisabled);
            audioSignalDetectionNode.SetAttributeFloat("", "SilenceThreshold", SilenceThreshold);
            audioSignalDetectionNode.SetAttributeInt("", "SilenceThresholdDuration", SilenceThresholdDuration );
            audioSignalDetectionNode.SetAttributeInt("", "SilenceReportingInterval", SilenceReportingInterval );

            audioSignalDetectionNode.SetAttributeInt("", "OutOfPhaseThresholdDuration", OutOfPhaseThresholdDuration);
            audioSignalDetectionNode.SetAttributeInt("", "OutOfPhaseReportingInterval", OutOfPhaseReportingInterval);

            audioSignalDetectionNode.SetAttributeInt("", "ClippingThresholdDuration", ClippingThresholdDuration);
            audioSignalDetectionNode.SetAttributeInt("", "ClippingReportingInterval", ClippingReportingInterval);

            audioSignalDetectionNode.SetAttributeInt("", "ChannelImbalanceThresholdDuration", ChannelImbalanceThresholdDuration);
            audioSignalDetectionNode.SetAttributeInt("", "ChannelImbalanceReportingInterval", ChannelImbalanceReportingInterval);

            XmlNode videoSignalDetectionNode = preferencesNode.FindOrCreate( "videoSignalDetection" );
            videoSignalDetectionNode.SetAttributeBool("", "disable", VideoSignalDetectionDisabled);
            videoSignalDetectionNode.SetAttributeInt("", "FramePollInterval", FramePollInterval);
            videoSignalDetectionNode.SetAttributeFloat("", "NoSignalComplexityThreshold", NoSignalComplexityThreshold);
            videoSignalDetectionNode.SetAttributeInt("", "NoSignalThresholdDuration", NoSignalThresholdDuration);
            videoSignalDetectionNode.SetAttributeInt("", "NoSignalReportingInterval", NoSignalReportingInterval);

            videoSignalDetectionNode.SetAttributeFloat("", "NoisySignalComplexityThreshold", NoisySignalComplexityThreshold);
            videoSignalDetectionNode.SetAttributeInt("", "NoisySignalThresholdDuration", NoisySignalThresholdDuration);
            videoSignalDetectionNode.SetAttributeInt("", "NoisySignalReportingInterval", NoisySignalReportingInterval);

            videoSignalDetectionNode.SetAttributeFloat("", "FrozenSignalComplexityChangeThreshold", FrozenSignalComplexityChangeThreshold);
            videoSignalDetectionNode.SetAttributeInt("", "FrozenSignalThresholdDuration", FrozenSignalThresholdDuration);
            videoSignalDetectionNode.SetAttributeInt("", "FrozenSignalReportingInterval", FrozenSignalReportingInterval);
            
        }
#endregion

        /// <summary>
        /// Value type: assigning one instance to another copies the strings and the list
        /// references, so both copies share the same Audiences and Destinations lists. A
        /// default-constructed instance has null lists and strings; EmptyPerTypePreferences is what
        /// gives these fields non-null values.
        /// </summary>
        public struct PerTypePreferences
        {
            public List<string> Audiences;
            public string OutputFilename;
            public List<string> Destinations;
            public string MetadataTitle;
            public string MetadataKeywords;
            public string MetadataAuthor;
            public string MetadataCopyrights;
            public string MetadataRating;
            public string MetadataRatingEntity;
            public string MetadataRatingDescription;
        };
        /// <summary>
        /// One block per output format. All are created in Clear and filled from the defaults
        /// element, where the rm prefix maps to RARVPreferences.
        /// </summary>
        public PerTypePreferences RARVPreferences;
        public PerTypePreferences R5Preferences;
        public PerTypePreferences MP4Preferences;
        public PerTypePreferences R6Preferences;
        public PerTypePreferences MP3Preferences;

        /// directory where all built-in audience templates are located
        public static string BuiltinAudienceTemplateDirectory = "";

        /// directory where all built-in destination templates are located
        public static string BuiltinDestinationTemplateDirectory = "";
        /// default directory to check first for audience templates; should be equal to BuiltinAudienceTemplateDirectory usually
        public string DefaultAudienceTemplateDirectory = "";

        /// default directory to check first for destination templates; should be equal to BuiltinDestinationTemplateDirectory usually
        public string DefaultDestinationTemplateDirectory = "";


        /// default directory to save all intermediate files used for transcoding intermediate
        public string DefaultTemporaryDirectory = "";

        /// <summary>
        /// Monitoring settings kept in the snmp element. Their defaults are set in Clear, and each
        /// one goes through both Deserialize and Serialize.
        /// </summary>
        public bool SnmpDisabled;
        public string MasterAddress;
        public int MasterPort;
        public bool SendTraps;
        public int TrapRepeatInterval;
        public int TrapCpuUsage;
        public int TrapMemUsage1;
        public int TrapMemUsage2;
        public int TrapMemUsage3;

#region Signal Detection
        
        /// <summary>
        /// True means don't check whether we're getting audio or video signals or not
        /// </summary>
        public bool AudioSignalDetectionDisabled;

        /// <summary>
        /// Log when RMS energy falls below threshold in dB, e.g. "-12.04"
        /// </summary>
        public double SilenceThreshold;

        /// <summary>
        /// How long energy has to stay below threshold for us to consider it a silence problem,
        /// e.g. "10" seconds
        /// </summary>
        public int SilenceThresholdDuration;

        /// <summary>
        /// How long is the interval between warning logs while in the problem state, e.g. "60" seconds
        /// </summary>
        public int SilenceReportingInterval;


        /// <summary>
        /// How long to wait before logging multi-channel out of phase problems; e.g. "10" seconds
        /// </summary>
        public int OutOfPhaseThresholdDuration;

        /// <summary>
        /// How long to wait between warnings while in out-of-phase state; e.g. "60" seconds
        /// </summary>
        public int OutOfPhaseReportingInterval;


        /// <summary>
        /// How long to wait before logging an audio clipping issue; e.g. "10" seconds
        /// </summary>
        public int ClippingThresholdDuration;

        /// <summary>
        /// How long to wait between warnings while in the clipping state; e.g. "60" seconds
        /// </summary>
        public int ClippingReportingInterval;


        /// <summary>
        /// How long to wait before logging a multi-channel imbalance problem; e.g. "10" seconds
        /// </summary>
        public int ChannelImbalanceThresholdDuration;

        /// <summary>
        /// How long to wait between warnings while still in a channel imbalance state; e.g. "60" seconds
        /// </summary>
        public int ChannelImbalanceReportingInterval;





        /// <summary>
        /// True means skip checking for images-present, images-not-changing, images-changing-too-much issues
        /// </summary>
        public bool VideoSignalDetectionDisabled;

        /// <summary>
        /// How often to check for the above image quality issues
        /// </summary>
        public int FramePollInterval;


        /// <summary>
        /// A picture complexity score given to each frame, e.g. "5"; too-low a score indicates no image present
        /// </summary>
        public double NoSignalComplexityThreshold;

        /// <summary>
        /// How long a low image complexity score has to persist before we warn about it; e.g. "10" seconds
        /// </summary>
        public int NoSignalThresholdDuration;

        /// <summary>
        /// While in the no-image state, how often to remind that problem; e.g. "60" seconds
        /// </summary>
        public int NoSignalReportingInterval;


        /// <summary>
        /// A high image complexity score indicates a noisy image is present, e.g. "95"
        /// </summary>
        public double NoisySignalComplexityThreshold;

        /// <summary>
        /// How long a high complexity score has to persist before we warn about it, e.g. "10" seconds
        /// </summary>
        public int NoisySignalThresholdDuration;

        /// <summary>
        /// How often to remind the noisy image state, e.g. "60" seconds
        /// </summary>
        public int NoisySignalReportingInterval;



        /// <summary>
        /// A low image complexity change score indicates a frozen-in-time image, e.g. "0.5"
        /// </summary>
        public double FrozenSignalComplexityChangeThreshold;

        /// <summary>
        /// How long a low complexity-change score has to persist before we warn about it; e.g. "10" seconds
        /// </summary>
        public int FrozenSignalThresholdDuration;

        /// <summary>
        /// How often to remind about the frozen image problem, e.g. "60" seconds
        /// </summary>
        public int FrozenSignalReportingInterval;


#endregion

#region loggingSettings and methods
        /// <summary>
        /// Created once per instance and never replaced by Clear or Deserialize, which only
        /// overwrite its members.
        /// </summary>
        public FileLoggingType FileLogging = new FileLoggingType();

        public enum LogRollTypeEnum
        {
            SIZE, TIME
        }

        /// <summary>
        /// Filename, TimeLimit and both lists start non-null, so Serialize can write them before
        /// anything has been loaded.
        /// </summary>
        public class FileLoggingType
        {
            public string Filename = "";
            public bool Disabled;
            public bool LogDetailedMessageFormat;
            public List<string> Category = new List<string>();
            public List<string> FunctionalArea = new List<string>();
            public string FormatSeparator;
            public bool EnableRolling = true;
            public LogRollTypeEnum RollType;
            public string TimeLimit = "";
            public int SizeLimit;
        }

        public ScreenLoggingType ScreenLogging = new ScreenLoggingType();

        /// <summary>
        /// Holds the three settings stored in the screenLogging element. Both lists start non-null.
        /// </summary>
        public class ScreenLoggingType
        {
            public bool Disabled;
            public List<string> Category = new List<string>();
            public List<string> FunctionalArea = new List<string>();
        }

        /// <summary>
        /// Parses the file into a new instance and makes it the global Preferences only on success.
        /// A failed parse leaves the current global untouched and returns false, with the parser's
        /// message in errors. Settings are not pushed to the encoder here; callers do that with
        /// ApplySettingsToProducer.
        /// </summary>
        public static bool DeserializeFromFile(string filename, out string errors)
        {
            PreferencesFile prefs = new PreferencesFile();
            
            errors = "";

            // The parse fills the new instance's tree, which its constructor's Clear left empty.
            if (prefs.rootNode.ParseFromFile(filename, out errors) == false)
                return false;

            // Deserialize runs on the new instance before the swap, so the global never holds a
            // partly loaded object.
            prefs.Deserialize();
            Preferences = prefs;

            return true;
        }
        /// <summary>
        /// Hands the current settings to the encoder through EncoderControl. It is called after
        /// every interactive load and before each save.
        /// </summary>
        public static void ApplySettingsToProducer()
        {
            EncoderControl.ApplyPreferencesSettings();
        }

        /// <summary>
        /// Loads Program.PreferencesFile and always ends with a non-null global instance whose
        /// settings have been pushed to the encoder.
        /// </summary>
        public static void DeserializeFromFileInteractive()
        {
            string errorString = "";

            // Cleared first so that a failed parse, which leaves the global as it was, shows up
            // below as null and is replaced by defaults instead of keeping the old settings.
            Preferences = null;

            // A missing file is not an error: no message is shown and defaults are used. Only an
            // existing file that fails to parse brings up the dialog.
            if (File.Exists(Program.PreferencesFile) == true
            && DeserializeFromFile(Program.PreferencesFile, out errorString) == false)
            {
                string windowTitle = "Problem loading Preferences";
                string messageString = "Can't read preferences file '<FILE>'";
                messageString = messageString.Replace("<FILE>", Program.PreferencesFile );
                MessageBox.Show(messageString, windowTitle, MessageBoxButtons.OK);
            }
            // The global is null here both when the file is missing and when parsing failed.
            if (Preferences == null)            // if all else fails, create a new global settings object to work with
                Preferences = new PreferencesFile();

            // Runs in every case, including when only defaults are in use.
            ApplySettingsToProducer();
        }

         /// <summary>
         /// Saves the global Preferences: pushes settings to the encoder, writes the fields into
         /// its XML tree, then overwrites the file with the generated text. If writing fails, it
         /// returns false with the exception text in errors, and the tree has already been updated
         /// by then.
         /// </summary>
         static public bool SerializeToFile(string filename, out string errors)
         {
            // Runs before the file is written, so the encoder gets the current settings even if
            // the save then fails.
            ApplySettingsToProducer();

            errors = "";

            // serialize our app preferences object to c# xml object tree
            Preferences.Serialize(Preferences.rootNode);

            // then serialize that xml c# object to straight up xml as text
            string xml = Preferences.rootNode.GenerateXML();

            try
            {
                // A StreamWriter built from just a path creates or overwrites the file and writes
                // UTF-8 text.
                StreamWriter outfile = new StreamWriter( filename );
                outfile.Write(xml);
                outfile.Close();
            }
            catch (Exception e)
            {
                // The exception's ToString includes its type and stack trace, and
                // SerializeToFileInteractive shows this text as it is.
                errors = e.ToString();
                return false;
            }

            return true;
        }

         /// <summary>
         /// Saves to Program.PreferencesFile and reports a failure in a message box; the caller
         /// gets no result.
         /// </summary>
         public static void SerializeToFileInteractive()
         {
             string error = "";

             if (SerializeToFile(Program.PreferencesFile, out error) == false)
             {
                 MessageBox.Show(error, "Can't Save Peferences", MessageBoxButtons.OK);
             }
         }
#endregion

         /// <summary>
         /// Fills the output-name macro. If the macro uses a token whose value is empty, the whole
         /// result is an empty string. Tokens are matched with case-sensitive string comparison, so
         /// a token written in a different case is left in the result as written.
         /// </summary>
         public static string ExpandOutputFilename(string outputName, string inputFile, string outputExtension, string macroString)
         {
             string path = "";
             string basename = "";

             // The directory and base name come from Utils helpers. The base name is taken from
             // the file-name part, so the input's extension is not part of it.
             path = Utils.SafeGetDirectoryName(inputFile);
             basename = Utils.SafeGetFileNameWithoutExtension( Path.GetFileName(inputFile) );

             string result = macroString;

             // Each check applies only if its token appears, so a macro without %OutputName% still
             // works when outputName is empty.
             if (result.Contains("%InputFilePath%") && path == "")
                 return "";

             if (result.Contains("%InputFileName%") && basename == "")
                 return "";

             if (result.Contains("%OutputName%") && outputName == "")
                 return "";

             if (result.Contains("%OutputTypeExt%") && outputExtension == "")
                 return "";

             // Example with the default macro, outputName hi, extension rm and a directory part of
             // C:\clips for C:\clips\show.avi: the result is C:\clips\show_hi.rm.
             result = result.Replace("%InputFilePath%", path );
             result = result.Replace("%InputFileName%", basename );
             result = result.Replace("%OutputName%", outputName );
             result = result.Replace("%OutputTypeExt%", outputExtension );

             // libHelix seems to add this if input filename has drive letter; work around it for now
             if (result.Length >= 4
              && (result.ToLower()[0] >= 'a' && result.ToLower()[0] <= 'z')
              && result[1] == ':'
              && result[2] == '\\'
              && result[3] == '\\')
             {
                 // Handles a directory part that already ends in a backslash, such as a drive
                 // root. C:\ plus the macro's own backslash gives C:\\show_hi.rm, and keeping the
                 // first two characters and everything from the fourth gives C:\show_hi.rm. Only a
                 // doubled backslash right after a drive letter is collapsed, and the letter may
                 // be upper or lower case.
                 result = result.Substring(0, 2) + result.Substring(3);
             }

             return result;
         }
    }
}
