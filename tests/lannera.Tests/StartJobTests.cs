using System;
using System.IO;
using Xunit;

namespace lannera.Tests
{
	public class StartJobTests
	{
		[Fact]
		public void J1_StartingTheProgramCreatesTheEngineAndANewJob()
		{
			MainForm form = ProgramHarness.Start();

			ProgramHarness.Run(() =>
			{
				Assert.True(Program.StartedSuccessfully);
				Assert.Equal(Environment.MachineName, SKU.MachineID);
				Assert.NotEqual("", Program.SDKVersionString);
				Assert.NotNull(JobFile.Top.Contents);
				// the licence text is empty here, so the gate would close the window
				Assert.True(EncoderControl.LicenseIsCorrupted());
				Assert.True(form.Visible);
			});
		}
	}
}
