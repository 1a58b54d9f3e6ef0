using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// Combo box that keeps a history of the texts entered in it, stored through Persistent under
    /// SaveKey, newest first. Setting SaveKey replaces the items with the saved history; the text
    /// is remembered when focus leaves the box, on Enter and when the handle is destroyed. A null
    /// SaveKey keeps no history and leaves the items alone.
    /// </summary>
    public class PersistentComboBox : ComboBox
    {
        private const string Prefix = "ComboHistory\\";
        private const int MaxHistoryItems = 10;

        private string _SaveKey = null;
        public string SaveKey
        {
            get { return _SaveKey; }
            set
            {
                _SaveKey = value;
                LoadHistory();
            }
        }

        public PersistentComboBox()
        {
        }

        /// <summary>
        /// Puts the saved history in place of the items. The text is kept, because the key can be
        /// set after the box has been filled (PreferencesDefaultOutputControl.SaveKeyPrefix).
        /// </summary>
        private void LoadHistory()
        {
            if (SaveKey == null)
                return;

            List<string> history = Persistent.LoadList(Prefix + SaveKey);
            string text = Text;

            BeginUpdate();
            Items.Clear();
            foreach (string entry in history)
            {
                Items.Add(entry);
            }
            EndUpdate();

            if (Text != text)
                Text = text;
        }

        /// <summary>
        /// Moves the current text to the front of the saved history. The items shown are only
        /// added to, not reordered, so the text and selection of the box stay as they are; the new
        /// order shows the next time the history is loaded. While the handle is being destroyed
        /// the items are left alone.
        /// </summary>
        private void RememberText(bool addToItems)
        {
            if (SaveKey == null)
                return;

            string text = Text;
            if (text == "")
                return;

            List<string> history = Persistent.LoadList(Prefix + SaveKey);
            history.Remove(text);
            history.Insert(0, text);
            if (history.Count > MaxHistoryItems)
                history.RemoveRange(MaxHistoryItems, history.Count - MaxHistoryItems);
            Persistent.SaveList(Prefix + SaveKey, history);

            if (addToItems && !Items.Contains(text))
                Items.Insert(0, text);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            RememberText(true);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
                RememberText(true);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (!RecreatingHandle)
                RememberText(false);
            base.OnHandleDestroyed(e);
        }
    }
}
