/*
 * A dialog edits the ZuAbschlag entries stored under Konfiguration/Daten/Holzdaten/ZuAbschlaege in
 * the XML file named by Globals.konfigoberflaeche. The constructor loads the file into an
 * XmlDocument and fills a SmartGrid with one row per entry. Cells are edited through the custom
 * editor controls, and UpdateZuAbschlaege copies the grid text back into the XML nodes before
 * every add, delete, move and save. Grid row i and node_zuabschlaege_list[i] must stay aligned, so
 * each structural change rebuilds both through FillZuAbschlaege. bChanged tracks unsaved edits,
 * and bCanSelect stops editor setup from counting as an edit.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Resco.Controls.SmartGrid;
using System.Collections.Generic;
using System.Xml;


namespace Konfiguration
{
   public class ZuAbschlaege : Form
   {
      /// <summary>
      /// Holds the whole configuration file, not just this section, and Speichern writes all of it
      /// back.
      /// </summary>
      private XmlDocument doc;
      private XmlNode node_konfig;
      private XmlNode node_zuabschlaege;
      /// <summary>
      /// Entry i of this list backs grid row i, and the row handlers index it with
      /// grid.ActiveRowIndex.
      /// </summary>
      private XmlNodeList node_zuabschlaege_list;

      /// <summary>
      /// Set by edits, additions, deletions and moves, and cleared only after a successful save or
      /// right after loading.
      /// </summary>
      bool bChanged;

      private ComboBox cbBerechnung;
      private ComboBox cbPlusMinus;
      private ComboBox cbAusdruck;
      private ComboBox cbQuelle;
      private MyTextBox tbWert;
      private MyTextBox tbName;
      private Resco.Controls.SmartGrid.SmartGrid grid;
      private Resco.Controls.SmartGrid.Column columnNummer;
      private Resco.Controls.SmartGrid.Column columnWert;
      private Resco.Controls.SmartGrid.Column columnAktiv;
      private Resco.Controls.SmartGrid.Column columnPlusMinus;
      private Resco.Controls.SmartGrid.Column columnName;
      private Resco.Controls.SmartGrid.Column columnBerechnung;
      private Resco.Controls.SmartGrid.Column columnQuelle;
      private Resco.Controls.SmartGrid.Column columnLoeschen;
      private Resco.Controls.SmartGrid.Column columnUp;
      private Resco.Controls.SmartGrid.Column columnDown;
      private Resco.Controls.SmartGrid.Style style1;
      private Button btAbbruch;
      private Button btLeeren;
      private Button btNeuerZuAbschlag;
      private Button btSpeichern;
      private Resco.Controls.SmartGrid.Column columnAusdruck;

      /// <summary>
      /// Stays false while BeforeCustomEdit loads cell values into the editors, so the TextChanged
      /// and SelectedIndexChanged events fired by that loading do not mark the form as changed.
      /// </summary>
      bool bCanSelect = false;

      private System.ComponentModel.IContainer components = null;

      public ZuAbschlaege()
      {
         InitializeComponent();

         // The last three columns show images from the main form's image lists and act as delete,
         // up and down buttons in grid_Click.
         columnLoeschen.ImageList = Program.mainform.imageList1;
         columnLoeschen.ImageMember = "0";

         columnUp.ImageList = Program.mainform.imageList2;
         columnUp.ImageMember = "0";

         columnDown.ImageList = Program.mainform.imageList3;
         columnDown.ImageMember = "0";

         StartPosition = FormStartPosition.CenterScreen;
         
         // Each list starts with an empty item so a cell can be set back to blank.
         cbPlusMinus.Items.AddRange (new object []{"", "+", "-"});
         cbBerechnung.Items.AddRange(new object[] { "", "%", "%Steuer", "/fm", "fix" });
         cbQuelle.Items.AddRange(new object[] { "", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "99"});
         cbAusdruck.Items.AddRange(new object[] { "", "B", "S", "Z", "G" });

         // bChanged is reset after loading so that a freshly opened dialog counts as unchanged.
         ReadKonfig();
         bChanged = false;
      }

		/// <summary>
		/// Any failure shows only the exception message, and doc and the node fields may then stay
		/// null. A missing file throws here, and so does a missing Konfiguration, Daten or
		/// Holzdaten node, through a null SelectSingleNode result.
		/// </summary>
		private void ReadKonfig()
      {
         // alle Variablen auslesen
			try
			{
				using (StreamReader sr = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
				{
					// Xml-Daten im Objekt speichern
					doc = new XmlDocument();
					doc.Load(sr);

					// Node Konfiguration/Daten/Holzdaten
					node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
					// A missing section is created in memory only and reaches the file only on
					// save, so later SelectNodes calls return an empty list instead of failing.
					if (node_konfig.SelectSingleNode("ZuAbschlaege") == null)
					{
						XmlElement element = doc.CreateElement("ZuAbschlaege");
						node_konfig.AppendChild(element);
					}
					node_zuabschlaege = node_konfig.SelectSingleNode("ZuAbschlaege");
               FillZuAbschlaege();

					sr.Close();
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

      /// <summary>
      /// Re-selects the ZuAbschlag children in document order and rebuilds every row, which
      /// renumbers the rows and realigns them with the list.
      /// </summary>
      private void FillZuAbschlaege()
      {
         node_zuabschlaege_list = node_zuabschlaege.SelectNodes("ZuAbschlag");
         grid.Rows.Clear();
         for (int i = 0; i < node_zuabschlaege_list.Count; i++)
         {
            ZuAbschlag(i);
         }
      }

      /// <summary>
      /// Cell order is number, Aktiv, Name, PlusMinus, Wert, Berechnung, Quelle, Ausdruck, then
      /// three empty cells for the image columns. Index 0 is shown as "01". A missing child element
      /// makes SelectSingleNode return null and throws.
      /// </summary>
      private void ZuAbschlag(int i)
      {
         Row row = new Row(new string[] {
            string.Format ("{0:00}", i + 1), 
            node_zuabschlaege_list[i].SelectSingleNode("Aktiv").InnerText,
            node_zuabschlaege_list[i].SelectSingleNode("Name").InnerText,
            node_zuabschlaege_list[i].SelectSingleNode("PlusMinus").InnerText,
            node_zuabschlaege_list[i].SelectSingleNode("Wert").InnerText,
            node_zuabschlaege_list[i].SelectSingleNode("Berechnung").InnerText,
            node_zuabschlaege_list[i].SelectSingleNode("Quelle").InnerText,
            node_zuabschlaege_list[i].SelectSingleNode("Ausdruck").InnerText,
            "",
            "",
            ""});
         row.Height = 23;
         this.grid.Rows.Add(row);
      }

      /// <summary>
      /// Writes the text of columns 1 to 7 back into the matching child elements. It must run
      /// before any FillZuAbschlaege call, because the rebuild clears the grid and would drop edits
      /// not yet copied.
      /// </summary>
      private void UpdateZuAbschlaege ()
      {
         for (int i = 0; i < node_zuabschlaege_list.Count; i ++)
         {
            node_zuabschlaege_list[i].SelectSingleNode ("Aktiv").InnerText = grid.Cells[i, 1].Text;
            node_zuabschlaege_list[i].SelectSingleNode("Name").InnerText = grid.Cells[i, 2].Text;
            node_zuabschlaege_list[i].SelectSingleNode("PlusMinus").InnerText = grid.Cells[i, 3].Text;
            node_zuabschlaege_list[i].SelectSingleNode ("Wert").InnerText = grid.Cells[i, 4].Text;
            node_zuabschlaege_list[i].SelectSingleNode ("Berechnung").InnerText = grid.Cells[i, 5].Text;
            node_zuabschlaege_list[i].SelectSingleNode("Quelle").InnerText = grid.Cells[i, 6].Text;
            node_zuabschlaege_list[i].SelectSingleNode("Ausdruck").InnerText = grid.Cells[i, 7].Text;
         }
      }

      // Zu-/Abschläge abbrechen
      private void btAbbruch_Click (object sender, EventArgs e)
      {
         // When there are changes, Yes saves (and closes only if the save works) and No closes
         // without saving.
         if (bChanged == false)
            Close();
         else if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            btSpeichern_Click(sender, e);
         else
            Close();
      }

      // Zu-/Abschläge speichern
      private void btSpeichern_Click (object sender, EventArgs e)
      {
         // Commits any open cell editor so AfterCustomEdit stores its value before Speichern reads
         // the grid.
         grid.EndEdit();
         Speichern();
         // Speichern clears bChanged only on success, so a failed write leaves the dialog open.
         if (bChanged == false)
            Close();
      }

      /// <summary>
      /// Copies the grid into the nodes, runs CollapseEmptyElements on the document, then
      /// overwrites the file as indented UTF-8.
      /// </summary>
      private void Speichern()
      {
         try
         {
            UpdateZuAbschlaege();

            // Dokument bereinigen
            Konvertieren.Konverieren.CollapseEmptyElements(doc);

            using (StreamWriter sw = new StreamWriter (Globals.konfigoberflaeche, false, Encoding.UTF8))
            {
               // Settings für den Schreibvorgang
               XmlWriterSettings xws = new XmlWriterSettings();
               xws.Indent = true;

               // Dokument schreiben
               XmlWriter writer = XmlWriter.Create(sw, xws);
               doc.Save(writer);

               sw.Close();
            }
            bChanged = false;
         }
         catch (Exception ex)
         {
            // On failure the form stays marked as changed, so Abbruch asks again.
            bChanged = true;
            MessageBox.Show(ex.Message);
         }
      }

      /// <summary>
      /// Pending edits are committed and copied back first, because FillZuAbschlaege rebuilds the
      /// grid from the XML.
      /// </summary>
      private void btNeuerZuAbschlag_Click(object sender, EventArgs e)
      {
         grid.EndEdit();
         UpdateZuAbschlaege();
         XmlElement element = doc.CreateElement("ZuAbschlag");
         XmlElement element_sub = doc.CreateElement("Aktiv");
         // A new entry starts active, and all its other fields are empty elements so ZuAbschlag
         // finds every child it reads.
         element_sub.InnerText = "True";
         element.AppendChild(element_sub);
         element_sub = doc.CreateElement("Name");
         element.AppendChild(element_sub);
         element_sub = doc.CreateElement("PlusMinus");
         element.AppendChild(element_sub);
         element_sub = doc.CreateElement("Wert");
         element.AppendChild(element_sub);
         element_sub = doc.CreateElement("Berechnung");
         element.AppendChild(element_sub);
         element_sub = doc.CreateElement("Quelle");
         element.AppendChild(element_sub);
         element_sub = doc.CreateElement("Ausdruck");
         element.AppendChild(element_sub);
         // Appended last, so the new entry gets the highest row number.
         node_zuabschlaege.AppendChild(element);
         FillZuAbschlaege();
         bChanged = true;
      }

      private void btLeeren_Click(object sender, EventArgs e)
      {
         // Removes every listed entry from the in-memory document; the file changes only when the
         // user saves.
         if (MessageBox.Show("Wollen Sie alle Zu-/Abschläge löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
         {
            for (int i = 0; i < node_zuabschlaege_list.Count; i ++)
               node_zuabschlaege.RemoveChild(node_zuabschlaege_list[i]);
            FillZuAbschlaege();
            bChanged = true;
         }
      }

      /// <summary>
      /// Loads the clicked cell's text into its editor, then enables or clears editors from the
      /// active row's Ausdruck (column 7) and Berechnung (column 5).
      /// </summary>
      private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
      {
         bCanSelect = false;
         if (!e.Cell.Header && e.Cell.Column == columnName)
            tbName.Text = e.Cell.Text;
         if (!e.Cell.Header && e.Cell.Column == columnPlusMinus)
            ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
         if (!e.Cell.Header && e.Cell.Column == columnWert)
            tbWert.Text = e.Cell.Text;
         if (!e.Cell.Header && e.Cell.Column == columnBerechnung)
            ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
         if (!e.Cell.Header && e.Cell.Column == columnQuelle)
            ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
         if (!e.Cell.Header && e.Cell.Column == columnAusdruck)
            ((ComboBox)e.Control).SelectedItem = e.Cell.Text;

         // Example: Ausdruck "G" disables PlusMinus, Wert, Berechnung and Quelle and blanks
         // PlusMinus, Wert and Quelle. Berechnung "/fm" or "fix" only disables Quelle and resets
         // it to the empty item.
         if (grid.Cells[grid.ActiveRowIndex, 7].Text == "G")
         {
            cbPlusMinus.Enabled = false;
            tbWert.Enabled = false;
            cbBerechnung.Enabled = false;
            cbQuelle.Enabled = false;

            cbPlusMinus.SelectedIndex = 0;
            tbWert.Text = "";
            cbQuelle.SelectedIndex = 0;
         }
         else if (grid.Cells[grid.ActiveRowIndex, 5].Text == "/fm" || grid.Cells[grid.ActiveRowIndex, 5].Text == "fix")
         {
            cbPlusMinus.Enabled = true;
            tbWert.Enabled = true;
            cbBerechnung.Enabled = true;
            cbQuelle.Enabled = false;
            cbQuelle.SelectedIndex = 0;
         }
         else
         {
            cbPlusMinus.Enabled = true;
            tbWert.Enabled = true;
            cbBerechnung.Enabled = true;
            cbQuelle.Enabled = true;
         }
         bCanSelect = true;
      }

      /// <summary>
      /// Writes the editor value back into the edited cell and clears fields that the chosen
      /// Berechnung or Ausdruck rules out.
      /// </summary>
      private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
      {
         if (!e.Cell.Header && e.Cell.Column == columnWert)
         {
            // Example: "1,5" becomes "1.5", parses to 1.5 and is stored with two decimals in the
            // current culture's format. Text that fails to parse, and zero, both become an empty
            // cell.
            tbWert.Text = tbWert.Text.Replace(',', '.');
            double val = 0;
            try
            {
               val = double.Parse(tbWert.Text, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch { }
            if (val == 0)
               e.Cell.Data = "";
            else
               e.Cell.Data = string.Format("{0:0.00}", val);
         }
         if (!e.Cell.Header && e.Cell.Column == columnName)
            e.Cell.Data = tbName.Text;
         if (!e.Cell.Header && e.Cell.Column == columnPlusMinus)
            e.Cell.Data = (string)cbPlusMinus.SelectedItem;
         if (!e.Cell.Header && e.Cell.Column == columnBerechnung)
         {
            e.Cell.Data = (string)cbBerechnung.SelectedItem;
            // Choosing "/fm" or "fix" blanks the row's Quelle (column 6), matching the disabled
            // Quelle editor in BeforeCustomEdit.
            if ((string)e.Cell.Data == "/fm" || (string)e.Cell.Data == "fix")
            {
               grid.Cells[grid.ActiveRowIndex, 6].Data = "";
            }
         }
         if (!e.Cell.Header && e.Cell.Column == columnQuelle)
            e.Cell.Data = (string)cbQuelle.SelectedItem;
         if (!e.Cell.Header && e.Cell.Column == columnAusdruck)
         {
            e.Cell.Data = (string)cbAusdruck.SelectedItem;
            // Choosing "G" blanks PlusMinus, Wert, Berechnung and Quelle (columns 3 to 6).
            if ((string)e.Cell.Data == "G")
            {
               grid.Cells[grid.ActiveRowIndex, 3].Data = "";
               grid.Cells[grid.ActiveRowIndex, 4].Data = "";
               grid.Cells[grid.ActiveRowIndex, 5].Data = "";
               grid.Cells[grid.ActiveRowIndex, 6].Data = "";
            }
         }
         e.Cell.Selected = false;
         e.Cell.Selected = true;
      }

      /// <summary>
      /// Uses column position to tell the buttons apart: with 11 columns, index 8 deletes, 9 moves
      /// up and 10 moves down.
      /// </summary>
      private void grid_Click (object sender, EventArgs e)
      {
         // Deleting needs more than one row, so the last remaining entry can only be removed with
         // btLeeren.
         if (grid.ActiveColumnIndex == this.grid.Columns.Count - 3 && grid.Rows.Count > 1)
         { 
            // Löschen
            if (MessageBox.Show("Wollen Sie den Zu-/Abschlag löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
               try
               {
                  // Edits are copied back first, because FillZuAbschlaege rebuilds the grid after
                  // the removal.
                  UpdateZuAbschlaege();
                  int nr = grid.ActiveRowIndex;
                  node_zuabschlaege.RemoveChild(node_zuabschlaege_list[nr]);
                  FillZuAbschlaege();
                  bChanged = true;
               }
               catch { }
            }
            grid.ActiveColumnIndex = -1;
         }
         // Moving up is allowed from the second row on.
         if (grid.ActiveColumnIndex == this.grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
         {
            // Pfeil Hoch
            UpdateZuAbschlaege();
            int nr = grid.ActiveRowIndex;
            XmlNode newNode;
            // The clone goes in before the previous entry. Example: rows 01, 02, 03 and a click on
            // row 03 (nr 2) give the order 01, 03, 02, renumbered by FillZuAbschlaege.
            newNode = node_zuabschlaege_list[nr].Clone();
            node_zuabschlaege.RemoveChild(node_zuabschlaege_list[nr]);
            node_zuabschlaege.InsertBefore(newNode, node_zuabschlaege_list [nr - 1]);
            FillZuAbschlaege();
            bChanged = true;
         }
         // Moving down is blocked on the last row.
         if (grid.ActiveColumnIndex == this.grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
         {
            // Pfeil Runter
            UpdateZuAbschlaege();
            int nr = grid.ActiveRowIndex;
            XmlNode newNode;
            // The clone goes in after the next entry. Example: a click on row 01 (nr 0) of three
            // gives 02, 01, 03.
            newNode = node_zuabschlaege_list[nr].Clone();
            node_zuabschlaege.RemoveChild(node_zuabschlaege_list[nr]);
            node_zuabschlaege.InsertAfter(newNode, node_zuabschlaege_list [nr + 1]);
            FillZuAbschlaege();
            bChanged = true;
         }
      }

      /// <summary>
      /// Shared by all four combo boxes: a selection is committed to the cell at once, and it
      /// counts as a change only outside BeforeCustomEdit's setup.
      /// </summary>
      private void cbBerechnung_SelectedIndexChanged (object sender, EventArgs e)
      {
         grid.EndEdit();
         if (bCanSelect)
            bChanged = true;
      }

      /// <summary>
      /// Shared by tbName and tbWert, so Return commits either text box.
      /// </summary>
      private void tbWert_KeyDown (object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return)
            grid.EndEdit();
      }

      /// <summary>
      /// Shared by both text boxes, and guarded like the combo handler.
      /// </summary>
      private void tbWert_TextChanged (object sender, EventArgs e)
      {
         if (bCanSelect)
            bChanged = true;
      }

      /// <summary>
      /// Wired to cbBerechnung's Enter; it opens the list as soon as the editor gets focus.
      /// </summary>
      private void cbHolzsorte_Enter (object sender, EventArgs e)
      {
         cbBerechnung.DroppedDown = true;
      }

      private void cbPlusMinus_Enter(object sender, EventArgs e)
      {
         cbPlusMinus.DroppedDown = true;
      }

      /// <summary>
      /// Wired to cbAusdruck's Enter.
      /// </summary>
      private void cbStkl_von_Enter (object sender, EventArgs e)
      {
         cbAusdruck.DroppedDown = true;
      }

      /// <summary>
      /// Wired to cbQuelle's Enter.
      /// </summary>
      private void cbStkl_bis_Enter (object sender, EventArgs e)
      {
         cbQuelle.DroppedDown = true;
      }

      /// <summary>
      /// Shared Leave handler of all four combo boxes, which commits the edit when focus moves
      /// away.
      /// </summary>
      private void cbBerechnung_Leave (object sender, EventArgs e)
      {
         grid.EndEdit();
      }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
      {
         this.cbBerechnung = new System.Windows.Forms.ComboBox();
         this.cbPlusMinus = new System.Windows.Forms.ComboBox();
         this.cbAusdruck = new System.Windows.Forms.ComboBox();
         this.cbQuelle = new System.Windows.Forms.ComboBox();
         this.tbName = new Konfiguration.MyTextBox();
         this.tbWert = new Konfiguration.MyTextBox();
         this.grid = new Resco.Controls.SmartGrid.SmartGrid();
         this.columnNummer = new Resco.Controls.SmartGrid.Column();
         this.columnAktiv = new Resco.Controls.SmartGrid.Column();
         this.columnName = new Resco.Controls.SmartGrid.Column();
         this.columnPlusMinus = new Resco.Controls.SmartGrid.Column();
         this.columnWert = new Resco.Controls.SmartGrid.Column();
         this.columnBerechnung = new Resco.Controls.SmartGrid.Column();
         this.columnQuelle = new Resco.Controls.SmartGrid.Column();
         this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
         this.columnUp = new Resco.Controls.SmartGrid.Column();
         this.columnDown = new Resco.Controls.SmartGrid.Column();
         this.style1 = new Resco.Controls.SmartGrid.Style();
         this.btAbbruch = new System.Windows.Forms.Button();
         this.btLeeren = new System.Windows.Forms.Button();
         this.btNeuerZuAbschlag = new System.Windows.Forms.Button();
         this.btSpeichern = new System.Windows.Forms.Button();
         this.columnAusdruck = new Resco.Controls.SmartGrid.Column();
         this.grid.SuspendLayout();
         this.SuspendLayout();
         // 
         // cbBerechnung
         // 
         this.cbBerechnung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbBerechnung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.cbBerechnung.FormattingEnabled = true;
         this.cbBerechnung.Location = new System.Drawing.Point(825, 398);
         this.cbBerechnung.Name = "cbBerechnung";
         this.cbBerechnung.Size = new System.Drawing.Size(69, 22);
         this.cbBerechnung.TabIndex = 45;
         this.cbBerechnung.SelectedIndexChanged += new System.EventHandler(this.cbBerechnung_SelectedIndexChanged);
         this.cbBerechnung.Enter += new System.EventHandler(this.cbHolzsorte_Enter);
         this.cbBerechnung.Leave += new System.EventHandler(this.cbBerechnung_Leave);
         // 
         // cbPlusMinus
         // 
         this.cbPlusMinus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbPlusMinus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.cbPlusMinus.FormattingEnabled = true;
         this.cbPlusMinus.Location = new System.Drawing.Point(825, 398);
         this.cbPlusMinus.Name = "cbPlusMinus";
         this.cbPlusMinus.Size = new System.Drawing.Size(69, 22);
         this.cbPlusMinus.TabIndex = 45;
         this.cbPlusMinus.SelectedIndexChanged += new System.EventHandler(this.cbBerechnung_SelectedIndexChanged);
         this.cbPlusMinus.Enter += new System.EventHandler(this.cbPlusMinus_Enter);
         this.cbPlusMinus.Leave += new System.EventHandler(this.cbBerechnung_Leave);
         // 
         // cbAusdruck
         // 
         this.cbAusdruck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbAusdruck.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.cbAusdruck.FormattingEnabled = true;
         this.cbAusdruck.Location = new System.Drawing.Point(825, 398);
         this.cbAusdruck.Name = "cbAusdruck";
         this.cbAusdruck.Size = new System.Drawing.Size(69, 22);
         this.cbAusdruck.TabIndex = 45;
         this.cbAusdruck.SelectedIndexChanged += new System.EventHandler(this.cbBerechnung_SelectedIndexChanged);
         this.cbAusdruck.Enter += new System.EventHandler(this.cbStkl_von_Enter);
         this.cbAusdruck.Leave += new System.EventHandler(this.cbBerechnung_Leave);
         // 
         // cbQuelle
         // 
         this.cbQuelle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbQuelle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.cbQuelle.FormattingEnabled = true;
         this.cbQuelle.Location = new System.Drawing.Point(825, 398);
         this.cbQuelle.Name = "cbQuelle";
         this.cbQuelle.Size = new System.Drawing.Size(69, 22);
         this.cbQuelle.TabIndex = 45;
         this.cbQuelle.SelectedIndexChanged += new System.EventHandler(this.cbBerechnung_SelectedIndexChanged);
         this.cbQuelle.Enter += new System.EventHandler(this.cbStkl_bis_Enter);
         this.cbQuelle.Leave += new System.EventHandler(this.cbBerechnung_Leave);
         // 
         // tbName
         // 
         this.tbName.BackColor = System.Drawing.SystemColors.Window;
         this.tbName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.tbName.Location = new System.Drawing.Point(403, 398);
         this.tbName.MaxLength = 40;
         this.tbName.Name = "tbName";
         this.tbName.Size = new System.Drawing.Size(100, 22);
         this.tbName.TabIndex = 46;
         this.tbName.TextChanged += new System.EventHandler(this.tbWert_TextChanged);
         this.tbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbWert_KeyDown);
         // 
         // tbWert
         // 
         this.tbWert.BackColor = System.Drawing.SystemColors.Window;
         this.tbWert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.tbWert.Location = new System.Drawing.Point(403, 398);
         this.tbWert.MaxLength = 9;
         this.tbWert.Name = "tbWert";
         this.tbWert.Size = new System.Drawing.Size(100, 22);
         this.tbWert.TabIndex = 46;
         this.tbWert.TextChanged += new System.EventHandler(this.tbWert_TextChanged);
         this.tbWert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbWert_KeyDown);
         // 
         // grid
         // 
         this.grid.ActiveColumnIndex = -1;
         this.grid.ActiveRowIndex = -1;
         this.grid.ColumnHeaderHeight = 23;
         this.grid.Columns.Add(this.columnNummer);
         this.grid.Columns.Add(this.columnAktiv);
         this.grid.Columns.Add(this.columnName);
         this.grid.Columns.Add(this.columnPlusMinus);
         this.grid.Columns.Add(this.columnWert);
         this.grid.Columns.Add(this.columnBerechnung);
         this.grid.Columns.Add(this.columnQuelle);
         this.grid.Columns.Add(this.columnAusdruck);
         this.grid.Columns.Add(this.columnLoeschen);
         this.grid.Columns.Add(this.columnUp);
         this.grid.Columns.Add(this.columnDown);
         this.grid.Controls.Add(this.tbName);
         this.grid.Controls.Add(this.cbPlusMinus);
         this.grid.Controls.Add(this.tbWert);
         this.grid.Controls.Add(this.cbBerechnung);
         this.grid.Controls.Add(this.cbQuelle);
         this.grid.Controls.Add(this.cbAusdruck);
         this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
         this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
         this.grid.Location = new System.Drawing.Point(12, 12);
         this.grid.Name = "grid";
         this.grid.RowHeight = 23;
         this.grid.ScrollWidth = 20;
         this.grid.Size = new System.Drawing.Size(747, 377);
         this.grid.Styles.Add(this.style1);
         this.grid.TabIndex = 16;
         this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
         this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
         this.grid.Click += new System.EventHandler(this.grid_Click);
         // 
         // columnNummer
         // 
         this.columnNummer.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
         this.columnNummer.HeaderText = "Nummer";
         this.columnNummer.Name = "columnNummer";
         this.columnNummer.Width = 60;
         // 
         // columnAktiv
         // 
         this.columnAktiv.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
         this.columnAktiv.CellEdit = Resco.Controls.SmartGrid.CellEditType.Combo;
         this.columnAktiv.CustomizeCells = true;
         this.columnAktiv.EditMode = Resco.Controls.SmartGrid.EditMode.OneClick;
         this.columnAktiv.HeaderText = "Aktiv";
         this.columnAktiv.Name = "columnAktiv";
         this.columnAktiv.Width = 50;
         // 
         // columnName
         // 
         this.columnName.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
         this.columnName.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
         this.columnName.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
         this.columnName.CellEditCustomControl = this.tbName;
         this.columnName.CustomizeCells = true;
         this.columnName.EditMode = Resco.Controls.SmartGrid.EditMode.OneClick;
         this.columnName.HeaderText = "Name";
         this.columnName.Name = "columnName";
         this.columnName.Width = 215;
         // 
         // columnPlusMinus
         // 
         this.columnPlusMinus.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
         this.columnPlusMinus.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
         this.columnPlusMinus.CellEditCustomControl = this.cbPlusMinus;
         this.columnPlusMinus.CustomizeCells = true;
         this.columnPlusMinus.EditMode = Resco.Controls.SmartGrid.EditMode.OneClick;
         this.columnPlusMinus.Name = "columnPlusMinus";
         this.columnPlusMinus.Width = 30;
         // 
         // columnWert
         // 
         this.columnWert.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
         this.columnWert.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
         this.columnWert.CellEditCustomControl = this.tbWert;
         this.columnWert.CustomizeCells = true;
         this.columnWert.EditMode = Resco.Controls.SmartGrid.EditMode.OneClick;
         this.columnWert.HeaderText = "Wert";
         this.columnWert.Name = "columnWert";
         this.columnWert.Width = 60;
         // 
         // columnBerechnung
         // 
         this.columnBerechnung.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
         this.columnBerechnung.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
         this.columnBerechnung.CellEditCustomControl = this.cbBerechnung;
         this.columnBerechnung.CustomizeCells = true;
         this.columnBerechnung.EditMode = Resco.Controls.SmartGrid.EditMode.OneClick;
         this.columnBerechnung.HeaderText = "Berechnung";
         this.columnBerechnung.Name = "columnBerechnung";
         this.columnBerechnung.Width = 80;
         // 
         // columnQuelle
         // 
         this.columnQuelle.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
         this.columnQuelle.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
         this.columnQuelle.CellEditCustomControl = this.cbQuelle;
         this.columnQuelle.CustomizeCells = true;
         this.columnQuelle.EditMode = Resco.Controls.SmartGrid.EditMode.OneClick;
         this.columnQuelle.HeaderText = "Quelle";
         this.columnQuelle.Name = "columnQuelle";
         this.columnQuelle.Width = 80;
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
         this.style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Right;
         this.style1.Name = "style1";
         // 
         // btAbbruch
         // 
         this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.None;
         this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.btAbbruch.Location = new System.Drawing.Point(523, 395);
         this.btAbbruch.Name = "btAbbruch";
         this.btAbbruch.Size = new System.Drawing.Size(115, 44);
         this.btAbbruch.TabIndex = 39;
         this.btAbbruch.Text = "Abbruch";
         this.btAbbruch.UseVisualStyleBackColor = true;
         this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
         // 
         // btLeeren
         // 
         this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.btLeeren.Location = new System.Drawing.Point(108, 395);
         this.btLeeren.Name = "btLeeren";
         this.btLeeren.Size = new System.Drawing.Size(90, 44);
         this.btLeeren.TabIndex = 38;
         this.btLeeren.Text = "Alle Löschen";
         this.btLeeren.UseVisualStyleBackColor = true;
         this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
         // 
         // btNeuerZuAbschlag
         // 
         this.btNeuerZuAbschlag.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.btNeuerZuAbschlag.Location = new System.Drawing.Point(12, 395);
         this.btNeuerZuAbschlag.Name = "btNeuerZuAbschlag";
         this.btNeuerZuAbschlag.Size = new System.Drawing.Size(90, 44);
         this.btNeuerZuAbschlag.TabIndex = 37;
         this.btNeuerZuAbschlag.Text = "Neuer Zu-/Abschlag";
         this.btNeuerZuAbschlag.UseVisualStyleBackColor = true;
         this.btNeuerZuAbschlag.Click += new System.EventHandler(this.btNeuerZuAbschlag_Click);
         // 
         // btSpeichern
         // 
         this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.btSpeichern.Location = new System.Drawing.Point(644, 395);
         this.btSpeichern.Name = "btSpeichern";
         this.btSpeichern.Size = new System.Drawing.Size(115, 44);
         this.btSpeichern.TabIndex = 36;
         this.btSpeichern.Text = "Speichern";
         this.btSpeichern.UseVisualStyleBackColor = true;
         this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
         // 
         // columnAusdruck
         // 
         this.columnAusdruck.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
         this.columnAusdruck.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
         this.columnAusdruck.CellEditCustomControl = this.cbAusdruck;
         this.columnAusdruck.CustomizeCells = true;
         this.columnAusdruck.EditMode = Resco.Controls.SmartGrid.EditMode.OneClick;
         this.columnAusdruck.HeaderText = "Ausdruck";
         this.columnAusdruck.Name = "columnAusdruck";
         this.columnAusdruck.Width = 80;
         // 
         // ZuAbschlaege
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(771, 451);
         this.Controls.Add(this.btAbbruch);
         this.Controls.Add(this.btLeeren);
         this.Controls.Add(this.btNeuerZuAbschlag);
         this.Controls.Add(this.btSpeichern);
         this.Controls.Add(this.grid);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
         this.MaximizeBox = false;
         this.Name = "ZuAbschlaege";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.Text = "Zu- und Abschläge";
         this.grid.ResumeLayout(false);
         this.grid.PerformLayout();
         this.ResumeLayout(false);

      }
		#endregion
   }
}
