/*
 * Window that offers a found update: its label shows App.versionFromWeb, one button downloads and
 * runs App.file and then exits, and the other records that version as skipped and hides. Closing
 * by the user only hides it, so the same instance stays usable for later checks.
 */
namespace Updater
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using Maintener.CustomClasses;

    public class MainWindow : Form
    {
        Label version = new Label { Dock = DockStyle.Top };

        public MainWindow()
        {
            Button update = new Button { Text = "Обновить", Dock = DockStyle.Bottom };
            Button skip = new Button { Text = "Пропустить эту версию", Dock = DockStyle.Bottom };
            update.Click += delegate
            {
                String path = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(App.file).LocalPath));
                Log.WriteLine("Загрузка " + App.file);
                new WebClient().DownloadFile(App.file, path);
                Process.Start(path);
                Application.Exit();
            };
            skip.Click += delegate
            {
                // Saved so that the skip lasts past a restart.
                Properties.Settings.Default.SkipVersion = App.versionFromWeb;
                Properties.Settings.Default.Save();
                Hide();
            };
            Controls.AddRange(new Control[] { version, update, skip });
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Runs on every show and every hide, so the label always has the latest version when
            // the window appears.
            version.Text = "Новая версия: " + App.versionFromWeb;
            base.OnVisibleChanged(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Application.Exit and other close reasons go through normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
