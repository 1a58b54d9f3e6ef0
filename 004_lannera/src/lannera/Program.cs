using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace lannera
{
    /// <summary>
    /// Start of the program and its process-wide settings: the program folder, the data files in
    /// it, the command line and the switches the code tests.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The program's folder, ending with the directory separator. The data files below are in
        /// it; they are set here rather than in Initialize because PreferencesFile's static
        /// Preferences reads BaseDirectory as soon as that class is first used.
        /// </summary>
        public static string BaseDirectory = WithTrailingSeparator(AppDomain.CurrentDomain.BaseDirectory);
        public static string PreferencesFile = BaseDirectory + "preferences.xml";
        public static string AudioCodecTablePathXml = BaseDirectory + "audiocodecs.xml";
        public static string VideoCodecTablePathXml = BaseDirectory + "videocodecs.xml";

        /// <summary>
        /// Job file named on the command line, opened once the main window is up; null = none.
        /// </summary>
        public static string ForceLoadJobFileOnStartup = null;
        /// <summary>
        /// The engine's version text, read when EncoderControl is created.
        /// </summary>
        public static string SDKVersionString = "";
        /// <summary>
        /// Set at the end of the MainForm constructor.
        /// </summary>
        public static bool StartedSuccessfully = false;

        /// <summary>
        /// /D on the command line: extra message boxes for engine calls and the debug label.
        /// </summary>
        public static bool DebugDialogs = false;

        // Development switches, off in the program.
        public static bool BrokenJobfileMode = false;
        public static bool DebugMode = false;
        public static bool DisableDurationEditField = false;
        public static bool DisablePreview = false;
        public static bool FixSettingAdvisorIssuesOnLoad = false;
        public static bool LicenseXMLPropertyRepro = false;
        public static bool NewGlobalMetadataBehaviour = false;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Initialize(args);
            new EmergencyExceptionHandler();

            // MainForm fades this out a second after it is built (SplashScreen.KillSplashScreen).
            SplashScreen splash = new SplashScreen();
            splash.Show();
            splash.Update();

            Application.Run(new MainForm());
        }

        /// <summary>
        /// Everything Main does before the windows: reads the command line, the version file and
        /// the preferences, and makes the empty job that MainForm starts from.
        /// </summary>
        public static void Initialize(string[] args)
        {
            foreach (string arg in args)
            {
                if (arg.ToUpperInvariant() == "/D")
                    DebugDialogs = true;
                else
                    ForceLoadJobFileOnStartup = Path.GetFullPath(arg);
            }

            VersionFile.Load(BaseDirectory + "version.txt");
            lannera.PreferencesFile.DeserializeFromFileInteractive();
            JobFile.Top.Contents = new JobFile.Top();
        }

        /// <summary>
        /// True only while a form or control is hosted by the Windows Forms designer, where no
        /// engine is created.
        /// </summary>
        public static bool RunningInsideVisualStudio()
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        public static void Debug(string text)
        {
            if (DebugMode)
                Log.Write(text);
        }

        private static string WithTrailingSeparator(string directory)
        {
            if (directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                return directory;
            return directory + Path.DirectorySeparatorChar;
        }
    }
}
