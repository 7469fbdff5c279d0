/*
 * Run the check end to end against a local Update.xml, then press the window's buttons and inspect
 * the shared static state and the settings.
 */
namespace Updater.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Updater.CustomClasses;
    using Updater.Properties;
    using Xunit;

    public class UpdaterTests
    {
        static MainWindow Check(String version, String skip = "")
        {
            // Minimal feed: a version and a download URL inside one root element.
            File.WriteAllText("Update.xml", "<u><version>" + version + "</version><file>http://x/Setup.exe</file></u>");
            Settings.Default["PingUrl"] = "localhost";
            // Application-scoped settings have no setters, so the indexer overrides them.
            Settings.Default["UpdateUrl"] = Path.GetFullPath("Update.xml");
            Settings.Default.SkipVersion = skip;
            App.MainWindowInstance = new MainWindow();
            NewVersion.Check();
            return App.MainWindowInstance;
        }

        static void Click(MainWindow window, String text)
        {
            window.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        [Fact]
        public void CheckShowsOnlyNewNotSkippedVersion()
        {
            Assert.True(Check("1.1.0").Visible);
            Assert.Equal("1.1.0 http://x/Setup.exe", App.versionFromWeb + " " + App.file);
            // An older version, and a version equal to the stored skip, must both leave the window
            // hidden.
            Assert.False(Check("1.0.0").Visible);
            Assert.False(Check("1.1.0", "1.1.0").Visible);
        }

        [Fact]
        public void SkipStoresVersionAndHides()
        {
            MainWindow window = Check("1.2.0");
            Click(window, "Пропустить эту версию");
            Assert.Equal("1.2.0", Settings.Default.SkipVersion);
            Assert.False(window.Visible);
        }

        [Fact]
        public void UpdateDownloadsAndStartsFile()
        {
            String ran = Path.GetTempPath() + "Setup.exe.ran";
            File.Delete(ran);
            MainWindow window = Check("1.1.0");
            // Set after the check, which overwrites App.file with the feed's URL; the stub is
            // copied to the temp folder as Setup.exe and writes Setup.exe.ran beside itself.
            App.file = new Uri(Path.GetFullPath("../../../../stubs/Setup.exe")).AbsoluteUri;
            Click(window, "Обновить");
            // Process.Start does not wait for the process, so this polls up to 99 times at 99 ms
            // each, about ten seconds.
            for (int i = 0; i < 99 && !File.Exists(ran); i++) System.Threading.Thread.Sleep(99);
            Assert.True(File.Exists(ran));
        }
    }
}
