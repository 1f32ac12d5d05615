/*
 * Edits a list of Feld elements, each with Feldname, Text, Breite and Ausrichtung, kept in the XML
 * file at Globals.konfigoberflaeche, for one of six sections chosen by idType. ReadKonfig loads
 * the whole document, adds any missing sections in memory, picks the section and calls FillFelder,
 * which turns each Feld into one grid row. UpdateFelder copies the grid back into the same nodes
 * by row index. Add, delete, move and new-line actions first call UpdateFelder, then change the
 * XML, then rebuild the grid with FillFelder, so rows and nodes stay aligned. Speichern writes the
 * whole document back; for idType 4 the fields are further split into Zeile elements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Resco.Controls.SmartGrid;

using System.IO;
using System.Xml;

namespace Konfiguration
{
    public partial class AusdruckFelder : Form
    {
        /// <summary>
        /// The whole configuration document as loaded by ReadKonfig; every edit changes it in
        /// memory until Speichern writes it out.
        /// </summary>
        XmlDocument doc;
        XmlNode node_konfig;
        XmlNode node_ausdruck;
        XmlNode node_ausdruck_aufnahmeliste;
        /// <summary>
        /// The node whose Feld children are being edited. ReadKonfig chooses it by idType, and for
        /// idType 4 FillFelder replaces it with the current Zeile.
        /// </summary>
        XmlNode node_ausdruck_aufnahmeliste_rundholz;
        /// <summary>
        /// Node list cached by FillFelder. Grid row i shows element i, and UpdateFelder and the
        /// delete and move handlers index it by grid row.
        /// </summary>
        XmlNodeList node_ausdruck_aufnahmeliste_rundholz_felder;
        /// <summary>
        /// Set by any user edit or structural change; btAbbruch_Click and the line switch use it to
        /// offer saving first.
        /// </summary>
        bool bChanged;
        /// <summary>
        /// Selects the section: 1 to 4 are the Aufnahmeliste children, 5 is Verdichtung and 6 is
        /// Rechnung; other values leave the edited node unset.
        /// </summary>
        public int idType;
        /// <summary>
        /// False while the code itself fills controls, so their change handlers neither mark edits
        /// nor switch lines.
        /// </summary>
        bool bCanSelect = false;
        /// <summary>
        /// Zero-based index of the shown Zeile for idType 4; cbEingabezeile shows it plus one.
        /// </summary>
        int iZeile = 0;
        /// <summary>
        /// Sets up the form for one section, then loads its fields. The choice lists and enabled
        /// controls depend on idType, so ReadKonfig runs only after they are set.
        /// </summary>
        public AusdruckFelder(int idtype)
        {
            InitializeComponent();
            // The delete, up and down columns take their images from image lists on the main form.
            this.columnLoeschen.ImageList = Program.mainform.imageList1;
            this.columnLoeschen.ImageMember = "0";
            this.columnUp.ImageList = Program.mainform.imageList2;
            this.columnUp.ImageMember = "0";
            this.columnDown.ImageList = Program.mainform.imageList3;
            this.columnDown.ImageMember = "0";
            idType = idtype;
            if(idType == 1) this.Text = "Aufnahmeliste - Rundholz";
            if(idType == 2) this.Text = "Aufnahmeliste - Schichtholz";
            if(idType == 3) this.Text = "Aufnahmeliste - Mantelvermessung";
            if(idType == 4) this.Text = "Aufnahmeliste - Sektionsvermessung";
            if(idType == 5) this.Text = "Verdichtung";
            if(idType == 6) this.Text = "Rechnung";
            this.StartPosition = FormStartPosition.CenterScreen;
            // The Feldname drop-down offers only the field names valid for the chosen section.
            if (idType == 1) this.cbFeldname.Items.AddRange(new object[] { "Holznummer", "Klammerstamm", "Holzart", "Holzsorte", "Güte", "Länge", "Durchmesser", "Stärkeklasse", "Festmeter", "NF", "Los", "Polter", "Stück", "Entrindung", "Rindenabzug", "Entr-Einheit", "Kalamität", "Nutzungsart", "Bemerkung", "Einzelpreis", "Frei1", "Frei2", "Frei3", "CalcFlag", "GPS-Breite", "GPS-Länge", "Waldort" });
            if (idType == 2) this.cbFeldname.Items.AddRange(new object[] { "Holzart", "Holzsorte", "Güte", "Raummeter", "Umrechnungsfaktor", "Stärkeklasse", "Festmeter", "Los", "Polter", "Stück", "AHL", "Entrindung", "Kalamität", "Nutzungsart", "Bemerkung", "Einzelpreis", "Frei1", "Frei2", "Frei3", "CalcFlag", "GPS-Breite", "GPS-Länge", "Waldort" });
            if (idType == 3) this.cbFeldname.Items.AddRange(new object[] { "Polter", "Holzart", "Holzsorte", "Güte", "Länge", "Durchmesser", "Stärkeklasse", "Festmeter", "Los", "Kalamität", "Nutzungsart", "Stück", "Entrindung", "Rindenabzug", "Entr-Einheit", "Bemerkung", "Frei1", "Frei2", "Frei3", "GPS-Breite", "GPS-Länge", "Waldort" });
            if (idType == 4) this.cbFeldname.Items.AddRange(new object[] { "Los", "Polter", "Holzart", "Holzart_Proz", "Holzart2", "Holzart2_Proz", "Holzart3", "Holzart3_Proz", "Holzsorte", "Güte", "Güte_Proz", "Güte2", "Güte2_Proz", "Güte3", "Güte3_Proz", "Entrindung", "Stück", "Kalamität", "Nutzungsart", "Waldort", "GPS-Breite", "GPS-Länge", "Bemerkung", "Frei1", "Frei2", "Frei3", "AHL", "Polterlänge_v", "Polterlänge_h", "Sektionslänge", "Volumen_C", "Polterlänge_Av", "Polterlänge_Ah", "Polterlänge_A", "Polterlänge_Bv", "Polterlänge_Bh", "Polterlänge_B", "Höhe_A", "Höhe_B", "Volumen_A", "Volumen_B", "Gesamtvolumen", "Reduktionsfaktor", "Raummeter", "Umrechnungsfaktor" , "Festmeter"});
            if (idType == 5) this.cbFeldname.Items.AddRange(new object[] { "Stück", "Holzart", "Holzsorte", "Güte", "Stärkeklasse", "Raummeter", "Festmeter", "%Anteil" });
            if (idType == 6) this.cbFeldname.Items.AddRange(new object[] { "Stück", "Holzart", "Holzsorte", "Güte", "Stärkeklasse", "Raummeter", "Festmeter", "Einzelpreis", "Preis" });
            this.cbAusrichtung.Items.AddRange(new object[] { "links", "mittig", "rechts" });
            bChanged = false;
            // Sections 5 and 6 have a fixed field set, so adding, clearing and renaming fields are
            // disabled. For 5, FillFelder enables adding again when exactly seven fields exist.
            bool bhide = true;
            if (idType == 5 || idType == 6) bhide = false;
            this.btNeuesFeld.Enabled = bhide;
            this.btLeeren.Enabled = bhide;
            this.cbFeldname.Enabled = bhide;
            bhide = false;
            // Only idType 4 shows the line selector. The grid then starts 50 pixels lower and is
            // 50 pixels shorter, so its bottom stays at 462 in both cases (62+400 and 12+450).
            if (idType == 4)
            {
                this.grid.Top = 62;
                this.grid.Height = 400;
                bhide = true;
            }
            else
            {
                this.grid.Top = 12;
                this.grid.Height = 450;
            }
            this.label1.Visible = bhide;
            this.cbEingabezeile.Visible = bhide;
            this.btEingabezeileLoeschen.Visible = bhide;
            this.btNeueEingabezeile.Visible = bhide;

            ReadKonfig();
        }

        /// <summary>
        /// Reloads the document from disk, so any unsaved in-memory changes are dropped. Errors,
        /// including a missing Konfiguration root, end in a message box and leave the grid as it
        /// was.
        /// </summary>
        private void ReadKonfig()
        {
            try
            {
                using (StreamReader _Reader = new StreamReader(Globals.konfigoberflaeche, System.Text.Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(_Reader);
                    node_konfig = doc.SelectSingleNode("Konfiguration");
                    // Missing sections are created only in memory; they reach the file only when
                    // Speichern runs.
                    if (node_konfig.SelectSingleNode("Ausdruck") == null)
                    {
                        XmlElement el = doc.CreateElement("Ausdruck");
                        node_konfig.AppendChild(el);
                    }
                    node_ausdruck = node_konfig.SelectSingleNode("Ausdruck");
                    if (node_ausdruck.SelectSingleNode("Aufnahmeliste") == null)
                    {
                        XmlElement el = doc.CreateElement("Aufnahmeliste");
                        node_ausdruck.AppendChild(el);
                    }
                    node_ausdruck_aufnahmeliste = node_ausdruck.SelectSingleNode("Aufnahmeliste");
                    if (node_ausdruck_aufnahmeliste.SelectSingleNode("Rundholz") == null)
                    {
                        XmlElement el = doc.CreateElement("Rundholz");
                        node_ausdruck_aufnahmeliste.AppendChild(el);
                    }
                    if (node_ausdruck_aufnahmeliste.SelectSingleNode("Schichtholz") == null)
                    {
                        XmlElement el = doc.CreateElement("Schichtholz");
                        node_ausdruck_aufnahmeliste.AppendChild(el);
                    }
                    if (node_ausdruck_aufnahmeliste.SelectSingleNode("Mantelvermessung") == null)
                    {
                        XmlElement el = doc.CreateElement("Mantelvermessung");
                        node_ausdruck_aufnahmeliste.AppendChild(el);
                    }
                    if (node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung") == null)
                    {
                        XmlElement el = doc.CreateElement("Sektionsvermessung");
                        node_ausdruck_aufnahmeliste.AppendChild(el);
                    }
                    // Verdichtung must exist before Rechnung is created, because Rechnung copies
                    // its content.
                    if (node_ausdruck.SelectSingleNode("Verdichtung") == null)
                    {
                        XmlElement el = doc.CreateElement("Verdichtung");
                        node_ausdruck.AppendChild(el);
                    }
                    if (node_ausdruck.SelectSingleNode("Rechnung") == null)
                    {
                        // A new Rechnung starts with all Verdichtung fields plus Einzelpreis and
                        // Preis, both 200 wide and aligned right.
                        XmlElement el = doc.CreateElement("Rechnung");
                        el.InnerXml = node_ausdruck.SelectSingleNode("Verdichtung").InnerXml;
                        node_ausdruck.AppendChild(el);

                        XmlElement felder = doc.CreateElement("Feld");
                        el = doc.CreateElement("Feldname");
                        el.InnerText = "Einzelpreis";
                        felder.AppendChild(el);
                        el = doc.CreateElement("Text");
                        el.InnerText = "EUR/";
                        felder.AppendChild(el); 
                        el = doc.CreateElement("Breite");
                        el.InnerText = "200";
                        felder.AppendChild(el);
                        el = doc.CreateElement("Ausrichtung");
                        el.InnerText = "rechts";
                        felder.AppendChild(el);
                        node_ausdruck.SelectSingleNode("Rechnung").AppendChild(felder);

                        felder = doc.CreateElement("Feld");
                        el = doc.CreateElement("Feldname");
                        el.InnerText = "Preis";
                        felder.AppendChild(el);
                        el = doc.CreateElement("Text");
                        el.InnerText = "EUR";
                        felder.AppendChild(el);
                        el = doc.CreateElement("Breite");
                        el.InnerText = "200";
                        felder.AppendChild(el);
                        el = doc.CreateElement("Ausrichtung");
                        el.InnerText = "rechts";
                        felder.AppendChild(el);
                        node_ausdruck.SelectSingleNode("Rechnung").AppendChild(felder);
                    }

                    if (idType == 1) node_ausdruck_aufnahmeliste_rundholz = node_ausdruck_aufnahmeliste.SelectSingleNode("Rundholz");
                    if (idType == 2) node_ausdruck_aufnahmeliste_rundholz = node_ausdruck_aufnahmeliste.SelectSingleNode("Schichtholz");
                    if (idType == 3) node_ausdruck_aufnahmeliste_rundholz = node_ausdruck_aufnahmeliste.SelectSingleNode("Mantelvermessung");
                    if (idType == 4) node_ausdruck_aufnahmeliste_rundholz = node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung");
                    if (idType == 5) node_ausdruck_aufnahmeliste_rundholz = node_ausdruck.SelectSingleNode("Verdichtung");
                    if (idType == 6) node_ausdruck_aufnahmeliste_rundholz = node_ausdruck.SelectSingleNode("Rechnung");

                    // If Sektionsvermessung has no Zeile yet, its current content is moved into
                    // one new Zeile, so later code can always go through Zeile[iZeile].
                    if (idType == 4)
                    {
                        if (node_ausdruck_aufnahmeliste_rundholz.SelectSingleNode("Zeile") == null)
                        {
                            XmlElement el = doc.CreateElement("Zeile");
                            el.InnerXml = node_ausdruck_aufnahmeliste_rundholz.InnerXml;
                            // Clearing the parent first keeps the fields from being present both
                            // directly and inside the new Zeile.
                            node_ausdruck_aufnahmeliste_rundholz.InnerXml = "";
                            node_ausdruck_aufnahmeliste_rundholz.AppendChild(el);
                        }
                    }
                    FillFelder();

                    _Reader.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the grid from the XML. For idType 4 it also refills the line selector and
        /// switches the edited node to Zeile[iZeile].
        /// </summary>
        private void FillFelder()
        {
            if(idType == 4)
            {
                // Refilling and selecting the combo box would otherwise run
                // cbEingabezeile_SelectedIndexChanged and reload the file.
                bCanSelect = false;
                cbEingabezeile.Items.Clear();
                // Items are the numbers 1 to n. With three Zeile elements the list is 1, 2, 3.
                for(int i = 0; i < node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung").SelectNodes("Zeile").Count; i++) cbEingabezeile.Items.Add(i+1);
                // SelectedItem is matched against the boxed integers added above; iZeile 0 selects
                // item 1.
                cbEingabezeile.SelectedItem = iZeile + 1;
                bCanSelect = true;
                node_ausdruck_aufnahmeliste_rundholz = node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung").SelectNodes("Zeile")[iZeile];
            }
            node_ausdruck_aufnahmeliste_rundholz_felder = node_ausdruck_aufnahmeliste_rundholz.SelectNodes("Feld");
            // Rows are cleared so that row i again matches element i of the new node list.
            this.grid.Rows.Clear();
            for (int i = 0; i < node_ausdruck_aufnahmeliste_rundholz_felder.Count; i++)
            {
                Feld(i);
            }
            // Verdichtung allows one extra field beyond its seven, so adding is possible only at
            // exactly seven.
            if (idType == 5) if (node_ausdruck_aufnahmeliste_rundholz_felder.Count == 7) { this.btNeuesFeld.Enabled = true; } else { this.btNeuesFeld.Enabled = false; }
        }
        /// <summary>
        /// Adds one grid row for Feld i. Each Feld must have all four child elements, otherwise
        /// reading InnerText fails.
        /// </summary>
        private void Feld(int i)
        {
            // The first column is a two-digit label: i = 0 gives "Feld01", i = 9 gives "Feld10".
            // The last three cells hold the delete, up and down glyphs.
            Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(new string[] {
                "Feld" + string.Format("{0:00}", i+1),
                node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText,
                node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText,
                node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Breite").InnerText,
                node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Ausrichtung").InnerText,
                "X",
                "˄",
                "˅"
            });
            row.Height = 23;
            this.grid.Rows.Add(row);
        }

        private void btSpeichern_Click(object sender, EventArgs e)
        {
            // Ending the edit first runs grid_AfterCustomEdit, so the value still in an editor
            // reaches the grid before it is saved.
            grid.EndEdit();
            Speichern();
            this.Close();
        }

        /// <summary>
        /// Copies the four editable columns back into the cached Feld nodes. It expects the grid to
        /// have at least as many rows as there are nodes, which FillFelder ensures.
        /// </summary>
        private void UpdateFelder()
        {
            for (int i = 0; i < node_ausdruck_aufnahmeliste_rundholz_felder.Count; i++)
            {
                node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText = grid.Cells[i, 1].Text;
                node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText = grid.Cells[i, 2].Text;
                node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Breite").InnerText = grid.Cells[i, 3].Text;
                node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Ausrichtung").InnerText = grid.Cells[i, 4].Text;
            }
        }

        /// <summary>
        /// Copies the grid into the document, then overwrites the whole file as indented UTF-8 XML.
        /// Errors are only shown in a message box.
        /// </summary>
        private void Speichern()
        {
            try
            {
                UpdateFelder();
                using (StreamWriter _Writer = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    Konvertieren.Konverieren.CollapseEmptyElements(doc);

                    var settings = new XmlWriterSettings
                    {
                        Indent = true
                    };
                    XmlWriter writer = XmlWriter.Create(_Writer, settings);
                    doc.Save(writer);

                    _Writer.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void btNeuesFeld_Click(object sender, EventArgs e)
        {
            // Grid edits are first stored in the XML, because FillFelder rebuilds the rows from it
            // afterwards.
            UpdateFelder();
            if (node_ausdruck_aufnahmeliste_rundholz_felder.Count > 0)
            {
                // The new field is a deep copy of the last child, so it starts with all values of
                // the last field.
                XmlNode new_field = node_ausdruck_aufnahmeliste_rundholz.LastChild.Clone();
                // In Verdichtung the only field that can be added is the percentage share, so the
                // copy is renamed.
                if (idType == 5)
                {
                    new_field.SelectSingleNode("Feldname").InnerText = "%Anteil";
                    new_field.SelectSingleNode("Text").InnerText = "%";
                }
                node_ausdruck_aufnahmeliste_rundholz.AppendChild(new_field);
            }
            else
            {
                // With no fields yet, an empty Feld with four empty children is created.
                // SelectSingleNode("Feld") then finds exactly this new element.
                XmlElement el = doc.CreateElement("Feld");
                node_ausdruck_aufnahmeliste_rundholz.AppendChild(el);
                el = doc.CreateElement("Feldname");
                node_ausdruck_aufnahmeliste_rundholz.SelectSingleNode("Feld").AppendChild(el);
                el = doc.CreateElement("Text");
                node_ausdruck_aufnahmeliste_rundholz.SelectSingleNode("Feld").AppendChild(el);
                el = doc.CreateElement("Breite");
                node_ausdruck_aufnahmeliste_rundholz.SelectSingleNode("Feld").AppendChild(el);
                el = doc.CreateElement("Ausrichtung");
                node_ausdruck_aufnahmeliste_rundholz.SelectSingleNode("Feld").AppendChild(el);
            }
            FillFelder();
            bChanged = true;
        }

        /// <summary>
        /// Despite the button text, the first field is kept. From five fields, four are removed and
        /// one remains, which btNeuesFeld can later copy.
        /// </summary>
        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie alle Felder löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int i = 1; i < node_ausdruck_aufnahmeliste_rundholz_felder.Count; i++) node_ausdruck_aufnahmeliste_rundholz.RemoveChild(node_ausdruck_aufnahmeliste_rundholz_felder[i]);
                FillFelder();
                bChanged = true;
            }
        }

        /// <summary>
        /// Writes the editor value into the edited cell. Breite comes from the NumericUpDown, so it
        /// lies between 0 and 999.
        /// </summary>
        private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            if (!e.Cell.Header && e.Cell.Column == columnFeldname) e.Cell.Data = (string)cbFeldname.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnText) e.Cell.Data = tbText.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnBreite) e.Cell.Data = tbBreite.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnAusrichtung) e.Cell.Data = (string)cbAusrichtung.SelectedItem;
            // The cell is deselected and selected again, so it ends up selected after the edit.
            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// Loads the cell text into its editor. bCanSelect is off meanwhile, so this does not count
        /// as a user change.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == columnFeldname) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnText) tbText.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnBreite) tbBreite.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnAusrichtung) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            bCanSelect = true;
        }

        /// <summary>
        /// Handles clicks on the last three columns. With eight columns, index 5 is delete, 6 is up
        /// and 7 is down.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            // In Verdichtung only the eighth row (index 7), the optional extra field, can be
            // deleted.
            if (idType == 5)
                if (grid.ActiveColumnIndex == grid.Columns.Count - 3 && grid.ActiveRowIndex == 7)
                {
                    if (MessageBox.Show("Wollen Sie das Feld löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            UpdateFelder();
                            int iSelectedRow = grid.ActiveRowIndex;
                            node_ausdruck_aufnahmeliste_rundholz.RemoveChild(node_ausdruck_aufnahmeliste_rundholz_felder[iSelectedRow]); FillFelder(); bChanged = true;
                        }
                        catch
                        {
                        }
                    }
                    grid.ActiveColumnIndex = -1;
                }

            // Sections 5 and 6 allow no other deletes or moves.
            if (idType == 5 || idType == 6 ) return;

            // löschen
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3 && grid.Rows.Count > 1)
            {
                // Deleting is offered only while more than one row exists, so at least one field
                // always remains.
                if (MessageBox.Show("Wollen Sie das Feld löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        UpdateFelder();
                        int iSelectedRow = grid.ActiveRowIndex;
                        // Failures while removing are ignored and the grid stays as it was.
                        node_ausdruck_aufnahmeliste_rundholz.RemoveChild(node_ausdruck_aufnahmeliste_rundholz_felder[iSelectedRow]); FillFelder(); bChanged = true;
                    }
                    catch
                    {
                    }
                }
                // The active column is cleared whether or not the user confirmed.
                grid.ActiveColumnIndex = -1;
            }
            // nach oben
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
            {
                // Moves the field up: with A, B, C and row 2 clicked, C is copied, removed and
                // inserted before B, giving A, C, B. The cached list still holds B at index 1
                // after the removal.
                UpdateFelder();
                int iSelected = grid.ActiveRowIndex;
                XmlNode newchild = node_ausdruck_aufnahmeliste_rundholz_felder[iSelected].Clone();
                node_ausdruck_aufnahmeliste_rundholz.RemoveChild(node_ausdruck_aufnahmeliste_rundholz_felder[iSelected]);
                node_ausdruck_aufnahmeliste_rundholz.InsertBefore(newchild, node_ausdruck_aufnahmeliste_rundholz_felder[iSelected - 1]);
                FillFelder();
                bChanged = true;
            }
            // nach unten
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
            {
                // Moves the field down: with A, B, C and row 0 clicked, A is copied, removed and
                // inserted after B, giving B, A, C. The last row cannot move down.
                UpdateFelder();
                int iSelected = grid.ActiveRowIndex;
                XmlNode newchild = node_ausdruck_aufnahmeliste_rundholz_felder[iSelected].Clone();
                node_ausdruck_aufnahmeliste_rundholz.RemoveChild(node_ausdruck_aufnahmeliste_rundholz_felder[iSelected]);
                node_ausdruck_aufnahmeliste_rundholz.InsertAfter(newchild, node_ausdruck_aufnahmeliste_rundholz_felder[iSelected+1]);
                FillFelder();
                bChanged = true;
            }
        }

        /// <summary>
        /// Also attached to tbText; Return commits the current cell.
        /// </summary>
        private void tbBreite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) grid.EndEdit();
        }

        private void btAbbruch_Click(object sender, EventArgs e)
        {
            // Without changes the form closes. Otherwise a Yes saves and closes through
            // btSpeichern_Click, and a No saves nothing here.
            if (!bChanged) this.Close();
            else
            {
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) btSpeichern_Click(sender, e);
            }
        }

        private void tbBreite_Enter(object sender, EventArgs e)
        {
            // Selects up to three characters, the most digits allowed by the maximum of 999, so
            // typing replaces the whole value.
            tbBreite.Select(0, 3);
        }

        private void tbBreite_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        /// <summary>
        /// Shared by both drop-downs; a choice commits the cell at once.
        /// </summary>
        private void cbFeldname_SelectedIndexChanged(object sender, EventArgs e)
        {
            grid.EndEdit();
            if(bCanSelect) bChanged = true;
        }

        private void cbFeldname_Enter(object sender, EventArgs e)
        {
            // Opens the list as soon as the editor gets focus, so one click shows the choices.
            cbFeldname.DroppedDown = true;
        }

        private void cbFeldname_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbAusrichtung_Enter(object sender, EventArgs e)
        {
            cbAusrichtung.DroppedDown = true;
        }

        private void cbAusrichtung_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        /// <summary>
        /// Adds a Zeile for idType 4. It copies the last one and keeps only its first field.
        /// </summary>
        private void btNeueEingabezeile_Click(object sender, EventArgs e)
        {
            // If the user declines, unsaved edits still stay in memory and are written by any
            // later save.
            if (bChanged) if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) Speichern();
            // A deep copy of the last Zeile, including all its fields.
            XmlNode new_node = node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung").LastChild.Clone();
            node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung").AppendChild(new_node);
            // The new line becomes the current one; with three lines before, iZeile becomes 3.
            iZeile = node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung").SelectNodes("Zeile").Count - 1;
            // The first FillFelder points the cached list at the new Zeile's fields, so the loop
            // below removes fields from that copy only.
            FillFelder();
            for (int i = 1; i < node_ausdruck_aufnahmeliste_rundholz_felder.Count; i++ )
                node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung").SelectNodes("Zeile")[iZeile].RemoveChild(node_ausdruck_aufnahmeliste_rundholz_felder[i]);
            // Rebuilds the grid for the single field left.
            FillFelder();
            bChanged = true;
        }

        private void cbEingabezeile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only on user selection, not when FillFelder refills the list.
            if (bCanSelect)
            {
                // If the user declines saving, the reload below drops the unsaved edits.
                if (bChanged) if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) Speichern();
                iZeile = cbEingabezeile.SelectedIndex;
                // Reloads the file and shows the chosen line; FillFelder then uses the new iZeile.
                ReadKonfig();
                bChanged = false;
            }
        }

        private void btEingabezeileLoeschen_Click(object sender, EventArgs e)
        {
            // The first line (index 0) cannot be deleted.
            if(cbEingabezeile.SelectedIndex > 0)
            {
                if (MessageBox.Show("Wollen Sie die Zeile löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung").RemoveChild(node_ausdruck_aufnahmeliste.SelectSingleNode("Sektionsvermessung").SelectNodes("Zeile")[iZeile]);
                        // The deletion is saved at once, along with any pending grid edits.
                        Speichern();
                        bChanged = false;
                        iZeile--;
                        ReadKonfig();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Counts only user typing, not text loaded by grid_BeforeCustomEdit.
        /// </summary>
        private void tbText_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void tbBreite_ValueChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }
    }
}
