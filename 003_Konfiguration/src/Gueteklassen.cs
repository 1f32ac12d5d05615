/*
 * Edits the list of quality classes (Gueteklasse entries) stored under
 * Konfiguration/Daten/Holzdaten/Gueteklassen in the XML file at Globals.konfigoberflaeche. The
 * constructor loads the whole document into memory, and FillGueteklassen mirrors each Gueteklasse
 * node into one grid row, so that row index i always matches node_gueteklassen_list[i]. Cell edits
 * live only in the grid until UpdateGueteklassen copies them back into the nodes. Every structural
 * change (add, delete, move, clear) first syncs the grid to the XML, then changes the XML, then
 * rebuilds the grid from it. Speichern writes the whole document back over the file.
 */
using System;
using System.Windows.Forms;

using System.Xml;
using System.IO;
using System.Text;
using System.ComponentModel;

namespace Konfiguration
{
	public class Gueteklassen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Whole configuration document held in memory; only Speichern writes it back to disk.
        /// </summary>
        private System.Xml.XmlDocument doc;
        private System.Xml.XmlNode node_konfig;
        private System.Xml.XmlNode node_gueteklassen;
        /// <summary>
        /// Gueteklasse nodes as last read by FillGueteklassen; grid row indices refer into this
        /// list, so it must be refreshed after every change to the XML.
        /// </summary>
        private System.Xml.XmlNodeList node_gueteklassen_list;

        /// <summary>
        /// Set by edits and list changes and reset after loading; btAbbruch_Click uses it to decide
        /// whether to ask about saving.
        /// </summary>
        private bool bChanged;
        /// <summary>
        /// False while BeforeCustomEdit pushes cell values into the editors, so those programmatic
        /// changes do not count as user edits in the TextChanged and SelectedIndexChanged handlers.
        /// </summary>
        private bool bCanSelect = false;
        
		private System.ComponentModel.IContainer components = null;

        private MyTextBox tbGueteklasse;
        private ComboBox cbRund;
        private ComboBox cbRundIl;
        private ComboBox cbSchicht;
        private ComboBox cbSchichtLas;

        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnHa;
        private Resco.Controls.SmartGrid.Column columnGueteklasse;
        private Resco.Controls.SmartGrid.Column columnRund;
        private Resco.Controls.SmartGrid.Column columnRundIl;
        private Resco.Controls.SmartGrid.Column columnSchicht;
        private Resco.Controls.SmartGrid.Column columnSchichtLas;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;
        private Resco.Controls.SmartGrid.Style style1;

        private System.Windows.Forms.Button btAbbruch;
        private System.Windows.Forms.Button btLeeren;
        private System.Windows.Forms.Button btNeueGueteklasse;
        private System.Windows.Forms.Button btSpeichern;

        public Gueteklassen()
        {
            this.InitializeComponent();
            // The three action columns show image index "0" from image lists owned by the main
            // form, so Program.mainform must exist before this form is built.
            this.columnLoeschen.ImageList = Program.mainform.imageList1;
            this.columnLoeschen.ImageMember = "0";
            this.columnUp.ImageList = Program.mainform.imageList2;
            this.columnUp.ImageMember = "0";
            this.columnDown.ImageList = Program.mainform.imageList3;
            this.columnDown.ImageMember = "0";
            this.StartPosition = FormStartPosition.CenterScreen;
            // The Yes/No columns offer only these two strings, and AfterCustomEdit writes the
            // chosen string straight into the cell and later into the XML.
            this.cbRund.Items.AddRange(new object[] {"Ja",
                                                      "Nein"});
            this.cbRundIl.Items.AddRange(new object[] {"Ja",
                                                        "Nein"});
            this.cbSchicht.Items.AddRange(new object[] {"Ja",
                                                         "Nein"});
            this.cbSchichtLas.Items.AddRange(new object[] {"Ja",
                                                            "Nein"});
            this.ReadKonfig();
            // Loading itself is not a change, so the flag is cleared after ReadKonfig.
            this.bChanged = false;        
        }

        #region Read/Write file
        private void ReadKonfig()
        {
            try
            {
                using (StreamReader reader = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    this.doc = new XmlDocument();
                    this.doc.Load(reader);
                    // Throws if Konfiguration, Daten or Holzdaten is missing; the catch below then
                    // only shows the message, and the form stays empty.
                    this.node_konfig = this.doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
                    // A missing Gueteklassen element is created so that later code can always
                    // select it; it reaches the file only on save.
                    if (this.node_konfig.SelectSingleNode("Gueteklassen") == null)
                    {
                        XmlElement el1;
                        el1 = this.doc.CreateElement("Gueteklassen");
                        this.node_konfig.AppendChild(el1);
                    }
                    this.node_gueteklassen = this.node_konfig.SelectSingleNode("Gueteklassen");
                    this.FillGueteklassen();
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }                
        }

        private void FillGueteklassen()
        {
            this.node_gueteklassen_list = this.node_gueteklassen.SelectNodes("Gueteklasse");
            this.grid.Rows.Clear();
            for (int i = 0; i < this.node_gueteklassen_list.Count; i++)
                this.Gueteklasse(i);
        }

        /// <summary>
        /// Builds grid row i from node i: column 0 is the one-based number with two digits (i = 0
        /// gives "01", i = 11 gives "12"), columns 1 to 5 are the child texts, and the three action
        /// columns stay empty. A missing Name, Rund, RundIl or Schicht child throws
        /// NullReferenceException.
        /// </summary>
        private void Gueteklasse(int i)
        {
            XmlElement el1;
            Resco.Controls.SmartGrid.Row r;
            // A missing SchichtFL child is added as an empty element so that reading and writing
            // column 5 never finds null.
            if (this.node_gueteklassen_list[i].SelectSingleNode("SchichtFL") == null)
            {
                el1 = this.doc.CreateElement("SchichtFL");
                this.node_gueteklassen_list[i].AppendChild(el1);
            }
            r = new Resco.Controls.SmartGrid.Row(new string[] {String.Format("{0:00}", i + 1),
                                                                this.node_gueteklassen_list[i].SelectSingleNode("Name").InnerText,
                                                                this.node_gueteklassen_list[i].SelectSingleNode("Rund").InnerText,
                                                                this.node_gueteklassen_list[i].SelectSingleNode("RundIl").InnerText,
                                                                this.node_gueteklassen_list[i].SelectSingleNode("Schicht").InnerText,
                                                                this.node_gueteklassen_list[i].SelectSingleNode("SchichtFL").InnerText,
                                                                "", "", ""});
            r.Height = 23;
            this.grid.Rows.Add(r);
        }

        /// <summary>
        /// Copies columns 1 to 5 of each row back into the matching node by index, so the grid must
        /// still hold exactly one row per entry in node_gueteklassen_list.
        /// </summary>
        private void UpdateGueteklassen()
        {
            for (int i = 0; i < this.node_gueteklassen_list.Count; i++)
            {
                this.node_gueteklassen_list[i].SelectSingleNode("Name").InnerText = this.grid.Cells[i, 1].Text;
                this.node_gueteklassen_list[i].SelectSingleNode("Rund").InnerText = this.grid.Cells[i, 2].Text;
                this.node_gueteklassen_list[i].SelectSingleNode("RundIl").InnerText = this.grid.Cells[i, 3].Text;
                this.node_gueteklassen_list[i].SelectSingleNode("Schicht").InnerText = this.grid.Cells[i, 4].Text;
                this.node_gueteklassen_list[i].SelectSingleNode("SchichtFL").InnerText = this.grid.Cells[i, 5].Text;
            }
        }
        #endregion

        #region Buttons
        /// <summary>
        /// When there are changes and the user answers Yes, the save path closes the form; on No
        /// this handler neither saves nor calls Close.
        /// </summary>
        private void btAbbruch_Click(object sender, System.EventArgs e)
        {
            if (!this.bChanged)
                this.Close();
            else
            {
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    this.btSpeichern_Click(sender, e);
            }
        }

        private void btSpeichern_Click(object sender, System.EventArgs e)
        {
            // Commits any open cell editor to the grid first; otherwise the value being edited
            // would be missed by UpdateGueteklassen.
            this.grid.EndEdit();
            this.Speichern();
            this.Close();
        }

        private void Speichern()
        {
            try
            {
                // Pulls grid edits into the nodes before the document is written.
                this.UpdateGueteklassen();
                // append false overwrites the existing file rather than adding to it.
                using (StreamWriter writer = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    Konvertieren.Konverieren.CollapseEmptyElements(this.doc);
                    var settings = new XmlWriterSettings { Indent = true };
                    var myxmlw = XmlWriter.Create(writer, settings);
                    this.doc.Save(myxmlw);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            } 
        }

        private void btNeueGueteklasse_Click(object sender, System.EventArgs e)
        {
	        this.grid.EndEdit();
            XmlElement el;
	        // With no entries yet, a new Gueteklasse is built with five empty children, the same
	        // layout Gueteklasse expects when it reads a row.
	        if (this.node_gueteklassen_list.Count == 0)
	        {
		        el = this.doc.CreateElement("Gueteklasse");
                this.node_gueteklassen.AppendChild(el);
		        el = this.doc.CreateElement("Name");
                this.node_gueteklassen.SelectSingleNode("Gueteklasse").AppendChild(el);
		        el = this.doc.CreateElement("Rund");
                this.node_gueteklassen.SelectSingleNode("Gueteklasse").AppendChild(el);
		        el = this.doc.CreateElement("RundIl");
                this.node_gueteklassen.SelectSingleNode("Gueteklasse").AppendChild(el);
		        el = this.doc.CreateElement("Schicht");
                this.node_gueteklassen.SelectSingleNode("Gueteklasse").AppendChild(el);
		        el = this.doc.CreateElement("SchichtFL");
                this.node_gueteklassen.SelectSingleNode("Gueteklasse").AppendChild(el);
	        }
	        else
	        {
		        // Otherwise the grid is synced first and the last node is deep-copied, so the new
		        // entry starts with the last row's current values, including unsaved edits.
		        this.UpdateGueteklassen();
		        XmlNode node = this.node_gueteklassen.LastChild.Clone();
		        this.node_gueteklassen.AppendChild(node);
	        }
	        this.FillGueteklassen();
            this.bChanged = true;
        }

        private void btLeeren_Click(object sender, System.EventArgs e)
        {
            // Removes every node listed in node_gueteklassen_list from the Gueteklassen element
            // and rebuilds the now empty grid; nothing is saved until Speichern.
            if (MessageBox.Show("Wollen Sie alle Güteklassen löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int i = 0; i < this.node_gueteklassen_list.Count; i++)
                    this.node_gueteklassen.RemoveChild(this.node_gueteklassen_list[i]);
                this.FillGueteklassen();
                this.bChanged = true;
            }
        }
        #endregion

        /// <summary>
        /// Loads the clicked cell's text into its editor. For the Yes/No columns, e.Control is the
        /// ComboBox attached to that column, and SelectedItem matches one of the "Ja"/"Nein" items
        /// by value.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            this.bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == this.columnGueteklasse)
                this.tbGueteklasse.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnRund)
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnRundIl)
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnSchicht)
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnSchichtLas)
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            // From here on, changes in the editors mark the form as changed.
            this.bCanSelect = true;
        }

        /// <summary>
        /// Writes the editor value back into the cell; the name is trimmed, and a combo box with no
        /// selection yields null.
        /// </summary>
        private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            if (!e.Cell.Header && e.Cell.Column == this.columnGueteklasse)
                e.Cell.Data = this.tbGueteklasse.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == this.columnRund)
                e.Cell.Data = (string)this.cbRund.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == this.columnRundIl)
                e.Cell.Data = (string) this.cbRundIl.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == this.columnSchicht)
                e.Cell.Data = (string)this.cbSchicht.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == this.columnSchichtLas)
                e.Cell.Data = (string)this.cbSchichtLas.SelectedItem;
            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// The action columns are found by position from the end: with 9 columns, index 6 (Count -
        /// 3) deletes, 7 moves up and 8 moves down.
        /// </summary>
        private void grid_Click(object sender, System.EventArgs e)
        {
            if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 3)			// Löschen
	        {
		        MessageBoxButtons buttons = MessageBoxButtons.YesNo;
		        DialogResult result = MessageBox.Show("Wollen Sie die Güteklasse löschen?", "Frage" , buttons);
		        if (result == DialogResult.Yes)
		        {
			        try
			        {
				        // Syncs edits before removing, because FillGueteklassen rebuilds every row
				        // from the XML.
				        this.UpdateGueteklassen();
				        int ind = this.grid.ActiveRowIndex;
				        this.node_gueteklassen.RemoveChild(this.node_gueteklassen_list[ind]);
				        this.FillGueteklassen();
                        this.bChanged = true;
			        }
			        catch
			        {}
		        }
		        // Clears the active column after the delete check.
		        this.grid.ActiveColumnIndex = -1;
	        }
	        // Row 0 cannot move up. For A,B,C and row 1, a copy of B is inserted before A after B
	        // is removed, giving B,A,C, and the grid then scrolls to row 0.
	        if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 2 && this.grid.ActiveRowIndex > 0)			// Nach oben verschieben
	        {
		        this.UpdateGueteklassen();
	            int ind = this.grid.ActiveRowIndex;
	            XmlNode node = this.node_gueteklassen_list[ind].Clone();
	            this.node_gueteklassen.RemoveChild(this.node_gueteklassen_list[ind]);
	            this.node_gueteklassen.InsertBefore(node, this.node_gueteklassen_list[ind - 1]);
	            this.FillGueteklassen();
                this.bChanged = true;
                this.grid.EnsureVisible(ind - 1, 0);
	        }
	        // The last row cannot move down. For A,B,C and row 1, a copy of B goes after C, giving
	        // A,C,B, and the grid scrolls to row 2.
	        if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 1 && this.grid.ActiveRowIndex >= 0 && this.grid.ActiveRowIndex < this.grid.Rows.Count - 1)			// Nach unten verschieben
	        {
		        this.UpdateGueteklassen();
	            int ind = this.grid.ActiveRowIndex;
	            XmlNode node = this.node_gueteklassen_list[ind].Clone();
	            this.node_gueteklassen.RemoveChild(this.node_gueteklassen_list[ind]);
	            this.node_gueteklassen.InsertAfter(node, this.node_gueteklassen_list[ind + 1]);
	            this.FillGueteklassen();
                this.bChanged = true;
                this.grid.EnsureVisible(ind + 1, 0);
            }
        }

        /// <summary>
        /// Shared by all four combo boxes: ending the edit on each selection makes AfterCustomEdit
        /// store the choice in the cell at once.
        /// </summary>
        private void cbGruppe_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.grid.EndEdit();
            if (this.bCanSelect)
                this.bChanged = true;
        }

        /// <summary>
        /// Return commits the typed name to the cell.
        /// </summary>
        private void tbGueteklasse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.grid.EndEdit();
        }

        private void tbGueteklasse_TextChanged(object sender, System.EventArgs e)
        {
            if (this.bCanSelect)
                this.bChanged = true;
        }

        /// <summary>
        /// Entering a Yes/No editor opens its list straight away; leaving it ends the cell edit.
        /// </summary>
        private void cbRund_Enter(object sender, System.EventArgs e)
        {
            this.cbRund.DroppedDown = true;
        }

        private void cbRund_Leave(object sender, System.EventArgs e)
        {
            this.grid.EndEdit();
        }

        private void cbRundIl_Enter(object sender, System.EventArgs e)
        {
            this.cbRundIl.DroppedDown = true;
        }

        private void cbRundIl_Leave(object sender, System.EventArgs e)
        {
            this.grid.EndEdit();
        }

        private void cbSchicht_Enter(object sender, System.EventArgs e)
        {
            this.cbSchicht.DroppedDown = true;
        }

        private void cbSchicht_Leave(object sender, System.EventArgs e)
        {
            this.grid.EndEdit();
        }

        private void cbSchichtLas_Enter(object sender, System.EventArgs e)
        {
            this.cbSchichtLas.DroppedDown = true;
        }

        private void cbSchichtLas_Leave(object sender, System.EventArgs e)
        {
            this.grid.EndEdit();
        }

        #region Designer generated code
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Column order fixes the cell indices used above: 0 number, 1 name, 2 Rund, 3 RundIl, 4
        /// Schicht, 5 SchichtFL, then delete, up and down. The text box and combo boxes are hosted
        /// in the grid as the custom editors of columns 1 to 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbGueteklasse = new Konfiguration.MyTextBox();
            this.cbRund = new System.Windows.Forms.ComboBox();
            this.cbRundIl = new System.Windows.Forms.ComboBox();
            this.cbSchicht = new System.Windows.Forms.ComboBox();
            this.cbSchichtLas = new System.Windows.Forms.ComboBox();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnHa = new Resco.Controls.SmartGrid.Column();
            this.columnGueteklasse = new Resco.Controls.SmartGrid.Column();
            this.columnRund = new Resco.Controls.SmartGrid.Column();
            this.columnRundIl = new Resco.Controls.SmartGrid.Column();
            this.columnSchicht = new Resco.Controls.SmartGrid.Column();
            this.columnSchichtLas = new Resco.Controls.SmartGrid.Column();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.btNeueGueteklasse = new System.Windows.Forms.Button();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbGueteklasse
            // 
            this.tbGueteklasse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbGueteklasse.Location = new System.Drawing.Point(403, 398);
            this.tbGueteklasse.MaxLength = 3;
            this.tbGueteklasse.Name = "tbGueteklasse";
            this.tbGueteklasse.Size = new System.Drawing.Size(100, 22);
            this.tbGueteklasse.TabIndex = 46;
            this.tbGueteklasse.TextChanged += new System.EventHandler(this.tbGueteklasse_TextChanged);
            this.tbGueteklasse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbGueteklasse_KeyDown);
            // 
            // cbRund
            // 
            this.cbRund.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRund.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbRund.FormattingEnabled = true;
            this.cbRund.Location = new System.Drawing.Point(825, 398);
            this.cbRund.Name = "cbRund";
            this.cbRund.Size = new System.Drawing.Size(69, 22);
            this.cbRund.TabIndex = 45;
            this.cbRund.SelectedIndexChanged += new System.EventHandler(this.cbGruppe_SelectedIndexChanged);
            this.cbRund.Enter += new System.EventHandler(this.cbRund_Enter);
            this.cbRund.Leave += new System.EventHandler(this.cbRund_Leave);
            // 
            // cbRundIl
            // 
            this.cbRundIl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRundIl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbRundIl.FormattingEnabled = true;
            this.cbRundIl.Location = new System.Drawing.Point(825, 398);
            this.cbRundIl.Name = "cbRundIl";
            this.cbRundIl.Size = new System.Drawing.Size(69, 22);
            this.cbRundIl.TabIndex = 45;
            this.cbRundIl.SelectedIndexChanged += new System.EventHandler(this.cbGruppe_SelectedIndexChanged);
            this.cbRundIl.Enter += new System.EventHandler(this.cbRundIl_Enter);
            this.cbRundIl.Leave += new System.EventHandler(this.cbRundIl_Leave);
            // 
            // cbSchicht
            // 
            this.cbSchicht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchicht.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSchicht.FormattingEnabled = true;
            this.cbSchicht.Location = new System.Drawing.Point(739, 398);
            this.cbSchicht.Name = "cbSchicht";
            this.cbSchicht.Size = new System.Drawing.Size(69, 22);
            this.cbSchicht.TabIndex = 44;
            this.cbSchicht.SelectedIndexChanged += new System.EventHandler(this.cbGruppe_SelectedIndexChanged);
            this.cbSchicht.Enter += new System.EventHandler(this.cbSchicht_Enter);
            this.cbSchicht.Leave += new System.EventHandler(this.cbSchicht_Leave);
            // 
            // cbSchichtLas
            // 
            this.cbSchichtLas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchichtLas.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSchichtLas.FormattingEnabled = true;
            this.cbSchichtLas.Location = new System.Drawing.Point(739, 398);
            this.cbSchichtLas.Name = "cbSchichtLas";
            this.cbSchichtLas.Size = new System.Drawing.Size(69, 22);
            this.cbSchichtLas.TabIndex = 44;
            this.cbSchichtLas.SelectedIndexChanged += new System.EventHandler(this.cbGruppe_SelectedIndexChanged);
            this.cbSchichtLas.Enter += new System.EventHandler(this.cbSchichtLas_Enter);
            this.cbSchichtLas.Leave += new System.EventHandler(this.cbSchichtLas_Leave);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnHa);
            this.grid.Columns.Add(this.columnGueteklasse);
            this.grid.Columns.Add(this.columnRund);
            this.grid.Columns.Add(this.columnRundIl);
            this.grid.Columns.Add(this.columnSchicht);
            this.grid.Columns.Add(this.columnSchichtLas);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.cbSchichtLas);
            this.grid.Controls.Add(this.tbGueteklasse);
            this.grid.Controls.Add(this.cbRund);
            this.grid.Controls.Add(this.cbRundIl);
            this.grid.Controls.Add(this.cbSchicht);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(604, 577);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 16;
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            // 
            // columnHa
            // 
            this.columnHa.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnHa.HeaderText = "Nummer";
            this.columnHa.Name = "columnHa";
            this.columnHa.Width = 60;
            // 
            // columnGueteklasse
            // 
            this.columnGueteklasse.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnGueteklasse.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnGueteklasse.CellEditCustomControl = this.tbGueteklasse;
            this.columnGueteklasse.CustomizeCells = true;
            this.columnGueteklasse.EditMode = Resco.Controls.SmartGrid.EditMode.Click;
            this.columnGueteklasse.HeaderText = "Güteklasse";
            this.columnGueteklasse.Name = "columnGueteklasse";
            this.columnGueteklasse.Width = 100;
            // 
            // columnRund
            // 
            this.columnRund.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnRund.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnRund.CellEditCustomControl = this.cbRund;
            this.columnRund.CustomizeCells = true;
            this.columnRund.EditMode = Resco.Controls.SmartGrid.EditMode.Click;
            this.columnRund.HeaderText = "Rund";
            this.columnRund.Name = "columnRund";
            this.columnRund.Width = 80;
            // 
            // columnRundIl
            // 
            this.columnRundIl.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnRundIl.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnRundIl.CellEditCustomControl = this.cbRundIl;
            this.columnRundIl.CustomizeCells = true;
            this.columnRundIl.EditMode = Resco.Controls.SmartGrid.EditMode.Click;
            this.columnRundIl.HeaderText = "Rund-IL";
            this.columnRundIl.Name = "columnRundIl";
            this.columnRundIl.Width = 80;
            // 
            // columnSchicht
            // 
            this.columnSchicht.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnSchicht.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnSchicht.CellEditCustomControl = this.cbSchicht;
            this.columnSchicht.CustomizeCells = true;
            this.columnSchicht.EditMode = Resco.Controls.SmartGrid.EditMode.Click;
            this.columnSchicht.HeaderText = "Schicht";
            this.columnSchicht.Name = "columnSchicht";
            this.columnSchicht.Width = 80;
            // 
            // columnSchichtLas
            // 
            this.columnSchichtLas.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnSchichtLas.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnSchichtLas.CellEditCustomControl = this.cbSchichtLas;
            this.columnSchichtLas.CustomizeCells = true;
            this.columnSchichtLas.EditMode = Resco.Controls.SmartGrid.EditMode.Click;
            this.columnSchichtLas.HeaderText = "Schicht-FL";
            this.columnSchichtLas.Name = "columnSchichtLas";
            this.columnSchichtLas.Width = 80;
            // 
            // columnLoeschen
            // 
            this.columnLoeschen.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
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
            this.columnUp.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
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
            this.columnDown.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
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
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(410, 595);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(100, 50);
            this.btAbbruch.TabIndex = 39;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // btLeeren
            // 
            this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLeeren.Location = new System.Drawing.Point(118, 595);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new System.Drawing.Size(100, 50);
            this.btLeeren.TabIndex = 38;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
            // 
            // btNeueGueteklasse
            // 
            this.btNeueGueteklasse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueGueteklasse.Location = new System.Drawing.Point(12, 595);
            this.btNeueGueteklasse.Name = "btNeueGueteklasse";
            this.btNeueGueteklasse.Size = new System.Drawing.Size(100, 50);
            this.btNeueGueteklasse.TabIndex = 37;
            this.btNeueGueteklasse.Text = "Neue Güteklasse";
            this.btNeueGueteklasse.UseVisualStyleBackColor = true;
            this.btNeueGueteklasse.Click += new System.EventHandler(this.btNeueGueteklasse_Click);
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(516, 595);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 36;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // Gueteklassen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 651);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeueGueteklasse);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Gueteklassen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Güteklassen";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
