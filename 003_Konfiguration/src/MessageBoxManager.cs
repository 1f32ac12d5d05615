// Stand-in for the MessageBoxManager (a Windows hook that relabels the buttons of the standard
// MessageBox). Mono has no such hook: the labels are kept,
// Register/Unregister do nothing, the buttons keep their standard texts and results.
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
