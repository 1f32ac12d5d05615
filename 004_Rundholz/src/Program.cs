using System;
using System.Windows.Forms;

namespace Rundholz
{
    /// <summary>
    /// Program start: reads the command line, creates and initialises the App, then runs the
    /// message loop without a main form (the timers from InitApp open the first form).
    /// </summary>
    public static class Program
    {
        /// <summary>Switch "NoGIS" (/NoGIS or -NoGIS): do not start BayWIS and GeoViewer.</summary>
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
