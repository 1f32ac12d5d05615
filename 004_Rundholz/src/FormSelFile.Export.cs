/*
 * Exports the rows of one dataset for the current header record into a shared XmlDocument, then
 * changes their DU_STAT values, and also trims the import and export folders. ExportTable filters
 * the dataset by the header identity plus the los clause and writes it to a temporary file. It
 * then renames the row elements to a fixed name and deep-copies each row under a new element named
 * after the table, which is appended to xmldoc's root. For some datasets each row also gets nested
 * lists built from further queries on the same POLTER value, and Polter photos are queued in
 * Globals.due_bilder. ClearImport, ClearExport and ClearExport2 each delete at most one oldest XML
 * file per call once a folder holds more than 1000.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using SkiaSharp;

using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Sense;
using System.Xml.Linq;

namespace Rundholz
{
    public partial class FormSelFile : Sense.FormKeyb
    {
        /// <summary>
        /// A duemark of "A" selects all matching rows; any other value restricts the rows to
        /// DU_STAT 0 or 2. The los string is concatenated straight after the identity value, so it
        /// must be empty or a complete continuation of the filter that starts with a connective
        /// such as AND. xmldoc must already have a DocumentElement. The rows are written to
        /// temp.xml in Globals.temppath and reloaded several times, so each write must be read
        /// before the next one overwrites it.
        /// </summary>
        public void ExportTable(ClassDbDataset ds, ref XmlDocument xmldoc, string duemark, string los)
        {
            // Hoehe and Sektions datasets export only their ID_TYPE 2 rows at the top level. Their
            // ID_TYPE 1 and 3 rows are attached below each top-level row further down.
            if (ds == Globals.theApp.dsHoehedaten || ds == Globals.theApp.dsSektionsdaten)
            {
                if (duemark == "A")
                {
                    ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 2");
                }
                else
                {
                    ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 2 AND DU_STAT IN (0, 2)");
                }
            }
            else if (ds == Globals.theApp.dsManteldaten)
            {
                // Mantel exports its ID_TYPE 3 rows at the top level. The ID_TYPE 1 and 2 rows
                // with the same POLTER are nested under each of them later.
                if (duemark == "A")
                {
                    ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 3");
                }
                else
                {
                    ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 3 AND DU_STAT IN (0, 2)");
                }
            }
            else
            {
                // All other datasets take every row of the header, with no ID_TYPE filter.
                if (duemark == "A")
                {
                    ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los);
                }
                else
                {
                    ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND DU_STAT IN (0, 2)");
                }
            }


            // When no rows match, nothing is appended to xmldoc and no DU_STAT value is changed.
            if (ds.RecordCount == 0)
                return;

            // The filtered rows are serialised and then reloaded so they can be renamed and
            // imported node by node. The code below expects the root element of the written file
            // to be named Dataset.
            ds.WriteXml(Path.Combine(Globals.temppath, "temp.xml"));

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Globals.temppath, "temp.xml"));
            XmlNode node;

            // This container element is named after the table, and every exported row of this call
            // is appended to it.
            if (ds == Globals.theApp.dsGeoobjekte)
            { 
                node = xmldoc.CreateNode(XmlNodeType.Element, ds.TableName, "");
                xmldoc.DocumentElement.AppendChild(node);
            }
            else
            {
                node = xmldoc.CreateNode(XmlNodeType.Element, ds.TableName, "");
                xmldoc.DocumentElement.AppendChild(node);
            }

            // hilf maps the dataset to the element name its rows get in the export. ds must be one
            // of the datasets listed here; otherwise hilf stays empty, which is not a valid
            // element name for the rename below.
            string hilf = "";
            if (ds == Globals.theApp.dsLosdaten)
                hilf = "Los";

            if (ds == Globals.theApp.dsPolterdaten)
                hilf = "Polter";

            if (ds == Globals.theApp.dsWaldortdaten)
                hilf = "Waldort";

            if (ds == Globals.theApp.dsNFdaten)
                hilf = "Nummernfolge";

            if (ds == Globals.theApp.dsHolzdaten)
                hilf = "Holz";

            if (ds == Globals.theApp.dsManteldaten)
                hilf = "Mantelvermessung";

            if (ds == Globals.theApp.dsHoehedaten)
                hilf = "Hoehenvermessung";

            if (ds == Globals.theApp.dsSektionsdaten)
                hilf = "Sektionsvermessung";

            if (ds == Globals.theApp.dsVorbeldaten)
                hilf = "Vorbelegung";

            if (ds == Globals.theApp.dsPreisdaten)
                hilf = "Preise";

            if (ds == Globals.theApp.dsGeoobjekte)
                hilf = "GEO_INFO";

            XDocument XMLDoc;
            // The rename goes through an XDocument copy because an XmlNode's name cannot be
            // changed in place. Every element whose local name equals the table name, at any
            // depth, is renamed to hilf, and doc is then reloaded from the result.
            XMLDoc = XDocument.Load(new XmlNodeReader(doc));
            foreach (XElement values in XMLDoc.Descendants())
            {
                if (values.Name.LocalName == ds.TableName)
                    values.Name = hilf;
            }

            doc.Load(XMLDoc.CreateReader());
            XMLDoc = null;
            // Each row element under Dataset is deep-imported into xmldoc so that it can be
            // appended there. The selection is evaluated again on every pass.
            for (int i = 0; i < doc.SelectSingleNode("Dataset").SelectNodes(hilf).Count; i++)
            {
                XmlNode node2 = xmldoc.ImportNode(doc.SelectSingleNode("Dataset").SelectNodes(hilf)[i], true);

                if (ds == Globals.theApp.dsPolterdaten)
                {
                    // Photos are searched only when bNetlogistikDue is set. The search looks in
                    // the subfolder of fotopath named after the header's LISTE value with its
                    // spaces removed. A photo belongs to this Polter row when its file name
                    // contains #UUID#; for example, abc#1234#x.jpg matches UUID 1234.
                    if (Globals.bNetlogistikDue)
                    {
                        DirectoryInfo fotopath = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());

                        if (fotopath.Exists)
                        {
                            FileInfo[] dateien = fotopath.GetFiles("*#" + node2.SelectSingleNode("UUID").InnerText + "#*.jpg");

                            if (dateien.Length > 0)
                            {
                                XmlNode pdaten = xmldoc.CreateNode(XmlNodeType.Element, "Polter-Fotos", "");
                                if (!Globals.bNetlogistikDue)
                                    node2.AppendChild(pdaten);
                                foreach (FileInfo f in fotopath.GetFiles("*#" + node2.SelectSingleNode("UUID").InnerText + "#*.jpg"))
                                {
                                    // A file named after the photo plus .due marks the photo as
                                    // already handled. It is looked up in fotopath itself, not in
                                    // the LISTE subfolder, and only photos without such a marker
                                    // are queued.
                                    string stry = Path.Combine(Globals.fotopath, f.Name + ".due");

                                    if (!File.Exists(stry))
                                    {
                                        if (!Globals.bNetlogistikDue)
                                        {
                                            XmlNode foto = xmldoc.CreateNode(XmlNodeType.Element, "Foto", "");

                                            XmlNode dateiname = xmldoc.CreateNode(XmlNodeType.Element, "Dateiname", "");
                                            dateiname.InnerText = f.Name; // Save back without .due

                                            XmlNode dateidata = xmldoc.CreateNode(XmlNodeType.Element, "FotoString", "");
                                            Bitmap foto_bitmap = new Bitmap(f.FullName);
                                            MemoryStream memorystream = new MemoryStream();
                                            foto_bitmap.Save(memorystream, System.Drawing.Imaging.ImageFormat.Jpeg);
                                            Byte[] imagebytes = memorystream.ToArray();
                                            memorystream.Close();
                                            memorystream.Dispose();
                                            string base64 = System.Convert.ToBase64String(imagebytes);
                                            dateidata.InnerText = base64;

                                            foto.AppendChild(dateidata);
                                            foto.AppendChild(dateiname);

                                            pdaten.AppendChild(foto);
                                        }

                                        // Each queued photo carries the row's UUID, the file name
                                        // and the full path in the global due_bilder list, for
                                        // handling outside this method.
                                        Globals.due_bilder.Add(new Globals.bilder { guid = node2.SelectSingleNode("UUID").InnerText, foto_name = f.Name, foto_fullname = f.FullName });
                                    }
                                }
                            }
                        }
                    }
                }

                // For a Mantel row, the ID_TYPE 1 rows with the same POLTER become Probe elements
                // under Probestaemme, and the ID_TYPE 2 rows become Summe elements under
                // Summensaetze. The POLTER text is inserted into the filter without quotes.
                if (ds == Globals.theApp.dsManteldaten)
                {
                    ManteldatenDataset probedaten = new ManteldatenDataset();
                    if (duemark == "A")
                    {
                        probedaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 1 AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    else
                    {
                        probedaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 1 AND DU_STAT IN (0, 2) AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    probedaten.WriteXml(Path.Combine(Globals.temppath, "temp.xml"));

                    XmlDocument doc2 = new XmlDocument();
                    doc2.Load(Path.Combine(Globals.temppath, "temp.xml"));
                    // Replacing TableName plus ">" rewrites both the opening and the closing tag.
                    // With a table name T, the tag T becomes Probe and the closing tag /T becomes
                    // /Probe.
                    doc2.InnerXml = doc2.InnerXml.Replace(probedaten.TableName + ">", "Probe>");

                    XmlNode probenode = xmldoc.CreateNode(XmlNodeType.Element, "Probestaemme", "");
                    node2.AppendChild(probenode);

                    for (int x = 0; x < doc2.SelectSingleNode("Dataset").SelectNodes("Probe").Count; x++)
                    {
                        XmlNode node3 = xmldoc.ImportNode(doc2.SelectSingleNode("Dataset").SelectNodes("Probe")[x], true);
                        // Each nested row goes through the same field conversion and tag removal
                        // as a top-level row, using the dataset that produced it.
                        ConvertXmlFields(ref node3, probedaten);

                        Globals.theApp.RemoveXmlTags(ref node3);
                        probenode.AppendChild(node3);
                    }

                    // probedaten is reused with a new filter. Its result is written over the same
                    // temp.xml, which is read again straight after.
                    if (duemark == "A")
                    {
                        probedaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 2 AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    else
                    {
                        probedaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 2 AND DU_STAT IN (0, 2) AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    probedaten.WriteXml(Path.Combine(Globals.temppath, "temp.xml"));

                    doc2 = new XmlDocument();
                    doc2.Load(Path.Combine(Globals.temppath, "temp.xml"));
                    doc2.InnerXml = doc2.InnerXml.Replace(probedaten.TableName + ">", "Summe>");

                    XmlNode sumnode = xmldoc.CreateNode(XmlNodeType.Element, "Summensaetze", "");
                    node2.AppendChild(sumnode);

                    for (int x = 0; x < doc2.SelectSingleNode("Dataset").SelectNodes("Summe").Count; x++)
                    {
                        XmlNode node3 = xmldoc.ImportNode(doc2.SelectSingleNode("Dataset").SelectNodes("Summe")[x], true);
                        ConvertXmlFields(ref node3, probedaten);

                        Globals.theApp.RemoveXmlTags(ref node3);
                        sumnode.AppendChild(node3);
                    }
                }

                // A Hoehe row gets its ID_TYPE 1 rows with the same POLTER as Hoehe elements under
                // Sektionen.
                if (ds == Globals.theApp.dsHoehedaten)
                {
                    HoehedatenDataset hoehedaten = new HoehedatenDataset();
                    if (duemark == "A")
                    {
                        hoehedaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 1 AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    else
                    {
                        hoehedaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 1 AND DU_STAT IN (0, 2) AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    hoehedaten.WriteXml(Path.Combine(Globals.temppath, "temp.xml"));

                    XmlDocument doc2 = new XmlDocument();
                    doc2.Load(Path.Combine(Globals.temppath, "temp.xml"));
                    doc2.InnerXml = doc2.InnerXml.Replace(hoehedaten.TableName + ">", "Hoehe>");

                    XmlNode sektionennode = xmldoc.CreateNode(XmlNodeType.Element, "Sektionen", "");
                    node2.AppendChild(sektionennode);

                    for (int x = 0; x < doc2.SelectSingleNode("Dataset").SelectNodes("Hoehe").Count; x++)
                    {
                        XmlNode node3 = xmldoc.ImportNode(doc2.SelectSingleNode("Dataset").SelectNodes("Hoehe")[x], true);
                        ConvertXmlFields(ref node3, hoehedaten);

                        Globals.theApp.RemoveXmlTags(ref node3);
                        sektionennode.AppendChild(node3);
                    }
                }

                if (ds == Globals.theApp.dsSektionsdaten)
                {
                    // A Sektions row first gets its ID_TYPE 1 rows under Sektionen, using the same
                    // Hoehe element name as Hoehe rows.
                    SektionsdatenDataset sektionsdaten = new SektionsdatenDataset();
                    if (duemark == "A")
                    {
                        sektionsdaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 1 AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    else
                    {
                        sektionsdaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 1 AND DU_STAT IN (0, 2) AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    sektionsdaten.WriteXml(Path.Combine(Globals.temppath, "temp.xml"));

                    XmlDocument doc2 = new XmlDocument();
                    doc2.Load(Path.Combine(Globals.temppath, "temp.xml"));
                    doc2.InnerXml = doc2.InnerXml.Replace(sektionsdaten.TableName + ">", "Hoehe>");

                    XmlNode sektionennode = xmldoc.CreateNode(XmlNodeType.Element, "Sektionen", "");
                    node2.AppendChild(sektionennode);

                    for (int x = 0; x < doc2.SelectSingleNode("Dataset").SelectNodes("Hoehe").Count; x++)
                    {
                        XmlNode node3 = xmldoc.ImportNode(doc2.SelectSingleNode("Dataset").SelectNodes("Hoehe")[x], true);
                        ConvertXmlFields(ref node3, sektionsdaten);

                        Globals.theApp.RemoveXmlTags(ref node3);
                        sektionennode.AppendChild(node3);
                    }

                    // The ID_TYPE 3 rows are added as Stkl elements under Stkl_Verteilung only
                    // when the query returns any. Probestaemme, Summensaetze and Sektionen, by
                    // contrast, are appended even when they stay empty.
                    if (duemark == "A")
                    {
                        sektionsdaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 3 AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    else
                    {
                        sektionsdaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 3 AND DU_STAT IN (0, 2) AND POLTER = " + node2.SelectSingleNode("POLTER").InnerText);
                    }
                    
                    if (!sektionsdaten.Eof)
		            {
		                sektionsdaten.WriteXml(Path.Combine(Globals.temppath, "temp.xml"));

                        doc2 = new XmlDocument();
                        doc2.Load(Path.Combine(Globals.temppath, "temp.xml"));
                        doc2.InnerXml = doc2.InnerXml.Replace(sektionsdaten.TableName + ">", "Stkl>");

                        XmlNode stklnode = xmldoc.CreateNode(XmlNodeType.Element, "Stkl_Verteilung", "");
                        node2.AppendChild(stklnode);

                        for (int x = 0; x < doc2.SelectSingleNode("Dataset").SelectNodes("Stkl").Count; x++)
                        {
                            XmlNode node3 = xmldoc.ImportNode(doc2.SelectSingleNode("Dataset").SelectNodes("Stkl")[x], true);
                            ConvertXmlFields(ref node3, sektionsdaten);

                            Globals.theApp.RemoveXmlTags(ref node3);
                            stklnode.AppendChild(node3);
                        }
		            }
                }

                // The top-level row is converted and stripped after its nested lists are attached,
                // and is then appended to the table element.
                ConvertXmlFields(ref node2, ds);

                Globals.theApp.RemoveXmlTags(ref node2);
                node.AppendChild(node2);

                // Only the temporary source element is emptied. The deep copy already appended to
                // xmldoc keeps its content.
                doc.SelectSingleNode("Dataset").SelectNodes(hilf)[i].InnerText = "";
            }

            // The filter is rebuilt without ID_TYPE. The status update below therefore covers
            // every row matching the header, los and duemark selection, including the rows
            // exported as nested children of other rows.
            if (duemark == "A")
            {
                ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los);
            }
            else
            {
                ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND DU_STAT IN (0, 2)");
            }

            // DU_STAT moves from 0 to 1 and from 2 to 3; any other value is left as it is. Each
            // row is stored with SaveDsNoUpdate, and Update is called once after the loop.
            while (!ds.Eof)
            {
                ds.Read();
                if (Globals.theApp.ConvertToInt(ds.Field("DU_STAT").lVal) == 0)
                    ds.Field("DU_STAT").lVal = 1;
                else
                {
                    if (Globals.theApp.ConvertToInt(ds.Field("DU_STAT").lVal) == 2)
                        ds.Field("DU_STAT").lVal = 3;
                }

                ds.SaveDsNoUpdate();
                ds.MoveNext();
            }
            ds.Update();
        }

        /// <summary>
        /// Once the import folder holds more than 1000 XML files, the file with the earliest
        /// creation time is deleted. Only one file goes per call, so a folder far over the limit
        /// shrinks by one each time. Because dtmin starts at the current time, files created at or
        /// after that moment are never chosen, and if no file qualifies nothing is deleted.
        /// </summary>
        public void ClearImport()
        {
            DirectoryInfo newpath1 = new DirectoryInfo(Globals.importpath);
            if (newpath1.GetFiles("*.xml").Length > 1000)
            {
                DateTime dtmin = DateTime.Now;
                string str = "";
                foreach (FileInfo f in newpath1.GetFiles("*.xml"))
                {
                    if (f.CreationTime < dtmin)
                    {
                        dtmin = f.CreationTime;
                        str = f.FullName;
                    }
                }

                if (str != "")
                    File.Delete(str);
            }
        }

        /// <summary>
        /// Applies the same rule as ClearImport to Globals.exportpath: above 1000 XML files, the
        /// oldest one by creation time is deleted.
        /// </summary>
        public void ClearExport()
        {
            DirectoryInfo newpath1 = new DirectoryInfo(Globals.exportpath);
            if (newpath1.GetFiles("*.xml").Length > 1000)
            {
                DateTime dtmin = DateTime.Now;
                string str = "";
                foreach (FileInfo f in newpath1.GetFiles("*.xml"))
                {
                    if (f.CreationTime < dtmin)
                    {
                        dtmin = f.CreationTime;
                        str = f.FullName;
                    }
                }

                if (str != "")
                    File.Delete(str);
            }
        }

        /// <summary>
        /// Applies the same single-deletion rule to Globals.exportpath2.
        /// </summary>
        public void ClearExport2()
        {
            DirectoryInfo newpath1 = new DirectoryInfo(Globals.exportpath2);
            if (newpath1.GetFiles("*.xml").Length > 1000)
            {
                DateTime dtmin = DateTime.Now;
                string str = "";
                foreach (FileInfo f in newpath1.GetFiles("*.xml"))
                {
                    if (f.CreationTime < dtmin)
                    {
                        dtmin = f.CreationTime;
                        str = f.FullName;
                    }
                }

                if (str != "")
                    File.Delete(str);
            }
        }
    } // end of class FormSelFile
} // end of namespace Rundholz
