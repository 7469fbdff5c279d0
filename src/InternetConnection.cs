/*
 * Sends one ping to the host in the PingUrl setting and returns the raw reply for the caller to
 * judge.
 */
namespace Updater.CustomClasses
{
    using Maintener.CustomClasses;
    using System.Net.NetworkInformation;

    public static class InternetConnection
    {
        public static PingReply Check()
        {
            Log.WriteLine("Проверка интернет коннекта");
            Ping pinger = new Ping();

            string pingurl = Updater.Properties.Settings.Default.PingUrl;
            byte[] buffer = new byte[32];
            int timeout = 1000;
            PingOptions pingOptions = new PingOptions();
            
            // The Ping is disposed once the synchronous Send has returned its reply.
            using (pinger)
                return pinger.Send(pingurl, timeout, buffer, pingOptions);
        }
    }
}
