/*
 * Singleton that formats messages and writes each one to a per-type, per-day file derived from the
 * path set through the write-only Output property. Until Output is set, or if formatting or
 * writing fails, messages go to the general application log instead.
 */
using System;
using System.IO;
  
using UnityEngine;

using BriveBex.Core.Log;

public class LogManager
{
    private string m_sFile = string.Empty;

    private LogManager()
    { }
    private static LogManager _instance = new LogManager();
    public static LogManager LogFile
    {
        get { return _instance; }
    }
    public void WriteLogFile(string input,params object[] Params)
    {
        this.WriteLogFile(LogType.Log, input, Params);
    }
    public void WriteLogFile(LogType Type,string input, params object[] Params)
    {
        // Starts as the raw input so the fallback below still has text if Format throws.
        string line = input;
        try
        {
            line = string.Format(input, Params);
            // An unset path throws on purpose, sending the message to the catch-block fallback.
            if (!string.IsNullOrEmpty(m_sFile))
                AppLogProxy.AppLog.WriteLogFile(BuildLogFile(Type), line);
            else
                throw new Exception();
        }
        catch
        {
            // Any failure ends here; a bad format string writes the unformatted input. A second
            // failure is swallowed, so the message is dropped silently.
            try
            {
                BriveBex.Core.Log.AppLogProxy.AppLog.WriteLog<LogManager>(line);
            }
            catch { }
        }
    }

    private string BuildLogFile(LogType Type)
    {
        FileInfo oInfo = new FileInfo(m_sFile);
        // With Output "logs/app.txt" and LogType.Warning this gives
        // "logs/app_Warning_yyyyMMdd.txt" for the current local date, so each type gets a new file
        // daily.
        string sFileName = string.Format("{0}_{1}_{2}{3}",
            Path.GetFileNameWithoutExtension(oInfo.Name),
            Type,DateTime.Now.ToString("yyyyMMdd"),
            oInfo.Extension);

        return Path.Combine(oInfo.DirectoryName, sFileName);
    }
    public string Output
    {
        set { m_sFile = value; }
    }
}
