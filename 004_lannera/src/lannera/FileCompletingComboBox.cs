/*
 * Keeps the combo box's autocomplete suggestions in step with the ".rpjf" files in whatever folder
 * the typed text points to, updated on every text change. It takes the folder from the value
 * returned by Utils.SafeGetDirectoryName. If that folder is empty, does not exist or cannot be
 * listed, the previous suggestions are kept.
 */
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lannera
{
	public class FileCompletingComboBox : ComboBox
	{
		public FileCompletingComboBox()
			: base()
		{
			this.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.TextChanged += new System.EventHandler(this.FileCompletingComboBox_TextChanged);
		}

		private void FileCompletingComboBox_TextChanged(object sender, System.EventArgs e)
		{
			string path = this.Text;
			List<string> filenames = new List<string>();

			path = Utils.SafeGetDirectoryName(path);

			if ((path != null) && (path != "") && Directory.Exists(path))
			{
				string [] files;
				try
				{
					files = Directory.GetFiles(path);
				}
				catch (System.UnauthorizedAccessException)
				{
					return;
				}
				catch (IOException)
				{
					return;
				}
				foreach (string jobname in files)
				{
					// The match is case-sensitive, so a file ending in ".RPJF" is not suggested.
					if (jobname.EndsWith(".rpjf"))
					{
						filenames.Add(jobname);
					}
				}

				// Stepping the index back after RemoveAt keeps the next item from being skipped.
				// For example, removing index 2 of 5 moves the old index 3 into slot 2, which is
				// then checked again.
				for (int i = 0; i < this.AutoCompleteCustomSource.Count; ++i)
				{
					if (!filenames.Contains(this.AutoCompleteCustomSource[i]))
					{
						this.AutoCompleteCustomSource.RemoveAt(i);
						--i;
					}
				}

				foreach (string jobname in filenames)
				{
					if (!this.AutoCompleteCustomSource.Contains(jobname))
					{
						this.AutoCompleteCustomSource.Add(jobname);
					}
				}
			}
		}
	}
}
