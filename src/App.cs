/*
 * Starts the updater: builds the hidden main window, runs one version check, then keeps a message
 * loop running without a main form.
 */
namespace Updater
{
    using System;
    using System.Windows.Forms;
    using Updater.CustomClasses;

    public static class App
    {
        public static String versionFromWeb;
        public static String file;
        public static MainWindow MainWindowInstance;

        [STAThread]
        static void Main()
        {
            MainWindowInstance = new MainWindow();
            NewVersion.Check();
            Application.Run();
        }
    }
}
