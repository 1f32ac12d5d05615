/*
 * Provides a dialog for editing bark deduction tables held in the XML file at
 * Globals.konfigoberflaeche, under Konfiguration/Daten/Holzdaten/Rindentabellen. ReadKonfig loads
 * the whole document into doc and caches the selected Tabelle, its Variante and its Rindenabzug
 * nodes. FillRindentabellen rebuilds the combo boxes and the grid from those nodes. Before any
 * structural change, the handlers copy grid cells back into the XML with UpdateRindentabellen,
 * change the document, and then refill the grid. Speichern writes the entire document back to the
 * file. bChanged tracks unsaved edits, and bCanSelect keeps changes the code makes to its own
 * controls from counting as user edits.
 */
using Konvertieren;
using Resco.Controls.SmartGrid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Konfiguration {
    public class Rindentabellen : Form {
        /// <summary>
        /// In-memory copy of the whole configuration file. Every edit is made here and reaches disk
        /// only through Speichern.
        /// </summary>
        private XmlDocument doc;

        private XmlNode node_konfig;

        private XmlNode node_rinden;

        /// <summary>
        /// The Tabelle element at position iTabelle. It is re-fetched on every refill so it follows
        /// insertions and deletions.
        /// </summary>
        private XmlNode node_rinden_tabelle;

        private XmlNode node_rinden_tabelle_variante;

        /// <summary>
        /// The Rindenabzug children of the current table, in document order. Position i matches
        /// grid row i.
        /// </summary>
        private XmlNodeList node_rinden_tabelle_abzuege;

        /// <summary>
        /// Set when the user edits something not yet saved. It decides whether switching tables,
        /// creating a table or cancelling asks to save first.
        /// </summary>
        private bool bChanged;

        /// <summary>
        /// Zero-based position of the current Tabelle among all Tabelle elements. It also serves as
        /// the index into cbTabelle.
        /// </summary>
        private int iTabelle = 0;

        private Button btSpeichern;

        private Button btLeeren;

        private Button btNeuerRindenabzug;

        private SmartGrid grid;

        private Column columnNummer;

        private Column columnAbzug;

        private Column columnDmVon;

        private MyTextBox tbAbzug;

        private NumericUpDown tbDmVon;

        private Column columnDmBis;

        private NumericUpDown tbDmBis;

        private Column columnLoeschen;

        private Button btLoeschen;

        /// <summary>
        /// False while the code itself sets combo box indexes or editor text, so their change
        /// events neither mark the form dirty nor switch tables.
        /// </summary>
        private bool bCanSelect = false;

        private ComboBox cbTabelle;

        private Label label1;

        private Button btNeueTabelle;

        private Button btTabelleLoeschen;

        private Style style1;

        private Button btAbbruch;

        private Column columnUp;

        private Column columnDown;

        private ComboBox cbVariante;

        private Label lbVariante;

        private IContainer components = null;

        public Rindentabellen() {
            InitializeComponent();
            // The delete, up and down columns take their icons from image lists owned by the main
            // form.
            columnLoeschen.ImageList = Program.mainform.imageList1;
            columnLoeschen.ImageMember = "0";
            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";
            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";
            StartPosition = FormStartPosition.CenterScreen;
            // The item order must stay aligned with the stored codes: index 0 is "c", 1 is "%", 2
            // is "S" and 3 is "P". Both FillRindentabellen and UpdateRindentabellen map by this
            // position.
            cbVariante.Items.AddRange(new object[]
            {
                "Bereich in 'cm'",
                "Bereich in '%'",
                "Stützwert in 'cm'",
                "Stützwert in '%'"
            });
            iTabelle = 0;
            // Loading can fill the combo boxes and create missing elements. The flag is cleared
            // afterwards so a freshly opened dialog never counts as changed.
            ReadKonfig();
            bChanged = false;
        }

        /// <summary>
        /// Reloads the file from disk, which discards any unsaved changes in doc. Missing
        /// Rindentabellen, Tabelle or Variante elements are created in memory only, with "c" as the
        /// default Variante. If the Konfiguration/Daten/Holzdaten path is absent, an exception is
        /// thrown and shown in a message box, and the form is left unfilled.
        /// </summary>
        private void ReadKonfig() {
            try {
                using (StreamReader streamReader = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8)) {
                    doc = new XmlDocument();
                    doc.Load(streamReader);
                    node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
                    if (node_konfig.SelectSingleNode("Rindentabellen") == null) {
                        XmlElement newChild = doc.CreateElement("Rindentabellen");
                        node_konfig.AppendChild(newChild);
                    }
                    node_rinden = node_konfig.SelectSingleNode("Rindentabellen");
                    if (node_rinden.SelectSingleNode("Tabelle") == null) {
                        XmlElement newChild2 = doc.CreateElement("Tabelle");
                        node_rinden.AppendChild(newChild2);
                    }
                    // iTabelle must be a valid index here. Callers set it before reloading, for
                    // example to the last table or to one before a deleted table.
                    node_rinden_tabelle = node_rinden.SelectNodes("Tabelle")[iTabelle];
                    if (node_rinden_tabelle.SelectSingleNode("Variante") == null) {
                        XmlElement xmlElement = doc.CreateElement("Variante");
                        xmlElement.InnerText = "c";
                        node_rinden_tabelle.AppendChild(xmlElement);
                    }
                    node_rinden_tabelle_variante = node_rinden_tabelle.SelectSingleNode("Variante");
                    node_rinden_tabelle_abzuege = node_rinden_tabelle.SelectNodes("Rindenabzug");
                    FillRindentabellen();
                    streamReader.Close();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the whole view from the XML, so every caller that changed the document calls
        /// this afterwards. Grid edits that have not been copied back with UpdateRindentabellen are
        /// lost.
        /// </summary>
        private void FillRindentabellen() {
            bCanSelect = false;
            cbTabelle.Items.Clear();
            // Tables are listed by their 1-based number. For example, three Tabelle elements give
            // the items 1, 2 and 3.
            for (int i = 0; i < node_rinden.SelectNodes("Tabelle").Count; i++) {
                cbTabelle.Items.Add(i + 1);
            }

            // A table used by a Holzart gets that wood type's name appended, as "2 - " followed by
            // the name. Only the first Holzart whose Tabelle text equals the number is used,
            // because of the break.
            if (node_konfig.SelectSingleNode("Holzarten") != null) {
                for (int j = 0; j < cbTabelle.Items.Count; j++) {
                    for (int k = 0; k < node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart").Count; k++) {
                        if (node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart")[k].SelectSingleNode("Tabelle").InnerText == cbTabelle.Items[j].ToString()) {
                            ComboBox.ObjectCollection items = cbTabelle.Items;
                            int index;
                            int index2 = index = j;
                            object obj = items[index];
                            items[index2] = ((obj != null) ? obj.ToString() : null) + " - " + node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart")[k].SelectSingleNode("Name").InnerText;
                            break;
                        }
                    }
                }
            }
            // This is set while bCanSelect is false, so cbTabelle_SelectedIndexChanged ignores it
            // and does not reload.
            cbTabelle.SelectedIndex = iTabelle;

            // Maps the stored single-character code to the variant combo index. A value of any
            // other length or character leaves the selection unchanged.
            string innerText = node_rinden_tabelle_variante.InnerText;
            if (innerText != null) {
                switch (innerText.Length) {
                    case 1:
                        switch (innerText[0]) {
                            case 'c':
                                cbVariante.SelectedIndex = 0;
                                break;
                            case '%':
                                cbVariante.SelectedIndex = 1;
                                break;
                            case 'S':
                                cbVariante.SelectedIndex = 2;
                                break;
                            case 'P':
                                cbVariante.SelectedIndex = 3;
                                break;
                        }
                        break;
                }
            }

            bCanSelect = true;
            // Re-fetches the cached nodes so the grid reflects the document after nodes were
            // added, removed or moved.
            node_rinden_tabelle = node_rinden.SelectNodes("Tabelle")[iTabelle];
            node_rinden_tabelle_variante = node_rinden_tabelle.SelectSingleNode("Variante");
            node_rinden_tabelle_abzuege = node_rinden_tabelle.SelectNodes("Rindenabzug");

            string innerText2 = node_rinden_tabelle_variante.InnerText;
            if (innerText2 != null) {
                switch (innerText2.Length) {
                    case 1:
                        // The support-value variants 'S' and 'P' use a single diameter: the "Dm
                        // von" column is collapsed to zero width and the DmBis column acts as
                        // "Dm". The range variants 'c' and '%' show both columns. The Abzug header
                        // shows the unit, either cm or %.
                        switch (innerText2[0]) {
                            case 'P':
                                columnDmBis.HeaderText = "Dm";
                                columnDmVon.MinimumWidth = (columnDmVon.Width = 0);
                                columnAbzug.HeaderText = "%";
                                break;
                            case 'S':
                                columnDmBis.HeaderText = "Dm";
                                columnDmVon.MinimumWidth = (columnDmVon.Width = 0);
                                columnAbzug.HeaderText = "cm";
                                break;
                            default:
                                if (innerText2 == "%") {
                                    columnDmBis.HeaderText = "Dm bis";
                                    columnDmVon.MinimumWidth = (columnDmVon.Width = 90);
                                    columnAbzug.HeaderText = "%";
                                }
                                break;
                            case 'c':
                                columnDmBis.HeaderText = "Dm bis";
                                columnDmVon.MinimumWidth = (columnDmVon.Width = 90);
                                columnAbzug.HeaderText = "cm";
                                break;
                        }
                        break;
                }
            }

            grid.Rows.Clear();
            for (int i2 = 0; i2 < node_rinden_tabelle_abzuege.Count; i2++) {
                Rindentabelle(i2);
            }
        }

        /// <summary>
        /// Adds grid row i from Rindenabzug i. Cell 0 is the running number padded to two digits,
        /// so i = 0 gives "01". Cells 1 to 3 are DmVon, DmBis and Abzug, the same indices
        /// UpdateRindentabellen reads back. The last three cells are the delete, up and down
        /// buttons.
        /// </summary>
        private void Rindentabelle(int i) {
            Row row = new Row(new string[]
            {
                string.Format("{0:00}", i + 1),
                node_rinden_tabelle_abzuege[i].SelectSingleNode("DmVon").InnerText,
                node_rinden_tabelle_abzuege[i].SelectSingleNode("DmBis").InnerText,
                node_rinden_tabelle_abzuege[i].SelectSingleNode("Abzug").InnerText,
                "X",
                "˄",
                "˅"
            });
            row.Height = 23;
            grid.Rows.Add(row);
        }

        private void btSpeichern_Click(object sender, EventArgs e) {
            // Commits an open cell editor first so its value is in the grid before Speichern
            // copies the grid into the XML.
            grid.EndEdit();
            Speichern();
            Close();
        }

        /// <summary>
        /// Writes the selected variant code and the grid's DmVon, DmBis and Abzug texts into the
        /// cached nodes, row by row. Grid row i is paired with Rindenabzug i, so the grid and the
        /// cached list must have been built together by FillRindentabellen.
        /// </summary>
        private void UpdateRindentabellen() {
            switch (cbVariante.SelectedIndex) {
                case 0:
                    node_rinden_tabelle_variante.InnerText = "c";
                    break;
                case 1:
                    node_rinden_tabelle_variante.InnerText = "%";
                    break;
                case 2:
                    node_rinden_tabelle_variante.InnerText = "S";
                    break;
                case 3:
                    node_rinden_tabelle_variante.InnerText = "P";
                    break;
            }

            for (int i = 0; i < node_rinden_tabelle_abzuege.Count; i++) {
                node_rinden_tabelle_abzuege[i].SelectSingleNode("DmVon").InnerText = grid.Cells[i, 1].Text;
                node_rinden_tabelle_abzuege[i].SelectSingleNode("DmBis").InnerText = grid.Cells[i, 2].Text;
                node_rinden_tabelle_abzuege[i].SelectSingleNode("Abzug").InnerText = grid.Cells[i, 3].Text;
            }
        }

        /// <summary>
        /// Copies the grid into the XML, passes doc through Konverieren.CollapseEmptyElements, then
        /// overwrites the whole file as indented UTF-8. Errors are only shown in a message box, so
        /// callers continue as if the save had succeeded.
        /// </summary>
        private void Speichern() {
            try {
                UpdateRindentabellen();
                using (StreamWriter streamWriter = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8)) {
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriter w = XmlWriter.Create(streamWriter, new XmlWriterSettings {
                        Indent = true
                    });
                    doc.Save(w);
                    streamWriter.Close();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copying the grid into the XML first keeps pending edits, because FillRindentabellen then
        /// rebuilds the grid from the XML. The new entry has empty DmVon, DmBis and Abzug children
        /// and is appended after the existing entries.
        /// </summary>
        private void btNeuerRindenabzug_Click(object sender, EventArgs e) {
            grid.EndEdit();
            UpdateRindentabellen();
            XmlElement xmlElement = doc.CreateElement("Rindenabzug");
            XmlElement newChild = doc.CreateElement("DmVon");
            xmlElement.AppendChild(newChild);
            newChild = doc.CreateElement("DmBis");
            xmlElement.AppendChild(newChild);
            newChild = doc.CreateElement("Abzug");
            xmlElement.AppendChild(newChild);
            node_rinden_tabelle.AppendChild(xmlElement);
            FillRindentabellen();
            bChanged = true;
        }

        private void btLeeren_Click(object sender, EventArgs e) {
            // Removes the entries from the in-memory document only. They stay on disk until the
            // next save.
            if (MessageBox.Show("Wollen Sie alle Rindenabzüge löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                for (int i = 0; i < node_rinden_tabelle_abzuege.Count; i++) {
                    node_rinden_tabelle.RemoveChild(node_rinden_tabelle_abzuege[i]);
                }
                FillRindentabellen();
                bChanged = true;
            }
        }

        /// <summary>
        /// Moves the editor value into the cell when editing ends. The Abzug text is parsed with
        /// '.' turned into ',' and, failing that, with ',' turned into '.', so either decimal
        /// separator is accepted under the current culture. Input that parses neither way becomes
        /// 0. The result is shown with two decimals, so "1.5" is stored as 1.50, written with the
        /// culture's separator.
        /// </summary>
        private void grid_AfterCustomEdit(object sender, CustomEditEventArgs e) {
            if (!e.Cell.Header && e.Cell.Column == columnDmVon) {
                e.Cell.Data = tbDmVon.Text.Trim();
            }
            if (!e.Cell.Header && e.Cell.Column == columnDmBis) {
                e.Cell.Data = tbDmBis.Text.Trim();
            }
            if (!e.Cell.Header && e.Cell.Column == columnAbzug) {
                double num = 0.0;
                try {
                    num = Convert.ToDouble(tbAbzug.Text.Trim().Replace('.', ','));
                } catch {
                    try {
                        num = Convert.ToDouble(tbAbzug.Text.Trim().Replace(',', '.'));
                    } catch {
                    }
                }
                e.Cell.Data = string.Format("{0:0.00}", num);
            }
            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// Loads the cell text into the matching editor. bCanSelect is off meanwhile so the
        /// editors' change handlers do not flag this as a user edit.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, CustomEditEventArgs e) {
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == columnDmVon) {
                tbDmVon.Text = e.Cell.Text;
            }
            if (!e.Cell.Header && e.Cell.Column == columnDmBis) {
                tbDmBis.Text = e.Cell.Text;
            }
            if (!e.Cell.Header && e.Cell.Column == columnAbzug) {
                tbAbzug.Text = e.Cell.Text;
            }
            bCanSelect = true;
        }

        /// <summary>
        /// Commits any open edit, and marks the form changed only for user-driven selections.
        /// </summary>
        private void cbFeldname_SelectedIndexChanged(object sender, EventArgs e) {
            grid.EndEdit();
            if (bCanSelect) {
                bChanged = true;
            }
        }

        /// <summary>
        /// Columns are counted from the end: with seven columns, index 4 (Count-3) deletes, 5
        /// (Count-2) moves up and 6 (Count-1) moves down. Each action copies the grid into the XML
        /// first so other rows keep their edits.
        /// </summary>
        private void grid_Click(object sender, EventArgs e) {
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3) {
                if (MessageBox.Show("Wollen Sie den Rindenabzug löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    // Errors are swallowed, for example when there is no active row and the index
                    // is -1.
                    try {
                        UpdateRindentabellen();
                        int activeRowIndex = grid.ActiveRowIndex;
                        node_rinden_tabelle.RemoveChild(node_rinden_tabelle_abzuege[activeRowIndex]);
                        FillRindentabellen();
                        bChanged = true;
                    } catch {
                    }
                }
                // Resetting the active column keeps the up and down checks below from also
                // matching after a delete.
                grid.ActiveColumnIndex = -1;
            }
            // Row 0 cannot move up. The entry is cloned, removed and reinserted before its former
            // predecessor, so row 2 becomes row 1.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0) {
                UpdateRindentabellen();
                int activeRowIndex2 = grid.ActiveRowIndex;
                XmlNode node = node_rinden_tabelle_abzuege[activeRowIndex2].Clone();
                node_rinden_tabelle.RemoveChild(node_rinden_tabelle_abzuege[activeRowIndex2]);
                node_rinden_tabelle.InsertBefore(node, node_rinden_tabelle_abzuege[activeRowIndex2 - 1]);
                FillRindentabellen();
                bChanged = true;
            }
            // The last row cannot move down. The clone is reinserted after its former successor,
            // so row 1 becomes row 2.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1) {
                UpdateRindentabellen();
                int activeRowIndex3 = grid.ActiveRowIndex;
                XmlNode node2 = node_rinden_tabelle_abzuege[activeRowIndex3].Clone();
                node_rinden_tabelle.RemoveChild(node_rinden_tabelle_abzuege[activeRowIndex3]);
                node_rinden_tabelle.InsertAfter(node2, node_rinden_tabelle_abzuege[activeRowIndex3 + 1]);
                FillRindentabellen();
                bChanged = true;
            }
        }

        /// <summary>
        /// After the optional save, the file is reloaded, which drops unsaved changes the user
        /// declined to keep. The last table is cloned and appended, so the new table inherits that
        /// table's Variante. The first refill points the cached nodes at the new table, its copied
        /// entries are then removed, and a second refill shows it empty. The new table exists only
        /// in memory until saved.
        /// </summary>
        private void btNeueTabelle_Click(object sender, EventArgs e) {
            if (bChanged && MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                Speichern();
            }
            ReadKonfig();
            XmlNode newChild = node_rinden.LastChild.Clone();
            node_rinden.AppendChild(newChild);
            iTabelle = node_rinden.SelectNodes("Tabelle").Count - 1;
            FillRindentabellen();
            for (int i = 0; i < node_rinden_tabelle_abzuege.Count; i++) {
                node_rinden_tabelle.RemoveChild(node_rinden_tabelle_abzuege[i]);
            }
            FillRindentabellen();
            bChanged = true;
        }

        /// <summary>
        /// Reacts only to user selections. Switching reloads the file, so edits not saved at the
        /// prompt are discarded.
        /// </summary>
        private void cbTabelle_SelectedIndexChanged(object sender, EventArgs e) {
            if (bCanSelect) {
                if (bChanged && MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    Speichern();
                }
                iTabelle = cbTabelle.SelectedIndex;
                ReadKonfig();
                bChanged = false;
            }
        }

        private void btTabelleLoeschen_Click(object sender, EventArgs e) {
            // Index 0 fails this check, so the first table cannot be deleted. The deletion is
            // saved at once and the previous table is shown; deleting table 3 (index 2) leaves
            // iTabelle at 1.
            if (cbTabelle.SelectedIndex > 0 && MessageBox.Show("Wollen Sie die Ri-Tabelle löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                try {
                    node_rinden.RemoveChild(node_rinden.SelectNodes("Tabelle")[iTabelle]);
                    Speichern();
                    bChanged = false;
                    iTabelle--;
                    ReadKonfig();
                } catch {
                }
            }
        }

        /// <summary>
        /// Closes directly when nothing changed. Otherwise a Yes at the prompt saves and closes
        /// through btSpeichern_Click.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e) {
            if (!bChanged) {
                Close();
                return;
            }
            bool flag = MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes;
            if (flag) {
                btSpeichern_Click(sender, e);
            }
        }

        private void tbDmVon_Enter(object sender, EventArgs e) {
            // Selects the first three characters, which is the whole value, since the editors
            // allow at most 999, so typing replaces it.
            tbDmVon.Select(0, 3);
        }

        private void tbDmBis_Enter(object sender, EventArgs e) {
            tbDmBis.Select(0, 3);
        }

        private void tbDmVon_Leave(object sender, EventArgs e) {
            // Leaving an editor or pressing Return commits the value to the grid through EndEdit.
            grid.EndEdit();
        }

        private void tbDmBis_Leave(object sender, EventArgs e) {
            grid.EndEdit();
        }

        private void tbAbzug_TextChanged(object sender, EventArgs e) {
            if (bCanSelect) {
                bChanged = true;
            }
        }

        private void tbDmBis_ValueChanged(object sender, EventArgs e) {
            if (bCanSelect) {
                bChanged = true;
            }
        }

        private void tbDmVon_ValueChanged(object sender, EventArgs e) {
            if (bCanSelect) {
                bChanged = true;
            }
        }

        private void tbAbzug_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                grid.EndEdit();
            }
        }

        private void tbDmBis_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                grid.EndEdit();
            }
        }

        private void tbDmVon_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                grid.EndEdit();
            }
        }

        /// <summary>
        /// Acts only on user selections. When entries exist and the user agrees, they are removed
        /// and the Variante text is set from the new index. UpdateRindentabellen then writes the
        /// letter code for the current selection into Variante, and the refill updates the headers
        /// and column layout for the new variant.
        /// </summary>
        private void cbVariante_SelectedIndexChanged(object sender, EventArgs e) {
            if (bCanSelect) {
                bChanged = true;
                if (node_rinden_tabelle_abzuege.Count > 0) {
                    if (MessageBox.Show("Soll Abzugsvariante gelöscht und geändert werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        for (int i = 0; i < node_rinden_tabelle_abzuege.Count; i++) {
                            node_rinden_tabelle.RemoveChild(node_rinden_tabelle_abzuege[i]);
                        }
                        node_rinden_tabelle_variante.InnerText = (cbVariante.SelectedIndex + 1).ToString();
                    }
                } else {
                    node_rinden_tabelle_variante.InnerText = (cbVariante.SelectedIndex + 1).ToString();
                }
                UpdateRindentabellen();
                FillRindentabellen();
            }
        }

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Column order fixes the cell indices used elsewhere: 0 Nummer, 1 DmVon,
        /// 2 DmBis, 3 Abzug, 4 delete, 5 up, 6 down. The diameter editors allow whole numbers up to
        /// 999, Abzug accepts at most 5 characters, and btAbbruch is the form's cancel button.
        /// </summary>
        private void InitializeComponent() {
            btSpeichern = new Button();
            btLeeren = new Button();
            btNeuerRindenabzug = new Button();
            grid = new SmartGrid();
            columnNummer = new Column();
            columnDmVon = new Column();
            tbDmVon = new NumericUpDown();
            columnDmBis = new Column();
            tbDmBis = new NumericUpDown();
            columnAbzug = new Column();
            tbAbzug = new MyTextBox();
            columnLoeschen = new Column();
            columnUp = new Column();
            columnDown = new Column();
            style1 = new Style();
            btLoeschen = new Button();
            cbTabelle = new ComboBox();
            label1 = new Label();
            btNeueTabelle = new Button();
            btTabelleLoeschen = new Button();
            btAbbruch = new Button();
            cbVariante = new ComboBox();
            lbVariante = new Label();
            ((System.Windows.Forms.Control)grid).SuspendLayout();
            tbDmVon.BeginInit();
            tbDmBis.BeginInit();
            SuspendLayout();
            btSpeichern.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            btSpeichern.Location = new Point(480, 495);
            btSpeichern.Name = "btSpeichern";
            btSpeichern.Size = new Size(100, 50);
            btSpeichern.TabIndex = 2;
            btSpeichern.Text = "Speichern";
            btSpeichern.UseVisualStyleBackColor = true;
            btSpeichern.Click += btSpeichern_Click;
            btLeeren.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            btLeeren.Location = new Point(134, 495);
            btLeeren.Name = "btLeeren";
            btLeeren.Size = new Size(100, 50);
            btLeeren.TabIndex = 20;
            btLeeren.Text = "Alle Löschen";
            btLeeren.UseVisualStyleBackColor = true;
            btLeeren.Click += btLeeren_Click;
            btNeuerRindenabzug.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            btNeuerRindenabzug.Location = new Point(28, 495);
            btNeuerRindenabzug.Name = "btNeuerRindenabzug";
            btNeuerRindenabzug.Size = new Size(100, 50);
            btNeuerRindenabzug.TabIndex = 19;
            btNeuerRindenabzug.Text = "Neuer Rindenabzug";
            btNeuerRindenabzug.UseVisualStyleBackColor = true;
            btNeuerRindenabzug.Click += btNeuerRindenabzug_Click;
            grid.ActiveColumnIndex = -1;
            grid.ActiveRowIndex = -1;
            grid.ColumnHeaderHeight = 23;
            grid.Columns.Add(columnNummer);
            grid.Columns.Add(columnDmVon);
            grid.Columns.Add(columnDmBis);
            grid.Columns.Add(columnAbzug);
            grid.Columns.Add(columnLoeschen);
            grid.Columns.Add(columnUp);
            grid.Columns.Add(columnDown);
            ((System.Windows.Forms.Control)grid).Controls.Add(tbDmVon);
            ((System.Windows.Forms.Control)grid).Controls.Add(tbDmBis);
            ((System.Windows.Forms.Control)grid).Controls.Add(tbAbzug);
            ((System.Windows.Forms.Control)grid).Font = new Font("Tahoma", 9f);
            grid.HeaderFont = new Font("Tahoma", 9f, FontStyle.Bold);
            ((System.Windows.Forms.Control)grid).Location = new Point(28, 62);
            ((System.Windows.Forms.Control)grid).Name = "grid";
            grid.RowHeight = 23;
            grid.ScrollWidth = 20;
            ((System.Windows.Forms.Control)grid).Size = new Size(552, 420);
            grid.Styles.Add(style1);
            ((System.Windows.Forms.Control)grid).TabIndex = 0;
            grid.BeforeCustomEdit += grid_BeforeCustomEdit;
            grid.AfterCustomEdit += grid_AfterCustomEdit;
            ((System.Windows.Forms.Control)grid).Click += grid_Click;
            columnNummer.Alignment = Alignment.TopLeft;
            columnNummer.HeaderText = "Nummer";
            columnNummer.Name = "columnNummer";
            columnNummer.Width = 70;
            columnDmVon.Alignment = Alignment.TopLeft;
            columnDmVon.CellEdit = CellEditType.Custom;
            columnDmVon.CellEditCustomControl = tbDmVon;
            columnDmVon.CustomizeCells = true;
            columnDmVon.EditMode = EditMode.Auto;
            columnDmVon.HeaderText = "Dm von";
            columnDmVon.Name = "columnDmVon";
            columnDmVon.Width = 90;
            tbDmVon.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            tbDmVon.Location = new Point(830, 391);
            tbDmVon.Maximum = new decimal(new int[]
            {
                999,
                0,
                0,
                0
            });
            tbDmVon.Name = "tbDmVon";
            tbDmVon.Size = new Size(51, 22);
            tbDmVon.TabIndex = 36;
            tbDmVon.InterceptArrowKeys = false;
            tbDmVon.ValueChanged += tbDmVon_ValueChanged;
            tbDmVon.Enter += new EventHandler(tbDmVon_Enter);
            tbDmVon.KeyDown += new KeyEventHandler(tbDmVon_KeyDown);
            tbDmVon.Leave += new EventHandler(tbDmVon_Leave);
            columnDmBis.Alignment = Alignment.TopLeft;
            columnDmBis.CellEdit = CellEditType.Custom;
            columnDmBis.CellEditCustomControl = tbDmBis;
            columnDmBis.CustomizeCells = true;
            columnDmBis.EditMode = EditMode.Auto;
            columnDmBis.HeaderText = "Dm bis";
            columnDmBis.Name = "columnDmBis";
            columnDmBis.Width = 90;
            tbDmBis.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            tbDmBis.Location = new Point(908, 392);
            tbDmBis.Maximum = new decimal(new int[]
            {
                999,
                0,
                0,
                0
            });
            tbDmBis.Name = "tbDmBis";
            tbDmBis.Size = new Size(51, 22);
            tbDmBis.TabIndex = 39;
            tbDmBis.InterceptArrowKeys = false;
            tbDmBis.ValueChanged += tbDmBis_ValueChanged;
            tbDmBis.Enter += new EventHandler(tbDmBis_Enter);
            tbDmBis.KeyDown += new KeyEventHandler(tbDmBis_KeyDown);
            tbDmBis.Leave += new EventHandler(tbDmBis_Leave);
            columnAbzug.Alignment = Alignment.TopLeft;
            columnAbzug.CellEdit = CellEditType.Custom;
            columnAbzug.CellEditCustomControl = tbAbzug;
            columnAbzug.CustomizeCells = true;
            columnAbzug.EditMode = EditMode.Auto;
            columnAbzug.HeaderText = "cm";
            columnAbzug.Name = "columnAbzug";
            columnAbzug.Width = 80;
            tbAbzug.Location = new Point(821, 391);
            tbAbzug.MaxLength = 5;
            tbAbzug.Name = "tbAbzug";
            tbAbzug.Size = new Size(51, 20);
            tbAbzug.TabIndex = 36;
            tbAbzug.TextChanged += new EventHandler(tbAbzug_TextChanged);
            tbAbzug.KeyDown += new KeyEventHandler(tbAbzug_KeyDown);
            columnLoeschen.Alignment = Alignment.TopLeft;
            columnLoeschen.AlternatingStyle = "style1";
            columnLoeschen.CustomizeCells = true;
            columnLoeschen.ImageMember = "0";
            columnLoeschen.Name = "columnLoeschen";
            columnLoeschen.SelectionStyle = "style1";
            columnLoeschen.Style = "style1";
            columnLoeschen.Width = 30;
            columnUp.Alignment = Alignment.TopLeft;
            columnUp.AlternatingStyle = "style1";
            columnUp.CustomizeCells = true;
            columnUp.ImageMember = "0";
            columnUp.Name = "columnUp";
            columnUp.SelectionStyle = "style1";
            columnUp.Style = "style1";
            columnUp.Width = 30;
            columnDown.Alignment = Alignment.TopLeft;
            columnDown.AlternatingStyle = "style1";
            columnDown.CustomizeCells = true;
            columnDown.ImageMember = "0";
            columnDown.Name = "columnDown";
            columnDown.SelectionStyle = "style1";
            columnDown.Style = "style1";
            columnDown.Width = 30;
            style1.BackColor = Color.DimGray;
            style1.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            style1.ForeColor = Color.White;
            style1.ImagePosition = ImagePosition.MiddleCenter;
            style1.Name = "style1";
            btLoeschen.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            btLoeschen.Location = new Point(1071, 431);
            btLoeschen.Name = "btLoeschen";
            btLoeschen.Size = new Size(37, 28);
            btLoeschen.TabIndex = 29;
            btLoeschen.Text = "X";
            btLoeschen.UseVisualStyleBackColor = true;
            cbTabelle.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTabelle.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            cbTabelle.FormattingEnabled = true;
            cbTabelle.Location = new Point(92, 23);
            cbTabelle.Name = "cbTabelle";
            cbTabelle.Size = new Size(69, 22);
            cbTabelle.TabIndex = 30;
            cbTabelle.SelectedIndexChanged += new EventHandler(cbTabelle_SelectedIndexChanged);
            label1.AutoSize = true;
            label1.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            label1.Location = new Point(25, 26);
            label1.Name = "label1";
            label1.Size = new Size(63, 14);
            label1.TabIndex = 29;
            label1.Text = "Ri-Tabelle:";
            btNeueTabelle.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            btNeueTabelle.Location = new Point(486, 11);
            btNeueTabelle.Name = "btNeueTabelle";
            btNeueTabelle.Size = new Size(94, 44);
            btNeueTabelle.TabIndex = 31;
            btNeueTabelle.Text = "Neue Ri-Tabelle";
            btNeueTabelle.UseVisualStyleBackColor = true;
            btNeueTabelle.Click += btNeueTabelle_Click;
            btTabelleLoeschen.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            btTabelleLoeschen.Location = new Point(374, 10);
            btTabelleLoeschen.Name = "btTabelleLoeschen";
            btTabelleLoeschen.Size = new Size(96, 44);
            btTabelleLoeschen.TabIndex = 32;
            btTabelleLoeschen.Text = "Ri-Tabelle löschen";
            btTabelleLoeschen.UseVisualStyleBackColor = true;
            btTabelleLoeschen.Click += btTabelleLoeschen_Click;
            btAbbruch.DialogResult = DialogResult.Cancel;
            btAbbruch.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            btAbbruch.Location = new Point(374, 495);
            btAbbruch.Name = "btAbbruch";
            btAbbruch.Size = new Size(100, 50);
            btAbbruch.TabIndex = 35;
            btAbbruch.Text = "Abbruch";
            btAbbruch.UseVisualStyleBackColor = true;
            btAbbruch.Click += btAbbruch_Click;
            cbVariante.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVariante.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            cbVariante.FormattingEnabled = true;
            cbVariante.Location = new Point(229, 23);
            cbVariante.Name = "cbVariante";
            cbVariante.Size = new Size(121, 22);
            cbVariante.TabIndex = 37;
            cbVariante.SelectedIndexChanged += new EventHandler(cbVariante_SelectedIndexChanged);
            lbVariante.AutoSize = true;
            lbVariante.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            lbVariante.Location = new Point(167, 26);
            lbVariante.Name = "lbVariante";
            lbVariante.Size = new Size(56, 14);
            lbVariante.TabIndex = 36;
            lbVariante.Text = "Variante:";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btAbbruch;
            ClientSize = new Size(603, 557);
            Controls.Add(cbVariante);
            Controls.Add(lbVariante);
            Controls.Add(btAbbruch);
            Controls.Add(btTabelleLoeschen);
            Controls.Add(btNeueTabelle);
            Controls.Add(cbTabelle);
            Controls.Add(label1);
            Controls.Add(btLeeren);
            Controls.Add(btNeuerRindenabzug);
            Controls.Add(btSpeichern);
            Controls.Add(grid);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            Name = "Rindentabellen";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Rindentabellen";
            ((System.Windows.Forms.Control)grid).ResumeLayout(false);
            ((System.Windows.Forms.Control)grid).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tbDmVon).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbDmBis).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
