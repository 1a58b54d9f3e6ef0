/*
 * Drives the Output tab through its private event handlers, reached with ProgramHarness.Call, and
 * checks the job model and widgets after each step. Licence turns on SKU flags and reloads the
 * codec table so that the output types and limits under test are offered. Modal posts a step that
 * opens a modal dialog to the UI thread, so the test can fill in and press the dialog while the
 * step is still blocked. ClickMenu picks an entry from the context menus the tab pops up.
 * Preferences, SKU values and advisor notices are global, so each test restores what it changed in
 * finally or in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Output = JobFile.Output;

namespace lannera.Tests
{
	/// <summary>The Output tab (TabOutput): jobs J25-J31 and the rules they rest on.</summary>
	public class OutputJobTests
	{
		[Fact]
		public void J25_AddingAnOutputOfATypeFillsItFromThePreferredTemplates()
		{
			TabOutput tab = Tab();
			// The licence comes first because AddOutput's menu only offers the types the reloaded
			// codec table allows.
			using (new Licence("EnableRM", "EnableRA", "EnableRV"))
			{
				// The whole per-type preferences object is saved and put back, so the values
				// changed below do not leak into other tests.
				PreferencesFile.PerTypePreferences saved = PreferencesFile.Preferences.RARVPreferences;
				try
				{
					ProgramHarness.Run(() =>
					{
						PreferencesFile.Preferences.RARVPreferences.Audiences = new List<string> { "broadband" };
						PreferencesFile.Preferences.RARVPreferences.Destinations = new List<string> { "PushServer" };
						PreferencesFile.Preferences.RARVPreferences.MetadataTitle = "Talk";
						JobFile.Top.Contents.InputSection.FileInput.Enabled = true;
						// The input filename feeds the output file name: talk.wav with Output 1
						// gives talk_Output 1.rm.
						JobFile.Top.Contents.InputSection.FileInput.Filename = Path.Combine(Path.GetTempPath(), "talk.wav");
					});
					// With only the RA, RV and RM flags set, the add menu holds just the RA/RV
					// entry.
					Assert.Equal(new[] { "RA/RV" }, AddOutput(tab, "RA/RV"));

					ProgramHarness.Run(() =>
					{
						Output output = JobFile.Top.Contents.OutputSection.Outputs.Single();
						Assert.Same(output, TabOutput.SelectedOutput);
						Assert.Equal("Output 1", output.Name);
						Assert.Equal(Output.OutputTypeEnum.RA_RV, output.OutputType);
						// The preference is stored as broadband, but the audience that arrives is
						// named Broadband.
						Assert.Equal(new[] { "Broadband" }, output.Audiences.Select(a => a.Name));
						Assert.Equal(new[] { "PushServer" }, output.Destinations.Select(d => d.Name));
						Assert.Equal("Talk", output.ClipInfo.GetEntry("Title"));
						Assert.EndsWith("talk_Output 1.rm", output.FileDestination.FileName);
						Assert.Equal("Output 1", List(tab, "listviewOutput").Items[0].Text);
						// One audience shows as one row in the encoding list.
						Assert.Equal(1, List(tab, "listviewEncoding").Items.Count);
					});
				}
				finally
				{
					ProgramHarness.Run(() => PreferencesFile.Preferences.RARVPreferences = saved);
				}
			}
		}

		[Fact]
		public void J26_OutputsAreSelectedRenamedWithUniqueNamesAndRemoved()
		{
			TabOutput tab = Tab();
			using (new Licence("EnableRM", "EnableRA", "EnableRV"))
			{
				AddOutput(tab, "RA/RV");
				AddOutput(tab, "RA/RV");
				ListView list = List(tab, "listviewOutput");
				List<Output> outputs = JobFile.Top.Contents.OutputSection.Outputs;

				ProgramHarness.Run(() =>
				{
					// New outputs are numbered in order of addition.
					Assert.Equal(new[] { "Output 1", "Output 2" }, outputs.Select(o => o.Name));
					list.Items[0].Selected = true;
					// Setting Selected does not run the handler here, so it is called by hand to
					// move TabOutput.SelectedOutput.
					ProgramHarness.Call(tab, "listviewOutput_SelectedIndexChanged", list, EventArgs.Empty);
					Assert.Same(outputs[0], TabOutput.SelectedOutput);
				});

				// Renaming item 0 to the name of the other output must be refused.
				LabelEditEventArgs clash = new LabelEditEventArgs(0, "Output 2");
				List<string> dialogs = ProgramHarness.RunClosingDialogs(() =>
					ProgramHarness.Call(tab, "listviewOutput_AfterLabelEdit", list, clash));
				Assert.Contains(dialogs, d => d.StartsWith("Output already exists"));
				// CancelEdit set by the handler keeps the list label from taking the refused text.
				Assert.True(clash.CancelEdit);
				ProgramHarness.Run(() =>
				{
					Assert.Equal("Output 1", outputs[0].Name);
					// A name that clashes with no other output is accepted straight away, with no
					// dialog.
					ProgramHarness.Call(tab, "listviewOutput_AfterLabelEdit", list, new LabelEditEventArgs(0, "Speech"));
					Assert.Equal("Speech", outputs[0].Name);
				});

				// Removal asks for confirmation, answered Yes through Modal.
				using (Modal remove = new Modal(() => ProgramHarness.Call(tab, "buttonRemoveOutput_Click", tab, EventArgs.Empty)))
					remove.Answer("Yes");
				ProgramHarness.Run(() =>
				{
					Assert.Equal(new[] { "Output 2" }, outputs.Select(o => o.Name));
					// After the first output is removed, the remaining one becomes selected.
					Assert.Same(outputs[0], TabOutput.SelectedOutput);
					Assert.Equal(1, list.Items.Count);
				});
			}
		}

		[Fact]
		public void J27_TheOutputFileAndItsHintAndDownloadFlagsGoToTheFileDestination()
		{
			TabOutput tab = Tab();
			using (new Licence("EnableMP4", "EnableH264", "EnableMPEG4", "EnableAAC", "EnableOutputFile"))
			{
				AddOutput(tab, "MP4");
				string file = Path.Combine(Path.GetTempPath(), "j27.mp4");
				ProgramHarness.Run(() =>
				{
					ComboBox combo = ProgramHarness.Field<ComboBox>(tab, "comboOutputFile");
					Assert.True(combo.Enabled);
					combo.Text = file;
					// Return commits the typed path to the selected output's file destination.
					ProgramHarness.Call(tab, "comboOutputFile_KeyDown", combo, new KeyEventArgs(Keys.Return));
					// Clearing these boxes maps to EnableHintTracks and EnableProgressiveDownload
					// being false in the job XML.
					Field<CheckBox>(tab, "checkboxStreamingServer").Checked = false;
					Field<CheckBox>(tab, "checkboxProgressiveDownload").Checked = false;

					Output output = TabOutput.SelectedOutput;
					Assert.Equal(file, output.FileDestination.FileName);
					string xml = JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.FILE);
					Assert.Contains("Filename=\"" + file + "\"", xml);
					Assert.Contains("EnableHintTracks=\"false\"", xml);
					Assert.Contains("EnableProgressiveDownload=\"false\"", xml);

					// the free space of the file's folder, also after a time with no output selected
					Label space = Field<Label>(tab, "labelDiskSpaceNumber");
					tab.UpdateDiskSpace(null, EventArgs.Empty);
					// The label shows the free space of the output file's folder as a number, a
					// space and a size unit, for example 12.5 GB.
					Assert.Matches(@"^[\d.]+ [KMGT]?B", space.Text);
					// With no output selected there is no folder to measure, so the label falls
					// back to N/A until an output is selected again.
					tab.OnSelectOutput(null);
					tab.UpdateDiskSpace(null, EventArgs.Empty);
					Assert.Equal("N/A", space.Text);
					tab.OnSelectOutput(output);
					tab.UpdateDiskSpace(null, EventArgs.Empty);
					Assert.Matches(@"^[\d.]+ [KMGT]?B", space.Text);
				});
			}
		}

		[Fact]
		public void J28_TheTwoPassSwitchSetsTheJobAttribute()
		{
			TabOutput tab = Tab();
			using (new Licence("EnableRM", "EnableRA", "EnableRV"))
			{
				AddOutput(tab, "RA/RV");
				ProgramHarness.Run(() =>
				{
					CheckBox twoPass = Field<CheckBox>(tab, "checkboxTwoPass");
					// The switch is enabled only once an output exists.
					Assert.True(twoPass.Enabled);
					twoPass.Checked = true;
					Assert.True(JobFile.Top.Contents.EnableTwoPass);
					twoPass.Checked = false;
					Assert.False(JobFile.Top.Contents.EnableTwoPass);
					Assert.Contains("EnableTwoPass=\"false\"", JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.FILE));
				});
			}
		}

		[Fact]
		public void J29_AudiencesAreAddedFromATemplateEditedSavedAsTemplateAndRemoved()
		{
			TabOutput tab = Tab();
			// A private copy of one built-in template becomes the audience template folder, so
			// saving a template below cannot touch the real folder.
			string folder = TempFolder("audiences", "Broadband.rpad");
			string before = PreferencesFile.Preferences.DefaultAudienceTemplateDirectory;
			try
			{
				using (new Licence("EnableRM", "EnableRA", "EnableRV"))
				{
					ProgramHarness.Run(() => PreferencesFile.Preferences.DefaultAudienceTemplateDirectory = folder);
					AddOutput(tab, "RA/RV");
					Output output = TabOutput.SelectedOutput;

					using (Modal add = new Modal(() => ProgramHarness.Call(tab, "buttonAddAudience_Click", tab, EventArgs.Empty)))
					{
						// Dialog waits until the step has opened this form, then hands it back
						// while the step is still blocked in it.
						TabOutputAudienceTemplates dialog = add.Dialog<TabOutputAudienceTemplates>();
						ProgramHarness.Run(() =>
						{
							Field<ListBox>(dialog, "listAudiences").SelectedItem = "Broadband";
							Field<Button>(dialog, "buttonOK").PerformClick();
						});
					}
					ProgramHarness.Run(() =>
					{
						Assert.Equal(new[] { "Broadband" }, output.Audiences.Select(a => a.Name));
						// The added audience becomes the selected one, so the edit, save and
						// remove handlers below act on it.
						Assert.Same(output.Audiences[0], output.SelectedAudience);
						Assert.Equal(1, List(tab, "listviewEncoding").Items.Count);
					});

					using (Modal edit = new Modal(() => ProgramHarness.Call(tab, "buttonEditAudience_Click", tab, EventArgs.Empty)))
					{
						TabOutputAudience2 dialog = edit.Dialog<TabOutputAudience2>();
						ProgramHarness.Run(() =>
						{
							Field<TextBox>(dialog, "textAudienceName").Text = "Wide";
							Field<Button>(dialog, "buttonOK").PerformClick();
						});
					}
					ProgramHarness.Run(() => Assert.Equal("Wide", output.Audiences.Single().Name));

					using (Modal save = new Modal(() => ProgramHarness.Call(tab, "buttonAudienceToTemplate_Click", tab, EventArgs.Empty)))
					{
						SaveTemplateDialog dialog = save.Dialog<SaveTemplateDialog>();
						ProgramHarness.Run(() =>
						{
							Field<TextBox>(dialog, "textName").Text = "Wide Saved";
							Field<Button>(dialog, "buttonOK").PerformClick();
						});
					}
					// The template file is named after the name typed in the save dialog, not
					// after the audience.
					string template = folder + "\\Wide Saved.rpad";
					Assert.True(File.Exists(template));
					Assert.Contains("Name=\"Wide Saved\"", File.ReadAllText(template));
					// Saving a template under a new name leaves the output's audience named Wide.
					Assert.Equal("Wide", output.Audiences.Single().Name);

					using (Modal remove = new Modal(() => ProgramHarness.Call(tab, "buttonRemoveAudience_Click", tab, EventArgs.Empty)))
						remove.Answer("Yes");
					ProgramHarness.Run(() => Assert.Empty(output.Audiences));
				}
			}
			finally
			{
				ProgramHarness.Run(() => PreferencesFile.Preferences.DefaultAudienceTemplateDirectory = before);
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void J30_ServersAreAddedFromATemplateEditedWithASavedPasswordSavedAsTemplateAndRemoved()
		{
			TabOutput tab = Tab();
			// A copy of the built-in PushServer template becomes the server template folder for
			// this test.
			string folder = TempFolder("servers", "PushServer.rpsd");
			string before = PreferencesFile.Preferences.DefaultDestinationTemplateDirectory;
			try
			{
				using (new Licence("EnableRM", "EnableRA", "EnableRV"))
				{
					ProgramHarness.Run(() =>
					{
						PreferencesFile.Preferences.DefaultDestinationTemplateDirectory = folder;
						// Old 906 notices are cleared first, so the check below finds only the
						// notice raised by this edit.
						SettingsAdvisor.RemoveNoticesByCode(906);
					});
					AddOutput(tab, "RA/RV");
					Output output = TabOutput.SelectedOutput;

					using (Modal add = new Modal(() => ProgramHarness.Call(tab, "buttonAddDestination_Click", tab, EventArgs.Empty)))
					{
						TabOutputDestinationTemplates dialog = add.Dialog<TabOutputDestinationTemplates>();
						ProgramHarness.Run(() =>
						{
							Field<ListBox>(dialog, "listDestinations").SelectedItem = "PushServer";
							Field<Button>(dialog, "buttonOK").PerformClick();
						});
					}
					ProgramHarness.Run(() =>
					{
						Assert.IsType<JobFile.HelixPushDestination>(output.Destinations.Single());
						Assert.Same(output.Destinations[0], output.SelectedDestination);
						Assert.Equal("PushServer", List(tab, "listviewDestinations").Items[0].Text);
					});

					using (Modal edit = new Modal(() => ProgramHarness.Call(tab, "buttonEditDestination_Click", tab, EventArgs.Empty)))
					{
						TabOutputDestination dialog = edit.Dialog<TabOutputDestination>();
						// The dialog shows its push panel for a push server; its widgets are
						// reached through that panel.
						TabOutputDestinationPush push = ProgramHarness.Field<TabOutputDestinationPush>(dialog, "Push");
						ProgramHarness.Run(() =>
						{
							Field<TextBox>(push, "comboBoxName").Text = "Origin";
							// typed, so it differs from the password the control was given
							((TextBox)Field<CustomPasswordControl>(push, "comboBoxPassword")).Text = "secret";
							Field<CheckBox>(push, "checkBoxSavePassword").Checked = true;
						});
						// The confirmation is opened by OK, so a second Modal is nested inside the
						// first.
						using (Modal ok = new Modal(() => Field<Button>(push, "buttonOK").PerformClick()))
						{
							PasswordConfirmationDialog confirm = ok.Dialog<PasswordConfirmationDialog>();
							ProgramHarness.Run(() =>
							{
								Field<TextBox>(confirm, "textPassword").Text = "secret";
								Field<Button>(confirm, "buttonOK").PerformClick();
							});
						}
					}
					ProgramHarness.Run(() =>
					{
						JobFile.HelixPushDestination server = (JobFile.HelixPushDestination)output.Destinations.Single();
						Assert.Equal("Origin", server.Name);
						Assert.Equal("secret", server.Password);
						Assert.True(server.SavePassword);
						// Storing the password raises notice 906, whose text names the server in
						// quotes.
						Assert.Contains(SettingsAdvisor.GetNotices(), n => n.Code == 906 && n.Text.Contains("\"Origin\""));
					});

					// Pressing OK without typing saves the template under the server's current
					// name, Origin.
					using (Modal save = new Modal(() => ProgramHarness.Call(tab, "buttonDestinationToTemplate_Click", tab, EventArgs.Empty)))
					{
						SaveTemplateDialog dialog = save.Dialog<SaveTemplateDialog>();
						ProgramHarness.Run(() => Field<Button>(dialog, "buttonOK").PerformClick());
					}
					string template = folder + "\\Origin.rpsd";
					Assert.True(File.Exists(template));
					// Only the name and password were edited, so the address the server was added
					// with is written into the template.
					Assert.Contains("Address=\"server.example.com\"", File.ReadAllText(template));

					using (Modal remove = new Modal(() => ProgramHarness.Call(tab, "buttonRemoveDestination_Click", tab, EventArgs.Empty)))
						remove.Answer("Yes");
					ProgramHarness.Run(() => Assert.Empty(output.Destinations));
				}
			}
			finally
			{
				ProgramHarness.Run(() =>
				{
					PreferencesFile.Preferences.DefaultDestinationTemplateDirectory = before;
					SettingsAdvisor.RemoveNoticesByCode(906);
				});
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void J31_MetadataIsAddedEditedCopiedToAnotherOutputAndRemoved()
		{
			TabOutput tab = Tab();
			using (new Licence("EnableRM", "EnableRA", "EnableRV"))
			{
				AddOutput(tab, "RA/RV");
				AddOutput(tab, "RA/RV");
				List<Output> outputs = JobFile.Top.Contents.OutputSection.Outputs;
				Output output = TabOutput.SelectedOutput;
				// The output added last is the selected one, so the metadata below goes to Output
				// 2.
				Assert.Same(outputs[1], output);

				using (Modal add = new Modal(() => ProgramHarness.Call(tab, "buttonAddMetadata_Click", tab, EventArgs.Empty)))
				{
					TabOutputMetadata dialog = add.Dialog<TabOutputMetadata>();
					ProgramHarness.Run(() =>
					{
						Field<ComboBox>(dialog, "comboName").SelectedItem = "Author";
						Field<TextBox>(dialog, "textValue").Text = "Ann";
						Field<Button>(dialog, "buttonOK").PerformClick();
					});
				}
				ProgramHarness.Run(() =>
				{
					Assert.Equal("Ann", output.ClipInfo.GetEntry("Author"));
					// An entry added through the dialog gives the clip info the language eng.
					Assert.Equal("eng", output.ClipInfo.Language);
					Assert.Equal("Author", output.SelectedMetadata);
				});

				using (Modal edit = new Modal(() => ProgramHarness.Call(tab, "buttonEditMetadata_Click", tab, EventArgs.Empty)))
				{
					TabOutputMetadata dialog = edit.Dialog<TabOutputMetadata>();
					ProgramHarness.Run(() =>
					{
						Field<TextBox>(dialog, "textValue").Text = "Bob";
						Field<Button>(dialog, "buttonOK").PerformClick();
					});
				}
				ProgramHarness.Run(() => Assert.Equal("Bob", output.ClipInfo.GetEntry("Author")));

				List<string> targets = ClickMenu(() => ProgramHarness.Call(tab, "buttonCopyMetadata_Click", tab, EventArgs.Empty), "Output 1");
				// The copy menu lists All Outputs and then each other output; the selected output
				// is not offered as a target.
				Assert.Equal(new[] { "All Outputs", "Output 1" }, targets);
				ProgramHarness.Run(() => Assert.Equal("Bob", outputs[0].ClipInfo.GetEntry("Author")));

				// Remove acts only on the selected output, so the copy on Output 1 survives.
				using (Modal remove = new Modal(() => ProgramHarness.Call(tab, "buttonRemoveMetadata_Click", tab, EventArgs.Empty)))
					remove.Answer("Yes");
				ProgramHarness.Run(() =>
				{
					Assert.False(output.ClipInfo.Contains("Author"));
					Assert.True(outputs[0].ClipInfo.Contains("Author"));
				});
			}
		}

		[Fact]
		public void LicensedCountsStopAddingOutputsAudiencesAndServers()
		{
			TabOutput tab = Tab();
			using (new Licence("EnableRM", "EnableRA", "EnableRV"))
			{
				AddOutput(tab, "RA/RV");
				ProgramHarness.Run(() =>
				{
					Output output = TabOutput.SelectedOutput;
					// Each limit equals what the output already holds: one output, one audience
					// and one server.
					SKU.NumberOfOutputsPerInput = 1;
					SKU._NumberOfAudiencesPerOutput = 1;
					SKU.NumberOfServerDestinationsPerOutput = 1;
					output.Audiences.Add(new JobFile.Audience(Output.OutputTypeEnum.RA_RV));
					output.Destinations.Add(new JobFile.HelixPushDestination());
					// CheckFormValues compares the counts with the limits and enables the Add
					// buttons to match.
					tab.CheckFormValues();
					Assert.False(Field<Button>(tab, "buttonAddOutput").Enabled);
					Assert.False(Field<Button>(tab, "buttonAddAudience").Enabled);
					Assert.False(Field<Button>(tab, "buttonAddDestination").Enabled);

					SKU.NumberOfOutputsPerInput = 2;
					SKU._NumberOfAudiencesPerOutput = 2;
					SKU.NumberOfServerDestinationsPerOutput = 2;
					// Raising each limit to 2 leaves room for one more, so the buttons become
					// enabled.
					tab.CheckFormValues();
					Assert.True(Field<Button>(tab, "buttonAddOutput").Enabled);
					Assert.True(Field<Button>(tab, "buttonAddAudience").Enabled);
					Assert.True(Field<Button>(tab, "buttonAddDestination").Enabled);

					// Lowered again without calling CheckFormValues, so the buttons stay enabled
					// and only the handlers' own checks can stop the additions.
					SKU._NumberOfAudiencesPerOutput = 1;
					SKU.NumberOfServerDestinationsPerOutput = 1;
				});
				// the handlers check the counts again and open no dialog
				Assert.Empty(ProgramHarness.RunClosingDialogs(() =>
				{
					ProgramHarness.Call(tab, "buttonAddAudience_Click", tab, EventArgs.Empty);
					ProgramHarness.Call(tab, "buttonAddDestination_Click", tab, EventArgs.Empty);
				}));
			}
		}

		[Fact]
		public void WithoutLiveArchiveAnOutputTakesAFileOrServersButNotBoth()
		{
			TabOutput tab = Tab();
			using (new Licence("EnableRM", "EnableRA", "EnableRV", "EnableOutputFile"))
			{
				AddOutput(tab, "RA/RV");
				ProgramHarness.Run(() =>
				{
					Output output = TabOutput.SelectedOutput;
					ComboBox combo = Field<ComboBox>(tab, "comboOutputFile");
					Button addServer = Field<Button>(tab, "buttonAddDestination");
					// Without live archive an output may have a file or servers, not both; with
					// live archive both stay open.
					SKU.EnableLiveArchive = false;

					output.FileDestination.FileName = Path.Combine(Path.GetTempPath(), "j.rm");
					tab.CheckFormValues();
					Assert.False(addServer.Enabled);
					Assert.True(combo.Enabled);
					// while typing: an emptied path frees the button, a path locks it again
					combo.Text = "x.rm";
					// The combo's own text change updates the button while the user types, without
					// waiting for CheckFormValues.
					combo.Text = "";
					Assert.True(addServer.Enabled);
					combo.Text = "y.rm";
					Assert.False(addServer.Enabled);

					output.FileDestination.FileName = "";
					// With a server present and no file, the file box is locked instead.
					output.Destinations.Add(new JobFile.HelixPushDestination());
					tab.CheckFormValues();
					Assert.False(combo.Enabled);
					Assert.True(addServer.Enabled);

					SKU.EnableLiveArchive = true;
					output.FileDestination.FileName = Path.Combine(Path.GetTempPath(), "j.rm");
					tab.CheckFormValues();
					Assert.True(combo.Enabled);
					Assert.True(addServer.Enabled);
				});
			}
		}

		[Fact]
		public void TheAudienceAndServerDialogsKeepTheSettingsTheyAreGiven()
		{
			ProgramHarness.Start();
			using (new Licence("EnableRM", "EnableRA", "EnableRV"))
			{
				ProgramHarness.Run(() =>
				{
					Output output = new Output();
					JobFile.Audience audience = new JobFile.Audience(Output.OutputTypeEnum.RA_RV);
					audience.VideoStream.RateControlMethod = JobFile.VideoStream.RateControlMethodEnum.VBR_UNCONSTRAINED_QUALITY;
					// Building the dialog fills its widgets from the audience; the rate control
					// method must come through unchanged, not be replaced by a default.
					using (new TabOutputAudience2(output, audience))
						Assert.Equal(JobFile.VideoStream.RateControlMethodEnum.VBR_UNCONSTRAINED_QUALITY, audience.VideoStream.RateControlMethod);

					JobFile.HelixRTPPushDestination push = new JobFile.HelixRTPPushDestination();
					push.Streamname = "show";
					push.Transport = JobFile.Destination.TransportEnum.TCP;
					JobFile.HelixRTPMulticastDestination group = new JobFile.HelixRTPMulticastDestination();
					group.Streamname = "show";
					JobFile.HelixMulticastDestination multicast = new JobFile.HelixMulticastDestination();
					multicast.MulticastTTL = 200;
					using (TabOutputDestination dialog = new TabOutputDestination(output, push))
					{
						// WidgetsToDestination writes the widgets back to the destination, so any
						// value the widgets could not hold would be lost here.
						ProgramHarness.Field<TabOutputDestinationRtp>(dialog, "Rtp").WidgetsToDestination();
						// The dialog may hand back another object, so the checks read
						// dialog.Destination and not the original.
						push = (JobFile.HelixRTPPushDestination)dialog.Destination;
						Assert.Equal("show", push.Streamname);
						Assert.Equal(JobFile.Destination.TransportEnum.TCP, push.Transport);
					}
					using (TabOutputDestination dialog = new TabOutputDestination(output, group))
					{
						ProgramHarness.Field<TabOutputDestinationRtpMulticast>(dialog, "RtpMulticast").WidgetsToDestination();
						Assert.Equal("show", dialog.Destination.Streamname);
					}
					using (TabOutputDestination dialog = new TabOutputDestination(output, multicast))
					{
						ProgramHarness.Field<TabOutputDestinationMulticast>(dialog, "MulticastPush").WidgetsToDestination();
						Assert.Equal(200, ((JobFile.HelixMulticastDestination)dialog.Destination).MulticastTTL);
					}
				});
			}
		}

		[Fact]
		public void MetadataOffersAndCopiesOnlyWhatTheOutputTypeTakes()
		{
			TabOutput tab = Tab();
			ProgramHarness.Run(() =>
			{
				// An MP3 output offers only Title and Author as names.
				using (TabOutputMetadata dialog = new TabOutputMetadata(Output.OutputTypeEnum.MP3, false))
					Assert.Equal(new[] { "Title", "Author" }, Field<ComboBox>(dialog, "comboName").Items.Cast<string>());

				JobFile.OutputSection section = JobFile.Top.Contents.OutputSection;
				Output source = section.AddNewOutput(Output.OutputTypeEnum.RA_RV, "");
				Output r6 = section.AddNewOutput(Output.OutputTypeEnum.THREEGPP_R6, "");
				Output mp3 = section.AddNewOutput(Output.OutputTypeEnum.MP3, "");
				source.ClipInfo.SetEntry("Title", "t", "eng");
				source.ClipInfo.SetEntry("Keywords", "k", "eng");
				source.ClipInfo.SetEntry("Rating", "All Ages", "eng");
				// The R6 output already has a Title, and the copy below must not overwrite it.
				r6.ClipInfo.SetEntry("Title", "keep", "eng");
				TabOutput.SelectedOutput = source;
				foreach (string name in new[] { "Title", "Keywords", "Rating" })
				{
					source.SelectedMetadata = name;
					// The handler is called with a menu item built by the test; an item with the
					// text All Outputs targets every other output in the section.
					ProgramHarness.Call(tab, "CopyMetadataHandler", new ToolStripMenuItem("All Outputs"), EventArgs.Empty);
				}
				// an RA rating is no 3GPP rating code; MP3 takes Title and Author only
				Assert.Equal(new[] { "Title=keep", "Keywords=k" }, r6.ClipInfo._Contents.Select(e => e.Name + "=" + e.Value));
				// The copy keeps a name only where the target type takes it, and for R6 it also
				// checks the value: All Ages is refused there while PG is accepted.
				Assert.Equal(new[] { "Title=t" }, mp3.ClipInfo._Contents.Select(e => e.Name + "=" + e.Value));
				Assert.True(JobFile.ClipInfo.IsCompatibleMetadata(Output.OutputTypeEnum.THREEGPP_R6, "Rating", "PG"));
			});
		}

		// ---- helpers ----

		private static TabOutput Tab()
		{
			// Each test starts from the form the harness provides and works on its Output tab.
			MainForm form = ProgramHarness.Start();
			TabOutput tab = ProgramHarness.Field<TabOutput>(form, "outputTab");
			// the user is on the Output tab: its lists have their windows, and with them a selection
			ProgramHarness.Run(() =>
			{
				// The tab is assumed to sit directly on a TabPage inside a TabControl.
				TabPage page = (TabPage)tab.Parent;
				((TabControl)page.Parent).SelectedTab = page;
			});
			return tab;
		}

		private static T Field<T>(object target, string name)
		{
			return ProgramHarness.Field<T>(target, name);
		}

		private static ListView List(TabOutput tab, string name)
		{
			return ProgramHarness.Field<ListView>(tab, name);
		}

		/// <summary>Clicks Add Output and the menu entry; returns the menu's entries.</summary>
		private static List<string> AddOutput(TabOutput tab, string type)
		{
			// The returned texts let tests check which output types the menu offered.
			return ClickMenu(() => ProgramHarness.Call(tab, "buttonAddOutput_Click", tab, EventArgs.Empty), type);
		}

		/// <summary>
		/// Runs a step that pops up a context menu and clicks its entry (in a submenu too); returns
		/// the texts of the menu level that holds it. The menu is found among the tool strips the
		/// runtime tracks (Mono keeps them in ToolStripManager.toolstrips).
		/// </summary>
		private static List<string> ClickMenu(Action popUp, string text)
		{
			return ProgramHarness.Run(() =>
			{
				popUp();
				// Reflection on the runtime's private list, because WinForms gives no public way
				// to find an open context menu.
				FieldInfo all = typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic);
				// Single fails if no menu or more than one menu is visible, which is why every
				// call closes its menu in finally.
				ContextMenuStrip menu = ((List<WeakReference>)all.GetValue(null)).Select(w => w.Target)
					.OfType<ContextMenuStrip>().Single(m => m.Visible);
				try
				{
					ToolStripItemCollection items = menu.Items;
					// A menu with one entry that holds a submenu is treated as that submenu.
					if (items.Count == 1 && items[0] is ToolStripMenuItem && ((ToolStripMenuItem)items[0]).HasDropDownItems)
						items = ((ToolStripMenuItem)items[0]).DropDownItems;
					List<string> texts = items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
					// The entry must exist exactly once; the click runs its handler on the UI
					// thread inside this Run.
					items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
					return texts;
				}
				finally
				{
					menu.Close();
				}
			});
		}

		private static string TempFolder(string templates, string file)
		{
			// A GUID name gives each test its own empty folder, which the caller deletes along
			// with its contents.
			string folder = Path.Combine(Path.GetTempPath(), "t-output-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The built-in templates folder is looked for next to the test assembly.
			string builtin = Path.Combine(Path.GetDirectoryName(typeof(OutputJobTests).Assembly.Location), templates);
			File.Copy(Path.Combine(builtin, file), Path.Combine(folder, file));
			return folder;
		}

		/// <summary>
		/// Sets SKU flags for one test and reloads the codec table; Dispose puts back every flag
		/// and count as it was.
		/// </summary>
		private sealed class Licence : IDisposable
		{
			private readonly Dictionary<FieldInfo, object> saved = new Dictionary<FieldInfo, object>();

			public Licence(params string[] flags)
			{
				// Only public static bool and int fields that can be set are saved, which covers
				// the flags and the count limits; constants and read-only fields are skipped.
				foreach (FieldInfo f in typeof(SKU).GetFields(BindingFlags.Public | BindingFlags.Static))
					if (!f.IsLiteral && !f.IsInitOnly && (f.FieldType == typeof(bool) || f.FieldType == typeof(int)))
						saved[f] = f.GetValue(null);
				ProgramHarness.Run(() =>
				{
					foreach (string flag in flags)
						typeof(SKU).GetField(flag).SetValue(null, true);
					// Reloading the codec table makes the new flags take effect for the output
					// types and codecs offered.
					CodecTable.LoadCodecTable();
				});
			}

			public void Dispose()
			{
				ProgramHarness.Run(() =>
				{
					foreach (KeyValuePair<FieldInfo, object> f in saved)
						f.Key.SetValue(null, f.Value);
					// Reloaded again so that the restored flags take effect as well.
					CodecTable.LoadCodecTable();
				});
			}
		}

		/// <summary>
		/// A step that opens a modal dialog, run from a posted call so that the test can drive
		/// the open dialog through further ProgramHarness.Run steps (its modal loop takes them).
		/// Dispose waits for the step to finish; a dialog still open then is cancelled and fails
		/// the test.
		/// </summary>
		private sealed class Modal : IDisposable
		{
			/// <summary>
			/// Set on the UI thread when the step throws, and thrown again from Dispose on the test
			/// thread.
			/// </summary>
			private Exception failure;
			private bool done;
			/// <summary>
			/// Forms already open when the step starts, so Opened reports only the dialogs the step
			/// itself opened.
			/// </summary>
			private readonly List<Form> before;

			public Modal(Action step)
			{
				before = ProgramHarness.Run(() => Application.OpenForms.Cast<Form>().ToList());
				// The main form serves as the target for posting the step to the UI thread.
				Control ui = ProgramHarness.Run(() => (Control)before.OfType<MainForm>().First());
				// BeginInvoke returns at once, so the constructor does not wait for the dialog
				// that the step opens and blocks in.
				ui.BeginInvoke((MethodInvoker)delegate
				{
					try { step(); }
					catch (Exception ex) { failure = ex; }
					done = true;
				});
			}

			/// <summary>The dialog the step has opened.</summary>
			public T Dialog<T>() where T : Form
			{
				T dialog = null;
				// Waits until a new dialog of this type appears or the step ends without one;
				// LastOrDefault picks the most recently opened dialog when dialogs are nested.
				ProgramHarness.WaitFor(() => (dialog = Opened().OfType<T>().LastOrDefault()) != null || done);
				Assert.True(dialog != null, "no " + typeof(T).Name + " opened" + (failure != null ? ": " + failure : ""));
				return dialog;
			}

			/// <summary>Presses the button with this text on the message box the step has shown.</summary>
			public void Answer(string button)
			{
				Form box = Dialog<Form>();
				// Ampersands are stripped so that mnemonic markers such as &Yes still match Yes.
				ProgramHarness.Run(() => Buttons(box).First(b => b.Text.Replace("&", "") == button).PerformClick());
			}

			private List<Form> Opened()
			{
				// Only forms shown modally, still visible and not open before the step count as
				// its dialogs.
				return Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !before.Contains(f)).ToList();
			}

			private static IEnumerable<Button> Buttons(Control control)
			{
				// Walks the control tree depth first, so buttons inside panels are found too.
				foreach (Control child in control.Controls)
				{
					if (child is Button)
						yield return (Button)child;
					foreach (Button b in Buttons(child))
						yield return b;
				}
			}

			public void Dispose()
			{
				// Waits up to five seconds for the step to return from its dialog.
				bool finished = ProgramHarness.WaitFor(() => done, 5000);
				if (!finished)
				{
					// Closing the dialogs still open ends their modal loops, so the posted step
					// can finish before the test fails.
					ProgramHarness.Run(() => { foreach (Form f in Opened()) f.Close(); });
					ProgramHarness.WaitFor(() => done, 5000);
				}
				Assert.True(finished, "a dialog was left open");
				// A failure on the UI thread is raised here, so a throwing handler still fails the
				// test.
				if (failure != null)
					throw new Exception("on the UI thread: " + failure.Message, failure);
			}
		}
	}
}
