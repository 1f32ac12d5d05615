using System;
using System.Windows.Forms;

namespace Rundholz
{
    /// <summary>
    /// Programmstart: Kommandozeile auswerten, App anlegen und initialisieren, dann die
    /// Nachrichtenschleife ohne Hauptformular (die Timer aus InitApp öffnen das erste Formular).
    /// </summary>
    public static class Program
    {
        /// <summary>Schalter "NoGIS" (/NoGIS oder -NoGIS): BayWIS und GeoViewer nicht starten.</summary>
        public static bool bArgNoGIS;

        [STAThread]
        public static void Main(string[] args)
        {
            foreach (string arg in args)
                if (arg.TrimStart('/', '-').Equals("NoGIS", StringComparison.OrdinalIgnoreCase)) bArgNoGIS = true;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            App app = new App();
            if (!app.InitApp()) return;
            Application.Run();
        }
    }
}
