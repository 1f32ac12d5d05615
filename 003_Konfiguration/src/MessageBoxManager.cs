// Stand-in fuer den MessageBoxManager (Windows-Hook, der die Knoepfe der Standard-MessageBox
// umbeschriftet). Unter Mono gibt es den Hook nicht: die Beschriftungen werden gehalten,
// Register/Unregister tun nichts, die Knoepfe behalten ihre Standardtexte und -ergebnisse.
namespace Konfiguration
{
    public static class MessageBoxManager
    {
        public static string OK = "OK";
        public static string Cancel = "Abbrechen";
        public static string Yes = "Ja";
        public static string No = "Nein";

        public static void Register()
        {
        }

        public static void Unregister()
        {
        }
    }
}
