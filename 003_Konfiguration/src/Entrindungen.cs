/*
 * Loads the configuration XML from Globals.konfigoberflaeche, shows every Entrindung element under
 * Konfiguration/Daten/Holzdaten/Entrindungen as one grid row, and writes the whole document back
 * on save. Grid row i always corresponds to node_entrindungen_list[i]. To keep that true, each
 * structural action first copies the grid cells into the XML (UpdateEntrindungen), then changes
 * the XML, then rebuilds every row with FillEntrindungen. Editing runs through three custom
 * controls placed in the grid, and bChanged records unsaved edits while bCanSelect keeps editor
 * loading from counting as an edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Text;
using Resco.Controls.SmartGrid;

namespace Konfiguration
{
    /// <summary>
    /// Columns 1 to 4 map to the child elements Wert, Berechnung, Auswahl and Aktiv. Column 0 is
    /// only a display number, and the last three columns act as delete, up and down buttons.
    /// </summary>
    public class Entrindungen : Form
    {
        private Resco.Controls.SmartGrid.Column columnHa;
		private Resco.Controls.SmartGrid.Column columnKurztext;
        private Resco.Controls.SmartGrid.Column columnBerechnung;
		private Resco.Controls.SmartGrid.Column columnLangtext;
        private Resco.Controls.SmartGrid.Column columnAktiv;
		private Resco.Controls.SmartGrid.Column columnLoeschen;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;

        private Resco.Controls.SmartGrid.Style style1;

        /// <summary>
        /// The loaded document. Nothing is written to disk until Speichern runs, so elements added
        /// while loading or editing stay in memory until then.
        /// </summary>
        private XmlDocument doc = null;
        private XmlNode node_konfig = null;
        private XmlNode node_entrindungen = null;
        /// <summary>
        /// The snapshot of Entrindung nodes that the current grid rows were built from. It is
        /// re-queried on every rebuild so the row indexes stay aligned with it.
        /// </summary>
        private XmlNodeList node_entrindungen_list = null;
        /// <summary>
        /// Set by add, delete, move, clear and editor input. btAbbruch_Click reads it to decide
        /// whether to ask about saving.
        /// </summary>
        private bool bChanged = false;

        private Button btAbbruch;
        private Button btLeeren;
        private Button btNeueEntrindung;
        private Button btSpeichern;
        private MyTextBox tbKurztext;
        private System.Windows.Forms.ComboBox cbBerechnung;
        private MyTextBox tbLangtext;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        /// <summary>
        /// False while BeforeCustomEdit loads a cell value into an editor, so the TextChanged and
        /// SelectedIndexChanged events this raises do not set bChanged.
        /// </summary>
        private bool bCanSelect = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Entrindungen()
        {
            InitializeComponent();

            // The icons of the three action columns come from the main form's image lists, so
            // Program.mainform must already exist when this form is created.
            columnLoeschen.ImageList = Program.mainform.imageList1;
            columnLoeschen.ImageMember = "0";
            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";
            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            cbBerechnung.Items.AddRange(new object[] {
                                                              "Ja",
                                                              "Nein"});
            ReadKonfig();
            // Reset after loading because loading can add Entrindungen or Aktiv elements to the
            // document, and that should not count as a user change.
            bChanged = false;
        }

        private void ReadKonfig()
        {
            try
            {
                // Any failure, including a missing file or element, is only shown as a message.
                // The form then stays open with whatever state had been set up.
                using (StreamReader f = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(f);
                    // If Konfiguration, Daten or Holzdaten is missing, the chained
                    // SelectSingleNode calls throw, and the catch below reports it.
                    node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
                    // Creates an empty Entrindungen container when none exists, so the rest of the
                    // form can always rely on node_entrindungen.
                    if(node_konfig.SelectSingleNode("Entrindungen") == null)
                    {
                        XmlElement el_entr;
                        el_entr = doc.CreateElement("Entrindungen");
                        node_konfig.AppendChild(el_entr);
                    }
                    node_entrindungen = node_konfig.SelectSingleNode("Entrindungen");
                    FillEntrindungen();

                    f.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void FillEntrindungen()
        {
            // Re-querying here makes the list reflect nodes that were just added, removed or
            // reordered before the rows are recreated.
            node_entrindungen_list = node_entrindungen.SelectNodes("Entrindung");

            grid.Rows.Clear();

            for (int i = 0; i < node_entrindungen_list.Count; i++)
            {
                Entrindung(i);
            }
        }

        /// <summary>
        /// Builds row i from node i. The number column is formatted with {0:00}, so i = 0 gives
        /// "01" and i = 99 gives "100". Wert, Berechnung and Auswahl must exist under the node,
        /// otherwise InnerText throws.
        /// </summary>
        private void Entrindung(int i)
        {
            string[] items;
            Resco.Controls.SmartGrid.Row row;

            // An entry without Aktiv gets Aktiv = "True" added to the XML itself, not just to the
            // grid. This is how new entries from btNeueEntrindung_Click receive their Aktiv
            // element.
            if(node_entrindungen_list[i].SelectSingleNode("Aktiv") == null)
            {
                XmlElement el_sichtbar;
                el_sichtbar = doc.CreateElement("Aktiv");
                el_sichtbar.InnerText = "True";
                node_entrindungen_list[i].AppendChild(el_sichtbar);
            }

            // The three trailing empty strings fill the delete, up and down cells, which show only
            // their column images.
            items = new string[] {
                string.Format("{0:00}", i + 1),
                node_entrindungen_list[i].SelectSingleNode("Wert").InnerText,
                node_entrindungen_list[i].SelectSingleNode("Berechnung").InnerText,
                node_entrindungen_list[i].SelectSingleNode("Auswahl").InnerText,
                node_entrindungen_list[i].SelectSingleNode("Aktiv").InnerText,
                "",
                "",
                ""};

            row = new Resco.Controls.SmartGrid.Row(items);

            row.Height = 23;
            grid.Rows.Add(row);
        }


        /// <summary>
        /// Copies cells back by index. It relies on the grid still having exactly one row per list
        /// entry in the same order, which holds only between rebuilds. The number column is never
        /// stored.
        /// </summary>
        private void UpdateEntrindungen()
        {
            for (int i = 0; i < node_entrindungen_list.Count; i++)
            {
                node_entrindungen_list[i].SelectSingleNode("Wert").InnerText = grid.Cells[i, 1].Text;
                node_entrindungen_list[i].SelectSingleNode("Berechnung").InnerText = grid.Cells[i, 2].Text;
                node_entrindungen_list[i].SelectSingleNode("Auswahl").InnerText = grid.Cells[i, 3].Text;
                node_entrindungen_list[i].SelectSingleNode("Aktiv").InnerText = grid.Cells[i, 4].Text;
            }
        }


        /// <summary>
        /// Without changes the form just closes. With changes, answering Yes saves and closes
        /// through btSpeichern_Click.
        /// </summary>
        private void btAbbruch_Click(object sender, System.EventArgs e)
        {
            if (bChanged == false) Close();
            else
            {
                if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    btSpeichern_Click(sender, e);
            }
        }

        private void btSpeichern_Click(object sender, System.EventArgs e)
        {
            // Ends any open cell edit first so the editor's value reaches the cell before
            // Speichern reads the cells.
            grid.EndEdit();
            Speichern();
            Close();
        }

        /// <summary>
        /// Grid values are copied into the document before the file is opened with append = false,
        /// so the file is fully replaced by the current document.
        /// </summary>
        private void Speichern()
        {
            try
            {
                UpdateEntrindungen();
                using (StreamWriter f = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    // The document passes through Konvertieren.Konverieren.CollapseEmptyElements
                    // before it is written with indentation.
                    Konvertieren.Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    XmlWriter writer = XmlWriter.Create(f, settings);
                    doc.Save(writer);
                    f.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves pending grid edits first, because the rebuild below recreates every row from the
        /// XML. The new entry gets empty Wert, Berechnung and Auswahl elements, and Aktiv is added
        /// as "True" during the rebuild.
        /// </summary>
        private void btNeueEntrindung_Click(object sender, System.EventArgs e)
        {
            XmlElement el_entrindung;
            XmlElement el;

            grid.EndEdit();
            UpdateEntrindungen();

            el_entrindung = doc.CreateElement("Entrindung");
            el = doc.CreateElement("Wert");
            el_entrindung.AppendChild(el);
            el = doc.CreateElement("Berechnung");
            el_entrindung.AppendChild(el);
            el = doc.CreateElement("Auswahl");
            el_entrindung.AppendChild(el);

            node_entrindungen.AppendChild(el_entrindung);
            FillEntrindungen();
            bChanged = true;
        }

        /// <summary>
        /// Removes every node in the current list from the container after confirmation, then
        /// rebuilds, which leaves an empty grid.
        /// </summary>
        private void btLeeren_Click(object sender, System.EventArgs e)
        {
            if(System.Windows.Forms.MessageBox.Show("Wollen Sie alle Entrindungen löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                for (int i = 0; i < node_entrindungen_list.Count; i++ )
                    node_entrindungen.RemoveChild(node_entrindungen_list[i]);
                FillEntrindungen();
                bChanged = true;
            }
        }

        /// <summary>
        /// Only non-header cells of the three custom columns load their text into the matching
        /// editor. bCanSelect brackets this so loading is not flagged as a change.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == this.columnKurztext) tbKurztext.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnBerechnung) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnLangtext) tbLangtext.Text = e.Cell.Text;
            bCanSelect = true;
        }

        private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            // Text values are trimmed before they return to the cell. The Berechnung cell takes
            // the combo box's selected item, "Ja" or "Nein".
            if (!e.Cell.Header && e.Cell.Column == this.columnKurztext) e.Cell.Data = tbKurztext.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == this.columnBerechnung) e.Cell.Data = (string)cbBerechnung.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == this.columnLangtext) e.Cell.Data = tbLangtext.Text.Trim();

            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// Actions are chosen by position from the end: with 8 columns, index 5 deletes, 6 moves up
        /// and 7 moves down. Adding or reordering columns changes which click does what.
        /// </summary>
        private void grid_Click(object sender, System.EventArgs e)
        {
            // Löschen
            if(grid.ActiveColumnIndex == grid.Columns.Count - 3 && grid.Rows.Count > 1)
            {
                if(System.Windows.Forms.MessageBox.Show("Wollen Sie die Entrindung löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        UpdateEntrindungen();
                        int row = grid.ActiveRowIndex;
                        node_entrindungen.RemoveChild(node_entrindungen_list[row]);
                        FillEntrindungen();
                        bChanged = true;
                    }
                    catch
                    {
                    }
                }
                grid.ActiveColumnIndex = -1;
            }
            // up
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
            {
                UpdateEntrindungen();
                int row = grid.ActiveRowIndex;
                // Moving up removes the node and inserts a deep clone before the previous node.
                // For A, B, C, clicking up on row 2 gives A, C, B. Row 0 cannot move up.
                XmlNode node = node_entrindungen_list[row].Clone();
                node_entrindungen.RemoveChild(node_entrindungen_list[row]);
                node_entrindungen.InsertBefore(node, node_entrindungen_list[row - 1]);
                FillEntrindungen();
                bChanged = true;
            }
            // down
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
            {
                UpdateEntrindungen();
                int row = grid.ActiveRowIndex;
                // Moving down inserts the clone after the next node. For A, B, C, clicking down on
                // row 0 gives B, A, C. The last row cannot move down.
                XmlNode node = node_entrindungen_list[row].Clone();
                node_entrindungen.RemoveChild(node_entrindungen_list[row]);
                node_entrindungen.InsertAfter(node, node_entrindungen_list[row + 1]);
                FillEntrindungen();
                bChanged = true;
            }
        }

        /// <summary>
        /// Commits the choice to the cell immediately, and counts it as a change only when the user
        /// makes it, not when the editor is loaded.
        /// </summary>
        private void cbBerechnung_SelectedIndexChanged(object sender, EventArgs e)
        {
            grid.EndEdit();
            if (bCanSelect) bChanged = true;
        }

        /// <summary>
        /// On Return, a changed Wert is renamed everywhere it is referenced before the edit is
        /// committed. SelectedCell.Text still holds the old value at this point. Only Return
        /// triggers the renaming.
        /// </summary>
        private void tbKurztext_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) 
            {
                if (grid.SelectedCell.Text != tbKurztext.Text)
                {
                    // Every Holzart whose Rinde text equals the old value gets the new value. A
                    // Holzarten element must exist under Holzdaten.
                    for (int i = 0; i < node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart").Count; i ++)
                    {
                        if (node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart")[i].SelectSingleNode("Rinde") != null)
                        {
                            if (node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart")[i].SelectSingleNode("Rinde").InnerText == grid.SelectedCell.Text)
                                node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart")[i].SelectSingleNode("Rinde").InnerText = tbKurztext.Text;
                        }
                    }

                    // Likewise, every Entr under Holzsorte/UmrFaktoren/UmrFakt that matches the
                    // old value is updated. A Holzsorten element must exist, while Holzsorte
                    // entries without UmrFaktoren or Entr are skipped.
                    for (int i = 0; i < node_konfig.SelectSingleNode("Holzsorten").SelectNodes("Holzsorte").Count; i++)
                    {
                        if (node_konfig.SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("UmrFaktoren") != null)
                        {
                            if (node_konfig.SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null)
                            {
                                for (int j = 0; j < node_konfig.SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt").Count; j ++)
                                {
                                    if (node_konfig.SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt")[j].SelectSingleNode("Entr") != null)
                                    {
                                        if (node_konfig.SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt")[j].SelectSingleNode("Entr").InnerText == grid.SelectedCell.Text)
                                            node_konfig.SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt")[j].SelectSingleNode("Entr").InnerText = tbKurztext.Text;
                                    }
                                }
                            }
                        }
                    }
                }
                grid.EndEdit();
            }
        }

        private void tbLangtext_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the Auswahl edit, and AfterCustomEdit then trims the text into the
            // cell.
            if (e.KeyCode == Keys.Return) grid.EndEdit();
        }

        private void tbKurztext_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void tbLangtext_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void cbBerechnung_Enter(object sender, EventArgs e)
        {
            // Opens the list as soon as the editor gains focus, so a single click in a Berechnung
            // cell offers "Ja" and "Nein".
            cbBerechnung.DroppedDown = true;
        }

        private void cbBerechnung_Leave(object sender, EventArgs e)
        {
            // Leaving the combo box commits the current selection to the cell.
            grid.EndEdit();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The order in which columns are added fixes the indexes that UpdateEntrindungen (1 to 4)
        /// and grid_Click (the last three) rely on. MaxLength limits Wert to 3 characters and
        /// Auswahl to 40.
        /// </summary>
        private void InitializeComponent()
		{
			this.tbKurztext = new MyTextBox();
			this.cbBerechnung = new System.Windows.Forms.ComboBox();
			this.tbLangtext = new MyTextBox();
			this.grid = new Resco.Controls.SmartGrid.SmartGrid();
			this.columnHa = new Resco.Controls.SmartGrid.Column();
			this.columnKurztext = new Resco.Controls.SmartGrid.Column();
			this.columnBerechnung = new Resco.Controls.SmartGrid.Column();
			this.columnLangtext = new Resco.Controls.SmartGrid.Column();
			this.columnAktiv = new Resco.Controls.SmartGrid.Column();
			this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
			this.columnUp = new Resco.Controls.SmartGrid.Column();
			this.columnDown = new Resco.Controls.SmartGrid.Column();
			this.style1 = new Resco.Controls.SmartGrid.Style();
			this.btAbbruch = new System.Windows.Forms.Button();
			this.btLeeren = new System.Windows.Forms.Button();
			this.btNeueEntrindung = new System.Windows.Forms.Button();
			this.btSpeichern = new System.Windows.Forms.Button();
			this.grid.SuspendLayout();
			this.SuspendLayout();
			this.tbKurztext.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.tbKurztext.Location = new System.Drawing.Point(403, 398);
			this.tbKurztext.MaxLength = 3;
			this.tbKurztext.Name = "tbKurztext";
			this.tbKurztext.Size = new System.Drawing.Size(100, 22);
			this.tbKurztext.TabIndex = 46;
			this.tbKurztext.TextChanged += new EventHandler(tbKurztext_TextChanged);
			this.tbKurztext.KeyDown += new KeyEventHandler(tbKurztext_KeyDown);
			this.cbBerechnung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBerechnung.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.cbBerechnung.FormattingEnabled = true;
			this.cbBerechnung.Location = new System.Drawing.Point(825, 398);
			this.cbBerechnung.Name = "cbBerechnung";
			this.cbBerechnung.Size = new System.Drawing.Size(69, 22);
			this.cbBerechnung.TabIndex = 45;
			this.cbBerechnung.SelectedIndexChanged += new System.EventHandler(this.cbBerechnung_SelectedIndexChanged);
			this.cbBerechnung.Enter += new EventHandler(cbBerechnung_Enter);
			this.cbBerechnung.Leave += new EventHandler(cbBerechnung_Leave);
			this.tbLangtext.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.tbLangtext.Location = new System.Drawing.Point(403, 398);
			this.tbLangtext.MaxLength = 40;
			this.tbLangtext.Name = "tbLangtext";
			this.tbLangtext.Size = new System.Drawing.Size(100, 22);
			this.tbLangtext.TabIndex = 46;
			this.tbLangtext.TextChanged += new EventHandler(tbLangtext_TextChanged);
			this.tbLangtext.KeyDown += new KeyEventHandler(tbLangtext_KeyDown);
			this.grid.ActiveColumnIndex = -1;
			this.grid.ActiveRowIndex = -1;
			this.grid.ColumnHeaderHeight = 23;
			this.grid.Columns.Add(this.columnHa);
			this.grid.Columns.Add(this.columnKurztext);
			this.grid.Columns.Add(this.columnBerechnung);
			this.grid.Columns.Add(this.columnLangtext);
			this.grid.Columns.Add(this.columnAktiv);
			this.grid.Columns.Add(this.columnLoeschen);
			this.grid.Columns.Add(this.columnUp);
			this.grid.Columns.Add(this.columnDown);
			this.grid.Controls.Add(this.tbLangtext);
			this.grid.Controls.Add(this.tbKurztext);
			this.grid.Controls.Add(this.cbBerechnung);
			this.grid.Font = new System.Drawing.Font("Tahoma", 9f);
			this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.grid.Location = new System.Drawing.Point(12, 12);
			this.grid.Name = "grid";
			this.grid.RowHeight = 23;
			this.grid.ScrollWidth = 20;
			this.grid.Size = new System.Drawing.Size(644, 377);
			this.grid.Styles.Add(this.style1);
			this.grid.TabIndex = 16;
			this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
			this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
			this.grid.Click += new System.EventHandler(this.grid_Click);
			this.columnHa.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnHa.HeaderText = "Nummer";
			this.columnHa.Name = "columnHa";
			this.columnHa.Width = 60;
			this.columnKurztext.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnKurztext.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
			this.columnKurztext.CellEditCustomControl = this.tbKurztext;
			this.columnKurztext.CustomizeCells = true;
			this.columnKurztext.EditMode = Resco.Controls.SmartGrid.EditMode.Manual;
			this.columnKurztext.HeaderText = "Wert";
			this.columnKurztext.Name = "columnKurztext";
			this.columnKurztext.Width = 100;
			this.columnBerechnung.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnBerechnung.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
			this.columnBerechnung.CellEditCustomControl = this.cbBerechnung;
			this.columnBerechnung.CustomizeCells = true;
			this.columnBerechnung.EditMode = Resco.Controls.SmartGrid.EditMode.Manual;
			this.columnBerechnung.HeaderText = "Berechnung";
			this.columnBerechnung.Name = "columnBerechnung";
			this.columnBerechnung.Width = 80;
			this.columnLangtext.Alignment = Resco.Controls.SmartGrid.Alignment.TopRight;
			this.columnLangtext.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
			this.columnLangtext.CellEditCustomControl = this.tbLangtext;
			this.columnLangtext.CustomizeCells = true;
			this.columnLangtext.EditMode = Resco.Controls.SmartGrid.EditMode.Manual;
			this.columnLangtext.HeaderText = "Auswahl";
			this.columnLangtext.Name = "columnLangtext";
			this.columnLangtext.Width = 260;
			this.columnAktiv.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnAktiv.CellEdit = Resco.Controls.SmartGrid.CellEditType.TextBox;
			this.columnAktiv.CustomizeCells = true;
			this.columnAktiv.EditMode = Resco.Controls.SmartGrid.EditMode.Manual;
			this.columnAktiv.HeaderText = "Aktiv";
			this.columnAktiv.Name = "columnAktiv";
			this.columnAktiv.Width = 40;
			this.columnLoeschen.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnLoeschen.AlternatingStyle = "style1";
			this.columnLoeschen.CustomizeCells = true;
			this.columnLoeschen.ImageMember = "0";
			this.columnLoeschen.Name = "columnLoeschen";
			this.columnLoeschen.SelectionStyle = "style1";
			this.columnLoeschen.Style = "style1";
			this.columnLoeschen.Width = 30;
			this.columnUp.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnUp.AlternatingStyle = "style1";
			this.columnUp.CustomizeCells = true;
			this.columnUp.ImageMember = "0";
			this.columnUp.Name = "columnUp";
			this.columnUp.SelectionStyle = "style1";
			this.columnUp.Style = "style1";
			this.columnUp.Width = 30;
			this.columnDown.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnDown.AlternatingStyle = "style1";
			this.columnDown.CustomizeCells = true;
			this.columnDown.ImageMember = "0";
			this.columnDown.Name = "columnDown";
			this.columnDown.SelectionStyle = "style1";
			this.columnDown.Style = "style1";
			this.columnDown.Width = 30;
			this.style1.BackColor = System.Drawing.Color.DimGray;
			this.style1.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Bold);
			this.style1.ForeColor = System.Drawing.Color.White;
			this.style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.MiddleCenter;
			this.style1.Name = "style1";
			this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btAbbruch.Location = new System.Drawing.Point(420, 395);
			this.btAbbruch.Name = "btAbbruch";
			this.btAbbruch.Size = new System.Drawing.Size(115, 44);
			this.btAbbruch.TabIndex = 39;
			this.btAbbruch.Text = "Abbruch";
			this.btAbbruch.UseVisualStyleBackColor = true;
			this.btAbbruch.Click += new EventHandler(btAbbruch_Click);
			this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btLeeren.Location = new System.Drawing.Point(108, 395);
			this.btLeeren.Name = "btLeeren";
			this.btLeeren.Size = new System.Drawing.Size(90, 44);
			this.btLeeren.TabIndex = 38;
			this.btLeeren.Text = "Alle Löschen";
			this.btLeeren.UseVisualStyleBackColor = true;
			this.btLeeren.Click += new EventHandler(btLeeren_Click);
			this.btNeueEntrindung.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btNeueEntrindung.Location = new System.Drawing.Point(12, 395);
			this.btNeueEntrindung.Name = "btNeueEntrindung";
			this.btNeueEntrindung.Size = new System.Drawing.Size(90, 44);
			this.btNeueEntrindung.TabIndex = 37;
			this.btNeueEntrindung.Text = "Neue Entrindung";
			this.btNeueEntrindung.UseVisualStyleBackColor = true;
			this.btNeueEntrindung.Click += new EventHandler(btNeueEntrindung_Click);
			this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btSpeichern.Location = new System.Drawing.Point(541, 395);
			this.btSpeichern.Name = "btSpeichern";
			this.btSpeichern.Size = new System.Drawing.Size(115, 44);
			this.btSpeichern.TabIndex = 36;
			this.btSpeichern.Text = "Speichern";
			this.btSpeichern.UseVisualStyleBackColor = true;
			this.btSpeichern.Click += new EventHandler(btSpeichern_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(669, 451);
			this.Controls.Add(this.btAbbruch);
			this.Controls.Add(this.btLeeren);
			this.Controls.Add(this.btNeueEntrindung);
			this.Controls.Add(this.btSpeichern);
			this.Controls.Add(this.grid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "Entrindungen";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Entrindungen";
			this.grid.ResumeLayout(false);
			this.grid.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion
    }
}
