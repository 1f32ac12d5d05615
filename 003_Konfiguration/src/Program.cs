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
    /// Start of the configuration program: reads the same ini file as Rundholz (CALRIRO.Rundholz.ini),
    /// sets the Globals and shows the configuration selection or straight away the main window.
    /// </summary>
    public static class Program
    {
        public static MainForm mainform;
        public static IniParser ini;

        [STAThread]
        static void Main()
        {
            // all numbers in the configuration are written the German way ("0,96")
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
                // with an empty or missing folder the selection has already reported it and closed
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
        /// Looks for the ini as Rundholz does (program folder, ..\, ..\Einstellungen\) and sets all Globals.
        /// false if no ini was found.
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

            // as in Rundholz: a file name without folder is taken in the ini's folder, all other
            // relative paths in the ini's folder without "Einstellungen"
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
        /// Number with comma or point ("0,96", "0.96"); 0 if not a number.
        /// </summary>
        public static double ConvertToDouble(string s)
        {
            double d;
            if (s != null && double.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }

        /// <summary>
        /// Integer; 0 if not a number.
        /// </summary>
        public static int ConvertToInt(string s)
        {
            int i;
            if (s != null && int.TryParse(s.Trim(), out i))
                return i;
            return 0;
        }

        /// <summary>
        /// true for "#RRGGBB" or a colour name from Globals.colors.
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
