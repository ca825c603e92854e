// Stand-in for the maker's log library (BriveBex.Core.Log): appends each line to a file.
using System;
using System.IO;

namespace BriveBex.Core.Log
{
    public class AppLogProxy
    {
        private static readonly AppLogProxy s_AppLog = new AppLogProxy();
        public static AppLogProxy AppLog { get { return s_AppLog; } }

        /// <summary>The general log, beside the program.</summary>
        public static string GeneralLogFile = Path.Combine(AppContext.BaseDirectory, "AppLog.log");

        /// <summary>Appends the line to that file, creating its folder.</summary>
        public void WriteLogFile(string path, string text)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            File.AppendAllText(path, text + Environment.NewLine);
        }

        /// <summary>Appends "[T] text" to the general log.</summary>
        public void WriteLog<T>(string text)
        {
            WriteLogFile(GeneralLogFile, string.Format("[{0}] {1}", typeof(T).Name, text));
        }
    }
}
