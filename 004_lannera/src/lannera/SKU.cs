using lannera.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace lannera
{
    public static class SKU
    {
        /// <summary>
        /// Marker for no limit, used as the starting value of every count field. A count key
        /// missing from a licence yields 1000000 through _GetInt instead.
        /// </summary>
        public const int UNLIMITED = 1000000000;

        public delegate void LicenseChangedEventHandler();
        /// <summary>
        /// Raised at the end of ResetSKUOptions and UpdateSKUBasedOnLicense, after every field has
        /// been assigned, so handlers read a complete state.
        /// </summary>
        public static event LicenseChangedEventHandler LicenseChangedEvent;

        #region Static fields
        // List of file extensions (including dot) of all allowed input file types
        public static string[] AllowedInputExtensions = {".aif",".aifc",".aiff",".avi",
                                                         ".dv",".mpg",".mpeg",".m1v",".mp2",".mp3",".mpa",".mpv2", ".m3u",
                                                         ".and",".mov",".qt",".au",".wav",".wma",".wmv",".3gp",".asf",".mp4",
                                                         ".snd",".vob",".divx",".ivf",".rle",".vwp",".mpe"};


        public static System.Drawing.Icon RealProducerIcon = Resources.real_prod_app_all;
        public static System.Drawing.Icon HelixProducerIcon = Resources.h_prod_all;
        public static System.Drawing.Icon HelixMobileProducerIcon = Resources.h_mob_prod_all;

        public static string MachineID;

        /// <summary>
        /// Flattened licence: each key is a '::'-joined path of Name attributes and each value is a
        /// Value attribute. It stays null until the first reset or update.
        /// </summary>
        public static Dictionary<string, string> ParsedLicense = null;

        public static bool EnableGUI;
        public static bool EnableRM;
        public static bool EnableMP3;
        public static bool Enable3GPP;
        public static bool EnableMP4;
        public static bool EnableRV;
        public static bool EnableRA;
        public static bool EnableMPEG4;
        public static bool EnableH263;
        public static bool EnableH264;
        public static bool EnableAMRNB;
        public static bool EnableAMRWB;
        public static bool EnableAAC;
        public static bool EnableAACPLUS;
        public static bool EnableEAACPLUS;
        public static bool EnableMPEG4IPIngest;
        public static bool EnableMPEG2IPIngest;
        public static bool EnableWMVIPIngest;
        public static bool EnableInputFile;
        public static bool EnableInputCapture;
        public static int NumberOfOutputsPerInput = UNLIMITED;
        public static bool EnableHelixBroadcast;
        public static bool EnableRTPBroadcast;
        public static bool EnableLiveArchive;
        public static bool EnableMulticast;
        public static bool EnableAVSignalDetection;
        /// <summary>
        /// Upper bound applied by GetNumberOfAllowedAudiences to its per-type maximum.
        /// </summary>
        public static int _NumberOfAudiencesPerOutput = UNLIMITED;
        public static int NumberOfServerDestinationsPerOutput = UNLIMITED;
        public static bool EnableOutputFile;
        public static string ProductShortName = "UnknownProductShortName";
        public static string ProductFullName = "UnknownProductFullName";
        public static string MajorVersion = "13";
        public static string MinorVersion = "0";

        public enum _ProductFamilyEnum { HELIX_PRODUCER, REAL_PRODUCER, HELIX_MOBILE_PRODUCER }
        /// <summary>
        /// Chooses the icon and splash image. UpdateSKUBasedOnLicense sets it from the
        /// ProductFamily key.
        /// </summary>
        public static _ProductFamilyEnum _ProductFamily = _ProductFamilyEnum.HELIX_PRODUCER;

        /// <summary>
        /// Set from the licence Evaluation flag. Only the two Helix families have evaluation splash
        /// images.
        /// </summary>
        private static bool EvaluationLicence = false;
        #endregion

        /// <summary>
        /// Maps each declared product family to its icon. The default branch asserts in debug
        /// builds and then falls back to the Helix icon.
        /// </summary>
        public static Icon BrandedIcon
        {
            get
            {
                switch (_ProductFamily)
                {
                    case _ProductFamilyEnum.HELIX_PRODUCER:
                        return HelixProducerIcon;
                    case _ProductFamilyEnum.REAL_PRODUCER:
                        return RealProducerIcon;
                    case _ProductFamilyEnum.HELIX_MOBILE_PRODUCER:
                        return HelixMobileProducerIcon;
                    default:
                        Debug.Assert(false);
                        return HelixProducerIcon;
                }
            }
        }

        /// <summary>
        /// Because default shares its label with HELIX_PRODUCER, an undeclared enum value gets the
        /// Helix splash, evaluation variant included.
        /// </summary>
        public static Image BrandedSplashScreen
        {
            get
            {
                switch (_ProductFamily)
                {
                    case _ProductFamilyEnum.REAL_PRODUCER:
                        return Resources.real_prod_splash_about;
                    default:
                    case _ProductFamilyEnum.HELIX_PRODUCER:
                        return EvaluationLicence ? Resources.h_prod_splash_about_eval : Resources.h_prod_splash_about;
                    case _ProductFamilyEnum.HELIX_MOBILE_PRODUCER:
                        return EvaluationLicence ? Resources.h_mob_prod_splash_about_eval : Resources.h_mob_prod_splash_about;
                }
            }
        }

        public static string EndDate;

        /// <summary>
        /// Restores the state used when no licence is applied. GUI, live archive, multicast and
        /// signal detection are on, every format and codec switch is off, counts are UNLIMITED and
        /// ParsedLicense is a new empty dictionary. UpdateSKUBasedOnLicense calls this first, so
        /// these product names and versions become the fallbacks for absent licence keys.
        /// </summary>
        public static void ResetSKUOptions()
        {
            ParsedLicense = new Dictionary<string, string>();

            MachineID = "Unknown";

            EnableGUI = true;
            EnableRM = false;
            EnableRV = false;
            Enable3GPP = false;
            EnableMPEG4 = false;
            EnableH263 = false;
            EnableH264 = false;
            EnableAMRNB = false;
            EnableAMRWB = false;
            EnableAAC = false;
            EnableAACPLUS = false;
            EnableEAACPLUS = false;
            EnableMP3 = false;
            EnableMP4 = false;
            EnableMPEG4IPIngest = false;
            EnableMPEG2IPIngest = false;
            EnableWMVIPIngest = false;
            EnableInputFile = false;
            EnableInputCapture = false;
            NumberOfOutputsPerInput = UNLIMITED;
            EnableHelixBroadcast = false;
            EnableRTPBroadcast = false;
            EnableLiveArchive = true;
            EnableMulticast = true;
            EnableAVSignalDetection = true;

            EnableOutputFile = false;
            _NumberOfAudiencesPerOutput = UNLIMITED;

            NumberOfServerDestinationsPerOutput = UNLIMITED;

            ProductShortName = "Helix Mobile Producer";
            ProductFullName = "Helix Mobile Producer";
            MajorVersion = "13";
            MinorVersion = "0";
            _ProductFamily = _ProductFamilyEnum.HELIX_PRODUCER;

            EndDate = "Expiration not set";

            // Listeners are told about the reset values even when this runs on its own.
            if (LicenseChangedEvent != null) LicenseChangedEvent();
        }

        #region License file parsing

        /// <summary>
        /// Walks one XML node depth-first, storing its Value under prefix::Name and passing
        /// prefix::Name down as the children's prefix. A node without a Value still adds its Name
        /// to the path. A node without a Name adds an empty segment, giving keys like 'A::::B'.
        /// Example: License &gt; Definition &gt; EnableRM with Value 'true' yields
        /// 'License::Definition::EnableRM' = 'true'.
        /// </summary>
        private static void _ParseLicenseFileFields(ref Dictionary<string, string> parsed, string prefix, JobFile.XmlNode node)
        {
            string name = node.GetAttributeString("", "Name", "");
            string val = node.GetAttributeString("", "Value", null);

            var children = node.GetChildren();

            // Top-level nodes get no leading separator.
            if (prefix != "") prefix += "::";
            if (name != "" && val != null)
            {
                // Several machine ID entries under a machineid parent would share one key, so each
                // is renamed to the first free IDn. For example, two MachineID children of
                // MachineIDs become '...::MachineIDs::ID1' and '...::MachineIDs::ID2'. The new
                // name also becomes part of that node's children's prefix.
                if (prefix.ToLower().Contains("machineid") && name.ToLower().Contains("machineid"))
                {
                    int i = 1;
                    while (true)
                    {
                        name = "ID" + i;
                        if (!parsed.ContainsKey(prefix + name))
                        {
                            break;
                        }
                        i++;
                    }
                }
                // A later node with the same path replaces the earlier value.
                parsed[prefix + name] = val;
            }
            foreach (var child in children)
            {
                _ParseLicenseFileFields(ref parsed, prefix + name, child);
            }
        }

        /// <summary>
        /// Returns an empty dictionary for empty input. For XML that fails to parse, it shows the
        /// parser's errors in a message box and also returns an empty dictionary. Otherwise it
        /// flattens each child of the parsed root.
        /// </summary>
        private static Dictionary<string, string> ParseLicenceFile(string xml)
        {
            Dictionary<string, string> parsed = new Dictionary<string, string>();

            if (xml == "") return parsed;

            JobFile.XmlNode root = new JobFile.XmlNode();
            string errors;
            if (!root.ParseFromString(xml, out errors))
            {
                MessageBox.Show(errors, "Can't parse license file", MessageBoxButtons.OK);
                return new Dictionary<string, string>();
            }

            foreach (var child in root.GetChildren())
            {
                _ParseLicenseFileFields(ref parsed, "", child);
            }

            return parsed;
        }
        #endregion

        #region Get values from license
        /// <summary>
        /// Lowercases the requested key and compares it with each key of the static ParsedLicense,
        /// also lowercased, so callers and licence files may use any case. It returns notFoundValue
        /// when no key matches.
        /// </summary>
        private static string _GetStr(Dictionary<string, string> parsedLicense, string key, string notFoundValue)
        {
            key = key.ToLower();
            foreach (var kv in ParsedLicense)
            {
                if (kv.Key.ToLower() == key)
                {
                    return kv.Value;
                }
            }
            return notFoundValue;
        }

        /// <summary>
        /// Only the text 'true', in any case, gives true. A missing or empty value gives
        /// defaultValue, and other text such as 'yes' or '1' gives false.
        /// </summary>
        private static bool _GetBool(Dictionary<string, string> parsedLicense, string key, bool defaultValue)
        {
            string val = _GetStr(parsedLicense, key, "");
            if (val == "") return defaultValue;

            return val.ToLower() == "true";
        }

        private static bool _GetBool(Dictionary<string, string> parsedLicense, string key)
        {
            return _GetBool(parsedLicense, key, false);
        }

        /// <summary>
        /// A missing or empty value gives 1000000. Digits outside the Int32 range give
        /// Int32.MaxValue through the overflow catch.
        /// </summary>
        private static int _GetInt(Dictionary<string, string> parsedLicense, string key)
        {
            string val = _GetStr(parsedLicense, key, "");
            if (val == "") return 1000000;
            try
            {
                return Int32.Parse(val, CultureInfo.InvariantCulture);

            }
            catch (System.OverflowException)
            {
                return Int32.MaxValue;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds all licence state from the given XML. A null licence returns before anything
        /// changes, keeping the previous state. An empty string or unparsable XML still resets,
        /// then reads every key from an empty dictionary. Listeners are notified twice: first by
        /// ResetSKUOptions with defaults, then at the end with the licence values.
        /// </summary>
        public static void UpdateSKUBasedOnLicense(string machineID, string licenseXML)
        {
            if (licenseXML == null) return;

            ResetSKUOptions();

            MachineID = machineID;

            ParsedLicense = ParseLicenceFile(licenseXML);
            EnableGUI = true;
            // Mixed casing among these paths, as in the EndDate key, does not matter because
            // _GetStr compares lowercased keys.
            EnableRM = _GetBool(ParsedLicense, "license::definition::filetypes::enablerm");
            Enable3GPP = _GetBool(ParsedLicense, "license::definition::filetypes::enable3gpp");
            EnableMP3 = _GetBool(ParsedLicense, "license::definition::filetypes::enablemp3");
            EnableMP4 = _GetBool(ParsedLicense, "license::definition::filetypes::enablemp4");
            EnableRA = _GetBool(ParsedLicense, "license::definition::codecs::enablera");
            EnableRV = _GetBool(ParsedLicense, "license::definition::codecs::enablerv");
            EnableMPEG4 = _GetBool(ParsedLicense, "license::definition::codecs::enablempeg-4");
            EnableH263 = _GetBool(ParsedLicense, "license::definition::codecs::enableh.263");
            EnableH264 = _GetBool(ParsedLicense, "license::definition::codecs::enableh.264");
            EnableAMRNB = _GetBool(ParsedLicense, "license::definition::codecs::enableamr-nb");
            EnableAMRWB = _GetBool(ParsedLicense, "license::definition::codecs::enableamr-wb");
            EnableAAC = _GetBool(ParsedLicense, "license::definition::codecs::enableaac");
            EnableAACPLUS = _GetBool(ParsedLicense, "license::definition::codecs::enableaac+");
            EnableEAACPLUS = _GetBool(ParsedLicense, "license::definition::codecs::enableeaac+");
            // These three default to true when absent, matching ResetSKUOptions.
            EnableLiveArchive = _GetBool(ParsedLicense, "license::definition::codecs::EnableLiveArchive", true);
            EnableMulticast = _GetBool(ParsedLicense, "license::definition::codecs::EnableMulticast", true);
            EnableAVSignalDetection = _GetBool(ParsedLicense, "license::definition::codecs::EnableAVSignalDetection", true);
            EnableInputFile = _GetBool(ParsedLicense, "license::definition::inputs::enableinputfile");
            EnableInputCapture = _GetBool(ParsedLicense, "license::definition::inputs::enableinputcapture");
            // Absent counts become 1000000 here, not UNLIMITED.
            NumberOfOutputsPerInput = _GetInt(ParsedLicense, "license::definition::outputs::numberofoutputsperinput");
            _NumberOfAudiencesPerOutput = _GetInt(ParsedLicense, "license::definition::audiences::numberofaudiencesperoutput");
            NumberOfServerDestinationsPerOutput = _GetInt(ParsedLicense, "license::definition::destinations::NumberOfServerDestinationsPerOutput");
            EnableOutputFile = _GetBool(ParsedLicense, "License::Definition::Destinations::EnableOutputFile");
            // Absent strings keep the values ResetSKUOptions just set, such as 'Helix Mobile
            // Producer' and major version '13'.
            ProductShortName = _GetStr(ParsedLicense, "license::definition::ProductShortName", ProductShortName);
            ProductFullName = _GetStr(ParsedLicense, "license::definition::ProductFullName", ProductFullName);
            MajorVersion = _GetStr(ParsedLicense, "license::definition::MajorVersion", MajorVersion);
            MinorVersion = _GetStr(ParsedLicense, "license::definition::MinorVersion", MinorVersion);
            EndDate = _GetStr(ParsedLicense, "License::Definition::EndDate", EndDate);

            // Only 'realproducer' and 'helixproducer', in any case, are recognised. Any other
            // value, including the 'helix' used when the key is absent, selects
            // HELIX_MOBILE_PRODUCER.
            string productFamily = _GetStr(ParsedLicense, "license::definition::ProductFamily", "helix").ToLower();
            if (productFamily == "RealProducer".ToLower())
            {
                _ProductFamily = _ProductFamilyEnum.REAL_PRODUCER;
            }
            else if (productFamily == "HelixProducer".ToLower())
            {
                _ProductFamily = _ProductFamilyEnum.HELIX_PRODUCER;
            }
            else
            {
                _ProductFamily = _ProductFamilyEnum.HELIX_MOBILE_PRODUCER;
            }

            EvaluationLicence = _GetBool(ParsedLicense, "license::definition::Evaluation", false);

            if (LicenseChangedEvent != null) LicenseChangedEvent();
        }

        /// <summary>
        /// Rejects a listed output type only when its format switch is off; r5 and r6 both depend
        /// on Enable3GPP. Any string not listed, known or unknown, is allowed.
        /// </summary>
        public static bool IsAllowedOutputType(string outputType)
        {
            switch (outputType)
            {
                case "rm":
                    if (!EnableRM) return false;
                    break;
                case "mp3":
                    if (!EnableMP3) return false;
                    break;
                case "mp4":
                    if (!EnableMP4) return false;
                    break;
                case "r5":
                case "r6":
                    if (!Enable3GPP) return false;
                    break;
            }

            return true;
        }

        /// <summary>
        /// A codec other than 'None' also needs its output type allowed. So ('mp4', 'h264') needs
        /// both EnableMP4 and EnableH264, while ('mp4', 'None') passes even with MP4 off. Codec ids
        /// not listed are allowed.
        /// </summary>
        public static bool IsAllowedVideoCodec(string outputType, string codecId)
        {
            if (codecId != "None" && !IsAllowedOutputType(outputType)) return false;

            switch (codecId)
            {
                case "mpeg4":
                    if (!EnableMPEG4) return false;
                    break;
                case "h263":
                    if (!EnableH263) return false;
                    break;
                case "h264":
                    if (!EnableH264) return false;
                    break;
                case "rv8":
                case "rv9":
                case "rv10":
                    if (!EnableRV) return false;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Applies the same output-type rule as IsAllowedVideoCodec. The four ra ids all depend on
        /// EnableRA.
        /// </summary>
        public static bool IsAllowedAudioCodec(string outputType, string codecId)
        {
            if (codecId != "None" && !IsAllowedOutputType(outputType)) return false;

            switch (codecId)
            {
                case "ra-voice":
                case "ra-ll":
                case "ra-hr":
                case "ra":
                    if (!EnableRA) return false;
                    break;
                case "amr-nb":
                    if (!EnableAMRNB) return false;
                    break;
                case "amr-wb":
                    if (!EnableAMRWB) return false;
                    break;
                case "aac":
                    if (!EnableAAC) return false;
                    break;
                case "aac+":
                    if (!EnableAACPLUS) return false;
                    break;
                case "eaac+":
                    if (!EnableEAACPLUS) return false;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Starts from a fixed maximum per type: 1 for THREEGPP_R5 and MP3, 1000 for RA_RV,
        /// THREEGPP_R6 and MP4. It then caps that at _NumberOfAudiencesPerOutput. With a licence
        /// limit of 3, MP4 gets 3 and MP3 stays at 1. Other types return 0 before the cap.
        /// </summary>
        public static int GetNumberOfAllowedAudiences(JobFile.Output.OutputTypeEnum outputType)
        {
            int res = 0;

            switch (outputType)
            {
                case JobFile.Output.OutputTypeEnum.THREEGPP_R5:
                case JobFile.Output.OutputTypeEnum.MP3:
                    res = 1;
                    break;
                case JobFile.Output.OutputTypeEnum.RA_RV:
                case JobFile.Output.OutputTypeEnum.THREEGPP_R6:
                case JobFile.Output.OutputTypeEnum.MP4:
                    res = 1000;
                    break;

                default:
                    res = 0;
                    return 0;
            }

            if (res > _NumberOfAudiencesPerOutput) res = _NumberOfAudiencesPerOutput;

            return res;
        }

        /// <summary>
        /// The four non-multicast types are always listed. The two multicast types are inserted at
        /// fixed positions, only when EnableMulticast is set.
        /// </summary>
        public static string[] GetLicensedServerTypes()
        {
            List<string> ret = new List<string>();
            ret.Add("Helix Push");
            ret.Add("Helix Advanced Push");
            if (EnableMulticast)
            {
                ret.Add("Helix Multicast Push");
            }
            ret.Add("Helix Pull");
            ret.Add("RTP Push");
            if (EnableMulticast)
            {
                ret.Add("RTP Multicast");
            }
            return ret.ToArray();
        }
    }
}
