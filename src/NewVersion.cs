/*
 * Decides whether to offer an update. It reads the version of Update.exe, pings to check
 * connectivity, and reads the version and file name from the XML at UpdateUrl into App fields. It
 * shows the main window only when the web version is newer and differs from SkipVersion. Loop is
 * stopped for the whole check and restarted in finally, even after an exception, which is only
 * logged.
 */
namespace Updater.CustomClasses
{
    using Maintener.CustomClasses;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows;
    using System.Xml;

    public static class NewVersion
    {
        public static void Check()
        {
            try
            {
                Loop.Stop();

                String dir;
                // Under a debugger, Update.exe is looked up in the Updater project's Debug output
                // relative to the working directory; otherwise it is looked up beside this
                // assembly.
                if(Debugger.IsAttached) dir = @"..\..\..\Updater\bin\Debug";
                else dir = Path.GetDirectoryName(typeof(NewVersion).Assembly.Location);
                
                FileVersionInfo fv = FileVersionInfo.GetVersionInfo(dir + @"\Update.exe");
                String privateSuffix = "." + fv.FilePrivatePart.ToString();
                String appVersion = fv.ProductVersion.EndsWith(privateSuffix)
                    ? fv.ProductVersion.Substring(0, fv.ProductVersion.Length - privateSuffix.Length)
                    : fv.ProductVersion;
                Log.WriteLine("Текущая версия: " + appVersion);

                if (InternetConnection.Check().Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    Log.WriteLine("Проверка наличия новой версии");
                    using (XmlReader reader = XmlReader.Create(Updater.Properties.Settings.Default.UpdateUrl))
                    {
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                //return only when you have START tag
                                if (reader.Name == "version")
                                {
                                    // Read steps from the start tag to its text node, so Value is
                                    // the element's content.
                                    reader.Read();
                                    App.versionFromWeb = reader.Value;
                                    Log.WriteLine("Версия из обнов. сервера: " + App.versionFromWeb);
                                }
                            }
                            if (reader.IsStartElement())
                            {
                                //return only when you have START tag
                                if (reader.Name == "file")
                                {
                                    reader.Read();
                                    App.file = reader.Value;
                                }
                            }
                        }
                    }
                    // Version compares numerically per component, so 1.10 counts as newer than
                    // 1.9; a missing or malformed web version makes the constructor throw, which
                    // ends in the catch.
                    if (new Version(appVersion).CompareTo(new Version(App.versionFromWeb)) < 0)
                    {
                        Log.WriteLine("Доступна новая версия");
                        // A newer version equal to the saved SkipVersion string is only logged, so
                        // the window stays hidden.
                        if (Updater.Properties.Settings.Default.SkipVersion.Equals(App.versionFromWeb))
                        {
                            Log.WriteLine("Новая версия тебя не устраивает!");
                            Log.WriteLine(Updater.Properties.Settings.Default.SkipVersion + " == " + App.versionFromWeb);
                        }
                        else
                        {
                            Log.WriteLine("Пошел показ окна обновления!");
                            App.MainWindowInstance.Show();
                        }
                    }
                    else
                    {
                        Log.WriteLine("У тебя и так последняя версия");
                    }
                }
                else
                {
                    Log.WriteLine("Отсутствует интернет соединение");
                }
            }
            catch (Exception e)
            {
                Log.WriteLine(e.ToString());
            }
            finally
            {
                Loop.Start();
            }
        }
    }
}
