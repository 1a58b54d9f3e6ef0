/*
 * Drives the main window's job-file commands from end to end: New, Open, Save As, Save, closing
 * the window, the editable XML tab, the Help menu, About, and the settings advisor. Each test
 * starts the program through ProgramHarness and reaches private widgets and handlers by name with
 * Field and Call. ProgramHarness.Answering clicks them, collects the text of each dialog shown and
 * answers each one through a callback; ChooseFile is the callback for file dialogs. The job lives
 * in the shared JobFile.Top.Contents, while licence flags and preferences are global, so tests
 * that change them put them back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace lannera.Tests
{
	public class JobFileJobTests
	{
		[Fact]
		public void J2_NewJobAsksToSaveAChangedJobThenStartsAnEmptyOne()
		{
			MainForm form = ProgramHarness.Start();
			ToolStripButton toolbarNew = ProgramHarness.Field<ToolStripButton>(form, "toolbarNew");
			// Captured inside the first step so that later asserts can prove New installed a
			// different Top object rather than clearing this one.
			JobFile.Top changed = null;

			// Cancel at the save prompt keeps the changed job
			List<string> dialogs = ProgramHarness.Answering(() =>
			{
				changed = JobFile.Top.Contents;
				changed.InputSection.FileInput.Filename = "clip.wav";
				// The filename and the added output make the job differ from a fresh one, and that
				// difference is what brings up the save prompt; untitled.rpjf in the prompt shows
				// that no file has been chosen yet.
				changed.OutputSection.AddNewOutput(JobFile.Output.OutputTypeEnum.RA_RV, "");
				toolbarNew.PerformClick();
			}, null);
			// With a null answer only the prompt appears, and no Save dialog follows it.
			Assert.Equal(new[] { "Current project not saved: Save changes to untitled.rpjf before continuing?" }, dialogs);

			// "No" at the prompt: the changed job is dropped for an empty one
			dialogs = ProgramHarness.Answering(() => toolbarNew.PerformClick(), ProgramHarness.Press("No"));
			// Only the prompt is shown: answering No skips saving, so no file dialog opens before
			// the job is replaced.
			Assert.Single(dialogs);
			ProgramHarness.Run(() =>
			{
				JobFile.Top job = JobFile.Top.Contents;
				// NotSame and not only field checks, because New must replace the changed object
				// and not reset it in place.
				Assert.NotSame(changed, job);
				Assert.Equal("", job.InputSection.FileInput.Filename);
				Assert.Empty(job.OutputSection.Outputs);
				// The new job starts clean, so another New or a close right away would not prompt
				// again.
				Assert.False(job.IsDirty());
				Assert.EndsWith(" - untitled.rpjf", form.Text);
				// The XML tab is refreshed to the exact FILE serialization of the new job.
				Assert.Equal(job.Serialize(JobFile.Top.SerializeFormat.FILE), ProgramHarness.Field<TextBox>(form, "textXml").Text);
			});
		}

		[Fact]
		public void J3_OpeningAJobFileLoadsItAndItsFileInputNeedsTheLicence()
		{
			MainForm form = ProgramHarness.Start();
			string path = ProgramHarness.TempName(".rpjf");
			// Read on the UI thread through Run and restored in finally, since SKU flags are
			// static and other tests read them.
			bool licensed = ProgramHarness.Run(() => SKU.EnableInputFile);
			try
			{
				JobFile.Top before = ProgramHarness.Run(() =>
				{
					JobFile.Top job = new JobFile.Top();
					job.InputSection.FileInput.Filename = "clip.wav";
					job.EnableTwoPass = true;
					// The file is written from a separate Top, so Contents still holds the job
					// that a refused open must leave in place.
					File.WriteAllText(path, job.Serialize(JobFile.Top.SerializeFormat.FILE));
					return JobFile.Top.Contents;
				});

				// toolbar Open, with no licence for file input: refused, the current job stays
				List<string> dialogs = ProgramHarness.Answering(() => ProgramHarness.Field<ToolStripButton>(form, "toolbarOpen").PerformClick(), ChooseFile(path));
				// The first dialog is the Open file dialog and the second is the error; each entry
				// starts with the dialog's title followed by a colon.
				Assert.Equal(2, dialogs.Count);
				Assert.StartsWith("Open:", dialogs[0]);
				Assert.StartsWith("Can't load JobFile: ", dialogs[1]);
				Assert.Contains("Job file contains unlicensed features and cannot be opened: Input File", dialogs[1]);
				ProgramHarness.Run(() => Assert.Same(before, JobFile.Top.Contents));

				// File › Open with the licence: the job, its name and the widgets
				ProgramHarness.Run(() => SKU.EnableInputFile = true);
				// With the flag set, the menu item loads the same file and shows only the Open
				// dialog.
				dialogs = ProgramHarness.Answering(() => ProgramHarness.Field<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick(), ChooseFile(path));
				Assert.StartsWith("Open:", Assert.Single(dialogs));
				ProgramHarness.Run(() =>
				{
					JobFile.Top job = JobFile.Top.Contents;
					Assert.NotSame(before, job);
					// The loaded job keeps its path; the title bar shows it and Save reuses it.
					Assert.Equal(path, job.CurrentFile);
					Assert.Equal("clip.wav", job.InputSection.FileInput.Filename);
					Assert.True(job.EnableTwoPass);
					Assert.False(job.IsDirty());
					Assert.EndsWith(" - " + path, form.Text);
					Assert.Equal(job.Serialize(JobFile.Top.SerializeFormat.FILE), ProgramHarness.Field<TextBox>(form, "textXml").Text);
				});
			}
			finally
			{
				ProgramHarness.Run(() => SKU.EnableInputFile = licensed);
				File.Delete(path);
			}
		}

		[Fact]
		public void J4_SaveAsWritesTheJobToTheChosenFileAndSaveRewritesIt()
		{
			MainForm form = ProgramHarness.Start();
			// TempName only supplies a name; Save As creates the file, and the finally block
			// deletes it.
			string path = ProgramHarness.TempName(".rpjf");
			try
			{
				List<string> dialogs = ProgramHarness.Answering(() =>
				{
					JobFile.Top.Contents.EnableTwoPass = true;
					// Changing a flag first makes the written file show that the current job state
					// was saved, not a default one.
					ProgramHarness.Field<ToolStripMenuItem>(form, "saveAsToolStripMenuItem").PerformClick();
				}, ChooseFile(path));
				Assert.Single(dialogs);
				string written = File.ReadAllText(path);
				ProgramHarness.Run(() =>
				{
					Assert.Equal(path, JobFile.Top.Contents.CurrentFile);
					Assert.False(JobFile.Top.Contents.IsDirty());
					// The file holds exactly the FILE serialization, and the job counts as clean
					// once it is written.
					Assert.Equal(JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.FILE), written);
					Assert.EndsWith(" - " + path, form.Text);
				});
				Assert.Contains("EnableTwoPass=\"true\"", written);
				Assert.DoesNotContain("JobFile=", written);

				// Save writes to the job's file without asking
				ProgramHarness.Run(() =>
				{
					JobFile.Top.Contents.EnableTwoPass = false;
					// This runs through Run and not Answering, so no dialog may open here: a job
					// that already has a file is saved straight to it.
					ProgramHarness.Field<ToolStripButton>(form, "toolbarSave").PerformClick();
				});
				// Reading the file again shows that the second write replaced the first.
				Assert.Contains("EnableTwoPass=\"false\"", File.ReadAllText(path));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void J5_ClosingWithAChangedJobAsksToSaveAndCancelKeepsTheWindowOpen()
		{
			MainForm form = ProgramHarness.Start();
			// nothing changed: the window may close without a question
			ProgramHarness.Run(() => Assert.True(form.OnExit()));

			// Cancel starts as false, so a true value afterwards can only come from the closing
			// handler.
			FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
			List<string> dialogs = ProgramHarness.Answering(() =>
			{
				JobFile.Top.Contents.EnableTwoPass = true;
				// The handler is called directly with these arguments so that Cancel can be read;
				// a real Close could end the window.
				ProgramHarness.Call(form, "MainForm_FormClosing", form, closing);
			}, null);
			Assert.Equal(new[] { "Current project not saved: Save changes to untitled.rpjf before continuing?" }, dialogs);
			Assert.True(closing.Cancel);
			ProgramHarness.Run(() => Assert.True(form.Visible));
		}

		[Fact]
		public void J11_TheEditedXmlTabBecomesTheJobWhenTheTabIsLeft()
		{
			MainForm form = ProgramHarness.Start();
			TabControl tabs = ProgramHarness.Field<TabControl>(form, "TabControl");
			TextBox xml = ProgramHarness.Field<TextBox>(form, "textXml");
			bool licensed = ProgramHarness.Run(() => SKU.EnableInputFile);
			try
			{
				ProgramHarness.Run(() =>
				{
					// the job's file input is checked again when the text is read back
					SKU.EnableInputFile = true;
					string file = JobFile.Top.Contents.CurrentFile;
					// Index 3 is the tab that holds textXml; the text is read back into the job
					// only when another tab is selected.
					tabs.SelectedIndex = 3;
					// Ctrl+T makes the text editable
					ProgramHarness.Call(form, "textXml_KeyDown", xml, new KeyEventArgs(Keys.Control | Keys.T));
					// Both edits are plain text substitutions that depend on the exact attribute
					// spelling in the serialized XML; if a Replace finds nothing, the asserts
					// below fail.
					xml.Text = xml.Text
						.Replace("EnableTwoPass=\"false\"", "EnableTwoPass=\"true\"")
						.Replace("xsi:type=\"AVFileInput\"", "xsi:type=\"AVFileInput\" Filename=\"clip.wav\"");
					tabs.SelectedIndex = 0;

					JobFile.Top job = JobFile.Top.Contents;
					Assert.True(job.EnableTwoPass);
					Assert.Equal("clip.wav", job.InputSection.FileInput.Filename);
					// Reading the text back replaces the job's settings but keeps the file the job
					// belongs to.
					Assert.Equal(file, job.CurrentFile);
				});
			}
			finally
			{
				ProgramHarness.Run(() =>
				{
					// Puts back the read-only state that Ctrl+T removed and returns to the first
					// tab, so later tests see the usual view.
					xml.ReadOnly = true;
					tabs.SelectedIndex = 0;
					SKU.EnableInputFile = licensed;
				});
			}
		}

		[Fact]
		public void J13_HelpOpensTheDocsUnderTheProgramFolderSamplesAndAFeedbackMail()
		{
			MainForm form = ProgramHarness.Start();
			// No viewer is installed here, so the program's own message names what it tried to open.
			string docs = ProgramHarness.Run(() => Program.BaseDirectory) + "docs\\HelixMobileProducer\\html\\HelixMobileProducer.html";
			// The docs path is built by plain concatenation, so BaseDirectory is expected to end
			// with a separator.
			List<string> dialogs = ProgramHarness.Answering(() => ProgramHarness.Field<ToolStripMenuItem>(form, "contentsToolStripMenuItem").PerformClick(), null);
			Assert.Equal(new[] { "Unable to show help: Can't open '" + docs + "' for displaying" }, dialogs);

			// a samples folder that cannot be shown is passed over silently
			Assert.Empty(ProgramHarness.Answering(() => ProgramHarness.Field<ToolStripMenuItem>(form, "samplesToolStripMenuItem").PerformClick(), null));

			dialogs = ProgramHarness.Answering(() => ProgramHarness.Field<ToolStripMenuItem>(form, "productFeedbackToolStripMenuItem").PerformClick(), null);
			Assert.Equal(new[] { "Unable to send feedback: Can't open email client to send feedback" }, dialogs);
		}

		[Fact]
		public void J14_AboutShowsTheEngineVersionAndTheMachineID()
		{
			MainForm form = ProgramHarness.Start();
			List<string> dialogs = ProgramHarness.Answering(() => ProgramHarness.Field<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick(), null);

			// Exactly one dialog is expected; Single also returns its text for the checks below.
			string about = Assert.Single(dialogs);
			ProgramHarness.Run(() =>
			{
				Assert.StartsWith("About " + SKU.ProductFullName + ":", about);
				Assert.Contains("Engine version: " + Program.SDKVersionString, about);
				Assert.Contains("Machine ID: " + SKU.MachineID, about);
			});
		}

		[Fact]
		public void J15_TheAdvisorShowsStickyNoticesForMissingTemplateFoldersAndAStoredPasswordUntilASave()
		{
			MainForm form = ProgramHarness.Start();
			string path = ProgramHarness.TempName(".rpjf");
			SettingsAdvisor advisor = ProgramHarness.Field<SettingsAdvisor>(form, "settingsAdvisor1");
			ListView list = ProgramHarness.Field<ListView>(advisor, "listNotices");
			ToolStripButton toggle = ProgramHarness.Field<ToolStripButton>(form, "toolbarSettingsAdvisor");
			TabOutput outputTab = ProgramHarness.Field<TabOutput>(form, "outputTab");
			// The advisor's starting visibility, kept so that finally can undo the toggle whatever
			// the asserts did.
			bool shown = ProgramHarness.Run(() => advisor.Visible);
			try
			{
				ProgramHarness.Run(() =>
				{
					toggle.PerformClick();
					Assert.NotEqual(shown, advisor.Visible);

					// template folders that are gone, as the program finds them at start
					PreferencesFile preferences = PreferencesFile.Preferences;
					string audiences = preferences.DefaultAudienceTemplateDirectory;
					string servers = preferences.DefaultDestinationTemplateDirectory;
					// TempName with an empty extension gives a folder path that does not exist,
					// and the preload reports it as an alert.
					preferences.DefaultAudienceTemplateDirectory = ProgramHarness.TempName("");
					preferences.DefaultDestinationTemplateDirectory = ProgramHarness.TempName("");
					try
					{
						// The real folders are restored right after the preload, yet the notices
						// stay until a save.
						TabOutputAudienceTemplates.PreloadAudienceTemplates();
						TabOutputDestinationTemplates.PreloadDestinationTemplates();
					}
					finally
					{
						preferences.DefaultAudienceTemplateDirectory = audiences;
						preferences.DefaultDestinationTemplateDirectory = servers;
					}
					Assert.Contains(SettingsAdvisor.GetNotices(), n => n.Code == 101 && n.Severity == SettingsAdvisorItem.SeverityEnum.ALERT);
					Assert.Contains(SettingsAdvisor.GetNotices(), n => n.Code == 103 && n.Severity == SettingsAdvisorItem.SeverityEnum.ALERT);
					// Each row of the list view is the severity label followed by the notice text.
					List<string> rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + ": " + i.SubItems[1].Text).ToList();
					Assert.Contains("Alert: Error opening Encoding Settings Templates Directory. Please check your preferences to ensure the directory exists and you have read/write permissions.", rows);
					Assert.Contains("Alert: Error opening Output Server Templates Directory. Please check your preferences to ensure the directory exists and you have read/write permissions.", rows);

					// a password saved in the job as plain text is a sticky warning
					JobFile.Output output = JobFile.Top.Contents.OutputSection.AddNewOutput(JobFile.Output.OutputTypeEnum.RA_RV, "");
					// A push server with an address but no password; the edit dialog below
					// supplies the password.
					JobFile.HelixPushDestination server = new JobFile.HelixPushDestination();
					server.Address = "live.example.net";
					output.SelectedDestination = server;
					output.Destinations.Add(server);
					// Selecting the output lets OnEditDestination work on its selected server.
					outputTab.OnSelectOutput(output);
				});
				// The callback answers two dialogs in turn: the push server editor, then the
				// password confirmation it opens. Any other dialog gets false.
				List<string> dialogs = ProgramHarness.Answering(() => ProgramHarness.Call(outputTab, "OnEditDestination"), dialog =>
				{
					TabOutputDestinationPush push = ProgramHarness.Descendants(dialog).OfType<TabOutputDestinationPush>().FirstOrDefault();
					if (push != null)
						((TextBox)ProgramHarness.Field<CustomPasswordControl>(push, "comboBoxPassword")).Text = "secret";
					else if (dialog is PasswordConfirmationDialog)
						ProgramHarness.Descendants(dialog).OfType<TextBox>().Single().Text = "secret";
					else
						return false;
					Button ok = push != null ? ProgramHarness.Field<Button>(push, "buttonOK") : ProgramHarness.Descendants(dialog).OfType<Button>().Single(b => b.Text == "OK");
					// OK is posted rather than clicked at once, so the callback returns first and
					// the next dialog that OK opens is also seen by Answering.
					dialog.BeginInvoke((MethodInvoker)ok.PerformClick);
					return true;
				});
				Assert.Equal(2, dialogs.Count);
				ProgramHarness.Run(() =>
				{
					Assert.Contains(SettingsAdvisor.GetNotices(), n => n.Code == 906 && n.Severity == SettingsAdvisorItem.SeverityEnum.WARNING);
					Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "Password will be stored as plain text in job file.");

					// a save clears them
					JobFile.Top.Contents.CurrentFile = path;
					// With a file and the loaded flag set, OnSave writes to path without asking
					// for a name.
					JobFile.Top.Contents.LoadedOrSavedToFile = true;
					form.OnSave();
					// The save drops the two folder notices and the password notice alike, which
					// leaves the list empty.
					Assert.DoesNotContain(SettingsAdvisor.GetNotices(), n => n.Code == 101 || n.Code == 103 || n.Code == 906);
					Assert.Equal(0, list.Items.Count);

					toggle.PerformClick();
					Assert.Equal(shown, advisor.Visible);
				});
			}
			finally
			{
				ProgramHarness.Run(() =>
				{
					// Toggles only if the view still differs, so a failure partway through leaves
					// the advisor as it was found.
					if (advisor.Visible != shown)
						toggle.PerformClick();
				});
				File.Delete(path);
			}
		}

		/// <summary>Types the name into a file dialog and presses its Open or Save button.</summary>
		private static Func<Form, bool> ChooseFile(string path)
		{
			return dialog =>
			{
				// The type equality check skips ComboBox subclasses, and the DropDown style picks
				// the editable name box over a DropDownList such as a file type selector.
				ComboBox name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
				Button ok = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
				// False marks this form as not a file dialog and leaves it unanswered.
				if (name == null || ok == null)
					return false;
				name.Text = path;
				ok.PerformClick();
				return true;
			};
		}

	}
}
