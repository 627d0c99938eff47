/*
 * Finds one value in an INI file by scanning every line on each call and tracking the last section
 * header seen. Section and key match regardless of case, and the first matching line wins.
 */
using System;
using System.IO;

namespace EmvInterface
{
    /// <summary>
    /// An INI file ([section] lines, key=value lines). Read gives "" for a missing file, section
    /// or key.
    /// </summary>
    public class clsIniFile
    {
        private string path;

        public clsIniFile(string iniPath)
        {
            path = iniPath;
        }

        public string Read(string key, string section)
        {
            if (!File.Exists(path))
                return "";
            string sCurrent = "";
            foreach (string sRawLine in File.ReadAllLines(path))
            {
                string sLine = sRawLine.Trim();
                if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    sCurrent = sLine.Substring(1, sLine.Length - 2).Trim();
                    continue;
                }
                int iPos = sLine.IndexOf('=');
                // A line counts only with text before its '='; blank lines or lines without '='
                // are skipped. The value is everything after the first '=', so "a=b=c" gives
                // "b=c".
                if (iPos > 0 && sCurrent.Equals(section, StringComparison.OrdinalIgnoreCase)
                    && sLine.Substring(0, iPos).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    return sLine.Substring(iPos + 1).Trim();
            }
            return "";
        }
    }
}
