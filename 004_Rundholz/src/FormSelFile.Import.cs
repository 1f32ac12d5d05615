/*
 * Builds the file-selection form's tab strip and add-on buttons from the configuration XML,
 * imports a list from an XML string into the app's datasets, draws the file grid's GPS header
 * image and selection styling, and moves files over SFTP, FTP or FTPS through WinSCP. ImportFile
 * first imports the header record and checks it for duplicates, then imports each child section
 * with the new header identity as ID_FILE, calling ImportTable once per record. ImportTable
 * recurses into nested measurement records and fills the shared wo_konv table while Waldort
 * records are saved, and later WO_ID fields are translated through that table. The three transfer
 * methods build the same session options from the protocol setting, and any other protocol value
 * leaves the session null so no transfer happens.
 */
using Resco.Controls.SmartGrid;
using Sense;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using Resco.Controls.CommonControls;
using System.Reflection.Emit;
using System.Drawing.Text;

namespace Rundholz
{
    public partial class FormSelFile : FormKeyb
    {
        /// <summary>
        /// Hides all nine tab buttons, then lays out one button per configured "Tab" entry, left to
        /// right. Each button's width is iDefaultWidth * Breite / 1000; with iDefaultWidth 480 and
        /// Breite 250 a tab is 120 px wide. When a tab would overflow the row, a new row starts
        /// above the previous one and the grid shrinks by one button height. Buttons exist only for
        /// the first nine entries. Any key whose Funktion starts with "addon_" also gets a
        /// dynamically created add-on button.
        /// </summary>
        private void KonfigTabs()
        {
            // Oberfläche
            MyButton[] arBtTabs = { btTab1, btTab2, btTab3, btTab4, btTab5, btTab6, btTab7, btTab8, btTab9 };
            XmlNode node;
            XmlNode node2;
            int left = 0;
            int top = 0;

            // Tabs not named in the configuration must stay hidden, so all are hidden before the
            // loop shows the configured ones.
            for (int i = 0; i < arBtTabs.Length; i++) arBtTabs[i].Visible = false;

            node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Listen-Auswahl");
            node2 = node.SelectSingleNode("Menue");

            // The tab node list is kept in a field rather than a local, so the configured tabs
            // stay reachable after layout.
            node_kartenreiter_liste_tab = node2.SelectNodes("Tab");
            left = 0;
            // Rows grow upward from the first button's position, because a wrap subtracts the
            // button height from top.
            top = btTab1.Top;

            for (int i = 0; i < node_kartenreiter_liste_tab.Count; i++)
            {
                MyButton btTab = null;
                switch (i)
                {
                    case 0:
                        btTab = btTab1;
                        break;
                    case 1:
                        btTab = btTab2;
                        break;
                    case 2:
                        btTab = btTab3;
                        break;
                    case 3:
                        btTab = btTab4;
                        break;
                    case 4:
                        btTab = btTab5;
                        break;
                    case 5:
                        btTab = btTab6;
                        break;
                    case 6:
                        btTab = btTab7;
                        break;
                    case 7:
                        btTab = btTab8;
                        break;
                    case 8:
                        btTab = btTab9;
                        break;
                }
                // Wrap check: with iDefaultWidth 480, left 360 and Breite 300 the new tab needs
                // 144 px, and 504 > 480 starts a new row at left 0.
                if ((left + (int)((Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000)))
                    > Globals.theApp.iDefaultWidth)
                {
                    left = 0;
                    top -= btTab.Height;
                    gridFiles.Height -= btTab.Height;
                }
                // With a single configured tab no strip is shown: the button stays hidden and the
                // grid takes over its height.
                if (node_kartenreiter_liste_tab.Count == 1)
                {
                    gridFiles.Height += btTab.Height;
                }
                else btTab.Visible = true;
                btTab.Text = node_kartenreiter_liste_tab[i].SelectSingleNode("Text").InnerText;
                btTab.Bounds = new Rectangle(left, top, (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000), btTab.Height);
                // left advances by the same width used for Bounds, so the next tab starts exactly
                // where this one ends.
                left += (int)((Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000));
                XmlNodeList node_taste_liste_tab = node_kartenreiter_liste_tab[i].SelectNodes("Taste");
                for (int j = 0; j < node_taste_liste_tab.Count; j++)
                {
                    string sFunktion = node_taste_liste_tab[j].SelectSingleNode("Funktion").InnerText;
                    // Padding with spaces lets Substring(0, 6) run on names shorter than six
                    // characters; "Add" becomes "add   " and does not match. The comparison
                    // ignores case.
                    if ((sFunktion + "       ").Substring(0, 6).ToLower() == "addon_")
                    {
                        // list_addons stores the function name in lower case, while the button
                        // below keeps the configured spelling as Name and Text.
                        list_addons.Add(sFunktion.ToLower());
                        MyButton btAddon = new MyButton();
                        btAddon.ImageDefault = Globals.theApp.bmpPrinter;
                        btAddon.Active = true;
                        btAddon.BackgroundOpacity = 0.5;
                        btAddon.BorderColor = System.Drawing.Color.Transparent;
                        btAddon.BorderCornerSize = 10;
                        btAddon.BorderStyle = Resco.Controls.RescoBorderStyle.None;
                        btAddon.DialogResult = System.Windows.Forms.DialogResult.OK;
                        btAddon.FocusedBorderColor = System.Drawing.Color.Transparent;
                        btAddon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                        btAddon.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
                        btAddon.Location = new System.Drawing.Point(25, 469);
                        btAddon.Name = sFunktion;
                        btAddon.PressedBackColor = System.Drawing.Color.DimGray;
                        btAddon.PressedBorderColor = System.Drawing.Color.Transparent;
                        btAddon.Size = new System.Drawing.Size(71, 72);
                        btAddon.StretchImage = true;
                        btAddon.Style = 2;
                        btAddon.TabIndex = 31;
                        btAddon.TabStop = false;
                        btAddon.Text = sFunktion;
                        btAddon.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
                        btAddon.VistaButtonInflate = new System.Drawing.Size(0, 0);
                        // Every add-on button shares the btAddOn_Click handler; the buttons differ
                        // only in Name and Text, which hold the configured function string.
                        btAddon.Click += new System.EventHandler(btAddOn_Click);
                        this.Controls.Add(btAddon);
                        btAddon.ImageBackground = Globals.theApp.GetButtonBackground("Ausdruck");
                        // The button is both added to the form's Controls and remembered in
                        // list_buttons.
                        list_buttons.Add(btAddon);
                    }
                }
            }
        }

        /// <summary>
        /// When SetFile succeeds, opens the GIS view for the current file only: the pile dataset is
        /// filtered to ID_FILE = id_File before GisAlle is called. FormSelPolter is created once
        /// and reused on later clicks.
        /// </summary>
        private void btGisEinzel_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                if (Globals.theApp.formSelPolter == null) Globals.theApp.formSelPolter = new FormSelPolter(Globals.theApp, 0);
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.formSelPolter.GisAlle(true, false, false);
            }
        }

        /// <summary>
        /// Same as btGisEinzel_Click, but Reset(null) applies no filter, so the GIS view receives
        /// the piles of all files.
        /// </summary>
        private void btGisAlle_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                if (Globals.theApp.formSelPolter == null) Globals.theApp.formSelPolter = new FormSelPolter(Globals.theApp, 0);
                Globals.theApp.dsPolterdaten.Reset(null);
                Globals.theApp.formSelPolter.GisAlle(true, false, false);
            }
        }

        /// <summary>
        /// Blocked with a message when the GeoViewer caption is "basis"; otherwise filters piles to
        /// the current file like btGisEinzel_Click and calls GisAlle with its third argument set to
        /// true.
        /// </summary>
        private void btGisAbfuhrkarte_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.formGeoViewer.strCaption == "basis")
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterauswahl", "Für diese Funktion wird Lizenz GeoViewer-Plus benötigt, es ist aber nur GeoViewer-Basis lizenziert!"));
            }
            else if (SetFile())
            {
                if (Globals.theApp.formSelPolter == null) Globals.theApp.formSelPolter = new FormSelPolter(Globals.theApp, 0);
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.formSelPolter.GisAlle(true, false, true);
            }
        }

        /// <summary>
        /// Imports one list from an XML string whose root element is "Liste". Returns false after a
        /// message when Kopfdaten is missing, when a non-STORA import finds an existing list with
        /// the same UUID or list name, or when any exception occurs. The wait cursor is switched
        /// off on every exit path. Sections are imported in a fixed order, and the Waldort mapping
        /// only serves records imported after that section.
        /// </summary>
        public bool ImportFile(string xml)
        {
            int i;
            long lSelIdx = -1;
            XmlNode listnode;
            XmlNode node;
            try
            {
                XmlDocument doc = new XmlDocument();
                // Malformed XML makes LoadXml throw, and a missing "Liste" root leaves listnode
                // null; both failures end in the catch block below, which shows the message.
                doc.LoadXml(xml);

                listnode = doc.SelectSingleNode("Liste");

                if (listnode.SelectSingleNode("Kopfdaten") == null)
                {
                    Globals.theApp.ShowWaitCursor(false);
                    Globals.theApp.ShowMessageOk("Kopfdaten fehlen!");
                    return false;
                }

                // The header record is imported without an ID_FILE and with index 0, because it is
                // the record the other sections point to.
                ImportTable(Globals.theApp.dsKopfdaten, listnode.SelectSingleNode("Kopfdaten"), null, 0);
                Globals.theApp.dsKopfdaten.Update();
                // In STORA mode the freshly saved header is read back and gets AUTO_VB set to 1.
                if (Globals.theApp.STORA)
                {
                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
                    Globals.theApp.dsKopfdaten.SaveDs();
                }

                // The new header's index is kept so the duplicate scan can skip it and the cursor
                // can be restored afterwards.
                int idx = Globals.theApp.dsKopfdaten.Index;
                string uuid = Globals.theApp.dsKopfdaten.Load("UUID").GetFormatedValue();
                string liste = Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
                Globals.theApp.dsKopfdaten.MoveFirst();
                {
                    while (!Globals.theApp.dsKopfdaten.Eof)
                    {
                        // A duplicate is any other header with the same formatted UUID or the same
                        // list name with spaces removed.
                        if (Globals.theApp.dsKopfdaten.Index != idx && (Globals.theApp.dsKopfdaten.Load("UUID").GetFormatedValue() == uuid
                            || Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() == liste))
                        {
                            // STORA keeps importing and remembers the matching record; with
                            // several matches the last one found wins. Other modes cancel the
                            // import.
                            if (Globals.theApp.STORA)
                            {
                                lSelIdx = Globals.theApp.dsKopfdaten.Index;
                            }
                            else
                            {
                                Globals.theApp.ShowWaitCursor(false);
                                // The cursor goes back to the new header so the message shows its
                                // list name and DeleteDs removes the new header rather than the
                                // existing one.
                                Globals.theApp.dsKopfdaten.Index = idx;
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Liste 'xxx' existiert bereits, daher Import nicht möglich!").Replace("xxx", Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()));
                                Globals.theApp.dsKopfdaten.DeleteDs();
                                return false;
                            }
                        }
                        Globals.theApp.dsKopfdaten.MoveNext();
                    }
                }
                Globals.theApp.dsKopfdaten.Index = idx;
                // The new header's identity becomes the ID_FILE value of every record in the child
                // sections.
                long? id_File = Globals.theApp.dsKopfdaten.Identity;

                // Losdaten
                XmlNode node_losdaten = listnode.SelectSingleNode("Losdaten");
                if (node_losdaten != null)
                {
                    // Each section calls Reset with null, the unfiltered form also used in
                    // btGisAlle_Click, before its records are appended, and calls Update once
                    // after its loop.
                    Globals.theApp.dsLosdaten.Reset(null);
                    for (i = 0; i < node_losdaten.SelectNodes("Los").Count; i++)
                    {
                        // The loop index is passed as idx; ImportTable uses it only for Waldort
                        // records, as the row in wo_konv.
                        ImportTable(Globals.theApp.dsLosdaten, node_losdaten.SelectNodes("Los")[i], id_File, i);
                    }
                    Globals.theApp.dsLosdaten.Update();
                }

                // Polterdaten
                node = listnode.SelectSingleNode("Polterdaten");
                if (node != null)
                {
                    Globals.theApp.dsPolterdaten.Reset(null);
                    for (i = 0; i < node.SelectNodes("Polter").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsPolterdaten, node.SelectNodes("Polter")[i], id_File, i);
                    }
                    Globals.theApp.dsPolterdaten.Update();
                }

                // Waldortdaten
                node = listnode.SelectSingleNode("Waldortdaten");
                if (node != null)
                {
                    // wo_konv gets one row per Waldort element: column 0 holds the identity_id
                    // from the XML and column 1 the identity assigned after saving.
                    wo_konv = new long?[node.SelectNodes("Waldort").Count, 2];
                    Globals.theApp.dsWaldortdaten.Reset(null);
                    for (i = 0; i < node.SelectNodes("Waldort").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsWaldortdaten, node.SelectNodes("Waldort")[i], id_File, i);
                    }
                    // Waldort records are already updated one by one inside ImportTable, since
                    // their identities are needed for the mapping.
                    Globals.theApp.dsWaldortdaten.Update();
                }

                // Nummernfolgendaten
                node = listnode.SelectSingleNode("NF_Daten");
                if (node != null)
                {
                    Globals.theApp.dsNFdaten.Reset(null);
                    for (i = 0; i < node.SelectNodes("Nummernfolge").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsNFdaten, node.SelectNodes("Nummernfolge")[i], id_File, i);
                    }
                    Globals.theApp.dsNFdaten.Update();
                }

                // Holzdaten
                node = listnode.SelectSingleNode("Holzdaten");
                if (node != null)
                {
                    Globals.theApp.dsHolzdaten.Reset(null);
                    for (i = 0; i < node.SelectNodes("Holz").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsHolzdaten, node.SelectNodes("Holz")[i], id_File, i);
                    }
                    Globals.theApp.dsHolzdaten.Update();
                }

                // Manteldaten
                node = listnode.SelectSingleNode("Manteldaten");
                if (node != null)
                {
                    Globals.theApp.dsManteldaten.Reset(null);
                    // Only top-level Mantelvermessung elements are looped here; their Probe and
                    // Summe children are imported by the recursion in ImportTable.
                    for (i = 0; i < node.SelectNodes("Mantelvermessung").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsManteldaten, node.SelectNodes("Mantelvermessung")[i], id_File, i);
                    }
                    Globals.theApp.dsManteldaten.Update();
                }

                // Sektionsdaten
                node = listnode.SelectSingleNode("Sektionsdaten");
                if (node != null)
                {
                    Globals.theApp.dsSektionsdaten.Reset(null);
                    // As with Mantelvermessung, nested Hoehe elements are added by ImportTable,
                    // not by this loop.
                    for (i = 0; i < node.SelectNodes("Sektionsvermessung").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsSektionsdaten, node.SelectNodes("Sektionsvermessung")[i], id_File, i);
                    }
                    Globals.theApp.dsSektionsdaten.Update();
                }

                // Vorbeldaten
                node = listnode.SelectSingleNode("Vorbeldaten");
                if (node != null)
                {
                    Globals.theApp.dsVorbeldaten.Reset(null);
                    for (i = 0; i < node.SelectNodes("Vorbelegung").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsVorbeldaten, node.SelectNodes("Vorbelegung")[i], id_File, i);
                    }
                    Globals.theApp.dsVorbeldaten.Update();
                }

                // Preisdaten
                node = listnode.SelectSingleNode("Preisdaten");
                if (node != null)
                {
                    Globals.theApp.dsPreisdaten.Reset(null);
                    for (i = 0; i < node.SelectNodes("Preise").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsPreisdaten, node.SelectNodes("Preise")[i], id_File, i);
                    }
                    Globals.theApp.dsPreisdaten.Update();
                }

                // In STORA mode an older list with the same UUID or name is made the current file
                // and DeleteFileData is called for it, so the new import takes its place.
                if (lSelIdx != -1)
                {
                    Globals.theApp.dsKopfdaten.Index = (int)lSelIdx;
                    Globals.theApp.id_File = Globals.theApp.dsKopfdaten.Identity;
                    DeleteFileData();
                }
            }
            catch (Exception e2)
            {
                Globals.theApp.ShowWaitCursor(false);
                Globals.theApp.ShowMessageOk(e2.Message);
                return false;
            }

            Globals.theApp.ShowWaitCursor(false);

            return true;
        }

        /// <summary>
        /// Appends one record built from the child elements of node and saves it without Update;
        /// callers run Update once per section. MoveLast followed by MoveNext moves past the last
        /// record so ClearFields starts a fresh one. An XML element named ID_FILE is ignored, so
        /// the record always points to the id passed in; with id null the field stays cleared. Only
        /// STRING and LONG fields are assigned; fields of other types keep their cleared value.
        /// Mantelvermessung and Sektionsvermessung recurse into their nested children after the
        /// parent is saved.
        /// </summary>
        private void ImportTable(ClassDbDataset dataset, XmlNode node, long? id, long idx)
        {
            dataset.MoveLast();
            dataset.MoveNext();
            dataset.ClearFields();
            if (id != null) dataset.Field("ID_FILE").lVal = id;
            {
                foreach (XmlNode node_item in node)
                {
                    // Only leaf elements holding text are mapped to fields; container elements
                    // such as Probestaemme or Sektionen are skipped here and handled after saving.
                    if (node_item.HasChildNodes && node_item.FirstChild.NodeType == XmlNodeType.Text)
                    {
                        for (int i = 0; i < dataset.Fields.Length; i++)
                        {
                            string strField = dataset.Fields[i].Name;
                            if (strField == node_item.Name && strField != "ID_FILE")
                            {
                                if (dataset.Fields[i].Type == Sense.ValidationType.STRING)
                                {
                                    // Text longer than the field is cut to the field length in the
                                    // XML node itself, so the LOSNAME lookup below also compares
                                    // the shortened text.
                                    if (node_item.InnerText.Length > dataset.Field(strField).Length) node_item.InnerText = node_item.InnerText.Substring(0, dataset.Field(strField).Length);
                                    dataset.Field(strField).strVal = node_item.InnerText;
                                }
                                // LONG fields store fixed-point numbers scaled by After decimal
                                // places: "12.345" with After 2 gives 1234.5 + 0.5 = 1235.5, cast
                                // to 1235. The cast truncates toward zero, so -1.7 with After 0
                                // gives -1.2 and then -1.
                                if (dataset.Fields[i].Type == Sense.ValidationType.LONG) dataset.Field(strField).lVal = (long)((Globals.theApp.ConvertToDouble(node_item.InnerText) * Math.Pow(10, dataset.Fields[i].After)) + 0.5);

                                // Umsetzung STORA-Losnummer
                                if (Globals.theApp.STORA)
                                {
                                    // In STORA mode a LOS value in these record types is taken as
                                    // a lot name and replaced by the LOS number of the
                                    // dsVorbeldaten record with that LOSNAME. Without a match the
                                    // value parsed above stays. The scan moves the dsVorbeldaten
                                    // cursor.
                                    if ((node.Name == "Los" || node.Name == "Holz" || node.Name == "Sektionsvermessung" || node.Name == "Hoehe") && strField == "LOS")
                                    {
                                        Globals.theApp.dsVorbeldaten.MoveFirst();
                                        while (!Globals.theApp.dsVorbeldaten.Eof)
                                        {
                                            if (Globals.theApp.dsVorbeldaten.Load("LOSNAME").GetNoSpacesValue() == node_item.InnerText)
                                            {
                                                dataset.Field(strField).lVal = Globals.theApp.dsVorbeldaten.Load("LOS").lVal;
                                                break;
                                            }
                                            Globals.theApp.dsVorbeldaten.MoveNext();
                                        }
                                    }
                                }

                                // Umsetzung Waldort-ID
                                if (strField == "WO_ID")
                                {
                                    // Translates an XML forest-location id into the identity saved
                                    // during this import: if a Waldort with identity_id 17 was
                                    // saved as identity 503, WO_ID 17 becomes 503. Unmatched ids
                                    // keep their value, and rows not yet filled hold null and
                                    // never match.
                                    for (int j = 0; j < wo_konv.GetLength(0); j++)
                                    {
                                        if (dataset.Field("WO_ID").lVal == wo_konv[j, 0]) { dataset.Field("WO_ID").lVal = wo_konv[j, 1]; break; }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            dataset.SaveDsNoUpdate();
            // Waldort records are updated at once so Identity is known, then row idx of wo_konv
            // pairs the XML identity_id with it. A Waldort without identity_id throws, and
            // ImportFile reports the error.
            if (node.Name == "Waldort")
            {
                dataset.Update();
                wo_konv[idx, 0] = Globals.theApp.ConvertToLong(node.SelectSingleNode("identity_id").InnerText);
                wo_konv[idx, 1] = dataset.Identity;
            }
            // Probe and Summe elements become separate dsManteldaten records with the same ID_FILE
            // as their parent.
            if (node.Name == "Mantelvermessung")
            {
                XmlNode node_probe_liste = node.SelectSingleNode("Probestaemme");
                if (node_probe_liste != null)
                {
                    for (int i = 0; i < node_probe_liste.SelectNodes("Probe").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsManteldaten, node_probe_liste.SelectNodes("Probe")[i], id, i);
                    }
                }
                XmlNode node_summe_liste = node.SelectSingleNode("Summensaetze");
                if (node_summe_liste != null)
                {
                    for (int i = 0; i < node_summe_liste.SelectNodes("Summe").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsManteldaten, node_summe_liste.SelectNodes("Summe")[i], id, i);
                    }
                }
            }
            // Each Hoehe under Sektionen becomes its own dsSektionsdaten record with the same
            // ID_FILE.
            if (node.Name == "Sektionsvermessung")
            {
                XmlNode node_hoehe_liste = node.SelectSingleNode("Sektionen");
                if (node_hoehe_liste != null)
                {
                    for (int i = 0; i < node_hoehe_liste.SelectNodes("Hoehe").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsSektionsdaten, node_hoehe_liste.SelectNodes("Hoehe")[i], id, i);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the map bitmap centred in the column header of the GPS column whenever iLeftGps is
        /// not -1. The square side is the smaller of header height and column width, minus 4: with
        /// header 30 and width 40 the side is 26, placed at iLeftGps + 7 and y = 2.
        /// </summary>
        private void gridFiles_Paint(object sender, PaintEventArgs e)
        {
            if (iLeftGps > -1)
            {
                // GPS-Bild
                int iZoom;
                Rectangle rectCaptionV;
                ImageAttributes imag;
                Color col;

                if (gridFiles.ColumnHeaderHeight < iWidthGps)
                    iZoom = gridFiles.ColumnHeaderHeight - 4;
                else
                    iZoom = iWidthGps - 4;
                rectCaptionV = new Rectangle(iLeftGps + (iWidthGps - iZoom) / 2, (gridFiles.ColumnHeaderHeight - iZoom) / 2, iZoom, iZoom);
                imag = new ImageAttributes();

                // The colour of the bitmap's top-left pixel is used as the colour key, so all
                // pixels of that colour are drawn transparent.
                col = Globals.theApp.bmpKarte.GetPixel(0, 0);
                imag.SetColorKey(col, col);

                e.Graphics.DrawImage(Globals.theApp.bmpKarte, rectCaptionV, 0, 0, Globals.theApp.bmpKarte.Width, Globals.theApp.bmpKarte.Height, System.Drawing.GraphicsUnit.Pixel, imag);
            }
        }

        /// <summary>
        /// In selection mode, rows flagged in m_bArray get the selection style; negative row
        /// indexes are skipped. Separately, any cell whose text is "✓" is shown as the character
        /// 'ü' in Wingdings at 1.25 times the cell's font size.
        /// </summary>
        private void gridFiles_CustomizeCell(object sender, CustomizeCellEventArgs e)
        {
            if (bSelectionsmodus)
            {
                int i = e.Cell.RowIndex;
                if (i >= 0)
                {
                    if (this.m_bArray[i])
                    {
                        e.Cell.Style = gridFiles.SelektionStyle;
                    }

                }
            }
            if (e.Cell.Text == "✓")      // Wingdings: ü
            {
                Resco.Controls.SmartGrid.Style styleWG;
                // The style is cloned so the font change applies to this cell only and not to the
                // style object it shares with other cells.
                styleWG = e.Cell.Style.Clone();
                styleWG.Font = new System.Drawing.Font("Wingdings", styleWG.Font.Size * 1.25f, styleWG.Font.Style);
                e.Cell.Style = styleWG;
                e.Cell.Text = 'ü'.ToString();
            }
        }

        /// <summary>
        /// In selection mode a click toggles the row's flag in m_bArray, UpdateLayout redraws the
        /// grid so gridFiles_CustomizeCell applies the new style, and the active row is cleared.
        /// </summary>
        private void gridFiles_CellClick(object sender, CellEventArgs e)
        {
            if (bSelectionsmodus)
            {
                this.m_bArray[(int)e.Cell.RowIndex] = !this.m_bArray[(int)e.Cell.RowIndex];
                gridFiles.UpdateLayout();
                gridFiles.ActiveRowIndex = -1;
            }
        }

        /// <summary>
        /// Runs a manual backup through Sichern(false, "") only when the user confirms; the buttons
        /// are labelled OK and Abbruch from the configuration.
        /// </summary>
        private void btBackup_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?")
                , Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes) Globals.theApp.Sichern(false, "");
        }

        /// <summary>
        /// Does nothing when CheckRestore returns false. The restore dialog opens only if SetApp
        /// succeeds, and InitDialog reloads this form afterwards in either case.
        /// </summary>
        private void btRestore_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.CheckRestore()) return;
            FormRestore fr = new FormRestore(Globals.theApp.GetKonfigString("Einstellungen", "Auswahl Datensicherungen"));
            if (fr.SetApp(Globals.theApp)) fr.ShowDialog();
            InitDialog();
        }

        /// <summary>
        /// Uploads source to dest on the configured server. dest may have spaces replaced by
        /// underscores and then be URI-escaped, in that order: "Liste 1.xml" becomes "Liste_1.xml"
        /// before escaping. Only "SFTP", "FTP" and "FTPS" open a session; other values skip the
        /// upload without error. A port of 0 leaves the port unset. Errors while opening the
        /// session propagate to the caller.
        /// </summary>
        public void FtpUpload(string dest, string source)
        {
            if (Globals.ftpLeerzeichen == 1) dest = dest.Replace(" ", "_");
            if (Globals.ftpEscapeDataString == 1) dest = Uri.EscapeDataString(dest);

            WinSCP.Session session = null;

            if (Globals.strFtpProtokoll == "SFTP")
            {
                WinSCP.SessionOptions so = new WinSCP.SessionOptions
                {
                    Protocol = WinSCP.Protocol.Sftp,
                    HostName = Globals.ftpServer,
                    UserName = Globals.ftpUsername,
                    Password = Globals.ftpPassword
                };
                if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;

                session = new WinSCP.Session();
                // SFTP sessions in WinSCP require a host key fingerprint, so the server's MD5
                // fingerprint is scanned first and placed in a new option set used to open the
                // session.
                string fingerprint = session.ScanFingerprint(so, "MD5");
                so = new WinSCP.SessionOptions
                {
                    Protocol = WinSCP.Protocol.Sftp,
                    HostName = Globals.ftpServer,
                    UserName = Globals.ftpUsername,
                    Password = Globals.ftpPassword,
                    SshHostKeyFingerprint = fingerprint
                };
                if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;
                session.Open(so);
            }

            if (Globals.strFtpProtokoll == "FTP")
            {
                WinSCP.SessionOptions so = new WinSCP.SessionOptions
                {
                    Protocol = WinSCP.Protocol.Ftp,
                    HostName = Globals.ftpServer,
                    UserName = Globals.ftpUsername,
                    Password = Globals.ftpPassword
                };
                if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;

                session = new WinSCP.Session();
                session.Open(so);
            }

            if (Globals.strFtpProtokoll == "FTPS")
            {
                // FTPS uses the FTP protocol with explicit TLS.
                WinSCP.SessionOptions so = new WinSCP.SessionOptions
                {
                    Protocol = WinSCP.Protocol.Ftp,
                    FtpSecure = WinSCP.FtpSecure.Explicit,
                    HostName = Globals.ftpServer,
                    UserName = Globals.ftpUsername,
                    Password = Globals.ftpPassword
                };
                if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;

                session = new WinSCP.Session();
                session.Open(so);
            }

            if (session != null)
            {
                try
                {
                    // PutFiles is called with remove set to false, so the local source file is
                    // kept after upload.
                    session.PutFiles(source, dest, false, null);
                }
                catch (Exception e)
                {
                    session.Close();
                    // The session is closed before rethrowing, and the new exception carries only
                    // the message of the original one.
                    throw new Exception(e.Message);
                }
                session.Close();
            }
        }

        /// <summary>
        /// Opens and closes a session with the configured settings to check the connection. Any
        /// failure is shown as a message and returns false. An unrecognised protocol value opens
        /// nothing and returns true.
        /// </summary>
        public bool FtpTest()
        {
            try
            {
                WinSCP.Session session = null;

                if (Globals.strFtpProtokoll == "SFTP")
                {
                    WinSCP.SessionOptions so = new WinSCP.SessionOptions
                    {
                        Protocol = WinSCP.Protocol.Sftp,
                        HostName = Globals.ftpServer,
                        UserName = Globals.ftpUsername,
                        Password = Globals.ftpPassword
                    };
                    if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;

                    session = new WinSCP.Session();
                    string fingerprint = session.ScanFingerprint(so, "MD5");
                    so = new WinSCP.SessionOptions
                    {
                        Protocol = WinSCP.Protocol.Sftp,
                        HostName = Globals.ftpServer,
                        UserName = Globals.ftpUsername,
                        Password = Globals.ftpPassword,
                        SshHostKeyFingerprint = fingerprint
                    };
                    if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;
                    session.Open(so);
                }

                if (Globals.strFtpProtokoll == "FTP")
                {
                    WinSCP.SessionOptions so = new WinSCP.SessionOptions
                    {
                        Protocol = WinSCP.Protocol.Ftp,
                        HostName = Globals.ftpServer,
                        UserName = Globals.ftpUsername,
                        Password = Globals.ftpPassword
                    };
                    if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;

                    session = new WinSCP.Session();
                    session.Open(so);
                }

                if (Globals.strFtpProtokoll == "FTPS")
                {
                    WinSCP.SessionOptions so = new WinSCP.SessionOptions
                    {
                        Protocol = WinSCP.Protocol.Ftp,
                        FtpSecure = WinSCP.FtpSecure.Explicit,
                        HostName = Globals.ftpServer,
                        UserName = Globals.ftpUsername,
                        Password = Globals.ftpPassword
                    };
                    if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;

                    session = new WinSCP.Session();
                    session.Open(so);
                }

                if (session != null)
                {
                    session.Close();
                }
            }
            catch (Exception e)
            {
                Globals.theApp.ShowWaitCursor(false);
                Globals.theApp.ShowMessageOk(e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Downloads source to the local path dest using the same session setup as FtpUpload. If
        /// GetFiles throws, the local dest file is deleted and false is returned. Errors while
        /// opening the session are not caught here and reach the caller. An unrecognised protocol
        /// returns true without transferring anything.
        /// </summary>
        public bool FtpDownload(string source, string dest)
        {
            WinSCP.Session session = null;

            if (Globals.strFtpProtokoll == "SFTP")
            {
                WinSCP.SessionOptions so = new WinSCP.SessionOptions
                {
                    Protocol = WinSCP.Protocol.Sftp,
                    HostName = Globals.ftpServer,
                    UserName = Globals.ftpUsername,
                    Password = Globals.ftpPassword
                };
                if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;

                session = new WinSCP.Session();
                string fingerprint = session.ScanFingerprint(so, "MD5");
                so = new WinSCP.SessionOptions
                {
                    Protocol = WinSCP.Protocol.Sftp,
                    HostName = Globals.ftpServer,
                    UserName = Globals.ftpUsername,
                    Password = Globals.ftpPassword,
                    SshHostKeyFingerprint = fingerprint
                };
                if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;
                session.Open(so);
            }

            if (Globals.strFtpProtokoll == "FTP")
            {
                WinSCP.SessionOptions so = new WinSCP.SessionOptions
                {
                    Protocol = WinSCP.Protocol.Ftp,
                    HostName = Globals.ftpServer,
                    UserName = Globals.ftpUsername,
                    Password = Globals.ftpPassword
                };
                if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;

                session = new WinSCP.Session();
                session.SessionLogPath = "d:\\winscp.log";
                session.Open(so);
            }

            if (Globals.strFtpProtokoll == "FTPS")
            {
                WinSCP.SessionOptions so = new WinSCP.SessionOptions
                {
                    Protocol = WinSCP.Protocol.Ftp,
                    FtpSecure = WinSCP.FtpSecure.Explicit,
                    HostName = Globals.ftpServer,
                    UserName = Globals.ftpUsername,
                    Password = Globals.ftpPassword
                };
                if (Globals.ftpPort != 0) so.PortNumber = Globals.ftpPort;

                session = new WinSCP.Session();
                session.Open(so);
            }

            if (session != null)
            {
                try
                {
                    session.GetFiles(source, dest, false, null);
                    session.Close();
                }
                catch (Exception)
                {
                    File.Delete(dest);
                    return false; // Datei nicht vorhanden
                }
            }

            return true;
        }

        /// <summary>
        /// When Due(false, false, true) returns true, reloads the configuration, receives data and
        /// then restarts the application, in that order.
        /// </summary>
        public void btSync_Click(object sender, EventArgs e)
        {
            if (Due(false, false, true))
            {
                Konfig(false);
                Empfangen(true);
                RestartApp();
            }
        }

        /// <summary>
        /// Restarts the application without the Due check or the configuration and receive steps
        /// that btSync_Click runs first.
        /// </summary>
        public void SyncTask()
        {
            RestartApp();
        }
    }
}
