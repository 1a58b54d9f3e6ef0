using System;

namespace lannera
{
    /// <summary>
    /// Reports a failed engine call to the user in a GenericErrorForm, together with the engine's
    /// error log lines collected since the call began.
    /// </summary>
    public static class ExceptionHandling
    {
        public enum ExceptionType { ACTIVEX }

        /// <summary>
        /// Engine calls also run from the 10 ms queue timer, so the form is not modal: while it is
        /// still open, a further failure replaces its contents instead of opening another one.
        /// </summary>
        private static GenericErrorForm ErrorForm;

        public static void HandleException(ExceptionType type, string function, Exception ex, string engineErrors)
        {
            Console.WriteLine("{0} exception in {1}: {2}", type, function, ex);

            string title = "Engine error";
            string text = String.Format("{0} failed:\n{1}", function, ex.Message);
            if (!String.IsNullOrEmpty(engineErrors))
                text += "\n\nEngine messages:\n" + engineErrors;

            if (ErrorForm != null && ErrorForm.IsOpen)
                ErrorForm.SetContents(title, text);
            else
                ErrorForm = new GenericErrorForm(title, text, false);
        }
    }
}
