using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// The Settings Advisor strip of the main window: one row per notice, first the engine's
    /// validation notices about the current job (set by Validation), then the sticky notices the
    /// program posts itself (template folders 101/103, stored password 906), which stay until
    /// removed by code, a save or the start of a job. The notices are static, so they can be
    /// posted before the main window exists; UpdateNotices shows them.
    /// </summary>
    public class SettingsAdvisor : UserControl
    {
        private static SettingsAdvisor Instance;
        private static List<SettingsAdvisorItem> ValidationNotices = new List<SettingsAdvisorItem>();
        private static List<SettingsAdvisorItem> StickyNotices = new List<SettingsAdvisorItem>();

        private ListView listNotices;

        public SettingsAdvisor()
        {
            Instance = this;

            listNotices = new ListView();
            listNotices.Dock = DockStyle.Fill;
            listNotices.View = View.Details;
            listNotices.FullRowSelect = true;
            listNotices.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listNotices.Columns.Add("Severity", 70);
            listNotices.Columns.Add("Title", 300);
            listNotices.Columns.Add("Details", 600);
            Controls.Add(listNotices);

            UpdateNotices();
        }

        /// <summary>
        /// Replaces any sticky notice with the same code.
        /// </summary>
        public static void AddStickyNotice(SettingsAdvisorItem.SeverityEnum severity, int code, string title, string text)
        {
            StickyNotices.RemoveAll(delegate(SettingsAdvisorItem item) { return item.Code == code; });
            StickyNotices.Add(new SettingsAdvisorItem(severity, code, title, text));
            UpdateNotices();
        }

        public static void RemoveNoticesByCode(int code)
        {
            Predicate<SettingsAdvisorItem> hasCode = delegate(SettingsAdvisorItem item) { return item.Code == code; };
            ValidationNotices.RemoveAll(hasCode);
            StickyNotices.RemoveAll(hasCode);
            UpdateNotices();
        }

        public static void RemoveStickyNotices()
        {
            StickyNotices.Clear();
            UpdateNotices();
        }

        /// <summary>
        /// Drops the notices of the job being left and makes the next revalidation run even if
        /// the new job serializes the same.
        /// </summary>
        public static void ClearStateForNewJobfile()
        {
            ValidationNotices.Clear();
            Validation.LastValidatedXml = null;
            UpdateNotices();
        }

        internal static void SetValidationNotices(List<SettingsAdvisorItem> notices)
        {
            ValidationNotices = notices;
        }

        internal static void AddValidationNotices(List<SettingsAdvisorItem> notices)
        {
            ValidationNotices.AddRange(notices);
        }

        /// <summary>
        /// All notices, validation ones first.
        /// </summary>
        public static List<SettingsAdvisorItem> GetNotices()
        {
            List<SettingsAdvisorItem> notices = new List<SettingsAdvisorItem>(ValidationNotices);
            notices.AddRange(StickyNotices);
            return notices;
        }

        public static void UpdateNotices()
        {
            if (Instance == null)
                return;

            ListView list = Instance.listNotices;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (SettingsAdvisorItem notice in GetNotices())
            {
                string severity;
                switch (notice.Severity)
                {
                    case SettingsAdvisorItem.SeverityEnum.ERROR:
                        severity = "Error";
                        break;
                    case SettingsAdvisorItem.SeverityEnum.WARNING:
                        severity = "Warning";
                        break;
                    case SettingsAdvisorItem.SeverityEnum.ALERT:
                        severity = "Alert";
                        break;
                    default:
                        severity = "Info";
                        break;
                }
                list.Items.Add(new ListViewItem(new string[] { severity, notice.Title, notice.Text }));
            }
            list.EndUpdate();
        }
    }
}
