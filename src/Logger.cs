/*
 * Appends timestamped lines to a log file in the user's application data folder, reopening the
 * file for every message.
 */
using System;
using System.IO;

namespace Twessenger
{
    public class Logger
    {
        static readonly string LogFilePath;
        static Logger()
        {
            string logPath = string.Format("{0}\\{1}", Environment.GetEnvironmentVariable("APPDATA"), "Twessenger");
            Directory.CreateDirectory(logPath);
            LogFilePath = string.Format("{0}\\{1}", logPath, "Twessenger.log");
            // The static constructor runs once per process before the first Log call, so each run
            // starts with an empty log.
            File.Delete(LogFilePath);
        }
        public static void Log(string message_)
        {
            StreamWriter writer = File.AppendText(LogFilePath);
            try
            {
                string message = string.Format("{0}: {1}", DateTime.Now, message_);
                writer.WriteLine(message);
                writer.Flush();
            }
            finally
            {
                // Closing in finally releases the file even if writing fails.
                writer.Close();
            }
        }
    }
}
