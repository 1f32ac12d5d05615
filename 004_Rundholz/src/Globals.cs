using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Rundholz
{
    /// <summary>
    /// The program's global values: application, configuration (XML), paths and values from the ini,
    /// licence status and the code tables read from the configuration (wood types, sorts ...).
    /// </summary>
    public static class Globals
    {
        public static App theApp;

        // configuration (XML)
        public static XmlDocument doc;
        public static XmlNode node_konfig;

        // paths
        public static string programpath, inidatei, inipath, konfigoberflaeche, geoviewerini, logodatei;
        public static string temppath, backuppath, exportpath, exportpath2, importpath, ausdruckpath, fotopath, fotoexportpath;
        public static string pfadKonfigDir, pfadKontakteDir, kontakte1, kontakte2, kontakte3, kontakte4, kontakte5;
        public static string konvert_db;
        public static string dbext = ".sdf";
        public static string strSlash = System.IO.Path.DirectorySeparatorChar.ToString();
        public static string strTpk;

        // values from the ini
        public static bool usewebservice, herunterfahren1, herunterfahren2;
        public static bool bLocationSensor = true;
        public static bool bVolumenberechnung, bVolumenberechnung_Modus;

        // FTP
        public static string ftpServer, strFtpProtokoll, ftpUsername, ftpPassword;
        public static int ftpPort, ftpEscapeDataString, ftpLeerzeichen;
        public static string ftpFilesDir, ftpFotoDir, ftpPrintDir, ftpKonfigDir, ftpKontakteDir;
        public static bool bFtpDue;

        // Netlogistik web service
        public static string netlogistikServer = "", netlogistikUsername = "", netlogistikPassword = "", netlogistikPasswordInHash;
        public static bool bNetlogistikDue;
        /// <summary>Structure of the data transfer (database layout the data is written with).</summary>
        public static string due_struktur = "0035";
        public class bilder
        {
            public string guid, foto_name, foto_fullname;
        }
        public static List<bilder> due_bilder;

        // licence and message status
        public static bool bDeactivate, showdemoonceaday, showdemoonceadayfom, showdemoonceadaygeoviewer, showbackuponce;
        public static long showtooold;
        public static string geoviewererror, geoviewerdays, geoviewerlicensereg, geoviewerlicense, geoviewerlicenseAlgiz, geoviewerlicenseplus, geoviewerlicenseplusAlgiz;
        public static string fomerror, fomdays, fomlicensereg, fomlicense, fomlicenseAlgiz;
        public static int iErstinitialisierung;

        // pile assignment
        public static bool bPolterListe = true, bPolterSystem, bFragePolterNeu;
        public static string strPolterListe;
        public static bool bSV_Changed, bSvHochrechnungFirstTime;

        // keyboard
        public static int iKeyHeight, iFixHeight, iStklCount;

        // code tables from the configuration (Application.cs InitKonfig); the tables not created anew have fixed sizes
        public static string[] tcHA, tcHA_Rinde;
        public static char[] tcHA_Gruppe;
        public static byte[] tcHA_Tabnum;
        public static string[] tcHA_Haupt = new string[12];
        public static string[] tcHS = new string[100], tcHS_Einheit = new string[100], tcHS_StklVert = new string[100], tcHS_KB = new string[100];
        public static byte[] iHS_Type = new byte[100], iHS_Gruppe = new byte[100];
        public static string[] tcHS_Haupt = new string[12];
        public static string[] tcGKL, tcGKL_KB, tcGKL_x;
        public static string[] tcGKL_Haupt = new string[12];
        public static int[] iGKL_R, iGKL_IL, iGKL_S, iGKL_LAS;
        public static string[] tcSTKL, tcSTKL_KB, tcSTKL_H;
        public static string[] tcSTKL_Schicht = new string[12];
        public static int[] bSTKL_Gruppe, iSTKL_Von, iSTKL_Bis, iSTKL_Faktor;
        public static string[] tcENTR = new string[20], tcENTR_Lang = new string[20];
        public static int[] iENTR = new int[20];
        public static bool[] bENTRaktiv = new bool[20];
        public static string[] tcKal, tcKal_Lang, tcNutz, tcNutz_Lang, tcFrei1, tcFrei1_Lang, tcFrei2, tcFrei2_Lang, tcFrei3, tcFrei3_Lang;
        public static string[] tcLOS, tcPOLTER, tcNF, tcVORBEL;
        public static long[] iLOS, iPOLTER, iNF, iVORBEL;
        public static string[] tcWALDORT_SELECT = new string[1];
        public static string[] tcAUSWAHL, tcAUSWAHL_Lang;
        /// <summary>Log numbers counted per list, per lot or throughout (Kopfdaten HNRSET).</summary>
        public static string[] tcHNRSET = { "Liste", "Los", "Durch" };
        public static string[] tcHNRSET_Lang = { "je Liste", "je Los", "durchgehend" };
        /// <summary>Kind of entry of a pile (Polterdaten GRUPPE): round wood, stacked wood, Mantel or section measurement.</summary>
        public static string[] tcGRUPPE = { "Rund", "Schicht", "Mantel", "Sektion" };
        // parts of the section measurement (TEIL)
        public static string Avorne, Bvorne, Ahinten, Bhinten;

        /// <summary>
        /// Writes the configuration (doc) back to the XML file.
        /// </summary>
        public static void SaveXml()
        {
            using (StreamWriter writerxml = new StreamWriter(konfigoberflaeche, false, Encoding.UTF8))
            {
                Konvertieren.Konverieren.CollapseEmptyElements(doc);
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(writerxml, settings))
                    doc.Save(writer);
            }
        }

        /// <summary>
        /// Appends a time-stamped line to the log file (temp folder, else program folder).
        /// </summary>
        public static void WriteLog(string text)
        {
            try
            {
                string dir = temppath != null && Directory.Exists(temppath) ? temppath : programpath;
                File.AppendAllText(Path.Combine(dir ?? "", "CALRIRO.Rundholz.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine);
            }
            catch
            {
                // the log does not matter
            }
        }

        public static string ReplaceAt(string text, int index, char c)
        {
            char[] chars = text.ToCharArray();
            chars[index] = c;
            return new string(chars);
        }

        private static byte[] Schluessel()
        {
            using (SHA256 sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes("CALRIRO.Rundholz Passwortablage"));
        }

        /// <summary>
        /// Encrypts a password for the Einstellungen table (AES, Base64).
        /// </summary>
        public static string Crypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            using (Aes aes = Aes.Create())
            {
                aes.Key = Schluessel();
                aes.GenerateIV();
                byte[] daten = Encoding.UTF8.GetBytes(text);
                byte[] verschl = aes.CreateEncryptor().TransformFinalBlock(daten, 0, daten.Length);
                byte[] ret = new byte[aes.IV.Length + verschl.Length];
                aes.IV.CopyTo(ret, 0);
                verschl.CopyTo(ret, aes.IV.Length);
                return System.Convert.ToBase64String(ret);
            }
        }

        /// <summary>
        /// Reverse of Crypt; empty or invalid text gives "".
        /// </summary>
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            try
            {
                byte[] daten = System.Convert.FromBase64String(text);
                using (Aes aes = Aes.Create())
                {
                    aes.Key = Schluessel();
                    byte[] iv = new byte[16];
                    Array.Copy(daten, iv, 16);
                    aes.IV = iv;
                    return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(daten, 16, daten.Length - 16));
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
