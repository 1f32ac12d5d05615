/*
 * Provides a dialog for editing the program's user-interface texts, stored under
 * Konfiguration/Texte in the XML file named by Globals.konfigoberflaeche. ReadKonfig builds a list
 * of default texts, each tagged with its section name. It makes sure each section element and one
 * Text entry (Standard plus Neu) per default exist, deletes entries whose Standard matches no
 * default, reorders the rest and fills a three-column grid filtered by the search box. Search and
 * save first copy the grid's Neu values back into the document; saving then drops entries without
 * a real override and rewrites the file. Several helpers work on the shared fields node_texte_form
 * and node_texte_form_texte, so callers must point these at one section before calling them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Konfiguration;
using Konvertieren;
using Resco.Controls.SmartGrid;

namespace Konfiguration {
  /// <summary>
  /// Window listing the texts. The constructor already reads the file and may add elements to the
  /// in-memory document, so creating the form is enough to prepare it for display.
  /// </summary>
  public class Suche : Form {

    // *************************************************************************************************************************
    public XmlDocument doc;
    /// <summary>
    /// Root element Konfiguration, looked up again on every ReadKonfig.
    /// </summary>
    private XmlNode node_konfig;
    /// <summary>
    /// The Texte element, holding one child element per section; created in memory when the file
    /// lacks it.
    /// </summary>
    private XmlNode node_texte;
    /// <summary>
    /// Section currently being processed. ReadKonfig, Speichern and the search handler set it
    /// before calling FillTexte, Taste, UpdateTasten or ClearTexte, which all read it instead of
    /// taking a parameter.
    /// </summary>
    private XmlNode node_texte_form;
    /// <summary>
    /// All children of Texte. It stays null after a failed read, which makes Speichern return
    /// without writing and the search handler skip copying grid values.
    /// </summary>
    private XmlNodeList node_texte_forms;
    /// <summary>
    /// Text elements of the current section. The code queries them again after each structural
    /// change because later steps index into this list.
    /// </summary>
    private XmlNodeList node_texte_form_texte;

    /// <summary>
    /// False while BeforeCustomEdit presets the editor text, so that change is not counted as a
    /// user edit. It starts false and stays true after the first edit has begun.
    /// </summary>
    private Boolean bCanSelect = false;
    /// <summary>
    /// Set only by text changes in the Neu editor; btAbbruch_Click asks about saving only when it
    /// is true.
    /// </summary>
    private Boolean bChanged;

    /// <summary>
    /// Parallel to strTexte: strSektionen[j] names the section element that default text
    /// strTexte[j] belongs to. Both lists are rebuilt on every ReadKonfig.
    /// </summary>
    List<string> strSektionen;
    /// <summary>
    /// Default texts of all sections in one list. The same text can occur in several sections, for
    /// example 'Neu', 'Öffnen' or 'Rundholz', so a text alone does not identify an entry.
    /// </summary>
    List<string> strTexte;

    /// <summary>
    /// Search text, compared case-insensitively against section, Standard and Neu in Taste.
    /// </summary>
    MyTextBox textBox1;
    Label label1;
    Button btSuchen;
    Button btSpeichern;
    /// <summary>
    /// Custom editor of the Neu column, hosted inside the grid.
    /// </summary>
    MyTextBox tbLangtext;
    /// <summary>
    /// Column 0 holds the section, 1 the Standard text and 2 the Neu text; UpdateTasten, the edit
    /// handlers and SortGrid address cells by these positions.
    /// </summary>
    SmartGrid grid;
    Column columnSektion;
    Column columnNeu;
    Column columnStandard;
    Button btAbbruch;
    Style style1;

    /// <summary>
    /// Index of the grid column last sorted; -1 until a header is clicked.
    /// </summary>
    int sortcolumn = -1;
    /// <summary>
    /// Sort direction; a second click on the same header flips it.
    /// </summary>
    bool asc = true;

    private System.ComponentModel.IContainer components = null;

    // *************************************************************************************************************************
    public Suche() {
      // The controls must exist before ReadKonfig, which sets column headers and adds rows.
      InitializeComponent();
      // *********************************************************
      this.StartPosition = FormStartPosition.CenterScreen;
      // Reading happens during construction. A missing or malformed file shows a message box here
      // and leaves doc null.
      ReadKonfig();
    }

    // *************************************************************************************************************************
    public void ReadKonfig() {
      // New lists on each call, so repeated searches don't append the defaults twice.
      strSektionen = new List<string>();
      strTexte = new List<string>();
      // Any exception below ends in the catch block. Examples are a missing file, a root not named
      // Konfiguration, or a Text element without a Standard child.
      try {
        // The file is opened on every call, even when doc is already loaded and its contents are
        // not read again. It must therefore stay readable between searches.
        using (System.IO.StreamReader reader =
          new System.IO.StreamReader(Globals.konfigoberflaeche, System.Text.Encoding.UTF8)) {
          // *******************************************************
          if (doc == null) {
            // Loaded only on the first call; later calls reuse the in-memory document together
            // with the values the search handler copied into it.
            doc = new XmlDocument();
            doc.Load(reader);
          }
          // *******************************************************
          node_konfig = doc.SelectSingleNode("Konfiguration");
          // A missing Texte element is created in memory only; it reaches the file only when
          // Speichern writes the document.
          if (node_konfig.SelectSingleNode("Texte") == null) {
            XmlElement elem = doc.CreateElement("Texte");
            node_konfig.AppendChild(elem);
          }
          node_texte = node_konfig.SelectSingleNode("Texte");

          // Replaces the header 'Sektion' set in InitializeComponent.
          columnSektion.HeaderText = "Maske";
          columnStandard.HeaderText = "Standard";
          columnNeu.HeaderText = "Neu";
          // start is the index in strTexte where the current section's defaults begin, and anzahl
          // is how many were just added for it.
          int start = 0, anzahl = 0;
          // Variablen
          if (node_texte.SelectSingleNode("Variablen") == null) {
            XmlElement elem = doc.CreateElement("Variablen");
            node_texte.AppendChild(elem);
          }
          // Each section block repeats one pattern: ensure the element exists, select it, append
          // its defaults, then tag the new entries with the element's name.
          node_texte_form = node_texte.SelectSingleNode("Variablen");
          // Placeholder texts. Entries that start and end with '$' get their Neu set to the same
          // text when the matching loop creates them.
          strTexte.AddRange(new string[] { "$var1$", "$var2$", "$var3$", "$var4$", "$var5$", "$var6$", "$var7$", 
            "$var8$", "$var9$", "$var10$", "$var11$", "$var12$", "$var13$", "$var14$", "$var15$", 
            "$var16$", "$var17$", "$var18$", "$var19$", "$var20$"});
          // Trace: after the 20 placeholders, anzahl = 20 - 0 = 20 and start becomes 20.
          // strSektionen then gets 20 entries 'Variablen', and the next section tags only texts
          // added after index 20.
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          // After this loop strSektionen.Count equals strTexte.Count again, which the matching
          // loop below relies on when it indexes both lists with j.
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Allgemein
          if (node_texte.SelectSingleNode("Allgemein") == null) {
            XmlElement elem = doc.CreateElement("Allgemein");
            node_texte.AppendChild(elem);
          }
          // The same node_texte_form field is reused for each section, and its Name is read right
          // after the texts are added.
          node_texte_form = node_texte.SelectSingleNode("Allgemein");
          strTexte.AddRange(new string[] { "OK", "JA", "NEIN", "Abbruch", "Achtung!", "Frage", "Auswahl",
            "Eingabe '$feld$' fehlt!", "Eingabe in '$feld$' unzulässig!", 
            "Falsches Datum! (TT.MM.JJJJ)", 
            "Falsches Format, es muss 'xx xx xx.xx' sein!", "Falsches Format, es muss 'xx.xxxxxx' sein!", "Falsches Format, es muss 'xxxxxxx' sein!",
            "Mobile Rundholz-NG wird gestartet. Dies kann einige Sekunden dauern, bitte warten!",
            "Initialisierung...",
            "Funktion noch nicht verfügbar.",
            "Registry-Key kann nicht geschrieben werden!",
            "Keine Datenbank gefunden, eine neue wird erstellt!",
            "Datenbank von alter Version gefunden. Datenbank wird gelöscht und neu erstellt!",
            "Konvertiere Datenbank...",
            "Fehler bei Datenbank-Konvertierung, ursprüngliche Daten wurden wiederhergestellt!",
            "Datenbank erfolgreich konvertiert.",
            "Konfiguration hat alte Struktur und muss daher mit dem Konfigurationsprogramm am PC konvertiert werden!",
            "Empfange GPS-Daten, aber noch keine Position fixiert. Bitte warten...", "N:", "O:", "Satelliten:", "Genauigkeit:",
            "Positionsdienst kann nicht angesprochen werden, bitte Windows-Einstellungen kontrollieren!", 
            "Positionsdienst läuft, dieser liefert aber noch keine Position. Bitte warten...", 
            "Positionsdienst liefert noch keine genaue Position. Bitte warten...", "max. Abweichung:", "Karte",
            "Eingabe",
            "Datenbank wurde gesichert (xxxx_Version.sdf) und auf neue Struktur konvertiert.",
            "Funktion nicht möglich!",
            "GeoViewer wird gestartet...", 
            "GeoViewer ist nicht lizenziert!",
            "Kein GPS-Modul gefunden!",
            "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!",
            "Fehler: kein GPS-Programm-Port im System konfiguriert!",
            "Funktion nicht möglich, da kein GIS-Programm konfiguriert!",
            "Alles markieren",
            "Neue Version verfügbar, wir empfehlen ein Update zu machen. In 8 Tagen nochmals erinnern?",
            "Fehlfunktion Datenzugriff, bitte Programm neu starten!", 
            "Zugriff auf Verzeichnis 'xxx' nicht möglich!", 
            "Programmdateien fehlerhaft, Änderungsdatum ist falsch (z.B. falsches Kopieren/Entpacken)!",
            "Systemdatum/-zeit falsch!", 
            "Externe SD-Karte für Datensicherung verwenden?", 
            "Bitte warten, Vorgang kann etwas dauern...", 
            "(kein autom. Standby)",
            "Datei 'xxx' nicht gefunden!", 
            "Zuletzt verwendete(n) $feld$ vorbelegen?",
            "Prüfe Datensicherungen...", "GeoViewer: Konfigurierte Karte existiert nicht!",
            "Stammzahlerfassung",
            "Öffnen","Zoom", "Zählen", "Zurücksetzen", "Kontrollbild", "Speichern",
            "Kontrollbild wurde gespeichert."
          });
          // Example: if Allgemein added n texts, anzahl = (20 + n) - 20 = n, and start moves to 20
          // + n for Hauptmenue.
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Hauptmenue
          if (node_texte.SelectSingleNode("Hauptmenue") == null) {
            XmlElement elem = doc.CreateElement("Hauptmenue");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Hauptmenue");
          strTexte.AddRange(new string[] {"Mobile Rundholz-NG", "Listen-Auswahl", "System-Info", "Funktionen/ Einstellungen", "Programm beenden?", "Konfigurations-Auswahl anzeigen?", "Datenbank-Auswahl anzeigen? "});
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Listenauswahl
          if (node_texte.SelectSingleNode("Listenauswahl") == null) {
            XmlElement elem = doc.CreateElement("Listenauswahl");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Listenauswahl");
          strTexte.AddRange(new string[] {"Soll die angewählte Liste wirklich gelöscht werden?", "Alle Daten der Liste gehen verloren! Liste wirklich löschen?", 
            "Die bestehende Modell-Liste muss gelöscht werden, bevor eine neue angelegt werden kann!", 
            "Soll Modell mit Angaben aus markierter Liste vorbelegt werden?", "Holzaufnahme in Modell-Liste nicht möglich!",
            "Mindestens ein Los ist zur DÜ markiert! Das Markieren der Liste ist nicht möglich!",
            "Bitte wählen Sie die Art der DÜ: ALLE Eingaben oder nur NEUE Eingaben übertragen?", "Alle", "Neue", "MODELL",
            "Es wird nun eine neue Liste angelegt!",
            "Funktion nicht möglich, da keine Liste markiert!",
            "Bitte zuerst Liste zur DÜ markieren!",
            "Keine Holzdaten vorhanden. Trotzdem zur DÜ markieren?",
            "DÜ erfolgreich abgeschlossen!",
            "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!",
            "DÜ-Kopie nicht möglich, da kein Zugriff auf Export2-Verzeichnis!",
            "Upload fehlgeschlagen (keine Fehlerbeschreibung von Netlogistik erhalten)",
            "Netlogistik-Upload erfolgreich abgeschlossen!",
            "FTP-Upload erfolgreich abgeschlossen!",
            "Import abgeschlossen!",
            "Liste 'xxx' existiert bereits, daher Import nicht möglich!",
            "Es sind über 100 Listen vorhanden, bitte unnötige Listen löschen!",
            "Keine Konfiguration am FTP-Server gefunden!",
            "Keine Kontakte am FTP-Server gefunden!",
            "DÜ nicht möglich da bereits ein Los einzeln übertragen wurde!",
            "FTP-Upload Fehler: Datei nicht vorhanden.",
            "Keine Konfiguration gefunden!",
            "Keine Kontakte gefunden!",
            "Sende markierte Listen", "Empfange Listen", "Empfange Konfiguration"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Kopfdaten
          if (node_texte.SelectSingleNode("Kopfdaten") == null) {
            XmlElement elem = doc.CreateElement("Kopfdaten");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Kopfdaten");
          // Kopfdaten, Losdaten and Polterdaten each contain 'Nummer existiert bereits, bitte
          // ändern!'. Each copy is tied to its own section through strSektionen, so each section
          // gets its own Text entry.
          strTexte.AddRange(new string[] { "Vorgaben aus MODELL übernehmen?", 
            "Koordinaten allen Holzdaten, Poltern und Losen der Liste zuordnen?",
            "Nummer existiert bereits, bitte ändern!",
            "Kontakt-Auswahl",
            "Keine Kontakte gefunden!"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Losdaten
          if (node_texte.SelectSingleNode("Losdaten") == null) {
            XmlElement elem = doc.CreateElement("Losdaten");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Losdaten");
          strTexte.AddRange(new string[] { "Koordinaten allen Holzdaten des Loses zuordnen?",
            "Nummer existiert bereits, bitte ändern!"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Systeminfo
          if (node_texte.SelectSingleNode("Systeminfo") == null) {
            XmlElement elem = doc.CreateElement("Systeminfo");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Systeminfo");
          // Several labels here, such as 'Lizenzierung' and 'Hardware-ID:', also appear under
          // Einstellungen and become separate entries there.
          strTexte.AddRange(new string[] { "Systeminfo", "Software:", "Lizenz:", "Hardware-ID:", "Geräte S/N:", "Akkuzustand:",
            "Lizenzierung"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Einstellungen
          if (node_texte.SelectSingleNode("Einstellungen") == null) {
            XmlElement elem = doc.CreateElement("Einstellungen");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Einstellungen");
          strTexte.AddRange(new string[] { "Funktionen/Einstellungen",
            "Sounds beim Tippen:", "Ein", "Aus", "Lizenzierung", "Geräte S/N:", "Hardware-ID:", "Lizenz:", "Status:", "Vollversion", "Basis-Vollversion", "Plus-Vollversion",
            "Demo-Zeitraum abgelaufen", "Demoversion (xxx Tag)", "Demoversion (xxx Tage)",
            "Sie arbeiten mit einer Demoversion! Demo-Zeitraum: xxx Tag(e)",
            "Fortsetzen",
            "Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!",
            "Korrekte Lizenz.",
            "Demo-Hinweis wird bis Ablauf nicht angezeigt.", 
            "Lizenz ungültig!",
            "Zur Übernahme der Einstellungen wird Programm nun beendet, bitte neu starten!",
            "Für diese Version wird eine neue Lizenznummer benötigt!",
            "Aktivieren", "Demo", "Manuelle Datensicherung durchführen?", "Datensicherung ist abgeschlossen!",
            "Auswahl Datensicherungen",
            "Auswahl PDF",
            "Datenwiederherstellung wurde durchgeführt!",
            "Erstelle Datensicherung, bitte warten...",
            "Achtung, hiermit werden alle Holzdaten gelöscht!",
            "GPS-Empfang 'Ständig' oder bei 'Bedarf' oder 'Aus'?",
            "Ständig", "Bedarf",
            "Automatische Datensicherung aktivieren?",
            "Signal bei 10ter Holznummer:",
            "GeoViewer aktivieren?",
            "Kluppen-Modus ausgeschaltet!",
            "Kluppen-Modus aktiviert!",
            "Ausdruck-Einstellungen", "Drucker:", "Pfad:", "Port:", "Baud:", "Anzeige:", "Variante:", "Polterdaten drucken:",
            "Keine Speicherkarte gefunden, Sicherungsort auf Programmverzeichnis ändern?",
            "Lizenz entfernen", "Lizenz entfernen, das Programm kann dann am Gerät nie mehr verwendet werden?", 
            "Lizenzentfernung ist endgültig, sind Sie wirklich sicher?", "Lizenz wurde deaktiviert!", "Deaktivierungscode:",
            "Kamera-Einstellungen", "Kamera:", "Auflösung:", "Framerate:", "Kubatur in Listen-Auswahl anzeigen?"});
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Losauswahl
          if (node_texte.SelectSingleNode("Losauswahl") == null) {
            XmlElement elem = doc.CreateElement("Losauswahl");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Losauswahl");
          strTexte.AddRange(new string[] { "Los inklusive zugehöriger Holzdaten wirklich löschen?",
                                           "Los inklusive zugehöriger Polter und Holzdaten wirklich löschen?",
                                           "Liste ist bereits zur DÜ markiert! Das Markieren des Loses ist nicht möglich!",
                                           "Bitte zuerst Los zur DÜ markieren!",
                                           "Los-DÜ nicht möglich, da bereits gesamte Liste übertragen wurde!",
                                           "Los enthält keine Polter, trotzdem übertragen?",
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Polterauswahl
          if (node_texte.SelectSingleNode("Polterauswahl") == null) {
            XmlElement elem = doc.CreateElement("Polterauswahl");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Polterauswahl");
          strTexte.AddRange(new string[] { "Polter inklusive zugehöriger Holzdaten wirklich löschen?", 
            "Polterdaten enthalten keine Koordinaten!", "Keine Polterdaten mit Koordinaten vorhanden!", 
            "Polterdaten enthalten teilweise keine Koordinaten!", 
            "Für diese Funktion wird Lizenz GeoViewer-Plus benötigt, es ist aber nur GeoViewer-Basis lizenziert!", 
            "Alle Polter in Karte anzeigen?",
            "Stückzahl aus der Erfassung übernehmen"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Polterdaten
          if (node_texte.SelectSingleNode("Polterdaten") == null) {
            XmlElement elem = doc.CreateElement("Polterdaten");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Polterdaten");
          strTexte.AddRange(new string[] { "Polterdaten", "Koordinaten allen Holzdaten des Polters zuordnen?", "Nummer existiert bereits, bitte ändern!", 
                                           "Polter-Neuanlage wirklich abbrechen und zugehörige Foto(s) löschen?",
                                           "Zuletzt verwendete Position vorbelegen?"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Waldortauswahl
          if (node_texte.SelectSingleNode("Waldortauswahl") == null) {
            XmlElement elem = doc.CreateElement("Waldortauswahl");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Waldortauswahl");
          strTexte.AddRange(new string[] { "Waldort löschen nicht möglich, da diesem Holzdaten zugeordnet sind!",
                                           "Waldort löschen nicht möglich, da zu diesem eine Vorbelegung existiert!",
                                           "Soll der gewählte Waldort wirklich gelöscht werden?"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Waldortdaten
          if (node_texte.SelectSingleNode("Waldortdaten") == null) {
            XmlElement elem = doc.CreateElement("Waldortdaten");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Waldortdaten");
          // A one-text section still follows the pattern: anzahl = 1 and one 'Waldortdaten' tag is
          // added.
          strTexte.AddRange(new string[] { "Waldortdaten" });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Vorbelauswahl
          if (node_texte.SelectSingleNode("Vorbelauswahl") == null) {
            XmlElement elem = doc.CreateElement("Vorbelauswahl");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Vorbelauswahl");
          strTexte.AddRange(new string[] {"Neu Rund", "Neu Schicht", "Löschen", "Öffnen", "Auto", "Modell",
                                          "Soll die gewählte Vorbelegung wirklich gelöscht werden?",
                                          "Modell-Vorbelegung wurde deaktiviert!",
                                          "Angewählte Vorbelegung wurde als Modell aktiviert!"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Vorbeldaten
          if (node_texte.SelectSingleNode("Vorbeldaten") == null) {
            XmlElement elem = doc.CreateElement("Vorbeldaten");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Vorbeldaten");
          strTexte.AddRange(new string[] { "Vorbelegungen" });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Holzdaten
          if (node_texte.SelectSingleNode("Holzdaten") == null) {
            XmlElement elem = doc.CreateElement("Holzdaten");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Holzdaten");
          strTexte.AddRange(new string[] {
            "Rundholz", "Schichtholz", "Mantelvermessung", "MV-Hochrechnung", "Sektionsvermessung", "SV-Hochrechnung", 
            "*** Suchen ***", "Nächste Holznummer:",
            "Eingabe gefunden. Suche fortsetzen?",
            "Keine (weiteren) Eingaben vorhanden!",
            "Suche abgeschlossen, keine entsprechende Eingabe gefunden!",
            "Waldort fehlt!",
            "Waldort fehlt! Ohne Waldorteingabe fortsetzen?",
            "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?",
            "Holznummer existiert bereits, bitte korrigieren!",
            "Durchmesser korrekt?",
            "Länge korrekt?",
            "Höhe korrekt?",
            "Massen-Angaben zu hoch!",
            "Polter wird bereits verwendet, bitte ändern!",
            "Polter-Nummer wirklich ändern?", "Los/Polter-Nummer wirklich ändern?", "Vorbelegung aus aktueller Eingabe anlegen?", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?",
            "Für aktuelle Suchkriterien ist keine Vorbelegung definiert, trotzdem speichern?",
            "Aktuelle Angaben weichen von Vorbelegung ab, trotzdem speichern?",
            "Neues Los wird angelegt! Losangaben sofort bearbeiten?",
            "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?",
            "Aktuellen Satz wirklich löschen?",
            "Dieses Löschen bewirkt das Löschen des gesamten Klammerstammes! Trotzdem fortsetzen?",
            "Bei Klammerstamm nur ein Stück erlaubt!",
            "Satz nachträglich auf Klammerstamm ändern und Folgestück einfügen?",
            "Zweites Folgestück einfügen?",
            "Max. 2 Folgestücke pro Klammerstamm möglich!",
            "Los wurde im gesamten Polter geändert!",
            "Waldort wurde im gesamten Polter geändert!",
            "Kalamität wurde im gesamten Polter geändert!",
            "Nutzungsart wurde im gesamten Polter geändert!",
            "Koordinaten wurden im gesamten Polter geändert!",
            "Mantelvermessung verlassen und löschen (da leer)?",
            "Verlassen erst nach Hochrechnung möglich!",
            "Keine Manteleingaben vorhanden!",
            "Stück-Angabe zu hoch!",
            "Gesamtstück muss mindestens so hoch wie Anzahl der vermessenen Stämme sein!",
            "Stichprobenumfang zu gering!",
            "Stichprobenumfang zu gering! Möchten Sie fortfahren?",
            "Rundungsdifferenz aufgetreten, es müssen mehr oder weniger Stämme vermessen werden!",
            "Hochrechnung abgeschlossen!",
            "Alle Sektionen sind vermessen, Hochrechnung wird nun durchgeführt!",
            "Hochrechnung nicht möglich, da noch nicht alle Sektionen erfasst sind!",
            "Verlassen erst nach Erfassung aller Sektionen möglich!",
            "Bitte zu ändernde Taste wählen!",
            "Nun neuen Wert auswählen!",
            "Übersicht",
            "Übersichts-Filter",
            "Favoriten zurück setzen?",
            "Vorbelegung als Modell aktivieren?",
            "Modell-Vorbelegung deaktivieren?",
            "Neuer Polter?",
            "Summe der Anteile <> 100%!",
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Mantelauswahl
          if (node_texte.SelectSingleNode("Mantelauswahl") == null) {
            XmlElement elem = doc.CreateElement("Mantelauswahl");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Mantelauswahl");
          // 'Neu', 'Öffnen' and 'Löschen' appear here and again in Sektionsauswahl and
          // Vorbelauswahl. The matching below goes by section name plus text.
          strTexte.AddRange(new string[] { "Neu", "Öffnen", "Löschen", "Eine Mantelvermessung muss vorher markiert werden!", "Mantelvermessung wirklich löschen?" });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Sektionsvermessung
          if (node_texte.SelectSingleNode("Sektionsauswahl") == null) {
            // The element created and selected in this block is named Sektionsauswahl.
            XmlElement elem = doc.CreateElement("Sektionsauswahl");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Sektionsauswahl");
          strTexte.AddRange(new string[] { "Neu", "Öffnen", "Löschen", "Eine Sektionsvermessung muss vorher markiert werden!",
                                           "Sektionsvermessung wirklich löschen?", "Polterabmessungen wirklich übernehmen und Sektionen entsprechend ändern?",
                                           "Sektionslängen vom A-Teil wurden geändert!", 
                                           "Hochrechnung nicht möglich, da keine Sektionshöhen vorhanden!", 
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
                                           "Stärkeklassenverteilung erfassen?",
                                           "Stück", "Prozent",
                                           "Stärkeklassenerfassung löschen und überspringen?",
                                           "Summe aller Prozente ungleich 100 (aktuell xx.xx%), bitte korrigieren!",
                                           "Änderungen gehen verloren, trotzdem verlassen?"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Vorschau
          if (node_texte.SelectSingleNode("Vorschau") == null) {
            XmlElement elem = doc.CreateElement("Vorschau");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Vorschau");
          strTexte.AddRange(new string[] {
            "Summe", "Listen-Summe", "Los-Summe", "Polter-Summe", "Vorschau-Filter",
            "Los", "PNr", "HNr", "Länge", "Lä", "HA", "HS", "Gkl", "Stkl", "WO",
            "Los existiert nicht!", "Vorschau",
            "Filter", "Lose", "alle", "keine", "Gesamt", "Rund", "Schicht", "Sektionen", "Mantel", "Preise", "Ausdruck",
            "Rundholz", "Schichtholz", "Mantelvermessung", "Sektionsvermessung", "Gesamtsumme", "FM", "Stk", "DM",
            "Es fehlen noch Preise!", "Preise sind vollständig!", "%", "Preis", "ø-Preis"});
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Umbuchung
          if (node_texte.SelectSingleNode("Umbuchung") == null) {
            XmlElement elem = doc.CreateElement("Umbuchung");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Umbuchung");
          strTexte.AddRange(new string[] {
            "Umbuchung", 
            "*** Umbuch-Bereich ***", "*** Ändern auf ***", "HNr", "Los", "PNr", "WO", "Kal", "Nutz", "Frei1",
            "Los nicht vorhanden, Umbuchung nicht möglich!",
            "Polter unter 'Ändern auf' existiert nicht! Polter nun neu anlegen?",
            "Polter wird in anderer Erfassungsart verwendet, Umbuchung nicht möglich!",
            "Keine entsprechenden Holzdaten gefunden!",
            "Holzdaten umgebucht!",
            "Angaben zu ungenau, Umbuchung nicht möglich!"
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Ausdruck
          if (node_texte.SelectSingleNode("Ausdruck") == null) {
            XmlElement elem = doc.CreateElement("Ausdruck");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Ausdruck");
          strTexte.AddRange(new string[] { "Ausdruckmenü", "Firmenkopf", "Kopfdaten", "Aufnahmeliste", "Verdichtung", "MV Polter- Übersicht", "Rechnung", "Rechnungs- nummer", "Lieferscheins- nummer", "Gutschrift", "Gutschrifts- nummer", "Abschlusstext", "Abschlusstext ändern",
            "Zu- und Abschläge", "Firmenkopf ändern", "Briefkopf", "Drucken",
            "Bitte zuerst fehlende Preise erfassen!", "Keine Zu-/Abschläge vorhanden.",
            "Zugriff auf Datei 'xxx' nicht möglich, da diese von einem anderen Programm verwendet wird.",
            "Rundholz", "Schichtholz", "Mantelvermessung", "Sektionsvermessung",
            "Rechnung Nr.", "Lieferschein Nr.", "Gutschrift Nr.", "Summe:", "Summe Rundholz:", "Summe Schichtholz:", "Polterdaten drucken?",
            "Ausdruck fertiggestellt.", "Summe Probestämme:", "Summe Polter:", "Einstellungen",
            "Fehler beim Initialisieren des Druckers!", "Für Briefkopf 'Käufer' oder 'Verkäufer' verwenden?",
            "Welche Kontakt-Angaben sollen gedruckt werden?", "Käufer", "Verkäufer", "Alle", "Keine",
            "Briefkopf enthält keine Daten, trotzdem fortsetzen?", "Käufer-Angaben fehlen, trotzdem fortsetzen?", "Verkäufer-Angaben fehlen, trotzdem fortsetzen?",
            "fm", "Sektion:", "Höhe vorne:", "Höhe hinten:",
          });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Fotoauswahl
          if (node_texte.SelectSingleNode("Fotoauswahl") == null) {
            XmlElement elem = doc.CreateElement("Fotoauswahl");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Fotoauswahl");
          strTexte.AddRange(new string[] {"Foto-Übersicht", "Foto-Aufnahme", "Foto wirklich löschen?", "Keine Kamera gefunden!" });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Nummernfolgen
          if (node_texte.SelectSingleNode("Nummernfolgen") == null) {
            XmlElement elem = doc.CreateElement("Nummernfolgen");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("Nummernfolgen");
          strTexte.AddRange(new string[] { "Kopfsatz der Nummernfolge", "Nummernfolgennummer existiert bereits! Bitte ändern Sie Ihre Eingabe!" });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // NF-Auswahl
          if (node_texte.SelectSingleNode("NF-Auswahl") == null) {
            XmlElement elem = doc.CreateElement("NF-Auswahl");
            node_texte.AppendChild(elem);
          }
          node_texte_form = node_texte.SelectSingleNode("NF-Auswahl");
          strTexte.AddRange(new string[] { "Soll die angewählte Nummernfolge wirklich gelöscht werden?" });
          anzahl = strTexte.Count - start;
          start = strTexte.Count;
          for (int i = 0; i < anzahl; i++)
            strSektionen.Add(node_texte_form.Name);

          // Taken after all sections exist, so it covers each known section plus any other child
          // already present under Texte in the file.
          node_texte_forms = node_texte.ChildNodes;
          // Rows are cleared once here; every section then appends its filtered rows in the loop
          // below.
          grid.Rows.Clear();

          for (Int32 i = 0; i < node_texte_forms.Count; i++) {
            node_texte_form = node_texte_forms[i];
            // Existing Text entries of this section, in document order.
            node_texte_form_texte = node_texte_form.SelectNodes("Text");
            // Goes through all defaults but acts only on those tagged with this section's name.
            for (Int32 j = 0; j < strTexte.Count; j++) {
              if (strSektionen[j] == node_texte_form.Name) {
                Boolean bFound = false;
                Int32 anz = 0;
                // anz is the number of Text entries before one is added for this default, which is
                // also the index the new entry will get.
                if (node_texte_form_texte != null) anz = node_texte_form_texte.Count;
                for (Int32 k = 0; k < anz; k++) {
                  // Each existing Text is compared by its Standard child. A Text without Standard
                  // makes SelectSingleNode return null and throws here.
                  if (node_texte_form_texte[k].SelectSingleNode("Standard").InnerText == strTexte[j]) {
                    bFound = true;
                  }
                }
                if (!bFound) {
                  // Builds a Text element holding Standard with the default text and Neu. For
                  // 'Neu' in Mantelauswahl this gives a Text with Standard 'Neu' and an empty Neu
                  // element.
                  XmlElement elem = doc.CreateElement("Text");
                  node_texte_form.AppendChild(elem);
                  // Queried again so the appended Text is included; being last, it sits at index
                  // anz.
                  node_texte_form_texte = node_texte_form.SelectNodes("Text");
                  elem = doc.CreateElement("Standard");
                  elem.InnerText = strTexte[j];
                  node_texte_form_texte[anz].AppendChild(elem);
                  elem = doc.CreateElement("Neu");
                  // Only placeholders such as '$var3$' start with Neu equal to Standard; all other
                  // new entries start with an empty Neu and so count as not overridden.
                  if (strTexte[j].StartsWith("$") && strTexte[j].EndsWith("$")) elem.InnerText = strTexte[j];
                  node_texte_form_texte[anz].AppendChild(elem);
                }
              }
            }
            // lösche überzählige
            for (Int32 k = 0; k < node_texte_form_texte.Count; k++) {
              // A Text is kept when its Standard equals any default text, checked across all
              // sections rather than only this one.
              Boolean bFound = false;
              for (Int32 j = 0; j < strTexte.Count; j++) {
                if (node_texte_form_texte[k].SelectSingleNode("Standard").InnerText == strTexte[j]) {
                  bFound = true;
                }
              }
              if (!bFound) {
                // Removes an entry whose Standard matches no default at all, for example a text
                // dropped from the lists above.
                node_texte_form.RemoveChild(node_texte_form_texte[k]);
                node_texte_form_texte = node_texte_form.SelectNodes("Text");
                // After a removal the list is queried again and k = -1 restarts the scan at the
                // first entry, so no entry is skipped because of shifted indices.
                k = -1;
              }
            }
            // Reihenfolge zuweisen
            for (int j = 0; j < strTexte.Count; j++) {
              for (int k = 0; k < node_texte_form_texte.Count; k++) {
                if (strTexte[j] == node_texte_form_texte[k].SelectSingleNode("Standard").InnerText) {
                  // Removing and re-appending moves the first matching Text to the end of the
                  // section. Doing this for each default in list order rearranges the section's
                  // entries to follow strTexte.
                  node_texte_form.RemoveChild(node_texte_form_texte[k]);
                  node_texte_form.AppendChild(node_texte_form_texte[k]);
                  break;
                }
              }
            }
            // Queried again after the moves so FillTexte indexes the entries in their new order.
            node_texte_form_texte = node_texte_form.SelectNodes("Text");
            // Adds this section's rows before the loop moves on to the next section.
            FillTexte();
          }
          reader.Close();
        }
      }
      catch (System.Exception e) {
        // With doc null, the next ReadKonfig loads from the file again. With node_texte_forms
        // null, Speichern and the search handler leave the partly processed document alone.
        doc = null;
        node_texte_forms = null;
        System.Windows.Forms.MessageBox.Show(e.Message);
      }
    }

    // *************************************************************************************************************************
    private void FillTexte() {
      // Relies on node_texte_form and node_texte_form_texte having been set to one section by the
      // caller.
      for (Int32 i = 0; i < node_texte_form_texte.Count; i++) {
        Taste(i);
      }
    }

    // *************************************************************************************************************************
    private void Taste(Int32 i) {
      // A row is shown when the search box is empty or the lower-cased search text occurs in the
      // section name, the Standard text or the Neu text. Example: searching 'dü' shows 'Bitte
      // zuerst Liste zur DÜ markieren!' from Listenauswahl, and searching 'vorschau' shows every
      // Vorschau entry.
      if (
          (textBox1.Text == "" || (node_texte_form.Name.ToLower().Contains(textBox1.Text.ToLower()) ||
              node_texte_form_texte[i].SelectSingleNode("Standard").InnerText.ToLower().Contains(textBox1.Text.ToLower()))) ||
          node_texte_form_texte[i].SelectSingleNode("Neu").InnerText.ToLower().Contains(textBox1.Text.ToLower())
        ) {
        Row row;
        // When Neu equals Standard, as with fresh placeholders like '$var1$', the Neu cell is left
        // empty, so only real overrides appear in that column.
        if (node_texte_form_texte[i].SelectSingleNode("Standard").InnerText == node_texte_form_texte[i].SelectSingleNode("Neu").InnerText)
          row = new Row(new object[] { node_texte_form.Name, node_texte_form_texte[i].SelectSingleNode("Standard").InnerText, null});
        else
          row = new Row(new object[] { node_texte_form.Name, node_texte_form_texte[i].SelectSingleNode("Standard").InnerText, node_texte_form_texte[i].SelectSingleNode("Neu").InnerText});
        // Matches the grid's RowHeight of 23 set in InitializeComponent.
        row.Height = 23;
        grid.Rows.Add(row);
      }
    }

    /// <summary>
    /// Saves and closes without asking; a failed save only shows a message and the form still
    /// closes.
    /// </summary>
    private void btSpeichern_Click(object sender, EventArgs e) {
      // Commits a pending edit in tbLangtext so AfterCustomEdit writes it into the cell before
      // Speichern reads the grid.
      grid.EndEdit();
      Speichern();
      Close();
    }

    /// <summary>
    /// Copies the grid's Neu column back into each Text of the current section, finding its row by
    /// section name (column 0) and Standard text (column 1). Entries hidden by the search filter
    /// have no row and keep their current Neu. When several rows match, only the first is used.
    /// </summary>
    private void UpdateTasten() {
      for (Int32 i = 0; i < node_texte_form_texte.Count; i++) {
        for (Int32 j = 0; j < grid.Rows.Count; j++)
          if (grid.Cells[j, 0].Text == node_texte_form.Name && grid.Cells[j, 1].Text == node_texte_form_texte[i].SelectSingleNode("Standard").InnerText) {
            node_texte_form_texte[i].SelectSingleNode("Neu").InnerText = grid.Cells[j, 2].Text;
            break;
          }
      }
    }

    /// <summary>
    /// Removes entries of the current section that carry no override, meaning their Neu equals
    /// Standard or is empty. Placeholders such as '$var5$' left unchanged are removed here and
    /// created again by the next ReadKonfig.
    /// </summary>
    public void ClearTexte() {
      for (Int32 i = 0; i < node_texte_form_texte.Count; i++) {
        if (node_texte_form_texte[i].SelectSingleNode("Standard").InnerText == node_texte_form_texte[i].SelectSingleNode("Neu").InnerText ||
            node_texte_form_texte[i].SelectSingleNode("Neu").InnerText == "")
          node_texte_form.RemoveChild(node_texte_form_texte[i]);
      }
    }

    private void Speichern() {
      // Returns without writing when the last read failed.
      if (node_texte_forms == null) return;
      try {
        // First pass: every section takes over the values from the grid.
        for (Int32 i = 0; i < node_texte_forms.Count; i++) {
          node_texte_form = node_texte_forms[i];
          node_texte_form_texte = node_texte_form.SelectNodes("Text");
          UpdateTasten();
        }
        // Second pass, after all sections are updated. Clearing first would drop entries whose new
        // Neu is still only in the grid, losing those edits.
        for (Int32 i = 0; i < node_texte_forms.Count; i++) {
          node_texte_form = node_texte_forms[i];
          node_texte_form_texte = node_texte_form.SelectNodes("Text");
          ClearTexte();
        }
        // Overwrites the file (append false) with the whole document in UTF-8, including the
        // in-memory removals made just above.
        using (System.IO.StreamWriter writer = new System.IO.StreamWriter(Globals.konfigoberflaeche, false, System.Text.Encoding.UTF8)) {
          Konverieren.CollapseEmptyElements(doc);
          XmlWriterSettings settings = new XmlWriterSettings();
          // Writes the document with indented XML output.
          settings.Indent = true;
          XmlWriter writerXML = XmlWriter.Create(writer, settings);
          doc.Save(writerXML);
          writer.Close();
        }
      }
      catch (System.Exception e) {
        // Failures while saving only show a message; doc keeps the removals made before the
        // failure.
        System.Windows.Forms.MessageBox.Show(e.Message);
      }
    }

    /// <summary>
    /// Runs when a cell edit ends. For a Neu cell the trimmed editor text is stored, unless it
    /// equals the row's Standard text; in that case the cell keeps its previous data.
    /// </summary>
    private void grid_AfterCustomEdit(object sender, CustomEditEventArgs e) {
      if (!e.Cell.Header && e.Cell.Column == columnNeu)
        if (tbLangtext.Text.Trim() != grid.Cells[grid.ActiveRowIndex, 1].Text)
          e.Cell.Data = tbLangtext.Text.Trim();
      // Deselects and then reselects the edited cell after the edit.
      e.Cell.Selected = false;
      e.Cell.Selected = true;
    }

    /// <summary>
    /// Before a Neu cell is edited, the editor gets the current override, or the Standard text when
    /// the cell is empty. The user therefore starts from the text the program would display.
    /// </summary>
    private void grid_BeforeCustomEdit(object sender, CustomEditEventArgs e) {
      // Stops tbKurztext_TextChanged from setting bChanged while the editor text is preset below.
      bCanSelect = false;
      if (!e.Cell.Header && e.Cell.Column == columnNeu) {
        if (e.Cell.Text == "")
          tbLangtext.Text = grid.Cells[grid.ActiveRowIndex, 1].Text;
        else
         tbLangtext.Text = e.Cell.Text;
      }
      // From here on, any text change in the editor counts as a user change.
      bCanSelect = true;
    }

    /// <summary>
    /// Enter finishes the edit, which raises AfterCustomEdit and stores the text.
    /// </summary>
    private void tbKurztext_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Return) grid.EndEdit();
    }

    /// <summary>
    /// Closes at once when nothing was edited. Otherwise Yes saves and closes through
    /// btSpeichern_Click; No leaves this handler without saving or calling Close.
    /// </summary>
    private void btAbbruch_Click(object sender, EventArgs e) {
      if (!bChanged) Close();
      else
         if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) btSpeichern_Click(sender, e);
    }

    /// <summary>
    /// Rebuilds the grid for the text in textBox1 without losing values already typed into the
    /// grid.
    /// </summary>
    private void btSuchen_Click(object sender, EventArgs e) {
      // Grid values are first written into doc for every section. ReadKonfig then rebuilds the
      // rows from that doc for the current search text.
      if (node_texte_forms != null)
      for (Int32 i = 0; i < node_texte_forms.Count; i++) {
        node_texte_form = node_texte_forms[i];
        node_texte_form_texte = node_texte_form.SelectNodes("Text");
        UpdateTasten();
      }
      // doc is not null here, so ReadKonfig keeps the in-memory document with the values just
      // copied in and only filters and redraws the rows.
      ReadKonfig();
    }

    /// <summary>
    /// Marks the form as changed for btAbbruch_Click; any keystroke counts, even one that is later
    /// undone.
    /// </summary>
    private void tbKurztext_TextChanged(object sender, EventArgs e) {
      if (bCanSelect) bChanged = true;
    }
    
    /// <summary>
    /// Clicking the header of the column already sorted flips the direction; clicking another
    /// column sorts it ascending. Example: clicks on Standard, Standard, Neu give Standard
    /// ascending, Standard descending, then Neu ascending.
    /// </summary>
    private void Grid_HeaderClick(object sender, CellEventArgs e) {
      if (e.Cell.Column == columnSektion) {
        if (sortcolumn == 0) asc = !asc; else asc = true;
        sortcolumn = 0;
      }
      if (e.Cell.Column == columnStandard) {
        if (sortcolumn == 1) asc = !asc; else asc = true;
        sortcolumn = 1;
      }
      if (e.Cell.Column == columnNeu) {
        if (sortcolumn == 2) asc = !asc; else asc = true;
        sortcolumn = 2;
      }
      SortGrid();
    }

    /// <summary>
    /// Exchange sort over all row pairs, comparing the cell text of sortcolumn with
    /// String.CompareTo. When a pair is out of order, the Data of all three cells is swapped, so
    /// row objects stay in place and only their contents move. It takes n*(n-1)/2 comparisons, for
    /// example 4950 for 100 rows.
    /// </summary>
    private void SortGrid() {
      for (Int32 i = 0; i < grid.Rows.Count - 1; i++) {
        for (Int32 j = i + 1; j < grid.Rows.Count; j++) {
          // In ascending order a pair is swapped when row i sorts after row j; in descending order
          // when it sorts before.
          if (asc && grid.Cells[i, sortcolumn].Text.CompareTo(grid.Cells[j, sortcolumn].Text) > 0 || !asc && grid.Cells[i, sortcolumn].Text.CompareTo(grid.Cells[j, sortcolumn].Text) < 0) {
            object data;
            // All three columns are swapped so section, Standard and Neu stay together in one row.
            for (Int32 k = 0; k < 3; k++) {
              data = grid.Cells[i, k].Data;
              grid.Cells[i, k].Data =  grid.Cells[j, k].Data;
              grid.Cells[j, k].Data = data;
            }
          }
        }
      }
      // Repaints the grid after the cell data has been swapped.
      grid.Refresh();
    }

    /// <summary>
    /// Disposes the designer container when one exists, then the form itself.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls. tbLangtext is added to the grid's controls and set as the custom editor
    /// of the Neu column. btAbbruch is the form's CancelButton, so Escape goes through
    /// btAbbruch_Click.
    /// </summary>
    private void InitializeComponent() {
      this.textBox1 = new MyTextBox();
      this.label1 = new Label();
      this.btSuchen = new Button();
      this.btSpeichern = new Button();
      this.tbLangtext = new MyTextBox();
      this.grid = new SmartGrid();
      this.columnSektion = new Column();
      this.columnStandard = new Column();
      this.columnNeu = new Column();
      this.style1 = new Style();
      this.btAbbruch = new Button();
      this.grid.SuspendLayout();
      this.SuspendLayout();
      // 
      // textBox1
      // 
      this.textBox1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
      this.textBox1.Location = new Point(100, 20);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new Size(900, 20);
      this.textBox1.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
      this.label1.Location = new Point(13, 25);
      this.label1.Name = "label1";
      this.label1.Size = new Size(40, 18);
      this.label1.TabIndex = 1;
      this.label1.Text = "Suchtext:";
      // 
      // btSuchen
      // 
      this.btSuchen.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
      this.btSuchen.Location = new Point(1038, 10);
      this.btSuchen.Name = "btSuchen";
      this.btSuchen.Size = new Size(100, 50);
      this.btSuchen.TabIndex = 2;
      this.btSuchen.Text = "Suchen";
      this.btSuchen.UseVisualStyleBackColor = true;
      this.btSuchen.Click += new System.EventHandler(this.btSuchen_Click);
      // 
      // btSpeichern
      // 
      this.btSpeichern.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
      this.btSpeichern.Location = new Point(1038, 660);
      this.btSpeichern.Name = "btSpeichern";
      this.btSpeichern.Size = new Size(100, 50);
      this.btSpeichern.TabIndex = 2;
      this.btSpeichern.Text = "Speichern";
      this.btSpeichern.UseVisualStyleBackColor = true;
      this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
      // 
      // tbLangtext
      // 
      this.tbLangtext.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
      this.tbLangtext.Location = new Point(403, 398);
      this.tbLangtext.Name = "tbLangtext";
      this.tbLangtext.Size = new Size(100, 22);
      this.tbLangtext.TabIndex = 46;
      this.tbLangtext.TextChanged += new System.EventHandler(this.tbKurztext_TextChanged);
      this.tbLangtext.KeyDown += new KeyEventHandler(this.tbKurztext_KeyDown);
      // 
      // grid
      // 
      this.grid.ActiveColumnIndex = -1;
      this.grid.ActiveRowIndex = -1;
      this.grid.ColumnHeaderHeight = 23;
      this.grid.Columns.Add(this.columnSektion);
      this.grid.Columns.Add(this.columnStandard);
      this.grid.Columns.Add(this.columnNeu);
      this.grid.Controls.Add(this.tbLangtext);
      this.grid.Font = new Font("Tahoma", 9F);
      this.grid.HeaderFont = new Font("Tahoma", 9F, FontStyle.Bold);
      this.grid.Location = new Point(12, 72);
      this.grid.Name = "grid";
      this.grid.RowHeight = 23;
      this.grid.ScrollWidth = 20;
      this.grid.Size = new Size(1126, 566);
      this.grid.Styles.Add(this.style1);
      this.grid.TabIndex = 15;
      this.grid.BeforeCustomEdit += new CustomEditHandler(this.grid_BeforeCustomEdit);
      this.grid.AfterCustomEdit += new CustomEditHandler(this.grid_AfterCustomEdit);
      this.grid.HeaderClick += new CellClickHandler(this.Grid_HeaderClick);
      // 
      // columnSektion
      // 
      this.columnSektion.Alignment = Alignment.MiddleLeft;
      this.columnSektion.CustomizeCells = true;
      this.columnSektion.HeaderText = "Sektion";
      this.columnSektion.Name = "columnSektion";
      this.columnSektion.Width = 200;
      // 
      // columnStandard
      // 
      this.columnStandard.Alignment = Alignment.MiddleLeft;
      this.columnStandard.CustomizeCells = true;
      this.columnStandard.HeaderText = "Standard";
      this.columnStandard.Name = "columnStandard";
      this.columnStandard.Width = 450;
      // 
      // columnNeu
      // 
      this.columnNeu.Alignment = Alignment.MiddleLeft;
      this.columnNeu.CellEdit = CellEditType.TextBox;
      this.columnNeu.CellEditCustomControl = this.tbLangtext;
      this.columnNeu.CustomizeCells = true;
      this.columnNeu.EditMode = EditMode.Custom;
      this.columnNeu.HeaderText = "Neu";
      this.columnNeu.Name = "columnNeu";
      this.columnNeu.Width = 450;
      // 
      // style1
      // 
      this.style1.BackColor = Color.DimGray;
      this.style1.Font = new Font("Tahoma", 8F, FontStyle.Bold);
      this.style1.ForeColor = Color.White;
      this.style1.ImagePosition = ImagePosition.TopRight;
      this.style1.Name = "style1";
      // 
      // btAbbruch
      // 
      this.btAbbruch.DialogResult = DialogResult.Cancel;
      this.btAbbruch.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
      this.btAbbruch.Location = new Point(913, 660);
      this.btAbbruch.Name = "btAbbruch";
      this.btAbbruch.Size = new Size(100, 50);
      this.btAbbruch.TabIndex = 30;
      this.btAbbruch.Text = "Abbruch";
      this.btAbbruch.UseVisualStyleBackColor = true;
      this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
      // 
      // Texte
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btAbbruch;
      this.ClientSize = new Size(1150, 722);
      this.Controls.Add(this.btSuchen);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.btAbbruch);
      this.Controls.Add(this.grid);
      this.Controls.Add(this.btSpeichern);
      this.FormBorderStyle = FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.Name = "Texte";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Texte";
      this.grid.ResumeLayout(false);
      this.grid.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
