using System;

namespace lannera
{
    /// <summary>
    /// One engine status or log line, queued by EncoderControl and handed to EncoderEvent
    /// subscribers on the UI thread.
    /// </summary>
    public class EncoderEventArgs : EventArgs
    {
        public enum EventTypeEnum { INFO, WARNING, ERROR }

        public EventTypeEnum Type;
        public DateTime Time;
        public string Message;

        public EncoderEventArgs(EventTypeEnum type, DateTime time, string message)
        {
            Type = type;
            Time = time;
            Message = message;
        }
    }
}
