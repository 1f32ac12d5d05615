/*
 * Parses the whole ini file once in the constructor into a case-insensitive map of sections, each
 * holding case-insensitive key/value pairs, so GetValue afterwards only looks them up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Rundholz
{
    /// <summary>
    /// Reads an ini file ([section], key=value; lines starting with ';' or '#' are comments).
    /// Sections and keys ignore case; the first entry counts.
    /// </summary>
    public class IniParser
    {
        private readonly Dictionary<string, Dictionary<string, string>> abschnitte =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniParser(string datei)
        {
            // Stays null until the first section header, so key lines above any header are
            // skipped.
            Dictionary<string, string> abschnitt = null;
            using (StreamReader sr = new StreamReader(datei, Encoding.UTF8, true))
            {
                string zeile;
                while ((zeile = sr.ReadLine()) != null)
                {
                    string z = zeile.Trim();
                    if (z.Length == 0 || z[0] == ';' || z[0] == '#') continue;
                    if (z[0] == '[' && z.EndsWith("]"))
                    {
                        string name = z.Substring(1, z.Length - 2).Trim();
                        // A repeated section header reuses the existing dictionary, merging its
                        // keys with the earlier block.
                        if (!abschnitte.TryGetValue(name, out abschnitt))
                        {
                            abschnitt = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                            abschnitte.Add(name, abschnitt);
                        }
                        continue;
                    }
                    int i = z.IndexOf('=');
                    // Lines with no '=' or with '=' first, such as "=x", are ignored.
                    if (i <= 0 || abschnitt == null) continue;
                    string key = z.Substring(0, i).Trim();
                    // Only the first '=' splits, so "a=b=c" gives key "a" and value "b=c"; a later
                    // duplicate key is dropped.
                    if (!abschnitt.ContainsKey(key)) abschnitt.Add(key, z.Substring(i + 1).Trim());
                }
            }
        }

        /// <summary>
        /// Value of the key, null if the section or key is missing.
        /// </summary>
        public string GetValue(string section, string key)
        {
            Dictionary<string, string> abschnitt;
            string wert;
            if (abschnitte.TryGetValue(section, out abschnitt) && abschnitt.TryGetValue(key, out wert)) return wert;
            return null;
        }
    }
}
