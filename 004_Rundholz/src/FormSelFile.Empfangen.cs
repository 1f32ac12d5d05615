/*
 * Packs field photos into upload files and sends them to a web service, receives lists from the
 * service or from an import folder, marks the selected list for transfer, and runs the form's
 * startup checks. CreateBilderTask writes one XML file per picture into Globals.fotopath, plus an
 * empty .due file. PostBilderTask later posts every XML file in that folder and deletes each one
 * only when its upload succeeds. btSenden_Click runs Due and then starts that upload on its own
 * thread. Empfangen and the folder import both pass each list's XML to ImportFile. The other
 * handlers work on gridFiles and the shared Globals.theApp datasets.
 */
namespace Rundholz
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    using TorveLin.Gps;

    using Resco.Controls.CommonControls;
    using Resco.Controls.OutlookControls;
    using Resco.Controls.SmartGrid;

    using Sense;

    #endregion

    public partial class FormSelFile : FormKeyb
    {

        /// <summary>
        /// The parameter is typed object so the method fits a thread-start delegate, and it is cast
        /// to List&lt;Globals.bilder&gt;. For each picture, when bNetlogistikDue is set, it saves
        /// foto_name + ".xml" in fotopath. That file holds an MRNG document with an APP header and
        /// a Polter entry carrying one base64 photo. An empty foto_name + ".due" file is created in
        /// every case, so a picture named "abc" gives abc.xml and abc.due.
        /// </summary>
        public static void CreateBilderTask(object bilder)
        {
            foreach (Globals.bilder bild in (List<Globals.bilder>)bilder)
            {
                if (Globals.bNetlogistikDue)
                {
                    // A new document is built for every picture, so each picture ends up in its
                    // own upload file with its own header.
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    System.Xml.XmlElement root = doc.CreateElement("MRNG");
                    doc.AppendChild(root);
                    System.Xml.XmlNode node_app = doc.CreateNode(System.Xml.XmlNodeType.Element, "APP", "");
                    root.AppendChild(node_app);
                    // DEVICE_MANUFACTURER, DEVICE_NAME, DEVICE_MODEL, DEVICE_ID and NAME are
                    // appended without text. Only the timestamp, user, PC name, DU_Struktur and
                    // version receive values.
                    System.Xml.XmlNode node = doc.CreateNode(System.Xml.XmlNodeType.Element, "DEVICE_MANUFACTURER", "");
                    node_app.AppendChild(node);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "DEVICE_NAME", "");
                    node_app.AppendChild(node);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "DEVICE_MODEL", "");
                    node_app.AppendChild(node);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "DEVICE_ID", "");
                    node_app.AppendChild(node);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "DEVICE_TIMESTAMP", "");
                    // The format yields a fixed 15-character UTC stamp: a four-digit year, month
                    // and day, an underscore, then 24-hour hours, minutes and seconds.
                    node.InnerText = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                    node_app.AppendChild(node);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "NAME", "");
                    node_app.AppendChild(node);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "User", "");
                    node.InnerText = System.Environment.UserName;
                    node_app.AppendChild(node);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "PC_Name", "");
                    node.InnerText = System.Environment.MachineName;
                    node_app.AppendChild(node);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "DU_Struktur", "");
                    node.InnerText = Globals.due_struktur;
                    node_app.AppendChild(node);
                    //bei Rundholz_NetLogistik.Due müssen die Versionsnummern gleich sein, sonst kommt Exception: Versionsnummern verschieden (Server vs. App)
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "Version", "");
                    node.InnerText = Globals.theApp.GetAssemblyVersion();
                    node_app.AppendChild(node);
                    // The Polter element links the photo to bild.guid through UUID and nests the
                    // photo list under Polter-Fotos.
                    System.Xml.XmlNode node_anyAnAnyXmlNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "Polter", "");
                    root.AppendChild(node_anyAnAnyXmlNode);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "UUID", "");
                    node.InnerText = bild.guid;
                    node_anyAnAnyXmlNode.AppendChild(node);
                    System.Xml.XmlNode node_pic = doc.CreateNode(System.Xml.XmlNodeType.Element, "Polter-Fotos", "");
                    node_anyAnAnyXmlNode.AppendChild(node_pic);
                    System.Xml.XmlNode node_foto = doc.CreateNode(System.Xml.XmlNodeType.Element, "Foto", "");  //muss Singular sein
                    node_pic.AppendChild(node_foto);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "Dateiname", "");
                    node.InnerText = bild.foto_name;
                    node_foto.AppendChild(node);
                    node = doc.CreateNode(System.Xml.XmlNodeType.Element, "FotoString", "");
                    // The image is loaded from foto_fullname and encoded again as JPEG in memory,
                    // so JPEG bytes are sent whatever the source format. There is no try here, so
                    // a missing or unreadable file throws out of the method and the remaining
                    // pictures in the list are not processed.
                    Bitmap btmp = new Bitmap(bild.foto_fullname);
                    MemoryStream ms = new MemoryStream();
                    btmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    btmp.Dispose();
                    byte[] byte_ms = ms.ToArray();
                    ms.Close();
                    ms.Dispose();
                    // Base64 grows the data by a third, so a 300,000-byte JPEG becomes 400,000
                    // characters of element text.
                    string theText = System.Convert.ToBase64String(byte_ms);
                    node.InnerText = theText;
                    node_foto.AppendChild(node);

                    // The file lands in the same folder that PostBilderTask scans for *.xml.
                    doc.Save(System.IO.Path.Combine(Globals.fotopath, bild.foto_name + ".xml"));
                }
                //Datei erstellen
                string strFullName = System.IO.Path.Combine(Globals.fotopath, bild.foto_name + ".due");
                // File.Create makes or truncates a zero-length file. Close and the using block
                // only release the handle, so the file's existence is its whole content.
                FileStream fStream = null;
                using (fStream = File.Create(strFullName))
                {
                    fStream.Close();
                    fStream = null;
                }

            }
        }

        /// <summary>
        /// The method contains no await, so it runs synchronously on the thread that calls it.
        /// btSenden_Click starts it on a new Thread.
        /// </summary>
        public static async void PostBilderTask()
        {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(Globals.fotopath);
            // If the folder is missing or holds no XML files, no service client is created and
            // nothing is sent.
            if (dirInfo.Exists)
            {
                System.IO.FileInfo[] fileInfo = dirInfo.GetFiles("*.xml");
                if (fileInfo.Length > 0)
                {
                    BasicHttpBinding binding1 = new BasicHttpBinding();
                    EndpointAddress remoteAddress1 = new EndpointAddress(Globals.netlogistikServer);

                    // 2147483647 is int.MaxValue. It lifts WCF's 65,536-byte default limits so
                    // large base64 replies are not rejected.
                    binding1.MaxBufferPoolSize = 2147483647;
                    binding1.MaxBufferSize = 2147483647;
                    binding1.MaxReceivedMessageSize = 2147483647;
                    // Uploads get 120 seconds per call, twice the 60 seconds that Empfangen
                    // allows.
                    binding1.SendTimeout = TimeSpan.FromSeconds(120);
                    if (Globals.netlogistikServer.ToLower().Contains("https://"))
                        binding1.Security.Mode = BasicHttpSecurityMode.Transport;

                    // One client is shared by every file in this run and closed after the loop.
                    ServiceClient client = new ServiceClient(binding1, remoteAddress1);

                    // The client may only identify the user, not impersonate them, when digest
                    // credentials are used.
                    client.ClientCredentials.HttpDigest.AllowedImpersonationLevel = TokenImpersonationLevel.Identification;

                    // Each file has its own try. A failure is logged and leaves the file in place
                    // for a later run, and the loop continues with the next file.
                    foreach (System.IO.FileInfo file in fileInfo)
                    {
                        try
                        {
                            //API: postMRNGPolterPicture

                            string content = File.ReadAllText(file.FullName);


                            //Servicemethode aufrufen
                            string ret = client.postMRNGPolterPicture(Globals.netlogistikUsername, Globals.netlogistikPassword, content);

                            // The service may answer either base64 of a compressed string or plain
                            // text. Plain text makes FromBase64String throw, and that case is
                            // recognised by its FormatException, so the raw answer is kept.
                            // Any other failure is thrown again and ends up in the outer catch.
                            try
                            {
                                ret = StringCompressor.UnzipString(System.Convert.FromBase64String(ret));
                            }
                            catch (Exception exp)
                            {
                                // A plain reply shows up as a FormatException from FromBase64String.
                                if (!(exp is FormatException))
                                {
                                    throw new Exception(exp.Message);
                                }
                            }

                            //Ergebnis analysieren und anzeigen
                            if (ret != "")
                            {
                                // A non-empty reply must be well-formed XML. Otherwise LoadXml
                                // throws, the error is logged, and the file is kept.
                                XmlDocument doc = new XmlDocument();
                                doc.LoadXml(ret);
                                //Ergebnis analysieren
                                if (doc.GetElementsByTagName("LOG_SERVICE").Count > 0)
                                {
                                    // A LOG_SERVICE element anywhere counts as an error, but the
                                    // text is read from a root-level LOG_SERVICE/ERROR/TEXT path.
                                    // If that path is missing, SelectSingleNode yields null and
                                    // the dereference throws. Either way the outer catch logs it
                                    // and the file stays.
                                    string error = doc.SelectSingleNode("LOG_SERVICE").SelectSingleNode("ERROR").SelectSingleNode("TEXT").InnerText;
                                    throw new Exception(error);
                                }
                            }

                            //Lokale Datei löschen
                            System.IO.File.Delete(file.FullName);
                        }
                        catch (Exception exp)
                        {
                            // A log entry reads like "postMRNGPolterPicture abc.xml " followed by
                            // the message. It is the only trace of a failed upload, since no
                            // dialog is shown.
                            Globals.WriteLog("postMRNGPolterPicture " + file.Name + " " + exp.Message);
                        }
                    }
                    // Every per-file error is caught inside the loop, so this line is reached once
                    // the folder scan has finished.
                    client.Close();
                }
            }
        }

        /// <summary>
        /// Due runs first, synchronously on the UI thread. PostBilderTask then runs on a new
        /// thread, which is a foreground thread by default, so the click returns while uploads
        /// continue.
        /// </summary>
        public void btSenden_Click(object sender, EventArgs e)
        {
            Due(false, false, false);
            Thread t = new Thread(PostBilderTask);
            t.Start();
        }

        /// <summary>
        /// Sends the UUID and GEAENDERT_AM of every local list header to getMRNGHab, decodes the
        /// reply and passes each returned Liste to ImportFile. It returns true after a full import
        /// or an empty reply. It returns false on any exception or on the first import that fails.
        /// When silent is set, no message box is shown. InitDialog runs on every return path.
        /// </summary>
        public bool Empfangen(bool silent)
        {
            Globals.theApp.ShowWaitCursor(true, Globals.theApp.GetKonfigString("Listenauswahl", "Listen werden empfangen. Bitte warten..."));

            // The binding settings are the same as in PostBilderTask, except for the 60-second
            // send timeout.
            BasicHttpBinding binding2 = new BasicHttpBinding();
            EndpointAddress remoteAddress2 = new EndpointAddress(Globals.netlogistikServer);

            binding2.MaxBufferPoolSize = 2147483647;
            binding2.MaxBufferSize = 2147483647;
            binding2.MaxReceivedMessageSize = 2147483647;
            binding2.SendTimeout = TimeSpan.FromSeconds(60);
            if (Globals.netlogistikServer.ToLower().Contains("https://"))
                binding2.Security.Mode = BasicHttpSecurityMode.Transport;

            ServiceClient client2 = new ServiceClient(binding2, remoteAddress2);

            try
            {
                //API: getMRNGHab
                System.Xml.XmlDocument doc2 = new System.Xml.XmlDocument();
                // The header element names here are upper case (USER, PC_NAME, DU_STRUKTUR,
                // VERSION), while the picture upload uses User, PC_Name, DU_Struktur and Version.
                // The two headers therefore cannot come from one shared builder without changing
                // one of the messages.
                System.Xml.XmlNode node_root = doc2.CreateNode(System.Xml.XmlNodeType.Element, "MRNG", "");
                doc2.AppendChild(node_root);
                System.Xml.XmlNode node_app = doc2.CreateNode(System.Xml.XmlNodeType.Element, "APP", "");
                node_root.AppendChild(node_app);
                System.Xml.XmlNode node__app = doc2.CreateNode(System.Xml.XmlNodeType.Element, "USER", "");
                node__app.InnerText = System.Environment.UserName;
                node_app.AppendChild(node__app);
                node__app = doc2.CreateNode(System.Xml.XmlNodeType.Element, "PC_NAME", "");
                node__app.InnerText = System.Environment.MachineName;
                node_app.AppendChild(node__app);
                node__app = doc2.CreateNode(System.Xml.XmlNodeType.Element, "DU_STRUKTUR", "");
                node__app.InnerText = Globals.due_struktur;
                node_app.AppendChild(node__app);
                //bei Rundholz_NetLogistik.Due müssen die Versionsnummern gleich sein, sonst kommt Exception: Versionsnummern verschieden (Server vs. App)
                node__app = doc2.CreateNode(System.Xml.XmlNodeType.Element, "VERSION", "");
                node__app.InnerText = Globals.theApp.GetAssemblyVersion();
                node_app.AppendChild(node__app);
                node__app = doc2.CreateNode(System.Xml.XmlNodeType.Element, "DEVICE_TIMESTAMP", "");
                node__app.InnerText = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                node_app.AppendChild(node__app);

                System.Xml.XmlNode node_listen = doc2.CreateNode(System.Xml.XmlNodeType.Element, "Listen", "");
                node_root.AppendChild(node_listen);
                // Reset with no filter walks every header record until Eof. With no records,
                // Listen is sent empty.
                Globals.theApp.dsKopfdaten.Reset();
                while (!Globals.theApp.dsKopfdaten.Eof)
                {
                    System.Xml.XmlNode node_liste = doc2.CreateNode(System.Xml.XmlNodeType.Element, "Liste", "");
                    node_listen.AppendChild(node_liste);
                    System.Xml.XmlNode node_liste_uuid = doc2.CreateNode(System.Xml.XmlNodeType.Element, "UUID", "");
                    node_liste_uuid.InnerText = Globals.theApp.dsKopfdaten.Load("UUID").GetNoSpacesValue();
                    node_liste.AppendChild(node_liste_uuid);
                    System.Xml.XmlNode node_listeBest = doc2.CreateNode(System.Xml.XmlNodeType.Element, "GEAENDERT_AM", "");
                    node_listeBest.InnerText = Globals.theApp.dsKopfdaten.Load("GEAENDERT_AM").GetNoSpacesValue();
                    node_liste.AppendChild(node_listeBest);
                    Globals.theApp.dsKopfdaten.MoveNext();
                }               

                // InnerXml serialises the whole request document into the single string parameter.
                string retHab = client2.getMRNGHab(Globals.netlogistikUsername, Globals.netlogistikPassword, doc2.InnerXml);
                // This is the same base64/compressed-or-plain handling as in PostBilderTask.
                try
                {
                    retHab = StringCompressor.UnzipString(System.Convert.FromBase64String(retHab));
                }
                catch (Exception exp)
                {
                    if (!(exp is FormatException))
                    {
                        throw new Exception(exp.Message);
                    }
                }
                // The client is closed before the reply is parsed, so the connection is released
                // before a possibly long import.
                client2.Close();

                //Ergebnis analysieren und anzeigen
                XmlDocument docRetHab = new XmlDocument();
                // An empty reply only clears the wait cursor. The method then returns true without
                // importing anything or showing a message.
                if (retHab != "")
                {
                    docRetHab.LoadXml(retHab);
                    // The same LOG_SERVICE check as in the upload applies. The thrown error
                    // reaches the catch below, which shows it unless silent is set and returns
                    // false.
                    if (docRetHab.GetElementsByTagName("LOG_SERVICE").Count > 0)
                    {
                        string error = docRetHab.SelectSingleNode("LOG_SERVICE").SelectSingleNode("ERROR").SelectSingleNode("TEXT").InnerText;
                        throw new Exception(error);
                    }
                    else
                    {
                        Globals.theApp.ShowWaitCursor(false);
                        // In CALLANIX mode, dsVorbeldaten is reset with ID_FILE = -1 before the
                        // import, which selects no existing file's records.
                        if (Globals.theApp.CALLANIX)
                            Globals.theApp.dsVorbeldaten.Reset("ID_FILE = -1");
                        // The node path is evaluated again on each pass, and each Liste's OuterXml
                        // is imported in document order. The first false from ImportFile ends the
                        // loop, so lists already imported stay and later ones are skipped. If MRNG
                        // or Listen is missing, the null dereference lands in the catch below.
                        for (int i = 0; i < docRetHab.SelectSingleNode("MRNG").SelectSingleNode("Listen").SelectNodes("Liste").Count; i++)
                        {
                            if (!ImportFile(docRetHab.SelectSingleNode("MRNG").SelectSingleNode("Listen").SelectNodes("Liste")[i].OuterXml))
                            {
                                InitDialog();
                                return false;
                            }
                        }
                        // The completion message appears only when every list was imported and the
                        // call is not silent.
                        if (!silent)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Import abgeschlossen!"));
                        }
                    }
                }
                else
                {
                    Globals.theApp.ShowWaitCursor(false);
                }
            }
            catch (Exception exp)
            {
                // This path turns off the cursor itself, because an exception can arrive before
                // either ShowWaitCursor(false) call above.
                Globals.theApp.ShowWaitCursor(false);
                if (!silent)
                {
                    Globals.theApp.ShowMessageOk(exp.Message);
                }
                InitDialog();
                return false;
            }
            InitDialog();
            return true;
        }

        /// <summary>
        /// Three modes apply. In web-service mode the work goes to Empfangen, which calls
        /// InitDialog itself. When neither the web service nor FTP is configured, XML files are
        /// read from importpath. In FTP mode this handler does nothing.
        /// </summary>
        private void btEmpfangen_Click(object sender, EventArgs e)
        {
            if (Globals.bNetlogistikDue)
            {
                Empfangen(false);
            }
            else if (!Globals.bNetlogistikDue && !Globals.bFtpDue)
            {
                if (System.IO.Directory.Exists(Globals.importpath))
                {
                    try
                    {
                        bool bimport = false;
                        System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(Globals.importpath);
                        // Each file that ImportFile accepts is deleted, and a rejected file stays
                        // for a later try. An exception, for example from malformed XML in
                        // doc.Load, stops the remaining files and shows the message.
                        foreach (System.IO.FileInfo file in dirInfo.GetFiles("*.xml"))
                        {
                            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                            doc.Load(file.FullName);
                            // The wait cursor is turned on per file. This method never turns it
                            // off; ImportFile does on each return.
                            Globals.theApp.ShowWaitCursor(true);

                            if (ImportFile(doc.InnerXml))
                            {
                                System.IO.File.Delete(file.FullName);
                                bimport = true;
                            }
                        }
                        // The completion message needs at least one imported file, so an empty
                        // folder produces no message.
                        if (bimport)
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Import abgeschlossen!"));
                    }
                    catch (Exception ex)
                    {
                        Globals.theApp.ShowMessageOk(ex.Message);
                    }
                }
                else
                {
                    // The configured text has its "xxx" placeholder replaced with the actual
                    // import path.
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.importpath));
                }

                InitDialog();
            }
        }

        /// <summary>
        /// Toggles the transfer mark of the list selected by SetFile. It refuses to mark when any
        /// Los of the file is already marked or was already sent on its own (DU_ANZAHL &gt; 0). An
        /// unmarked list gets "A" (all entries) or "N" (new entries) after checks, and a marked
        /// list is cleared.
        /// </summary>
        private void btDueMark_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                while (!Globals.theApp.dsLosdaten.Eof)
                {
                    if (Globals.theApp.dsLosdaten.Load("DU_MARK").GetNoSpacesValue() != "")
                    {
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Mindestens ein Los ist zur DÜ markiert! Das Markieren der Liste ist nicht möglich!"));
                        gridFiles.Focus();
                        return;
                    }
                    if (Globals.theApp.ConvertToInt(Globals.theApp.dsLosdaten.Load("DU_ANZAHL").lVal) > 0)
                    {
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "DÜ nicht möglich da bereits ein Los einzeln übertragen wurde!"));
                        gridFiles.Focus();
                        return;
                    }
                    Globals.theApp.dsLosdaten.MoveNext();
                }

                // id_sort codes: 0 clears the mark, 1 means all entries, 2 means new entries, 3
                // means cancel. The du codes map 1 to 2 and 2 to 1 further down.
                int du = 0, id_sort = 0;

                // Only an unmarked list goes through selection and checks. A marked one falls to
                // id_sort 0, which makes the button a toggle.
                if (Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue() == "")
                {
                    // iDueMark 3 asks the user. Yes (Alle) gives 1, No (Neue) gives 2 and Cancel
                    // gives 3. Any other configured value is used directly as id_sort.
                    if (Globals.theApp.iDueMark == 3)
                    {
                        DialogResult dr = Globals.theApp.ShowMessage3Buttons(Globals.theApp.GetKonfigString("Listenauswahl", "Bitte wählen Sie die Art der DÜ: ALLE Eingaben oder nur NEUE Eingaben übertragen?"), Globals.theApp.GetKonfigString("Listenauswahl", "Alle"), Globals.theApp.GetKonfigString("Listenauswahl", "Neue"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"), 0);
                        if (dr == DialogResult.Yes) id_sort = 1;
                        if (dr == DialogResult.No) id_sort = 2;
                        if (dr == DialogResult.Cancel) id_sort = 3;
                    }
                    else
                        id_sort = Globals.theApp.iDueMark;

                    if (id_sort == 1 || id_sort == 2)
                    {
                        string strSort = id_sort == 1 ? "A" : "N";

                        // The user is asked only when none of the three datasets has data for the
                        // chosen kind, A or N.
                        if (!ExportDataExists(Globals.theApp.dsHolzdaten, strSort, "") && !ExportDataExists(Globals.theApp.dsManteldaten, strSort, "") && !ExportDataExists(Globals.theApp.dsSektionsdaten, strSort, ""))
                        {
                            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Holzdaten vorhanden. Trotzdem zur DÜ markieren?")) == DialogResult.No)
                            {
                                gridFiles.Focus();
                                return;
                            }
                        }

                        // Both filters look for section records with ID_TYPE 2 and no FM value.
                        // For "N", only records with DU_STAT 0 or 2 count. Any match asks for
                        // confirmation.
                        if (strSort == "A")
                            Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + " AND ID_TYPE = 2 AND FM IS NULL");
                        else
                            Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + " AND ID_TYPE = 2 AND DU_STAT IN (0, 2) AND FM IS NULL");

                        if (Globals.theApp.dsSektionsdaten.RecordCount > 0)
                        {
                            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Listenauswahl", "Sektionsvermessung ohne Hochrechnung gefunden. Trotzdem zur DÜ markieren?")) == DialogResult.No)
                            {
                                gridFiles.Focus();
                                return;
                            }
                        }

                        // Header fields from the configuration whose Pruefung is "fix" or "frei"
                        // must be filled, except the one named Suche. The first empty field aborts
                        // with its UeberText in the message.
                        XmlNodeList xmlKSeiten = Globals.doc.DocumentElement.SelectNodes("./Oberflaeche/Kopfdaten/Liste/Kopf/Seite/Feld");

                        for (int x = 0; x < xmlKSeiten.Count; x++)
                        {
                            string strFeldname = xmlKSeiten[x].SelectSingleNode("Feldname").InnerText;
                            string strPruefung = xmlKSeiten[x].SelectSingleNode("Pruefung").InnerText;
                            string strUeBtext = xmlKSeiten[x].SelectSingleNode("UeberText").InnerText;

                            if (strFeldname != "Suche" && (strPruefung == "fix" || strPruefung == "frei"))
                            {
                                if (Globals.theApp.dsKopfdaten.Load(strFeldname).GetNoSpacesValue() == "")
                                {
                                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", strUeBtext));
                                    gridFiles.Focus();
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                    id_sort = 0;

                // Cancel returns before the grid or the record is touched.
                if (id_sort == 3)
                {
                    gridFiles.Focus();
                    return;
                }

                string strItem = "";
                // The index of the DU_MARK entry in node_auswahl_liste_felder is used directly as
                // the grid column, so that list must be in the same order as the grid's columns.
                for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
                {
                    if (node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "DU_MARK")
                    {
                        // Mapping: id_sort 1 gives du 2, stored as "A". id_sort 2 gives du 1,
                        // stored as "N". Both show "✓". id_sort 0 gives du 0, stored as an empty
                        // string.
                        switch (id_sort)
                        {
                            case 0:
                                du = 0;
                                strItem = "";
                                break;
                            case 1:
                                du = 2;
                                strItem = "✓";
                                break;
                            case 2:
                                du = 1;
                                strItem = "✓";
                                break;
                        }

                        // When the mark is cleared on a list that was already sent, the cell shows
                        // the count instead of a blank: DU_ANZAHL 3 displays "3".
                        if (du == 0 && Globals.theApp.dsKopfdaten.Load("DU_ANZAHL").lVal > 0)
                            strItem = Globals.theApp.dsKopfdaten.Load("DU_ANZAHL").GetNoSpacesValue();

                        gridFiles.Cells[gridFiles.ActiveRowIndex, i].Data = strItem;
                    }
                }

                if (du == 2)
                    Globals.theApp.dsKopfdaten.Field("DU_MARK").strVal = "A";
                else if (du == 1)
                    Globals.theApp.dsKopfdaten.Field("DU_MARK").strVal = "N";
                else
                    Globals.theApp.dsKopfdaten.Field("DU_MARK").strVal = "";

                // Only the header field changes. The grid cell was updated above, so the cell and
                // the record agree once this save completes.
                Globals.theApp.dsKopfdaten.SaveDs();
                gridFiles.Focus();
            }
        }

        /// <summary>
        /// The click is handled exactly like btEnter_Click, with the same sender and arguments.
        /// </summary>
        public void btListendaten_Click(object sender, EventArgs e)
        {
            btEnter_Click(sender,e);
            return;
        }

        /// <summary>
        /// Moves one page up, where a page is the number of whole rows that fit: a height of 300
        /// with a row height of 25 gives 12. From row 20 the move goes to row 8, and from row 5 it
        /// clamps to 0. Any exception, including DivideByZeroException when RowHeight is 0, is
        /// swallowed and the selection stays.
        /// </summary>
        private void btAnfang_Click(object sender, EventArgs e)
        {
            try
            {
                int router = gridFiles.Height / gridFiles.RowHeight;

                if (gridFiles.ActiveRowIndex - router >= 0)
                    gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex - router;
                else
                    gridFiles.ActiveRowIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves one page down, clamped to the last row. With 30 rows, a 12-row page and row 25
        /// active, the selection goes to row 29.
        /// </summary>
        private void btEnde_Click(object sender, EventArgs e)
        {
            try
            {
                int router = gridFiles.Height / gridFiles.RowHeight;

                if (gridFiles.ActiveRowIndex + router < gridFiles.Rows.Count)
                    gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex + router;
                else
                    gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
            }
            catch
            {
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so the body runs once each time the timer is
            // enabled.
            timer1.Enabled = false;

            Globals.theApp.CheckDatum(1);
            if (!Globals.bLocationSensor)
            {
                // bFirst makes the GPS start happen only on the first tick, and only when there is
                // no location sensor and iGPS is 1 or 2.
                if (bFirst)
                {
                    bFirst = false;
                    if (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2)
                    {
                        if (Globals.theApp.bGpsDetected)
                        {
                            // A running device is stopped and then started again. With iGPS 2 it
                            // is stopped right after a successful start, so only mode 1 leaves it
                            // running. A failed start shows the port message and sets
                            // bGpsPortNotSet.
                            if (Globals.theApp.GpsDevice.State == ExecutionState.Running) Globals.theApp.GpsDevice.Stop();
                            if (Globals.theApp.GpsDevice.State != ExecutionState.Running)
                            {
                                try
                                {
                                    Globals.theApp.GpsDevice.Start();
                                    if (Globals.theApp.iGPS == 2) Globals.theApp.GpsDevice.Stop();
                                }
                                catch (Exception)
                                {
                                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Fehler: kein GPS-Programm-Port im System konfiguriert!"));
                                    Globals.theApp.bGpsPortNotSet = true;
                                }
                            }
                        }
                    }
                }
            }

            Globals.theApp.CheckLicense();
            // ShowDemo result 2 switches to FormMain and 1 opens FormEinstellungen at 5. Any other
            // value continues with the GeoViewer and backup checks.
            int i = Globals.theApp.ShowDemo();
            if (i == 2)
            {
                Globals.theApp.SwitchToForm("FormMain");
            }
            else if (i == 1)
            {
                Globals.theApp.SwitchToForm("FormEinstellungen", 5);
            }
            else
            {
                if (Globals.theApp.bGeoViewer)
                    if (Globals.geoviewererror != null)
                        if (Globals.geoviewererror.Contains("Demoversion"))
                        {
                            // An error text of exactly "Demoversion (Demo-Zeitraum abgelaufen)"
                            // offers activation and otherwise turns bGeoViewer off. Exactly
                            // "Demoversion" shows nothing. Any other text containing "Demoversion"
                            // goes to the day-count prompt below.
                            if (Globals.geoviewererror == "Demoversion (Demo-Zeitraum abgelaufen)")
                            {
                                if (Globals.theApp.ShowMessageYesNo("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!"), Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                                {
                                    Globals.theApp.SwitchToForm("FormEinstellungen", 13);
                                    return;
                                }
                                else
                                    Globals.theApp.bGeoViewer = false;
                            }
                            else if (Globals.geoviewererror != "Demoversion")
                            {
                                // Unless the once-a-day flag is set, the prompt appears only with
                                // 2 or fewer days left. With "5" days and the flag cleared, the
                                // method returns here and also skips the backup check below.
                                if (!Globals.showdemoonceadaygeoviewer)
                                    if (Globals.theApp.ConvertToInt(Globals.geoviewerdays) > 2)
                                        return;

                                // The flag is cleared before the prompt, so it appears only once
                                // until the flag is set again.
                                Globals.showdemoonceadaygeoviewer = false;

                                if (Globals.theApp.ShowMessageYesNo("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Sie arbeiten mit einer Demoversion! Demo-Zeitraum: xxx Tag(e)").Replace("xxx", Globals.geoviewerdays), Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"), Globals.theApp.GetKonfigString("Einstellungen", "Fortsetzen")) == DialogResult.Yes)
                                {
                                    Globals.theApp.SwitchToForm("FormEinstellungen", 13);
                                    return;
                                }
                            }
                        }
                // The backup folder is checked only while showbackuponce is false. The flag is
                // then set, so the message appears at most once.
                if (!Globals.showbackuponce)
                    if (!System.IO.Directory.Exists(Globals.backuppath))
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.backuppath));

                Globals.showbackuponce = true;
            }
        }

        /// <summary>
        /// In selection mode the button selects or clears every row. If all rows are selected they
        /// are cleared, otherwise all are selected, so [true, false] becomes [true, true]. An empty
        /// array leaves bAll true and changes nothing. Outside selection mode it acts as the delete
        /// button.
        /// </summary>
        protected override void btDel_Click(object sender, EventArgs e)
        {
            if (bSelectionsmodus)
            {
                bool bAll = true;
                for (int i = 0; i < m_bArray.GetLength(0); i++)
                    if (!m_bArray[i])
                        bAll = false;

                for (int i = 0; i < m_bArray.GetLength(0); i++)
                    m_bArray[i] = !bAll;

                gridFiles.UpdateLayout();
            }
            else
                btLoeschen_Click(sender, e);
        }

        /// <summary>
        /// Maps a configured key to its button and returns null for unknown keys. The Polter and
        /// GIS keys also return null when their feature is off, because break leads to return null.
        /// </summary>
        private MyButton GetButton(string strTaste)
        {
            switch(strTaste)
            {
                case "Liste-Neu": return btNeu;
                case "Liste-Modell": return btModell;
                case "Liste-Löschen": return btLoeschen;
                case "Löschen-Filter": return btLoeschenFilter;
                case "Liste-Summe": return btSumme;
                case "Listenkopf1": return btListendaten;
                case "Listenkopf2": return btKopf2;
                case "Listenkopf3": return btKopf3;
                case "Listenkopf4": return btKopf4;
                case "Listenkopf5": return btKopf5;
                case "Listenkopf6": return btKopf6;
                case "Rundholz": return btHolzdaten;
                case "Schichtholz": return btSchichtholz;
                case "Mantel-Über": return btMantel;
                case "Sektions-Über": return btHoehen;
                case "SZE-Über": return btStammzahl;
                case "Los-Über": return btLose;
                case "Polter-Über": if (Globals.bPolterListe) return btPolter; break;
                case "WO-Übersicht": return btWaldorte;
                case "NF-Übersicht": return btNummernfolgen;
                case "Vorbeleg-Über": return btVorbel;
                case "Vorschau/Ausdruck": return btAusdruck;
                case "Ausdruck-Serie": return btAusdruckAuswahl;
                case "DÜ-Senden": return btSenden;
                case "DÜ-Empfangen": return btEmpfangen;
                case "DÜ-Markieren": return btDueMark;
                case "GIS-Einzel": if (Globals.theApp.bGeoViewer) return btGisEinzel; break;
                case "GIS-Alle": if (Globals.theApp.bGeoViewer) return btGisAlle; break;
                case "GIS-Abfuhrkarte": if (Globals.theApp.bGeoViewer) return btGisAbfuhrkarte; break;
                case "Datensicherung": return btBackup;
                case "Datenwiederherstellung": return btRestore;
                case "Konfiguration-Empfangen": return btKonfig;
                case "Kontakte-Empfangen": return btKontakte;
                case "Webservicesync": return btSync;
                default:
                    // Padding with seven spaces keeps Substring(0, 6) in range for short keys, and
                    // the "addon_" prefix is compared without regard to case. The lowercased key
                    // must be in list_addons, and list_buttons must hold the matching button at
                    // the same index.
                    if ((strTaste + "       ").Substring(0, 6).ToLower() == "addon_")
                    {
	                    return list_buttons[list_addons.IndexOf(strTaste.ToLower())];
                    }
                    break;
            }
            return null;
        }
    }
}
