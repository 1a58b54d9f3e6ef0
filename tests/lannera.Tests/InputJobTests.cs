/*
 * Drives the Input tab of the running program and checks where each action lands: the shared
 * JobFile job, the XML pushed to the engine, and the form's widgets. Tests that use the form call
 * StartLicensed, which raises the file and capture flags, makes a fresh job and opens the Input
 * Settings tab. They end with Finish, which makes an empty job before restoring the flags and
 * deleting the test's media files. ChooseFile applies a file name and polls until the timeline
 * shows the measured clip, so later assertions see the engine's measurement. The last test checks
 * the Utils duration and file-name conversions without the form.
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
	/// The Input tab with the stand-in engine: file or device input, the media file, trimming and
	/// the timeline, capture devices and duration, the source properties panel, and the duration
	/// and file-name rules they rest on.
	/// </summary>
	public class InputJobTests
	{
		private static AxHelixProducer Producer
		{
			get { return ProgramHarness.Field<AxHelixProducer>(typeof(EncoderControl), "Producer"); }
		}

		/// <summary>
		/// These are read from JobFile.Top.Contents on every access, so they follow the job that
		/// each Start makes.
		/// </summary>
		private static JobFile.FileInput FileInput
		{
			get { return JobFile.Top.Contents.InputSection.FileInput; }
		}

		private static JobFile.CaptureInput CaptureInput
		{
			get { return JobFile.Top.Contents.InputSection.CaptureInput; }
		}

		private static T Widget<T>(MainForm form, string name)
		{
			return ProgramHarness.Field<T>(form, name);
		}

		private static bool[] Grant()
		{
			// Only the two input flags are raised, saved as file then capture for Restore's
			// indexes 0 and 1; no output type is needed, so the codec table is not reloaded.
			bool[] saved = { SKU.EnableInputFile, SKU.EnableInputCapture };
			SKU.EnableInputFile = true;
			SKU.EnableInputCapture = true;
			return saved;
		}

		private static void Restore(bool[] saved)
		{
			SKU.EnableInputFile = saved[0];
			SKU.EnableInputCapture = saved[1];
		}

		// A new job under the granted flags, whose push resets the engine (under the empty
		// licence a new job's file input fails the check before the push).
		private static MainForm StartLicensed(out bool[] saved)
		{
			ProgramHarness.Start();
			bool[] granted = ProgramHarness.Run(() => Grant());
			saved = granted;
			try
			{
				MainForm form = ProgramHarness.Start();
				// View > Input Settings Tab, where these jobs are done
				ProgramHarness.Run(() => ProgramHarness.Call(form, "inputSettingsTabToolStripMenuItem_Click", null, EventArgs.Empty));
				return form;
			}
			catch
			{
				ProgramHarness.Run(() => Restore(granted));
				throw;
			}
		}

		// Leaves the engine with an empty job, then the flags as they were.
		private static void Finish(bool[] saved, params string[] files)
		{
			// Start runs first so the empty job is pushed while the flags are still raised;
			// Restore and the deletions sit in finally so they happen even if that Start throws.
			try
			{
				ProgramHarness.Start();
			}
			finally
			{
				ProgramHarness.Run(() => Restore(saved));
				foreach (string file in files)
					File.Delete(file);
			}
		}

		// What the user does when typing or browsing a media file; returns once the engine has
		// measured it and the program has taken its source properties.
		private static void ChooseFile(MainForm form, string file, double seconds)
		{
			ProgramHarness.Run(() =>
			{
				Widget<ComboBox>(form, "comboInputFile").Text = file;
				ProgramHarness.Call(form, "ApplyInputFilename");
			});
			TimelineControl timeline = Widget<TimelineControl>(form, "timelineMain");
			// The measurement arrives later, so this polls until the timeline shows the file's
			// name and the expected length in seconds, for example 2 for MediaFiles.Wav(2, 2, 16).
			Assert.True(ProgramHarness.WaitFor(() => timeline.ClipTitle == Path.GetFileName(file) && timeline.ClipDuration == seconds), "the source was not measured");
		}

		private static List<string> Tree(MainForm form, string name)
		{
			SourcePropertiesControl panel = Widget<SourcePropertiesControl>(form, "sourceProperties");
			TreeNode root = ProgramHarness.Field<TreeView>(panel, name).Nodes[0];
			// Returns the root's text followed by the text of its direct children only; deeper
			// nodes are left out.
			return new[] { root.Text }.Concat(root.Nodes.Cast<TreeNode>().Select(node => node.Text)).ToList();
		}

		[Fact]
		public void J16_FileOrDeviceRadioEnablesThatInputInTheJob()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string wav = MediaFiles.Wav(1, 1, 16);
			RadioButton file = Widget<RadioButton>(form, "inputRadioButtonFile");
			RadioButton device = Widget<RadioButton>(form, "inputRadioButtonDevice");
			try
			{
				ChooseFile(form, wav, 1);
				ProgramHarness.Run(() =>
				{
					// Once a file is chosen, both radios are enabled, File is checked and the
					// pushed XML holds a file input.
					Assert.True(file.Enabled && device.Enabled && file.Checked);
					Assert.Contains("AVFileInput", Producer.JobXMLString);

					device.PerformClick();
					Assert.False(FileInput.Enabled);
					Assert.True(CaptureInput.Enabled);
					Assert.True(Widget<Panel>(form, "devicePanel").Visible);
					Assert.False(Widget<Panel>(form, "avPanel").Visible);
					// no device chosen: the engine is left without a job
					Assert.Equal("", Producer.JobXMLString);

					// Going back to File turns it on again and pushes the job with the same file
					// name.
					file.PerformClick();
					Assert.True(FileInput.Enabled);
					Assert.False(CaptureInput.Enabled);
					Assert.True(Widget<Panel>(form, "avPanel").Visible);
					Assert.Contains("Filename=\"" + wav + "\"", Producer.JobXMLString);
				});
			}
			finally
			{
				Finish(saved, wav);
			}
		}

		[Fact]
		public void J17_ChoosingAMediaFileMeasuresItAndFillsTheTimeline()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string wav = MediaFiles.Wav(2, 2, 16);
			TimelineControl timeline = Widget<TimelineControl>(form, "timelineMain");
			try
			{
				ChooseFile(form, wav, 2);
				ProgramHarness.Run(() =>
				{
					Assert.Equal(wav, FileInput.Filename);
					Assert.Contains("Filename=\"" + wav + "\"", Producer.JobXMLString);
					// EndTime is set to the measured length of 2.0 but is not enabled, so no trim
					// applies.
					Assert.Equal(2.0, FileInput.EndTime);
					Assert.False(FileInput.EndTimeEnabled);
					// An audio-only file gives the timeline no frame rate, so MaxFrame stays 0.
					Assert.Equal(0, timeline.MaxFrame);
					Assert.True(timeline.Enabled);
					Assert.Equal("Audio (File)", Tree(form, "treeAudio")[0]);
				});
			}
			finally
			{
				Finish(saved, wav);
			}
		}

		[Fact]
		public void J18_TrimTimesGoToTheJobAndTheTimelineSeeksTheEngine()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string avi = MediaFiles.Avi(160, 120, 20, 10);
			TimelineControl timeline = Widget<TimelineControl>(form, "timelineMain");
			try
			{
				ChooseFile(form, avi, 2);
				ProgramHarness.Run(() =>
				{
					// The clip measures 2 s with 19 as its last frame, so frames map at 10 per
					// second: 0.5 s is frame 5 and 1.5 s is frame 15.
					Assert.Equal(19, timeline.MaxFrame);
					Widget<CheckBox>(form, "checkStartTimeEnabled").Checked = true;
					// The boxes read two digits each for days, hours, minutes and seconds and
					// three for milliseconds, so "00000000500" is 0.5 s and "00000001500" is 1.5
					// s.
					Widget<MaskedTextBox>(form, "maskedStartTime").Text = "00000000500";
					Widget<CheckBox>(form, "checkEndTimeEnabled").Checked = true;
					Widget<MaskedTextBox>(form, "maskedEndTime").Text = "00000001500";

					Assert.True(FileInput.StartTimeEnabled && FileInput.EndTimeEnabled);
					Assert.Equal(0.5, FileInput.StartTime);
					Assert.Equal(1.5, FileInput.EndTime);
					Assert.Equal(5, timeline.StartFrame);
					Assert.Equal(15, timeline.EndFrame);
					// The SDK serialization writes the trims as StartPosition and EndPosition.
					string job = JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.SDK);
					Assert.Contains("StartPosition=\"0.5\"", job);
					Assert.Contains("EndPosition=\"1.5\"", job);

					// leaving the file box with the same name keeps the trim
					ProgramHarness.Call(form, "comboInputFile_Leave", null, EventArgs.Empty);
					Assert.True(FileInput.StartTimeEnabled && FileInput.EndTimeEnabled);

					// clearing the end box's checkbox plays to the end again
					Widget<CheckBox>(form, "checkEndTimeEnabled").Checked = false;
					Assert.False(FileInput.EndTimeEnabled);
					// With the end unchecked, EndTime returns to the full measured 2.0 s, not to
					// the last frame's 1.9 s.
					Assert.Equal(2.0, FileInput.EndTime);

					// the step button to the last frame seeks the preview
					ProgramHarness.Call(timeline, "imageFastForward_Click", null, EventArgs.Empty);
				});
				// The engine's input time is polled; the last frame, 19, sits at 1.9 s.
				Assert.True(ProgramHarness.WaitFor(() => Producer.CurrentInputTime == 1.9));
			}
			finally
			{
				Finish(saved, avi);
			}
		}

		private static void SelectDeviceInput(MainForm form)
		{
			ProgramHarness.Run(() =>
			{
				Widget<RadioButton>(form, "inputRadioButtonDevice").PerformClick();
				Assert.True(CaptureInput.Enabled);
			});
		}

		[Fact]
		public void J19_DeviceListsHoldNoneAndTheEnginesDevicesAndTheJobKeepsTheIndex()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			ComboBox audio = Widget<ComboBox>(form, "inputAudioDevice");
			ComboBox video = Widget<ComboBox>(form, "inputVideoDevice");
			try
			{
				SelectDeviceInput(form);
				ProgramHarness.Run(() =>
				{
					// a job made where audio device 2 existed
					CaptureInput.AudioDeviceIndex = 2;
					// the lists are read again when they get the focus
					ProgramHarness.Call(form, "inputAudioDevice_Enter", null, EventArgs.Empty);
					ProgramHarness.Call(form, "inputVideoDevice_Enter", null, EventArgs.Empty);
					Assert.Equal(new object[] { "None", "Stand-in audio device" }, audio.Items.Cast<object>());
					Assert.Equal(new object[] { "None", "Stand-in video device" }, video.Items.Cast<object>());
					// Index 2 has no entry in a list of "None" plus one device, so the list falls
					// back to "None" at position 0.
					Assert.Equal(0, audio.SelectedIndex);

					// the user picks both devices; the job keeps their indexes and is pushed
					audio.SelectedIndex = 1;
					video.SelectedIndex = 1;
					// List positions are one above job indexes because "None" takes position 0;
					// picking position 1 stores index 0, which the XML carries as device ID 0.
					Assert.Equal(0, CaptureInput.AudioDeviceIndex);
					Assert.Equal(0, CaptureInput.VideoDeviceIndex);
					Assert.Contains("AudioDeviceID=\"0\"", Producer.JobXMLString);
					Assert.Contains("VideoDeviceID=\"0\"", Producer.JobXMLString);
				});
				// the engine's measure of the device reaches the source panel
				Assert.True(ProgramHarness.WaitFor(() => Tree(form, "treeVideo").Contains("Device: Stand-in video device")));
				ProgramHarness.Run(() => Assert.Contains("Framesize: 640 x 480", Tree(form, "treeVideo")));
			}
			finally
			{
				Finish(saved);
			}
		}

		[Fact]
		public void J20_EachSettingsButtonOffersItsDevicesDialogWhichKeepsTheJob()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			ContextMenuStrip menu = Widget<ContextMenuStrip>(form, "contextMenu");
			try
			{
				SelectDeviceInput(form);
				foreach (string kind in new[] { "Audio", "Video" })
				{
					Button browse = Widget<Button>(form, "input" + kind + "DeviceBrowse");
					string job = ProgramHarness.Run(() =>
					{
						// The settings button stays disabled until a real device is chosen.
						Assert.False(browse.Enabled);
						ProgramHarness.Call(form, "input" + kind + "Device_Enter", null, EventArgs.Empty);
						Widget<ComboBox>(form, "input" + kind + "Device").SelectedIndex = 1;
						Assert.True(browse.Enabled);
						// The pushed job is captured here so it can be compared after the settings
						// entry is used.
						return Producer.JobXMLString;
					});
					List<string> dialogs = ProgramHarness.RunClosingDialogs(() =>
					{
						ProgramHarness.Call(form, "input" + kind + "DeviceBrowse_Click", null, EventArgs.Empty);
						// The button opens the context menu with that device's settings entries,
						// here a single one.
						Assert.Equal(new[] { "Stand-in " + kind.ToLower() + " settings" }, menu.Items.Cast<ToolStripItem>().Select(item => item.Text));
						menu.Items[0].PerformClick();
					});
					// Choosing the entry left no dialog for the harness to close; the job pushed
					// to the engine is also unchanged afterward.
					Assert.Empty(dialogs);
					ProgramHarness.Run(() =>
					{
						menu.Close();
						Assert.Equal(job, Producer.JobXMLString);
						Assert.True(browse.Enabled);
					});
				}
			}
			finally
			{
				Finish(saved);
			}
		}

		[Fact]
		public void J21_CaptureDurationComesFromTheDurationBox()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			CheckBox check = Widget<CheckBox>(form, "checkDuration");
			MaskedTextBox box = Widget<MaskedTextBox>(form, "maskedDuration");
			try
			{
				SelectDeviceInput(form);
				ProgramHarness.Run(() =>
				{
					check.Checked = true;
					Assert.True(CaptureInput.DurationEnabled);
					Assert.True(box.Enabled);
					// Eight digits carry days, hours, minutes and seconds without milliseconds: 00
					// d 01 h 01 min 30 s is 3600 + 60 + 30 = 3690 s.
					box.Text = "00010130";
					Assert.Equal(3690.0, CaptureInput.Duration);
					Assert.Contains("Duration=\"3690\"", JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.SDK));

					check.Checked = false;
					Assert.False(CaptureInput.DurationEnabled);
					Assert.False(box.Enabled);
					// With the check cleared, the Duration attribute is left out of the SDK job
					// altogether.
					Assert.DoesNotContain("Duration=", JobFile.Top.Contents.Serialize(JobFile.Top.SerializeFormat.SDK));
				});
			}
			finally
			{
				Finish(saved);
			}
		}

		[Fact]
		public void J22_SourcePanelShowsTheMeasuredAudioOfTheFile()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string wav = MediaFiles.Wav(3, 2, 16);
			try
			{
				ChooseFile(form, wav, 3);
				ProgramHarness.Run(() =>
				{
					// The expected size is a 44-byte header plus 32000 bytes for each of the 3
					// seconds, formatted by the same Utils.FileSizeToPretty.
					Assert.Equal(new[]
					{
						"Audio (File)",
						"Filename: " + Path.GetFileName(wav),
						"File Size: " + Utils.FileSizeToPretty(44 + 3 * 32000),
						"Duration: 00:03",
						"Format: PCM",
						"Channels: 2 (stereo)",
						"Bit Depth: 16",
					}, Tree(form, "treeAudio"));
					// With no video in the file, the video tree holds only its root.
					Assert.Equal(new[] { "Video (No video source)" }, Tree(form, "treeVideo"));
				});
			}
			finally
			{
				Finish(saved, wav);
			}
		}

		private static void Drag(TimelineControl timeline, int start, int current, int end)
		{
			// Sets both trim ends and the current frame, then raises the change event once, so the
			// form reads all three values together.
			timeline.EndFrame = end;
			timeline.StartFrame = start;
			timeline.CurrentFrame = current;
			timeline.OnTimelineChangedEvent();
		}

		[Fact]
		public void TimelineFramesBecomeTrimSecondsOnlyWithAFrameRate()
		{
			bool[] saved;
			MainForm form = StartLicensed(out saved);
			string avi = MediaFiles.Avi(160, 120, 20, 10);
			string wav = MediaFiles.Wav(3, 1, 8);
			TimelineControl timeline = Widget<TimelineControl>(form, "timelineMain");
			try
			{
				ChooseFile(form, avi, 2);
				ProgramHarness.Run(() =>
				{
					// frames over 10 fps; a moved start above 0 and an end before the last frame are trims
					Drag(timeline, 5, 7, 12);
					// At 10 frames per second, frame 5 is 0.5 s and frame 12 is 1.2 s; both differ
					// from the clip's ends, so both trims are enabled and the boxes show them.
					Assert.Equal(0.5, FileInput.StartTime);
					Assert.Equal(1.2, FileInput.EndTime);
					Assert.True(FileInput.StartTimeEnabled && FileInput.EndTimeEnabled);
					Assert.True(Widget<CheckBox>(form, "checkStartTimeEnabled").Checked);
					Assert.Equal("00000000500", Widget<MaskedTextBox>(form, "maskedStartTime").Text);
					Assert.Equal("00000001200", Widget<MaskedTextBox>(form, "maskedEndTime").Text);

					// back at frame 0 and at the last frame there is no trim
					Drag(timeline, 0, 7, 19);
					Assert.Equal(0.0, FileInput.StartTime);
					// End frame 19 still converts to 1.9 s, but since it is the last frame the end
					// trim stays off.
					Assert.Equal(1.9, FileInput.EndTime);
					Assert.False(FileInput.StartTimeEnabled || FileInput.EndTimeEnabled);
					Assert.False(Widget<CheckBox>(form, "checkEndTimeEnabled").Checked);
				});
				// The current frame, 7, seeks the engine to 0.7 s.
				Assert.True(ProgramHarness.WaitFor(() => Producer.CurrentInputTime == 0.7));

				// audio only: no frame rate, so a drag changes nothing
				ChooseFile(form, wav, 3);
				ProgramHarness.Run(() =>
				{
					// The handler is called directly with the same frames as the first drag; with
					// no frame rate, the job keeps no trim and its full 3.0 s end.
					ProgramHarness.Call(form, "timelineMain_TimelineChangedEvent", new TimelineControl.TimelineChangedEventArgs(5, 7, 12));
					Assert.Equal(0.0, FileInput.StartTime);
					Assert.Equal(3.0, FileInput.EndTime);
					Assert.False(FileInput.StartTimeEnabled || FileInput.EndTimeEnabled);
				});
			}
			finally
			{
				Finish(saved, avi, wav);
			}
		}

		[Fact]
		public void DurationsRoundTripThroughTheMaskedBoxesAndFileNamesLoseInvalidCharacters()
		{
			// days, hours, minutes, seconds and milliseconds, rounded to the millisecond
			Assert.Equal("00000000000", Utils.DoubleToMaskedDuration(0, false));
			// 90.5 s is 1 min 30.5 s, which gives "00000130500".
			Assert.Equal("00000130500", Utils.DoubleToMaskedDuration(90.5, false));
			// 93784.567 s is 1 day, 2 h, 3 min and 4.567 s: 86400 + 7200 + 180 + 4.567.
			Assert.Equal("01020304567", Utils.DoubleToMaskedDuration(93784.567, false));
			// With true, the same value comes out in the labelled form.
			Assert.Equal("01d 02h 03m 04.567s", Utils.DoubleToMaskedDuration(93784.567, true));
			// 1.0006 s rounds to 1.001 s, which carries into the milliseconds.
			Assert.Equal("00000001001", Utils.DoubleToMaskedDuration(1.0006, false));
			Assert.Equal(93784.567, Utils.MaskedDurationToDouble("01020304567"), 6);
			Assert.Equal(90.5, Utils.MaskedDurationToDouble(Utils.DoubleToMaskedDuration(90.5, false)));
			// a box without milliseconds gives eight digits; unfilled positions are spaces
			Assert.Equal(3690.0, Utils.MaskedDurationToDouble("00010130"));
			// Missing trailing fields count as zero, so "0001" is 1 hour, or 3600 s.
			Assert.Equal(3600.0, Utils.MaskedDurationToDouble("0001"));
			// Spaces read as blank digits: " 1" minutes and " 1" seconds make 61 s.
			Assert.Equal(61.0, Utils.MaskedDurationToDouble("0000 1 1"));

			// Spaces, parentheses and dots are kept.
			Assert.Equal("Audience 1 (mp3).rpad", Utils._TextToValidFilename("Audience 1 (mp3).rpad"));
			// Each backslash, slash, colon, asterisk, question mark, double quote, angle bracket,
			// bar and tab is dropped, leaving only the letters.
			Assert.Equal("abcdefghijk", Utils._TextToValidFilename("a\\b/c:d*e?f\"g<h>i|j\tk"));
		}
	}
}
