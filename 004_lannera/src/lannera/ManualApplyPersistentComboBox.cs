/*
 * A persistent combo box that raises ManualApply when the user presses Return or leaves the box,
 * but only if the text differs from the last value seen. Text assigned through this type counts as
 * seen and raises nothing.
 */
using System;
using System.Windows.Forms;

namespace lannera
{
    class ManualApplyPersistentComboBox : PersistentComboBox
    {
        public delegate void ManualApplyEvent();
        public event ManualApplyEvent ManualApply;
        
        private string LastKnownText = "";
        
        /// <summary>
        /// Hides the base property, so only assignments made through a
        /// ManualApplyPersistentComboBox reference update LastKnownText. A base-typed reference
        /// skips that step.
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                LastKnownText = value;
                base.Text = value;
            }
        }
        public ManualApplyPersistentComboBox()
        {
            this.KeyDown += new KeyEventHandler(ManualApplyPersistentCombobox_KeyDown);
            this.Leave += new EventHandler(ManualApplyPersistentCombobox_Leave);
        }

        private void TriggerManualApply()
        {
            if (ManualApply != null && Text != LastKnownText)
            {
                LastKnownText = Text;
                ManualApply();
            }
        }
        void ManualApplyPersistentCombobox_Leave(object sender, EventArgs e)
        {
            TriggerManualApply();
        }

        void ManualApplyPersistentCombobox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TriggerManualApply();
                // Marks Return as handled so the control does not process the key further.
                e.Handled = true;
            }
        }       
    }
}
