/*
 * Runs the whole application startup on the UI thread. It finds and reads the INI settings into
 * the shared globals, stops if another instance is running, and creates the temp and database
 * folders. It then loads the interface configuration, offers the optional selection dialogs, opens
 * and checks the database, runs a pending data conversion and moves passwords into encrypted
 * storage. Finally it starts the configured external GIS program or map viewer. Startup ends by
 * enabling a timer, so the main window is opened from a tick handler after InitApp has returned
 * true; a false return means startup stopped.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sense;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.VisualBasic.FileIO;
using System.Text;
using static Sense.ClassDbAppBase;
using static Rundholz.Globals;
using static Sense.ClassAppBase;
using Directory = System.IO.Directory;
using File = System.IO.File;
using Timer = System.Windows.Forms.Timer;
using Rundholz.Properties;


namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {
        #region InitApp

        /// <summary>
        /// Returns false whenever startup stops early and true once a timer has been enabled to
        /// continue it. Most error exits hide the start form and reset the wait cursor before
        /// showing their message. The selection-dialog exits, the second-instance exit and the
        /// operating-system check return without hiding the form.
        /// </summary>
        public bool InitApp()
        {
            // The start form gives feedback while the INI file is parsed and directories are
            // prepared. It is hidden later, when FormInit with its progress bar takes over.
            var formStart = new FormStart();
            formStart.Show();
            ShowWaitCursor();


            // The three Input flags only record that the INI names a selection folder. The dialogs
            // they enable run later, after the interface configuration has been read. bRet is
            // reused further down as the "show configuration name in title" switch.
            var bDbInput = false;
            var bKonfigInput = false;
            var bTpkInput = false;
            var bRet = false;


            // AppCenter
            AppCenter.Start("<APPCENTER_APP_SECRET>", typeof(Analytics), typeof(Crashes));

            // Globale Variablen initialisieren


            konfigoberflaeche = null;
            // The program folder is the directory of the executing assembly's first module. It is
            // the first place searched for the INI and the default for photos and printouts.
            programpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            exportpath = null;
            exportpath2 = null;
            importpath = null;
            pfadKonfigDir = null;
            pfadKontakteDir = null;
            fotopath = programpath;
            fotoexportpath = null;
            ausdruckpath = programpath;

            // ini laden

            if (File.Exists(programpath + "\\CALRIRO.Rundholz.ini")) inidatei = programpath + "\\CALRIRO.Rundholz.ini";
            else if (File.Exists(programpath + "\\..\\CALRIRO.Rundholz.ini"))
                inidatei = programpath + "\\..\\CALRIRO.Rundholz.ini";
            else if (File.Exists(programpath + "\\..\\Einstellungen\\CALRIRO.Rundholz.ini"))
                inidatei = programpath + "\\..\\Einstellungen\\CALRIRO.Rundholz.ini";

            // The INI is searched in the program folder, then its parent, then the parent's
            // Einstellungen folder, and the first hit wins. If none exists, inidatei keeps
            // whatever it held, so File.Exists is false and startup ends with the missing-file
            // message in the else branch.
            if (File.Exists(inidatei))
            {
                // Two parsers are opened on the located file. ini0 stays on it to read the [Ini]
                // redirect keys, while ini may be replaced by a redirect target. All later
                // settings therefore come from the redirected file, but the map-viewer INI
                // redirect is always taken from the located file.
                var ini0 = new IniParser(inidatei);
                var ini = new IniParser(inidatei);

                // Programm-Verzeichnis

                inipath = Path.GetDirectoryName(Path.GetFullPath(inidatei));
                // inidatei may be overwritten by a redirect below, so the located path is kept
                // here for recomputing inipath later.
                inidatei_orig = inidatei;
                // The map-viewer INI is looked for beside the located INI, trying the second name
                // only when the first is absent. An explicit [Ini] entry further down overrides
                // both.
                if (File.Exists(Path.Combine(inipath, "GeoViewer.ini")))
                    geoviewerini = Path.Combine(inipath, "GeoViewer.ini");
                else if (File.Exists(Path.Combine(inipath, "CALRIRO.GeoViewer.ini")))
                    geoviewerini = Path.Combine(inipath, "CALRIRO.GeoViewer.ini");

                // INI-Datei laden relativ zur ini (im Aufruf enthalten)

                if (ini0.GetValue("Ini", "CALRIRO.Rundholz.ini") != null)
                {
                    // A relative redirect is first tried under the program folder and then under
                    // its parent. For example, programpath C:\App\bin and value x.ini give
                    // C:\App\bin\x.ini, and if that is missing, C:\App\bin\..\x.ini.
                    var strIni = GetPath(ini0.GetValue("Ini", "CALRIRO.Rundholz.ini"));
                    strIni = GetPath(strIni);
                    if (!Path.IsPathRooted(strIni))
                    {
                        strIni = Path.Combine(programpath, strIni);
                        if (!File.Exists(strIni)) strIni = strIni.Replace(programpath, programpath + "\\..");
                    }

                    // A redirect target that does not exist stops startup. konfigoberflaeche is
                    // still null at this point, so nothing is appended to the message.
                    inidatei = strIni;
                    if (File.Exists(inidatei))
                    {
                        ini = new IniParser(inidatei);
                    }
                    else
                    {
                        formStart.Hide();
                        ShowWaitCursor(false);
                        MessageBoxAttention.Show(
                            @"Die INI-Datei fehlt! Die Anwendung kann nicht gestartet werden." +
                            konfigoberflaeche, "Mobile Rundholz-NG");
                        return false;
                    }
                }

                // The map-viewer redirect is resolved the same way but not checked here. A later
                // File.Exists on geoviewerini decides whether the map settings are touched at all.
                if (ini0.GetValue("Ini", "GeoViewer.ini") != null)
                {
                    var strIni = GetPath(ini0.GetValue("Ini", "GeoViewer.ini"));
                    strIni = GetPath(strIni);
                    if (!Path.IsPathRooted(strIni))
                    {
                        strIni = Path.Combine(programpath, strIni);
                        if (!File.Exists(strIni)) strIni = strIni.Replace(programpath, programpath + "\\..");
                    }

                    geoviewerini = strIni;
                }

                // Logo

                if (ini.GetValue("Start", "LogoPath") != null)
                {
                    // The start logo path is relative to the folder of the located INI, because
                    // inipath is not yet recomputed.
                    start_logo = GetPath(ini.GetValue("Start", "LogoPath"));
                    if (!Path.IsPathRooted(start_logo)) start_logo = Path.Combine(inipath, start_logo);
                }

                if (ini.GetValue("Start", "BackColor") != null)
                {
                    // BackColor goes through GetPath like the paths do. The result is later handed
                    // to GetColor for the start screen.
                    start_back = GetPath(ini.GetValue("Start", "BackColor"));
                }

                // WebService / WebCache

                if (ini.GetValue("Allgemein", "USEWEBSERVICE") != null)
                {
                    var iWebService = GetPath(ini.GetValue("Allgemein", "USEWEBSERVICE"));
                    // Both "1" and "ja" in any letter case enable the web service. Any other value
                    // leaves usewebservice as it was rather than forcing it to false.
                    if (iWebService == "1" || iWebService.ToLower() == "ja") usewebservice = true;
                }

                // Initial-Logo Voransicht

                logodatei = Path.Combine(inipath, "logo.jpg");
                // logo.jpg beside the located INI is the preview-logo default, replaced when
                // Pfad/Logo is present.
                if (ini.GetValue("Pfad", "Logo") != null)
                {
                    logodatei = GetPath(ini.GetValue("Pfad", "Logo"));
                    if (!Path.IsPathRooted(logodatei)) logodatei = Path.Combine(inipath, logodatei);
                }

                // Konfigurationsdatei

                if (ini.GetValue("Pfad", "Konfiguration") != null)
                    if (ini.GetValue("Pfad", "Konfiguration").IndexOf('\\') == -1)
                    {
                        // Only a Konfiguration value without a backslash is resolved here, against
                        // the located INI's folder. Values containing a backslash are left for the
                        // second pass after inipath has been recomputed.
                        konfigoberflaeche = GetPath(ini.GetValue("Pfad", "Konfiguration"));
                        if (!Path.IsPathRooted(konfigoberflaeche)) konfigoberflaeche = Path.Combine(inipath, konfigoberflaeche);
                    }

                // Kontakte-Datei

                if (ini.GetValue("Pfad", "Kontakte1") != null)
                {
                    // The five contact files are resolved independently. A missing key leaves the
                    // corresponding variable unchanged.
                    kontakte1 = GetPath(ini.GetValue("Pfad", "Kontakte1"));
                    if (!Path.IsPathRooted(kontakte1)) kontakte1 = Path.Combine(inipath, kontakte1);
                }

                if (ini.GetValue("Pfad", "Kontakte2") != null)
                {
                    kontakte2 = GetPath(ini.GetValue("Pfad", "Kontakte2"));
                    if (!Path.IsPathRooted(kontakte2)) kontakte2 = Path.Combine(inipath, kontakte2);
                }

                if (ini.GetValue("Pfad", "Kontakte3") != null)
                {
                    kontakte3 = GetPath(ini.GetValue("Pfad", "Kontakte3"));
                    if (!Path.IsPathRooted(kontakte3)) kontakte3 = Path.Combine(inipath, kontakte3);
                }

                if (ini.GetValue("Pfad", "Kontakte4") != null)
                {
                    kontakte4 = GetPath(ini.GetValue("Pfad", "Kontakte4"));
                    if (!Path.IsPathRooted(kontakte4)) kontakte4 = Path.Combine(inipath, kontakte4);
                }

                if (ini.GetValue("Pfad", "Kontakte5") != null)
                {
                    kontakte5 = GetPath(ini.GetValue("Pfad", "Kontakte5"));
                    if (!Path.IsPathRooted(kontakte5)) kontakte5 = Path.Combine(inipath, kontakte5);
                }


                // Konfigurationsdatei / Verzeichnis

                inipath = Path.GetDirectoryName(Path.GetFullPath(inidatei_orig)).Replace("\\Einstellungen", "");

                // inipath has just been recomputed from the located INI with every
                // "\Einstellungen" removed. For example, C:\App\Einstellungen\CALRIRO.Rundholz.ini
                // now gives C:\App, and Konfiguration=Konfig\a.xml becomes C:\App\Konfig\a.xml.
                // The database, selection folders, export, import, temp, photo and backup paths
                // below all use this base.
                if (konfigoberflaeche == null)
                    if (ini.GetValue("Pfad", "Konfiguration") != null)
                    {
                        konfigoberflaeche = GetPath(ini.GetValue("Pfad", "Konfiguration"));
                        if (!Path.IsPathRooted(konfigoberflaeche)) konfigoberflaeche = Path.Combine(inipath, konfigoberflaeche);
                    }

                // Datenbank-Datei oder Datenbank-Auswahl

                if (ini.GetValue("Pfad", "Datenbank") != null)
                {
                    // dbfile is kept without its extension. A trailing .sdf in any case is
                    // removed, so Daten\Holz.SDF becomes C:\App\Daten\Holz, and an extension is
                    // appended again wherever the file is opened or checked.
                    dbfile = GetPath(ini.GetValue("Pfad", "Datenbank"));
                    if (!Path.IsPathRooted(dbfile)) dbfile = Path.Combine(inipath, dbfile);
                    if (dbfile.Substring(dbfile.Length - 4, 4).ToLower() == ".sdf")
                        dbfile = dbfile.Substring(0, dbfile.Length - 4);
                }

                if (ini.GetValue("Pfad", "Datenbank-Auswahl") != null)
                {
                    // The raw INI value and the resolved folder are kept in separate variables.
                    // Setting bDbInput makes the database selection dialog run after the
                    // configuration has been read.
                    strDbAuswahlIni = GetPath(ini.GetValue("Pfad", "Datenbank-Auswahl"));
                    strDbAuswahl = strDbAuswahlIni;
                    if (!Path.IsPathRooted(strDbAuswahl))
                        strDbAuswahl = Path.Combine(inipath, strDbAuswahlIni);
                    bDbInput = true;
                }

                // Konfigurations-Datenbank oder Konfigurations-Auswahl

                if (ini.GetValue("Pfad", "Konfiguration-Auswahl") != null)
                {
                    // Works like the database selection: the resolved folder is searched for XML
                    // files later, and bKonfigInput enables that dialog.
                    strKonfigAuswahlIni = GetPath(ini.GetValue("Pfad", "Konfiguration-Auswahl"));
                    strKonfigAuswahl = strKonfigAuswahlIni;
                    if (!Path.IsPathRooted(strKonfigAuswahl))
                        strKonfigAuswahl = Path.Combine(inipath, strKonfigAuswahlIni);
                    bKonfigInput = true;
                }

                // GiS-Auswahl

                if (ini.GetValue("Pfad", "Tpk-Auswahl") != null)
                {
                    // This folder is used for choosing map packages. bTpkInput enables the map-set
                    // step, which runs after the database selection.
                    strTpkAuswahlIni = GetPath(ini.GetValue("Pfad", "Tpk-Auswahl"));
                    strTpkAuswahl = strTpkAuswahlIni;
                    if (!Path.IsPathRooted(strTpkAuswahl))
                        strTpkAuswahl = Path.Combine(inipath, strTpkAuswahlIni);
                    bTpkInput = true;
                }

                // Export-Pfad

                if (ini.GetValue("Pfad", "Export") != null)
                {
                    // Export and Export2 may both stay null here. The fallback after the selection
                    // dialogs fills exportpath in those cases.
                    exportpath = GetPath(ini.GetValue("Pfad", "Export"));
                    if (!Path.IsPathRooted(exportpath)) exportpath = Path.Combine(inipath, exportpath);
                }

                // Export2-Pfad

                if (ini.GetValue("Pfad", "Export2") != null)
                {
                    exportpath2 = GetPath(ini.GetValue("Pfad", "Export2"));
                    if (!Path.IsPathRooted(exportpath2)) exportpath2 = Path.Combine(inipath, exportpath2);
                }

                // Kontakte-Import-Pfad

                if (ini.GetValue("Pfad", "Kontakte-Import") != null)
                {
                    // The contact and configuration import folders stay null when their keys are
                    // absent.
                    pfadKontakteDir = GetPath(ini.GetValue("Pfad", "Kontakte-Import"));
                    if (!Path.IsPathRooted(pfadKontakteDir))
                        pfadKontakteDir = Path.Combine(inipath, pfadKontakteDir);
                }

                //Konfiguration-Import-Pfad

                if (ini.GetValue("Pfad", "Konfiguration-Import") != null)
                {
                    pfadKonfigDir = GetPath(ini.GetValue("Pfad", "Konfiguration-Import"));
                    if (!Path.IsPathRooted(pfadKonfigDir))
                        pfadKonfigDir = Path.Combine(inipath, pfadKonfigDir);
                }

                // Import-Pfad

                if (ini.GetValue("Pfad", "Import") != null)
                {
                    importpath = GetPath(ini.GetValue("Pfad", "Import"));
                    if (!Path.IsPathRooted(importpath)) importpath = Path.Combine(inipath, importpath);
                }

                // Temp-Pfad

                if (ini.GetValue("Pfad", "Temp") != null)
                {
                    // temppath always receives a value, either from the INI or the Temp folder
                    // under inipath, because the folder is created unconditionally below.
                    temppath = GetPath(ini.GetValue("Pfad", "Temp"));
                    if (!Path.IsPathRooted(temppath)) temppath = Path.Combine(inipath, temppath);
                }
                else
                {
                    temppath = Path.Combine(inipath, "Temp");
                }

                // Ausdruck-Pfad

                if (ini.GetValue("Pfad", "Ausdruck") != null)
                {
                    ausdruckpath = GetPath(ini.GetValue("Pfad", "Ausdruck"));
                    if (!Path.IsPathRooted(ausdruckpath)) ausdruckpath = Path.Combine(inipath, ausdruckpath);
                }

                // Foto-Pfad

                if (ini.GetValue("Pfad", "Foto") != null)
                {
                    // Foto and FotoCache both write fotopath, so FotoCache wins when both are
                    // present. With neither, the program folder set earlier remains.
                    fotopath = GetPath(ini.GetValue("Pfad", "Foto"));
                    if (!Path.IsPathRooted(fotopath)) fotopath = Path.Combine(inipath, fotopath);
                }

                // FotoCache-Pfad

                if (ini.GetValue("Pfad", "FotoCache") != null)
                {
                    fotopath = GetPath(ini.GetValue("Pfad", "FotoCache"));
                    if (!Path.IsPathRooted(fotopath)) fotopath = Path.Combine(inipath, fotopath);
                }

                // FotoExport-Pfad

                if (ini.GetValue("Pfad", "FotoExport") != null)
                {
                    fotoexportpath = GetPath(ini.GetValue("Pfad", "FotoExport"));
                    if (!Path.IsPathRooted(fotoexportpath)) fotoexportpath = Path.Combine(inipath, fotoexportpath);
                }

                // Backup-Pfad

                if (ini.GetValue("Pfad", "Datensicherung") != null)
                {
                    // When Datensicherung is absent, backuppath stays unset until base
                    // initialisation has run, then falls back to the database folder.
                    backuppath = GetPath(ini.GetValue("Pfad", "Datensicherung"));
                    if (!Path.IsPathRooted(backuppath)) backuppath = Path.Combine(inipath, backuppath);
                }

                // FTP-Server

                if (ini.GetValue("FTP", "FTP-Server") != null) ftpServer = GetPath(ini.GetValue("FTP", "FTP-Server"));

                // FTP-Port

                if (ini.GetValue("FTP", "FTP-Port") != null)
                    ftpPort = ConvertToInt(ini.GetValue("FTP", "FTP-Port"));

                // FTP-Protokoll

                if (ini.GetValue("FTP", "FTP-Protokoll") != null)
                    strFtpProtokoll = GetPath(ini.GetValue("FTP", "FTP-Protokoll")).ToUpper();
                // The protocol is upper-cased, and any value other than the three supported ones
                // becomes FTP. This includes the case where the key was never read. For example,
                // "sftp" becomes SFTP and "scp" becomes FTP.
                if (strFtpProtokoll != "FTP" && strFtpProtokoll != "FTPS" && strFtpProtokoll != "SFTP")
                    strFtpProtokoll = "FTP";

                // FTP-Benutzername

                if (ini.GetValue("FTP", "FTP-Benutzer") !=
                    null) ftpUsername = GetPath(ini.GetValue("FTP", "FTP-Benutzer"));

                // FTP-Passwort in Hash

                if (ini.GetValue("FTP", "PasswortInHash") !=
                    null) ftpPasswordInHash = GetPath(ini.GetValue("FTP", "PasswortInHash"));

                // FTP-Passwort

                if (ini.GetValue("FTP", "FTP-Passwort") != null)
                {
                    // The password is read here in plain text. After the database is open it is
                    // stored encrypted in the configuration store, and the INI line may be
                    // blanked.
                    ftpPassword = GetPath(ini.GetValue("FTP", "FTP-Passwort"));
                    if (ftpPassword.StartsWith("ZenbeTra")) ftpPassword = ftpPassword.Replace("ZenbeTra", "<FTP_PASSWORD_PREFIX>");
                }

                // FTP-Verzeichnis_Listen

                if (ini.GetValue("FTP", "FTP-Verzeichnis Listen") != null)
                {
                    // The Listen key and the _Export key both set bFtpDue and both write
                    // ftpFilesDir. When both are present, the _Export value is read later and
                    // wins.
                    bFtpDue = true;
                    ftpFilesDir = GetPath(ini.GetValue("FTP", "FTP-Verzeichnis Listen"));
                }

                // FTP-Verzeichnis_Export

                if (ini.GetValue("FTP", "FTP-Verzeichnis_Export") != null)
                {
                    bFtpDue = true;
                    ftpFilesDir = GetPath(ini.GetValue("FTP", "FTP-Verzeichnis_Export"));
                }

                // FTP-Verzeichnis_FotoExport

                if (ini.GetValue("FTP", "FTP-Verzeichnis_FotoExport") != null)
                    ftpFotoDir = GetPath(ini.GetValue("FTP", "FTP-Verzeichnis_FotoExport"));

                // FTP-Verzeichnis_Ausdruck

                if (ini.GetValue("FTP", "FTP-Verzeichnis_Ausdruck") != null)
                    ftpPrintDir = GetPath(ini.GetValue("FTP", "FTP-Verzeichnis_Ausdruck"));

                // FTP-Verzeichnis_Konfiguration

                if (ini.GetValue("FTP", "FTP-Verzeichnis_Konfiguration") != null)
                    ftpKonfigDir = GetPath(ini.GetValue("FTP", "FTP-Verzeichnis_Konfiguration"));

                // FTP-Verzeichnis_Kontakte

                if (ini.GetValue("FTP", "FTP-Verzeichnis_Kontakte") != null)
                    ftpKontakteDir = GetPath(ini.GetValue("FTP", "FTP-Verzeichnis_Kontakte"));

                // FTP-EscapeDataString

                if (ini.GetValue("FTP", "EscapeDataString") != null)
                    ftpEscapeDataString = ConvertToInt(ini.GetValue("FTP", "EscapeDataString"));

                // FTP-Leerzeichen

                if (ini.GetValue("FTP", "Leerzeichen") != null)
                    ftpLeerzeichen = ConvertToInt(ini.GetValue("FTP", "Leerzeichen"));

                // Netlogistik-Link

                if (ini.GetValue("Netlogistik", "Link") != null)
                {
                    // Only the Link key sets bNetlogistikDue. User and password keys alone do not
                    // enable that transfer.
                    bNetlogistikDue = true;
                    netlogistikServer = GetPath(ini.GetValue("Netlogistik", "Link"));
                }

                // Netlogistik-Username

                if (ini.GetValue("Netlogistik", "User") != null)
                    netlogistikUsername = GetPath(ini.GetValue("Netlogistik", "User"));

                // Netlogistik-Passwort

                if (ini.GetValue("Netlogistik", "Passwort") != null)
                    netlogistikPassword = GetPath(ini.GetValue("Netlogistik", "Passwort"));

                // Netlogistik-Passwort-In-Hash

                if (ini.GetValue("Netlogistik", "PasswortInHash") !=
                    null) netlogistikPasswordInHash = GetPath(ini.GetValue("Netlogistik", "PasswortInHash"));

                // GIS-Art

                if (ini.GetValue("GIS", "GIS") != null)
                {
                    // The first GIS type is matched with exact case, while the second is matched
                    // case-insensitively. The Orig flags keep the configured choice. The runtime
                    // flags can later be cleared by a missing executable, the command-line switch,
                    // a failed start or a wrong viewer version.
                    if (ini.GetValue("GIS", "GIS") == "BayWIS")
                    {
                        bBayWIS = true;
                        bBayWISOrig = true;

                        // GIS-Pfad

                        if (ini.GetValue("GIS", "GIS-Pfad") != null) strGisExe = ini.GetValue("GIS", "GIS-Pfad");

                        // GIS-Parameter

                        if (ini.GetValue("GIS", "GIS-Parameter") != null)
                            strGisParameter = ini.GetValue("GIS", "GIS-Parameter");


                        // The GIS type is only enabled when its executable exists. The parameter
                        // string is kept either way.
                        if (!File.Exists(strGisExe)) bBayWIS = false;
                    }

                    if (ini.GetValue("GIS", "GIS").ToUpper() == "GEOVIEWER")
                    {
                        bGeoViewer = true;
                        bGeoViewerOrig = true;
                    }
                }

                // Multistart-Modus

                if (ini.GetValue("Allgemein", "Multistart") != null)
                    multistart = ini.GetValue("Allgemein", "Multistart") == "1";

                // Beenden

                if (ini.GetValue("Allgemein", "Programm beenden") != null)
                    herunterfahren1 = ini.GetValue("Allgemein", "Programm beenden") == "Herunterfahren";

                // Schließen

                if (ini.GetValue("Allgemein", "Programm schliessen") != null)
                    herunterfahren2 = ini.GetValue("Allgemein", "Programm schliessen") == "Herunterfahren";

                // Konvertierungsdatei

                if (ini.GetValue("Allgemein", "Daten-Konvertierung") != null)
                    konvertierung = GetPath(ini.GetValue("Allgemein", "Daten-Konvertierung"));

                // Konfigurations-Anzeige im Titelbalken

                if (ini.GetValue("Allgemein", "Konfigurationsname anzeigen") != null)
                    bRet = ini.GetValue("Allgemein", "Konfigurationsname anzeigen").ToLower() == "ja";

                // Vollbild

                if (ini.GetValue("Allgemein", "Vollbild") != null)
                    iVollbildOverride = ConvertToInt(ini.GetValue("Allgemein", "Vollbild"));

                // GPS-Sensor

                if (ini.GetValue("Allgemein", "GPS") != null)
                {
                    // Only the exact value COM clears bLocationSensor. Any other value leaves it
                    // as it was.
                    if (ini.GetValue("Allgemein", "GPS") == "COM")
                        bLocationSensor = false;
                }

                // Volumen-Berechnung
                if (ini.GetValue("Allgemein", "Volumenberechnung") != null)
                    bVolumenberechnung = (ConvertToInt(ini.GetValue("Allgemein", "Volumenberechnung")) == 1);

                // Volumen-Berechnung-Modus
                if (ini.GetValue("Allgemein", "Volumenberechnung-Modus") != null)
                    bVolumenberechnung_Modus = (ConvertToInt(ini.GetValue("Allgemein", "Volumenberechnung-Modus")) == 1);
            }
            else
            {
                formStart.Hide();
                ShowWaitCursor(false);
                MessageBoxAttention.Show(@"Die INI-Datei fehlt! Die Anwendung kann nicht gestartet werden." +
                                         konfigoberflaeche, "Mobile Rundholz-NG");
                return false;
            }

            // Multistart-Modus


            if (!multistart)
            {
                // With multistart off, any other process with the same name and a different id
                // counts as a running instance. Its window is restored (9, as noted) and brought
                // to the front, and this instance stops. An exception for a single process, for
                // example one that has just exited, is swallowed and the scan continues.
                var allProcesses = Process.GetProcesses();
                if (allProcesses.Length != 0)
                    for (int i = 0; i < allProcesses.Length; i++)
                        try
                        {
                            if (allProcesses[i].Id != Process.GetCurrentProcess().Id &&
                                allProcesses[i].ProcessName == "CALRIRO.Rundholz")
                            {
                                var hWnd = allProcesses[i].MainWindowHandle;
                                ShowWindowAsync(hWnd, 9); // 9 = normal anzeigen
                                SetForegroundWindow(hWnd);
                                return false;
                            }
                        }
                        catch
                        {
                            // ignored
                        }
            }

            // Temp-Verzeichnis erstellen

            try
            {
                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder already exists, so only a real failure such as missing rights reaches the
                // catch.
                Directory.CreateDirectory(temppath);
            }
            catch (Exception e2)
            {
                WriteLog(e2.Message);
                formStart.Hide();
                ShowWaitCursor(false);
                MessageBoxAttention.Show("Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!".Replace("xxx", temppath), "Mobile Rundholz-NG");
                return false;
            }

            // Datenbank-Verzeichnis erstellen

            if (dbfile.Contains(strSlash))
            {
                // The database's parent folder is cut at the last separator, so C:\App\Daten\Holz
                // gives C:\App\Daten. It is created so that a new database can be written there.
                var strDir = dbfile.Substring(0, dbfile.LastIndexOf(strSlash));
                try
                {
                    Directory.CreateDirectory(strDir);
                }
                catch (Exception e2)
                {
                    WriteLog(e2.Message);
                    formStart.Hide();
                    ShowWaitCursor(false);
                    MessageBoxAttention.Show("Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!".Replace("xxx", strDir), "Mobile Rundholz-NG");
                    return false;
                }
            }

            WriteLog("Init 5");

            // Globale Variablen initialisieren

            theApp = this;

            keyboards = new Keyboards();

            bShowHeaderIcon = false;

            // The reference layout is 600×1024, which makes both scale factors exactly 1.0. The
            // font factor is 1024/854 ≈ 1.199. In full-screen mode, iWidth and iHeight are
            // replaced later, after these factors have already been computed.
            iWidth = 600;
            iHeight = 1024;
            fFactorX = iWidth / (float)600;
            fFactorY = iHeight / (float)1024;
            PanelTopHeight = 50;
            fFactorFont = iHeight / (float)854;
            orientation = Orientation.Portrait;

            // Konfigurations-Auswahl

            if (bKonfigInput)
            {
                // An empty selection folder falls back to the program folder. The dialog (mode 2)
                // only appears when the folder exists and holds at least one XML file. Answering
                // No, or closing without a choice, ends startup; otherwise konfigoberflaeche keeps
                // the INI value.
                if (strKonfigAuswahl == "") strKonfigAuswahl = programpath;
                var di = new DirectoryInfo(strKonfigAuswahl);
                if (di.Exists)
                {
                    if (di.GetFiles("*.xml").Length != 0)
                    {
                        ShowWaitCursor(false);
                        var formKonfigAuswahl = new FormDbAuswahl(this, strKonfigAuswahl, 2);
                        var result = formKonfigAuswahl.ShowDialog();
                        if (result == DialogResult.No) return false;
                        if (formKonfigAuswahl.strRet == null) return false;
                        konfigoberflaeche = formKonfigAuswahl.strRet;
                    }

                    ShowWaitCursor();
                }
            }

            // Whichever configuration file was chosen or configured must exist before ReadConfig
            // is called.
            if (!File.Exists(konfigoberflaeche))
            {
                formStart.Hide();
                ShowWaitCursor(false);
                MessageBoxAttention.Show(@"Die Konfigurationsdatei fehlt! Die Anwendung kann nicht gestartet werden." +
                                         konfigoberflaeche, "Mobile Rundholz-NG");
                return false;
            }

            // ReadConfig returns null on success or a message text to show. GetKonfigString is
            // first used after this point.
            var strError = ReadConfig();
            if (strError != null)
            {
                formStart.Hide();
                ShowWaitCursor(false);
                MessageBoxAttention.Show(strError, "Mobile Rundholz-NG");
                return false;
            }

            formStart.label1.Text = theApp.GetKonfigString("Allgemein",
                "Mobile Rundholz-NG wird gestartet. Dies kann einige Sekunden dauern, bitte warten!");
            // The UI thread stays busy throughout startup, so DoEvents is needed to repaint the
            // start form with the new text.
            Application.DoEvents();

            // Rundholz-Icon

            icon = Resources.MobileForst;

            // Datenbank-Auswahl

            if (bDbInput)
            {
                // Works like the configuration selection but uses mode 1 and files with dbext. The
                // chosen name is stored without the extension when its last four characters match
                // dbext.
                if (strDbAuswahl == "") strDbAuswahl = programpath;
                var di = new DirectoryInfo(strDbAuswahl);
                if (di.Exists)
                {
                    if (di.GetFiles("*" + dbext).Length != 0)
                    {
                        ShowWaitCursor(false);
                        var formDbAuswahl = new FormDbAuswahl(this, strDbAuswahl, 1);
                        var result = formDbAuswahl.ShowDialog();
                        if (result == DialogResult.No) return false;
                        if (formDbAuswahl.strRet == null) return false;
                        dbfile = formDbAuswahl.strRet;
                        if (dbfile.Substring(dbfile.Length - 4, 4).ToLower() == dbext)
                            dbfile = dbfile.Substring(0, dbfile.Length - 4);
                    }

                    ShowWaitCursor();
                }
            }

            if (File.Exists(geoviewerini))
                if (bTpkInput)
                {
                    // strTpk receives the value of the last tpk= line in the map-viewer INI.
                    // Commented-out ;tpk= lines do not match.
                    var sr = new StreamReader(geoviewerini);
                    var line = sr.ReadLine();
                    while (line != null)
                    {
                        if (line.StartsWith("tpk=")) strTpk = line.Replace("tpk=", "");
                        line = sr.ReadLine();
                    }

                    sr.Close();

                    ShowWaitCursor(false);

                    // A missing map-set folder is reported and startup continues without changing
                    // the map settings file.
                    var di = new DirectoryInfo(strTpkAuswahl);
                    if (!di.Exists)
                    {
                        ShowMessageOk(theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!")
                            .Replace("xxx", strTpkAuswahl));
                    }
                    else if (di.GetDirectories().Length == 1)
                    {
                        // When exactly one map set exists, its package is expected at
                        // <set>\lvg\tk_25\tk_25.tpk.
                        var strTk25 = Path.Combine(di.GetDirectories()[0].FullName, "lvg", "tk_25", "tk_25.tpk");

                        // The map INI is rewritten through a temp file in UTF-8. Each [Maps] line
                        // is followed by the new tpk line, and every existing tpk= and ;tpk= line
                        // is dropped. For example, "[Maps]", "tpk=old", "x=1" becomes "[Maps]",
                        // "tpk=<set>\lvg\tk_25\tk_25.tpk", "x=1".
                        var strTpkFile = geoviewerini + ".tmp";

                        sr = new StreamReader(geoviewerini);
                        var sw = new StreamWriter(strTpkFile, false, Encoding.UTF8);
                        line = sr.ReadLine();
                        while (line != null)
                        {
                            if (line.StartsWith("[Maps]"))
                            {
                                sw.WriteLine(line);
                                sw.WriteLine("tpk=" + strTk25);
                            }
                            else if (!line.StartsWith("tpk=") && !line.StartsWith(";tpk="))
                            {
                                sw.WriteLine(line);
                            }

                            line = sr.ReadLine();
                        }

                        sw.Close();
                        sr.Close();
                        // The original is deleted before FileMove so the temp file can take its
                        // name. The final Delete removes the temp file in case the move left it
                        // behind.
                        File.Delete(geoviewerini);
                        FileMove(strTpkFile, geoviewerini);
                        File.Delete(strTpkFile);
                    }
                    else
                    {
                        // With zero or several map sets, the mode-4 dialog lets the user choose.
                        // No ends startup; any other result continues without rewriting the file
                        // here.
                        var formDbAuswahl = new FormDbAuswahl(this, strTpkAuswahl, 4);
                        var result = formDbAuswahl.ShowDialog();
                        if (result == DialogResult.No) return false;
                    }

                    ShowWaitCursor();
                }


            // Export-Pfad leer, dann Programm-Pfad

            if (exportpath == null && exportpath2 == null)
            {
                // After this step exportpath is never null. With neither key it is the program
                // folder; with only Export2, that path is moved into exportpath and Export2 is
                // cleared, so no second target remains.
                exportpath = programpath;
            }
            else if (exportpath == null && exportpath2 != null)
            {
                exportpath = exportpath2;
                exportpath2 = null;
            }


            // Titel erstellen

            AppName = "CALRIRO.Rundholz";
            // apptext is the plain title used for message boxes. AppText is the window title,
            // which gets the configuration file name in parentheses only when not in full screen
            // and the INI asked for it.
            apptext = theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG");

            AppText = theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG");
            if (!bFullScreen & bRet)
                AppText = AppText + " (" + Path.GetFileNameWithoutExtension(konfigoberflaeche) + ")";

            // Grösse Startfenster
            if (iWidth > iHeight)
            {
                // iWidth and iHeight were set to 600 and 1024 above, so the portrait size is
                // chosen here.
                iDefaultWidth = 1024;
                iDefaultHeight = 600;
            }
            else
            {
                iDefaultWidth = 600;
                iDefaultHeight = 1024;
            }

            // The Dll subfolder is put in front of PATH for this process only, so native libraries
            // placed there are found by later loads. The user and system PATH are not changed.
            var strDllPath = programpath + "\\Dll";
            Environment.SetEnvironmentVariable("PATH", strDllPath + ";" + Environment.GetEnvironmentVariable("PATH"),
                EnvironmentVariableTarget.Process);

            // Visual C++ 2015 prüfen
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && !File.Exists("vcruntime140.dll") && !File.Exists(@"C:\Windows\System32\vcruntime140.dll") &&
                !File.Exists("Dll\\vcruntime140.dll"))
                MessageBox.Show(theApp.GetKonfigString("Allgemein",
                        "Installation 'Microsoft Visual C++ 2015 Redistributable (x86)' wird benötigt!"), apptext,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            // Betriebssystem-Version prüfen

            var iOSVersion = Environment.OSVersion.Version.Major * 10 + Environment.OSVersion.Version.Minor;


            // The version is encoded as major×10+minor: 5.1 gives 51, 6.1 gives 61 and 10.0 gives
            // 100. Only values from 51 to 100 inclusive are accepted.
            if (iOSVersion < 51 || iOSVersion > 100)
            {
                // 5.1 = Windows XP
                // 6.0 = Windows Vista
                // 6.1 = Windows 7
                // 6.2 = Windows 8
                // 10.0 = Windows 10
                MessageBox.Show(@"Betriebssystem wird nicht unterstützt!" + " Operating System is not supported!",
                    apptext, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }

            var os = Environment.OSVersion;
            // Windows 8 is version 6.2, so the check passes for any major above 6 or for 6.2 and
            // later.
            IsWindows8OrNewer = os.Platform == PlatformID.Win32NT && (os.Version.Major > 6 ||
                                                                      (os.Version.Major == 6 &&
                                                                       os.Version.Minor >= 2));

            // The video-capture control is only looked up on systems older than Windows 8.
            // bFotoOcx becomes true only when that ProgID is registered.
            if (!IsWindows8OrNewer && os.Platform == PlatformID.Win32NT)
                // Foto-OCX
                if (Type.GetTypeFromProgID("VIDEOCAP.VideoCapCtrl.1") != null)
                    bFotoOcx = true;


            // Datenbank fehlt?

            var bDbMissing = false;

            // The check runs before base initialisation, which may create the database. It looks
            // for dbfile plus a literal .sdf extension.
            if (!File.Exists(dbfile + ".sdf"))
                bDbMissing = true;

            // Bildschirm-Auflösung

            if (bFullScreen)
            {
                // Full screen takes the primary screen's bounds instead of the 600×1024 reference
                // size.
                iHeight = Screen.PrimaryScreen.Bounds.Height;
                iWidth = Screen.PrimaryScreen.Bounds.Width;
            }


            // App initialisieren

            if (!base.InitApp())
            {
                // When base initialisation fails, ExitApp runs before returning false.
                ExitApp();
                return false;
            }

            // Without a configured backup folder, backups go to the folder of the database file.
            if (backuppath == null) backuppath = Path.GetDirectoryName(dbfile);

            ShowWaitCursor(false);

            // The missing-database notice comes only after base initialisation.
            // CheckIfSdCardExists then runs for the new database.
            if (bDbMissing)
            {
                ShowMessageOk(theApp.GetKonfigString("Allgemein",
                    "Keine Datenbank gefunden, eine neue wird erstellt!"));
                CheckIfSdCardExists();
            }

            ShowWaitCursor();

            // VerschiebeTask runs in the background during the rest of startup. Its
            // IsVerschiebeTaskAktiv flag is polled further down, and the thread is also joined on
            // a failed conversion.
            thread = new Thread(VerschiebeTask);

            thread.Start();


            // FormInit Startwarteseite

            formStart.Hide();

            formInit = new FormInit(this);
            formInit.BackColor = GetColor("#D0732E");
            if (start_logo != null)
            {
                // A custom logo that exists replaces the three wood pictures and takes start_back
                // as its background colour. A configured logo that does not exist only hides the
                // logo box.
                if (File.Exists(start_logo))
                {
                    formInit.pictureBoxHolz1.Visible = false;
                    formInit.pictureBoxHolz2.Visible = false;
                    formInit.pictureBoxHolz3.Visible = false;
                    formInit.pictureBoxBack.BackColor = GetColor(start_back);
                    formInit.pictureBoxLogo.Image = Image.FromFile(start_logo);
                    formInit.pictureBoxLogo.BackColor = GetColor(start_back);
                }
                else
                {
                    formInit.pictureBoxLogo.Visible = false;
                }
            }

            formInit.Show();
            Application.DoEvents();

            // The command-line switch disables both GIS variants at runtime after the INI was
            // read. The Orig flags still hold the INI choice.
            if (Program.bArgNoGIS)
            {
                bBayWIS = false;
                bGeoViewer = false;
            }

            // Backup-Pfad Verzeichnis erstellen
            try
            {
                // A backup folder that cannot be created only produces a warning, and startup
                // continues.
                Directory.CreateDirectory(backuppath);
            }
            catch
            {
                ShowWaitCursor(false);
                theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl",
                    "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", backuppath));
                ShowWaitCursor();
            }


            InitKonfig();

            WriteLog("DB-Init...");

            // The datasets are created only after base initialisation and InitKonfig have run.
            dsKonfigAllgemein = new KonfigAllgemeinDataset();
            dsEinstellungen = new EinstellungenDataset();
            dsKopfdaten = new KopfdatenDataset();
            dsLosdaten = new LosdatenDataset();
            dsWaldortdaten = new WaldortdatenDataset();
            dsPolterdaten = new PolterdatenDataset();
            dsNFdaten = new NummernfolgenDataset();
            dsVorbeldaten = new VorbeldatenDataset();
            dsHolzdaten = new HolzdatenDataset();
            dsManteldaten = new ManteldatenDataset();
            dsHoehedaten = new HoehedatenDataset();
            dsSektionsdaten = new SektionsdatenDataset();
            dsPreisdaten = new PreisdatenDataset();
            dsGeoobjekte = new GeoobjekteDataset();

            WriteLog("DB-Init finish");

            // The settings dataset is loaded before CheckDb. A false result stops startup without
            // a message here.
            dsEinstellungen.Reset();
            if (!CheckDb()) return false;

            // App-Lizenz wurde deativiert
            if (bDeactivate)
            {
                ShowWaitCursor(false);

                // A deactivated licence shows the deactivation code, then exits the application.
                var key = GetLicenseKey();
                theApp.ShowMessageOk(theApp.GetKonfigString("Einstellungen", "Lizenz wurde deaktiviert!") + "\r\n\r\n" +
                                     theApp.GetKonfigString("Einstellungen", "Deaktivierungscode:") + "\r\n" + key);
                ExitApp();
                return false;
            }

            // Konvertierung ausführen

            if (File.Exists(konvertierung))
            {
                formInit.lbProgress.Text = theApp.GetKonfigString("Allgemein", "Konvertiere Datenbank...");

                // A backup is made before any conversion command runs, so the original data can be
                // restored. The dataset resets afterwards are limited to rows with ID_FILE = 0.
                Sichern(true, "_Auto_Konvert");

                dsKopfdaten.Reset();
                dsLosdaten.Reset("ID_FILE = 0");
                dsWaldortdaten.Reset("ID_FILE = 0");
                dsPolterdaten.Reset("ID_FILE = 0");
                dsNFdaten.Reset("ID_FILE = 0");
                dsVorbeldaten.Reset("ID_FILE = 0");
                dsHolzdaten.Reset("ID_FILE = 0");
                dsManteldaten.Reset("ID_FILE = 0");

                // für ALTG
                if (theApp.dsHoehedaten.TableExists()) dsHoehedaten.Reset("ID_FILE = 0");

                dsSektionsdaten.Reset("ID_FILE = 0");
                dsPreisdaten.Reset("ID_FILE = 0");
                dsGeoobjekte.Reset("ID_FILE = 0");

                // Each line of the conversion file is executed as one SQL command. The first
                // failing line stops the loop, replaces the database with the backup copy and
                // reopens the connection.
                var bConverted = true;

                using (TextReader reader = new StreamReader(konvertierung, Encoding.Default))
                {
                    string strLine;
                    while ((strLine = reader.ReadLine()) != null)
                        if (!ExecuteSqlCommand(strLine))
                        {
                            theApp.CloseConnection();
                            File.Delete(theApp.dbfile + dbext);
                            // The backup mover started by Sichern may have moved the copy to the backup folder.
                            thread.Join();
                            // The copy is taken from konvert_db if it is still there, otherwise
                            // from the file of the same name in the backup folder.
                            FileCopy(File.Exists(konvert_db) ? konvert_db : Path.Combine(backuppath, Path.GetFileName(konvert_db)), theApp.dbfile + dbext);
                            theApp.OpenConnection();
                            theApp.dsEinstellungen.Reset();
                            MessageBox.Show(theApp.GetKonfigString("Allgemein",
                                    "Fehler bei Datenbank-Konvertierung, ursprüngliche Daten wurden wiederhergestellt!"),
                                apptext, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            bConverted = false;
                            break;
                        }

                    reader.Close();
                }

                if (bConverted)
                    MessageBox.Show(theApp.GetKonfigString("Allgemein", "Datenbank erfolgreich konvertiert."), apptext,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                // The conversion file goes to the recycle bin whether or not conversion succeeded,
                // so it is not run again at the next start. Only error dialogs are shown while
                // deleting it.
                FileSystem.DeleteFile(konvertierung, UIOption.OnlyErrorDialogs,
                    RecycleOption.SendToRecycleBin);
            }

            // FTP- und FTP-Verschlüsselung

            if (!string.IsNullOrWhiteSpace(ftpPassword) || !string.IsNullOrWhiteSpace(netlogistikPassword))
            {
                // Passwords found in the INI are written encrypted to the configuration store
                // before the INI is rewritten.
                if (!string.IsNullOrWhiteSpace(ftpPassword)) WriteKonfig("FTPPWD", Globals.Crypt(ftpPassword));
                if (!string.IsNullOrWhiteSpace(netlogistikPassword)) WriteKonfig("PWD", Globals.Crypt(netlogistikPassword));

                var strFileNameTemp = inidatei + ".tmp";

                var sr = new StreamReader(inidatei);
                var sw = new StreamWriter(strFileNameTemp, false, Encoding.UTF8);

                var line = sr.ReadLine();
                while (line != null)
                {
                    // Each line is padded and then trimmed, so any trailing whitespace is dropped
                    // and lines end in CRLF. A password line is blanked only when its InHash flag
                    // is "1", and Passwort= matches that key in any section. So FTP-Passwort=abc
                    // with PasswortInHash=1 becomes FTP-Passwort=.
                    line += "                              ";
                    if (line.StartsWith("FTP-Passwort=") && ftpPasswordInHash == "1")
                        sw.Write("FTP-Passwort=\r\n");
                    else if (line.StartsWith("Passwort=") && netlogistikPasswordInHash == "1")
                        sw.Write("Passwort=\r\n");
                    else sw.Write(line.TrimEnd() + "\r\n");
                    line = sr.ReadLine();
                }

                sw.Close();
                sr.Close();
                File.Delete(inidatei);
                // The INI is replaced using the same delete, move and cleanup sequence as the
                // map-viewer INI.
                FileMove(strFileNameTemp, inidatei);
                File.Delete(strFileNameTemp);
            }

            // FTP Passwort entschlüsseln
            ftpPassword = Globals.Decrypt(ReadKonfig("FTPPWD"));
            // From here on both passwords come from the decrypted stored values, replacing the
            // plain-text values read from the INI.
            netlogistikPassword = Globals.Decrypt(ReadKonfig("PWD"));

            // Kopfdaten refresh
            dsKopfdaten.Reset();

            bGpsDetected = false;
            // bGpsDetected is reset first, and GPS is initialised unless iGPS is 3.
            if (!(theApp.iGPS == 3)) InitGps();

            // Keyboard, forms and header are configured only after the datasets exist and the
            // passwords are decrypted.
            KonfigKeyboard();
            InitForms();
            KonfigKopf();

            formInit.lbProgress.Text = theApp.GetKonfigString("Allgemein", "Prüfe Datensicherungen...");
            Application.DoEvents();
            if (IsVerschiebeTaskAktiv)
            {
                // The wait for the background mover lasts up to 30 seconds in one-second steps,
                // blocking the UI thread. If it is still active afterwards, the flag is cleared,
                // the error flag is set and the thread is aborted.
                for (var i = 0; i < 30; i++)
                {
                    Thread.Sleep(1000);

                    if (!IsVerschiebeTaskAktiv) break;
                }

                if (IsVerschiebeTaskAktiv)
                {
                    IsVerschiebeTaskAktiv = false;
                    IsVerschiebeTaskAktivError = true;
                    thread.Abort();
                }
            }

            // The message depends only on the error flag, not on how that flag came to be set.
            if (IsVerschiebeTaskAktivError)
            {
                ShowWaitCursor(false);
                theApp.ShowMessageOk(theApp
                    .GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!")
                    .Replace("xxx", backuppath));
                ShowWaitCursor();
            }

            // Datensicherung prüfen
            try
            {
                // Any exception from CheckBackup is ignored so that startup continues.
                CheckBackup();
            }
            catch
            {
                // ignored
            }

            // BayWIS starten
            WriteLog("Test BayWIS");
            if (bBayWIS)
            {
                // Ticks divided by 10,000,000 gives whole seconds. The progress bar therefore
                // shows elapsed seconds, and its maximum of 60 doubles as the start timeout.
                formInit.progressBar1.Maximum = 60;
                formInit.progressBar1.Value = 0;

                var iDiff = DateTime.Now.Ticks / 10000000;

                formInit.lbProgress.Text = "BayWIS wird gestartet...";
                Application.DoEvents();

                WriteLog("BayWIS wird gestartet...");

                // WebService für Rückantwort starten
                var responseService = new RundholzResponseService();
                // The response service is hosted before the external program is contacted or
                // started, so a reply can be received as soon as it runs.
                RundholzHostProcess = new ServiceHost(responseService);
                RundholzHostProcess.Open();

                // Prüfen ob BayWIS-Programm schon läuft
                OServiceWrapper = new ServiceWrapper("WebLine_Mobile", strGisExe, strGisParameter);

                // The alive check runs on the thread pool, but reading Result blocks the UI thread
                // until it answers.
                var response = Task.Run(() => OServiceWrapper.WCFServiceAlive());
                if (response.Result == false)
                {
                    formInit.progressBar1.Value = (int)(DateTime.Now.Ticks / 10000000 - iDiff);
                    Application.DoEvents();

                    // When the service does not answer and no matching process exists, the program
                    // is started. The code then polls until a process appears.
                    if (!OServiceWrapper.SearchProcess(out foundProcesses))
                    {
                        formInit.progressBar1.Value = (int)(DateTime.Now.Ticks / 10000000 - iDiff);
                        Application.DoEvents();

                        OServiceWrapper.StartProcess();
                        WriteLog("StartProcess");

                        formInit.progressBar1.Value = (int)(DateTime.Now.Ticks / 10000000 - iDiff);
                        Application.DoEvents();

                        while (true)
                        {
                            OServiceWrapper.SearchProcess(out foundProcesses);
                            if (foundProcesses.Count != 0) break;

                            // After more than 60 seconds without a process, the user is asked.
                            // Cancel closes the init form and ends startup; any other answer
                            // continues with the GIS flag cleared.
                            if (DateTime.Now.Ticks / 10000000 - iDiff > formInit.progressBar1.Maximum)
                            {
                                formInit.progressBar1.Value = formInit.progressBar1.Maximum;
                                Application.DoEvents();

                                ShowWaitCursor(false);
                                if (MessageBoxQuestion.Show(
                                        "BayWIS-Start fehlgeschlagen, es wird ohne BayWIS fortgesetzt!", "Mobile Rundholz-NG") ==
                                    DialogResult.Cancel)
                                {
                                    formInit.Hide();
                                    formInit.Dispose();
                                    return false;
                                }

                                bBayWIS = false;
                                ShowWaitCursor();

                                break;
                            }

                            formInit.progressBar1.Value = (int)(DateTime.Now.Ticks / 10000000 - iDiff);
                            Application.DoEvents();
                        }
                    }
                }
                else
                {
                    // If the service already answers, only the list of running processes is
                    // collected.
                    OServiceWrapper.SearchProcess(out foundProcesses);
                }
            }


            // GeoViewer starten
            if (bGeoViewer)
            {
                int majorVersionNumber = typeof(GeoViewer.GeoViewerControl).Assembly.GetName().Version.Minor; // Major
                int minorVersionBuild = typeof(GeoViewer.GeoViewerControl).Assembly.GetName().Version.Build; // Minor
                if (majorVersionNumber != 0 || minorVersionBuild < 1)
                {
                    bGeoViewer = false;
                    ShowWaitCursor(false);
                    ShowMessageOk("Falsche Version von 'GeoViewer.dll' gefunden!");
                }
                else
                {
                    formInit.lbProgress.Text = theApp.GetKonfigString("Allgemein", "GeoViewer wird gestartet...");
                    formInit.progressBar1.Maximum = 100;
                    formInit.progressBar1.Value = 30;
                    Application.DoEvents();

                    try
                    {
                        // status.txt in the program folder is removed before the viewer starts. A
                        // failed delete is ignored.
                        File.Delete(programpath + "\\status.txt");
                    }
                    catch
                    {
                        // ignored
                    }


                    // Timer starten in dem, wenn die INI-Datei fertig ist, die Maps geladen werden.

                    timerGis = new Timer();
                    // The two-second timer is created here but enabled only when InitMaps
                    // succeeds.
                    timerGis.Tick += timerGis_Tick;
                    timerGis.Interval = 2000;

                    var iniP = new IniParser(geoviewerini);

                    // Erstinitialisierung is read from the map-viewer INI's Matrix section. A
                    // value of 1 changes the progress text and resets the bar to 0.
                    iErstinitialisierung = ConvertToInt(iniP.GetValue("Matrix", "Erstinitialisierung"));

                    // On success, InitApp returns true with timerGis running and never creates
                    // timerNoGis, so the rest of startup is left to timerGis_Tick. On failure, the
                    // map viewer is disabled and the no-GIS path below runs.
                    if (theApp.formGeoViewer.InitMaps())
                    {
                        if (iErstinitialisierung == 1)
                        {
                            formInit.lbProgress.Text = "GeoViewer Erstinitialisierung läuft...";
                            formInit.progressBar1.Value = 0;
                        }

                        timerGis.Enabled = true;
                        iGisCount = 0;
                        return true;
                    }

                    bGeoViewer = false;
                }
            }

            // Hauptfenster starten
            timerNoGis = new Timer();
            // This point is reached only when the map viewer is not in use. InitApp returns true
            // before the 100 ms timer can fire, so timerNoGis_Tick continues startup from the
            // message loop.
            timerNoGis.Tick += timerNoGis_Tick;
            timerNoGis.Interval = 100;
            timerNoGis.Enabled = true;

            return true;
        }

        #endregion
    }
}
