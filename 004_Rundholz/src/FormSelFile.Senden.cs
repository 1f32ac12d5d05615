/*
 * Sends each dsKopfdaten row whose DU_MARK column is not blank. For each such row, the row and its
 * related rows from the other datasets go into one XML document, which gets extra identification
 * elements and is saved under the temp folder. Depending on global flags the document is then
 * copied to export folders, uploaded by FTP or posted to a SOAP service. After a row is sent, its
 * mark is cleared and its send counter and status are advanced. When the service flag is set and
 * at least one row was sent, a second request lists the UUIDs of all Kopfdaten, Los and Polter
 * rows, and the reply names records to delete locally. Every step moves the shared theApp dataset
 * cursors, so the Kopfdaten position is saved and restored around filtering. Each handled failure
 * shows a message, resets dsKopfdaten, reinitialises the dialog and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Threading;
using System.ServiceModel;
using System.Security.Principal;

namespace Rundholz
{
    public partial class FormSelFile : Sense.FormKeyb
    {
        /// <summary>
        /// Returns true after every marked row has been processed, and false at the first handled
        /// error; marked rows after that point keep their mark and stay unsent. With bEmail true,
        /// the whole export, FTP and service block is skipped, but the row is still unmarked,
        /// counted and saved, and no closing message appears. With silent true, only the closing
        /// success or "nothing marked" box is suppressed; error boxes still appear.
        /// </summary>
        public bool Due(bool bEmail, bool zip, bool silent)
        {
            // The wait cursor stays on for the whole run. Each return statement below first calls
            // ShowWaitCursor(false), so any new exit path must do the same or the cursor stays
            // busy.
            theApp.ShowWaitCursor((Boolean)true, theApp.GetKonfigString("Listenauswahl", "Listen werden gesendet. Bitte warten..."));

            // anz counts the rows actually sent. It gates the one-time auto backup, the second
            // service request after the loop, and which closing message is shown.
            int anz = 0;
            // Walks dsKopfdaten from its first row. The cursor is also used by Load, Read and
            // SaveDs on the current row, so any code inside the loop that moves it must put it
            // back before MoveNext at the bottom.
            theApp.dsKopfdaten.MoveFirst();
            while (!theApp.dsKopfdaten.Eof)
            {
                // DU_MARK is compared with its spaces removed, so a mark of only spaces counts as
                // unmarked. The same trimmed value is later passed to every ExportTable call as
                // the key for related rows.
                if (theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue() != "")
                {
                    // Runs only for the first marked row, so at most one backup is taken per call,
                    // and none when nothing is marked and the flag is set.
                    if (anz == 0) if (theApp.bAutoBackup) theApp.Sichern(true, "_Auto_Send");
                    anz++;

                    // Reset with a filter narrows dsKopfdaten to this single row, so that WriteXml
                    // writes only it. The index is saved so that, after Reset() restores the full
                    // set, the cursor returns to the same row. Without this, MoveNext would
                    // continue from the wrong position and rows could be skipped or sent twice.
                    int index = theApp.dsKopfdaten.Index;
                    theApp.dsKopfdaten.Reset("identity_id = " + theApp.dsKopfdaten.Identity);
                    try
                    {
                        // The row goes to a fixed file name, temp.xml, in the temp folder. The
                        // file is reread below and deleted once its content is in memory.
                        theApp.dsKopfdaten.WriteXml(Path.Combine(Globals.temppath, "temp.xml"));
                    }
                    catch (Exception ex)
                    {
                        // A write failure undoes the filter with Reset() before returning, so the
                        // dataset is not left narrowed to one row.
                        theApp.ShowWaitCursor((Boolean)false);
                        theApp.ShowMessageOk(ex.Message);
                        theApp.dsKopfdaten.Reset();
                        InitDialog();
                        return false;
                    }
                    // Both steps are needed in this order: Reset() first drops the single-row
                    // filter, and only then does setting Index position the cursor within the full
                    // set again.
                    theApp.dsKopfdaten.Reset();
                    theApp.dsKopfdaten.Index = index;

                    // The file is read back as UTF-8 and the reader is closed right after loading.
                    // This releases the file before File.Delete below.
                    StreamReader sr = new StreamReader(Path.Combine(Globals.temppath, "temp.xml"), Encoding.UTF8);
                    XmlDocument doc = new XmlDocument();
                    doc.Load(sr);
                    sr.Close();

                    // RemoveXmlTags receives the document by reference and may replace it.
                    theApp.RemoveXmlTags(ref doc);
                    // A plain text replacement on the whole markup. It matches both the start and
                    // end tags of any element whose name ends in Dataset: "<Dataset>" becomes
                    // "<Liste>" and "</Dataset>" becomes "</Liste>". The later
                    // SelectSingleNode("Liste") lookups depend on this rename.
                    doc.InnerXml = doc.InnerXml.Replace("Dataset>", "Liste>");

                    // A new empty list is assigned for each sent row. Whatever is added to it
                    // while this row is exported is the list handed to the CreateBilderTask thread
                    // further down.
                    Globals.due_bilder = new List<Globals.bilder>();

                    // Each ExportTable call gets this row's DU_MARK value and an extra filter
                    // suffix, and adds that dataset's rows to the document. The suffix is empty
                    // except for Preisdaten, whose " AND Preis IS NOT NULL" begins with AND, so it
                    // is appended to a condition that ExportTable builds itself.
                    ExportTable(theApp.dsLosdaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    ExportTable(theApp.dsPolterdaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    ExportTable(theApp.dsWaldortdaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    ExportTable(theApp.dsNFdaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    ExportTable(theApp.dsHolzdaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    ExportTable(theApp.dsManteldaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    // Hoehedaten is exported only when its table exists. The other datasets are
                    // exported without this check.
                    if (theApp.dsHoehedaten.TableExists()) ExportTable(theApp.dsHoehedaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    ExportTable(theApp.dsSektionsdaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    ExportTable(theApp.dsVorbeldaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    ExportTable(theApp.dsPreisdaten, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), " AND Preis IS NOT NULL");
                    ExportTable(theApp.dsGeoobjekte, ref doc, theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue(), "");
                    // All data is now in the in-memory document, so the temporary file is no
                    // longer needed.
                    File.Delete(Path.Combine(Globals.temppath, "temp.xml"));

                    // Each element is inserted before the current first child, so the elements end
                    // up in the reverse of creation order. The document starts with Version,
                    // DU_Struktur, PC_Name, User, NAME, DEVICE_TIMESTAMP, DEVICE_ID, DEVICE_MODEL,
                    // DEVICE_NAME and DEVICE_MANUFACTURER, followed by the exported data. Only the
                    // timestamp, user, machine, structure and version elements get text; the
                    // others stay empty.
                    XmlNode node1 = doc.CreateNode(XmlNodeType.Element, "DEVICE_MANUFACTURER", "");
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);
                    node1 = doc.CreateNode(XmlNodeType.Element, "DEVICE_NAME", "");
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);
                    node1 = doc.CreateNode(XmlNodeType.Element, "DEVICE_MODEL", "");
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);
                    node1 = doc.CreateNode(XmlNodeType.Element, "DEVICE_ID", "");
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);
                    node1 = doc.CreateNode(XmlNodeType.Element, "DEVICE_TIMESTAMP", "");
                    // The timestamp is in UTC with fixed-width fields: year, month and day, an
                    // underscore, then hour, minute and second in 24-hour form. The file name
                    // below uses local time instead.
                    node1.InnerText = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);
                    node1 = doc.CreateNode(XmlNodeType.Element, "NAME", "");
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);
                    node1 = doc.CreateNode(XmlNodeType.Element, "User", "");
                    node1.InnerText = System.Environment.UserName;
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);
                    node1 = doc.CreateNode(XmlNodeType.Element, "PC_Name", "");
                    node1.InnerText = System.Environment.MachineName; ;
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);
                    node1 = doc.CreateNode(XmlNodeType.Element, "DU_Struktur", "");
                    node1.InnerText = Globals.due_struktur;
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);
                    node1 = doc.CreateNode(XmlNodeType.Element, "Version", "");
                    node1.InnerText = theApp.GetAssemblyVersion();
                    doc.DocumentElement.InsertBefore(node1, doc.DocumentElement.FirstChild);

                    // With the STORA flag set, numeric LOS values in the document are replaced by
                    // the matching LOSNAME text from dsVorbeldaten. This covers Los, Holz and
                    // Sektionsvermessung entries, and the Hoehe points nested inside the latter.
                    if (theApp.STORA)
                    {
                        // The Vorbeldaten rows searched below are only those whose ID_FILE is -1.
                        // This filter is still in effect after the branch ends.
                        theApp.dsVorbeldaten.Reset("ID_FILE = -1");

                        if (doc.SelectSingleNode("Liste").SelectSingleNode("Losdaten") != null)
                        {
                            // A linear search from the first Vorbeldaten row for each LOS element;
                            // the first row with an equal LOS wins. For example, text "12"
                            // converts to 12, and the element text becomes the LOSNAME of the
                            // first row whose LOS is 12. If no row matches, the numeric text stays
                            // unchanged.
                            foreach (XmlNode nodeLos in doc.SelectSingleNode("Liste").SelectSingleNode("Losdaten").SelectNodes("Los"))
                                if (nodeLos.SelectSingleNode("LOS") != null)
                                {
                                    theApp.dsVorbeldaten.MoveFirst();
                                    long los = theApp.ConvertToLong(nodeLos.SelectSingleNode("LOS").InnerText);
                                    while (!theApp.dsVorbeldaten.Eof)
                                    {
                                        if (theApp.dsVorbeldaten.Load("LOS").lVal == los)
                                        {
                                            nodeLos.SelectSingleNode("LOS").InnerText = theApp.dsVorbeldaten.Load("LOSNAME").GetNoSpacesValue();
                                            break;
                                        }
                                        theApp.dsVorbeldaten.MoveNext();
                                    }
                                }
                        }

                        // The same lookup as for Los entries, applied to each Holz entry that has
                        // a LOS child.
                        if (doc.SelectSingleNode("Liste").SelectSingleNode("Holzdaten") != null)
                        {
                            foreach (XmlNode nodeHolz in doc.SelectSingleNode("Liste").SelectSingleNode("Holzdaten").SelectNodes("Holz"))
                                if (nodeHolz.SelectSingleNode("LOS") != null)
                                {
                                    theApp.dsVorbeldaten.MoveFirst();
                                    long los = theApp.ConvertToLong(nodeHolz.SelectSingleNode("LOS").InnerText);
                                    while (!theApp.dsVorbeldaten.Eof)
                                    {
                                        if (theApp.dsVorbeldaten.Load("LOS").lVal == los)
                                        {
                                            nodeHolz.SelectSingleNode("LOS").InnerText = theApp.dsVorbeldaten.Load("LOSNAME").GetNoSpacesValue();
                                            break;
                                        }
                                        theApp.dsVorbeldaten.MoveNext();
                                    }
                                }
                        }

                        // The parent entry's LOS is rewritten first. The nested Hoehe points then
                        // copy the parent's already rewritten text, so they carry the name rather
                        // than the number.
                        if (doc.SelectSingleNode("Liste").SelectSingleNode("Sektionsdaten") != null)
                        {
                            foreach (XmlNode nodeHoeh in doc.SelectSingleNode("Liste").SelectSingleNode("Sektionsdaten").SelectNodes("Sektionsvermessung"))
                            {
                                if (nodeHoeh.SelectSingleNode("LOS") != null)
                                {
                                    theApp.dsVorbeldaten.MoveFirst();
                                    long los = theApp.ConvertToLong(nodeHoeh.SelectSingleNode("LOS").InnerText);
                                    while (!theApp.dsVorbeldaten.Eof)
                                    {
                                        if (theApp.dsVorbeldaten.Load("LOS").lVal == los)
                                        {
                                            nodeHoeh.SelectSingleNode("LOS").InnerText = theApp.dsVorbeldaten.Load("LOSNAME").GetNoSpacesValue();
                                            break;
                                        }
                                        theApp.dsVorbeldaten.MoveNext();
                                    }
                                }
                                if (nodeHoeh.SelectSingleNode("Sektionen") != null)
                                {
                                    foreach (XmlNode nodePoint in nodeHoeh.SelectSingleNode("Sektionen").SelectNodes("Hoehe"))
                                    {
                                        if (nodePoint.SelectSingleNode("LOS") != null)
                                        {
                                            // A point's own LOS value is overwritten by the
                                            // parent's value, whatever the point held before.
                                            nodePoint.SelectSingleNode("LOS").InnerText = nodeHoeh.SelectSingleNode("LOS").InnerText;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The file name is LISTE, an underscore, then the local date and time as 14
                    // zero-padded digits, then ".xml". For LISTE "A17" this gives "A17_" plus 14
                    // digits plus ".xml". Two sends of the same list within one second produce the
                    // same name, and doc.Save overwrites the earlier file.
                    DateTime now = DateTime.Now;
                    string filename = Path.Combine(Globals.temppath, theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "_" + string.Format("{0,4:0000}{1,2:00}{2,2:00}{3,2:00}{4,2:00}{5,2:00}", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second) + ".xml");
                    // GetFullPath makes the path absolute before it is saved and copied.
                    filename = Path.GetFullPath(filename);
                    doc.Save(filename);

                    // All copying and uploading happens only when bEmail is false. The mark and
                    // counter update after this block runs in both cases.
                    if (!bEmail)
                    {
                        try
                        {
                            if (Globals.exportpath != null) if (!Globals.exportpath.ToLower().Contains("smb://"))
                                {
                                    Directory.CreateDirectory(Globals.exportpath);
                                }
                            // When the export folder is the temp folder, the saved file already
                            // sits there and is the export itself, so nothing is copied.
                            if (Globals.exportpath != Globals.temppath)
                            {
                                if(Globals.exportpath.ToLower().Contains("smb://"))
                                {
                                    theApp.CopyFileToSmb(filename, Globals.exportpath);
                                }
                                else
                                {
                                    Sense.ClassAppBase.FileCopy(filename, Path.Combine(Globals.exportpath, Path.GetFileName(filename)), true);
                                    ClearExport();
                                }
                            }
                        }
                        catch
                        {
                            // Any exception in the block above, whether from creating the folder
                            // or from copying, leads to this same configured text with xxx
                            // replaced by exportpath.
                            theApp.ShowWaitCursor((Boolean)false);
                            theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.exportpath));
                            theApp.dsKopfdaten.Reset();
                            InitDialog();
                            return false;
                        }
                        // Polter photos are copied to the photo export folder only in plain folder
                        // mode, that is, when neither the service flag nor the FTP flag is set.
                        if (!Globals.bNetlogistikDue && !Globals.bFtpDue)
                        {
                            if (Globals.fotoexportpath != null)
                            {
                                // Photos are expected in a subfolder of fotopath named after the
                                // list's LISTE value.
                                DirectoryInfo dirFoto = new DirectoryInfo(Path.Combine(Globals.fotopath, theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()));
                                if (dirFoto.Exists)
                                {
                                    if (doc.SelectSingleNode("Liste").SelectSingleNode("Polterdaten") != null)
                                    {
                                        for (int posPolter = 0; posPolter < doc.SelectSingleNode("Liste").SelectSingleNode("Polterdaten").SelectNodes("Polter").Count; posPolter++)
                                        {
                                            XmlNode nodePolter = doc.SelectSingleNode("Liste").SelectSingleNode("Polterdaten").SelectNodes("Polter")[posPolter];
                                            // A photo belongs to a Polter when its file name
                                            // contains that Polter's UUID between two '#'
                                            // characters. For example, UUID "abc" matches
                                            // "P1#abc#2.jpg" but not "abc.jpg".
                                            FileInfo[] fis = dirFoto.GetFiles("*#" + nodePolter.SelectSingleNode("UUID").InnerText + "#*.jpg");
                                            if (fis.Length != 0)
                                                foreach (FileInfo fi in dirFoto.GetFiles("*#" + nodePolter.SelectSingleNode("UUID").InnerText + "#*.jpg"))
                                                {
                                                    try
                                                    {
                                                        // CreateDirectory returns without error when the
                                                        // folder already exists, so calling it once per
                                                        // photo is harmless. A failure aborts the whole run
                                                        // with the folder message.
                                                        if (Globals.fotoexportpath != null) if (!Globals.fotoexportpath.ToLower().Contains("smb://"))
                                                            {
                                                                Directory.CreateDirectory(Globals.fotoexportpath);
                                                            }
                                                    }
                                                    catch
                                                    {
                                                        theApp.ShowWaitCursor((Boolean)false);
                                                        theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.fotoexportpath));
                                                        theApp.dsKopfdaten.Reset();
                                                        InitDialog();
                                                        return false;
                                                    }
                                                    if (Globals.fotoexportpath.ToLower().Contains("smb://"))
                                                        theApp.CopyFileToSmb(fi.FullName, Globals.fotoexportpath);
                                                    else
                                                    {
                                                        fi.CopyTo(Path.Combine(Globals.fotoexportpath, fi.Name), true);
                                                    }
                                                }
                                        }
                                    }
                                }
                            }
                        }

                        try
                        {
                            // The second export folder is optional. The inner try reports a
                            // failure to create the folder. The outer try reports a failure to
                            // copy with a different configured message about access to the folder.
                            if (Globals.exportpath2 != null)
                            {
                                try
                                {
                                    if (!Globals.exportpath2.ToLower().Contains("smb://"))
                                    {
                                        Directory.CreateDirectory(Globals.exportpath2);
                                    }
                                }
                                catch (Exception)
                                {
                                    theApp.ShowWaitCursor((Boolean)false);
                                    theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.exportpath2));
                                    theApp.dsKopfdaten.Reset();
                                    InitDialog();
                                    return false;
                                }
                                // As with the first folder, no copy is made when exportpath2 is
                                // the temp folder itself.
                                if (Globals.exportpath2 != Globals.temppath)
                                {
                                    if (Globals.exportpath2.ToLower().Contains("smb://"))
                                    {
                                        theApp.CopyFileToSmb(filename, Globals.exportpath2);
                                    }
                                    else
                                    {
                                        Sense.ClassAppBase.FileCopy(filename, Path.Combine(Globals.exportpath2, Path.GetFileName(filename)), true);
                                        ClearExport2();
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            theApp.ShowWaitCursor((Boolean)false);
                            theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "DÜ-Kopie nicht möglich, da kein Zugriff auf Export2-Verzeichnis!"));
                            theApp.dsKopfdaten.Reset();
                            InitDialog();
                            return false;
                        }

                        // FTP mode uploads the XML, then matching printouts and Polter photos. Any
                        // exception stops the upload, removes the local XML and aborts the run.
                        if (Globals.bFtpDue)
                        {
                            try
                            {
                                // An empty ftpFilesDir uploads to the bare file name. Otherwise
                                // the remote path is the folder, a "/", and the file name.
                                if (Globals.ftpFilesDir == "") FtpUpload(Path.GetFileName(filename), filename);
                                else FtpUpload(Globals.ftpFilesDir + "/" + Path.GetFileName(filename), filename);
                                if (Globals.ftpPrintDir != null)
                                {
                                    // Printouts in ausdruckpath are matched by LISTE with three
                                    // patterns: the bare name with any extension, names continuing
                                    // with "_", and names continuing with "-". For LISTE "A17"
                                    // these match "A17.pdf", "A17_1.pdf" and "A17-b.txt". The same
                                    // empty-or-prefixed remote path rule applies, using
                                    // ftpPrintDir.
                                    DirectoryInfo dirPrint = new DirectoryInfo(Globals.ausdruckpath);
                                    if (dirPrint.Exists)
                                    {
                                        foreach (FileInfo fi in dirPrint.GetFiles(theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ".*")) if (Globals.ftpPrintDir == "") FtpUpload(fi.Name, fi.FullName); else FtpUpload(Globals.ftpPrintDir + "/" + fi.Name, fi.FullName);
                                        foreach (FileInfo fi in dirPrint.GetFiles(theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "_*.*")) if (Globals.ftpPrintDir == "") FtpUpload(fi.Name, fi.FullName); else FtpUpload(Globals.ftpPrintDir + "/" + fi.Name, fi.FullName);
                                        foreach (FileInfo fi in dirPrint.GetFiles(theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "-*.*")) if (Globals.ftpPrintDir == "") FtpUpload(fi.Name, fi.FullName); else FtpUpload(Globals.ftpPrintDir + "/" + fi.Name, fi.FullName);
                                    }
                                }
                                // A null ftpFotoDir skips photo upload. An empty one uploads
                                // photos to the bare file name.
                                if (Globals.ftpFotoDir != null)
                                {
                                    // The photo folder is built here by joining with strSlash
                                    // rather than Path.Combine, but it names the same LISTE
                                    // subfolder of fotopath.
                                    DirectoryInfo dirFoto = new DirectoryInfo(Globals.fotopath + Globals.strSlash + theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                                    if (dirFoto.Exists)
                                    {
                                        if (doc.SelectSingleNode("Liste").SelectSingleNode("Polterdaten") != null)
                                        {
                                            for (int posPolter = 0; posPolter < doc.SelectSingleNode("Liste").SelectSingleNode("Polterdaten").SelectNodes("Polter").Count; posPolter++)
                                            {
                                                XmlNode nodePolter = doc.SelectSingleNode("Liste").SelectSingleNode("Polterdaten").SelectNodes("Polter")[posPolter];
                                                FileInfo[] fis = dirFoto.GetFiles("*#" + nodePolter.SelectSingleNode("UUID").InnerText + "#*.jpg");
                                                if (fis.Length != 0)
                                                    foreach (FileInfo fi in dirFoto.GetFiles("*#" + nodePolter.SelectSingleNode("UUID").InnerText + "#*.jpg")) if (Globals.ftpFotoDir == "") FtpUpload(fi.Name, fi.FullName); else FtpUpload(Globals.ftpFotoDir + "/" + fi.Name, fi.FullName);
                                            }
                                        }
                                    }
                                }
                                // After an FTP upload the local XML is deleted, on both success
                                // and failure, unless an export folder is the temp folder and the
                                // file is that export.
                                if (Globals.exportpath != Globals.temppath && Globals.exportpath2 != Globals.temppath) File.Delete(filename);
                            }
                            catch (Exception ex)
                            {
                                // The failure path applies the same keep-or-delete rule for the
                                // local XML as the success path above.
                                if (Globals.exportpath != Globals.temppath && Globals.exportpath2 != Globals.temppath) File.Delete(filename);
                                theApp.ShowWaitCursor((Boolean)false);
                                theApp.ShowMessageOk(ex.Message);
                                theApp.dsKopfdaten.Reset();
                                InitDialog();
                                return false;
                            }
                        }

                        // Service mode posts the finished document, as text, to the configured
                        // SOAP endpoint.
                        if (Globals.bNetlogistikDue)
                        {
                            BasicHttpBinding myBinding = new BasicHttpBinding();
                            EndpointAddress myEndPoint = new EndpointAddress(Globals.netlogistikServer);
                            myBinding.MaxBufferPoolSize = Int32.MaxValue;
                            myBinding.MaxBufferSize = Int32.MaxValue;
                            myBinding.MaxReceivedMessageSize = Int32.MaxValue;
                            myBinding.SendTimeout = new TimeSpan(0, 2, 0);
                            if (Globals.netlogistikServer.ToLower().Contains("https://")) myBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                            ServiceClient mrngProxy = new ServiceClient(myBinding, myEndPoint);
                            // Digest credentials allow the server only to identify the client, not
                            // to act as it.
                            mrngProxy.ClientCredentials.HttpDigest.AllowedImpersonationLevel = TokenImpersonationLevel.Identification;
                            try
                            {
                                string xml = doc.InnerXml;
                                // The configured user name and password are sent with the whole
                                // document as one call.
                                string result = mrngProxy.postMRNGHab(Globals.netlogistikUsername, Globals.netlogistikPassword, xml);
                                mrngProxy.Close();
                                try
                                {
                                    // The reply may be base64 of compressed text or plain text.
                                    // Only the FormatException of text that is not valid Base64 is
                                    // tolerated, and in that case the raw reply is used unchanged.
                                    // Any other error, such as a failed decompression, is rethrown
                                    // with only its message.
                                    result = StringCompressor.UnzipString(System.Convert.FromBase64String(result));
                                }
                                catch (Exception e)
                                {
                                    if (!(e is FormatException)) throw new Exception(e.Message);
                                }
                                // An empty reply counts as success. A non-empty reply must be XML:
                                // if a LOG_SERVICE element appears anywhere in it, the text of
                                // LOG_SERVICE/ERROR/TEXT becomes the exception message caught
                                // below. Reply text that is not XML fails in LoadXml and is caught
                                // by the same handler.
                                if (result != "")
                                {
                                    XmlDocument logger = new XmlDocument();
                                    logger.LoadXml(result);
                                    if (logger.GetElementsByTagName("LOG_SERVICE").Count > 0)
                                    {
                                        var exc = logger.SelectSingleNode("LOG_SERVICE").SelectSingleNode("ERROR").SelectSingleNode("TEXT");
                                        string ex = exc.InnerText;
                                        throw new Exception(ex);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // On service failure the local XML is removed under the same rule
                                // as in FTP mode before the message is shown.
                                if (Globals.exportpath != Globals.temppath && Globals.exportpath2 != Globals.temppath) File.Delete(filename);
                                theApp.ShowWaitCursor((Boolean)false);
                                theApp.ShowMessageOk(ex.Message);
                                theApp.dsKopfdaten.Reset();
                                InitDialog();
                                return false;
                            }
                        }

                        // When exportpath or exportpath2 is the temp folder the file there is that
                        // export itself and is kept; otherwise the temp copy is deleted.
                        if (Globals.exportpath != Globals.temppath && Globals.exportpath2 != Globals.temppath) File.Delete(filename);
                    }
                    else
                    {
                    }
                    // The image work runs on a separate thread that Due does not wait for. The
                    // thread keeps the list object it was started with, even after the next marked
                    // row assigns a new list to Globals.due_bilder.
                    if (Globals.due_bilder != null)
                    {
                        Thread t = new Thread(new ParameterizedThreadStart(CreateBilderTask));
                        t.Start(Globals.due_bilder);
                    }

                    // Read prepares the current row for editing and SaveDs writes it. Clearing
                    // DU_MARK keeps the row from being sent again, and DU_ANZAHL grows by one per
                    // send, for example 4 becomes 5. DU_STAT moves from 0 to 1 and from 2 to 3;
                    // any other value is left as it is.
                    theApp.dsKopfdaten.Read();
                    theApp.dsKopfdaten.Field("DU_MARK").strVal = "";
                    theApp.dsKopfdaten.Field("DU_ANZAHL").lVal = theApp.ConvertToInt(theApp.dsKopfdaten.Field("DU_ANZAHL").lVal) + 1;
                    if (theApp.ConvertToInt(theApp.dsKopfdaten.Field("DU_STAT").lVal) == 0) theApp.dsKopfdaten.Field("DU_STAT").lVal = 1;
                    else if (theApp.ConvertToInt(theApp.dsKopfdaten.Field("DU_STAT").lVal) == 2) theApp.dsKopfdaten.Field("DU_STAT").lVal = 3;
                    theApp.dsKopfdaten.SaveDs();
                }
                // The cursor here must be the row restored earlier, so the loop moves on to the
                // following row.
                theApp.dsKopfdaten.MoveNext();
            }

            // Runs once after the loop, and only when the service flag is set and at least one row
            // was sent in this call.
            if (Globals.bNetlogistikDue && anz > 0)
            {
                XmlDocument xDoc = new XmlDocument();
                // The request root is MRNG. Its APP child holds the same identification elements
                // as the list documents, but appended in creation order, so DEVICE_MANUFACTURER
                // comes first and Version last.
                XmlElement root = xDoc.CreateElement("MRNG");
                xDoc.AppendChild(root);
                XmlNode node1 = xDoc.CreateNode(XmlNodeType.Element, "APP", "");
                root.AppendChild(node1);
                XmlNode node2 = xDoc.CreateNode(XmlNodeType.Element, "DEVICE_MANUFACTURER", "");
                node1.AppendChild(node2);
                node2 = xDoc.CreateNode(XmlNodeType.Element, "DEVICE_NAME", "");
                node1.AppendChild(node2);
                node2 = xDoc.CreateNode(XmlNodeType.Element, "DEVICE_MODEL", "");
                node1.AppendChild(node2);
                node2 = xDoc.CreateNode(XmlNodeType.Element, "DEVICE_ID", "");
                node1.AppendChild(node2);
                node2 = xDoc.CreateNode(XmlNodeType.Element, "DEVICE_TIMESTAMP", "");
                node2.InnerText = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                node1.AppendChild(node2);
                node2 = xDoc.CreateNode(XmlNodeType.Element, "NAME", "");
                node1.AppendChild(node2);
                node2 = xDoc.CreateNode(XmlNodeType.Element, "User", "");
                node2.InnerText = Environment.UserName;
                node1.AppendChild(node2);
                node2 = xDoc.CreateNode(XmlNodeType.Element, "PC_Name", "");
                node2.InnerText = Environment.MachineName;
                node1.AppendChild(node2);
                node2 = xDoc.CreateNode(XmlNodeType.Element, "DU_Struktur", "");
                node2.InnerText = Globals.due_struktur;
                node1.AppendChild(node2);
                node2 = xDoc.CreateNode(XmlNodeType.Element, "Version", "");
                node2.InnerText = theApp.GetAssemblyVersion();
                node1.AppendChild(node2);

                // Three passes add one element per row: "Liste" for dsKopfdaten, "Los" for
                // dsLosdaten and "Polter" for dsPolterdaten, each with a single UUID child.
                // Reset() without a filter means every row of each dataset is listed, not only the
                // rows sent in this call.
                for (int i = 0; i < 3; i++)
                {
                    Sense.ClassDbDataset ds = theApp.dsKopfdaten;
                    if (i == 1) ds = theApp.dsLosdaten;
                    else if (i == 2) ds = theApp.dsPolterdaten;
                    ds.Reset();
                    while (!ds.Eof)
                    {
                        XmlNode node = xDoc.CreateNode(XmlNodeType.Element, "Liste", "");
                        if (i == 1) node = xDoc.CreateNode(XmlNodeType.Element, "Los", "");
                        else if (i == 2) node = xDoc.CreateNode(XmlNodeType.Element, "Polter", "");
                        root.AppendChild(node);
                        node2 = xDoc.CreateNode(XmlNodeType.Element, "UUID", "");
                        node2.InnerText = ds.Load("UUID").GetNoSpacesValue();
                        node.AppendChild(node2);
                        ds.MoveNext();
                    }
                }

                BasicHttpBinding myBinding = new BasicHttpBinding();
                EndpointAddress myEndPoint = new EndpointAddress(Globals.netlogistikServer);
                myBinding.MaxBufferPoolSize = Int32.MaxValue;
                myBinding.MaxBufferSize = Int32.MaxValue;
                myBinding.MaxReceivedMessageSize = Int32.MaxValue;
                myBinding.SendTimeout = new TimeSpan(0, 2, 0);
                if (Globals.netlogistikServer.ToLower().Contains("https://")) myBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                ServiceClient mrngProxy = new ServiceClient(myBinding, myEndPoint);
                mrngProxy.ClientCredentials.HttpDigest.AllowedImpersonationLevel = TokenImpersonationLevel.Identification;
                try
                {
                    string xml = xDoc.InnerXml;
                    // The reply is decoded by the same Base64-or-plain rule used for the earlier
                    // post.
                    string result = mrngProxy.getMRNGHabDel(Globals.netlogistikUsername, Globals.netlogistikPassword, xml);
                    mrngProxy.Close();
                    try
                    {
                        result = StringCompressor.UnzipString(System.Convert.FromBase64String(result));
                    }
                    catch (Exception e)
                    {
                        if (!(e is FormatException)) throw new Exception(e.Message);
                    }
                    XmlDocument logger = new XmlDocument();
                    // An empty reply means nothing is deleted and the call counts as successful.
                    if (result != "")
                    {
                        logger.LoadXml(result);
                        if (logger.GetElementsByTagName("LOG_SERVICE").Count > 0)
                        {
                            var exc = logger.SelectSingleNode("LOG_SERVICE").SelectSingleNode("ERROR").SelectSingleNode("TEXT");
                            string ex = exc.InnerText;
                            throw new Exception(ex);
                        }
                        // Each DEL entry under the MRNG root names a MODUL and a UUID. Entries are
                        // handled in order, and a MODUL other than LISTE, LOS or POLTER is
                        // ignored.
                        var mrng = logger.SelectSingleNode("MRNG");
                        if (mrng != null)
                        {
                            var nodes = mrng.SelectNodes("DEL");
                            if (nodes != null)
                            {
                                for (int i = 0; i < nodes.Count; i++)
                                {
                                    string modul = nodes[i].SelectSingleNode("MODUL").InnerText;
                                    string uuid = nodes[i].SelectSingleNode("UUID").InnerText;
                                    // For LISTE, id_File is set to -1 first, so that an unmatched
                                    // UUID leaves it at -1 and DeleteFileData is not called. A
                                    // match sets id_File to the row's identity before
                                    // DeleteFileData runs.
                                    if (modul == "LISTE")
                                    {
                                        theApp.id_File = -1;
                                        theApp.dsKopfdaten.Reset();
                                        while (!theApp.dsKopfdaten.Eof)
                                        {
                                            if (theApp.dsKopfdaten.Load("UUID").GetNoSpacesValue() == uuid)
                                            {
                                                theApp.id_File = theApp.dsKopfdaten.Identity;
                                                break;
                                            }
                                            theApp.dsKopfdaten.MoveNext();
                                        }
                                        if (theApp.id_File > -1) DeleteFileData();
                                    }
                                    if (modul == "LOS")
                                    {
                                        // -1 means not found. The search breaks on the match, so
                                        // the dsLosdaten cursor stays on the found row for the LOS
                                        // number and for DeleteDs below.
                                        long? id_los = -1;
                                        theApp.dsLosdaten.Reset();
                                        while (!theApp.dsLosdaten.Eof)
                                        {
                                            if (theApp.dsLosdaten.Load("UUID").GetNoSpacesValue() == uuid)
                                            {
                                                id_los = theApp.dsLosdaten.Identity;
                                                theApp.id_File = theApp.dsLosdaten.Load("ID_FILE").lVal;
                                                break;
                                            }
                                            theApp.dsLosdaten.MoveNext();
                                        }
                                        // Dependent rows are cleared by file and lot number before
                                        // the Los row itself is removed; for ID_FILE 7 and LOS 3
                                        // the filter is "ID_FILE = 7 AND LOS = 3". Hoehedaten is
                                        // cleared only when its table exists.
                                        if (id_los > -1)
                                        {
                                            theApp.dsHolzdaten.ClearTable("ID_FILE = " + theApp.id_File + " AND LOS = " + theApp.dsLosdaten.Load("LOS").lVal);
                                            theApp.dsManteldaten.ClearTable("ID_FILE = " + theApp.id_File + " AND LOS = " + theApp.dsLosdaten.Load("LOS").lVal);
                                            if (theApp.dsHoehedaten.TableExists()) theApp.dsHoehedaten.ClearTable("ID_FILE = " + theApp.id_File + " AND LOS = " + theApp.dsLosdaten.Load("LOS").lVal);
                                            theApp.dsSektionsdaten.ClearTable("ID_FILE = " + theApp.id_File + " AND LOS = " + theApp.dsLosdaten.Load("LOS").lVal);
                                            theApp.dsLosdaten.DeleteDs();
                                        }
                                    }
                                    if (modul == "POLTER")
                                    {
                                        // Same search as for Los. The found row's ID_FILE goes
                                        // into theApp.id_File, and the cursor stays on the Polter
                                        // row for the clears and the delete.
                                        long? id_polter = -1;
                                        theApp.dsPolterdaten.Reset();
                                        while (!theApp.dsPolterdaten.Eof)
                                        {
                                            if (theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() == uuid)
                                            {
                                                id_polter = theApp.dsPolterdaten.Identity;
                                                theApp.id_File = theApp.dsPolterdaten.Load("ID_FILE").lVal;
                                                break;
                                            }
                                            theApp.dsPolterdaten.MoveNext();
                                        }
                                        if (id_polter > -1)
                                        {
                                            theApp.dsHolzdaten.ClearTable("ID_FILE = " + theApp.id_File + " AND POLTER = " + theApp.dsPolterdaten.Load("POLTER").lVal);
                                            theApp.dsManteldaten.ClearTable("ID_FILE = " + theApp.id_File + " AND POLTER = " + theApp.dsPolterdaten.Load("POLTER").lVal);
                                            theApp.dsHoehedaten.ClearTable("ID_FILE = " + theApp.id_File + " AND POLTER = " + theApp.dsPolterdaten.Load("POLTER").lVal);
                                            theApp.dsSektionsdaten.ClearTable("ID_FILE = " + theApp.id_File + " AND POLTER = " + theApp.dsPolterdaten.Load("POLTER").lVal);
                                            // The dsKopfdaten cursor is moved to the row whose
                                            // identity equals the Polter's file id, so that its
                                            // LISTE value gives the photo folder name.
                                            theApp.dsKopfdaten.MoveFirst();
                                            while (!theApp.dsKopfdaten.Eof)
                                            {
                                                if (theApp.dsKopfdaten.Identity == theApp.id_File)
                                                {
                                                    break;
                                                }
                                                theApp.dsKopfdaten.MoveNext();
                                            }
                                            DirectoryInfo dirFoto = new DirectoryInfo(Globals.fotopath + Globals.strSlash + theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                                            if (dirFoto.Exists)
                                            {
                                                // Photos are matched with the same "#UUID#" pattern
                                                // used for export, and are deleted from disk before
                                                // the Polter row is removed.
                                                foreach (FileInfo fi in dirFoto.GetFiles("*#" + theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() + "#*.jpg"))
                                                {
                                                    fi.Delete();
                                                }
                                            }
                                            theApp.dsPolterdaten.DeleteDs();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the second request returns false. The rows sent in the loop
                    // keep their cleared marks and updated counters, since these were already
                    // saved.
                    theApp.ShowWaitCursor((Boolean)false);
                    theApp.ShowMessageOk(ex.Message);
                    theApp.dsKopfdaten.Reset();
                    InitDialog();
                    return false;
                }
            }

            // The closing message is chosen from anz and the mode flags. When the service flag is
            // set it takes precedence over FTP; with neither flag set, the plain success text is
            // shown.
            theApp.ShowWaitCursor((Boolean)false);

            if (bEmail)
            {
            }
            else
            {
                if (!silent)
                {
                    if (anz == 0) theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "Bitte zuerst Liste zur DÜ markieren!"));
                    else
                    {
                        if (Globals.bNetlogistikDue) theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "Netlogistik-Upload erfolgreich abgeschlossen!"));
                        else if (Globals.bFtpDue) theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "FTP-Upload erfolgreich abgeschlossen!"));
                        else theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "DÜ erfolgreich abgeschlossen!"));
                    }
                }
            }
            // The dialog is reinitialised on success as well, so lists show their cleared marks
            // and any rows removed by the delete reply.
            InitDialog();
            return true;
        }


    }
}
