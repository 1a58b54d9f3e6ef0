using System;
using System.Collections.Generic;

namespace lannera
{
    /// <summary>
    /// Runs the engine's Settings Advisor checks (through EncoderControl's wrappers) on a job file
    /// before it is opened and on the job being edited. An error-level message refuses the file,
    /// or keeps Start disabled until the job is mended; every message of the edited job is shown
    /// as a notice in the SettingsAdvisor.
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// Switches that hide the messages with MessageID 302, 303 and 502. Top.NewInteractive
        /// sets them, so a new job does not show those notices until it is opened from or saved
        /// to a file, which clears them.
        /// </summary>
        public static bool _SuppressSA302 = false;
        public static bool _SuppressSA303 = false;
        public static bool _SuppressSA502 = false;

        /// <summary>
        /// True while the last check of the edited job reported an error-level message; MainForm
        /// then keeps Start disabled.
        /// </summary>
        public static bool ValidationDisallowsEncoder = false;

        public delegate void ValidationCanEncodeStateHandler(bool canEncode);
        /// <summary>
        /// Raised after each check of the edited job with !ValidationDisallowsEncoder.
        /// </summary>
        public static event ValidationCanEncodeStateHandler ValidationCanEncodeStateEvent;

        /// <summary>
        /// The serialized job last checked by RevalidateCurrentJobFile; null makes the next call
        /// check again.
        /// </summary>
        internal static string LastValidatedXml = null;

        /// <summary>
        /// Job namespace as JobFile.Top writes it, followed by "major.minor".
        /// </summary>
        private const string JobNamespacePrefix = "http://ns.producer.example/tools/job.";
        private const int CurrentJobMajorVersion = 3;

        /// <summary>
        /// Checks a job file before it is opened. A file of an older job version (major below 3)
        /// is not checked here: upgradeWasUsed tells the caller to have the engine upgrade it and
        /// check the upgraded text with ValidateBuffer. Otherwise false, with the error-level
        /// messages in errors, when the engine finds an error.
        /// </summary>
        public static bool ValidateFile(string file, out bool upgradeWasUsed, out string errors)
        {
            upgradeWasUsed = false;

            string xml = Utils.ReadFile(file, out errors);
            if (errors != "")
                return false;

            if (JobMajorVersion(xml) < CurrentJobMajorVersion)
            {
                upgradeWasUsed = true;
                return true;
            }

            return CheckMessages(EncoderControl.ValidateJobFile(file), false, out errors);
        }

        /// <summary>
        /// Checks job text; file is the name the engine's messages use for it. With updateNotices
        /// the messages also become the SettingsAdvisor's validation notices.
        /// </summary>
        public static bool ValidateBuffer(string xml, string file, bool updateNotices, out string errors)
        {
            return CheckMessages(EncoderControl.ValidateJobXml(xml, file), updateNotices, out errors);
        }

        /// <summary>
        /// Used on open instead of ValidateFile when FixSettingAdvisorIssuesOnLoad is set. The
        /// program has no automatic mends for engine messages, so the text is kept as it is and
        /// false is returned, with the messages added to errors, while an error-level one remains.
        /// </summary>
        public static bool FixValidationIssues(string file, ref string xml, ref string errors)
        {
            string messages;
            bool valid = ValidateBuffer(xml, file, false, out messages);
            errors += messages;
            return valid;
        }

        /// <summary>
        /// Checks the edited job as it is sent to the engine (SDK form) and updates the notices,
        /// ValidationDisallowsEncoder and ValidationCanEncodeStateEvent. Called every Top change
        /// tick, so unless force is set an unchanged job is not checked again.
        /// </summary>
        public static void RevalidateCurrentJobFile(bool force)
        {
            JobFile.Top job = JobFile.Top.Contents;
            if (job == null)
                return;

            string xml = job.Serialize(JobFile.Top.SerializeFormat.SDK);
            if (!force && xml == LastValidatedXml)
                return;
            LastValidatedXml = xml;

            string errors;
            ValidationDisallowsEncoder = !ValidateBuffer(xml, job.CurrentFile, true, out errors);

            if (ValidationCanEncodeStateEvent != null)
                ValidationCanEncodeStateEvent(!ValidationDisallowsEncoder);
        }

        /// <summary>
        /// Messages the engine sends on its own (OnSettingsAdvisorMessages) are added to the
        /// notices; the caller then calls SettingsAdvisor.UpdateNotices.
        /// </summary>
        public static void HandleAsyncSettingsAdvisorMessage(List<EncoderControl.ValidationError> messages)
        {
            SettingsAdvisor.AddValidationNotices(ToNotices(messages));
        }

        private static bool IsSuppressed(int messageID)
        {
            return (messageID == 302 && _SuppressSA302)
                || (messageID == 303 && _SuppressSA303)
                || (messageID == 502 && _SuppressSA502);
        }

        private static List<SettingsAdvisorItem> ToNotices(List<EncoderControl.ValidationError> messages)
        {
            List<SettingsAdvisorItem> notices = new List<SettingsAdvisorItem>();
            foreach (EncoderControl.ValidationError message in messages)
            {
                if (!IsSuppressed(message.MessageID))
                    notices.Add(new SettingsAdvisorItem(message.Severity, message.MessageID, message.Title, message.Message));
            }
            return notices;
        }

        /// <summary>
        /// False when a message that is not suppressed has severity ERROR; errors then holds the
        /// title and text of each such message.
        /// </summary>
        private static bool CheckMessages(List<EncoderControl.ValidationError> messages, bool updateNotices, out string errors)
        {
            List<SettingsAdvisorItem> notices = ToNotices(messages);

            errors = "";
            foreach (SettingsAdvisorItem notice in notices)
            {
                if (notice.Severity == SettingsAdvisorItem.SeverityEnum.ERROR)
                    errors += notice.Title + "\r\n" + notice.Text + "\r\n";
            }

            if (updateNotices)
            {
                SettingsAdvisor.SetValidationNotices(notices);
                SettingsAdvisor.UpdateNotices();
            }

            return errors == "";
        }

        /// <summary>
        /// Major version of the job namespace of the document element, or the current version
        /// when the text is not a job the version can be read from (the engine then reports it).
        /// </summary>
        private static int JobMajorVersion(string xml)
        {
            JobFile.XmlNode document = new JobFile.XmlNode();
            string parseErrors;
            if (!document.ParseFromString(xml, out parseErrors))
                return CurrentJobMajorVersion;

            JobFile.XmlNode job = document.Find("Job");
            if (job == null)
                return CurrentJobMajorVersion;

            string ns = job.GetAttributeString("", "xmlns", "");
            int major;
            if (!ns.StartsWith(JobNamespacePrefix)
                || !int.TryParse(ns.Substring(JobNamespacePrefix.Length).Split('.')[0], out major))
                return CurrentJobMajorVersion;
            return major;
        }
    }
}
