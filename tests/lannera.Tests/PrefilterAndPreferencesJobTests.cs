/*
 * xUnit tests that drive the program's main form and Preferences dialog through ProgramHarness,
 * which reads private fields, calls private methods and runs each step through Run. Each test sets
 * a panel's controls and then checks two places: the job model under JobFile.Top and the
 * AxHelixProducer engine's settings. The video tests first build a temporary AVI and set
 * SKU.EnableInputFile. They then wait until the crop prefilter reports the source width, and in
 * finally they clear the flag and delete the file. The preferences tests point
 * Program.PreferencesFile at a temporary XML file, and afterwards they restore the saved path and
 * reload it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using AxHelixProducerLib;
using HelixProducerLib;
using Xunit;

namespace lannera.Tests
{
	public class PrefilterAndPreferencesJobTests
	{
		/// <summary>
		/// Read on every access from the static field "Producer" of EncoderControl, so each assert
		/// sees whichever engine object that field holds at that moment.
		/// </summary>
		private static AxHelixProducer Engine
		{
			get { return ProgramHarness.Field<AxHelixProducer>(typeof(EncoderControl), "Producer"); }
		}

		private static T Panel<T>(MainForm form, string name)
		{
			return ProgramHarness.Field<T>(form, name);
		}

		private static void Enable(PanelInputBase panel)
		{
			// The prefilter is switched on through its own checkbox. If that box is disabled, the
			// test fails here rather than at a later, less telling assert.
			CheckBox box = ProgramHarness.Field<CheckBox>(panel, "checkboxPrefilterEnabled");
			Assert.True(box.Enabled);
			box.Checked = true;
		}

		/// <summary>
		/// Applies the AVI as the job's input file, as typing it does (J17), and waits until the
		/// engine's measured frame size reaches the crop prefilter (OnInputChanged). A job with a
		/// file input reaches the engine only with the licence's EnableInputFile, which the caller
		/// restores.
		/// </summary>
		private static MainForm StartWithVideo(string avi, int width)
		{
			MainForm form = ProgramHarness.Start();
			ProgramHarness.Run(() =>
			{
				// The flag is set inside the same Run as the filename. Without it, the job's file
				// input would not reach the engine and the wait below would time out.
				SKU.EnableInputFile = true;
				ProgramHarness.Field<ComboBox>(form, "comboInputFile").Text = avi;
				ProgramHarness.Call(form, "ApplyInputFilename");
			});
			// The poll runs outside Run and its result is asserted, so a frame size that never
			// arrives fails the test instead of letting it go on with an unmeasured source.
			Assert.True(ProgramHarness.WaitFor(() => JobFile.Top.Contents.InputSection.InputCroppingPrefilter.SourceWidth == width));
			return form;
		}

		[Fact]
		public void J23_VideoPrefilterPanelsEditTheJobAndTheEngine()
		{
			// The first two arguments give the 320x240 frame that the width wait and the crop
			// limits below rely on.
			string avi = MediaFiles.Avi(320, 240, 25, 25);
			try
			{
				MainForm form = StartWithVideo(avi, 320);
				ProgramHarness.Run(() =>
				{
					JobFile.InputSection input = JobFile.Top.Contents.InputSection;

					PanelInputCroppingPrefilter crop = Panel<PanelInputCroppingPrefilter>(form, "PanelInputCropping");
					Enable(crop);
					ProgramHarness.Field<NumericUpDown>(crop, "numericLeft").Value = 16;
					Assert.True(input.InputCroppingPrefilter.Enabled);
					Assert.Equal(16, input.InputCroppingPrefilter.Left);
					// The engine stores on/off as an int, so 1 stands for enabled in every engine
					// check of this test.
					Assert.Equal(1, Engine.PrefilterVideoCropSettings.Enabled);
					Assert.Equal(16, Engine.PrefilterVideoCropSettings.CropLeft);
					Assert.Equal(32, Engine.PrefilterVideoCropSettings.CropRight);

					PanelInputDeinterlacePrefilter deinterlace = Panel<PanelInputDeinterlacePrefilter>(form, "PanelInputVideoDeinterlace");
					Enable(deinterlace);
					ProgramHarness.Field<RadioButton>(deinterlace, "radioManual").Checked = true;
					ProgramHarness.Field<CheckBox>(deinterlace, "checkboxInverseTelecine").Checked = true;
					Assert.True(input.DeinterlacePrefilter.Enabled && input.DeinterlacePrefilter.Manual);
					Assert.True(input.DeinterlacePrefilter.InverseTelecine);
					Assert.False(input.DeinterlacePrefilter.Deinterlace);
					PrefilterVideoDeinterlaceSettings d = Engine.PrefilterVideoDeinterlaceSettings;
					// The order is Enabled, Manual, Deinterlace, InverseTelecine. In manual mode
					// with only inverse telecine checked, Deinterlace stays 0.
					Assert.Equal(new[] { 1, 1, 0, 1 }, new[] { d.Enabled, d.Manual, d.Deinterlace, d.InverseTelecine });

					PanelInputVideoNoiseReduction noise = Panel<PanelInputVideoNoiseReduction>(form, "PanelInputVideoNoiseReduction");
					Enable(noise);
					// Index 1 shows up as the text "High" in the job and as the number 1 in the
					// engine.
					ProgramHarness.Field<ComboBox>(noise, "comboboxLevel").SelectedIndex = 1;
					Assert.True(input.VideoNoiseReductionPrefilter.Enabled);
					Assert.Equal("High", input.VideoNoiseReductionPrefilter.Level);
					Assert.Equal(1, Engine.PrefilterVideoNoiseReductionSettings.Enabled);
					Assert.Equal(1, Engine.PrefilterVideoNoiseReductionSettings.Level);

					PanelInputVideoResizePrefilter resize = Panel<PanelInputVideoResizePrefilter>(form, "PanelInputVideoResize");
					Enable(resize);
					// The aspect ratio lock is turned off first, so that width and height can be
					// set on their own to 160x120.
					ProgramHarness.Field<CheckBox>(resize, "checkboxAspectRatio").Checked = false;
					ProgramHarness.Field<NumericUpDown>(resize, "numericWidth").Value = 160;
					ProgramHarness.Field<NumericUpDown>(resize, "numericHeight").Value = 120;
					Assert.True(input.VideoResizePrefilter.Enabled);
					Assert.Equal(160, input.VideoResizePrefilter.Width);
					Assert.Equal(120, input.VideoResizePrefilter.Height);
					Assert.Equal(1, Engine.PrefilterVideoResizeSettings.Enabled);
					Assert.Equal(160, Engine.PrefilterVideoResizeSettings.ResizeWidth);
					Assert.Equal(120, Engine.PrefilterVideoResizeSettings.ResizeHeight);
					// with the 4:3 ratio kept, a tall frame stops the width at its maximum
					ProgramHarness.Field<CheckBox>(resize, "checkboxAspectRatio").Checked = true;
					// With the ratio locked, height 2000 would call for a width of 2000 × 4/3 ≈
					// 2667. That is above 2048, so the width stops at 2048.
					ProgramHarness.Field<NumericUpDown>(resize, "numericHeight").Value = 2000;
					Assert.Equal(2048, input.VideoResizePrefilter.Width);

					// black level: the job only; the engine learns of it with the next job push
					Assert.DoesNotContain("VideoBlackLevelPrefilter", Engine.JobXMLString);
					Enable(Panel<PanelInputBlackLevelPrefilter>(form, "PanelInputBlackLevel"));
					Assert.True(input.BlackLevelPrefilter.Enabled);
					Assert.Equal(0, Engine.PrefilterVideoBlackLevelSettings.Enabled);
					// Resetting the producer pushes the job again, and only then does the black
					// level node appear in the engine's job XML.
					EncoderControl.ResetProducerToStopped();
					Assert.Contains("VideoBlackLevelPrefilter", Engine.JobXMLString);
				});
			}
			finally
			{
				// Runs even when an assert has failed, so later tests start with the flag cleared
				// and no leftover AVI.
				ProgramHarness.Run(() => SKU.EnableInputFile = false);
				File.Delete(avi);
			}
		}

		[Fact]
		public void J24_AudioDelayAndGainPanelsEditTheJob()
		{
			// No input file is needed here. The audio panels are checked only against the job, not
			// the engine.
			MainForm form = ProgramHarness.Start();
			ProgramHarness.Run(() =>
			{
				JobFile.InputSection input = JobFile.Top.Contents.InputSection;

				PanelInputAudioDelayPrefilter delay = Panel<PanelInputAudioDelayPrefilter>(form, "PanelInputAudioDelay");
				Enable(delay);
				// Index 1 of the sync choice makes the value count as an advance. The 1.5 goes to
				// Advance and Delay stays 0.
				ProgramHarness.Field<ComboBox>(delay, "comboboxHowToSync").SelectedIndex = 1;
				ProgramHarness.Field<NumericUpDown>(delay, "numericDelay").Value = 1.5m;
				Assert.True(input.AudioDelayCompPrefilter.Enabled);
				Assert.Equal(0d, input.AudioDelayCompPrefilter.Delay);
				Assert.Equal(1.5d, input.AudioDelayCompPrefilter.Advance);

				PanelInputAudioGainPrefilter gain = Panel<PanelInputAudioGainPrefilter>(form, "PanelInputAudioGain");
				Enable(gain);
				// the slider counts half-dB steps
				ProgramHarness.Field<TrackBar>(gain, "trackBarGain").Value = 7;
				Assert.True(input.AudioGainPrefilter.Enabled);
				Assert.Equal(3.5d, input.AudioGainPrefilter.Gain);
				Assert.Equal(3.5m, ProgramHarness.Field<NumericUpDown>(gain, "numericGain").Value);
				ProgramHarness.Field<CheckBox>(gain, "checkboxMute").Checked = true;
				Assert.True(input.AudioGainPrefilter.Muted);
				// Muting disables the gain field, while the gain value stays in the job.
				Assert.False(ProgramHarness.Field<NumericUpDown>(gain, "numericGain").Enabled);
			});
		}

		[Fact]
		public void CropMarginsStayWithinTheSourceFrameAndLeaveAtLeast32Pixels()
		{
			string avi = MediaFiles.Avi(320, 240, 25, 25);
			try
			{
				MainForm form = StartWithVideo(avi, 320);
				ProgramHarness.Run(() =>
				{
					JobFile.InputCroppingPrefilter job = JobFile.Top.Contents.InputSection.InputCroppingPrefilter;
					PanelInputCroppingPrefilter crop = Panel<PanelInputCroppingPrefilter>(form, "PanelInputCropping");
					Enable(crop);
					NumericUpDown left = ProgramHarness.Field<NumericUpDown>(crop, "numericLeft");
					NumericUpDown right = ProgramHarness.Field<NumericUpDown>(crop, "numericRight");
					NumericUpDown bottom = ProgramHarness.Field<NumericUpDown>(crop, "numericBottom");

					// 320 - 100 - 188 leaves exactly 32: accepted
					left.Value = 100;
					right.Value = 188;
					Assert.Equal(188, job.Right);
					// An accepted margin reaches the engine at once, with no job push.
					Assert.Equal(188, Engine.PrefilterVideoCropSettings.CropRight);

					// one more pixel leaves 31: the field returns to the last accepted value
					right.Value = 189;
					Assert.Equal(188, right.Value);
					Assert.Equal(188, job.Right);

					// the height axis is measured against the frame height: 240 - 32 - 200 leaves 8
					bottom.Value = 200;
					Assert.Equal(32, bottom.Value);
					Assert.Equal(32, job.Bottom);
					Assert.Equal(32, Engine.PrefilterVideoCropSettings.CropBottom);
				});
			}
			finally
			{
				ProgramHarness.Run(() => SKU.EnableInputFile = false);
				File.Delete(avi);
			}
		}
			/// <summary>
			/// The name is made unique with a 32-digit hex Guid, so tests can't share a file. The
			/// file itself is not created, and a test that never writes it reads it as absent.
			/// </summary>
			private static string TempXml()
		{
			return Path.Combine(Path.GetTempPath(), "t-prefs-" + Guid.NewGuid().ToString("N") + ".xml");
		}

		/// <summary>
		/// Loads the given preferences file as the dialog and the program's start do; afterwards
		/// the program's own preferences file is loaded again (defaults when it is absent).
		/// </summary>
		private static void WithPreferencesFile(string file, Action step)
		{
			// The program's own path is saved before the swap, so that finally can put it back and
			// reload it whatever the step did.
			string saved = Program.PreferencesFile;
			try
			{
				ProgramHarness.Run(() =>
				{
					Program.PreferencesFile = file;
					step();
				});
			}
			finally
			{
				ProgramHarness.Run(() =>
				{
					Program.PreferencesFile = saved;
					// Reloading here hands the restored preferences back to the engine, which the
					// tests below have changed.
					PreferencesFile.DeserializeFromFileInteractive();
				});
				// Deleting a file that was never written does not throw, so a step that only reads
				// defaults is fine.
				File.Delete(file);
			}
		}

		[Fact]
		public void J6_PreferencesDialogReloadsTheFileAndOkWritesItAndTheEngine()
		{
			ProgramHarness.Start();
			string file = TempXml();
			// Only used as text for the dialog and for comparison; the folder is not created.
			string tmp = Path.Combine(Path.GetTempPath(), "lannera-work");
			File.WriteAllText(file, "<preferences version=\"1.0\"><fileLogging filename=\"before.log\" rollType=\"size\" "
				+ "rollSize=\"500\" category=\"error\" functionalArea=\"all\" rollTimeIntervalType=\"Daily\"/></preferences>");
			WithPreferencesFile(file, () =>
			{
				// Constructing the dialog reloads the preferences file and passes it to the
				// engine, which the first asserts check.
				using (Preferences dialog = new Preferences())
				{
					// opening reloads the file and hands it to the engine
					ComboBox logFile = ProgramHarness.Field<ComboBox>(dialog, "comboLogFile");
					Assert.Equal("before.log", logFile.Text);
					Assert.EndsWith("before.log", Engine.HelixProducerPreferenceProperties.LogFile.LogFilename);
					// empty licence: no output type may be created, AV signal detection is allowed
					Assert.Equal(0, ProgramHarness.Field<TabControl>(dialog, "TabControlOutputTypes").TabPages.Count);
					Assert.Contains(ProgramHarness.Field<TabPage>(dialog, "tabPageAVSignalDetection"),
						ProgramHarness.Field<TabControl>(dialog, "tabControlPrefs").TabPages.Cast<TabPage>());

					ProgramHarness.Field<RadioButton>(dialog, "radioTmpOther").Checked = true;
					ProgramHarness.Field<ComboBox>(dialog, "comboTmp").Text = tmp;
					logFile.Text = "after.log";
					ProgramHarness.Field<RadioButton>(dialog, "radioTimeBasedRoll").Checked = true;
					// The OK handler is called directly with a null sender. It writes the file and
					// the engine and sets DialogResult.
					ProgramHarness.Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
					Assert.Equal(DialogResult.OK, dialog.DialogResult);
				}

				XmlDocument written = new XmlDocument();
				written.Load(file);
				XmlElement logging = (XmlElement)written.SelectSingleNode("/preferences/fileLogging");
				Assert.Equal("after.log", logging.GetAttribute("filename"));
				Assert.Equal("time", logging.GetAttribute("rollType"));
				// rollSize was never edited in the dialog, so the 500 from the original file
				// survives the rewrite.
				Assert.Equal("500", logging.GetAttribute("rollSize"));
				Assert.Equal(tmp, ((XmlElement)written.SelectSingleNode("/preferences/paths")).GetAttribute("tempDir"));

				HelixProducerPreferenceProperties engine = Engine.HelixProducerPreferenceProperties;
				Assert.EndsWith("after.log", engine.LogFile.LogFilename);
				Assert.Equal("time", engine.LogFile.RollType);
				Assert.Equal(tmp, engine.FileLocations.TempDirectory);
			});
		}

		[Fact]
		public void PreferencesFileDefaultsTempPlaceholderAndRollTypeReachTheEngine()
		{
			ProgramHarness.Start();
			string file = TempXml();
			WithPreferencesFile(file, () =>
			{
				// no file: defaults, %TEMP% replaced by the system's temporary folder
				PreferencesFile.DeserializeFromFileInteractive();
				Assert.Equal("%TEMP%", PreferencesFile.Preferences.DefaultTemporaryDirectory);
				Assert.Equal(PreferencesFile.BuiltinAudienceTemplateDirectory, PreferencesFile.Preferences.DefaultAudienceTemplateDirectory);
				Assert.Equal(Path.GetTempPath(), Engine.HelixProducerPreferenceProperties.FileLocations.TempDirectory);
				Assert.Equal(-1, Engine.HelixProducerPreferenceProperties.SNMP.Disabled);

				// a fileLogging node without rollSize or rollType; empty template paths keep the built-in ones;
				// the placeholder is matched in any case and the path lowercased
				File.WriteAllText(file, "<preferences><paths tempDir=\"%Temp%Enc\" audiences=\"\"/>"
					+ "<fileLogging filename=\"x.log\"/></preferences>");
				PreferencesFile.DeserializeFromFileInteractive();
				Assert.Equal(PreferencesFile.BuiltinAudienceTemplateDirectory, PreferencesFile.Preferences.DefaultAudienceTemplateDirectory);
				Assert.Equal(99999, PreferencesFile.Preferences.FileLogging.SizeLimit);
				Assert.True(PreferencesFile.Preferences.FileLogging.EnableRolling);
				HelixProducerPreferenceProperties engine = Engine.HelixProducerPreferenceProperties;
				Assert.Equal(Path.GetTempPath() + "enc", engine.FileLocations.TempDirectory);
				Assert.Equal("size", engine.LogFile.RollType);
				Assert.Equal(99999, engine.LogFile.RollSize);

				// "time" in any case rolls by time; any other value by size
				File.WriteAllText(file, "<preferences><paths tempDir=\"D:\\Work\"/><fileLogging rollType=\"TIME\"/></preferences>");
				PreferencesFile.DeserializeFromFileInteractive();
				Assert.Equal("time", Engine.HelixProducerPreferenceProperties.LogFile.RollType);
				Assert.Equal("D:\\Work", Engine.HelixProducerPreferenceProperties.FileLocations.TempDirectory);
				// An unknown roll type such as "weekly" falls back to size, both in the
				// preferences and in the engine.
				File.WriteAllText(file, "<preferences><fileLogging rollType=\"weekly\"/></preferences>");
				PreferencesFile.DeserializeFromFileInteractive();
				Assert.Equal(PreferencesFile.LogRollTypeEnum.SIZE, PreferencesFile.Preferences.FileLogging.RollType);
				Assert.Equal("size", Engine.HelixProducerPreferenceProperties.LogFile.RollType);
			});
		}
	}
}
