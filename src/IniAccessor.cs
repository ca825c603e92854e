/*
 * Scans the whole file on each lookup: a section header decides whether the lines under it count,
 * and the first matching key of a matching section wins, its value trimmed. The int overload
 * parses that string and falls back to its own default.
 */
using System;
using System.IO;
using System.Text;

/// <summary>
/// Reads values from an INI file (GB2312), names matched case-insensitively; a missing file,
/// section or key gives the default.
/// </summary>
public class IniAccessor
{
    private string m_sFile;

    public IniAccessor(string path)
    {
        m_sFile = path;
    }

    public string ReadValue(string section, string key, string defaultValue)
    {
        if (!File.Exists(m_sFile))
        {
            return defaultValue;
        }
        bool inSection = false;
        // GB2312 needs the code-page provider that Host.Main registers.
        foreach (string raw in File.ReadAllLines(m_sFile, Encoding.GetEncoding("GB2312")))
        {
            string line = raw.Trim();
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                continue;
            }
            int pos = line.IndexOf('=');
            // pos > 0 skips lines without '=' or with an empty key; " Port = 8000 " under "[ game
            // ]" gives "8000" for section "Game".
            if (inSection && pos > 0 && string.Equals(line.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
            {
                return line.Substring(pos + 1).Trim();
            }
        }
        return defaultValue;
    }

    public int ReadValue(string section, string key, int defaultValue)
    {
        int value;
        if (int.TryParse(ReadValue(section, key, string.Empty), out value))
        {
            return value;
        }
        return defaultValue;
    }
}
