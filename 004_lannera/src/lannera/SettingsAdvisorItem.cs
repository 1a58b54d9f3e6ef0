using System;

namespace lannera
{
    /// <summary>
    /// One Settings Advisor notice: an engine validation message about the job (Code is its
    /// MessageID) or a notice the program posts itself.
    /// </summary>
    public class SettingsAdvisorItem
    {
        public enum SeverityEnum { ERROR, WARNING, ALERT, INFO }

        public SeverityEnum Severity;
        public int Code;
        public string Title;
        public string Text;

        public SettingsAdvisorItem(SeverityEnum severity, int code, string title, string text)
        {
            Severity = severity;
            Code = code;
            Title = title;
            Text = text;
        }
    }
}
