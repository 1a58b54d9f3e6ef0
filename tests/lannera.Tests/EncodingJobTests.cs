/*
 * Runs whole encoding jobs through the running program's UI and checks what the engine held by
 * EncoderControl receives and reports. Every test that clicks Start first calls StartLicensed,
 * which saves and raises the SKU flags and makes a fresh job. It ends in a finally block with
 * Finish, which cancels any running job, makes an empty job while the flags are still raised, and
 * only then restores them. Jobs are built by MakeEncodableJob on the shared JobFile.Top.Contents
 * and started by StartWithButton. Settled state is asserted inside ProgramHarness.Run, while
 * results that arrive later, such as engine events, status text and the pushed job XML, are polled
 * with ProgramHarness.WaitFor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxHelixProducerLib;
using Xunit;

namespace lannera.Tests
{
	/// <summary>
	/// Encoding with the stand-in engine: Start, Stop/Cancel, status and progress, the preview
	/// moving between tabs, the Monitoring tab's statistics, and the Start button's rule.
	/// </summary>
	public class EncodingJobTests
	{
		/// <summary>
		/// Read through ProgramHarness.Field from EncoderControl's static field on every access
		/// rather than cached, so each assertion sees the control the program holds at that moment.
		/// </summary>
		private static AxHelixProducer Producer
		{
			get { return ProgramHarness.Field<AxHelixProducer>(typeof(EncoderControl), "Producer"); }
		}

		// File and device input and the MP3 output type (its codec needs no other flag); restored
		// by Restore.
		private static bool[] Grant()
		{
			// The flags are saved in the order file, MP3, capture, and Restore reads indexes 0, 1
			// and 2 in that same order, so the two lists must change together.
			bool[] saved = { SKU.EnableInputFile, SKU.EnableMP3, SKU.EnableInputCapture };
			SKU.EnableInputFile = true;
			SKU.EnableMP3 = true;
			SKU.EnableInputCapture = true;
			// The codec table is reloaded after the flags change so it is built under the new
			// flags; Restore reloads it again after putting the old flags back.
			CodecTable.LoadCodecTable();
			return saved;
		}

		private static void Restore(bool[] saved)
		{
			SKU.EnableInputFile = saved[0];
			SKU.EnableMP3 = saved[1];
			SKU.EnableInputCapture = saved[2];
			CodecTable.LoadCodecTable();
		}

		// The job a user builds before Start: the file input and one MP3 output with an
		// audience and a file destination.
		private static JobFile.Output MakeEncodableJob(string wav, string target)
		{
			// Edits the job object the program holds, the same one the later assertions and the
			// engine pushes read back.
			JobFile.Top job = JobFile.Top.Contents;
			job.InputSection.FileInput.Enabled = true;
			job.InputSection.FileInput.Filename = wav;
			JobFile.Output output = job.OutputSection.AddNewOutput(JobFile.Output.OutputTypeEnum.MP3, "");
			output.FileDestination.FileName = target;
			// The audience is added because Start stays disabled for an output without one, as the
			// Start-rule test at the end checks.
			output.Audiences.Add(output.CreateNewAudience(""));
			return output;
		}

		private static void StartWithButton(MainForm form)
		{
			// Polls until the button is enabled and fails with "Start stays disabled" on timeout,
			// then calls the click handler directly through Run instead of clicking.
			Assert.True(ProgramHarness.WaitFor(() => ProgramHarness.Field<ToolStripButton>(form, "toolbarStartJob").Enabled), "Start stays disabled");
			ProgramHarness.Run(() => ProgramHarness.Call(form, "toolbarStartJob_Click", null, EventArgs.Empty));
		}

		// A new job under the granted flags, whose push resets the engine (under the empty
		// licence a new job's file input fails the check before the push, so the engine would
		// keep the last job).
		private static MainForm StartLicensed(out bool[] saved)
		{
			// The first Start makes sure the program is up before Grant is applied through Run;
			// the second Start, under the raised flags, makes the job the test works on.
			ProgramHarness.Start();
			bool[] granted = ProgramHarness.Run(() => Grant());
			// The out value is set before the try so the caller's finally can restore the flags
			// once this returns; if the second Start throws, the caller never gets the array, so
			// the catch restores them here.
			saved = granted;
			try
			{
				return ProgramHarness.Start();
			}
			catch
			{
				ProgramHarness.Run(() => Restore(granted));
				throw;
			}
		}

		// Ends a job a failed test left running and leaves the engine with an empty job.
		private static void Finish(bool[] saved)
		{
			ProgramHarness.Run(() =>
			{
				// A job is still running here only when a test failed before its own Stop or
				// Cancel.
				if (Producer.IsRunning)
					Producer.CancelJob();
			});
			// The wait's result is ignored, so cleanup goes on even if the engine never reports
			// idle.
			ProgramHarness.WaitFor(() => !EncoderControl.IsEncoderRunning());
			// This Start comes before Restore so the empty job is made and pushed while the flags
			// are still raised; under the restored flags the check before the push could fail and
			// leave this test's job in the engine.
			ProgramHarness.Start();
			ProgramHarness.Run(() => Restore(saved));
		}

		private static void Delete(params string[] files)
		{
			// File.Delete does nothing for a path with no file, so names a failed test never wrote
			// need no check.
			foreach (string file in files)
				File.Delete(file);
		}

		[Fact]
		public void J7_StartEncodingHandsTheJobToTheEngineWhichRunsItToTheEnd()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string wav = MediaFiles.Wav(1, 1, 16);
			string target = ProgramHarness.TempName(".mp3");
			string edited = ProgramHarness.TempName(".mp3");
			List<string> log = new List<string>();
			// Collects engine event messages in arrival order; the handler is removed in finally
			// so later tests' events do not land in this list.
			EncoderControl.EncoderEventHandler listen = ev => log.Add(ev.Message);
			try
			{
				ProgramHarness.Run(() =>
				{
					EncoderControl.EncoderEvent += listen;
					MakeEncodableJob(wav, target);
				});
				StartWithButton(form);

				ProgramHarness.Run(() =>
				{
					Assert.True(Producer.IsRunning);
					// The pushed job XML holds both the destination and the input file names,
					// showing the job reached the engine before it ran.
					Assert.Contains("Filename=\"" + target + "\"", Producer.JobXMLString);
					Assert.Contains("Filename=\"" + wav + "\"", Producer.JobXMLString);
					// the user's edit while it runs reaches the engine only after the job
					JobFile.Top.Contents.OutputSection.Outputs[0].FileDestination.FileName = edited;
				});
				Assert.True(ProgramHarness.WaitFor(() => log.Contains("Encoding started")));
				// The log is joined into the failure message so a missing stop event shows which
				// events did arrive.
				Assert.True(ProgramHarness.WaitFor(() => log.Contains("Encoding stopped")), string.Join(" | ", log));
				Assert.True(ProgramHarness.WaitFor(() => Producer.JobXMLString.Contains(edited)));

				ProgramHarness.Run(() =>
				{
					// Once the job has stopped, the progress still reads 100 rather than dropping
					// back.
					Assert.Equal(100, EncoderControl.PercentProgress);
					Assert.Contains("Destination started", log);
					Assert.Contains("Destination finished", log);
					Assert.Contains("Job \"untitled\" finished.", log);
					// IndexOf gives the first occurrence of each message, so this checks that the
					// start event came before the destination finished.
					Assert.True(log.IndexOf("Encoding started") < log.IndexOf("Destination finished"));
					Assert.False(EncoderControl.IsEncoderRunning());
				});
			}
			finally
			{
				ProgramHarness.Run(() => EncoderControl.EncoderEvent -= listen);
				Finish(saved);
				Delete(wav, target, edited);
			}
		}

		[Fact]
		public void J8_StopAndCancelEndTheRunningJobAndTheJobIsPushedAgain()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string wav = MediaFiles.Wav(1, 1, 16);
			string target = ProgramHarness.TempName(".mp3");
			string edited = ProgramHarness.TempName(".mp3");
			List<string> log = new List<string>();
			EncoderControl.EncoderEventHandler listen = ev => log.Add(ev.Message);
			try
			{
				ProgramHarness.Run(() =>
				{
					EncoderControl.EncoderEvent += listen;
					MakeEncodableJob(wav, target);
				});
				StartWithButton(form);
				// While the job runs, Stop and Cancel are enabled and Start is not.
				Assert.True(ProgramHarness.WaitFor(() => ProgramHarness.Field<ToolStripButton>(form, "toolbarStopJob").Enabled
					&& ProgramHarness.Field<ToolStripButton>(form, "toolbarCancelJob").Enabled
					&& !ProgramHarness.Field<ToolStripButton>(form, "toolbarStartJob").Enabled));

				// Stop's handler returns with the engine already halted, so IsRunning is checked
				// straight away, while the stop event is still awaited.
				ProgramHarness.Run(() => ProgramHarness.Call(form, "toolbarStopJob_Click", null, EventArgs.Empty));
				ProgramHarness.Run(() => Assert.False(Producer.IsRunning));
				Assert.True(ProgramHarness.WaitFor(() => log.Contains("Encoding stopped")));
				// A stop still reports the destination as finished.
				Assert.Contains("Destination finished", log);

				// started again, edited while it runs, then cancelled
				StartWithButton(form);
				ProgramHarness.Run(() =>
				{
					Assert.True(Producer.IsRunning);
					JobFile.Top.Contents.OutputSection.Outputs[0].FileDestination.FileName = edited;
				});
				Assert.True(ProgramHarness.WaitFor(() => ProgramHarness.Field<ToolStripButton>(form, "toolbarCancelJob").Enabled));
				ProgramHarness.Run(() => ProgramHarness.Call(form, "toolbarCancelJob_Click", null, EventArgs.Empty));
				ProgramHarness.Run(() => Assert.False(Producer.IsRunning));
				// Cancel raises a second "Encoding stopped" but no second "Destination finished",
				// so the counts are 2 and 1; this is how a cancel differs from a stop.
				Assert.True(ProgramHarness.WaitFor(() => log.Count(m => m == "Encoding stopped") == 2));
				Assert.Equal(1, log.Count(m => m == "Destination finished"));
				// The edit made during the second run reaches the engine after a cancel, as it
				// does after a normal end.
				Assert.True(ProgramHarness.WaitFor(() => Producer.JobXMLString.Contains(edited)));
				// Afterwards the buttons are back in the idle state, with Start enabled and Stop
				// disabled.
				Assert.True(ProgramHarness.WaitFor(() => ProgramHarness.Field<ToolStripButton>(form, "toolbarStartJob").Enabled
					&& !ProgramHarness.Field<ToolStripButton>(form, "toolbarStopJob").Enabled));
			}
			finally
			{
				ProgramHarness.Run(() => EncoderControl.EncoderEvent -= listen);
				Finish(saved);
				Delete(wav, target, edited);
			}
		}

		[Fact]
		public void J9_StatusShowsTheRunningPassAndTheBarThePercentOfAFileInput()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string wav = MediaFiles.Wav(1, 1, 16);
			string target = ProgramHarness.TempName(".mp3");
			ToolStripStatusLabel status = ProgramHarness.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel");
			ToolStripStatusLabel percent = ProgramHarness.Field<ToolStripStatusLabel>(form, "toolStripPercentage");
			ToolStripItem barItem = ProgramHarness.Field<ToolStripItem>(form, "toolStripProgressBar");
			// The bar control is a private field of the tool strip item, not of the form, so it is
			// read from barItem.
			ProgressBarControl bar = ProgramHarness.Field<ProgressBarControl>(barItem, "progressBar");
			try
			{
				ProgramHarness.Run(() =>
				{
					Assert.Equal("Encoder Status: Idle", status.Text);
					MakeEncodableJob(wav, target);
					// Two-pass is turned on so the status shows a pass count; the waits below
					// expect 1/2 and then 2/2.
					JobFile.Top.Contents.EnableTwoPass = true;
				});
				StartWithButton(form);

				// Waits until the first pass has reported progress, so the percent label holds a
				// number other than 0%; the status text becomes the failure message.
				Assert.True(ProgramHarness.WaitFor(() => status.Text == "Encoder Status: Running (Pass 1/2)" && percent.Text != "0%" && percent.Text != ""), status.Text);
				ProgramHarness.Run(() =>
				{
					// The bar is finite with a maximum of 100, and the label shows its value with
					// a percent sign, so a Value of 37 reads "37%".
					int value = ProgramHarness.Field<int>(bar, "Value");
					Assert.True(barItem.Visible);
					Assert.True(ProgramHarness.Field<bool>(bar, "Finite"));
					Assert.Equal(100, ProgramHarness.Field<int>(bar, "Maximum"));
					Assert.InRange(value, 1, 100);
					Assert.Equal(value + "%", percent.Text);
				});
				Assert.True(ProgramHarness.WaitFor(() => status.Text == "Encoder Status: Running (Pass 2/2)"), status.Text);

				// The menu's Cancel handler ends the job; the status returns to Idle, the bar is
				// hidden and the percent text is cleared.
				ProgramHarness.Run(() => ProgramHarness.Call(form, "menuCancelJob_Click", null, EventArgs.Empty));
				Assert.True(ProgramHarness.WaitFor(() => status.Text == "Encoder Status: Idle"), status.Text);
				ProgramHarness.Run(() =>
				{
					Assert.False(barItem.Visible);
					Assert.Equal("", percent.Text);
				});
			}
			finally
			{
				Finish(saved);
				Delete(wav, target);
			}
		}

		[Fact]
		public void J10_SwitchingTabsMovesThePreviewAndSetsWhatTheEngineShows()
		{
			// A plain Start without raised flags is enough, because only tab changes are checked
			// and no job runs.
			MainForm form = ProgramHarness.Start();
			TabControl tabs = ProgramHarness.Field<TabControl>(form, "TabControl");
			try
			{
				ProgramHarness.Run(() =>
				{
					// View > Monitoring Tab
					ProgramHarness.Call(form, "xmlTabToolStripMenuItem_Click", null, EventArgs.Empty);
					Assert.Equal(2, tabs.SelectedIndex);
					// The preview control, EncoderControl.Instance, is reparented into the
					// Monitoring tab's panel.
					Assert.Same(form.monitoringControl.panelPreview, EncoderControl.Instance.Parent);
					// On the Monitoring tab the engine shows the output and prefiltered video and
					// audio but no input, and it stretches the prefiltered video.
					Assert.True(Producer.ShowOutputVideo && Producer.ShowOutputAudio && Producer.ShowPrefilteredVideo && Producer.ShowPrefilteredAudio);
					Assert.False(Producer.ShowInputVideo || Producer.ShowInputAudio);
					Assert.Equal(HelixProducerLib.eVideoScaleMode.eScaleModeStretch, Producer.PrefilteredVideoScaleMode);

					// View > Output Settings Tab: the preview goes back to the Input tab
					ProgramHarness.Call(form, "outputSettingsTabToolStripMenuItem_Click", null, EventArgs.Empty);
					Assert.Equal(1, tabs.SelectedIndex);
					Assert.Same(ProgramHarness.Field<Panel>(form, "panelPreviewContainer"), EncoderControl.Instance.Parent);
					// Back in the Input tab's container only the prefiltered video is shown, at a
					// fixed scale.
					Assert.True(Producer.ShowPrefilteredVideo);
					Assert.False(Producer.ShowOutputVideo || Producer.ShowOutputAudio || Producer.ShowPrefilteredAudio || Producer.ShowInputVideo);
					Assert.Equal(HelixProducerLib.eVideoScaleMode.eScaleModeFixed, Producer.PrefilteredVideoScaleMode);
				});
			}
			finally
			{
				// Puts the form back on tab 0 even when an assertion above failed.
				ProgramHarness.Run(() => tabs.SelectedIndex = 0);
			}
		}

		[Fact]
		public void ACaptureJobRunsWithoutAPercentUntilStopped()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string target = ProgramHarness.TempName(".mp3");
			ToolStripStatusLabel status = ProgramHarness.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel");
			ToolStripItem barItem = ProgramHarness.Field<ToolStripItem>(form, "toolStripProgressBar");
			try
			{
				ProgramHarness.Run(() =>
				{
					// The empty file name leaves only the output in place; the device radio then
					// switches the job from the file to capture input.
					MakeEncodableJob("", target);
					// With one pass, the status reads plain "Running" without a pass count.
					JobFile.Top.Contents.EnableTwoPass = false;
					ProgramHarness.Field<RadioButton>(form, "inputRadioButtonDevice").PerformClick();
					// The Enter handler fills the device list; list position 1 is the first device
					// after "None", which the job stores as device 0.
					ProgramHarness.Call(form, "inputVideoDevice_Enter", null, EventArgs.Empty);
					ProgramHarness.Field<ComboBox>(form, "inputVideoDevice").SelectedIndex = 1;
				});
				StartWithButton(form);

				Assert.True(ProgramHarness.WaitFor(() => status.Text == "Encoder Status: Running"), status.Text);
				ProgramHarness.Run(() =>
				{
					Assert.Contains("VideoDeviceID=\"0\"", Producer.JobXMLString);
					Assert.True(barItem.Visible);
					// A capture has no known end, so the bar runs as not finite and no percent is
					// shown.
					Assert.False(ProgramHarness.Field<bool>(ProgramHarness.Field<ProgressBarControl>(barItem, "progressBar"), "Finite"));
					Assert.Equal("", ProgramHarness.Field<ToolStripStatusLabel>(form, "toolStripPercentage").Text);
					ProgramHarness.Call(form, "toolbarStopJob_Click", null, EventArgs.Empty);
				});
				Assert.True(ProgramHarness.WaitFor(() => status.Text == "Encoder Status: Idle"), status.Text);
			}
			finally
			{
				Finish(saved);
			}
		}

		[Fact]
		public void AJobWhoseInputFileIsMissingOpensWithTheAdvisorWarningAndDoesNotStart()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string missing = ProgramHarness.TempName(".wav");
			string target = ProgramHarness.TempName(".mp3");
			string path = ProgramHarness.TempName(".rpjf");
			try
			{
				ProgramHarness.Run(() =>
				{
					MakeEncodableJob(missing, target);
					// The job with the missing input is saved in the FILE format, so opening it
					// goes through the same path as a saved job file.
					File.WriteAllText(path, JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.FILE));
				});
				// RunClosingDialogs returns the dialogs it had to close; none are expected, so the
				// missing file shows up only as an advisor notice.
				Assert.Empty(ProgramHarness.RunClosingDialogs(() => form.OnOpen(path, true)));
				// The opened job keeps the missing file name instead of clearing it.
				ProgramHarness.Run(() => Assert.Equal(missing, JobFile.Top.Contents.InputSection.FileInput.Filename));
				Assert.True(ProgramHarness.WaitFor(() => SettingsAdvisor.GetNotices().Any(n =>
					n.Severity == SettingsAdvisorItem.SeverityEnum.WARNING && n.Text.Contains("\"" + missing + "\" cannot be opened"))));

				// Start is still enabled for this job, but the engine does not begin to run; its
				// job XML holds the missing name, showing the job was pushed.
				StartWithButton(form);
				ProgramHarness.Run(() =>
				{
					Assert.False(Producer.IsRunning);
					Assert.Contains(missing, Producer.JobXMLString);
				});
			}
			finally
			{
				Finish(saved);
				Delete(path);
			}
		}

		private static List<string> StatisticRows(MainForm form)
		{
			// Returns the text of every item in the Monitoring tab's statistics list, in display
			// order.
			ListView list = ProgramHarness.Field<ListView>(form.monitoringControl, "listViewStats");
			return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToList();
		}

		[Fact]
		public void J12_MonitoringTabShowsTheStatisticsOfTheRunningJob()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			TabControl tabs = ProgramHarness.Field<TabControl>(form, "TabControl");
			string wav = MediaFiles.Wav(1, 1, 16);
			string target = ProgramHarness.TempName(".mp3");
			try
			{
				ProgramHarness.Run(() =>
				{
					tabs.SelectedIndex = 2;
					// Before any job runs, the list holds a single placeholder row.
					Assert.Equal(new[] { "No output statistics available" }, StatisticRows(form));
					tabs.SelectedIndex = 0;
					MakeEncodableJob(wav, target);
				});
				StartWithButton(form);

				ProgramHarness.Run(() =>
				{
					Assert.True(Producer.IsRunning);
					tabs.SelectedIndex = 2;
					List<string> rows = StatisticRows(form);
					// Rows show a tree by leading spaces: the output at no indent, its encodings
					// at two spaces and their codec rows at four.
					Assert.Equal("Output 1 (mp3)", rows[0]);
					Assert.Contains("  Encoding1", rows);
					Assert.Contains("    Audio codec", rows);
				});
			}
			finally
			{
				ProgramHarness.Run(() => tabs.SelectedIndex = 0);
				Finish(saved);
				Delete(wav, target);
			}
		}

		[Fact]
		public void StartIsEnabledOnlyForAReadyInputAndReadyOutputsThatValidationAllows()
		{
			// No flags are raised here; the Start rule is checked directly through
			// CheckEncodingControlsState, with no push or run.
			MainForm form = ProgramHarness.Start();
			ToolStripButton start = ProgramHarness.Field<ToolStripButton>(form, "toolbarStartJob");
			ToolStripMenuItem menuStart = ProgramHarness.Field<ToolStripMenuItem>(form, "menuStartJob");
			string wav = MediaFiles.Wav(1, 1, 16);
			string target = ProgramHarness.TempName(".mp3");
			// Re-evaluates the Start rule, checks that the toolbar button and the menu item agree,
			// and returns the toolbar's state.
			Func<bool> startEnabled = () =>
			{
				ProgramHarness.Call(form, "CheckEncodingControlsState");
				Assert.Equal(start.Enabled, menuStart.Enabled);
				return start.Enabled;
			};
			try
			{
				ProgramHarness.Run(() =>
				{
					JobFile.Top job = JobFile.Top.Contents;
					JobFile.FileInput file = job.InputSection.FileInput;
					// A fresh job has no output, so Start is off.
					Assert.False(startEnabled());

					// an output with an audience and a destination, but no input file
					JobFile.Output output = MakeEncodableJob("", target);
					Assert.False(startEnabled());
					file.Filename = wav;
					Assert.True(startEnabled());

					// each output needs an audience and a destination
					output.Audiences.Clear();
					Assert.False(startEnabled());
					output.Audiences.Add(output.CreateNewAudience(""));
					// An empty destination file name counts as no destination.
					output.FileDestination.FileName = "";
					Assert.False(startEnabled());
					output.FileDestination.FileName = target;

					// a capture input needs a device
					file.Enabled = false;
					job.InputSection.CaptureInput.Enabled = true;
					Assert.False(startEnabled());
					// VideoDeviceIndex 0 is the first device, which is enough to turn Start back
					// on.
					job.InputSection.CaptureInput.VideoDeviceIndex = 0;
					Assert.True(startEnabled());

					// The validation flag turns Start off even for a ready job; its old value is
					// put back in finally so later tests are not blocked.
					bool disallowed = Validation.ValidationDisallowsEncoder;
					Validation.ValidationDisallowsEncoder = true;
					try
					{
						Assert.False(startEnabled());
					}
					finally
					{
						Validation.ValidationDisallowsEncoder = disallowed;
					}
				});
			}
			finally
			{
				// Only the wav is deleted, because nothing is encoded to the target name.
				Delete(wav);
			}
		}
	}
}
