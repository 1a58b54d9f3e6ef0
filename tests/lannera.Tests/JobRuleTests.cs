/*
 * Tests for saving and loading job files and for how the running program treats job text. Each
 * test calls ProgramHarness.Start first and does its job work inside ProgramHarness.Run. Most
 * tests build a job or template, write it as text, read it back and compare fields or the exact
 * text. Other tests drive the main form's New and Open and a proxied engine, and check the dialogs
 * and advisor notices that result. Anything a test changes process-wide (SKU flags, the engine
 * field, temp files) is put back in a finally block, so later tests start from the same state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using HelixProducerLib;
using JobFile;
using Xunit;

namespace lannera.Tests
{
	/// <summary>
	/// Every test that builds outputs or audiences first assigns the job to
	/// Top.JobFileInstanceBeingLoaded, and each keeps that order.
	/// </summary>
	public class JobRuleTests
	{
		/// <summary>
		/// Namespace prefix of a job document; tests append a version, and the version test shows
		/// only this prefix with major version 3 is accepted.
		/// </summary>
		private const string JobNamespace = "http://ns.producer.example/tools/job.";

		/// <summary>
		/// Covers input timing, three prefilters, two outputs, clip info and three destination
		/// kinds. After reloading, it requires that saving again gives exactly the same text.
		/// </summary>
		[Fact]
		public void AFullJobSavedByTopLoadsBackTheSame()
		{
			ProgramHarness.Start();
			// License returns the step that puts the SKU flags back; the finally block runs it
			// even when an assertion fails.
			Action restore = ProgramHarness.Run(() => License("EnableInputFile", "EnableRM", "EnableRA", "EnableRV", "EnableMP4", "EnableAAC", "EnableH264"));
			try
			{
				ProgramHarness.Run(() =>
				{
					Top job = new Top();
					Top.JobFileInstanceBeingLoaded = job;
					job.EnableTwoPass = true;
					FileInput input = job.InputSection.FileInput;
					input.Filename = "/media/clip.avi";
					input.StartTimeEnabled = true;
					input.StartTime = 1.5;
					input.EndTimeEnabled = true;
					input.EndTime = 9;
					job.InputSection.AudioGainPrefilter.Enabled = true;
					job.InputSection.AudioGainPrefilter.Gain = 6;
					job.InputSection.VideoResizePrefilter.Enabled = true;
					job.InputSection.VideoResizePrefilter.Width = 320;
					job.InputSection.VideoResizePrefilter.Height = 240;
					job.InputSection.DeinterlacePrefilter.Enabled = true;
					job.InputSection.DeinterlacePrefilter.Manual = true;
					job.InputSection.DeinterlacePrefilter.InverseTelecine = true;

					// The output name is passed empty; the loaded names are "Output 1" and "Output
					// 2", so unnamed outputs are numbered by their position.
					Output rm = job.OutputSection.AddNewOutput(Output.OutputTypeEnum.RA_RV, "");
					Audience high = new Audience(Output.OutputTypeEnum.RA_RV);
					high.Name = "High";
					Audience low = new Audience(Output.OutputTypeEnum.RA_RV);
					low.Name = "Low";
					low.AudioStream.Bitrate = 64000;
					rm.Audiences.Add(high);
					rm.Audiences.Add(low);
					rm.FileDestination.FileName = "clip.rm";
					HelixPushDestination server = new HelixPushDestination();
					server.Name = "Studio";
					server.Address = "live.example.net";
					server.Streamname = "show";
					server.Password = "secret";
					rm.Destinations.Add(server);
					rm.ClipInfo.SetEntry("Title", "Evening news", "eng");

					Output mp4 = job.OutputSection.AddNewOutput(Output.OutputTypeEnum.MP4, "");
					mp4.Audiences.Add(new Audience(Output.OutputTypeEnum.MP4));
					mp4.FileDestination.FileName = "clip.mp4";
					mp4.ClipInfo.SetEntry("Author", "Newsroom", "eng");
					HelixRTPPushDestination relay = new HelixRTPPushDestination();
					relay.Name = "Relay";
					relay.Transport = Destination.TransportEnum.TCP;
					mp4.Destinations.Add(relay);
					HelixRTPMulticastDestination group = new HelixRTPMulticastDestination();
					group.Name = "Group";
					group.Transport = Destination.TransportEnum.TCP;
					mp4.Destinations.Add(group);

					string saved = job.Serialize(Top.SerializeFormat.FILE);
					Top loaded = Top.CreateFromString(saved);

					Assert.NotNull(loaded);
					Assert.True(loaded.EnableTwoPass);
					Assert.Equal("/media/clip.avi", loaded.InputSection.FileInput.Filename);
					Assert.Equal(1.5, loaded.InputSection.FileInput.StartTime);
					Assert.Equal(9, loaded.InputSection.FileInput.EndTime);
					Assert.True(loaded.InputSection.AudioGainPrefilter.Enabled);
					Assert.Equal(6, loaded.InputSection.AudioGainPrefilter.Gain);
					Assert.Equal(320, loaded.InputSection.VideoResizePrefilter.Width);
					Assert.True(loaded.InputSection.DeinterlacePrefilter.Enabled);
					Assert.Equal(new[] { "Output 1", "Output 2" }, loaded.OutputSection.Outputs.Select(o => o.Name));
					Output rmLoaded = loaded.OutputSection.Outputs[0];
					Assert.Equal(Output.OutputTypeEnum.RA_RV, rmLoaded.OutputType);
					Assert.Equal(new[] { "High", "Low" }, rmLoaded.Audiences.Select(a => a.Name));
					Assert.Equal(64000, rmLoaded.Audiences[1].AudioStream.Bitrate);
					Assert.Equal("clip.rm", rmLoaded.FileDestination.FileName);
					// Assert.Single also requires that the RealAudio output holds exactly one
					// destination, so no extra destination was added on load.
					HelixPushDestination serverLoaded = Assert.IsType<HelixPushDestination>(Assert.Single(rmLoaded.Destinations));
					Assert.Equal("live.example.net", serverLoaded.Address);
					Assert.Equal("secret", serverLoaded.Password);
					Assert.Equal("Evening news", rmLoaded.ClipInfo.GetEntry("Title"));
					Assert.Equal(Output.OutputTypeEnum.MP4, loaded.OutputSection.Outputs[1].OutputType);
					Assert.Equal("Newsroom", loaded.OutputSection.Outputs[1].ClipInfo.GetEntry("Author"));
					Assert.Equal(Destination.TransportEnum.TCP, Assert.IsType<HelixRTPPushDestination>(loaded.OutputSection.Outputs[1].Destinations[0]).Transport);
					Assert.Equal(Destination.TransportEnum.TCP, Assert.IsType<HelixRTPMulticastDestination>(loaded.OutputSection.Outputs[1].Destinations[1]).Transport);
					// Equal text proves the fields round-trip and the output order is stable; any
					// field dropped or reordered on load would change the second save.
					Assert.Equal(saved, loaded.Serialize(Top.SerializeFormat.FILE));
					// An empty Level attribute must still load, not only the value the saver
					// writes.
					Assert.NotNull(Top.CreateFromString(saved.Replace("Level=\"NA\"", "Level=\"\"")));
				});
			}
			finally
			{
				ProgramHarness.Run(restore);
			}
		}

		/// <summary>
		/// Templates are written to a unique temp folder, which is deleted in the finally block.
		/// </summary>
		[Fact]
		public void AudienceAndServerTemplatesAreWrittenAndReadBack()
		{
			ProgramHarness.Start();
			// The "N" format gives 32 hex digits without hyphens, so concurrent runs get separate
			// folders.
			string folder = Path.Combine(Path.GetTempPath(), "lannera-" + Guid.NewGuid().ToString("N"));
			Action restore = ProgramHarness.Run(() => License("EnableRM", "EnableRA", "EnableRV"));
			try
			{
				Directory.CreateDirectory(folder);
				ProgramHarness.Run(() =>
				{
					string errors;
					Top.JobFileInstanceBeingLoaded = new Top();
					Audience audience = new Audience(Output.OutputTypeEnum.RA_RV);
					audience.Name = "Talk";
					audience.AudioStream.Bitrate = 44000;
					string audienceFile = Path.Combine(folder, "Talk.rpad");
					// The errors text is passed as the assertion message, so a failed save shows
					// the serializer's reason.
					Assert.True(audience.SerializeAudienceTemplate(audienceFile, out errors), errors);

					Audience read = Audience.DeserializeAudienceTemplate(audienceFile, out errors);
					Assert.NotNull(read);
					Assert.Equal("", errors);
					Assert.Equal("Talk", read.Name);
					Assert.Equal(Output.OutputTypeEnum.RA_RV, read.OutputType);
					Assert.Equal(44000, read.AudioStream.Bitrate);
					string again = Path.Combine(folder, "again.rpad");
					read.SerializeAudienceTemplate(again, out errors);
					// Saving the read template again must give byte-identical text.
					Assert.Equal(File.ReadAllText(audienceFile), File.ReadAllText(again));

					HelixPushDestination server = new HelixPushDestination();
					server.Address = "live.example.net";
					server.HTTPPort = 8080;
					server.Username = "encoder";
					server.Password = "secret";
					server.Streamname = "show";
					server.Transport = Destination.TransportEnum.TCP;
					string serverFile = Path.Combine(folder, "Studio.rpsd");
					// The server's Name is never set, yet the read-back expects "Studio", the base
					// name of the template file.
					Assert.True(server.SerializeDestinationTemplate(Output.OutputTypeEnum.RA_RV, serverFile, Top.SerializeFormat.FILE, out errors), errors);

					HelixPushDestination serverRead = Assert.IsType<HelixPushDestination>(Destination.DeserializeDestinationTemplate(serverFile, out errors));
					Assert.Equal("", errors);
					Assert.Equal("Studio", serverRead.Name);
					Assert.Equal("live.example.net", serverRead.Address);
					Assert.Equal(8080, serverRead.HTTPPort);
					Assert.Equal("encoder", serverRead.Username);
					Assert.Equal("secret", serverRead.Password);
					Assert.Equal("show", serverRead.Streamname);
					Assert.Equal(Destination.TransportEnum.TCP, serverRead.Transport);
				});
			}
			finally
			{
				ProgramHarness.Run(restore);
				if (Directory.Exists(folder))
					Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// The same broken text must give an error string from DeserializeFromString and a null job
		/// from CreateFromString.
		/// </summary>
		[Fact]
		public void AMalformedJobGivesTheParserErrorAndNoJob()
		{
			ProgramHarness.Start();
			// ParInputs is opened but not closed before </Job>, so the XML parser fails on
			// mismatched tags; the error must name both elements.
			string malformed = "<?xml version=\"1.0\"?>\n<Job xmlns=\"" + JobNamespace + "3.0\">\n  <ParInputs>\n</Job>";
			ProgramHarness.Run(() =>
			{
				string error = new Top().DeserializeFromString(malformed);
				Assert.Contains("ParInputs", error);
				Assert.Contains("Job", error);
				Assert.Null(Top.CreateFromString(malformed));
			});
		}

		[Fact]
		public void AJobFileTheEngineFindsInvalidIsRefusedOnOpenWithTheEngineMessage()
		{
			MainForm form = ProgramHarness.Start();
			string path = Path.Combine(Path.GetTempPath(), "lannera-" + Guid.NewGuid().ToString("N") + ".xml");
			// Well-formed XML in the job namespace whose root is Audience, so only the document
			// element is wrong.
			File.WriteAllText(path, "<?xml version=\"1.0\"?>\n<Audience xmlns=\"" + JobNamespace + "3.0\" Name=\"Talk\" />\n");
			try
			{
				// The current job is captured so the test can check that a refused open leaves the
				// same instance in place.
				Top before = ProgramHarness.Run(() => Top.Contents);
				List<string> dialogs = ProgramHarness.RunClosingDialogs(() => form.OnOpen(path, true));

				string refusal = Assert.Single(dialogs);
				Assert.StartsWith("Can't load JobFile: ", refusal);
				Assert.Contains("Unexpected document element", refusal);
				// The refusal quotes the full path of the file.
				Assert.Contains("\"" + path + "\" has the document element <Audience>, expected <Job>.", refusal);
				ProgramHarness.Run(() => Assert.Same(before, Top.Contents));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void RevalidationBlocksStartWhileTheEngineReportsAnErrorAndFreesItOnceMended()
		{
			MainForm form = ProgramHarness.Start();
			// The Start button is read from the form's private field by name.
			ToolStripButton start = ProgramHarness.Field<ToolStripButton>(form, "toolbarStartJob");
			// The stand-in engine finds fault only with XML that is not a job, which the program
			// never sends; in its place an engine that, like the real one, refuses a server
			// without an address.
			AxHelixProducerLib.AxHelixProducer producer = ProgramHarness.Field<AxHelixProducerLib.AxHelixProducer>(typeof(EncoderControl), "Producer");
			// ocx is the private instance field through which the control forwards its calls.
			// Replacing it routes every call through the proxy, and the original is kept for the
			// finally block.
			FieldInfo ocx = typeof(AxHelixProducerLib.AxHelixProducer).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance);
			IProducerCtrl engine = (IProducerCtrl)ocx.GetValue(producer);
			try
			{
				HelixPushDestination server = ProgramHarness.Run(() =>
				{
					ocx.SetValue(producer, new ServerAddressCheckingEngine(engine).GetTransparentProxy());
					Top job = Top.Contents;
					Top.JobFileInstanceBeingLoaded = job;
					job.InputSection.FileInput.Filename = "clip.wav";
					Output output = job.OutputSection.AddNewOutput(Output.OutputTypeEnum.RA_RV, "");
					output.Audiences.Add(new Audience(Output.OutputTypeEnum.RA_RV));
					// The server is left without an address, so the job text carries the empty
					// Address attribute the proxy refuses.
					HelixPushDestination added = new HelixPushDestination();
					output.Destinations.Add(added);
					return added;
				});

				// the job change tick revalidates the job
				Assert.True(ProgramHarness.WaitFor(() => Validation.ValidationDisallowsEncoder && !start.Enabled));
				ProgramHarness.Run(() =>
				{
					SettingsAdvisorItem notice = Assert.Single(SettingsAdvisor.GetNotices(), n => n.Severity == SettingsAdvisorItem.SeverityEnum.ERROR);
					Assert.Equal("Server address missing", notice.Title);
					// The engine's message names "Buffer", but the notice shows "untitled.rpjf",
					// so the program puts the job file's name in its place.
					Assert.Equal("\"untitled.rpjf\" has a server without an address.", notice.Text);
				});

				// With an address set the job text no longer holds Address="", so ValidateJob
				// reaches the real engine and the error clears.
				ProgramHarness.Run(() => server.Address = "live.example.net");
				Assert.True(ProgramHarness.WaitFor(() => !Validation.ValidationDisallowsEncoder && start.Enabled));
				ProgramHarness.Run(() => Assert.DoesNotContain(SettingsAdvisor.GetNotices(), n => n.Severity == SettingsAdvisorItem.SeverityEnum.ERROR));
			}
			finally
			{
				// The original engine goes back even if an assertion failed, so later tests don't
				// validate through the proxy.
				ProgramHarness.Run(() => ocx.SetValue(producer, engine));
			}
		}

		[Fact]
		public void TopLoadsOnlyJobsOfItsNamespaceFromVersionThree()
		{
			ProgramHarness.Start();
			ProgramHarness.Run(() =>
			{
				// Four refusals are shown: a wrong root element, a foreign namespace, a major
				// version below 3, and a major version above 3 or one that is not numeric.
				Assert.Equal("This file is not a Job File\r\n", new Top().DeserializeFromString("<Audience xmlns=\"" + JobNamespace + "3.0\" />"));
				Assert.Equal("Unknown Job File Version\r\n", new Top().DeserializeFromString("<Job xmlns=\"http://example.net/job.3.0\" />"));
				Assert.Equal("Unsupported Job File version 1.0, minimum supported version is 3.0\r\n", new Top().DeserializeFromString("<Job xmlns=\"" + JobNamespace + "1.0\" />"));
				Assert.Equal("Unknown Job File Version\r\n", new Top().DeserializeFromString("<Job xmlns=\"" + JobNamespace + "4.0\" />"));
				Assert.Equal("Unknown Job File Version\r\n", new Top().DeserializeFromString("<Job xmlns=\"" + JobNamespace + "3.x\" />"));

				// a later minor version loads; a job without the attribute encodes in two passes
				Top job = Top.CreateFromString("<Job xmlns=\"" + JobNamespace + "3.2\"><ParInputs /><ParOutputs /></Job>");
				Assert.NotNull(job);
				// Major and minor are read from the namespace suffix: "3.2" gives 3 and 2, and
				// saving keeps 3.2 rather than writing 3.0.
				Assert.Equal(3, job.MajorVersion);
				Assert.Equal(2, job.MinorVersion);
				Assert.True(job.EnableTwoPass);
				Assert.Contains("<Job xmlns=\"" + JobNamespace + "3.2\"", job.Serialize(Top.SerializeFormat.FILE));
			});
		}

		[Fact]
		public void TheSavePromptFollowsChangesAndAFailedSaveStopsNew()
		{
			MainForm form = ProgramHarness.Start();
			// The parent folder of this path is never created, so saving to it fails.
			string unwritable = Path.Combine(Path.GetTempPath(), "lannera-" + Guid.NewGuid().ToString("N"), "job.rpjf");
			string writable = Path.Combine(Path.GetTempPath(), "lannera-" + Guid.NewGuid().ToString("N") + ".rpjf");
			try
			{
				Top job = ProgramHarness.Run(() =>
				{
					Top current = Top.Contents;
					// dirtiness compares the job's text, so an undone change needs no prompt
					current.EnableTwoPass = true;
					Assert.True(current.IsDirty());
					current.EnableTwoPass = false;
					Assert.False(current.IsDirty());
					// A clean job gives OK from OfferSaveChangesInteractive.
					Assert.Equal(Top.ResultEnum.OK, Top.OfferSaveChangesInteractive());

					current.CurrentFile = unwritable;
					// The job is marked as loaded from or saved to CurrentFile.
					current.LoadedOrSavedToFile = true;
					current.EnableTwoPass = true;
					return current;
				});

				// "Yes", and the save fails: New stops and the changed job stays
				List<string> dialogs = ProgramHarness.Answering(() => form.OnNew(false), ProgramHarness.Press("Yes"));
				// Two dialogs: the save prompt answered "Yes", then the error from the failed
				// write.
				Assert.Equal(2, dialogs.Count);
				Assert.StartsWith("Current project not saved: ", dialogs[0]);
				Assert.StartsWith("Can't Save Job File: ", dialogs[1]);
				ProgramHarness.Run(() =>
				{
					// The failed save stops New, so the same job stays current and is still dirty.
					Assert.Same(job, Top.Contents);
					Assert.True(job.IsDirty());
				});

				// "Yes" with a file that can be written: saved, then the new job
				ProgramHarness.Run(() => job.CurrentFile = writable);
				dialogs = ProgramHarness.Answering(() => form.OnNew(false), ProgramHarness.Press("Yes"));
				// Only the prompt appears this time; the write succeeds and New replaces the job.
				Assert.Single(dialogs);
				Assert.Contains("EnableTwoPass=\"true\"", File.ReadAllText(writable));
				ProgramHarness.Run(() => Assert.NotSame(job, Top.Contents));
			}
			finally
			{
				// File.Delete doesn't throw for a missing file. The unwritable path needs no
				// cleanup, since its folder was never made.
				File.Delete(writable);
			}
		}

		/// <summary>
		/// Passes every call to the engine, except that ValidateJob refuses a job with a server
		/// whose address is empty.
		/// </summary>
		private sealed class ServerAddressCheckingEngine : RealProxy
		{
			/// <summary>
			/// The wrapped engine that receives every call not refused here.
			/// </summary>
			private readonly IProducerCtrl engine;

			public ServerAddressCheckingEngine(IProducerCtrl engine) : base(typeof(IProducerCtrl))
			{
				this.engine = engine;
			}

			/// <summary>
			/// Invoke gets each call made on the transparent proxy as a message and returns its
			/// result as a message.
			/// </summary>
			public override IMessage Invoke(IMessage message)
			{
				IMethodCallMessage call = (IMethodCallMessage)message;
				// For ValidateJob the first argument is the job text; a plain substring search
				// finds any empty Address attribute in it.
				if (call.MethodName == "ValidateJob" && ((string)call.Args[0]).Contains("Address=\"\""))
				{
					SettingsAdvisorMessage error = new SettingsAdvisorMessage();
					error.MessageID = 9001;
					error.Title = "Server address missing";
					error.Message = "\"Buffer\" has a server without an address.";
					error.Level = "error";
					error.Category = "validation";
					error.Param = new NameValuePair[0];
					ValidationReturn invalid = new ValidationReturn();
					invalid.Message = new[] { error };
					// The ValidationReturn is handed back as the return value without calling the
					// engine; there are no out arguments, hence null and 0.
					return new ReturnMessage(invalid, null, 0, call.LogicalCallContext, call);
				}
				try
				{
					// Other calls go to the real engine with the same arguments. The args array is
					// returned as out arguments, so ref and out values set by the engine reach the
					// caller.
					object result = call.MethodBase.Invoke(engine, call.Args);
					return new ReturnMessage(result, call.Args, call.ArgCount, call.LogicalCallContext, call);
				}
				catch (TargetInvocationException ex)
				{
					// The TargetInvocationException from reflection is unwrapped, so the caller
					// sees the engine's own exception.
					return new ReturnMessage(ex.InnerException, call);
				}
			}
		}

		/// <summary>
		/// Sets the named SKU flags (and reloads the codec table they filter); returns the step
		/// that puts every SKU flag back.
		/// </summary>
		private static Action License(params string[] flags)
		{
			// The snapshot covers every public static bool or int field that can be assigned (not
			// const, not readonly), so every flag is restored, not just the ones set here.
			FieldInfo[] fields = typeof(SKU).GetFields(BindingFlags.Public | BindingFlags.Static)
				.Where(f => !f.IsLiteral && !f.IsInitOnly && (f.FieldType == typeof(bool) || f.FieldType == typeof(int))).ToArray();
			object[] values = fields.Select(f => f.GetValue(null)).ToArray();
			foreach (string flag in flags)
				typeof(SKU).GetField(flag).SetValue(null, true);
			// The codec table is reloaded after the flags change so its filtering reflects them;
			// the restore step reloads it again for the same reason.
			CodecTable.LoadCodecTable();
			return () =>
			{
				for (int i = 0; i < fields.Length; i++)
					fields[i].SetValue(null, values[i]);
				CodecTable.LoadCodecTable();
			};
		}

	}
}
