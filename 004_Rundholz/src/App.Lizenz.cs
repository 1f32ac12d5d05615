/*
 * Handles the startup hand-off, program exit, demo and licence state, and loading the interface
 * configuration for the application object. During startup a timer either opens the first form at
 * once or first polls a status file written during a first initialisation, then calls
 * ShowFirstForm. CheckLicense keeps a per-day usage counter in the configuration values LIC0 to
 * LIC4, and ShowDemo turns the resulting lDaysLeft into prompts or automatic licensing.
 * WriteRegistryLicense and ReadRegistryLicense mirror those values under the current user's
 * registry key for this software version. ReadConfig loads the XML configuration into Globals.doc
 * and Globals.node_konfig, which SetLayout, IsStora and the licence prompts read afterwards, so
 * ReadConfig has to succeed before they run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using System.Drawing;
using System.Text;
using System.Threading;

namespace Rundholz
{
    public partial class App : Sense.ClassDbAppBase
    {

        /// <summary>
        /// Finishes startup: fills the progress bar, then picks the first form. The settings form
        /// comes first when the web service is enabled but any of server, user name or password is
        /// empty. The init form is hidden only after the next form has been switched to.
        /// </summary>
        private void ShowFirstForm()
        {
            formInit.progressBar1.Value = 100;
            // DoEvents lets the progress bar repaint before the form switch blocks the UI thread.
            Application.DoEvents();

            ShowWaitCursor(false);
            if (Globals.usewebservice && (Globals.netlogistikServer == "" || Globals.netlogistikUsername == "" || Globals.netlogistikPassword == ""))
            {
                formEinstellungen.Hilf = 30;
                SwitchToForm(formEinstellungen);
            }
            else
            {
                // An empty ACTIVE_FORM means no dialog was saved from an earlier session, so file
                // selection starts. Otherwise RestoreDialog reopens the saved one.
                string str = ReadKonfig("ACTIVE_FORM");
                if (str == "")
                {
                    SwitchToForm("FormSelFile");
                    // The file selection form's timer is started only on this path, not after
                    // RestoreDialog.
                    formSelFile.timer1.Enabled = true;
                }
                else RestoreDialog();
            }
            formInit.Hide();
        }

        /// <summary>
        /// Timerereignissbehandlung für das Hauptformular
        /// </summary>

        private void timerNoGis_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before ShowFirstForm so the first form is opened only
            // once.
            timerNoGis.Enabled = false;

            ShowFirstForm();
        }

        /// <summary>
        /// Polls on each tick until the first initialisation has finished, then stops itself and
        /// opens the first form. Globals.iErstinitialisierung is read as 0 or 2 for not running or
        /// finished, and 1 while progress is reported through status.txt in the program folder.
        /// </summary>
        private void timerGis_Tick(object sender, EventArgs e)
        {
            // Number of ticks allowed before status.txt must exist; iGisCount counts them and is
            // set to this value once waiting is over.
            const int MAX_GISCOUNT = 3;

            if (Globals.iErstinitialisierung == 0 || Globals.iErstinitialisierung == 2)
            {
                formInit.progressBar1.Value = 60;
                Application.DoEvents();
            }

            // Trace with MAX_GISCOUNT 3 and no status.txt: tick one raises iGisCount to 1, tick
            // two to 2, tick three takes the else branch, sets the state to 2 and falls through to
            // stop the timer. Once iGisCount equals the maximum this block is skipped and later
            // ticks read the file directly.
            if (Globals.iErstinitialisierung == 1 && iGisCount < MAX_GISCOUNT)
            {
                if (iGisCount < MAX_GISCOUNT - 1)
                {
                    if (!System.IO.File.Exists(Globals.programpath + @"\status.txt"))
                    {
                        iGisCount++;
                        return;
                    }

                    // The file exists, so waiting ends and this same tick goes on to read it.
                    iGisCount = MAX_GISCOUNT;

                }
                else
                {
                    iGisCount = MAX_GISCOUNT;
                    // Status file never appeared within the allowed ticks; initialisation is
                    // treated as finished.
                    Globals.iErstinitialisierung = 2;
                }

            }

            if (Globals.iErstinitialisierung == 1)
            {
                try
                {
                    // Only the first line is read, as ASCII; it holds either a progress percentage
                    // or the end marker 999.
                    StreamReader sr = new StreamReader(Globals.programpath + @"\status.txt", System.Text.Encoding.ASCII);

                    String sLine;
                    sLine = sr.ReadLine();
                    sr.Close();

                    if (sLine == "999")
                    {
                        // The status file is deleted before the state changes to 2, so a later run
                        // does not read an old 999.
                        System.IO.File.Delete(Globals.programpath + @"\status.txt");
                        Globals.iErstinitialisierung = 2;

                        formGeoViewer.ErstinitialisierungEnde();
                    }
                    else
                    {
                        // Any other line is shown as progress and the timer keeps running. A value
                        // outside the bar's range makes the setter throw, and the catch below
                        // skips that tick.
                        formInit.progressBar1.Value = Globals.theApp.ConvertToInt(sLine);
                        return;
                    }

                }
                catch
                {
                    // Read errors, for example while the file is still being written, are ignored;
                    // the next tick tries again.
                    return;

                }
            }

            // Reached when the state is not 1, or after the 999 marker; both end the polling.
            timerGis.Enabled = false;
            ShowFirstForm();
        }

        /// <summary>
        /// Programm beenden
        /// </summary>

        public override void ExitApp()
        {
            string tempFile;

            // StopWebLine runs on a new thread, and ExitApp does not wait for it before
            // base.ExitApp.
            if (bBayWIS)
            {
                Thread thread = new Thread(StopWebLine);
                thread.Start();
            }

            // Exactly one of these two lines can act: the location sensor watcher or the GPS
            // device is stopped, and only if a GPS was detected.
            if (Globals.bLocationSensor) if (Globals.theApp.bGpsDetected) Globals.theApp.StopWatcher();
            if (!Globals.bLocationSensor) if (Globals.theApp.bGpsDetected) GpsDevice.Stop();

            // Removes temporary header and logo images. File.Delete does not throw when the file
            // is absent, so the files can be missing.
            tempFile = Path.Combine(Globals.temppath, "tempheader.jpg");
            File.Delete(tempFile);
            tempFile = Path.Combine(Globals.temppath, "tempkopf.jpg");
            File.Delete(tempFile);

            tempFile = Path.Combine(Globals.temppath, "logo.png");
            File.Delete(tempFile);

            tempFile = Path.Combine(Globals.temppath, "logokopf.png");
            File.Delete(tempFile);

            tempFile = Path.Combine(Globals.temppath, "logokopf.jpg");
            File.Delete(tempFile);

            // The base implementation is called last, after devices and temporary files have been
            // dealt with.
            base.ExitApp();
        }

        /// <summary>
        /// Decides from the machine registry and the network domain whether this installation is
        /// entitled to the full version for one organisation. ShowDemo calls it while the program
        /// is unlicensed.
        /// </summary>
        public bool IsAelf()
        {
            var ipProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            var domainName = ipProperties.DomainName;
            bool bAelfDomain = false;
            // OpenSubKey returns null for a missing key, and every level is checked for that
            // before use.
            var localMachineSoftware = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE");

            if (localMachineSoftware != null)
            {
                // If SOFTWARE\WOW6432Node exists, only the vendor key below it is checked. The
                // plain SOFTWARE path is used only on machines without WOW6432Node.
                var wow6432Node = localMachineSoftware.OpenSubKey("WOW6432Node");
                if (wow6432Node != null)
                {
                    var softwareLatsch = wow6432Node.OpenSubKey("Ixrira");
                    if (softwareLatsch != null)
                    {
                        if (softwareLatsch.GetValue("MFNG-Domain") == null) return false;
                        // "SELVIVO" counts only together with a matching network domain (see the
                        // return line). "TestSELVIVO" returns true without the domain check.
                        if (softwareLatsch.GetValue("MFNG-Domain").ToString() == "SELVIVO") bAelfDomain = true;
                        if (softwareLatsch.GetValue("MFNG-Domain").ToString() == "TestSELVIVO") return true;
                    }
                }
                else
                {
                    var softwareLatsch = localMachineSoftware.OpenSubKey("Ixrira");
                    if (softwareLatsch != null)
                    {
                        if (softwareLatsch.GetValue("MFNG-Domain") == null) return false;
                        if (softwareLatsch.GetValue("MFNG-Domain").ToString() == "SELVIVO") bAelfDomain = true;
                        if (softwareLatsch.GetValue("MFNG-Domain").ToString() == "TestSELVIVO") return true;
                    }
                }

            }

            // Both the registry value and a domain name containing "selvivo" are needed. A missing
            // registry value returns false early.
            if (domainName.ToLower().Contains("selvivo") & bAelfDomain) return true; else return false;
        }

        /// <summary>
        /// Returns true only when the STORA flag is set and the forest location overview in the
        /// configuration has exactly the expected mask name and first four column headings.
        /// </summary>
        public bool IsStora()
        {
            XmlNode nodAuswahl = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl");
            XmlNode nodeWaldortUebersicht = nodAuswahl.SelectSingleNode("Waldort-Uebersicht");
            string strWaldortMaske = nodeWaldortUebersicht.SelectSingleNode("Maskenname").InnerText;
            // Holds at most four headings; further Feld nodes are skipped. With fewer than four,
            // the remaining entries stay null and the comparison below is false.
            string[] strWaldortFelder = new string[4];
            for (int i = 0; i < nodeWaldortUebersicht.SelectNodes("Feld").Count; i++) if (i < 4) strWaldortFelder[i] = nodeWaldortUebersicht.SelectNodes("Feld")[i].SelectSingleNode("Ueberschrift").InnerText;

            if (Globals.theApp.STORA && strWaldortMaske == "Waldort-Übersicht" && strWaldortFelder[0] == "Dis" && strWaldortFelder[1] == "Abt" && strWaldortFelder[2] == "UAbt" && strWaldortFelder[3] == "Best") return true; else return false;
        }

        /// <summary>
        /// Same pattern as IsAelf for a second organisation, based on the MRNG-Lic value and the
        /// network domain name.
        /// </summary>
        public bool IsHessen()
        {
            var ipProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            var domainName = ipProperties.DomainName;
            bool bForstDomain = false;
            var localMachineSoftware = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE");

            if (localMachineSoftware != null)
            {
                var softwareLatsch = localMachineSoftware.OpenSubKey("Ixrira");
                if (softwareLatsch != null)
                {
                    // Unlike IsAelf, this looks for the MRNG subkey below Ixrira and has no
                    // WOW6432Node branch.
                    var wow6432Node = softwareLatsch.OpenSubKey("MRNG");
                    if (wow6432Node != null)
                    {
                        // A missing MRNG-Lic value returns false even if the domain would match.
                        if (wow6432Node.GetValue("MRNG-Lic") == null) return false;
                        if (wow6432Node.GetValue("MRNG-Lic").ToString() == "ZenbeTra") bForstDomain = true;
                        if (wow6432Node.GetValue("MRNG-Lic").ToString() == "TestZenbeTra") return true;
                    }
                }

            }

            // "ZenbeTra" needs a domain containing "lorvitra". "TestZenbeTra" has already returned
            // true above.
            if (domainName.ToLower().Contains("lorvitra") & bForstDomain) return true; else return false;
        }

        /// <summary>
        /// Lizenz für Demoversion prüfen
        /// </summary>

        public void CheckLicense()
        {
            // Sets lDaysLeft to -1 for a licensed installation. Otherwise lDaysLeft is set to the
            // number of distinct days the demo has been started, kept encoded in LIC1. The values
            // are then mirrored to the registry and the two map forms are told to update.
            bool bAelf = false;
            // A second accepted key is checked only when a serial number is present.
            if (MySerialNumber != null) if (ReadKonfig("LIC3") == GetLicenseKeyAlgiz()) bAelf = true;

            // Reset on every call; set again below only when this is the first check on a new day.
            Globals.showdemoonceaday = false;

            // The non-short-circuit | makes no difference here, since bAelf is already computed.
            if (ReadKonfig("LIC3") == GetLicenseKey() | bAelf)
            {
                lDaysLeft = -1;
            }
            else
            {
                TimeSpan z;

                // Whole days since DateTime.MinValue give a day number that changes once per
                // calendar day. It is stored in LIC0, so the counter below rises at most once a
                // day.
                z = DateTime.Now - DateTime.MinValue;
                if (Globals.theApp.ConvertToInt(ReadKonfig("LIC0")) != z.Days)
                {
                    Globals.showdemoonceaday = true;
                    WriteKonfig("LIC0", z.Days);
                    // LIC1 holds the counter in encoded form. Example: a stored 2534400 decodes to
                    // 0 and is written back as Crypt(1) = 2883584. A value that does not decode
                    // gives long.MaxValue and is written back unchanged.
                    long l = Decrypt(Globals.theApp.ConvertToLong(ReadKonfig("LIC1")));
                    if (l == long.MaxValue) WriteKonfig("LIC1", l); else WriteKonfig("LIC1", Crypt(l + 1));
                }

                // This also runs on days when the counter was not raised, so lDaysLeft always
                // reflects the stored value.
                lDaysLeft = Decrypt(Globals.theApp.ConvertToLong(ReadKonfig("LIC1")));
            }

            WriteRegistryLicense();

            Globals.theApp.formGeoViewer.Lizenzierung();
            Globals.theApp.formFom.Lizenzierung();
        }

        /// <summary>
        /// Encodes a day counter: add 15, square, multiply by 11, shift left by 10 bits. Example: 0
        /// gives 15, 225, 2475, then 2534400. For any value from -15 up, a larger input gives a
        /// larger result.
        /// </summary>
        private long Crypt(long num)
        {
            num += 15;
            num *= num;
            long n = num * 11;
            n = n << 10;

            return n;
        }

        /// <summary>
        /// Reverses Crypt: shift right 10 bits, require divisibility by 11, divide, take the square
        /// root, subtract 15. Example: 2534400 gives 2475, 225, 15, then 0. A stored 0 decodes to
        /// -15. Values not divisible by 11 after the shift give long.MaxValue.
        /// </summary>
        private long Decrypt(long num)
        {
            long n = num >> 10;
            if (n % 11 == 0) return (int)Math.Sqrt(n / 11) - 15; else return long.MaxValue;
        }

        /// <summary>
        /// Returns 0 to go on, 1 when the user picks the activate button, and 2 when the
        /// expired-demo prompt is cancelled. Nothing is shown for a licensed installation
        /// (lDaysLeft -1).
        /// </summary>
        public int ShowDemo()
        {
            string strMessage = "";
            // When bGeoViewerOrig is set, the application name is put in front of every message
            // text.
            if (Globals.theApp.bGeoViewerOrig) strMessage = Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + ": ";

            if (Globals.theApp.lDaysLeft != -1)
            {
                // The three organisation checks write the full licence key into LIC3 and the
                // registry. The next CheckLicense then finds a licensed state, so these checks no
                // longer run.
                if (IsAelf())
                {
                    WriteKonfig("LIC3", GetLicenseKey());
                    WriteKonfig("LIC4", "AELF Bayern");
                    WriteRegistryLicense();
                    Globals.theApp.ShowMessageOk(strMessage + "Lizenzierte Vollversion für AELF Bayern. Unrechtmäßige Benutzung wird strafrechtlich verfolgt!");
                    return 0;
                }

                if (IsHessen())
                {
                    WriteKonfig("LIC3", GetLicenseKey());
                    WriteKonfig("LIC4", "ZenbeTra");
                    WriteRegistryLicense();
                    Globals.theApp.ShowMessageOk(strMessage + "Lizenzierte Vollversion für ZenbeTra. Unrechtmäßige Benutzung wird strafrechtlich verfolgt!");
                    return 0;
                }

                // Unlike the two checks above, this path gives no message.
                if (IsStora())
                {
                    WriteKonfig("LIC3", GetLicenseKey());
                    WriteKonfig("LIC4", "Stora");
                    WriteRegistryLicense();
                    return 0;
                }

                // After a version change the user is asked only once; the flag is cleared before
                // the prompt.
                if (bVersionChange)
                {
                    bVersionChange = false;
                    if (Globals.theApp.ShowMessageYesNo(strMessage + Globals.theApp.GetKonfigString("Einstellungen", "Für diese Version wird eine neue Lizenznummer benötigt!"), Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"), Globals.theApp.GetKonfigString("Einstellungen", "Demo")) == DialogResult.Yes) return 1; else return 0;
                }

                // Two LIC3 values set the trial length to 30 or 15 days. While inside that trial
                // they also suppress the prompt below.
                if (ReadKonfig("LIC3") == "473830") Globals.theApp.iTrial = 30;
                if (ReadKonfig("LIC3") == "47380") Globals.theApp.iTrial = 15;

                // Still inside the trial. Example with iTrial 30: at lDaysLeft 10 the prompt
                // appears only on the first check of a day. At lDaysLeft 28 only 2 days remain, so
                // it appears on every start.
                if (Globals.theApp.lDaysLeft < Globals.theApp.iTrial)
                {
                    if (ReadKonfig("LIC3") == "473830" || ReadKonfig("LIC3") == "47380") return 0;
                    if (!Globals.showdemoonceaday) if (this.iTrial - this.lDaysLeft > 2) return 0;

                    // The xxx placeholder in the configured text is replaced by the days left,
                    // iTrial minus lDaysLeft.
                    if (Globals.theApp.ShowMessageYesNo(strMessage + Globals.theApp.GetKonfigString("Einstellungen", "Sie arbeiten mit einer Demoversion! Demo-Zeitraum: xxx Tag(e)").Replace("xxx", (iTrial - lDaysLeft).ToString()), Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"), Globals.theApp.GetKonfigString("Einstellungen", "Fortsetzen")) == DialogResult.Yes) return 1; else return 0;
                }

                if (Globals.theApp.lDaysLeft < Globals.theApp.iTrial) return 0;

                // Trial used up: this prompt's second button returns 2 instead of 0.
                if (Globals.theApp.ShowMessageYesNo(strMessage + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!"), Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes) return 1; else return 2;
            }

            return 0;
        }

        /// <summary>
        /// Lizenz in der Registry schreiben
        /// </summary>

        public void WriteRegistryLicense()
        {
            // Mirrors LIC0 to LIC4 into HKCU\SOFTWARE\Ixrira\MRNG under a subkey named from the
            // first five characters of the software version, so each version keeps its own record.
            // The user sees a message if that subkey could not be created.
            bool bWriteSuccess = false;

            Microsoft.Win32.RegistryKey b;
            // CreateSubKey opens the key if it exists and creates it otherwise, so the path is
            // built on first use.
            var CUByte = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE");

            if (CUByte != null)
            {
                var CULatsch = CUByte.CreateSubKey("Ixrira");
                if (CULatsch != null)
                {
                    var CUMRNG = CULatsch.CreateSubKey("MRNG");
                    if (CUMRNG != null)
                    {
                        b = CUMRNG.CreateSubKey(Sense.ClassAppBase.GetSwVersion().Substring(0, 5));
                        if (b != null)
                        {
                            // LIC0 and LIC1 are stored as DWORD numbers, LIC2 to LIC4 as strings.
                            b.SetValue("LIC0", Globals.theApp.ConvertToLong(ReadKonfig("LIC0")), Microsoft.Win32.RegistryValueKind.DWord);
                            b.SetValue("LIC1", Globals.theApp.ConvertToLong(ReadKonfig("LIC1")), Microsoft.Win32.RegistryValueKind.DWord);
                            b.SetValue("LIC2", ReadKonfig("LIC2"), Microsoft.Win32.RegistryValueKind.String);
                            b.SetValue("LIC3", ReadKonfig("LIC3"), Microsoft.Win32.RegistryValueKind.String);
                            b.SetValue("LIC4", ReadKonfig("LIC4"), Microsoft.Win32.RegistryValueKind.String);

                            // The days value is written only when positive, so an existing
                            // registry value is not overwritten with zero.
                            if (Globals.showtooold > 0) b.SetValue("days", Globals.showtooold, Microsoft.Win32.RegistryValueKind.DWord);

                            bWriteSuccess = true;
                            b.Close();
                        }

                        if (Globals.bDeactivate)
                        {
                            // Deactivation writes a marker that ReadRegistryLicense recognises. It
                            // then deletes version subkeys V0001 to V0099; the format pads i to
                            // four digits, and the false argument means missing subkeys raise no
                            // error.
                            CUMRNG.SetValue("LIC", GetLicenseKey("0"), Microsoft.Win32.RegistryValueKind.String);
                            for (int i = 1; i < 100; i++) CUMRNG.DeleteSubKey(string.Format("V{0, 4:0000}", i), false);
                        }

                        CUMRNG.Close();
                    }

                    CULatsch.Close();
                }

                CUByte.Close();
            }

            // Only the per-version subkey counts as success; failures further up reach this
            // message the same way.
            if (!bWriteSuccess)
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Registry-Key kann nicht geschrieben werden!"));
        }

        /// <summary>
        /// Lizenz aus der Registry lesen
        /// </summary>

        public void ReadRegistryLicense()
        {
            // Merges the registry copy of the licence values into the configuration; the
            // counterpart of WriteRegistryLicense.
            Microsoft.Win32.RegistryKey b;
            var CUByte = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE");

            if (CUByte != null)
            {
                var CULatsch = CUByte.CreateSubKey("Ixrira");
                if (CULatsch != null)
                {
                    var CUMRNG = CULatsch.CreateSubKey("MRNG");
                    if (CUMRNG != null)
                    {
                        // A LIC value equal to the deactivation key turns deactivation on for this
                        // session.
                        if ((string)CUMRNG.GetValue("LIC") == GetLicenseKey("0")) Globals.bDeactivate = true;

                        b = CUMRNG.OpenSubKey(Sense.ClassAppBase.GetSwVersion().Substring(0, 5));
                        if (b != null)
                        {
                            // The older first-use day and the higher encoded counter are kept.
                            // Since Crypt rises with its input, the higher encoded value is the
                            // higher day count, so deleting the configuration does not reset the
                            // demo period.
                            if (ConvertToLong(ReadKonfig("LIC0")) > ConvertToLong(b.GetValue("LIC0"))) WriteKonfig("LIC0", ConvertToLong(b.GetValue("LIC0")));
                            if (ConvertToLong(ReadKonfig("LIC1")) < ConvertToLong(b.GetValue("LIC1"))) WriteKonfig("LIC1", ConvertToLong(b.GetValue("LIC1")));
                            // The licence key and licence name strings come from the registry
                            // unconditionally, replacing the configuration values.
                            WriteKonfig("LIC2", (string)b.GetValue("LIC2"));
                            WriteKonfig("LIC3", (string)b.GetValue("LIC3"));
                            WriteKonfig("LIC4", (string)b.GetValue("LIC4"));

                            Globals.showtooold = ConvertToLong(b.GetValue("days"));

                            b.Close();
                        }

                        CUMRNG.Close();
                    }

                    CULatsch.Close();
                }

                CUByte.Close();
            }
        }

        /// <summary>
        /// Programmkonfiguration
        /// </summary>

        public string ReadConfig()
        {
            // Default window size and mode, used when the file is missing or the values are not
            // reached. Returns null on success or a missing file, otherwise an error text for the
            // caller to show.
            iWidth = 1024;
            iHeight = 600;
            bFullScreen = false;

            if (File.Exists(Globals.konfigoberflaeche))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Globals.konfigoberflaeche, System.Text.Encoding.UTF8))
                    {
                        // Everything from here to the end of the try block is inside the reader's
                        // using block, so any exception leads to the catch and its message is
                        // returned.
                        Globals.WriteLog("Konfig start");
                        // Relase before create
                        if (Globals.node_konfig != null)
                        {
                            Globals.node_konfig = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            GC.Collect();
                        }

                        if (Globals.doc != null)
                        {
                            Globals.doc = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            GC.Collect();
                        }

                        // Globals.doc is the whole document, Globals.node_konfig its Konfiguration
                        // root; the other methods in this class read both.
                        Globals.doc = new XmlDocument();
                        Globals.doc.Load(sr);
                        sr.Close();

                        Globals.node_konfig = Globals.doc.SelectSingleNode("Konfiguration");

                        // Adds the Stammzahlerfassung section when it is missing. It is assembled
                        // from deep copies of existing sections and written back to disk at once,
                        // so this runs only on the first load.
                        XmlNode node_Stammzahlerfassung = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung");
                        if (node_Stammzahlerfassung == null)
                        {
                            XmlElement Stammzahlerfassung = Globals.doc.CreateElement("Stammzahlerfassung");
                            Globals.node_konfig.SelectSingleNode("Oberflaeche").AppendChild(Stammzahlerfassung);

                            // CloneNode(true) copies whole subtrees, so later edits to the new
                            // section do not change the source sections.
                            XmlNode n1 = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("Hintergrund").CloneNode(true);
                            Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung").AppendChild(n1);
                            XmlNode n2 = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("Top-Leiste").CloneNode(true);
                            Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung").AppendChild(n2);
                            XmlNode n3 = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("SV_Hochrechnung").SelectSingleNode("Funktionstasten").CloneNode(true);
                            Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung").AppendChild(n3);
                            XmlNode n4 = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz").SelectSingleNode("Eingabezeilen").CloneNode(true);
                            Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung").AppendChild(n4);

                            // The SZE overview takes the section overview's inner XML and only
                            // changes the mask name.
                            Stammzahlerfassung = Globals.doc.CreateElement("SZE-Uebersicht");
                            Stammzahlerfassung.InnerXml = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Sektions-Uebersicht").InnerXml;
                            Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").AppendChild(Stammzahlerfassung);
                            Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("SZE-Uebersicht").SelectSingleNode("Maskenname").InnerText = "SZE-Übersicht";

                            // The reader was closed above, so the same file can be overwritten
                            // here. Empty elements are collapsed before the indented save.
                            using (StreamWriter writerxml = new StreamWriter(Globals.konfigoberflaeche, false, System.Text.Encoding.UTF8))
                            {
                                Konvertieren.Konverieren.CollapseEmptyElements(Globals.doc);
                                XmlWriterSettings settings = new XmlWriterSettings();
                                settings.Indent = true;

                                System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(writerxml, settings);
                                Globals.doc.Save(writer);
                                writerxml.Close();
                            }
                        }

                        XmlNode nodAllgemein = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein");

                        XmlNode nodAufloesung = nodAllgemein.SelectSingleNode("Aufloesung");
                        XmlNode nodANBr = nodAufloesung.SelectSingleNode("Breite");
                        XmlNode nodANHo = nodAufloesung.SelectSingleNode("Hoehe");
                        XmlNode nodANVo = nodAufloesung.SelectSingleNode("Vollbild");

                        // The Optionen node is optional; without it bBenutzerfuerung keeps its
                        // previous value.
                        XmlNode nodOpt = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen");
                        if (nodOpt != null)
                        {
                            XmlNode nodBe = nodOpt.SelectSingleNode("Benutzerfuerung");
                            if (nodBe != null) bBenutzerfuerung = nodBe.InnerText == "1";
                        }

                        iWidth = ConvertToInt(nodANBr.InnerText);
                        iHeight = ConvertToInt(nodANHo.InnerText);

                        // Only the value 1 enables full screen. iVollbildOverride, when not -1,
                        // replaces the configured setting.
                        bFullScreen = ConvertToInt(nodANVo.InnerText) == 1 ? true : false;
                        if (iVollbildOverride != -1) bFullScreen = iVollbildOverride == 1;

                        // Full screen replaces the configured size with the primary screen's
                        // bounds.
                        if (bFullScreen)
                        {
                            iHeight = Screen.PrimaryScreen.Bounds.Height;
                            iWidth = Screen.PrimaryScreen.Bounds.Width;
                        }

                        // Struktur_Nr is created empty when missing, so reading its text below
                        // cannot hit a null node.
                        if (Globals.node_konfig.SelectSingleNode("Struktur_Nr") == null)
                        {
                            XmlElement Struktur_Nr = Globals.doc.CreateElement("Struktur_Nr");
                            Globals.node_konfig.AppendChild(Struktur_Nr);
                        }
                        XmlNode nodStNr = Globals.node_konfig.SelectSingleNode("Struktur_Nr");

                        String s = nodStNr.InnerText;
                        int i = s.IndexOf('.');
                        if (i > -1)
                        {
                            s = s.Remove(0, i + 1);
                            i = s.IndexOf('.');
                            if (i > -1)
                            {
                                s = s.Remove(0, i + 1);
                                i = s.IndexOf('.');
                                if (i > -1)
                                {
                                    s = s.Substring(0, i);
                                }
                            }
                        }

                        // Each present Kontakte1 to Kontakte5 node is written as a text file to
                        // its configured path, overwriting it: the Kopf line first, then one line
                        // per Adresse.
                        for (int iOption = 1; iOption <= 5; iOption++)
                        {
                            if (Globals.node_konfig.SelectSingleNode(string.Format("Kontakte{0}", iOption)) != null)
                            {
                                string path;
                                if (iOption == 5) path = Globals.kontakte5;
                                else if (iOption == 4) path = Globals.kontakte4;
                                else if (iOption == 3) path = Globals.kontakte3;
                                else if (iOption == 2) path = Globals.kontakte2;
                                else path = Globals.kontakte1;

                                // A contacts node without a configured path is skipped; a missing
                                // folder is created first.
                                if (!string.IsNullOrEmpty(path))
                                {
                                    string sPath = Path.GetDirectoryName(path);
                                    if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);

                                    StreamWriter writer = new StreamWriter(path, false);
                                    writer.WriteLine(Globals.node_konfig.SelectSingleNode(string.Format("Kontakte{0}", iOption)).SelectSingleNode("Kopf").InnerText);
                                    for (int i2 = 0; i2 < Globals.node_konfig.SelectSingleNode(string.Format("Kontakte{0}", iOption)).SelectNodes("Adresse").Count; i2++)
                                    {
                                        writer.WriteLine(Globals.node_konfig.SelectSingleNode(string.Format("Kontakte{0}", iOption)).SelectNodes("Adresse")[i2].InnerText);
                                    }
                                    writer.Close();
                                }
                            }
                        }

                        // The extracted part is compared with the assembly's build number. When
                        // they differ, the converter is run on the configuration file.
                        if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString() != s)
                        {
                            Konvertieren.Konverieren konv = new Konvertieren.Konverieren();
                            FileInfo konfigFile = new FileInfo(Globals.konfigoberflaeche);

                            int iConverted = konv.Do(konfigFile.FullName);

                            // Result 1 means the file was converted; the message says a .old
                            // backup was made, and ReadConfig then starts over on the new file.
                            // Result 2 returns an error text; any other result keeps the current
                            // load.
                            if (iConverted == 1)
                            {
                                Sense.MessageBoxAttention.Show("Konfiguration wurde gesichert (*.old) und auf neue Struktur konvertiert.", "Mobile Rundholz-NG");
                                return ReadConfig();
                            }
                            else if (iConverted == 2)
                            {
                                return "Konfiguration konnte nicht auf neue Struktur konvertiert werden";
                            }
                        }
                        Globals.WriteLog("Konfig end");
                    }
                }
                catch (Exception e)
                {
                    // The exception message goes to the caller as the error text; the fields keep
                    // whatever values were set before the failure.
                    return e.Message;
                }
            }

            return null;
        }

        /// <summary>
        /// Layout einstellen
        /// </summary>

        protected override void SetLayout()
        {
            // Sets fonts and colours for the style slots: button styles 0 to 4, label styles 0 to
            // 2, text box styles 0 and 1, and list views. Fixed defaults are set first and
            // configured values override some of them. Needs Globals.node_konfig, so ReadConfig
            // must have loaded it.
            FontGeneral = "Tahoma";
            FontFixed = "Lucida Console";

            // This colour is used only until the configured background colour is read below.
            BackColorForm = GetColor("LightOrange");

            // Farben lesen
            XmlNode nodAllg = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein");
            XmlNode nodFarb = nodAllg.SelectSingleNode("Farben");
            XmlNode nodFarbHi = nodFarb.SelectSingleNode("Hintergrundfarbe");
            XmlNode nodFarbFS = nodFarb.SelectSingleNode("Feldmarkierung_Schriftfarbe");
            XmlNode nodFarbFH = nodFarb.SelectSingleNode("Feldmarkierung_Hintergrundfarbe");

            // The tab colour is changed only when configured; otherwise BackColorTab keeps its
            // value.
            if (nodFarb.SelectSingleNode("Kartenreiter") != null) BackColorTab = GetColor(nodFarb.SelectSingleNode("Kartenreiter").InnerText);
            // Adds a Buttons element and any missing button colour entries to the in-memory
            // document. strButtons and strColors are read as parallel arrays, so strColors needs
            // an entry for each button name. Nothing is saved to disk here.
            if (nodFarb.SelectSingleNode("Buttons") == null)
            {
                XmlElement nodBuEl = Globals.doc.CreateElement("Buttons");
                nodFarb.AppendChild(nodBuEl);
            }
            XmlNode nodButt = nodFarb.SelectSingleNode("Buttons");
            for (int i = 0; i < strButtons.Length; i++)
            {
                if (nodButt.SelectSingleNode(strButtons[i]) == null)
                {
                    XmlElement nodBuEl = Globals.doc.CreateElement(strButtons[i]);
                    nodBuEl.InnerText = strColors[i];
                    nodButt.AppendChild(nodBuEl);
                }
            }

            // The configured background colour now replaces the default set at the start.
            BackColorForm = GetColor(nodFarbHi.InnerText);

            BackColorPanel = GetColor("Black");

            FontSizeButton[0] = GetFontSize(16f);
            FontStyleButton[0] = GetFontStyle("Bold");
            ForeColorButton[0] = GetColor("Black");
            BackColorButton[0] = GetColor("Transparent");
            BackColorFocusedButton[0] = GetColor("Transparent");
            BackColorPressedButton[0] = GetColor("DimGray");

            FontSizeButton[1] = GetFontSize(10f);
            FontStyleButton[1] = GetFontStyle("Bold");
            ForeColorButton[1] = GetColor("Black");
            BackColorButton[1] = GetColor("Transparent");
            BackColorFocusedButton[1] = GetColor("Transparent");
            BackColorPressedButton[1] = GetColor("LightGray");

            FontSizeButton[2] = GetFontSize(12f);
            FontStyleButton[2] = GetFontStyle("Bold");
            ForeColorButton[2] = GetColor("Black");
            BackColorButton[2] = GetColor("Transparent");
            BackColorFocusedButton[2] = GetColor("Transparent");
            BackColorPressedButton[2] = GetColor("DimGray");

            FontSizeButton[3] = GetFontSize(12f);
            FontStyleButton[3] = GetFontStyle("Bold");
            ForeColorButton[3] = GetColor("Black");
            BackColorButton[3] = GetColor("White");
            BackColorFocusedButton[3] = GetColor("Transparent");
            BackColorPressedButton[3] = GetColor("DimGray");

            FontSizeButton[4] = GetFontSize(10f);
            FontStyleButton[4] = GetFontStyle("Bold");
            ForeColorButton[4] = GetColor("Black");
            BackColorButton[4] = GetColor("White");
            BackColorFocusedButton[4] = GetColor("Transparent");
            BackColorPressedButton[4] = GetColor("DimGray");

            FontSizeLabel[0] = GetFontSize(13f);
            FontStyleLabel[0] = GetFontStyle("Bold");
            ForeColorLabel[0] = GetColor("White");
            BackColorLabel[0] = GetColor("Transparent");

            FontSizeLabel[1] = GetFontSize(18f);
            FontStyleLabel[1] = GetFontStyle("Bold");
            ForeColorLabel[1] = GetColor("Black");
            // Label style 1 uses the form background chosen above, so it follows the configured
            // colour.
            BackColorLabel[1] = BackColorForm;

            FontSizeLabel[2] = GetFontSize(14f);
            FontStyleLabel[2] = GetFontStyle("Bold");
            ForeColorLabel[2] = GetColor("White");
            BackColorLabel[2] = GetColor("Black");

            FontSizeTextBox[0] = GetFontSize(18f);
            FontStyleTextBox[0] = GetFontStyle("Bold");
            ForeColorTextBox[0] = GetColor("Black");
            BackColorTextBox[0] = GetColor("White");
            // Both text box styles take their selection colours from the configured field
            // highlight settings.
            SelectionBackColorTextBox[0] = GetColor(nodFarbFH.InnerText);
            SelectionForeColorTextBox[0] = GetColor(nodFarbFS.InnerText);
            DisabledBackColorTextBox[0] = GetColor("LightGray");
            DisabledForeColorTextBox[0] = GetColor("Black");

            FontSizeTextBox[1] = GetFontSize(20f);
            FontStyleTextBox[1] = GetFontStyle("Bold");
            ForeColorTextBox[1] = GetColor("Black");
            BackColorTextBox[1] = GetColor("White");
            SelectionBackColorTextBox[1] = GetColor(nodFarbFH.InnerText);
            SelectionForeColorTextBox[1] = GetColor(nodFarbFS.InnerText);
            DisabledBackColorTextBox[1] = GetColor("LightGray");
            DisabledForeColorTextBox[1] = GetColor("Black");

            FontSizeListViewHeader = GetFontSize(15f);
            FontStyleListViewHeader = GetFontStyle("Bold");
            BackColorListViewHeader = Color.Black;
            ForeColorListViewHeader = Color.White;

            FontSizeListViewItem = GetFontSize(15f);
            FontStyleListViewItem = GetFontStyle("Bold");
            ForeColorListViewItem = GetColor("Black");
            BackColorListViewItem = GetColor("White");
            BackColorFocusedListViewItem = GetColor("DarkGreen");
            ForeColorFocusedListViewItem = GetColor("White");

            BackColorKey = GetColor("#293133");

            // Font sizes from the optional Schriften node are applied last, so they override the
            // defaults for label style 0 and button styles 3 and 2.
            if (Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften") != null)
            {
                XmlNode nodFont = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften");

                FontSizeLabel[0] = GetFontSize(ConvertToInt(nodFont.SelectSingleNode("Topleisten").InnerText));
                FontSizeButton[3] = GetFontSize(ConvertToInt(nodFont.SelectSingleNode("Kartenreiter").InnerText));
                FontSizeButton[2] = GetFontSize(ConvertToInt(nodFont.SelectSingleNode("Menuetasten").InnerText));
            }
        }
    }
}
