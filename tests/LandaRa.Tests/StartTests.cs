/*
 * Tests the start-up path and the shared services. Program.Main is run with its splash and main
 * window, and settings are read from LandaRa.xml beside the executable. The logger is checked for
 * its file format and its exception message. Every window must carry a 16 by 16 icon, and help
 * must open its PDF. Several tests reload the settings and then set TextEditor back to /bin/true,
 * because the reload replaces the fixture's value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using LandaRa.Properties;
using System.Windows.Forms;
using Xunit;

namespace LandaRa.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private static string SettingsFile
        {
            get { return Path.Combine(ApplicationFolders.AppExecutable, "LandaRa.xml"); }
        }

        [Fact]
        public void MainShowsTheSplashWhoseOKOpensTheMainWindowAndOptionChangesAreSaved()
        {
            bool option = Settings.Default.UseNoteNumbers;
            bool sawMain = false;
            // Main windows left open by other tests are excluded, so only the one Main opens is
            // found.
            FrmMain[] earlier = Application.OpenForms.OfType<FrmMain>().ToArray();
            Timer timer = new Timer { Interval = 200 };
            // Main blocks in its message loop, so a WinForms timer on the same thread drives it.
            // Ticks press the splash's OK until a new main window appears; then the tick toggles
            // the option and exits.
            timer.Tick += (sender, e) =>
            {
                FrmMain main = Application.OpenForms.OfType<FrmMain>().Except(earlier).FirstOrDefault();
                if (main == null)
                {
                    FrmSplash splash = Application.OpenForms.OfType<FrmSplash>().Single();
                    AppFixture.Field<Button>(splash, "btnOkSplash").PerformClick();
                    return;
                }
                timer.Stop();
                sawMain = true;
                main.useNoteNumbersMenuItem.PerformClick();
                main.exitMenuItem.PerformClick();
            };
            timer.Start();

            // Main is static and non-public; Invoke returns only when its message loop ends.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            Assert.True(sawMain);
            // Reloading from disk proves the toggled option was saved, not just held in memory.
            Settings.Default.Reload();
            Assert.Equal(!option, Settings.Default.UseNoteNumbers);
            // Puts the option back for later tests.
            Settings.Default.UseNoteNumbers = option;
            ApplicationSettings.TextEditor = "/bin/true";
        }

        [Fact]
        public void SettingsAreReadFromTheShippedFileBesideTheExecutable()
        {
            Assert.True(File.Exists(SettingsFile));
            Assert.True(ApplicationSettings.InitAppSettings());

            Assert.Equal("BridgeEnglish.xml", ApplicationSettings.BridgeEnglish);
            Assert.Equal("WallMetric.xml", ApplicationSettings.WallMetric);
            // Note file names are resolved under the Notes folder beside the executable.
            Assert.True(File.Exists(Path.Combine(ApplicationFolders.AppExecutable, "Notes", ApplicationSettings.HydraulicMetric)));
            ApplicationSettings.TextEditor = "/bin/true";
        }

        [Fact]
        public void SettingsFileWithoutApplicationSettingsIsRejectedAndOneMissingASettingThrows()
        {
            string shipped = File.ReadAllText(SettingsFile);
            try
            {
                // A file whose root is not ApplicationSettings makes InitAppSettings return false.
                File.WriteAllText(SettingsFile, "<Settings><TextEditor value=\"x\" /></Settings>");
                Assert.False(ApplicationSettings.InitAppSettings());

                File.WriteAllText(SettingsFile, "<ApplicationSettings><HelpFilePath value=\"Help\" /></ApplicationSettings>");
                // A file that has the right root but lacks an attribute throws, and the message
                // names that attribute.
                Exception ex = Assert.Throws<Exception>(() => ApplicationSettings.InitAppSettings());
                Assert.Equal("Failed to get the following attribute: HelpFileName", ex.Message);
            }
            finally
            {
                // Restores the shipped file and reloads it, even when an assertion failed.
                File.WriteAllText(SettingsFile, shipped);
                ApplicationSettings.InitAppSettings();
                ApplicationSettings.TextEditor = "/bin/true";
            }
        }

        [Fact]
        public void LoggerAppendsLinesToItsFileAndKeepsTheFirstStackLineOfAnException()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string logFile = Path.Combine(folder, "Renvoto", "Logger", "LandaRa.Log");
            string marker = Guid.NewGuid().ToString();

            Program.Log(marker);

            // Each logged line ends with ": " followed by the message.
            Assert.EndsWith(": " + marker, File.ReadAllLines(logFile)[File.ReadAllLines(logFile).Length - 1]);

            try
            {
                throw new InvalidOperationException("broken");
            }
            catch (Exception ex)
            {
                string message = Program.pLog.BuildExceptionMessage(ex);
                // The message is "EX: " with the exception text, then " ST: " with the first stack
                // line. The trace contains no newline.
                Assert.StartsWith("EX: broken ST: at LandaRa.Tests.StartTests.", message);
                Assert.DoesNotContain("\n", message);
            }
            // A log file name without a leading backslash is refused.
            Assert.Throws<ArgumentException>(() => new ApplicationLogger("LandaRa.Log", @"\Renvoto"));
        }

        [Fact]
        public void WindowsOpenWithTheirIconsAndHelpFindsItsPDF()
        {
            FrmMain main = AppFixture.NewMainWindow();
            Form[] windows = { new FrmSplash(), new FrmAbout(), new NotesPreview(main), new frmSymbolsEnglish(), new CheckedOutList(true, main) };
            // The symbols window loads its picture when constructed.
            Assert.NotNull(AppFixture.Field<PictureBox>(windows[3], "pbxSymbolsEnglish").Image);
            foreach (Form window in windows)
            {
                window.Show();
                Assert.Equal(new Size(16, 16), window.Icon.Size);
                window.Close();
            }

            string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Renvoto", "Logger", "LandaRa.Log");
            // Counts the log lines already present, so only lines written from here on are
            // checked.
            int logged = File.ReadAllLines(logFile).Length;
            main.helpPDFMenuItem.PerformClick();
            Assert.DoesNotContain(File.ReadAllLines(logFile).Skip(logged), line => line.Contains("OpenPDFFile: File does not exist"));
            main.Close();

            // The extension decides, in any case.
            string manual = Path.Combine(AppFixture.NewFolder(), "MANUAL.PDF");
            File.WriteAllText(manual, "");
            File.WriteAllText(manual + ".txt", "");
            // The extension check ignores case, so MANUAL.PDF is opened without a warning.
            FileUtility.OpenPDFFile(manual);
            Assert.DoesNotContain(File.ReadAllLines(logFile).Skip(logged), line => line.Contains("Attempt Open non-PDF"));
            FileUtility.OpenPDFFile(manual + ".txt");
            // The .txt file is refused and logged as a non-PDF.
            Assert.Contains(File.ReadAllLines(logFile).Skip(logged), line => line.Contains("Attempt Open non-PDF"));
        }
    }
}
