/*
 * Appends a line, prefixed with the local date and time, to log.txt in the assembly's folder,
 * creating the file when it is absent.
 */
namespace Maintener.CustomClasses
{
    using System;
    using System.IO;

    public static class Log
    {
        public static void WriteLine(String text)
        {
            String path = Path.Combine(Path.GetDirectoryName(typeof(Log).Assembly.Location), "log.txt");
            File.AppendAllText(path, DateTime.Now + " " + text + Environment.NewLine);
        }
    }
}
