/*
 * Holds app-wide state and startup helpers for the App class: it starts GPS from either the
 * Windows location sensor or a detected NMEA device, and it switches the "Konfiguration-Auswahl"
 * and "Datenbank-Auswahl" keys in the ini file on or off. It also checks that a Polter number is
 * not already used in another file and derives the next system Polter number. Service clients are
 * created lazily through properties. Most of the remaining lines are fields: resource bitmaps,
 * form references, print and measuring settings, and mode flags. InitGps reads bBayWIS and iGPS,
 * so those fields must be set before it is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;
using Resco.Controls.CommonControls;
using System.Xml.Linq;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.IO;
using System.Text;


using Win32;
using System.ServiceModel;
using System.Device.Location;
using TorveLin;
using TorveLin.Gps.Nmea;
using TorveLin.IO;
using TorveLin.IO.Serial;
using System.Threading;

namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {

        #region "GPS"
        #endregion

        #region "Konfiguration und Datenbankauwahl" 
        /// <summary>
        /// GPS is started only outside BayWIS mode. Globals.bLocationSensor picks exactly one
        /// source: the Windows location sensor or an NMEA device found by TorveLin device detection.
        /// </summary>
        public void InitGps()
        {
            // In BayWIS mode this method assigns none of timerLocationSensor, watcher or
            // GpsDevice, and it attaches no GPS event handler.
            if (!bBayWIS)
            {
                if (Globals.bLocationSensor)
                {
                    // The timer gets its Tick handler and a 2000 ms interval here, but nothing in
                    // this method starts it.
                    timerLocationSensor = new System.Windows.Forms.Timer();
                    timerLocationSensor.Tick += new EventHandler(timerLocationSensor_Tick);
                    timerLocationSensor.Interval = 2000;

                    // Only StatusChanged is subscribed on the GeoCoordinateWatcher here. Whether
                    // it runs depends on the StartWatcher call below.
                    watcher = new GeoCoordinateWatcher();
                    watcher.StatusChanged += watcher_StatusChanged;

                    // bGpsDetected is set unconditionally on the sensor path, so the test on the
                    // next line reduces to iGPS == 1. With the field default iGPS = 3, the watcher
                    // is not started here.
                    bGpsDetected = true;
                    if (bGpsDetected && Globals.theApp.iGPS == 1) StartWatcher();
                }

                // This is the NMEA path. Positions from it arrive through
                // GpsDevice_PositionReceived rather than through the watcher.
                if (!Globals.bLocationSensor)
                {
                    GpsDevice = new NmeaInterpreter();
                    // With IsFixRequired set, the interpreter is configured to need a fix. The
                    // reconnection limit is set to -1 on the next line.
                    GpsDevice.IsFixRequired = true;
                    GpsDevice.MaximumReconnectionAttempts = -1;
                    GpsDevice.PositionReceived += GpsDevice_PositionReceived;

                    // Detection looks at both Bluetooth and serial connections, exhaustively, and
                    // gives up after 60 seconds. Each device it finds is reported through
                    // Devices_DeviceDetected.
                    Devices.AllowBluetoothConnections = true;
                    Devices.AllowSerialConnections = true;
                    Devices.IsExhaustiveDetectionEnabled = true;
                    Devices.DetectionTimeout = TimeSpan.FromSeconds(60);
                    // The DeviceDetected handler is attached before Detect() is called, so no
                    // detection result is raised before a handler exists.
                    Devices.DeviceDetected += Devices_DeviceDetected;
                    // Linux: MRNG_GPS_PORT names a GPS at a device path the search does not know (e.g. /dev/pts/3); it is probed first.
                    string strGpsPort = Environment.GetEnvironmentVariable("MRNG_GPS_PORT");
                    // The extra port is opened at 4800 baud, 8 data bits, no parity, 1 stop bit
                    // and no flow control, which are the usual NMEA 0183 serial settings. If the
                    // variable is unset or empty, only the normal search runs.
                    if (!string.IsNullOrEmpty(strGpsPort)) Devices.AddDevice(new SerialDevice(strGpsPort, BaudRate.Baud4800, DataBits.Eight, Parity.None, StopBits.One, FlowControl.None));
                    // Detect() starts the search. It must come after the handler and the extra
                    // device are set up so that both take part.
                    Devices.Detect();
                }

            }

        }

        /// <summary>
        /// Asks whether the configuration selection should be shown and stores the answer in the
        /// ini file. An active line "Konfiguration-Auswahl=" means "show"; the same line commented
        /// out with ";" or missing means "don't show".
        /// </summary>
        public void KonfigurationsAuswahl(bool oninit)
        {
            //Anzeige des Auswahl-Formulars ja/nein
            bool oldFlag = Globals.theApp.bFullScreen;
            // During startup the full-screen flag is switched off while the dialog is open, then
            // restored at the end of the method.
            if (oninit) Globals.theApp.bFullScreen = false;

            // The key counts as present only if a line starts exactly with
            // "Konfiguration-Auswahl=". A commented line or one with leading spaces counts as
            // absent, and any number of matches gives the same result.
            StreamReader readFile = new StreamReader(Globals.inidatei);
            string line = readFile.ReadLine();
            bool vorhanden = false;
            while (line != null)
            {
                if (line.StartsWith("Konfiguration-Auswahl=")) vorhanden = true;
                line = readFile.ReadLine();
            }
            readFile.Close();

            DialogResult res;
            // Which of the two yes/no dialogs is shown depends on whether the key is currently
            // active.
            if (vorhanden)
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Hauptmenue", "Konfigurations-Auswahl anzeigen?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            else
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Hauptmenue", "Konfigurations-Auswahl anzeigen?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));

            // The file is rewritten only when the answer differs from the current state. Key
            // present plus No disables it, and key absent plus Yes enables it; present plus Yes or
            // absent plus No leaves the file untouched.
            if ((vorhanden && (res == DialogResult.No)) || (!vorhanden && (res == DialogResult.Yes)))
            {
                bool found = false;
                string tempfile = Globals.inidatei + ".tmp";
                readFile = new StreamReader(Globals.inidatei);
                // A StreamWriter created with Encoding.UTF8 writes a byte-order mark at the start
                // of the rewritten ini file.
                StreamWriter writeFile = new StreamWriter(tempfile, false, System.Text.Encoding.UTF8);
                line = readFile.ReadLine();
                while (line != null)
                {
                    line += "                                                               ";

                    // Every matching line is flipped. An active key gets a leading ";", and a
                    // commented key loses its first character. With duplicates, each one is
                    // toggled.
                    if (line.StartsWith("Konfiguration-Auswahl="))
                    {
                        line = ";" + line;
                        found = true;
                    }
                    else if (line.StartsWith(";Konfiguration-Auswahl="))
                    {
                        line = line.Remove(0, 1);
                        found = true;
                    }
                    // Every line is written back with trailing whitespace trimmed and a CRLF
                    // ending. Lines the toggle does not touch are normalized the same way.
                    writeFile.Write(line.TrimEnd() + "\r\n");
                    line = readFile.ReadLine();
                }
                writeFile.Close();
                readFile.Close();
                // The original is deleted before the temp file is moved into place, so between
                // these two calls no ini file exists at that path. File.Delete does not throw when
                // its path is already gone.
                System.IO.File.Delete(Globals.inidatei);
                ClassAppBase.FileMove(tempfile, Globals.inidatei);
                System.IO.File.Delete(tempfile);

                // found stays false only when neither an active nor a commented key existed, which
                // can only happen in the absent-plus-Yes case. The key is then inserted as an
                // empty "Konfiguration-Auswahl=" line.
                if (!found)
                {
                    readFile = new StreamReader(Globals.inidatei);
                    writeFile = new StreamWriter(tempfile, false, System.Text.Encoding.UTF8);
                    line = readFile.ReadLine();
                    while (line != null)
                    {

                        // The new key is written directly before each line starting with
                        // "Konfiguration=". With no such line nothing is inserted, and with two
                        // such lines two keys appear.
                        if (line.StartsWith("Konfiguration="))
                        {
                            writeFile.Write("Konfiguration-Auswahl=\r\n");
                        }
                        writeFile.Write(line.TrimEnd() + "\r\n");
                        line = readFile.ReadLine();
                    }
                    writeFile.Close();
                    readFile.Close();
                    System.IO.File.Delete(Globals.inidatei);
                    ClassAppBase.FileMove(tempfile, Globals.inidatei);
                    System.IO.File.Delete(tempfile);
                }
            }

            if (oninit) Globals.theApp.bFullScreen = oldFlag;
        }

        /// <summary>
        /// Works like KonfigurationsAuswahl, but uses the key "Datenbank-Auswahl=" and inserts it
        /// before lines starting with "Datenbank=". The same rules apply for presence, toggling,
        /// trimming and the temp-file swap.
        /// </summary>
        public void DatenbankAuswahl(bool oninit)
        {
            //Anzeige des Auswahl-Formulars ja/nein
            bool oldFlag = Globals.theApp.bFullScreen;
            if (oninit) Globals.theApp.bFullScreen = false;

            StreamReader readFile = new StreamReader(Globals.inidatei);
            string line = readFile.ReadLine();
            bool vorhanden = false;
            while (line != null)
            {
                if (line.StartsWith("Datenbank-Auswahl=")) vorhanden = true;
                line = readFile.ReadLine();
            }
            readFile.Close();

            DialogResult res;
            if (vorhanden)
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Hauptmenue", "Datenbank-Auswahl anzeigen?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            else
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Hauptmenue", "Datenbank-Auswahl anzeigen?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));

            // Example: with no key in the file and the answer Yes, the first pass finds nothing,
            // so the second pass adds "Datenbank-Auswahl=" above the "Datenbank=" line.
            if ((vorhanden && (res == DialogResult.No)) || (!vorhanden && (res == DialogResult.Yes)))
            {
                bool found = false;
                string tempfile = Globals.inidatei + ".tmp";
                readFile = new StreamReader(Globals.inidatei);
                StreamWriter writeFile = new StreamWriter(tempfile, false, System.Text.Encoding.UTF8);
                line = readFile.ReadLine();
                while (line != null)
                {
                    line += "                                                               ";

                    if (line.StartsWith("Datenbank-Auswahl="))
                    {
                        line = ";" + line;
                        found = true;
                    }
                    else if (line.StartsWith(";Datenbank-Auswahl="))
                    {
                        line = line.Remove(0, 1);
                        found = true;
                    }
                    writeFile.Write(line.TrimEnd() + "\r\n");
                    line = readFile.ReadLine();
                }
                writeFile.Close();
                readFile.Close();
                System.IO.File.Delete(Globals.inidatei);
                ClassAppBase.FileMove(tempfile, Globals.inidatei);
                System.IO.File.Delete(tempfile);

                if (!found)
                {
                    readFile = new StreamReader(Globals.inidatei);
                    writeFile = new StreamWriter(tempfile, false, Encoding.UTF8);
                    line = readFile.ReadLine();
                    while (line != null)
                    {

                        // The anchor match is case-sensitive and needs the key at the very start
                        // of the line.
                        if (line.StartsWith("Datenbank="))
                        {
                            writeFile.Write("Datenbank-Auswahl=\r\n");
                        }
                        writeFile.Write(line.TrimEnd() + "\r\n");
                        line = readFile.ReadLine();
                    }
                    writeFile.Close();
                    readFile.Close();
                    System.IO.File.Delete(Globals.inidatei);
                    ClassAppBase.FileMove(tempfile, Globals.inidatei);
                    System.IO.File.Delete(tempfile);
                }
            }

            if (oninit) Globals.theApp.bFullScreen = oldFlag;
        }

        #endregion

        #region "Polterdatenparameter abfragen"

        /// <summary>
        /// Returns false and shows a message when the given Polter number is already used in
        /// another file, otherwise true. On both paths it restores the dsPolterdaten filter and
        /// position it had on entry.
        /// </summary>
        public bool PolterEinmalig(string polter)
        {
            // The index restores the cursor afterwards. The identity is used only to skip the
            // record being edited.
            int oldIndex = dsPolterdaten.Index;
            long? oldID = dsPolterdaten.Identity;

            // The scan runs over the dataset reset with a null filter, so it sees records of every
            // file and not only the current one.
            dsPolterdaten.Reset((string)null);
            dsPolterdaten.MoveFirst();
            while (!dsPolterdaten.Eof)
            {
                // Records are skipped if they are the current record or belong to dsKopfdaten's
                // file. Only Polter numbers in other files count as duplicates.
                if (dsPolterdaten.Identity != oldID && dsPolterdaten.Load("ID_FILE").lVal != dsKopfdaten.Identity)
                {
                    // The comparison is an exact string match on the formatted POLTER value. "7"
                    // and "07" are treated as different numbers.
                    if (dsPolterdaten.Load("POLTER").GetFormatedValue() == polter)
                    {
                        // The same filter is rebuilt as on the normal exit, either by file only or
                        // by file plus LOS = strPolterListe inserted unquoted. The caller's view
                        // must be restored before returning.
                        if (Globals.bPolterListe)
                            dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
                        else
                            dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + Globals.strPolterListe);

                        // The cursor is restored by position. It points back at the same record
                        // only if the rebuilt filter yields the same rows in the same order.
                        dsPolterdaten.Index = oldIndex;
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterdaten", "Nummer existiert bereits, bitte ändern!"));
                        return false;
                    }
                }
                dsPolterdaten.MoveNext();
            }

            if (Globals.bPolterListe)
                dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
            else
                dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + Globals.strPolterListe);

            dsPolterdaten.Index = oldIndex;
            return true;
        }

        #endregion

        #region "Datenbanken"

        /// <summary>
        /// A blank "NummerierungPolter" setting together with an existing POLTERNR node returns
        /// that node's value as is, without incrementing it. Otherwise a blank setting gives "1",
        /// and a set value is incremented with at most 7 characters.
        /// </summary>
        public long GetSystemPolterNr()
        {
            string nummerierung = "";
            nummerierung = Globals.theApp.ReadKonfig("NummerierungPolter");

            if (string.IsNullOrWhiteSpace(nummerierung))
                if (Globals.node_konfig.SelectSingleNode("POLTERNR") != null)
                    return Globals.theApp.ConvertToLong(Globals.node_konfig.SelectSingleNode("POLTERNR").InnerText);

            // Example: the setting "41" becomes "42" through IncNummer, then is returned as 42
            // after ConvertToLong.
            if (!string.IsNullOrWhiteSpace(nummerierung))
                nummerierung = IncNummer(nummerierung, 7);
            else
                nummerierung = "1";

            return Globals.theApp.ConvertToLong(nummerierung);
        }

        /// <summary>
        /// Builds the next number from a string. Trailing decimal digits are incremented, and any
        /// other last character gets "1" appended. If the result would exceed maxlength, the input
        /// is returned unchanged.
        /// </summary>
        public string IncNummer(string nummer, int maxlength)
        {
            // Blank input is treated as "0", so it returns "1".
            if (string.IsNullOrWhiteSpace(nummer))
                nummer = "0";

            string sNummer = nummer;
            byte iLast = (byte)nummer[nummer.Length - 1];
            // Both letter ranges, lower case 97-122 and upper case 65-90, are handled like any
            // other non-digit: "12A" becomes "12A1".
            if (iLast >= 97 && iLast <= 122)
            {
                nummer = nummer + "1";
            }
            else if (iLast >= 65 && iLast <= 90)
            {
                nummer = nummer + "1";
            }
            else if (iLast >= 48 && iLast <= 57)
            {
                // Counts the run of digits at the end of the string, walking left from the last
                // character until a non-digit or the start of the string.
                int iCount = 1;
                for (int i =nummer.Length - 2; i >= 0 ; i--)
                {
                    byte iDigit = (byte)nummer[i];
                    if (iDigit >= 48 && iDigit <= 57)
                    {
                        iCount++;
                    }
                    else break;
                }

                string iZahl = nummer.Substring(nummer.Length - iCount, iCount);
                // The digit run is replaced by its value plus one, written without leading zeros.
                // If ConvertToLong reads "007" as 7, then "P007" becomes "P8", not "P008".
                nummer = nummer.Substring(0, nummer.Length - iCount) + (Globals.theApp.ConvertToLong(iZahl) + 1).ToString();
            }
            else
            {
                nummer = nummer + "1";
            }

            // Example with maxlength 7: "9999999" becomes "10000000", which has 8 characters, so
            // "9999999" is returned and the number does not advance.
            if (nummer.Length > maxlength)
                nummer = sNummer;

            return nummer;
        }
        #endregion

        #region "Kommunikationdatenparameter abfragen"
        #endregion

        #region "Service"
        /// <summary>
        /// A new client is created only when none exists or the current one is in the Faulted
        /// state. A Closed client is returned as is. The endpoint comes from the configuration
        /// named "NetNamedPipeBinding_IWLMLatschServiceContract".
        /// </summary>
        public Rundholz.BayWIS_Ixrira_Proxy.IngisLatschServiceContractClient OServiceContractClient
        {
            get
            {
                if (_OServiceContractClient == null || _OServiceContractClient.State == CommunicationState.Faulted)
                {
                    _OServiceContractClient = new Rundholz.BayWIS_Ixrira_Proxy.IngisLatschServiceContractClient("NetNamedPipeBinding_IWLMLatschServiceContract");
                }

                return _OServiceContractClient;
            }
            set
            {
                _OServiceContractClient = value;
            }
        }

        /// <summary>
        /// Shared by all App instances. The getter creates one ServiceWrapper with three empty
        /// strings on first access, and the setter can replace it.
        /// </summary>
        public static ServiceWrapper OServiceWrapper
        {
            get
            {
                if (_OServiceWrapper == null)
                {
                    _OServiceWrapper = new ServiceWrapper("", "", "");
                }

                return _OServiceWrapper;
            }
            set
            {
                _OServiceWrapper = value;
            }
        }

        public EnumWindowsItem WLMWindow { get; set; }
        #region "Service-Interface"
        private delegate void ReceivedMessage(Intd.MoDe.BayWIS.WCFLatsch.CommonBusiness.Polter pPolter);
        #endregion

        #endregion

        #region "App-Konstanten"
        /// <summary>
        /// These fields are filled from the project resources when an App instance is constructed.
        /// bmpKonfigEmpfangen and bmpKontakteEmpfangen use the same Download resource as
        /// bmpDownload.
        /// </summary>
        public Bitmap bmpRundholz = Rundholz.Properties.Resources.Rundholz;
        public Bitmap bmpSchichtholz = Rundholz.Properties.Resources.Schichtholz;
        public Bitmap bmpMantelvermessung = Rundholz.Properties.Resources.Mantelvermessung;
        public Bitmap bmpSektionsvermessung = Rundholz.Properties.Resources.Sektionsvermessung;
        public Bitmap bmpVorbelegung = Rundholz.Properties.Resources.Vorbelegung;
        public Bitmap bmpInfo = Rundholz.Properties.Resources.Info;
        public Bitmap bmpNew = Rundholz.Properties.Resources.New;
        public Bitmap bmpOpen = Rundholz.Properties.Resources.Open;
        public Bitmap bmpListendaten = Rundholz.Properties.Resources.Listendaten;
        public Bitmap bmpKey = Rundholz.Properties.Resources.Key;
        public Bitmap bmpPrinter = Rundholz.Properties.Resources.Printer;
        public Bitmap bmpConfig = Rundholz.Properties.Resources.Config;
        public Bitmap bmpLeft = Rundholz.Properties.Resources.arrow_left;
        public Bitmap bmpRight = Rundholz.Properties.Resources.arrow_right;
        public Bitmap bmpUp = Rundholz.Properties.Resources.arrow_up;
        public Bitmap bmpDown = Rundholz.Properties.Resources.arrow_down;
        public Bitmap bmpFirst = Rundholz.Properties.Resources.First;
        public Bitmap bmpLast = Rundholz.Properties.Resources.Last;
        public Bitmap bmpBack = Rundholz.Properties.Resources.Back;
        public Bitmap bmpDel = Rundholz.Properties.Resources.Del;
        public Bitmap bmpDelete = Rundholz.Properties.Resources.Delete;
        public Bitmap bmpReturn = Rundholz.Properties.Resources.Return;
        public Bitmap bmpTab = Rundholz.Properties.Resources.tab;
        public Bitmap bmpAuswahl = Rundholz.Properties.Resources.Auswahl;
        public Bitmap bmpDelete_Satz = Rundholz.Properties.Resources.Delete_Satz;
        public Bitmap bmpOk = Rundholz.Properties.Resources.Ok;
        public Bitmap bmpOk_Black = Rundholz.Properties.Resources.Ok_Black;
        public Bitmap bmpOk_White = Rundholz.Properties.Resources.Ok_White;
        public Bitmap bmpPrint_preview = Rundholz.Properties.Resources.Print_preview;
        public Bitmap bmpRechner = Rundholz.Properties.Resources.Rechner;
        public Bitmap bmpKarte = Rundholz.Properties.Resources.Karte;
        public Bitmap bmpInputField = Rundholz.Properties.Resources.InputField;
        public Bitmap bmpDownload = Rundholz.Properties.Resources.Download;
        public Bitmap bmpCamera = Rundholz.Properties.Resources.Camera;
        public Bitmap bmpCamera2 = Rundholz.Properties.Resources.Camera2;
        public Bitmap bmpPreiseingabe = Rundholz.Properties.Resources.Preiseingabe;
        public Bitmap bmpBackup = Rundholz.Properties.Resources.Backup;
        public Bitmap bmpRestore = Rundholz.Properties.Resources.Restore;
        public Bitmap bmpKonfigEmpfangen = Rundholz.Properties.Resources.Download;
        public Bitmap bmpKontakteEmpfangen = Rundholz.Properties.Resources.Download;
        public Bitmap bmpAddress = Rundholz.Properties.Resources.Address;
        public Bitmap bmpKaeufer = Rundholz.Properties.Resources.Kaeufer;
        public Bitmap bmpVerkaeufer = Rundholz.Properties.Resources.Verkaeufer;
        public Bitmap bmpGps = Rundholz.Properties.Resources.Gps;
        public Bitmap bmpMark_transfer = Rundholz.Properties.Resources.Mark_transfer;
        public Bitmap bmpContract = Rundholz.Properties.Resources.Contract;
        public Bitmap bmpSearch = Rundholz.Properties.Resources.Search;
        public Bitmap bmpUpload = Rundholz.Properties.Resources.Upload;
        public Bitmap bmpPlus = Rundholz.Properties.Resources.Plus;
        public Bitmap bmpMinus = Rundholz.Properties.Resources.Minus;
        public Bitmap bmpKluppe = Rundholz.Properties.Resources.Kluppe;
        public Bitmap bmpPolter = Rundholz.Properties.Resources.Polter;
        public Bitmap bmpLose = Rundholz.Properties.Resources.Lose;
        public Bitmap bmpWaldort = Rundholz.Properties.Resources.Waldort;
        public Bitmap bmpSumme = Rundholz.Properties.Resources.Summe;
        public Bitmap bmpStammzahl = Rundholz.Properties.Resources.Stammzahl;
        public Bitmap bmpKlammerstamm = Rundholz.Properties.Resources.Klammerstamm;
        public Bitmap bmpListenkopf = Rundholz.Properties.Resources.Listenkopf;
        public Bitmap bmpMessen = Rundholz.Properties.Resources.Messen;
        public Bitmap bmpFirmenkopf = Rundholz.Properties.Resources.Firmenkopf;
        public Bitmap bmpAbschlusstext = Rundholz.Properties.Resources.Abschlusstext;
        public Bitmap bmpExchange = Rundholz.Properties.Resources.Exchange;
        public Bitmap bmpMicrophone = Rundholz.Properties.Resources.Microphone;
        #endregion
        #region "Startparameter"
        private int iGisCount = 0;
        #endregion
        #region "Konfiguration"
        #endregion

        #region "Initialisieren"
        /// <summary>
        /// Set to true by InitGps on the location-sensor path. The NMEA path in this method leaves
        /// it unchanged.
        /// </summary>
        public bool bGpsDetected = false;
        public int iTrial = 15;
        public bool bBenutzerfuerung = false;
        public bool bIsBenutzerfuerung = false;
        public bool bVersionChange = false;
        /// <summary>
        /// strButtons and strColors both hold 41 entries. Adding or removing an entry in one array
        /// without the other shifts which color sits at each index.
        /// </summary>
        private string[] strButtons = {
    "Listenauswahl",
    "Info",
    "Einstellungen",
    "Lizensierung",
    "Sounds",
    "Daten_sichern",
    "Daten_rücksichern",
    "Datenbank_löschen",
    "Automatische_Sicherung",
    "GPS",
    "Signal_10",
    "GeoViewer",
    "Kluppe",
    "Ausdruck",
    "Konfig_laden",
    "Kontakte_laden",
    "Kamera",
    "Stammzahlerfassung",
    "Summe",
    "Löschen",
    "Modell",
    "Neu",
    "Lose",
    "Polter",
    "Nummernfolgen",
    "Waldorte",
    "Vorbelegungen",
    "Vorschau",
    "Senden",
    "Empfangen",
    "DU_markieren",
    "Kontakte",
    "Listendaten",
    "Rundholz",
    "Mantelvermessung",
    "Sektionsvermessung",
    "Schichtholz",
    "Email",
    "Preise",
    "Übersicht",
    "Ok"
        };

        /// <summary>
        /// Each entry is an HTML hex color string in "#rrggbb" form.
        /// </summary>
        private string[] strColors = {
    "#ec6608", //Orange
    "#2e89c9", //Blau
    "#86693f", //Braun
    "#ec6608", //Orange
    "#2e89c9",
    "#51964d",
    "#51964d",
    "#ec6608",
    "#51964d",
    "#86693f",
    "#51964d",
    "#86693f",
    "#51964d",
    "#51b4f9", //Hellblau
    "#2e89c9",
    "#2e89c9",
    "#2e89c9",
    "#51964d",
    "#86693f",
    "#ec6608",
    "#51b4f9",
    "#ec6608",
    "#51964d",
    "#51964d",
    "#86693f",
    "#86693f",
    "#51b4f9",
    "#2e89c9",
    "#86693f",
    "#86693f",
    "#51964d",
    "#2e89c9",
    "#ec6608",
    "#51964d",
    "#51964d",
    "#51964d",
    "#51964d",
    "#86693f",
    "#ec6608",
    "#ec6608",
    "#51964d"
        };
        #endregion

        #region "Benutzer"
        // Stellen der Losnummer
        public int StellenLos = 0;
        // Stellen der Polternummer
        public int StellenPolter = 0;
        #endregion
        #region "Forms-Objekte"
        #region "Main-Forms"
        /// <summary>
        /// Every form reference starts as null. Code that uses one of these fields has to handle
        /// the case where it is still null.
        /// </summary>
        public FormMain formMain = null;
        public FormFoto formFoto = null;
        public FormSysinfo formSysinfo = null;
        public FormSelFile formSelFile = null;
        #endregion
        #region "Los-Forms"
        public FormKopf formKopf = null;
        public FormSelLos formSelLos = null;
        #endregion
        #region "Holz-Forms"
        public FormHolz formHolz = null;
        public FormSelMantel formSelMantel = null;
        public FormMantel formMantel = null;
        public FormMantelBer formMantelBer = null;
        public FormSelHoehe formSelHoehe = null;
        public FormSelStammzahl formSelStammzahl = null;

        public FormHoehe formHoehe = null;
        public FormHoeheBer formHoeheBer = null;
        public FormStklVerteilung formStklVerteilung = null;

        public FormEvalDisp formEvalDisp = null;
        public FormUebersicht formUebersicht = null;

        public FormSelVorbel formSelVorbel = null;
        #endregion
        #region "Polter-Forms"
        public FormSelPolter formSelPolter = null;
        public FormSelNf formSelNf = null;
        public FormPolter formPolter = null;
        public FormNf formNf = null;
        public FormSelWaldort formSelWaldort = null;

        public FormWaldort formWaldort = null;
        public FormVorbel formVorbel = null;
        #endregion
        #region "Konfig-Forms"
        public FormEinstellungen formEinstellungen = null;
        public FormFmenu formFmenu = null;
        public FormAusdrMenu formAusdrMenu = null;
        public FormPreise formPreise = null;
        public FormKontakte formKontakte = null;
        #endregion
        #region "Extra Forms"
        public FormGeoViewer formGeoViewer = null;
        #endregion
        #region "Sonstige-Forms"
        public FormFom formFom = null;
        #endregion
        #endregion
        #region "Datendefinitionen"
        #region "Editierbare"

        #region "Einstellungen Ausdruck"
        public int iFrageLos = 0;
        public int iHGueteB = 0;
        public int i10er = 1;
        public int iDelSort = 0;
        public int iDurchGP = 0;
        public int iRundung = 0;
        public int iAufnahmeliste = 0;
        public int iDueMark = 1;
        public int iFragePolter = 0;
        public int iDurchP = 0;
        public int iAnteil = 0;
        public int iPolterAusdruck = 0;
        public int iDoppelteHnr = 0;
        public int iKoordinaten = 1;
        public int iKoordinatenLos = 0;
        public int iKoordinatenPolter = 0;
        public int iFragePosition = 0;
        public int iStichprobenumfang = 0;
        public string strTastatur = "DEU";
        public bool STORA = false;
        #endregion

        #region "Sonstige"
        public int iDmVon = 0;
        public int iDmBis = 0;
        public int iLgVon = 0;
        public int iLgBis = 0;
        public int iHoeheVon = 0;
        public int iHoeheBis = 0;
        public int iSV_zuerst = 1;
        public int iSV_stkl = 0;
        public int iReduktionsfaktor = 96;
        #endregion
        #endregion

        #region "Für die einzelnen Files / Los"
        public int iPolter_Scannen = 0;
        public int iListen_Scannen = 0;
        #endregion
        #endregion
        #region "Sonstige"

        #region "Werte/Objekte global vorhalten"
        /// <summary>
        /// -1 is the value before a file is chosen. PolterEinmalig puts this value into its filter
        /// text, and a null id_File would appear there as an empty string.
        /// </summary>
        public long? id_File = -1;
        public bool bShowClose = false;

        #region "für Liste Vermessung"
        public string strOldLat = null;
        public string strOldLong = null;
        #endregion

        #region "für Automatisch Backup"
        public bool bAutoBackup = false;
        #endregion

        #region "für Kubaturliste"
        public bool bKubaturListenauswahl = true;
        #endregion

        #region "Für Fotos/Videos"
        public bool bFotoOcx = false;
        public bool IsWindows8OrNewer = false;

        public string strFotoAufloesung = "maximal";
        public string strFotoFramerate = "15";
        public int iFotoWidth = 0;
        public int iFotoHeight = 0;
        #endregion
        #endregion
        #endregion

        #region "Konfigurationshandling BayWIS / SDB"
        public bool bAusdruckAnzeigen = true;
        /// <summary>
        /// When true, InitGps skips all GPS setup.
        /// </summary>
        public bool bBayWIS = false;
        public bool bGeoViewer = false;
        public bool bBayWISOrig = false;
        public bool bGeoViewerOrig = false;
        #endregion

        #region "Konfigurationshandling GPS"
        /// <summary>
        /// InitGps starts the location watcher only when this is 1, so the default of 3 does not
        /// start it there.
        /// </summary>
        public int iGPS = 3;
        #endregion

        #region "Vollbildmodus"
        private int iVollbildOverride = -1;
        #endregion

        #region "Program Ende"
        private bool bClosing = false;
        public bool bGpsPortNotSet = false;
        long lastrec = 0;
        #endregion

        #region "GPS Auswertung"
        public FormGps formGps = null;
        #endregion

    }
}
