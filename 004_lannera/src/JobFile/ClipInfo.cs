using System;
using System.Collections.Generic;

namespace JobFile
{
    /// <summary>
    /// Metadata of a job or of one output: name/value entries and one language code, stored as
    /// &lt;Metadata Language=…&gt; with &lt;Entry Name=… Type=… Value=…/&gt; children. The static
    /// members tell which names and rating codes each output type takes; the job's own metadata
    /// (UNKNOWN) takes any name.
    /// </summary>
    public class ClipInfo
    {
        public List<ClipInfoEntry> _Contents = new List<ClipInfoEntry>();
        public string Language = "";

        private const string TextValueType = "Text";

        private static readonly string[] AllMetadataNames = new string[] {
            "Title", "Keywords", "Author", "Copyright", "Rating", "Rating Entity", "Rating Description" };

        private static readonly string[] threeGPPRatingCodes = new string[] {
            "G", "PG", "PG13", "R", "NC17" };

        private static readonly string[] raRatingCodes = new string[] {
            "No Rating", "All Ages", "Older Children", "Younger Teens", "Older Teens",
            "Adult Supervision Recommended", "Adults Only" };

        // The RA_RV rating for the 3GPP code at the same index.
        private static readonly string[] RARatingsFor3GPP = new string[] {
            "All Ages", "Older Children", "Younger Teens", "Adult Supervision Recommended", "Adults Only" };

        public static IEnumerable<string> ThreeGPPRatingCodes
        {
            get
            {
                return new List<string>(threeGPPRatingCodes);
            }
        }

        public static IEnumerable<string> RARatingCodes
        {
            get
            {
                return new List<string>(raRatingCodes);
            }
        }

        /// <summary>
        /// Replaces the value of the first entry with this name, or appends a new entry. A
        /// non-empty lang becomes the Language of the whole metadata.
        /// </summary>
        public void SetEntry(string name, string value, string lang)
        {
            ClipInfoEntry entry;
            if (FindEntry(name, out entry))
            {
                entry.Value = value;
            }
            else
            {
                _Contents.Add(new ClipInfoEntry(name, TextValueType, value));
            }
            if (!string.IsNullOrEmpty(lang))
            {
                Language = lang;
            }
        }

        public bool FindEntry(string name, out ClipInfoEntry entry)
        {
            foreach (ClipInfoEntry e in _Contents)
            {
                if (e.Name == name)
                {
                    entry = e;
                    return true;
                }
            }
            entry = null;
            return false;
        }

        public bool Contains(string name)
        {
            ClipInfoEntry entry;
            return FindEntry(name, out entry);
        }

        /// <summary>
        /// Removes the first entry with this name.
        /// </summary>
        public void RemoveEntry(string name)
        {
            ClipInfoEntry entry;
            if (FindEntry(name, out entry))
            {
                _Contents.Remove(entry);
            }
        }

        /// <summary>
        /// The value of the first entry with this name, or null.
        /// </summary>
        public string GetEntry(string name)
        {
            ClipInfoEntry entry;
            if (FindEntry(name, out entry))
            {
                return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// Adds one Entry child to the given Metadata node for each entry whose name the output
        /// type takes, and sets or removes the node's Language attribute.
        /// </summary>
        public void SerializeToTree(Output.OutputTypeEnum outputType, XmlNode metadataNode)
        {
            if (Language != "")
            {
                metadataNode.SetAttributeString("", "Language", Language);
            }
            else
            {
                metadataNode.RemoveAttribute("", "Language");
            }
            foreach (ClipInfoEntry entry in _Contents)
            {
                if (IsValidName(outputType, entry.Name) == false)
                {
                    continue;
                }
                XmlNode entryNode = metadataNode.CreateNode("Entry");
                entryNode.SetAttributeString("", "Name", entry.Name);
                entryNode.SetAttributeString("", "Type", entry.ValueType);
                entryNode.SetAttributeString("", "Value", entry.Value);
            }
        }

        /// <summary>
        /// Replaces the entries with the Entry children of the given Metadata node, skipping
        /// unnamed entries and names the output type does not take. Duplicate names are kept.
        /// </summary>
        public void DeserializeFromTree(Output.OutputTypeEnum outputType, XmlNode metadataNode)
        {
            _Contents.Clear();
            Language = metadataNode.GetAttributeString("", "Language", "");
            foreach (XmlNode entryNode in metadataNode.GetMatchingChildren("Entry"))
            {
                string name = entryNode.GetAttributeString("", "Name", "");
                if (name == "" || IsValidName(outputType, name) == false)
                {
                    continue;
                }
                _Contents.Add(new ClipInfoEntry(name,
                    entryNode.GetAttributeString("", "Type", TextValueType),
                    entryNode.GetAttributeString("", "Value", "")));
            }
        }

        /// <summary>
        /// RA_RV (and HELIX): all but Rating Entity and Rating Description; 3GPP R5: Title, Author
        /// and Copyright; 3GPP R6 and UNKNOWN: all; MP4: all but the three rating names; MP3:
        /// Title and Author.
        /// </summary>
        public static List<string> GetValidMetadataNames(Output.OutputTypeEnum outputType)
        {
            List<string> names = new List<string>();
            foreach (string name in AllMetadataNames)
            {
                bool valid;
                switch (outputType)
                {
                    case Output.OutputTypeEnum.RA_RV:
                    case Output.OutputTypeEnum.HELIX:
                        valid = name != "Rating Entity" && name != "Rating Description";
                        break;
                    case Output.OutputTypeEnum.THREEGPP_R5:
                        valid = name == "Title" || name == "Author" || name == "Copyright";
                        break;
                    case Output.OutputTypeEnum.MP4:
                        valid = !name.StartsWith("Rating");
                        break;
                    case Output.OutputTypeEnum.MP3:
                        valid = name == "Title" || name == "Author";
                        break;
                    default:
                        valid = true;
                        break;
                }
                if (valid)
                {
                    names.Add(name);
                }
            }
            return names;
        }

        /// <summary>
        /// The job's metadata (UNKNOWN) keeps every name; an output keeps the names of
        /// GetValidMetadataNames, compared ignoring case.
        /// </summary>
        private static bool IsValidName(Output.OutputTypeEnum outputType, string name)
        {
            if (outputType == Output.OutputTypeEnum.UNKNOWN)
            {
                return true;
            }
            return FindValidName(outputType, name) != null;
        }

        private static string FindValidName(Output.OutputTypeEnum outputType, string name)
        {
            foreach (string validName in GetValidMetadataNames(outputType))
            {
                if (string.Compare(validName, name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return validName;
                }
            }
            return null;
        }

        /// <summary>
        /// True when the output type takes the name, and for a Rating, when the value is one of
        /// that type's rating codes (3GPP R6: ThreeGPPRatingCodes; RA_RV: RARatingCodes).
        /// </summary>
        public static bool IsCompatibleMetadata(Output.OutputTypeEnum outputType, string name, string value)
        {
            if (GetValidMetadataNames(outputType).Contains(name) == false)
            {
                return false;
            }
            if (name == "Rating")
            {
                switch (outputType)
                {
                    case Output.OutputTypeEnum.THREEGPP_R6:
                        return Array.IndexOf(threeGPPRatingCodes, value) >= 0;
                    case Output.OutputTypeEnum.RA_RV:
                    case Output.OutputTypeEnum.HELIX:
                        return Array.IndexOf(raRatingCodes, value) >= 0;
                }
            }
            return true;
        }

        /// <summary>
        /// As IsCompatibleMetadata, for entries taken over from the job's metadata, whose names
        /// may differ in case.
        /// </summary>
        public static bool IsCompatibleMetadataForImport(Output.OutputTypeEnum outputType, string name, string value)
        {
            string validName = FindValidName(outputType, name);
            if (validName == null)
            {
                return false;
            }
            return IsCompatibleMetadata(outputType, validName, value);
        }

        /// <summary>
        /// The RA_RV rating for a rating of the job's metadata: an RA rating is kept, a 3GPP
        /// code is mapped to its RA rating (both ignoring case); null when there is none.
        /// </summary>
        public static string RARatingToText(string rating)
        {
            if (rating == null)
            {
                return null;
            }
            foreach (string code in raRatingCodes)
            {
                if (string.Compare(code, rating, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return code;
                }
            }
            for (int i = 0; i < threeGPPRatingCodes.Length; i++)
            {
                if (string.Compare(threeGPPRatingCodes[i], rating, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return RARatingsFor3GPP[i];
                }
            }
            return null;
        }
    }
}
