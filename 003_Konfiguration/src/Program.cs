using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Rundholz;

namespace Konfiguration
{
    /// <summary>
    /// Start des Konfigurationsprogramms: liest dieselbe ini-Datei wie Rundholz (CALRIRO.Rundholz.ini),
    /// setzt die Globals und zeigt die Konfigurations-Auswahl oder gleich das Hauptfenster.
    /// </summary>
    public static class Program
    {
        public static MainForm mainform;
        public static IniParser ini;

        [STAThread]
        static void Main()
        {
            // alle Zahlen der Konfiguration sind deutsch geschrieben ("0,96")
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!Init(Path.GetDirectoryName(Application.ExecutablePath)) || (Globals.strKonfigAuswahl == "" && !File.Exists(Globals.konfigoberflaeche)))
            {
                MessageBox.Show("Keine Konfigurationsdatei eingestellt, Anwendung kann nicht starten!", "Mobile Rundholz-NG - Konfiguration");
                return;
            }

            if (Globals.strKonfigAuswahl != "")
            {
                // bei leerem oder fehlendem Verzeichnis hat die Auswahl schon gemeldet und beendet
                KonfigAuswahl auswahl = new KonfigAuswahl();
                if (auswahl.grid.Rows.Count > 0)
                    Application.Run(auswahl);
            }
            else
            {
                mainform = new MainForm();
                mainform.Text = "Mobile Rundholz-NG Konfiguration: " + Path.GetFileName(Globals.konfigoberflaeche);
                Application.Run(mainform);
            }
        }

        /// <summary>
        /// Sucht die ini wie Rundholz (Programmverzeichnis, ..\, ..\Einstellungen\) und setzt alle Globals.
        /// false, wenn keine ini gefunden wurde.
        /// </summary>
        public static bool Init(string programpath)
        {
            Globals.programpath = programpath;
            Globals.ausdruckpfad = programpath;
            Globals.konfigoberflaeche = null;
            Globals.strKonfigAuswahl = "";
            Globals.strKonfigAuswahlIni = "";

            List<object> farben = new List<object>();
            foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
                if (!Color.FromKnownColor(k).IsSystemColor)
                    farben.Add(k.ToString());
            farben.Add("LightOrange");
            farben.Sort((a, b) => string.CompareOrdinal((string)a, (string)b));
            Globals.colors = farben.ToArray();
            Globals.schriftgroessen = new object[] { "8", "9", "10", "11", "12", "13", "14", "15", "16", "18", "20", "22", "24", "26", "28" };
            Globals.stellen7 = Stellen(7);
            Globals.stellen10 = Stellen(10);
            Globals.stellen15 = Stellen(15);
            Globals.stellen40 = Stellen(40);

            string name = "CALRIRO.Rundholz.ini";
            Globals.inidatei = null;
            if (File.Exists(Path.Combine(programpath, name)))
                Globals.inidatei = Path.Combine(programpath, name);
            else if (File.Exists(Path.Combine(programpath, "..", name)))
                Globals.inidatei = Path.Combine(programpath, "..", name);
            else if (File.Exists(Path.Combine(programpath, "..", "Einstellungen", name)))
                Globals.inidatei = Path.Combine(programpath, "..", "Einstellungen", name);
            if (Globals.inidatei == null)
                return false;
            Globals.inidatei = Path.GetFullPath(Globals.inidatei);
            Globals.inidatei_orig = Globals.inidatei;
            ini = new IniParser(Globals.inidatei);

            // wie Rundholz: ein Dateiname ohne Verzeichnis gilt im Verzeichnis der ini, alle anderen
            // relativen Pfade im Verzeichnis der ini ohne "Einstellungen"
            string iniordner = Path.GetDirectoryName(Globals.inidatei);
            Globals.inipath = iniordner;
            if (Path.GetFileName(iniordner) == "Einstellungen")
                Globals.inipath = Path.GetDirectoryName(iniordner);

            string s = ini.GetValue("Pfad", "Konfiguration");
            if (s != null)
                Globals.konfigoberflaeche = Path.GetFullPath(Path.Combine(s.IndexOf('\\') == -1 && s.IndexOf('/') == -1 ? iniordner : Globals.inipath, s));

            s = ini.GetValue("Pfad", "Konfiguration-Auswahl");
            if (s != null)
            {
                Globals.strKonfigAuswahlIni = s;
                Globals.strKonfigAuswahl = Path.GetFullPath(Path.Combine(Globals.inipath, s));
            }

            s = ini.GetValue("Pfad", "Ausdruck");
            if (s != null)
                Globals.ausdruckpfad = Path.Combine(Globals.inipath, s);
            return true;
        }

        private static object[] Stellen(int max)
        {
            object[] o = new object[max + 1];
            o[0] = "";
            for (int i = 1; i <= max; i++)
                o[i] = i.ToString();
            return o;
        }

        /// <summary>
        /// Zahl mit Komma oder Punkt ("0,96", "0.96"); 0 wenn keine Zahl.
        /// </summary>
        public static double ConvertToDouble(string s)
        {
            double d;
            if (s != null && double.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }

        /// <summary>
        /// Ganze Zahl; 0 wenn keine Zahl.
        /// </summary>
        public static int ConvertToInt(string s)
        {
            int i;
            if (s != null && int.TryParse(s.Trim(), out i))
                return i;
            return 0;
        }

        /// <summary>
        /// true fuer "#RRGGBB" oder einen Farbnamen aus Globals.colors.
        /// </summary>
        public static bool TestFarbe(string s)
        {
            if (s == null)
                return false;
            if (Array.IndexOf(Globals.colors, s) != -1)
                return true;
            if (s.Length != 7 || s[0] != '#')
                return false;
            for (int i = 1; i < 7; i++)
                if ("0123456789abcdefABCDEF".IndexOf(s[i]) == -1)
                    return false;
            return true;
        }
    }
}
