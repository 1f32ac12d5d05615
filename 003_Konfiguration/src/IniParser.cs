using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Konfiguration
{
    /// <summary>
    /// Liest eine ini-Datei ([Abschnitt], Schluessel=Wert; Zeilen mit ';' oder '#' sind Kommentare).
    /// GetValue liefert null, wenn Abschnitt oder Schluessel fehlen.
    /// </summary>
    public class IniParser
    {
        private Dictionary<string, Dictionary<string, string>> abschnitte =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniParser(string datei)
        {
            Dictionary<string, string> abschnitt = null;
            foreach (string zeile in File.ReadAllLines(datei, Encoding.UTF8))
            {
                string z = zeile.Trim();
                if (z.Length == 0 || z[0] == ';' || z[0] == '#')
                    continue;
                if (z[0] == '[' && z.EndsWith("]"))
                {
                    string name = z.Substring(1, z.Length - 2).Trim();
                    if (!abschnitte.TryGetValue(name, out abschnitt))
                    {
                        abschnitt = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        abschnitte.Add(name, abschnitt);
                    }
                    continue;
                }
                int i = z.IndexOf('=');
                if (i <= 0 || abschnitt == null)
                    continue;
                // der erste Eintrag eines Schluessels gilt
                string key = z.Substring(0, i).Trim();
                if (!abschnitt.ContainsKey(key))
                    abschnitt.Add(key, z.Substring(i + 1).Trim());
            }
        }

        public string GetValue(string section, string key)
        {
            Dictionary<string, string> abschnitt;
            string wert;
            if (abschnitte.TryGetValue(section, out abschnitt) && abschnitt.TryGetValue(key, out wert))
                return wert;
            return null;
        }
    }
}
