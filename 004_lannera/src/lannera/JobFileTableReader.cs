/*
 * Loads codec settings from an XML job file into a flat list of string dictionaries, one per
 * settings row. ParseFileInteractive turns each settingsentry under audiocodecsettings or
 * videocodecsettings into a dictionary of its attributes. ExpandRow then splits comma-separated
 * values into separate rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;


namespace lannera
{
    class JobFileTableReader
    {
        /// <summary>
        /// Returns the cross product of every comma-separated value. For example, {a:"1,2",
        /// b:"x,y"} yields four rows: (1,x), (1,y), (2,x), (2,y). Keys and values come back
        /// trimmed.
        /// </summary>
        public static List<Dictionary<string, string>> ExpandRow(Dictionary<string, string> row)
        {
            List<Dictionary<string, string>> expandedRows = new List<Dictionary<string, string>>();
            Dictionary<string, string> rowTmp = new Dictionary<string, string>();

            // Only one comma-containing pair is taken per call; any others stay in rowTmp and are
            // split by the recursive calls.
            string key = null;                     
            string value = null;
            
            foreach (KeyValuePair<string, string> pair in row)
            {
                string keyTmp = pair.Key.Trim();
                string valueTmp = pair.Value.Trim();
                if (valueTmp.IndexOf(",") != -1 && key == null)
                {
                    key = keyTmp;
                    value = valueTmp;
                }
                else
                {
                    rowTmp[keyTmp] = valueTmp;
                }
            }

            // With no commas left, the trimmed copy is the single result, which ends the
            // recursion.
            if (key == null)
            {
                Debug.Assert(rowTmp.Count == row.Count);
                expandedRows.Add(rowTmp);
            }
            else
            {
                string[] values = value.Split(new char[] { ',' });
                if (values.Length > 1)
                {
                    foreach (string v in values)
                    {
                        // Overwriting the same rowTmp is fine because each recursive call builds
                        // its own dictionary. Recursion also trims each piece, so " 2" becomes
                        // "2".
                        rowTmp[key] = v;
                        expandedRows.AddRange(ExpandRow(rowTmp)); // recursively expand entire row
                    }
                }
            }
            Debug.Assert(expandedRows[0].Count == row.Count);

            return expandedRows;
        }

        public static List<Dictionary<string, string>> ParseFileInteractive(string filename)
        {
            List<Dictionary<string, string>> settingsTable = new List<Dictionary<string, string>>();
            JobFile.XmlNode xmlRoot = new JobFile.XmlNode();
            string errorMessage = "";
            // On a parse error the user sees a message box and gets an empty table instead of an
            // exception.
            if (xmlRoot.ParseFromFile(filename, out errorMessage) == false)
            {
                MessageBox.Show(errorMessage, "Failed to load codec table", MessageBoxButtons.OK);
                return settingsTable;
            }

            foreach (JobFile.XmlNode child in xmlRoot.GetChildren())
            {
                // Tags are lower-cased, so matching ignores case.
                if (child.Tag.ToLower() == "audiocodecsettings" || child.Tag.ToLower() == "videocodecsettings")
                {
                    foreach (JobFile.XmlNode encoderSetting in child.GetChildren())
                    {
                        if (encoderSetting.Tag.ToLower() == "settingsentry")
                        {
                            Dictionary<string, string> row = new Dictionary<string, string>();
                            foreach (string key in encoderSetting.GetAttributes())
                            {
                                row[key] = encoderSetting.GetAttributeString("", key, "");
                            }
                            // One entry can add several rows after expansion.
                            settingsTable.AddRange(ExpandRow(row));// parser never returns NULL
                        }
                    }
                }
            }

            return settingsTable;
        }
    }
}
