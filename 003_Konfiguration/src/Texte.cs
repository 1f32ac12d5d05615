/*
 * Lets the user override the built-in display texts of one screen section of the interface
 * configuration, which is stored as XML in the file at Globals.konfigoberflaeche. The constructor
 * takes an idType, and ReadKonfig uses it to choose a section element under Konfiguration/Texte
 * and a list of default strings. ReadKonfig then syncs that section's Text nodes with the list,
 * sorts them, and fills a two-column grid: defaults on the left, overrides on the right. Edits
 * pass through tbLangtext between grid_BeforeCustomEdit and grid_AfterCustomEdit. Saving copies
 * the grid column back into the Neu nodes, drops every Text node that carries no real override,
 * and rewrites the whole file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Konfiguration
{
    public partial class Texte : Form
    {
        /// <summary>
        /// Whole configuration document, loaded in ReadKonfig and written back unchanged apart from
        /// the Texte subtree in Speichern; it stays null if loading fails.
        /// </summary>
        public XmlDocument doc = null;
        /// <summary>
        /// Root element Konfiguration; ReadKonfig assumes it exists and builds every other node
        /// reference from it.
        /// </summary>
        private XmlNode node_konfig = null;
        /// <summary>
        /// The Texte element under the root, created by ReadKonfig when missing; ClearTexte walks
        /// all of its child sections, not only the current one.
        /// </summary>
        private XmlNode node_texte = null;
        /// <summary>
        /// Section element chosen by idType (for example Allgemein for 0 or Variablen for 99) whose
        /// Text children this form edits.
        /// </summary>
        private XmlNode node_texte_form = null;
        /// <summary>
        /// Text elements of the current section, each holding a Standard and a Neu child; grid row
        /// i matches entry i, so the list must be re-selected after any structural change before
        /// indexes are used again.
        /// </summary>
        private XmlNodeList node_texte_form_texte = null;
        /// <summary>
        /// Set by tbKurztext_TextChanged only while bCanSelect is true; btAbbruch_Click reads it to
        /// decide whether to offer saving.
        /// </summary>
        private bool bChanged;
        /// <summary>
        /// False while grid_BeforeCustomEdit loads text into tbLangtext, so that programmatic
        /// filling of the editor does not count as a user change.
        /// </summary>
        private bool bCanSelect = false;
        /// <summary>
        /// Section selector passed to the constructor; ReadKonfig maps 0 to 22 and 99 to a section
        /// name and default list.
        /// </summary>
        public int idType;
        
        /// <summary>
        /// Default strings of the current section in their display order; each string is both the
        /// Standard value and the key used to match existing Text nodes.
        /// </summary>
        private string[] strTexte = null;

        /// <summary>
        /// The designer controls must exist before the title and the grid columns are touched, so
        /// InitializeComponent runs first and ReadKonfig follows it.
        /// </summary>
        public Texte(int idtype)
        {
            InitializeComponent();

            // Titles are set only for the ids listed below; for any other id the form keeps the
            // designer title "Texte".
            idType = idtype;
            if (idType == 99) this.Text = "Texte - Variablen";
            if (idType == 0) this.Text = "Texte - Allgemein";
            if (idType == 1) this.Text = "Texte - Hauptmenü";
            if (idType == 2) this.Text = "Texte - Listen-Auswahl";
            if (idType == 3) this.Text = "Texte - Kopfdaten";
            if (idType == 4) this.Text = "Texte - Losdaten";
            if (idType == 5) this.Text = "Texte - Systeminfo";
            if (idType == 6) this.Text = "Texte - Einstellungen";
            if (idType == 7) this.Text = "Texte - Los-Übersicht";
            if (idType == 8) this.Text = "Texte - Polter-Übersicht";
            if (idType == 9) this.Text = "Texte - Polterdaten";
            if (idType == 10) this.Text = "Texte - Waldort-Übersicht";
            if (idType == 11) this.Text = "Texte - Waldortdaten";
            if (idType == 12) this.Text = "Texte - Vorbel-Übersicht";
            if (idType == 13) this.Text = "Texte - Vorbeldaten";
            if (idType == 14) this.Text = "Texte - Holzdaten";
            if (idType == 15) this.Text = "Texte - Mantel-Übersicht";
            if (idType == 16) this.Text = "Texte - Sektions-Übersicht";
            if (idType == 17) this.Text = "Texte - Vorschau";
            if (idType == 18) this.Text = "Texte - Umbuchung";
            if (idType == 19) this.Text = "Texte - Ausdruck";
            if (idType == 20) this.Text = "Texte - Foto-Übersicht";

            StartPosition = FormStartPosition.CenterScreen;
            // Loads the file, syncs the section and fills the grid straight away, so the form
            // shows its data as soon as it is constructed.
            ReadKonfig();

            // Reset after the grid has been filled, so the form always starts as unchanged
            // whatever happened while loading.
            bChanged = false;
        }

        /// <summary>
        /// Public so callers can reload the file; each call replaces doc and rebuilds the grid from
        /// the file on disk, which discards unsaved grid edits. On any exception, such as a missing
        /// file, bad XML or a missing Konfiguration root, only the message is shown and the grid
        /// may stay empty.
        /// </summary>
        public void ReadKonfig()
        {//Konfig
            try
            {
                // The file is read as UTF-8; the reader stays open until the grid is filled and is
                // released by the using block.
                using (StreamReader sr = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(sr);
                    // SelectSingleNode with a bare name only matches a root element called
                    // Konfiguration; if there is none, node_konfig is null and the next line
                    // throws into the catch.
                    node_konfig = doc.SelectSingleNode("Konfiguration");

                    // A missing Texte container is added only in memory; it reaches the file only
                    // if the user saves.
                    if (node_konfig.SelectSingleNode("Texte") == null)
                    {
                        XmlElement element1 = doc.CreateElement("Texte");
                        node_konfig.AppendChild(element1);
                    }

                    node_texte = node_konfig.SelectSingleNode("Texte");

                    // Headers are reset on every load because the Variablen case below renames
                    // them, and another load on the same form would otherwise keep those names.
                    columnStandard.HeaderText = "Standard";
                    columnNeu.HeaderText = "Neu";

                    //Variablen
                    if (idType == 99)
                    {
                        // Variables are placeholders rather than translations, so the columns are
                        // labelled as variable name and assigned text.
                        columnStandard.HeaderText = "Variable";
                        columnNeu.HeaderText = "Text";

                        // This find-or-create pattern repeats for every section: append an empty
                        // element when it is absent, then select it, so node_texte_form is never
                        // null for a known idType.
                        if (node_texte.SelectSingleNode("Variablen") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Variablen");
                            node_texte.AppendChild(element1);
                        }
                        node_texte_form = node_texte.SelectSingleNode("Variablen");
                        // Twenty placeholders $var1$ to $var20$; as Standard values they act only
                        // as keys, and their Neu text starts empty (see the sync loop).
                        strTexte = new string[] { "$var1$", "$var2$", "$var3$", "$var4$", "$var5$", "$var6$", "$var7$", "$var8$", "$var9$", "$var10$", "$var11$", "$var12$", "$var13$", "$var14$", "$var15$", "$var16$", "$var17$", "$var18$", "$var19$", "$var20$" };
                    }

                    //allgemeine Texte in XmlNode Allgemein schreiben
                    if (idType == 0)
                    {
                        // Section names in the XML do not always match the titles; for example
                        // idType 1 uses Hauptmenue and idType 7 uses Losauswahl, and these element
                        // names are what the file contains.
                        if (node_texte.SelectSingleNode("Allgemein") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Allgemein");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Allgemein");

                        // The order of this array sets both the grid row order and the element
                        // order in the saved file; entries such as $feld$ and xxx are kept
                        // literally as part of the key.
                        strTexte = new string[] { "OK", "JA", "NEIN", "Abbruch", "Achtung!", "Frage", "Auswahl", "Eingabe '$feld$' fehlt!",
                        "Eingabe in '$feld$' unzulässig!", "Falsches Datum! (TT.MM.JJJJ)", "Falsches Format, es muss 'xx xx xx.xx' sein!",
                        "Falsches Format, es muss 'xx.xxxxxx' sein!", "Falsches Format, es muss 'xxxxxxx' sein!",
                        "Mobile Rundholz-NG wird gestartet. Dies kann einige Sekunden dauern, bitte warten!", "Initialisierung...",
                        "Funktion noch nicht verfügbar.", "Registry-Key kann nicht geschrieben werden!",
                        "Keine Datenbank gefunden, eine neue wird erstellt!",
                        "Datenbank von alter Version gefunden. Datenbank wird gelöscht und neu erstellt!", "Konvertiere Datenbank...",
                        "Fehler bei Datenbank-Konvertierung, ursprüngliche Daten wurden wiederhergestellt!", "Datenbank erfolgreich konvertiert.",
                        "Konfiguration hat alte Struktur und muss daher mit dem Konfigurationsprogramm am PC konvertiert werden!",
                        "Empfange GPS-Daten, aber noch keine Position fixiert. Bitte warten...", "N:", "O:", "Satelliten:", "Genauigkeit:",
                        "Positionsdienst kann nicht angesprochen werden, bitte Windows-Einstellungen kontrollieren!",
                        "Positionsdienst läuft, dieser liefert aber noch keine Position. Bitte warten...",
                        "Positionsdienst liefert noch keine genaue Position. Bitte warten...",
                        "max. Abweichung:", "Karte", "Eingabe", "Datenbank wurde gesichert (xxxx_Version.sdf) und auf neue Struktur konvertiert.",
                        "Funktion nicht möglich!", "GeoViewer wird gestartet...", "GeoViewer ist nicht lizenziert!", "Kein GPS-Modul gefunden!",
                        "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!",
                        "Fehler: kein GPS-Programm-Port im System konfiguriert!",
                        "Funktion nicht möglich, da kein GIS-Programm konfiguriert!", "Alles markieren",
                        "Neue Version verfügbar, wir empfehlen ein Update zu machen. In 8 Tagen nochmals erinnern?",
                        "Fehlfunktion Datenzugriff, bitte Programm neu starten!", "Zugriff auf Verzeichnis 'xxx' nicht möglich!",
                        "Programmdateien fehlerhaft, Änderungsdatum ist falsch (z.B. falsches Kopieren/Entpacken)!",
                        "Systemdatum/-zeit falsch!", "Externe SD-Karte für Datensicherung verwenden?", "Bitte warten, Vorgang kann etwas dauern...",
                        "(kein autom. Standby)", "Datei 'xxx' nicht gefunden!", "Zuletzt verwendete(n) $feld$ vorbelegen?",
                        "Prüfe Datensicherungen...", "GeoViewer: Konfigurierte Karte existiert nicht!",
                        "Stammzahlerfassung", "Öffnen", "Zoom", "Zählen", "Zurücksetzen", "Kontrollbild", "Speichern", "Kontrollbild wurde gespeichert." };

                    }//end allgemein

                    //Hauptmenü
                    if (idType == 1)
                    {
                        // Each branch below fills strTexte with the defaults of one screen; adding
                        // a string to an array adds a row on the next load, and removing one
                        // deletes the matching stored override.
                        if (node_texte.SelectSingleNode("Hauptmenue") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Hauptmenue");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Hauptmenue");

                        strTexte = new string[] { "Mobile Rundholz-NG", "Listen-Auswahl", "System-Info", "Funktionen/ Einstellungen",
                        "Programm beenden?", "Konfigurations-Auswahl anzeigen?", "Datenbank-Auswahl anzeigen? " };
                    }//end hauptmenu

                    //Listenauswahl
                    if (idType == 2)
                    {
                        if (node_texte.SelectSingleNode("Listenauswahl") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Listenauswahl");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Listenauswahl");

                        strTexte = new string[] { "Soll die angewählte Liste wirklich gelöscht werden?", "Alle Daten der Liste gehen verloren! Liste wirklich löschen?",
                        "Die bestehende Modell-Liste muss gelöscht werden, bevor eine neue angelegt werden kann!", 
                        "Soll Modell mit Angaben aus markierter Liste vorbelegt werden?", "Holzaufnahme in Modell-Liste nicht möglich!",
                        "Mindestens ein Los ist zur DÜ markiert! Das Markieren der Liste ist nicht möglich!",
                        "Bitte wählen Sie die Art der DÜ: ALLE Eingaben oder nur NEUE Eingaben übertragen?", "Alle", "Neue",
                        "MODELL", "Es wird nun eine neue Liste angelegt!", "Funktion nicht möglich, da keine Liste markiert!",
                        "Bitte zuerst Liste zur DÜ markieren!", "Keine Holzdaten vorhanden. Trotzdem zur DÜ markieren?",
                        "DÜ erfolgreich abgeschlossen!", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!",
                        "DÜ-Kopie nicht möglich, da kein Zugriff auf Export2-Verzeichnis!", 
                        "Upload fehlgeschlagen (keine Fehlerbeschreibung von Netlogistik erhalten)",
                        "Netlogistik-Upload erfolgreich abgeschlossen!", "FTP-Upload erfolgreich abgeschlossen!", "Import abgeschlossen!",
                        "Liste 'xxx' existiert bereits, daher Import nicht möglich!", "Es sind über 100 Listen vorhanden, bitte unnötige Listen löschen!",
                        "Keine Konfiguration am FTP-Server gefunden!", "Keine Kontakte am FTP-Server gefunden!",
                        "DÜ nicht möglich da bereits ein Los einzeln übertragen wurde!", "FTP-Upload Fehler: Datei nicht vorhanden.",
                        "Keine Konfiguration gefunden!", "Keine Kontakte gefunden!",
                        "Sende markierte Listen", "Empfange Listen", "Empfange Konfiguration" };
                    }//end Listenauswahl

                    //Kopfdaten
                    if (idType == 3)
                    {
                        if (node_texte.SelectSingleNode("Kopfdaten") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Kopfdaten");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Kopfdaten");

                        strTexte = new string[] { "Vorgaben aus MODELL übernehmen?", "Koordinaten allen Holzdaten, Poltern und Losen der Liste zuordnen?",
                         "Nummer existiert bereits, bitte ändern!", "Kontakt-Auswahl", "Keine Kontakte gefunden!"};
                    }//end Kopfdaten

                    //Losdaten
                    if (idType == 4)
                    {
                        if (node_texte.SelectSingleNode("Losdaten") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Losdaten");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Losdaten");

                        strTexte = new string[] { "Koordinaten allen Holzdaten des Loses zuordnen?", "Nummer existiert bereits, bitte ändern!" };
                    }//end Losdaten

                    //Systeminfo
                    if (idType == 5)
                    {
                        if (node_texte.SelectSingleNode("Systeminfo") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Systeminfo");
                            node_texte.AppendChild(element1);
                        }
                        node_texte_form = node_texte.SelectSingleNode("Systeminfo");
                        strTexte = new string[] { "Systeminfo", "Software:", "Lizenz:", "Hardware-ID:", "Geräte S/N:", "Akkuzustand:", "Lizenzierung" };

                    }//end Systeminfo

                    //Einstellungen
                    if (idType == 6)
                    {
                        if (node_texte.SelectSingleNode("Einstellungen") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Einstellungen");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Einstellungen");

                        strTexte = new string[] { "Funktionen/Einstellungen", "Sounds beim Tippen:", "Ein", "Aus", "Lizenzierung", "Geräte S/N:",
                        "Hardware-ID:", "Lizenz:", "Status:", "Vollversion", "Basis-Vollversion", "Plus-Vollversion", "Demo-Zeitraum abgelaufen",
                        "Demoversion (xxx Tag)", "Demoversion (xxx Tage)", 
                        "Sie arbeiten mit einer Demoversion! Demo-Zeitraum: xxx Tag(e)", "Fortsetzen",
                        "Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!", "Korrekte Lizenz.",
                        "Demo-Hinweis wird bis Ablauf nicht angezeigt.","Lizenz ungültig!",
                        "Zur Übernahme der Einstellungen wird Programm nun beendet, bitte neu starten!",
                        "Für diese Version wird eine neue Lizenznummer benötigt!", "Aktivieren", "Demo",
                        "Manuelle Datensicherung durchführen?", "Datensicherung ist abgeschlossen!", "Auswahl Datensicherungen", "Auswahl PDF",
                        "Datenwiederherstellung wurde durchgeführt!", "Erstelle Datensicherung, bitte warten...",
                        "Achtung, hiermit werden alle Holzdaten gelöscht!", "GPS-Empfang 'Ständig' oder bei 'Bedarf' oder 'Aus'?", "Ständig", "Bedarf",
                        "Automatische Datensicherung aktivieren?", "Signal bei 10ter Holznummer:", "GeoViewer aktivieren?",
                        "Kluppen-Modus ausgeschaltet!", "Kluppen-Modus aktiviert!", "Ausdruck-Einstellungen", "Drucker:", "Pfad:", "Port:", "Baud:",
                        "Anzeige:", "Variante:", "Polterdaten drucken:", "Keine Speicherkarte gefunden, Sicherungsort auf Programmverzeichnis ändern?",
                        "Lizenz entfernen", "Lizenz entfernen, das Programm kann dann am Gerät nie mehr verwendet werden?",
                        "Lizenzentfernung ist endgültig, sind Sie wirklich sicher?", "Lizenz wurde deaktiviert!", "Deaktivierungscode:", 
                        "Kamera-Einstellungen", "Kamera:", "Auflösung:", "Framerate:",
                        "Kubatur in Listen-Auswahl anzeigen?"};
                    }//end Einstellungen

                    //Losübersicht
                    if (idType == 7)
                    {
                        if (node_texte.SelectSingleNode("Losauswahl") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Losauswahl");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Losauswahl");

                        strTexte = new string[] { "Los inklusive zugehöriger Holzdaten wirklich löschen?", "Los inklusive zugehöriger Polter und Holzdaten wirklich löschen?",
                        "Liste ist bereits zur DÜ markiert! Das Markieren des Loses ist nicht möglich!", "Bitte zuerst Los zur DÜ markieren!",
                        "Los-DÜ nicht möglich, da bereits gesamte Liste übertragen wurde!", "Los enthält keine Polter, trotzdem übertragen?" };
                    }//end Losauswahl

                    //Polterübersicht
                    if (idType == 8)
                    {
                        if (node_texte.SelectSingleNode("Polterauswahl") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Polterauswahl");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Polterauswahl");

                        strTexte = new string[] { "Polter inklusive zugehöriger Holzdaten wirklich löschen?", "Polterdaten enthalten keine Koordinaten!",
                        "Keine Polterdaten mit Koordinaten vorhanden!", "Polterdaten enthalten teilweise keine Koordinaten!",
                        "Für diese Funktion wird Lizenz GeoViewer-Plus benötigt, es ist aber nur GeoViewer-Basis lizenziert!",
                        "Alle Polter in Karte anzeigen?", "Stückzahl aus der Erfassung übernehmen" };
                    }//end Polterauswahl

                    //Polterdaten
                    if (idType == 9)
                    {
                        if (node_texte.SelectSingleNode("Polterdaten") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Polterdaten");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Polterdaten");

                        strTexte = new string[] {"Polterdaten", "Koordinaten allen Holzdaten des Polters zuordnen?", "Nummer existiert bereits, bitte ändern!", 
                        "Polter-Neuanlage wirklich abbrechen und zugehörige Foto(s) löschen?", "Zuletzt verwendete Position vorbelegen?"};
                    }//end Polterdaten

                    //Waldort-Übersicht
                    if (idType == 10)
                    {
                        if (node_texte.SelectSingleNode("Waldortauswahl") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Waldortauswahl");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Waldortauswahl");

                        strTexte = new string[] { "Waldort löschen nicht möglich, da diesem Holzdaten zugeordnet sind!",
                        "Waldort löschen nicht möglich, da zu diesem eine Vorbelegung existiert!",
                        "Soll der gewählte Waldort wirklich gelöscht werden?" };
                    }//end Waldortauswahl

                    //Waldortdaten
                    if (idType == 11)
                    {
                        if (node_texte.SelectSingleNode("Waldortdaten") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Waldortdaten");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Waldortdaten");

                        // Single-entry lists work the same way: one Text node, one grid row.
                        strTexte = new string[] { "Waldortdaten" };
                    }//end Waldortdaten

                    //Vorbelauswahl
                    if (idType == 12)
                    {
                        if (node_texte.SelectSingleNode("Vorbelauswahl") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Vorbelauswahl");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Vorbelauswahl");

                        strTexte = new string[] { "Neu Rund", "Neu Schicht", "Löschen", "Öffnen", "Auto", "Modell", 
                        "Soll die gewählte Vorbelegung wirklich gelöscht werden?", "Modell-Vorbelegung wurde deaktiviert!",
                        "Angewählte Vorbelegung wurde als Modell aktiviert!" };
                    }//end Vorbelegungsauswahl

                    //Vorbeldaten
                    if (idType == 13)
                    {
                        if (node_texte.SelectSingleNode("Vorbeldaten") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Vorbeldaten");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Vorbeldaten");

                        strTexte = new string[] { "Vorbelegungen" };
                    }//end Vorbeldaten

                    //Holzdaten
                    if (idType == 14)
                    {
                        if (node_texte.SelectSingleNode("Holzdaten") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Holzdaten");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Holzdaten");

                        strTexte = new string[] { "Rundholz", "Schichtholz", "Mantelvermessung", "MV-Hochrechnung", "Sektionsvermessung",
                        "SV-Hochrechnung", "*** Suchen ***", "Nächste Holznummer:", "Eingabe gefunden. Suche fortsetzen?",
                        "Keine (weiteren) Eingaben vorhanden!", "Suche abgeschlossen, keine entsprechende Eingabe gefunden!",
                        "Waldort fehlt!", "Waldort fehlt! Ohne Waldorteingabe fortsetzen?", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?",
                        "Holznummer existiert bereits, bitte korrigieren!", "Durchmesser korrekt?", "Länge korrekt?", "Höhe korrekt?",
                         "Massen-Angaben zu hoch!", "Polter wird bereits verwendet, bitte ändern!", "Polter-Nummer wirklich ändern?",
                         "Los/Polter-Nummer wirklich ändern?", "Vorbelegung aus aktueller Eingabe anlegen?",
                         "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?",
                         "Für aktuelle Suchkriterien ist keine Vorbelegung definiert, trotzdem speichern?",
                         "Aktuelle Angaben weichen von Vorbelegung ab, trotzdem speichern?", "Neues Los wird angelegt! Losangaben sofort bearbeiten?",
                         "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?",
                         "Aktuellen Satz wirklich löschen?", "Dieses Löschen bewirkt das Löschen des gesamten Klammerstammes! Trotzdem fortsetzen?",
                         "Bei Klammerstamm nur ein Stück erlaubt!", "Satz nachträglich auf Klammerstamm ändern und Folgestück einfügen?",
                         "Zweites Folgestück einfügen?", "Max. 2 Folgestücke pro Klammerstamm möglich!", "Los wurde im gesamten Polter geändert!",
                         "Waldort wurde im gesamten Polter geändert!", "Kalamität wurde im gesamten Polter geändert!",
                         "Nutzungsart wurde im gesamten Polter geändert!","Koordinaten wurden im gesamten Polter geändert!",
                         "Mantelvermessung verlassen und löschen (da leer)?", "Verlassen erst nach Hochrechnung möglich!",
                         "Keine Manteleingaben vorhanden!", "Stück-Angabe zu hoch!", "Gesamtstück muss mindestens so hoch wie Anzahl der vermessenen Stämme sein!", 
                         "Stichprobenumfang zu gering!", "Stichprobenumfang zu gering! Möchten Sie fortfahren?",
                         "Rundungsdifferenz aufgetreten, es müssen mehr oder weniger Stämme vermessen werden!", "Hochrechnung abgeschlossen!",
                         "Alle Sektionen sind vermessen, Hochrechnung wird nun durchgeführt!", "Hochrechnung nicht möglich, da noch nicht alle Sektionen erfasst sind!",
                         "Verlassen erst nach Erfassung aller Sektionen möglich!", "Bitte zu ändernde Taste wählen!",
                         "Nun neuen Wert auswählen!", "Übersicht", "Übersichts-Filter", "Favoriten zurück setzen?", "Vorbelegung als Modell aktivieren?",
                         "Modell-Vorbelegung deaktivieren?", "Neuer Polter?", "Summe der Anteile <> 100%!"
                        };
                    }//end Holzdaten

                    //Mantelübersicht
                    if (idType == 15)
                    {
                        if (node_texte.SelectSingleNode("Mantelauswahl") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Mantelauswahl");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Mantelauswahl");

                        strTexte = new string[] { "Neu", "Öffnen", "Löschen", "Eine Mantelvermessung muss vorher markiert werden!",
                        "Mantelvermessung wirklich löschen?"};
                    }//end Mantelvermessung

                    //Sektionsübersicht
                    if (idType == 16)
                    {
                        if (node_texte.SelectSingleNode("Sektionsauswahl") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Sektionsauswahl");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Sektionsauswahl");

                        strTexte = new string[] { "Neu", "Öffnen", "Löschen", "Eine Sektionsvermessung muss vorher markiert werden!",
                        "Sektionsvermessung wirklich löschen?", "Polterabmessungen wirklich übernehmen und Sektionen entsprechend ändern?",
                        "Sektionslängen vom A-Teil wurden geändert!", "Hochrechnung nicht möglich, da keine Sektionshöhen vorhanden!",
                        "Länge A-Teil muss exakt ein Vielfaches der Sektionslänge sein, der Rest muss im B-Teil erfasst werden!",
                        "Wert passt nicht zur Anzahl der erfassten Höhen!",
                        "Hochrechnung durchführen oder Polter auch hinten vermessen?", "Hoch", "hinten", 
                        "Höhenerfassung ist vollständig, Hochrechnung wird nun durchgeführt!",
                        "Höhe B-vorne existiert, daher muss Länge B-vorne erfasst werden!",
                        "Höhe B-hinten existiert, daher muss Länge B-hinten erfasst werden!",
                        "Höhe B-vorne existiert, aber Polterlänge vorne zu kurz!",
                        "Höhe B-hinten existiert, aber Polterlänge hinten zu kurz!",
                        "Sektionsvermessung verlassen und komplett löschen?",
                        "Polterlänge B-vorne/B-hinten ist größer/gleich wie Sektionslänge! Trotzdem Fortsetzen?",
                        "Wegen Änderung der Sektionslänge wurden die Polterlängen neu berechnet, bitte kontrollieren!",
                        "Stärkeklassenverteilung erfassen?", "Stück", "Prozent", "Stärkeklassenerfassung löschen und überspringen?",
                        "Summe aller Prozente ungleich 100 (aktuell xx.xx%), bitte korrigieren!", "Änderungen gehen verloren, trotzdem verlassen?"};
                    }//end Sektionsvermessung

                    //Vorschau
                    if (idType == 17)
                    {
                        if (node_texte.SelectSingleNode("Vorschau") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Vorschau");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Vorschau");

                        strTexte = new string[] {"Summe", "Listen-Summe", "Los-Summe", "Polter-Summe", "Vorschau-Filter", "Los", "PNr", "HNr",
                        "Länge", "Lä", "HA", "HS", "Gkl", "Stkl", "WO", "Los existiert nicht!",
                        "Vorschau", "Filter", "Lose", "alle", "keine", "Gesamt", "Rund", "Schicht", "Sektionen", "Mantel", "Preise", "Ausdruck",
                        "Rundholz", "Schichtholz", "Mantelvermessung", "Sektionsvermessung", "Gesamtsumme", "FM", "Stk", "DM",
                        "Es fehlen noch Preise!", "Preise sind vollständig!", "%", "Preis", "ø-Preis"};
                    }//end Vorschau

                    //Umbuchung
                    if (idType == 18)
                    {
                        if (node_texte.SelectSingleNode("Umbuchung") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Umbuchung");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Umbuchung");

                        strTexte = new string[] { "Umbuchung", "*** Umbuch-Bereich ***", "*** Ändern auf ***", "HNr", "Los",
                        "PNr", "WO", "Kal", "Nutz", "Frei1", "Los nicht vorhanden, Umbuchung nicht möglich!",
                        "Polter unter 'Ändern auf' existiert nicht! Polter nun neu anlegen?",
                        "Polter wird in anderer Erfassungsart verwendet, Umbuchung nicht möglich!",
                        "Keine entsprechenden Holzdaten gefunden!", "Holzdaten umgebucht!", "Angaben zu ungenau, Umbuchung nicht möglich!"};
                    }//end Umbuchung

                    //Ausdruck
                    if (idType == 19)
                    {
                        if (node_texte.SelectSingleNode("Ausdruck") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Ausdruck");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Ausdruck");

                        strTexte = new string[] { "Ausdruckmenü", "Firmenkopf", "Kopfdaten", "Aufnahmeliste", "Verdichtung", 
                        "MV Polter- Übersicht", "Rechnung", "Rechnungs- nummer", "Lieferscheins- nummer", "Gutschrift",
                        "Gutschrifts- nummer","Abschlusstext","Abschlusstext ändern", "Zu- und Abschläge",
                        "Firmenkopf ändern", "Briefkopf",
                        "Drucken", "Bitte zuerst fehlende Preise erfassen!", "Keine Zu-/Abschläge vorhanden.",
                        "Zugriff auf Datei 'xxx' nicht möglich, da diese von einem anderen Programm verwendet wird.", "Rundholz", 
                        "Schichtholz", "Mantelvermessung", "Sektionsvermessung", "Rechnung Nr.", "Lieferschein Nr.", "Gutschrift Nr.",
                        "Summe:", "Summe Rundholz:", "Summe Schichtholz:", "Polterdaten drucken?", "Ausdruck fertiggestellt.",
                        "Summe Probestämme:", "Summe Polter:", "Einstellungen", "Fehler beim Initialisieren des Druckers!",
                        "Für Briefkopf 'Käufer' oder 'Verkäufer' verwenden?", "Welche Kontakt-Angaben sollen gedruckt werden?",
                        "Käufer", "Verkäufer", "Alle", "Keine", "Briefkopf enthält keine Daten, trotzdem fortsetzen?",
                        "Käufer-Angaben fehlen, trotzdem fortsetzen?", "Verkäufer-Angaben fehlen, trotzdem fortsetzen?",
                        "fm", "Sektion:", "Höhe vorne:", "Höhe hinten:"};
                    }//end Ausdruck

                    //FotoUebersicht
                    if (idType == 20)
                    {
                        if (node_texte.SelectSingleNode("Fotoauswahl") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Fotoauswahl");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Fotoauswahl");

                        strTexte = new string[] {"Foto-Übersicht", "Foto-Aufnahme", "Foto wirklich löschen?",
                        "Keine Kamera gefunden!"};
                    }//end Fotoauswahl

                    //Nummernfolgen
                    if (idType == 21)
                    {
                        // Ids 21 and 22 have a section and default texts here but no title branch
                        // in the constructor.
                        if (node_texte.SelectSingleNode("Nummernfolgen") == null)
                        {
                            XmlElement element1 = doc.CreateElement("Nummernfolgen");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("Nummernfolgen");

                        strTexte = new string[] { "Kopfsatz der Nummernfolge", 
                        "Nummernfolgennummer existiert bereits! Bitte ändern Sie Ihre Eingabe!" };
                    }//end Nummernfolgen

                    //NF-Auswahl
                    if (idType == 22)
                    {
                        // The element name NF-Auswahl contains a hyphen, which is a legal XML
                        // name, so the bare-name XPath lookup still matches it.
                        if (node_texte.SelectSingleNode("NF-Auswahl") == null)
                        {
                            XmlElement element1 = doc.CreateElement("NF-Auswahl");
                            node_texte.AppendChild(element1);
                        }

                        node_texte_form = node_texte.SelectSingleNode("NF-Auswahl");

                        strTexte = new string[] { "Soll die angewählte Nummernfolge wirklich gelöscht werden?" };
                    }//end Nummernfolgen-Auswahl

                    //Textliste nach neuen Text durchsuchen
                    node_texte_form_texte = node_texte_form.SelectNodes("Text");
                    // Adds a Text node for each default string that has no node in the section
                    // yet; the flag neu is set to true when a matching Standard already exists.
                    for (int i = 0; i < strTexte.Length; i++)
                    {
                        bool neu = false;
                        // The count is taken fresh for each string because the list is re-selected
                        // whenever a node is appended; a null list counts as zero nodes.
                        int iTotalText = 0;
                        // A default string that appears twice in strTexte matches the node created
                        // for its first occurrence, so it yields only one node.
                        if (node_texte_form_texte != null) iTotalText = node_texte_form_texte.Count;
                        for (int x = 0; x < iTotalText; x++)
                            if (node_texte_form_texte[x].SelectSingleNode("Standard").InnerText == strTexte[i]) neu = true;

                        // Only strings with no existing match get a new node, so existing
                        // overrides in Neu are never overwritten here.
                        if (!neu)
                        {
                            XmlElement element2 = doc.CreateElement("Text");
                            node_texte_form.AppendChild(element2);
                            // The list is re-selected so the new empty Text element can be reached
                            // by index; it was appended last, so it sits at the old count.
                            // Example: 3 existing nodes give iTotalText 3, and the new node is
                            // entry 3.
                            node_texte_form_texte = node_texte_form.SelectNodes("Text");

                            element2 = doc.CreateElement("Standard");
                            element2.InnerText = strTexte[i];
                            // The Standard child holds the default string exactly as written in
                            // strTexte; later matching compares InnerText exactly, so any change
                            // in spelling or spacing counts as a different text.
                            node_texte_form_texte[iTotalText].AppendChild(element2);

                            // For normal sections Neu starts equal to Standard, which Taste shows
                            // as an empty override cell and ClearTexte treats as no override.
                            element2 = doc.CreateElement("Neu");
                            if (!(idType == 99)) element2.InnerText = strTexte[i];    //Standard bei Variablen nicht einlesen
                            node_texte_form_texte[iTotalText].AppendChild(element2);
                        }
                    }//End neuer Text

                    //Textliste auf nicht mehr vorhandene Texte durchsuchen
                    for (int j = 0; j < node_texte_form_texte.Count; j++)
                    {
                        // Removes stored Text nodes whose Standard is no longer in strTexte, so
                        // overrides of texts that have been dropped disappear from the section.
                        bool gefunden = false;
                        for (int k = 0; k < strTexte.Length; k++)
                            if (node_texte_form_texte[j].SelectSingleNode("Standard").InnerText == strTexte[k]) gefunden = true;
                        if (!gefunden)
                        {
                            // After removal the list is re-selected and the scan restarts from the
                            // top, since indexes past the removed node have shifted.
                            node_texte_form.RemoveChild(node_texte_form_texte[j]);
                            node_texte_form_texte = node_texte_form.SelectNodes("Text");
                            // Set to -1 because the loop's increment brings it to 0, which
                            // restarts the scan with the new list.
                            j = -1;
                        }
                    }//end nicht vorhandene Texte

                    //Textliste sortieren für Konfig-Datei
                    for (int l = 0; l < strTexte.Length; l++)
                    {
                        // For each default in order, its node is detached and appended at the end;
                        // after the pass the Text nodes appear in strTexte order. Example: stored
                        // order C,A,B with defaults A,B,C moves A, then B, then C to the end,
                        // giving A,B,C.
                        for (int k = 0; k < node_texte_form_texte.Count; k++)
                            if (strTexte[l] == node_texte_form_texte[k].SelectSingleNode("Standard").InnerText)
                            {
                                // RemoveChild followed by AppendChild moves the node rather than
                                // copying it, so any Neu override goes with it.
                                node_texte_form.RemoveChild(node_texte_form_texte[k]);
                                node_texte_form.AppendChild(node_texte_form_texte[k]);
                                break;
                            }
                    }

                    //Textliste zum Anzeigen vorbereiten
                    node_texte_form_texte = node_texte_form.SelectNodes("Text");
                    // Filling happens inside the try, so an error while building rows is reported
                    // by the same message box as a load error.
                    FillTexte();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                // Only the message text is shown; doc and the node fields may be left partly set,
                // and the form still opens.
                MessageBox.Show(ex.Message);
            }

        }//Konfig

        /// <summary>
        /// Rebuilds the grid from node_texte_form_texte, one row per Text node in list order;
        /// clearing first means repeated calls never duplicate rows.
        /// </summary>
        private void FillTexte()
        {
            grid.Rows.Clear();
            for (int i = 0; i < node_texte_form_texte.Count; i++)
            {
                Taste(i);
            }
        }//end filltexte

        /// <summary>
        /// Builds grid row i from Text node i: column 0 shows the Standard text and column 1 shows
        /// the override. The parameter is an index into node_texte_form_texte, so that list must be
        /// current.
        /// </summary>
        private void Taste(int i)
        {
            Resco.Controls.SmartGrid.Row newrow;

            // When Neu equals Standard there is no real override, so column 1 is left empty;
            // otherwise it shows Neu. For variables Neu starts as an empty string, which differs
            // from the placeholder name, so the else branch shows an empty cell as well.
            if (node_texte_form_texte[i].SelectSingleNode("Standard").InnerText == node_texte_form_texte[i].SelectSingleNode("Neu").InnerText)
                newrow = new Resco.Controls.SmartGrid.Row(
                     new string[] { node_texte_form_texte[i].SelectSingleNode("Standard").InnerText, null });
            else
                newrow = new Resco.Controls.SmartGrid.Row(
                     new string[] { node_texte_form_texte[i].SelectSingleNode("Standard").InnerText, node_texte_form_texte[i].SelectSingleNode("Neu").InnerText });

            // Matches the designer's RowHeight of 23 so rows added in code look the same as the
            // layout.
            newrow.Height = 23;
            grid.Rows.Add(newrow);
        }

        /// <summary>
        /// Save path: commit any open cell edit, write the file, then close. Speichern catches its
        /// own errors, so the form closes even when writing fails.
        /// </summary>
        private void btSpeichern_Click(object sender, EventArgs e)
        {
            // Ends an open edit so that text still in tbLangtext reaches the cell through
            // grid_AfterCustomEdit before UpdateTasten reads the cells.
            grid.EndEdit();
            Speichern();
            Close();
        }

        /// <summary>
        /// Copies column 1 of every grid row into the Neu child of the Text node with the same
        /// index; an empty cell writes an empty Neu, which ClearTexte then treats as no override.
        /// </summary>
        private void UpdateTasten()
        {
            for (int i = 0; i < node_texte_form_texte.Count; i++)
            {
                // Relies on the grid holding exactly one row per node in the same order, which
                // FillTexte sets up from the same list.
                node_texte_form_texte[i].SelectSingleNode("Neu").InnerText = grid.Cells[i, 1].Text;
            }

        }

        private Resco.Controls.SmartGrid.Style style1;
        /// <summary>
        /// Removes, in every section under Texte, each Text node whose Neu is empty or equal to
        /// Standard, so the file keeps only real overrides. Those defaults come back with
        /// ReadKonfig on the next load. It reassigns node_texte_form_texte section by section, so
        /// afterwards that field no longer refers to the current section's list.
        /// </summary>
        public void ClearTexte()
        {
            // Goes over all child sections, not just the one on screen, so stored sections without
            // overrides are cleaned as well on each save.
            for (int i = 0; i < node_texte.ChildNodes.Count; i++)
            {
                node_texte_form_texte = node_texte.ChildNodes[i].SelectNodes("Text");
                for (int j = 0; j < node_texte_form_texte.Count; j++)
                {
                    // An override counts as absent when it is empty or equal to the default.
                    // Example: Standard "OK" with Neu "OK" or "" is removed, while Neu "Okay" is
                    // kept.
                    if (node_texte_form_texte[j].SelectSingleNode("Standard").InnerText == node_texte_form_texte[j].SelectSingleNode("Neu").InnerText ||
                        node_texte_form_texte[j].SelectSingleNode("Neu").InnerText == "")
                        node_texte.ChildNodes[i].RemoveChild(node_texte_form_texte[j]);
                }
            }
        }

        /// <summary>
        /// Writes the edited document back: grid to Neu nodes, drop non-overrides, then overwrite
        /// the whole configuration file. Any exception is shown as a message and not passed to the
        /// caller.
        /// </summary>
        private void Speichern()
        {//Konfig
            try
            {
                // Must run before ClearTexte, because ClearTexte decides what to keep from the Neu
                // values the grid has just written.
                UpdateTasten();
                ClearTexte();
                // Passing false for append truncates the file, so the whole document is rewritten
                // in UTF-8 rather than appended to.
                using (StreamWriter sw = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    // Runs on the whole document right before it is written, after the Texte
                    // cleanup.
                    Konvertieren.Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
                    // Indent makes the saved file readable line by line; the XmlWriter writes into
                    // sw, which the using block then disposes.
                    XmlWriter writer = XmlWriter.Create(sw, settings);
                    doc.Save(writer);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }//Konfig

        /// <summary>
        /// Commits the editor's text into an override cell. Only a trimmed text that differs from
        /// the Standard cell of the active row is written; text equal to the default leaves the
        /// cell data as it was. Header cells and the Standard column are never written.
        /// </summary>
        private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            if (!e.Cell.Header)
                if (e.Cell.Column == columnNeu)
                    if (tbLangtext.Text.Trim() != grid.Cells[grid.ActiveRowIndex, 0].Text)
                        e.Cell.Data = tbLangtext.Text.Trim();
            // The cell is deselected and then selected again after every custom edit, whatever
            // column it is in.
            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// Loads tbLangtext before an override cell is edited: the current override, or the default
        /// text from column 0 when the cell is empty, so the user starts from the text actually
        /// shown in the program.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            // Blocks tbKurztext_TextChanged from setting bChanged while the editor text is set
            // from code below.
            bCanSelect = false;
            if (!e.Cell.Header)
            {
                if (e.Cell.Column == columnNeu)
                {
                    // An empty override cell means the default is in use, so the editor opens with
                    // the Standard text of the active row rather than blank.
                    if (e.Cell.Text == "") tbLangtext.Text = grid.Cells[grid.ActiveRowIndex, 0].Text;
                    else tbLangtext.Text = e.Cell.Text;
                }
            }
            // From here on, typing in tbLangtext sets bChanged, which btAbbruch_Click uses to
            // offer saving.
            bCanSelect = true;
        }

        /// <summary>
        /// Lets Return finish editing, just as leaving the cell does.
        /// </summary>
        private void tbKurztext_KeyDown(object sender, KeyEventArgs e)
        {
            // EndEdit closes the custom editor, and its text is committed through
            // grid_AfterCustomEdit.
            if (e.KeyCode == Keys.Return) grid.EndEdit();
        }

        /// <summary>
        /// Closes at once when nothing was typed; otherwise it asks whether to save. Yes runs the
        /// full save-and-close path, and No leaves this handler without saving and without calling
        /// Close.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!bChanged) Close();
            else if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                btSpeichern_Click(sender, e);
        }

        /// <summary>
        /// Wired to tbLangtext's TextChanged in the designer; it only marks the form as changed
        /// when the text comes from the user.
        /// </summary>
        private void tbKurztext_TextChanged(object sender, EventArgs e)
        {
            // bCanSelect starts false and is only made true at the end of grid_BeforeCustomEdit,
            // so text changes before the first edit starts never mark the form as changed.
            if (bCanSelect) bChanged = true;
        }
    }

}
