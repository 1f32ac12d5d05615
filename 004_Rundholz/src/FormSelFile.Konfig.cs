/*
 * Loads configuration into the running program, either from a web service or by copying
 * configuration, ini and contact files from a folder or an FTP server. When
 * Globals.bNetlogistikDue is set, Konfig fetches two replies: it stores the first as the surface
 * configuration file and turns the second into dsVorbeldaten records marked with ID_FILE -1.
 * Otherwise btKonfig_Click and btKontakte_Click delete leftover temp files, fetch each wanted file
 * into the temp folder, and only then copy temp files over the live ones, so a file that could not
 * be fetched leaves its live copy untouched. A new configuration or ini file ends the program so
 * it is read on the next start. All shared state lives in Globals and Globals.theApp, and the
 * email buttons forward to Due.
 */
using Rundholz.Properties;
using Sense;
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml;

namespace Rundholz
{
    public partial class FormSelFile : FormKeyb
    {
        /// <summary>
        /// Fetches the configuration and the preset data from the web service, but only when
        /// Globals.bNetlogistikDue is set. The login flag changes the outcome handling: with true,
        /// credentials are saved after success and the current form stays on failure; with false, a
        /// failure switches back to the main form. Any exception inside the try ends up as a
        /// message box, including the error text from a LOG_SERVICE reply.
        /// </summary>
        public void Konfig(bool login)
        {
            // The wait cursor is turned off again on both the success path and the catch path
            // below.
            Globals.theApp.ShowWaitCursor(true, Globals.theApp.GetKonfigString("Listenauswahl", "Konfiguration wird empfangen. Bitte warten..."));

            if (Globals.bNetlogistikDue)
            {
                BasicHttpBinding binding = new BasicHttpBinding();

                EndpointAddress endpoint = new EndpointAddress(Globals.netlogistikServer);

                // The buffer and message limits are raised to the Int32 maximum so that a large
                // reply is not rejected by the default limits of BasicHttpBinding. In buffered
                // transfer mode MaxBufferSize must match MaxReceivedMessageSize, which is why both
                // are set to the same value.
                binding.MaxBufferPoolSize = 2147483647;
                binding.MaxBufferSize = int.MaxValue;
                binding.MaxReceivedMessageSize = 2147483647;
                binding.SendTimeout = TimeSpan.FromSeconds(60);

                if (Globals.netlogistikServer.ToLower().Contains("https://"))
                    binding.Security.Mode = BasicHttpSecurityMode.Transport;

                ServiceClient client = new ServiceClient(binding, endpoint);

                try
                {
                    // The same user name and password are sent again below for the preset request.
                    string s = client.getMRNGConfig(Globals.netlogistikUsername, Globals.netlogistikPassword);

                    try
                    {
                        // The service may answer either with Base64 of compressed text or with
                        // plain XML. Only the FormatException raised for input that is not valid
                        // Base64 is tolerated, and then s keeps the raw reply. Any other error,
                        // such as bad compressed data, is rethrown as a plain Exception carrying
                        // only the message.
                        s = StringCompressor.UnzipString(Convert.FromBase64String(s));
                    }
                    catch (Exception ex)
                    {
                        // Only a FormatException is swallowed, and then s keeps the raw reply.
                        if (!(ex is FormatException))
                            throw new Exception(ex.Message);
                    }

                    // An empty reply skips both the file write and the preset import, yet still
                    // counts as success, so credentials are saved when login is true.
                    if (s != "")
                    {
                        XmlDocument xmlConfig = new XmlDocument();
                        xmlConfig.LoadXml(s);

                        // The service reports errors as an XML document containing LOG_SERVICE.
                        // The text is read from LOG_SERVICE/ERROR/TEXT under the document root and
                        // thrown, so the catch shows it and the stored configuration file is not
                        // overwritten.
                        if (xmlConfig.GetElementsByTagName("LOG_SERVICE").Count > 0)
                        {
                            string message = xmlConfig.SelectSingleNode("LOG_SERVICE").SelectSingleNode("ERROR").SelectSingleNode("TEXT").InnerText;
                            throw new Exception(message);
                        }

                        // Written only after the error check, so an error reply never replaces the
                        // stored configuration. The presets are requested only after this write
                        // has succeeded.
                        File.WriteAllText(Globals.konfigoberflaeche, s);

                        string sv = client.getMRNGVorbelegung(Globals.netlogistikUsername, Globals.netlogistikPassword);

                        try
                        {
                            // Same tolerance as for the configuration reply: a reply that is not
                            // valid Base64 is used as it is.
                            sv = StringCompressor.UnzipString(Convert.FromBase64String(sv));
                        }
                        catch (Exception ex)
                        {
                            if (!(ex is FormatException))
                                throw new Exception(ex.Message);
                        }

                        // The client is closed once both replies have arrived, before any of the
                        // preset XML is parsed.
                        client.Close();

                        XmlDocument xmlVorbelegung = new XmlDocument();
                        if (sv != null)
                        {
                            xmlVorbelegung.LoadXml(sv);
                            // An error reply here throws after the configuration file has already
                            // been written, so the new configuration stays on disk while no
                            // presets are imported.
                            if (xmlVorbelegung.GetElementsByTagName("LOG_SERVICE").Count > 0)
                            {
                                string message = xmlVorbelegung.SelectSingleNode("LOG_SERVICE").SelectSingleNode("ERROR").SelectSingleNode("TEXT").InnerText;
                                throw new Exception(message);
                            }
                        }

                        // The filter ID_FILE = -1 matches the value that each preset record
                        // written below gets in ID_FILE, which ties this clear to the imported
                        // presets.
                        Globals.theApp.dsVorbeldaten.ClearTable("ID_FILE = -1");
                        Globals.theApp.dsVorbeldaten.Reset();

                        // Moving to the last record and then one step further sets the position
                        // the loop writes from; each pass ends with another MoveNext.
                        Globals.theApp.dsVorbeldaten.MoveLast();
                        Globals.theApp.dsVorbeldaten.MoveNext();

                        // Creates one record per Vorbelegung element under the Vorbelegungen root.
                        // Any child element that is missing leaves its field as ClearFields left
                        // it.
                        for (int i = 0; i < xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung").Count; i++)
                        {
                            Globals.theApp.dsVorbeldaten.ClearFields();

                            // ID_FILE -1 marks the record as imported, which is the value the
                            // clear above filters on.
                            Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal = -1;
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("ID_Typ") != null)
                                Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal = Globals.theApp.ConvertToLong(xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("ID_Typ").InnerText);
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Los") != null)
                                Globals.theApp.dsVorbeldaten.Field("LOS").lVal = Globals.theApp.ConvertToLong(xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Los").InnerText);
                            // LOS falls back to the one-based position of the element. For
                            // example, the third Vorbelegung without a Los element gets LOS 3.
                            if (!Globals.theApp.dsVorbeldaten.Field("LOS").lVal.HasValue)
                                Globals.theApp.dsVorbeldaten.Field("LOS").lVal = i + 1;
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("LosName") != null)
                                Globals.theApp.dsVorbeldaten.Field("LOSNAME").strVal = xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("LosName").InnerText;
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Polter") != null)
                                Globals.theApp.dsVorbeldaten.Field("POLTER").lVal = Globals.theApp.ConvertToLong(xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Polter").InnerText);
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Holzart") != null)
                                Globals.theApp.dsVorbeldaten.Field("HA").strVal = xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Holzart").InnerText;
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Holzsorte") != null)
                                Globals.theApp.dsVorbeldaten.Field("HS").strVal = xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Holzsorte").InnerText;
                            // Sorte is read after Holzsorte and both write HS, so when an element
                            // has both, Sorte wins.
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Sorte") != null)
                                Globals.theApp.dsVorbeldaten.Field("HS").strVal = xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Sorte").InnerText;
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Gkl") != null)
                                Globals.theApp.dsVorbeldaten.Field("GKL").strVal = xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Gkl").InnerText;
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Laenge") != null)
                            {
                                // The parsed length is stored twice: scaled by 10 into LANG and by
                                // 100 into AHL. Each is rounded half up by adding 0.5 before the
                                // cast truncates. For Laenge 4.2 this gives LANG 42 and AHL 420;
                                // for 4.25 it gives LANG 43 and AHL 425.
                                Globals.theApp.dsVorbeldaten.Field("LANG").lVal = (long)(Globals.theApp.ConvertToDouble(xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Laenge").InnerText) * 10 + 0.5);
                                Globals.theApp.dsVorbeldaten.Field("AHL").lVal = (long)(Globals.theApp.ConvertToDouble(xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("Laenge").InnerText) * 100 + 0.5);
                            }
                            if (xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("LaengeBis") != null)
                            {
                                // LaengeBis is scaled and rounded the same way into LANG_BIS and
                                // AHL_BIS; without that element both fields keep their cleared
                                // values.
                                Globals.theApp.dsVorbeldaten.Field("LANG_BIS").lVal = (long)(Globals.theApp.ConvertToDouble(xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("LaengeBis").InnerText) * 10 + 0.5);
                                Globals.theApp.dsVorbeldaten.Field("AHL_BIS").lVal = (long)(Globals.theApp.ConvertToDouble(xmlVorbelegung.SelectSingleNode("Vorbelegungen").SelectNodes("Vorbelegung")[i].SelectSingleNode("LaengeBis").InnerText) * 100 + 0.5);
                            }
                            // Each record is saved with DU_STAT 0 before the position moves on for
                            // the next element.
                            Globals.theApp.dsVorbeldaten.Field("DU_STAT").lVal = 0;
                            Globals.theApp.dsVorbeldaten.SaveDs();
                            Globals.theApp.dsVorbeldaten.MoveNext();
                        }
                    }

                    // Reached only if the whole download and import succeeded, because any
                    // exception above jumps straight to the catch.
                    if (login)
                        Globals.theApp.formEinstellungen.SaveCredentials();

                    Globals.theApp.ShowWaitCursor(false);
                }
                catch (Exception e)
                {
                    Globals.theApp.ShowWaitCursor(false);
                    Globals.theApp.ShowMessageOk(e.Message);

                    // During login the caller's form stays in place; otherwise the user is sent
                    // back to the main form.
                    if (!login)
                        Globals.theApp.SwitchToForm(Globals.theApp.formMain);
                }
            }
        }

        /// <summary>
        /// Re-reads the settings and then rebuilds the configuration, keyboard and header, in that
        /// order. It then hides the wait cursor and shows the main form.
        /// </summary>
        public void RestartApp()
        {
            Globals.theApp.ReadConfig();
            Globals.theApp.InitKonfig();
            Globals.theApp.KonfigKeyboard();
            Globals.theApp.KonfigKopf();
            Globals.theApp.ShowWaitCursor(false);
            Globals.theApp.SwitchToForm(Globals.theApp.formMain);
        }

        /// <summary>
        /// With the web-service flag set, Konfig(false) does the work, so a failure returns to the
        /// main form. Otherwise the configuration file and the ini file are fetched, from
        /// Globals.pfadKonfigDir when it is set and from the FTP server when it is not, each into
        /// the temp folder first.
        /// </summary>
        public void btKonfig_Click(object sender, EventArgs e)
        {
            if (Globals.bNetlogistikDue)
            {
                this.Konfig(false);
            }
            else
            {
                // temp-Dateien löschen falls noch vorhanden
                string sTempConfig = Path.Combine(Globals.temppath, "temp.xml");
                string sTempIni = Path.Combine(Globals.temppath, "temp.ini");
                // Stale temp files must be removed first because the install step below keys only
                // on whether a temp file exists; a leftover from an earlier run would otherwise be
                // installed. File.Delete does not throw for a file that does not exist.
                File.Delete(sTempConfig);
                File.Delete(sTempIni);

                if (Globals.pfadKonfigDir != null)
                {
                    // Downloadverzeichnis angegeben
                    bool bIni = false, bConfig = false;

                    try
                    {
                        // Verzeichnis vorhanden und lesbar?
                        if (!Directory.Exists(Globals.pfadKonfigDir))
                        {
                            // A missing folder ends the handler at once: no files are installed
                            // and the program does not end.
                            Globals.theApp.ShowWaitCursor(false);
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.pfadKonfigDir));
                            return;
                        }
                        // Konfigurationsdatei kopieren
                        ClassAppBase.FileCopy(Path.Combine(Globals.pfadKonfigDir, Path.GetFileName(Globals.konfigoberflaeche)), sTempConfig, true);
                        bConfig = true;
                    }
                    catch
                    {
                        bConfig = false;
                    }

                    try
                    {
                        // ini Datei kopieren
                        ClassAppBase.FileCopy(Path.Combine(Globals.pfadKonfigDir, Path.GetFileName(Globals.inidatei)), sTempIni, true);
                        bIni = true;
                    }
                    catch
                    {
                        bIni = false;
                    }

                    // The message appears only when neither copy succeeded; one successful copy is
                    // enough to go on to installation.
                    if (!bConfig && !bIni)
                    {
                        Globals.theApp.ShowWaitCursor(false);
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Konfiguration gefunden!"));
                    }
                }
                else
                {
                    // FTP-Server
                    bool bExists = FtpTest();
                    // When FtpTest returns false, nothing is downloaded and no message is shown
                    // here. The handler then reaches the install step with no temp files and ends
                    // without a restart.
                    if (bExists)
                    {
                        bool bIni = false, bConfig = false;

                        try
                        {
                            // An empty ftpKonfigDir requests the bare file name; otherwise the
                            // folder is prefixed with a slash, so folder cfg and file a.xml give
                            // cfg/a.xml.
                            if (Globals.ftpKonfigDir == "")
                                bConfig = FtpDownload(Path.GetFileName(Globals.konfigoberflaeche), sTempConfig);
                            else
                                bConfig = FtpDownload(Globals.ftpKonfigDir + "/" + Path.GetFileName(Globals.konfigoberflaeche), sTempConfig);
                        }
                        catch { }

                        try
                        {
                            if (Globals.ftpKonfigDir == "")
                                bIni = FtpDownload(Path.GetFileName(Globals.inidatei), sTempIni);
                            else
                                bIni = FtpDownload(Globals.ftpKonfigDir + "/" + Path.GetFileName(Globals.inidatei), sTempIni);
                        }
                        catch { }

                        // Download exceptions were swallowed above, so this message covers both
                        // thrown errors and a false result from FtpDownload.
                        if (!bConfig && !bIni)
                        {
                            Globals.theApp.ShowWaitCursor(false);
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Konfiguration am FTP-Server gefunden!"));
                        }
                    }
                }

                bool bMakeRestart = false;
                // Each existing temp file is copied over its live counterpart and then removed;
                // installing either one sets the restart flag.
                if (File.Exists(sTempConfig))
                {
                    // Konfigurationsdatei übernehmen
                    bMakeRestart = true;
                    ClassAppBase.FileCopy(sTempConfig, Globals.konfigoberflaeche, true);
                    File.Delete(sTempConfig);
                }
                if (File.Exists(sTempIni))
                {
                    // Ini-Datei übernehmen
                    bMakeRestart = true;
                    ClassAppBase.FileCopy(sTempIni, Globals.inidatei, true);
                    File.Delete(sTempIni);
                }

                Globals.theApp.ShowWaitCursor(false);

                // The program ends after the message instead of calling RestartApp, so the new
                // files are read on the next start.
                if (bMakeRestart)
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Zur Übernahme der Einstellungen wird Programm nun beendet, bitte neu starten!"));
                    Globals.theApp.ProgrammBeenden();
                }
            }
        }

        /// <summary>
        /// Fetches up to five contact files, kontakte1 to kontakte5, from Globals.pfadKontakteDir
        /// when it is set and from the FTP server when it is not. Each file is staged in its own
        /// temp file before being copied over the live one. Unlike btKonfig_Click, this handler
        /// never ends the program.
        /// </summary>
        public void btKontakte_Click(object sender, EventArgs e)
        {
            Globals.theApp.ShowWaitCursor(true);

            // temp-Dateien löschen falls noch vorhanden
            string sTemp1 = Path.Combine(Globals.temppath, "temp1.txt");
            string sTemp2 = Path.Combine(Globals.temppath, "temp2.txt");
            string sTemp3 = Path.Combine(Globals.temppath, "temp3.txt");
            string sTemp4 = Path.Combine(Globals.temppath, "temp4.txt");
            string sTemp5 = Path.Combine(Globals.temppath, "temp5.txt");
            // Leftover temp files are removed first because the copy step at the end installs
            // whatever temp file exists.
            File.Delete(sTemp1);
            File.Delete(sTemp2);
            File.Delete(sTemp3);
            File.Delete(sTemp4);
            File.Delete(sTemp5);

            if (Globals.pfadKontakteDir != null)
            {
                // Downloadverzeichnis angegeben
                bool bKon1 = false, bKon2 = false, bKon3 = false, bKon4 = false, bKon5 = false;

                try
                {
                    // Verzeichnis vorhanden und lesbar?
                    if (!Directory.Exists(Globals.pfadKontakteDir))
                    {
                        Globals.theApp.ShowWaitCursor(false);
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.pfadKontakteDir));
                        return;
                    }
                    // Kontaktdatei kopieren
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte1)), sTemp1, true);
                    bKon1 = true;
                }
                catch
                {
                    bKon1 = false;
                }

                try
                {
                    // Each file is copied in its own try, so one missing file does not stop the
                    // rest.
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte2)), sTemp2, true);
                    bKon2 = true;
                }
                catch
                {
                    bKon2 = false;
                }

                try
                {
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte3)), sTemp3, true);
                    bKon3 = true;
                }
                catch
                {
                    bKon3 = false;
                }

                try
                {
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte4)), sTemp4, true);
                    bKon4 = true;
                }
                catch
                {
                    bKon4 = false;
                }

                try
                {
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte5)), sTemp5, true);
                    bKon5 = true;
                }
                catch
                {
                    bKon5 = false;
                }

                // The folder branch reports only a total failure; unlike the FTP branch, it shows
                // no success message.
                if (!bKon1 && !bKon2 && !bKon3 && !bKon4 && !bKon5)
                {
                    Globals.theApp.ShowWaitCursor(false);
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Kontakte gefunden!"));
                }
            }
            else
            {
                // FTP-Server
                bool bExists = FtpTest();
                if (bExists)
                {
                    bool bKon1 = false, bKon2 = false, bKon3 = false, bKon4 = false, bKon5 = false;

                    // Null entries are skipped here, so a contact slot that is not set never
                    // causes a download.
                    if (Globals.kontakte1 != null)
                    {
                        try
                        {
                            // Same path rule as for the configuration: an empty ftpKontakteDir
                            // requests the bare file name, otherwise the name is given as
                            // folder/name.
                            if (Globals.ftpKontakteDir == "")
                                bKon1 = FtpDownload(Path.GetFileName(Globals.kontakte1), sTemp1);
                            else
                                bKon1 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte1), sTemp1);
                        }
                        catch { }
                    }
                    
                    if (Globals.kontakte2 != null)
                    {
                        try
                        {
                            if (Globals.ftpKontakteDir == "")
                                bKon2 = FtpDownload(Path.GetFileName(Globals.kontakte2), sTemp2);
                            else
                                bKon2 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte2), sTemp2);
                        }
                        catch { }
                    }

                    if (Globals.kontakte3 != null)
                    {
                        try
                        {
                            if (Globals.ftpKontakteDir == "")
                                bKon3 = FtpDownload(Path.GetFileName(Globals.kontakte3), sTemp3);
                            else
                                bKon3 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte3), sTemp3);
                        }
                        catch { }
                    }
                    
                    if (Globals.kontakte4 != null)
                    {
                        try
                        {
                            if (Globals.ftpKontakteDir == "")
                                bKon4 = FtpDownload(Path.GetFileName(Globals.kontakte4), sTemp4);
                            else
                                bKon4 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte4), sTemp4);
                        }
                        catch { }
                    }

                    if (Globals.kontakte5 != null)
                    {
                        try
                        {
                            if (Globals.ftpKontakteDir == "")
                                bKon5 = FtpDownload(Path.GetFileName(Globals.kontakte5), sTemp5);
                            else
                                bKon5 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte5), sTemp5);
                        }
                        catch { }
                    }

                    // A single successful download out of the five is enough for the success
                    // message.
                    if (!bKon1 && !bKon2 && !bKon3 && !bKon4 && !bKon5)
                    {
                        Globals.theApp.ShowWaitCursor(false);
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Kontakte am FTP-Server gefunden!"));
                    }
                    else
                    {
                        Globals.theApp.ShowWaitCursor(false);
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Kontakte erfolgreich geladen!"));
                    }
                }
            }

            // Needed because the folder branch with at least one copied file, and the path where
            // FtpTest fails, do not hide the cursor themselves.
            Globals.theApp.ShowWaitCursor(false);

            // All five installs share one try, so an exception on one copy skips the ones after
            // it. Their temp files stay until this handler deletes them at its next run.
            try
            {
                if (File.Exists(sTemp1))
                {
                    ClassAppBase.FileCopy(sTemp1, Globals.kontakte1, true);
                    File.Delete(sTemp1);
                }
                if (File.Exists(sTemp2))
                {
                    ClassAppBase.FileCopy(sTemp2, Globals.kontakte2, true);
                    File.Delete(sTemp2);
                }
                if (File.Exists(sTemp3))
                {
                    ClassAppBase.FileCopy(sTemp3, Globals.kontakte3, true);
                    File.Delete(sTemp3);
                }
                if (File.Exists(sTemp4))
                {
                    ClassAppBase.FileCopy(sTemp4, Globals.kontakte4, true);
                    File.Delete(sTemp4);
                }
                if (File.Exists(sTemp5))
                {
                    ClassAppBase.FileCopy(sTemp5, Globals.kontakte5, true);
                    File.Delete(sTemp5);
                }
            }
            catch (Exception error)
            {
                Globals.theApp.ShowMessageOk(error.Message);
            }
        }

        /// <summary>
        /// Both email buttons call Due with true and false as the first and third arguments; they
        /// differ only in the second, which is true for the zip button.
        /// </summary>
        public void btEmail_Click(object sender, EventArgs e)
        {
            this.Due(true, false, false);
        }

        public void btEmailZip_Click(object sender, EventArgs e)
        {
            this.Due(true, true, false);
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
