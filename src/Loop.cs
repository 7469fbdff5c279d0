/*
 * Runs the version check again every hour (3,600,000 ms) while started; a Windows Forms timer
 * ticks only through a running message loop.
 */
namespace Updater.CustomClasses
{
    using System.Windows.Forms;

    public static class Loop
    {
        static Timer timer = new Timer { Interval = 3600000 };

        static Loop()
        {
            timer.Tick += (s, e) => NewVersion.Check();
        }

        public static void Start() { timer.Start(); }

        public static void Stop() { timer.Stop(); }
    }
}
