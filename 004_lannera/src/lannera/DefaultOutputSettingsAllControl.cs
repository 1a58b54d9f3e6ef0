using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace lannera
{
    public partial class DefaultOutputSettingsAllControl : UserControl
    {
        /// <summary>
        /// Set by the most recent HandleSubstitution call and edited by item_Click. Because it is
        /// static, every instance of this control shares it.
        /// </summary>
        private static PersistentComboBox currentControl;

        
        /// <summary>
        /// Loads the read-only help box with formatted RTF after the designer layout exists,
        /// because the designer leaves that box empty and hidden.
        /// </summary>
        public DefaultOutputSettingsAllControl()
        {
            InitializeComponent();
            this.richTextHelp.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Calibri;}{\f1\fnil\fcharset0 Microsoft Sans Serif;}{\f2\fnil\fcharset2 Symbol;}}
\viewkind4\uc1\pard\sl276\slmult1\lang9\f0\fs18 Not all Metadata fields apply to all Output Types.  Metadata fields that are not valid for a given Output Type are ignored when creating a new Outputs.  Following indicate what Metadata fields are valid for which Output Types:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent0{\pntxtb\'B7}}\fi-360\li360\sl240\slmult1 RA/RV - All except Rating Entity and Rating Description\par
{\pntext\f2\'B7\tab}3GPP Release 5 - Title, Author and Copyright Only\par
{\pntext\f2\'B7\tab}3GPP Release 6 - All\par
{\pntext\f2\'B7\tab}ISMA 1.0 - All Except Rating, Rating Entity and Rating Description\par
{\pntext\f2\'B7\tab}ISMA 2.0 - All Except Rating, Rating Entity and Rating Description\par
{\pntext\f2\'B7\tab}MP3 - Title and Author Only\lang1033\f1\fs17\par
}";
        }

        /// <summary>
        /// Splits the group box width evenly between the two panels after a left margin, a middle
        /// gap and a right margin. Example: client width 486 gives 486-6-4-6 = 470, so each panel
        /// is 235 wide and the right panel starts at 6+235+4 = 245. An odd total such as 471 gives
        /// 235 and 236, and the right panel takes the extra pixel.
        /// </summary>
        private void boxMetadata_Resize(object sender, EventArgs e)
        {
            int topCol1Width;
            int topCol2Width;

            int leftOffset = 6;
            int middleSeparator = 4;
            int rightEdgeBorder = 6;

            int topWidth = boxMetadata.ClientSize.Width - leftOffset - middleSeparator - rightEdgeBorder;

            topCol1Width = topWidth / 2;
            topCol2Width = topWidth - topCol1Width;

            panelLeft.Width = topCol1Width;
            panelRight.Location = new Point(leftOffset + topCol1Width + middleSeparator, panelRight.Location.Y);
            panelRight.Width = topCol2Width;            
        }
      
        public void Deserialize()
        {        
            PreferencesFile.CommonTypePreferences prefs = PreferencesFile.Preferences.CommonPreferences;
            textTitle.Text = prefs.MetadataTitle;
            textKeywords.Text = prefs.MetadataKeywords;
            textAuthor.Text = prefs.MetadataAuthor;
            textCopyright.Text = prefs.MetadataCopyright;
            // A stored rating that is not one of the list entries would leave nothing selected, so
            // the box falls back to the first entry instead.
            if (dropRating.Items.Contains(prefs.MetadataRating))
            {
                dropRating.SelectedItem = prefs.MetadataRating;
            }
            else
            {
                dropRating.SelectedIndex = 0;
            }

            if (dropRatingEntity.Items.Contains(prefs.MetadataRatingEntity))
            {
                dropRatingEntity.SelectedItem = prefs.MetadataRatingEntity;
            }
            else
            {
                dropRatingEntity.SelectedIndex = 0;
            }
        }
        
        public void Serialize()
        {
            PreferencesFile.CommonTypePreferences prefs =  PreferencesFile.Preferences.CommonPreferences;
            prefs.MetadataTitle = textTitle.Text;
            prefs.MetadataKeywords = textKeywords.Text;
            prefs.MetadataAuthor = textAuthor.Text;
            prefs.MetadataCopyright = textCopyright.Text;
            // SelectedItem is null when nothing is selected, so the stored rating becomes null in
            // that case.
            prefs.MetadataRating = (string)dropRating.SelectedItem;
            prefs.MetadataRatingEntity = (string)dropRatingEntity.SelectedItem;
        }


        private void buttonTitleSubstitution_Click(object sender, EventArgs e)
        {
            HandleSubstitution(contextAddSubstitution, textTitle);
        }

        private void buttonAuthorSubstitution_Click(object sender, EventArgs e)
        {
            HandleSubstitution(contextAddSubstitution, textAuthor);
        }

        private void buttonKeywordSubstitution_Click(object sender, EventArgs e)
        {
            HandleSubstitution(contextAddSubstitution, textKeywords);
        }

        private void buttonCopyrightSubstitution_Click(object sender, EventArgs e)
        {
            HandleSubstitution(contextAddSubstitution, textCopyright);
        }

        /// <summary>
        /// Rebuilds the menu on every call so each entry is freshly wired to item_Click, then shows
        /// the menu at the mouse pointer. The default string sort puts ABitrate first, and each
        /// entry is wrapped in percent signs, such as %Bitrate%.
        /// </summary>
        public static void HandleSubstitution(ContextMenuStrip contextMenu, PersistentComboBox control)
        {
            currentControl = control;
            contextMenu.Items.Clear();
            List<string> items = new List<string>(new string[] {
                "JobName",
                "JobFilePath",
                "InputFileName",
                "InputFilePath",
                "InputADeviceNum",
                "InputVDeviceNum",
                "OutputName",
                "OutputTypeExt",
                "OutputNumber",
                "OutputType",
                "Bitrate",
                "NumRates",
                "ACodec",
                "ABitrate",
                "AChannels",
                "VCodec",
                "VAvgBitrate",
                "VQuality",
                "VWidth",
                "VHeight",
                "VFPS",
                "VProfile",
                "VLevel",
                "VComplexity",
                "VBuffer",
                "VKeyFrameInterval",
                "VMaxBitrate"                
            });
            items.Sort();
            foreach(string item in items)
            {
                ToolStripMenuItem tsi = new ToolStripMenuItem();
                tsi.Text = string.Format("%{0}%",item);
                tsi.Click += new EventHandler(item_Click);
                contextMenu.Items.Add(tsi);
            }
            contextMenu.Show(Cursor.Position);
        }

        /// <summary>
        /// Inserts the clicked placeholder into currentControl at its last recorded caret position,
        /// and appends it when that position is past the end of the text. Example: text Show with
        /// caret 0 and %JobName% gives %JobName%Show.
        /// </summary>
        static void item_Click(object sender, EventArgs e)
        {
            string current = currentControl.Text;            
            string toInsert = ((ToolStripMenuItem)sender).Text;
            int insertPos = currentControl.LastKnownCaretPosition;
            if (insertPos <= currentControl.Text.Length)
            {
                current = current.Insert(insertPos, toInsert);
            }
            else
            {
                // Just append
                current += toInsert;
            }
            currentControl.Text = current;
        }
    }
}
