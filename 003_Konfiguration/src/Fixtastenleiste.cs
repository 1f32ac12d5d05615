/*
 * Edits the fixed key bar section of the surface configuration XML. The dialog loads
 * Konfiguration/Oberflaeche/Allgemein/Fixtastenleiste from the file at Globals.konfigoberflaeche,
 * shows its Hoehe value in a number box and each Taste element as one SmartGrid row, and writes
 * everything back on save. The XmlDocument stays in memory while the dialog is open, and grid row
 * i is matched to Taste node i by position. For that reason UpdateTasten copies the grid cells
 * into the nodes before any add, delete, move or save, and FillTasten then rebuilds the grid from
 * the XML. Cells are edited through embedded controls: BeforeCustomEdit loads a cell's text into
 * its control, and AfterCustomEdit writes the control's value back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Konfiguration;
using Konvertieren;

namespace Konfiguration
{
    public class Fixtastenleiste : System.Windows.Forms.Form
    {
        /// <summary>
        /// False while BeforeCustomEdit is loading a cell into its editor, and before the first
        /// edit, so the TextChanged, ValueChanged and SelectedIndexChanged handlers do not count
        /// that programmatic load as a user change.
        /// </summary>
        private bool bCanSelect = false;
        /// <summary>
        /// The whole configuration file stays in memory; only the Fixtastenleiste section is
        /// edited, and the rest is saved along with it.
        /// </summary>
        private XmlDocument doc;
        private XmlNode node_konfig, node_fixtastenleiste, node_fixtastenleiste_hoehe;
        /// <summary>
        /// Filled by FillTasten; index i matches grid row i until FillTasten runs again.
        /// </summary>
        private XmlNodeList node_fixtastenleiste_tasten;
        /// <summary>
        /// Set by edits and by structural changes, and read only by btAbbruch_Click to decide
        /// whether to offer saving.
        /// </summary>
        private bool bChanged;
        private System.Windows.Forms.Label lbGesamthoehe;
        private System.Windows.Forms.Button btSpeichern;
        private System.Windows.Forms.Button btNeueTaste;
        private System.Windows.Forms.Button btLeeren;
        private MyTextBox tbText;
        private ComboBox cbFarbeUnten;
        private ComboBox cbFarbeOben;
        private ComboBox cbSchriftfarbe;
        private ComboBox cbSchriftgroesse;
        private ComboBox cbIcon;
        private ComboBox cbFunktion;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnTaste;
        private Resco.Controls.SmartGrid.Column columnBreite;
        private Resco.Controls.SmartGrid.Column columnFunktion;
        private Resco.Controls.SmartGrid.Column columnText;
        private Resco.Controls.SmartGrid.Column columnIcon;
        private Resco.Controls.SmartGrid.Column columnSchriftgroesse;
        private Resco.Controls.SmartGrid.Column columnSchriftfarbe;
        private Resco.Controls.SmartGrid.Column columnFarbeOben;
        private Resco.Controls.SmartGrid.Column columnFarbeUnten;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private NumericUpDown tbGesamthoehe;
        private Label label5;
        private Button btAbbruch;
        private Resco.Controls.SmartGrid.Style style1;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;
        private NumericUpDown tbBreite;
        private System.ComponentModel.IContainer components = null;

        public Fixtastenleiste() 
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            Size = new System.Drawing.Size(1000, 700);

            // The delete, up and down columns take their images from the main form's image lists.
            columnLoeschen.ImageList = Program.mainform.imageList1;
            columnLoeschen.ImageMember = "0";
            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";
            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";

            // The entry text itself, for example "Pfeil links", is what AfterCustomEdit puts into
            // the cell and UpdateTasten stores in the Funktion element.
            cbFunktion.Items.AddRange(new object[] { "keine", "ESC", "Löschen", "Pfeil links", "Pfeil rechts", "Pfeil auf", "Pfeil ab",
                 "Anfang", "Ende", "Enter", "Tab", "Minimieren"});
            cbIcon.Items.AddRange(new object[] {"", "Arrow_Down", "Arrow_Left", "Arrow_Right", "Arrow_Up", "Back", "Calculator",
                "Config", "Del", "Delete", "Delete_Satz", "Backspace_Red", "Exchange", "First", "Info", "Last", "Tab", "OK","OK_Black",
                "OK_White", "Print_Preview", "Return", "Search", "Shift", "Signum" });
            cbSchriftgroesse.Items.AddRange(Globals.schriftgroessen);
            cbSchriftfarbe.Items.AddRange(Globals.colors);
            cbFarbeOben.Items.AddRange(Globals.colors);
            cbFarbeUnten.Items.AddRange(Globals.colors);

            ReadKonfig();
            // Reset after loading, because tbGesamthoehe_ValueChanged sets the flag without
            // checking bCanSelect, and filling the height box from the file must not count as a
            // change.
            bChanged = false;
        }

        private void ReadKonfig()
        {
            // Any failure is shown only as a message box, including a missing file or a missing
            // element that leads to a null reference; the dialog then opens with whatever was
            // filled so far.
            try
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(Globals.konfigoberflaeche, System.Text.Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(reader);
                    node_konfig = doc.SelectSingleNode("Konfiguration");
                    // SelectSingleNode returns null when a level is missing, so the next call in
                    // the chain throws and ends up in the catch below.
                    node_fixtastenleiste = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Fixtastenleiste");
                    FillTasten();
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void FillTasten()
        {
            // Every Taste is expected to have Breite, Funktion, Text, Icon, Schriftgroesse,
            // Schriftfarbe and both Hintergrundfarbe children; a missing one makes Taste(i) throw.
            node_fixtastenleiste_hoehe = node_fixtastenleiste.SelectSingleNode("Hoehe");
            tbGesamthoehe.Text = node_fixtastenleiste_hoehe.InnerText;
            node_fixtastenleiste_tasten = node_fixtastenleiste.SelectNodes("Taste");

            // These bounds replace the designer positions to fit the 1000 x 700 size set in the
            // constructor.
            lbGesamthoehe.Bounds = new System.Drawing.Rectangle(10, 23, 90, 20);
            tbGesamthoehe.Bounds = new System.Drawing.Rectangle(100, 20, 50, 20);
            label5.Bounds = new System.Drawing.Rectangle(150, 23, 40, 20);

            grid.Bounds = new System.Drawing.Rectangle(10, 60, 970, 520);
            btNeueTaste.Bounds = new System.Drawing.Rectangle(10, 600, 100, 50);
            btLeeren.Bounds = new System.Drawing.Rectangle(130, 600, 100, 50);
            btAbbruch.Bounds = new System.Drawing.Rectangle(740, 600, 100, 50);
            btSpeichern.Bounds = new System.Drawing.Rectangle(860, 600, 100, 50);

            // The rows are cleared and rebuilt from the current node list, so callers must write
            // pending grid values into the XML first.
            grid.Rows.Clear();
            for (int i = 0; i < node_fixtastenleiste_tasten.Count; i++)
            {
                Taste(i);
            }
        }

        private void Taste(int i)
        {
            // The cells run in column order: the label, the eight values at indices 1 to 8 (the
            // same indices UpdateTasten reads back), then three empty cells for the image columns.
            // The label numbers from one with two digits: i = 0 gives "Taste01", and i = 99 gives
            // "Taste100".
            Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(
                new string[] {    
                string.Format("Taste{0:00}", (i+1)),
                node_fixtastenleiste_tasten[i].SelectSingleNode("Breite").InnerText,
                node_fixtastenleiste_tasten[i].SelectSingleNode("Funktion").InnerText,
                node_fixtastenleiste_tasten[i].SelectSingleNode("Text").InnerText,
                node_fixtastenleiste_tasten[i].SelectSingleNode("Icon").InnerText,
                node_fixtastenleiste_tasten[i].SelectSingleNode("Schriftgroesse").InnerText,
                node_fixtastenleiste_tasten[i].SelectSingleNode("Schriftfarbe").InnerText,
                node_fixtastenleiste_tasten[i].SelectSingleNode("Hintergrundfarbe_oben").InnerText,
                node_fixtastenleiste_tasten[i].SelectSingleNode("Hintergrundfarbe_unten").InnerText,
                "", "", "" });
            row.Height = 23;
            grid.Rows.Add(row);
        }

        private void btSpeichern_Click(object sender, EventArgs e)
        {
            // Ends an open edit first, so the editor's value reaches the cell before UpdateTasten
            // reads the cells.
            grid.EndEdit();
            Speichern();
            // The dialog closes even when Speichern has shown an error, because Speichern catches
            // the error itself.
            this.Close();
        }

        private void UpdateTasten()
        {
            // The height box text is copied as it stands.
            node_fixtastenleiste_hoehe.InnerText = tbGesamthoehe.Text;
            for (int i = 0; i < node_fixtastenleiste_tasten.Count; i++)
            {
                // Row i goes to node i, which only holds while the grid was built from this node
                // list and no node has yet been added, removed or moved.
                node_fixtastenleiste_tasten[i].SelectSingleNode("Breite").InnerText = grid.Cells[i, 1].Text;
                node_fixtastenleiste_tasten[i].SelectSingleNode("Funktion").InnerText = grid.Cells[i, 2].Text;
                node_fixtastenleiste_tasten[i].SelectSingleNode("Text").InnerText = grid.Cells[i, 3].Text;
                node_fixtastenleiste_tasten[i].SelectSingleNode("Icon").InnerText = grid.Cells[i, 4].Text;
                node_fixtastenleiste_tasten[i].SelectSingleNode("Schriftgroesse").InnerText = grid.Cells[i, 5].Text;
                node_fixtastenleiste_tasten[i].SelectSingleNode("Schriftfarbe").InnerText = grid.Cells[i, 6].Text;
                node_fixtastenleiste_tasten[i].SelectSingleNode("Hintergrundfarbe_oben").InnerText = grid.Cells[i, 7].Text;
                node_fixtastenleiste_tasten[i].SelectSingleNode("Hintergrundfarbe_unten").InnerText = grid.Cells[i, 8].Text;
            }
        }

        private void Speichern()
        {
            try
            {
                UpdateTasten();
                // The file is overwritten (append is false) and written as UTF-8.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(Globals.konfigoberflaeche, false, System.Text.Encoding.UTF8))
                {
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
                    XmlWriter w = XmlWriter.Create(writer, settings);
                    doc.Save(w);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btNeueTaste_Click(object sender, EventArgs e)
        {
            // The grid is written to the XML first, so the values typed so far are not lost when
            // FillTasten rebuilds the rows.
            UpdateTasten();
            // The new key is a copy of the section's last child, with all its current values.
            XmlNode node = node_fixtastenleiste.LastChild.Clone();
            node_fixtastenleiste.AppendChild(node);
            FillTasten();
            bChanged = true;
        }

        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie alle Tasten löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Removal starts at index 1, so the loop never removes the first Taste.
                for (int i = 1; i < node_fixtastenleiste_tasten.Count; i++)
                    node_fixtastenleiste.RemoveChild(node_fixtastenleiste_tasten[i]);
                FillTasten();
                bChanged = true;
            }
        }

        private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            // The colour combos are editable, so their typed Text is taken; the other combos are
            // DropDownList and give their SelectedItem, which is null when nothing is selected.
            if (!e.Cell.Header && e.Cell.Column == columnBreite) e.Cell.Data = tbBreite.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnFunktion) e.Cell.Data = (string)cbFunktion.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnText) e.Cell.Data = tbText.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnIcon) e.Cell.Data = (string)cbIcon.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftgroesse) e.Cell.Data = (string)cbSchriftgroesse.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftfarbe) e.Cell.Data = (string)cbSchriftfarbe.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnFarbeOben) e.Cell.Data = cbFarbeOben.Text;
            if (!e.Cell.Header && e.Cell.Column == columnFarbeUnten) e.Cell.Data = cbFarbeUnten.Text;

            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            bCanSelect = false;

            // The editor control for each column is the one wired to it in InitializeComponent;
            // e.Control is cast to ComboBox only for columns whose editor is a combo.
            if (!e.Cell.Header && e.Cell.Column == columnBreite) tbBreite.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnFunktion) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnText) tbText.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnIcon) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftgroesse) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftfarbe) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnFarbeOben) ((ComboBox)e.Control).Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnFarbeUnten) ((ComboBox)e.Control).Text = e.Cell.Text;

            // Handlers fired by the loading above have already run with bCanSelect false, so from
            // here on only user input sets bChanged.
            bCanSelect = true;
        }

        private void grid_Click(object sender, EventArgs e)
        {
            // The grid has twelve columns, so Count - 3 = 9 is the delete column, 10 is up and 11
            // is down. Rows.Count > 1 keeps the last remaining key from being deleted.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3 && grid.Rows.Count > 1)
            {
                if (MessageBox.Show("Wollen Sie die Taste löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // UpdateTasten must run before RemoveChild, while row indices still match
                        // the node list.
                        UpdateTasten();
                        int i = grid.ActiveRowIndex;
                        node_fixtastenleiste.RemoveChild(node_fixtastenleiste_tasten[i]);
                        FillTasten();
                        bChanged = true;
                    }
                    catch 
                    { }
                }
                // Clearing the active column also stops the up and down checks below from matching
                // on this same click.
                grid.ActiveColumnIndex = -1;
            }
            // The key is moved up by cloning it, removing it and inserting the clone before its
            // upper neighbour. For keys A, B, C, a click on row 1 gives B, A, C; row 0 is
            // excluded.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0) // hoch
            {
                UpdateTasten();
                int i = grid.ActiveRowIndex;
                XmlNode node = node_fixtastenleiste_tasten[i].Clone();
                node_fixtastenleiste.RemoveChild(node_fixtastenleiste_tasten[i]);
                node_fixtastenleiste.InsertBefore(node, node_fixtastenleiste_tasten[i-1]);
                FillTasten();
                bChanged = true;
            }
            // The clone is inserted after the key that was below it; the last row is excluded
            // because there is no next node.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1
                    && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1) // runter
            {
                UpdateTasten();
                int i = grid.ActiveRowIndex;
                XmlNode node = node_fixtastenleiste_tasten[i].Clone();
                node_fixtastenleiste.RemoveChild(node_fixtastenleiste_tasten[i]);
                node_fixtastenleiste.InsertAfter(node, node_fixtastenleiste_tasten[i + 1]);
                FillTasten();
                bChanged = true;
            }
        }

        /// <summary>
        /// Shared by all six combos: a selection ends the grid edit at once so the chosen value is
        /// taken over.
        /// </summary>
        private void cbPositionX_SelectedIndexChanged(object sender, EventArgs e)
        {
            grid.EndEdit();
            if (bCanSelect) bChanged = true;
        }

        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            // Also attached to tbBreite, so Return ends the edit in both editors.
            if (e.KeyCode == Keys.Return)
                grid.EndEdit();
        }

        /// <summary>
        /// btAbbruch is the form's CancelButton, so Esc also comes here; if the user answers Yes,
        /// the changes are saved and the dialog is closed.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!bChanged) Close();
            else
            {
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    btSpeichern_Click(sender, e);
            }
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        /// <summary>
        /// Unlike the other change handlers, this one does not check bCanSelect.
        /// </summary>
        private void tbGesamthoehe_ValueChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        private void tbBreite_Enter(object sender, EventArgs e)
        {
            // Selecting three characters covers every value up to the maximum of 999, so typing
            // replaces the whole number.
            tbBreite.Select(0, 3);
        }

        private void tbBreite_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void tbBreite_ValueChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void cbFunktion_Enter(object sender, EventArgs e)
        {
            // Each combo opens its list as soon as it gets focus; its Leave handler ends the grid
            // edit.
            cbFunktion.DroppedDown = true;
        }

        private void cbFunktion_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbIcon_Enter(object sender, EventArgs e)
        {
            cbIcon.DroppedDown = true;
        }

        private void cbIcon_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbFarbeOben_Enter(object sender, EventArgs e)
        {
            cbFarbeOben.DroppedDown = true;
        }

        private void cbFarbeOben_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbFarbeUnten_Enter(object sender, EventArgs e)
        {
            cbFarbeUnten.DroppedDown = true;
        }

        private void cbFarbeUnten_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbSchriftfarbe_Enter(object sender, EventArgs e)
        {
            cbSchriftfarbe.DroppedDown = true;
        }

        private void cbSchriftfarbe_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbSchriftgroesse_Enter(object sender, EventArgs e)
        {
            cbSchriftgroesse.DroppedDown = true;
        }

        private void cbSchriftgroesse_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order here fixes the cell indices used by Taste, UpdateTasten and grid_Click,
        /// and the editor controls are children of the grid so they can be shown in place inside
        /// cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbGesamthoehe = new System.Windows.Forms.Label();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.btNeueTaste = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.tbText = new Konfiguration.MyTextBox();
            this.cbFarbeUnten = new System.Windows.Forms.ComboBox();
            this.cbFarbeOben = new System.Windows.Forms.ComboBox();
            this.cbSchriftfarbe = new System.Windows.Forms.ComboBox();
            this.cbSchriftgroesse = new System.Windows.Forms.ComboBox();
            this.cbIcon = new System.Windows.Forms.ComboBox();
            this.cbFunktion = new System.Windows.Forms.ComboBox();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnTaste = new Resco.Controls.SmartGrid.Column();
            this.columnBreite = new Resco.Controls.SmartGrid.Column();
            this.tbBreite = new System.Windows.Forms.NumericUpDown();
            this.columnFunktion = new Resco.Controls.SmartGrid.Column();
            this.columnText = new Resco.Controls.SmartGrid.Column();
            this.columnIcon = new Resco.Controls.SmartGrid.Column();
            this.columnSchriftgroesse = new Resco.Controls.SmartGrid.Column();
            this.columnSchriftfarbe = new Resco.Controls.SmartGrid.Column();
            this.columnFarbeOben = new Resco.Controls.SmartGrid.Column();
            this.columnFarbeUnten = new Resco.Controls.SmartGrid.Column();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.tbGesamthoehe = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGesamthoehe)).BeginInit();
            this.SuspendLayout();
            // 
            // lbGesamthoehe
            // 
            this.lbGesamthoehe.AutoSize = true;
            this.lbGesamthoehe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbGesamthoehe.Location = new System.Drawing.Point(38, 25);
            this.lbGesamthoehe.Name = "lbGesamthoehe";
            this.lbGesamthoehe.Size = new System.Drawing.Size(40, 14);
            this.lbGesamthoehe.TabIndex = 1;
            this.lbGesamthoehe.Text = "Höhe:";
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(843, 369);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btSpeichern.TabIndex = 2;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // btNeueTaste
            // 
            this.btNeueTaste.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueTaste.Location = new System.Drawing.Point(548, 369);
            this.btNeueTaste.Name = "btNeueTaste";
            this.btNeueTaste.Size = new System.Drawing.Size(75, 23);
            this.btNeueTaste.TabIndex = 7;
            this.btNeueTaste.Text = "Neue Taste";
            this.btNeueTaste.UseVisualStyleBackColor = true;
            this.btNeueTaste.Click += new System.EventHandler(this.btNeueTaste_Click);
            // 
            // btLeeren
            // 
            this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLeeren.Location = new System.Drawing.Point(643, 369);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new System.Drawing.Size(75, 38);
            this.btLeeren.TabIndex = 12;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
            // 
            // tbText
            // 
            this.tbText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbText.Location = new System.Drawing.Point(403, 398);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(100, 22);
            this.tbText.TabIndex = 46;
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            this.tbText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbText_KeyDown);
            // 
            // cbFarbeUnten
            // 
            this.cbFarbeUnten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbFarbeUnten.FormattingEnabled = true;
            this.cbFarbeUnten.Location = new System.Drawing.Point(825, 398);
            this.cbFarbeUnten.Name = "cbFarbeUnten";
            this.cbFarbeUnten.Size = new System.Drawing.Size(69, 22);
            this.cbFarbeUnten.TabIndex = 45;
            this.cbFarbeUnten.SelectedIndexChanged += new System.EventHandler(this.cbPositionX_SelectedIndexChanged);
            this.cbFarbeUnten.Enter += new System.EventHandler(this.cbFarbeUnten_Enter);
            this.cbFarbeUnten.Leave += new System.EventHandler(this.cbFarbeUnten_Leave);
            // 
            // cbFarbeOben
            // 
            this.cbFarbeOben.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbFarbeOben.FormattingEnabled = true;
            this.cbFarbeOben.Location = new System.Drawing.Point(739, 398);
            this.cbFarbeOben.Name = "cbFarbeOben";
            this.cbFarbeOben.Size = new System.Drawing.Size(69, 22);
            this.cbFarbeOben.TabIndex = 44;
            this.cbFarbeOben.SelectedIndexChanged += new System.EventHandler(this.cbPositionX_SelectedIndexChanged);
            this.cbFarbeOben.Enter += new System.EventHandler(this.cbFarbeOben_Enter);
            this.cbFarbeOben.Leave += new System.EventHandler(this.cbFarbeOben_Leave);
            // 
            // cbSchriftfarbe
            // 
            this.cbSchriftfarbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchriftfarbe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSchriftfarbe.FormattingEnabled = true;
            this.cbSchriftfarbe.Location = new System.Drawing.Point(664, 398);
            this.cbSchriftfarbe.Name = "cbSchriftfarbe";
            this.cbSchriftfarbe.Size = new System.Drawing.Size(69, 22);
            this.cbSchriftfarbe.TabIndex = 43;
            this.cbSchriftfarbe.SelectedIndexChanged += new System.EventHandler(this.cbPositionX_SelectedIndexChanged);
            this.cbSchriftfarbe.Enter += new System.EventHandler(this.cbSchriftfarbe_Enter);
            this.cbSchriftfarbe.Leave += new System.EventHandler(this.cbSchriftfarbe_Leave);
            // 
            // cbSchriftgroesse
            // 
            this.cbSchriftgroesse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchriftgroesse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSchriftgroesse.FormattingEnabled = true;
            this.cbSchriftgroesse.Location = new System.Drawing.Point(589, 398);
            this.cbSchriftgroesse.Name = "cbSchriftgroesse";
            this.cbSchriftgroesse.Size = new System.Drawing.Size(69, 22);
            this.cbSchriftgroesse.TabIndex = 42;
            this.cbSchriftgroesse.SelectedIndexChanged += new System.EventHandler(this.cbPositionX_SelectedIndexChanged);
            this.cbSchriftgroesse.Enter += new System.EventHandler(this.cbSchriftgroesse_Enter);
            this.cbSchriftgroesse.Leave += new System.EventHandler(this.cbSchriftgroesse_Leave);
            // 
            // cbIcon
            // 
            this.cbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIcon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbIcon.FormattingEnabled = true;
            this.cbIcon.Location = new System.Drawing.Point(514, 398);
            this.cbIcon.Name = "cbIcon";
            this.cbIcon.Size = new System.Drawing.Size(69, 22);
            this.cbIcon.TabIndex = 41;
            this.cbIcon.SelectedIndexChanged += new System.EventHandler(this.cbPositionX_SelectedIndexChanged);
            this.cbIcon.Enter += new System.EventHandler(this.cbIcon_Enter);
            this.cbIcon.Leave += new System.EventHandler(this.cbIcon_Leave);
            // 
            // cbFunktion
            // 
            this.cbFunktion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunktion.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbFunktion.FormattingEnabled = true;
            this.cbFunktion.Location = new System.Drawing.Point(303, 398);
            this.cbFunktion.Name = "cbFunktion";
            this.cbFunktion.Size = new System.Drawing.Size(69, 22);
            this.cbFunktion.TabIndex = 40;
            this.cbFunktion.SelectedIndexChanged += new System.EventHandler(this.cbPositionX_SelectedIndexChanged);
            this.cbFunktion.Enter += new System.EventHandler(this.cbFunktion_Enter);
            this.cbFunktion.Leave += new System.EventHandler(this.cbFunktion_Leave);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnTaste);
            this.grid.Columns.Add(this.columnBreite);
            this.grid.Columns.Add(this.columnFunktion);
            this.grid.Columns.Add(this.columnText);
            this.grid.Columns.Add(this.columnIcon);
            this.grid.Columns.Add(this.columnSchriftgroesse);
            this.grid.Columns.Add(this.columnSchriftfarbe);
            this.grid.Columns.Add(this.columnFarbeOben);
            this.grid.Columns.Add(this.columnFarbeUnten);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.tbBreite);
            this.grid.Controls.Add(this.cbFunktion);
            this.grid.Controls.Add(this.tbText);
            this.grid.Controls.Add(this.cbIcon);
            this.grid.Controls.Add(this.cbSchriftgroesse);
            this.grid.Controls.Add(this.cbSchriftfarbe);
            this.grid.Controls.Add(this.cbFarbeOben);
            this.grid.Controls.Add(this.cbFarbeUnten);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(18, 71);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(947, 280);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 15;
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            // 
            // columnTaste
            // 
            this.columnTaste.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnTaste.HeaderText = "Taste";
            this.columnTaste.Name = "columnTaste";
            this.columnTaste.Width = 60;
            // 
            // columnBreite
            // 
            this.columnBreite.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnBreite.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnBreite.CellEditCustomControl = this.tbBreite;
            this.columnBreite.CustomizeCells = true;
            this.columnBreite.EditMode = Resco.Controls.SmartGrid.EditMode.BackgroundEdit;
            this.columnBreite.HeaderText = "Breite (‰)";
            this.columnBreite.Name = "columnBreite";
            this.columnBreite.Width = 80;
            // 
            // tbBreite
            // 
            this.tbBreite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbBreite.InterceptArrowKeys = false;
            this.tbBreite.Location = new System.Drawing.Point(435, 433);
            this.tbBreite.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.tbBreite.Name = "tbBreite";
            this.tbBreite.Size = new System.Drawing.Size(51, 22);
            this.tbBreite.TabIndex = 37;
            this.tbBreite.ValueChanged += new System.EventHandler(this.tbBreite_ValueChanged);
            this.tbBreite.Enter += new System.EventHandler(this.tbBreite_Enter);
            this.tbBreite.Leave += new System.EventHandler(this.tbBreite_Leave);
            this.tbBreite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbText_KeyDown);
            // 
            // columnFunktion
            // 
            this.columnFunktion.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnFunktion.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnFunktion.CellEditCustomControl = this.cbFunktion;
            this.columnFunktion.CustomizeCells = true;
            this.columnFunktion.EditMode = Resco.Controls.SmartGrid.EditMode.BackgroundEdit;
            this.columnFunktion.HeaderText = "Funktion";
            this.columnFunktion.Name = "columnFunktion";
            this.columnFunktion.Width = 120;
            // 
            // columnText
            // 
            this.columnText.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnText.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnText.CellEditCustomControl = this.tbText;
            this.columnText.CustomizeCells = true;
            this.columnText.EditMode = Resco.Controls.SmartGrid.EditMode.BackgroundEdit;
            this.columnText.HeaderText = "Text";
            this.columnText.Name = "columnText";
            this.columnText.Width = 100;
            // 
            // columnIcon
            // 
            this.columnIcon.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnIcon.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnIcon.CellEditCustomControl = this.cbIcon;
            this.columnIcon.CustomizeCells = true;
            this.columnIcon.EditMode = Resco.Controls.SmartGrid.EditMode.BackgroundEdit;
            this.columnIcon.HeaderText = "Icon";
            this.columnIcon.Name = "columnIcon";
            this.columnIcon.Width = 70;
            // 
            // columnSchriftgroesse
            // 
            this.columnSchriftgroesse.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnSchriftgroesse.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnSchriftgroesse.CellEditCustomControl = this.cbSchriftgroesse;
            this.columnSchriftgroesse.CustomizeCells = true;
            this.columnSchriftgroesse.EditMode = Resco.Controls.SmartGrid.EditMode.BackgroundEdit;
            this.columnSchriftgroesse.HeaderText = "Schriftgröße";
            this.columnSchriftgroesse.Name = "columnSchriftgroesse";
            this.columnSchriftgroesse.Width = 80;
            // 
            // columnSchriftfarbe
            // 
            this.columnSchriftfarbe.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnSchriftfarbe.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnSchriftfarbe.CellEditCustomControl = this.cbSchriftfarbe;
            this.columnSchriftfarbe.CustomizeCells = true;
            this.columnSchriftfarbe.EditMode = Resco.Controls.SmartGrid.EditMode.BackgroundEdit;
            this.columnSchriftfarbe.HeaderText = "Schriftfarbe";
            this.columnSchriftfarbe.Name = "columnSchriftfarbe";
            this.columnSchriftfarbe.Width = 80;
            // 
            // columnFarbeOben
            // 
            this.columnFarbeOben.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnFarbeOben.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnFarbeOben.CellEditCustomControl = this.cbFarbeOben;
            this.columnFarbeOben.CustomizeCells = true;
            this.columnFarbeOben.EditMode = Resco.Controls.SmartGrid.EditMode.BackgroundEdit;
            this.columnFarbeOben.HeaderText = "Farbe oben";
            this.columnFarbeOben.Name = "columnFarbeOben";
            this.columnFarbeOben.Width = 80;
            // 
            // columnFarbeUnten
            // 
            this.columnFarbeUnten.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnFarbeUnten.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnFarbeUnten.CellEditCustomControl = this.cbFarbeUnten;
            this.columnFarbeUnten.CustomizeCells = true;
            this.columnFarbeUnten.EditMode = Resco.Controls.SmartGrid.EditMode.BackgroundEdit;
            this.columnFarbeUnten.HeaderText = "Farbe unten";
            this.columnFarbeUnten.Name = "columnFarbeUnten";
            this.columnFarbeUnten.Width = 80;
            // 
            // columnLoeschen
            // 
            this.columnLoeschen.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnLoeschen.AlternatingStyle = "style1";
            this.columnLoeschen.CustomizeCells = true;
            this.columnLoeschen.ImageMember = "0";
            this.columnLoeschen.Name = "columnLoeschen";
            this.columnLoeschen.SelectionStyle = "style1";
            this.columnLoeschen.Style = "style1";
            this.columnLoeschen.Width = 30;
            // 
            // columnUp
            // 
            this.columnUp.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnUp.AlternatingStyle = "style1";
            this.columnUp.CustomizeCells = true;
            this.columnUp.ImageMember = "0";
            this.columnUp.Name = "columnUp";
            this.columnUp.SelectionStyle = "style1";
            this.columnUp.Style = "style1";
            this.columnUp.Width = 30;
            // 
            // columnDown
            // 
            this.columnDown.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
            this.columnDown.AlternatingStyle = "style1";
            this.columnDown.CustomizeCells = true;
            this.columnDown.ImageMember = "0";
            this.columnDown.Name = "columnDown";
            this.columnDown.SelectionStyle = "style1";
            this.columnDown.Style = "style1";
            this.columnDown.Width = 30;
            // 
            // style1
            // 
            this.style1.BackColor = System.Drawing.Color.DimGray;
            this.style1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.style1.ForeColor = System.Drawing.Color.White;
            this.style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Center;
            this.style1.Name = "style1";
            // 
            // tbGesamthoehe
            // 
            this.tbGesamthoehe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbGesamthoehe.Location = new System.Drawing.Point(108, 25);
            this.tbGesamthoehe.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.tbGesamthoehe.Name = "tbGesamthoehe";
            this.tbGesamthoehe.Size = new System.Drawing.Size(58, 22);
            this.tbGesamthoehe.TabIndex = 16;
            this.tbGesamthoehe.ValueChanged += new System.EventHandler(this.tbGesamthoehe_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(169, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 14);
            this.label5.TabIndex = 29;
            this.label5.Text = "‰";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(763, 369);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(75, 23);
            this.btAbbruch.TabIndex = 30;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // Fixtastenleiste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(990, 505);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbGesamthoehe);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeueTaste);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.lbGesamthoehe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Fixtastenleiste";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Allgemein - Fixtastenleiste";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGesamthoehe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
