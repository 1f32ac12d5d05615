/*
 * Edits the button layout of one selection or overview screen, as stored in the surface
 * configuration XML file: a grid of keys grouped into numbered tabs. The constructor takes a
 * screen kind from idType, which sets the window title, the visible controls and the functions a
 * key can have; in ReadKonfig it also decides which XML branch is edited. ReadKonfig loads the
 * file into doc and resolves a chain of node fields down to the current tab. FillFelder turns that
 * tab into grid rows, and UpdateFelder writes the rows back into the same nodes before Speichern
 * serialises doc. Edits change only the in-memory document and set bChanged, and reloading from
 * the file discards them, so switching tabs, adding a tab and closing first offer to save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using System.Xml;
using Konvertieren;

namespace Konfiguration
{
    public partial class Kartenreiter : Form
    {
        /// <summary>
        /// Holds the whole configuration. The node fields below point into it and are refreshed by
        /// ReadKonfig and FillFelder whenever nodes are added, removed or moved.
        /// </summary>
        XmlDocument doc;
        XmlNode node_konfig;
        XmlNode node_kartenreiter;
        /// <summary>
        /// Container of the Tab elements for this screen kind: Menue, Menue-Uebersicht or
        /// Menue-Auswahl, depending on idType.
        /// </summary>
        XmlNode node_kartenreiter_liste;
        XmlNode node_kartenreiter_liste_tab;
        XmlNode node_kartenreiter_liste_tab_text;
        XmlNode node_kartenreiter_liste_tab_breite;
        /// <summary>
        /// Taste elements of the current tab, in document order. Grid row i stands for entry i of
        /// this list.
        /// </summary>
        XmlNodeList node_kartenreiter_liste_tab_tasten;
        /// <summary>
        /// Set by edits and cleared after each reload or save. It decides whether a save prompt
        /// appears.
        /// </summary>
        bool bChanged = false;
        /// <summary>
        /// Zero-based index of the edited tab among the Tab elements; cbTab shows it as a number
        /// one higher.
        /// </summary>
        int iTab = 0;
        public int idType;
        /// <summary>
        /// While false, editor values set from code and the rebuilding of cbTab neither count as
        /// user edits nor trigger a tab reload.
        /// </summary>
        bool bCanSelect = false;
        /// <summary>
        /// Lets the constructor change the radio checks for idType 44 without the CheckedChanged
        /// handlers closing the form.
        /// </summary>
        bool bCanSelectRadio = true;

        public Kartenreiter(int idtype)
        {
            InitializeComponent();

            // The image lists come from the main form, so Program.mainform must exist before this
            // dialog is built.
            columnLoeschen.ImageList = Program.mainform.imageList1;
            columnLoeschen.ImageMember = "0";
            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";
            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";
            idType = idtype;
            if (idType == 1)
                this.Text = "Listen-Auswahl";
            if (idType == 2)
                this.Text = "Los-Übersicht";
            if (idType == 3)
                this.Text = "Polter-Übersicht";
            if (idType == 4)
                this.Text = "Waldort-Übersicht";
            // idType 44 shares the title of 4, but ReadKonfig gives it a separate menu list
            // (Menue-Auswahl instead of Menue-Uebersicht).
            if (idType == 44)
                this.Text = "Waldort-Übersicht";
            if (idType == 5)
                this.Text = "NF-Übersicht";

            if (idType == 1)
            {
                radioButton3.Visible = false;
            }
            if (idType == 2)
            {
                radioButton3.Visible = false;
            }
            if (idType == 3)
            {
                radioButton3.Visible = false;
                // For idType 3, 4, 44 and 5 the tab controls are hidden, so only idType 1 and 2
                // can manage more than the first tab.
                cbTab.Visible = lbTab.Visible = tbTabBreite.Visible = lbTabBreite.Visible = label5.Visible = lbTabText.Visible = tbTabText.Visible = btNeuerTab.Visible = btTabLoeschen.Visible = false;
            }
            if (idType == 4)
            {
                radioButton3.Visible = true;
                radioButton2.Text = "Menü WO-Übersicht";
                cbTab.Visible = lbTab.Visible = tbTabBreite.Visible = lbTabBreite.Visible = label5.Visible = lbTabText.Visible = tbTabText.Visible = btNeuerTab.Visible = btTabLoeschen.Visible = false;
            }
            if (idType == 44)
            {
                radioButton3.Visible = true;
                radioButton2.Text = "Menü WO-Übersicht";
                // bCanSelectRadio is off while the checked button changes, so the radio handlers
                // return early instead of closing the dialog.
                bCanSelectRadio = false;
                radioButton2.Checked = false;
                radioButton3.Checked = true;
                bCanSelectRadio = true;
                cbTab.Visible = lbTab.Visible = tbTabBreite.Visible = lbTabBreite.Visible = label5.Visible = lbTabText.Visible = tbTabText.Visible = btNeuerTab.Visible = btTabLoeschen.Visible = false;
            }
            if (idType == 5)
            {
                radioButton3.Visible = false;
                cbTab.Visible = lbTab.Visible = tbTabBreite.Visible = lbTabBreite.Visible = label5.Visible = lbTabText.Visible = tbTabText.Visible = btNeuerTab.Visible = btTabLoeschen.Visible = false;
            }

            StartPosition = FormStartPosition.CenterScreen;
            if (idType == 1)
            {
                cbFunktion.Items.AddRange(new object[] {"Liste-Neu", "Liste-Modell", "Liste-Löschen", "Liste-Summe",
                                                        "Listenkopf1", "Listenkopf2", "Listenkopf3", "Listenkopf4", "Listenkopf5", "Listenkopf6",
                                                        "Rundholz", "Schichtholz", "Mantel-Über", "Sektions-Über", "SZE-Über", "Los-Über", "Polter-Über", "WO-Übersicht", "NF-Übersicht",
                                                        "Vorbeleg-Über", "Vorschau/Ausdruck", "Ausdruck-Serie",
                                                        "DÜ-Empfangen", "DÜ-Markieren", "DÜ-Senden", "DÜ-Email", "DÜ-EmailZip",
                                                        "GIS-Einzel", "GIS-Alle", "GIS-Abfuhrkarte",
                                                        "Datensicherung", "Datenwiederherstellung",
                                                        "Konfiguration-Empfangen", "Kontakte-Empfangen", "Löschen-Filter",
                                                        "Webservicesync"});
                // Every AddOn_*.exe in the program folder becomes a selectable function, listed by
                // file name after the fixed entries.
                DirectoryInfo di = new DirectoryInfo(Globals.programpath);
                foreach (FileInfo fi in di.GetFiles("AddOn_*.exe"))
                {
                    cbFunktion.Items.Add(fi.Name);
                }
            }
            if (idType == 2)
                cbFunktion.Items.AddRange(new object[] {"Los-Neu", "Los-Editieren", "Los-Löschen", "Los-Summe",
                                                        "Loskopf1", "Loskopf2", "Loskopf3", "Loskopf4", "Loskopf5", "Loskopf6",
                                                        "DÜ-Markieren", "DÜ-Senden", "DÜ-Email", "DÜ-EmailZip",
                                                        "GIS-Einzel", "GIS-Alle",
                                                        "Datensicherung", "Datenwiederherstellung"});
            if (idType == 3)
            {
                cbFunktion.Items.AddRange(new object[] {"Polter-Neu", "Polter-Editieren", "Polter-Löschen","Polter-Summe",
                                                        "GIS-Einzel", "GIS-Alle", "GIS-Abfuhrkarte", "Foto","Stammzahlerfassung"});

                DirectoryInfo di = new DirectoryInfo(Globals.programpath);
                foreach (FileInfo fi in di.GetFiles("AddOn_*.exe"))
                {
                    cbFunktion.Items.Add(fi.Name);
                }
            }
            if (idType == 4)
                cbFunktion.Items.AddRange(new object[] { "WO-Neu", "WO-Editieren", "WO-Löschen", "WO-Ansicht" });
            if (idType == 44)
                cbFunktion.Items.AddRange(new object[] { "WO-Neu", "WO-Editieren", "WO-Löschen", "WO-Ansicht", "WO-Übernehmen", "WO-Keiner" });
            if (idType == 5)
                cbFunktion.Items.AddRange(new object[] { "NF-Neu", "NF-Editieren", "NF-Löschen", "Rundholz" });
            // Editing starts on the first tab. bChanged is cleared afterwards because filling
            // tbTabBreite and tbTabText in FillFelder raises their change handlers, which set it
            // without any guard.
            iTab = 0;
            ReadKonfig();
            bChanged = false;
        }

        void ReadKonfig()
        {
            try
            {
                // A failure while loading or walking the nodes, such as a missing Konfiguration,
                // Oberflaeche or Auswahl element, ends in the catch. It is only reported in a
                // message box.
                using (StreamReader sr = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(sr);
                    node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl");
                    // Each screen kind has its own child of Auswahl. It is created empty when
                    // absent so the rest of the method can rely on it; created nodes exist only in
                    // memory until Speichern.
                    if (idType == 1)
                    {
                        if (node_konfig.SelectSingleNode("Listen-Auswahl") == null)
                        {
                            XmlElement element = doc.CreateElement("Listen-Auswahl");
                            node_konfig.AppendChild(element);
                        }
                        node_kartenreiter = node_konfig.SelectSingleNode("Listen-Auswahl");
                        // When the Polterzuordnung setting is "Los", the Polter overview entry
                        // leaves the list screen's functions (idType 1) and is added to the lot
                        // screen's functions (idType 2).
                        if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Polterzuordnung") != null)
                            if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Polterzuordnung").InnerText == "Los") cbFunktion.Items.Remove("Polter-Über");
                    }
                    if (idType == 2)
                    {
                        if (node_konfig.SelectSingleNode("Los-Uebersicht") == null)
                        {
                            XmlElement element = doc.CreateElement("Los-Uebersicht");
                            node_konfig.AppendChild(element);
                        }
                        node_kartenreiter = node_konfig.SelectSingleNode("Los-Uebersicht");
                        if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Polterzuordnung") != null)
                            if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Polterzuordnung").InnerText == "Los") cbFunktion.Items.Add("Polter-Über");
                    }
                    if (idType == 3)
                    {
                        if (node_konfig.SelectSingleNode("Polter-Uebersicht") == null)
                        {
                            XmlElement element = doc.CreateElement("Polter-Uebersicht");
                            node_konfig.AppendChild(element);
                        }
                        node_kartenreiter = node_konfig.SelectSingleNode("Polter-Uebersicht");
                    }
                    if (idType == 4 || idType == 44)
                    {
                        if (node_konfig.SelectSingleNode("Waldort-Uebersicht") == null)
                        {
                            XmlElement element = doc.CreateElement("Waldort-Uebersicht");
                            node_konfig.AppendChild(element);
                        }
                        node_kartenreiter = node_konfig.SelectSingleNode("Waldort-Uebersicht");
                    }
                    if (idType == 5)
                    {
                        if (node_konfig.SelectSingleNode("NF-Uebersicht") == null)
                        {
                            XmlElement element = doc.CreateElement("NF-Uebersicht");
                            node_konfig.AppendChild(element);
                        }
                        node_kartenreiter = node_konfig.SelectSingleNode("NF-Uebersicht");
                    }
                    if (idType == 1 || idType == 2 || idType == 3 || idType == 5)
                    {
                        if (node_kartenreiter.SelectSingleNode("Menue") == null)
                        {
                            XmlElement element = doc.CreateElement("Menue");
                            node_kartenreiter.AppendChild(element);
                        }
                        node_kartenreiter_liste = node_kartenreiter.SelectSingleNode("Menue");

                    }
                    if (idType == 4)
                    {
                        if (node_kartenreiter.SelectSingleNode("Menue-Uebersicht") == null)
                        {
                            XmlElement element = doc.CreateElement("Menue-Uebersicht");
                            node_kartenreiter.AppendChild(element);
                        }
                        node_kartenreiter_liste = node_kartenreiter.SelectSingleNode("Menue-Uebersicht");
                    }
                    if (idType == 44)
                    {
                        if (node_kartenreiter.SelectSingleNode("Menue-Auswahl") == null)
                        {
                            XmlElement element = doc.CreateElement("Menue-Auswahl");
                            node_kartenreiter.AppendChild(element);
                        }
                        node_kartenreiter_liste = node_kartenreiter.SelectSingleNode("Menue-Auswahl");
                    }
                    // At least one Tab is guaranteed, so that iTab = 0 finds a node on a fresh
                    // configuration.
                    if (node_kartenreiter_liste.SelectSingleNode("Tab") == null)
                    {
                        XmlElement element = doc.CreateElement("Tab");
                        node_kartenreiter_liste.AppendChild(element);
                    }
                    // iTab must be a valid index into the Tab elements here.
                    node_kartenreiter_liste_tab = node_kartenreiter_liste.SelectNodes("Tab")[iTab];
                    // A missing width defaults to 166. A missing text defaults to "Liste" for
                    // idType 1 and is empty otherwise. tbTabBreite shows the width next to a
                    // per-mille sign.
                    if (node_kartenreiter_liste_tab.SelectSingleNode("Breite") == null)
                    {
                        XmlElement element = doc.CreateElement("Breite");
                        element.InnerText = "166";
                        node_kartenreiter_liste_tab.AppendChild(element);
                    }
                    node_kartenreiter_liste_tab_breite = node_kartenreiter_liste_tab.SelectSingleNode("Breite");
                    if (node_kartenreiter_liste_tab.SelectSingleNode("Text") == null)
                    {
                        XmlElement element = doc.CreateElement("Text");
                        if (idType == 1) element.InnerText = "Liste";
                        node_kartenreiter_liste_tab.AppendChild(element);
                    }
                    node_kartenreiter_liste_tab_text = node_kartenreiter_liste_tab.SelectSingleNode("Text");
                    node_kartenreiter_liste_tab_tasten = node_kartenreiter_liste_tab.SelectNodes("Taste");

                    FillFelder();
                    sr.Close();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Refreshes the tab selector, the tab fields and the grid from the current tab.
        /// </summary>
        void FillFelder()
        {
            // cbTab is rebuilt with bCanSelect off, so setting SelectedIndex does not run
            // cbTab_SelectedIndexChanged, which would reload the file.
            bCanSelect = false;
            cbTab.Items.Clear();
            for (int i = 0; i < node_kartenreiter_liste.SelectNodes("Tab").Count; i++)
            {
                // Entries read as "1 - " followed by the tab text, so index i shows number i + 1.
                cbTab.Items.Add((i + 1).ToString() + " - " + node_kartenreiter_liste.SelectNodes("Tab")[i].SelectSingleNode("Text").InnerText);
                if (i == iTab) cbTab.SelectedIndex = iTab;
            }
            // The node fields are re-read on every call because adding, removing or moving nodes
            // leaves earlier references and lists stale.
            node_kartenreiter_liste_tab = node_kartenreiter_liste.SelectNodes("Tab")[iTab];
            bCanSelect = true;
            node_kartenreiter_liste_tab_text = node_kartenreiter_liste_tab.SelectSingleNode("Text");
            node_kartenreiter_liste_tab_breite = node_kartenreiter_liste_tab.SelectSingleNode("Breite");
            node_kartenreiter_liste_tab_tasten = node_kartenreiter_liste_tab.SelectNodes("Taste");
            tbTabBreite.Text = node_kartenreiter_liste_tab_breite.InnerText;
            tbTabText.Text = node_kartenreiter_liste_tab_text.InnerText;
            // Rows are rebuilt from scratch in document order. This keeps the row index and the
            // Taste index aligned for UpdateFelder and grid_Click.
            grid.Rows.Clear();
            for (int i = 0; i < node_kartenreiter_liste_tab_tasten.Count; i++)
            {
                Feld(i);
            }

        }

        /// <summary>
        /// Builds the grid row for the i-th Taste of the current tab. The first column is a
        /// generated label that is not stored in the XML: i = 0 gives "Taste01", i = 11 gives
        /// "Taste12". The last three columns hold the delete, up and down markers handled in
        /// grid_Click. Each Taste needs Position, Breite, Funktion and Text children for the
        /// lookups here.
        /// </summary>
        void Feld(int i)
        {
            Row row = null;
            row = new Row(new string[] {string.Format("Taste{0:00}", i + 1),
                                            node_kartenreiter_liste_tab_tasten[i].SelectSingleNode("Position").InnerText,
                                            node_kartenreiter_liste_tab_tasten[i].SelectSingleNode("Breite").InnerText,
                                            node_kartenreiter_liste_tab_tasten[i].SelectSingleNode("Funktion").InnerText,
                                            node_kartenreiter_liste_tab_tasten[i].SelectSingleNode("Text").InnerText,
                                            "X",
                                            "˄",
                                            "˅"});
            row.Height = 23;
            grid.Rows.Add(row);
        }

        /// <summary>
        /// Saves, then closes. Speichern reports its own errors, so the dialog closes even when
        /// writing failed.
        /// </summary>
        private void btSpeichern_Click(object sender, EventArgs e)
        {
            Speichern();
            Close();
        }

        /// <summary>
        /// Copies the tab fields and grid cells back into the current tab's nodes. Columns 1 to 4
        /// map to Position, Breite, Funktion and Text, and row i is written to Taste i, so the grid
        /// must have been built by FillFelder for this same tab. Callers run this before changing
        /// the Taste list, so pending grid edits survive the next FillFelder.
        /// </summary>
        void UpdateFelder()
        {
            node_kartenreiter_liste_tab_breite.InnerText = tbTabBreite.Text;
            node_kartenreiter_liste_tab_text.InnerText = tbTabText.Text;
            for (int i = 0; i < node_kartenreiter_liste_tab_tasten.Count; i++)
            {
                node_kartenreiter_liste_tab_tasten[i].SelectSingleNode("Position").InnerText = grid.Cells[i, 1].Text;
                node_kartenreiter_liste_tab_tasten[i].SelectSingleNode("Breite").InnerText = grid.Cells[i, 2].Text;
                node_kartenreiter_liste_tab_tasten[i].SelectSingleNode("Funktion").InnerText = grid.Cells[i, 3].Text;
                node_kartenreiter_liste_tab_tasten[i].SelectSingleNode("Text").InnerText = grid.Cells[i, 4].Text;
            }
        }

        /// <summary>
        /// Writes the in-memory document, including the current grid values, over the configuration
        /// file as indented UTF-8 XML. Errors are shown in a message box and not passed on.
        /// </summary>
        void Speichern()
        {
            try
            {
                // The document is written to memory first, so the file is only replaced once the
                // whole document has been built.
                using (MemoryStream ms = new MemoryStream())
                using (StreamWriter sw = new StreamWriter(ms, Encoding.UTF8))
                {
                    UpdateFelder();
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings xws = new XmlWriterSettings();
                    xws.Indent = true;
                    XmlWriter xw = XmlWriter.Create(sw, xws);
                    doc.Save(xw);
                    xw.Flush();
                    sw.Flush();
                    byte[] daten = ms.ToArray();
                    // FileMode.Create truncates an existing file, so its old content is fully
                    // replaced by daten.
                    using (FileStream fs = new FileStream(Globals.konfigoberflaeche, FileMode.Create, FileAccess.Write))
                    {
                        fs.Write(daten, 0, daten.Length);
                    }
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Adds a key to the current tab and rebuilds the grid.
        /// </summary>
        private void btNeueTaste_Click(object sender, EventArgs e)
        {
            // For an empty tab, a Taste with four empty children is built. The tab's text and
            // width are also taken from the fields here, because UpdateFelder is not called on
            // this path.
            if (node_kartenreiter_liste_tab_tasten.Count == 0)
            {
                XmlElement node_tab = doc.CreateElement("Taste");
                node_kartenreiter_liste_tab.AppendChild(node_tab);
                node_tab = doc.CreateElement("Position");
                node_kartenreiter_liste_tab.SelectSingleNode("Taste").AppendChild(node_tab);
                node_tab = doc.CreateElement("Breite");
                node_kartenreiter_liste_tab.SelectSingleNode("Taste").AppendChild(node_tab);
                node_tab = doc.CreateElement("Funktion");
                node_kartenreiter_liste_tab.SelectSingleNode("Taste").AppendChild(node_tab);
                node_tab = doc.CreateElement("Text");
                node_kartenreiter_liste_tab.SelectSingleNode("Taste").AppendChild(node_tab);

                node_kartenreiter_liste_tab_text.InnerText = tbTabText.Text;
                node_kartenreiter_liste_tab_breite.InnerText = tbTabBreite.Text;

            }
            else
            {
                UpdateFelder();
                // Otherwise grid edits are saved first and the tab's last child is duplicated.
                // When the Taste elements come last, the new key starts with the previous key's
                // values.
                XmlNode node_tab = node_kartenreiter_liste_tab.LastChild.Clone();
                node_kartenreiter_liste_tab.AppendChild(node_tab);
            }

            FillFelder();
            bChanged = true;
        }

        /// <summary>
        /// After confirmation, removes the Taste nodes of the current tab only. Other tabs, and
        /// this tab's text and width, stay.
        /// </summary>
        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Wollen Sie alle Tasten löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                for (int z = 0; z < node_kartenreiter_liste_tab_tasten.Count; z++)
                    node_kartenreiter_liste_tab.RemoveChild(node_kartenreiter_liste_tab_tasten[z]);
                FillFelder();
                bChanged = true;
            }
        }

        private void grid_AfterCustomEdit(object sender, CustomEditEventArgs e)
        {
            // Copies the editor's value into the cell when editing ends. Numbers and text are
            // trimmed; the Funktion cell takes the selected item.
            if (!e.Cell.Header && e.Cell.Column == columnPosition) e.Cell.Data = tbPosition.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnBreite) e.Cell.Data = tbBreite.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnFunktion) e.Cell.Data = (string)cbFunktion.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnText) e.Cell.Data = tbText.Text.Trim();
            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// Loads the cell's text into the matching editor. bCanSelect is off meanwhile, so merely
        /// opening a cell does not mark the layout as changed through the editors' change handlers.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, CustomEditEventArgs e)
        {
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == columnPosition) tbPosition.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnBreite) tbBreite.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnFunktion) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnText) tbText.Text = e.Cell.Text;
            bCanSelect = true;
        }

        /// <summary>
        /// Handles clicks on the three marker columns. With eight columns, index 5 (Count - 3)
        /// deletes the row in ActiveRowIndex, 6 (Count - 2) moves it up and 7 (Count - 1) moves it
        /// down. Each action first saves grid edits with UpdateFelder, then changes the Taste nodes
        /// and rebuilds the grid.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3)
            {
                if (System.Windows.Forms.MessageBox.Show("Wollen Sie die Taste löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        UpdateFelder();
                        int ir = grid.ActiveRowIndex;
                        node_kartenreiter_liste_tab.RemoveChild(node_kartenreiter_liste_tab_tasten[ir]);
                        FillFelder();
                        bChanged = true;
                    }
                    catch { }
                }
                grid.ActiveColumnIndex = -1;
            }
            // Row 0 cannot move up. Example: row 2 is cloned, removed and inserted before the
            // Taste at row 1, so the two swap places.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
            {
                UpdateFelder();
                int ir = grid.ActiveRowIndex;
                XmlNode node_tasten = node_kartenreiter_liste_tab_tasten[ir].Clone();
                node_kartenreiter_liste_tab.RemoveChild(node_kartenreiter_liste_tab_tasten[ir]);
                node_kartenreiter_liste_tab.InsertBefore(node_tasten, node_kartenreiter_liste_tab_tasten[ir - 1]);
                FillFelder();
                bChanged = true;
            }
            // The last row cannot move down. Row i is reinserted after the Taste that was at row i
            // + 1.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
            {
                UpdateFelder();
                int i = grid.ActiveRowIndex;
                XmlNode node_tasten = node_kartenreiter_liste_tab_tasten[i].Clone();
                node_kartenreiter_liste_tab.RemoveChild(node_kartenreiter_liste_tab_tasten[i]);
                node_kartenreiter_liste_tab.InsertAfter(node_tasten, node_kartenreiter_liste_tab_tasten[i + 1]);
                FillFelder();
                bChanged = true;
            }
        }

        /// <summary>
        /// Switching tabs reloads the file for the chosen tab. When the user declines to save,
        /// unsaved edits of the previous tab are dropped.
        /// </summary>
        private void cbTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
            {
                if (bChanged)
                    if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) Speichern();
                // iTab is taken from the combo box before ReadKonfig, which resolves the Tab at
                // that index.
                iTab = cbTab.SelectedIndex;
                ReadKonfig();
                bChanged = false;
            }
        }

        /// <summary>
        /// btAbbruch is also the form's CancelButton, so Escape runs this too. Without changes it
        /// closes; with changes, a Yes saves and closes through btSpeichern_Click.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!bChanged)
                Close();
            else if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) btSpeichern_Click(sender, e);
        }

        /// <summary>
        /// The first tab (index 0) cannot be deleted. Deletion is written to the file at once,
        /// together with any other pending edits, and the previous tab becomes current: deleting
        /// the third tab (iTab 2) leaves iTab 1.
        /// </summary>
        private void btTabLoeschen_Click(object sender, EventArgs e)
        {
            if (cbTab.SelectedIndex > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("Wollen Sie den Tab löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        node_kartenreiter_liste.RemoveChild(node_kartenreiter_liste.SelectNodes("Tab")[iTab]);
                        Speichern();
                        bChanged = false;
                        iTab--;
                        ReadKonfig();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Allows up to nine tabs. The new tab is a copy of the last child of the list node,
        /// including its text and width. Its Taste nodes are then removed, leaving an empty tab
        /// with those settings. Example: with two tabs, iTab becomes 2 and the entry numbered 3 is
        /// selected.
        /// </summary>
        private void btNeuerTab_Click(object sender, EventArgs e)
        {
            if (node_kartenreiter_liste.SelectNodes("Tab").Count < 9)
            {
                if (bChanged)
                    if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Speichern();
                        ReadKonfig();
                    }
                XmlNode node_tab = node_kartenreiter_liste.LastChild.Clone();
                node_kartenreiter_liste.AppendChild(node_tab);
                iTab = node_kartenreiter_liste.SelectNodes("Tab").Count - 1;
                // The first FillFelder points node_kartenreiter_liste_tab_tasten at the copy's
                // keys so they can be removed; the second shows the now empty tab.
                FillFelder();
                for (int z = 0; z < node_kartenreiter_liste_tab_tasten.Count; z++)
                    node_kartenreiter_liste_tab.RemoveChild(node_kartenreiter_liste_tab_tasten[z]);
                FillFelder();
                bChanged = true;
            }
        }

        /// <summary>
        /// Tab text and width changes count as edits every time, also when FillFelder sets them.
        /// </summary>
        private void tbTabText_TextChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        private void tbTabBreite_ValueChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        /// <summary>
        /// Choosing a function ends the cell edit at once, so AfterCustomEdit stores the choice
        /// without the user leaving the cell.
        /// </summary>
        private void cbFunktion_SelectedIndexChanged(object sender, EventArgs e)
        {
            grid.EndEdit();
            if (bCanSelect) bChanged = true;
        }

        private void tbPosition_ValueChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void tbBreite_ValueChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        /// <summary>
        /// Return confirms the value in the cell editor.
        /// </summary>
        private void tbPosition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) grid.EndEdit();
        }

        private void tbBreite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) grid.EndEdit();
        }

        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) grid.EndEdit();
        }

        /// <summary>
        /// The value is at most 999, so selecting three characters covers the whole number and
        /// typing replaces it.
        /// </summary>
        private void tbBreite_Enter(object sender, EventArgs e)
        {
            tbBreite.Select(0, 3);
        }

        /// <summary>
        /// Leaving an editor ends the edit, so the value reaches the cell through AfterCustomEdit.
        /// </summary>
        private void tbBreite_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        /// <summary>
        /// Opens the list as soon as the editor gets focus.
        /// </summary>
        private void cbFunktion_Enter(object sender, EventArgs e)
        {
            cbFunktion.DroppedDown = true;
        }

        private void cbFunktion_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void tbPosition_Enter(object sender, EventArgs e)
        {
            tbPosition.Select(0, 3);
        }

        private void tbPosition_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void tbText_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        /// <summary>
        /// Switches to another editor mode. After an optional save the dialog closes and the choice
        /// is left in Program.mainform.iRadio, here 1. Unchecking also raises CheckedChanged, so
        /// only the newly checked button acts.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (!bCanSelectRadio) return;
            if (!radioButton1.Checked) return;

            if (bChanged)
            {
                if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // EndEdit runs before saving, so a cell still open in an editor reaches the
                    // grid before UpdateFelder reads it.
                    grid.EndEdit();
                    Speichern();
                }
            }
            Close();
            Program.mainform.iRadio = 1;
        }

        /// <summary>
        /// Same flow as radioButton1_CheckedChanged, storing 2.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (!bCanSelectRadio) return;
            if (!radioButton2.Checked) return;

            if (bChanged)
            {
                if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    grid.EndEdit();
                    Speichern();
                }
            }
            Close();
            Program.mainform.iRadio = 2;
        }

        /// <summary>
        /// Same flow, storing 2 in iRadio, the same value as radioButton2_CheckedChanged.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (!bCanSelectRadio) return;
            if (!radioButton3.Checked) return;

            if (bChanged)
            {
                if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    grid.EndEdit();
                    Speichern();
                }
            }
            Close();
            Program.mainform.iRadio = 2;
        }
    }
}
