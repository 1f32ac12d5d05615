/*
 * Edits the list of wood species kept under Konfiguration/Daten/Holzdaten/Holzarten in the UTF-8
 * XML file at Globals.konfigoberflaeche. ReadKonfig loads the whole file into doc, fills the
 * option lists of the Rinde, Tabelle and RedFakt combo boxes, and FillHolzarten turns each Holzart
 * node into one grid row. After each FillHolzarten, grid row i and node_holzarten_list[i] refer to
 * the same species. Cell edits go through custom editor controls and are copied back into the
 * nodes only by UpdateHolzarten, so it must run before the grid is rebuilt or saved, or pending
 * edits are lost. Speichern writes the whole document back to the same file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using System.Xml;
using System.IO;
using System.Text;

namespace Konfiguration
{
    public class Holzarten : Form
    {
        /// <summary>
        /// The whole configuration document. Edits change it in memory only, until Speichern writes
        /// it out.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// The Holzdaten element, which is the parent of the Entrindungen, Rindentabellen,
        /// Reduktionsfaktoren and Holzarten sections.
        /// </summary>
        private XmlNode node_konfig;
        private XmlNode node_holzarten;
        /// <summary>
        /// A snapshot of the Holzart children, refreshed by FillHolzarten. Index i matches grid row
        /// i, and UpdateHolzarten and grid_Click rely on that.
        /// </summary>
        private XmlNodeList node_holzarten_list;
        /// <summary>
        /// Set by any edit, add, delete or move. btAbbruch_Click uses it to decide whether to offer
        /// saving.
        /// </summary>
        private bool bChanged;
        /// <summary>
        /// False while grid_BeforeCustomEdit preloads an editor control, so the TextChanged and
        /// SelectedIndexChanged handlers don't count that preload as a user change.
        /// </summary>
        private bool bCanSelect = false;
        /// <summary>
        /// Guards grid_AfterCustomEdit: while it is false, the handler does nothing. It is cleared
        /// while the handler rewrites other cells and combo box items.
        /// </summary>
        private bool bAfter = true;
        private System.ComponentModel.IContainer components = null;

        private MyTextBox tbHolzart;
        private System.Windows.Forms.ComboBox cbGruppe;
        private System.Windows.Forms.ComboBox cbRinde;
        private System.Windows.Forms.ComboBox cbTabelle;
        private System.Windows.Forms.ComboBox cbRedFakt;
        private SmartGrid grid;
        private Column columnHa;
        private Column columnHolzart;
        private Column columnGruppe;
        private Column columnRinde;
        private Column columnLoeschen;
        private Column columnUp;
        private Column columnDown;
        private Style style1;
        private System.Windows.Forms.Button btAbbruch;
        private System.Windows.Forms.Button btLeeren;
        private System.Windows.Forms.Button btNeueHolzart;
        private System.Windows.Forms.Button btSpeichern;
        private Column columnTabelle;
        private Column columnUmrFakt;
        private Column columnRedFakt;

        /// <summary>
        /// Takes the delete, up and down icons from Program.mainform's image lists, so that form
        /// must exist first. The size limits allow vertical resizing only, up to a height of 3000.
        /// bChanged is reset after loading because ReadKonfig itself changes nothing.
        /// </summary>
        public Holzarten()
        {
            InitializeComponent();
            this.columnLoeschen.ImageList = Program.mainform.imageList1;
            this.columnLoeschen.ImageMember = "0";
            this.columnUp.ImageList = Program.mainform.imageList2;
            this.columnUp.ImageMember = "0";
            this.columnDown.ImageList = Program.mainform.imageList3;
            this.columnDown.ImageMember = "0";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // The current size is the minimum size, and the maximum keeps the same width, so the
            // user can only drag the height.
            this.MinimumSize = this.Size;
            this.MaximumSize = new Size(this.Size.Width, 3000);
			btAbbruch.Anchor = AnchorStyles.Bottom;
			btSpeichern.Anchor = AnchorStyles.Bottom;
			btLeeren.Anchor = AnchorStyles.Bottom;
			btNeueHolzart.Anchor = AnchorStyles.Bottom;
			cbGruppe.Items.AddRange(new object[] { "Nadel", "Laub"});
            this.ReadKonfig();
            this.bChanged = false;
        }

        /// <summary>
        /// The buttons are anchored to the bottom, so the grid follows them. At the designer size,
        /// btSpeichern.Top is 595, which gives 595 - 18 = 577, the grid's designer height. That
        /// keeps a 6-pixel gap, since the grid starts at 12.
        /// </summary>
        private void Holzarten_Resize(object sender, EventArgs e)
        {
            this.grid.Height = this.btSpeichern.Top - 18;
        }

        /// <summary>
        /// Builds every editor option list from the file before FillHolzarten creates the rows,
        /// because Holzart looks up the labelled table items. Any failure, such as a missing
        /// Konfiguration, Daten or Holzdaten element, a missing file or a missing child of a
        /// Holzart, is shown as a message, and the form stays with whatever was loaded up to that
        /// point.
        /// </summary>
        private void ReadKonfig()
        {
            try
            {
                using (StreamReader reader = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    this.doc = new XmlDocument();
                    doc.Load(reader);
                    this.node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
                    int i;

                    if (this.node_konfig.SelectSingleNode("Entrindungen") != null)
                    {
						// The Rinde choices are an empty entry plus the Wert of each Entrindung.
						// If there is no Entrindungen section, the items are left as they were.
						cbRinde.Items.Clear();
						cbRinde.Items.Add("");
						for (i = 0; i < this.node_konfig.SelectSingleNode("Entrindungen").SelectNodes("Entrindung").Count; i++)
						{
							cbRinde.Items.Add(this.node_konfig.SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[i].SelectSingleNode("Wert").InnerText);
						}
					}

                    // A missing Holzarten section is created in memory, so the code below can
                    // assume node_holzarten exists. It reaches the file only on save.
                    if (this.node_konfig.SelectSingleNode("Holzarten") == null)
                    {
                        XmlElement elem = doc.CreateElement("Holzarten");
                        this.node_konfig.AppendChild(elem);
					}
					this.node_holzarten = this.node_konfig.SelectSingleNode("Holzarten");

					// The Tabelle choices are an empty entry plus the 1-based numbers of the
					// Rindentabellen entries. Each number gets the name of the first species that
					// uses it appended. For example, with three tables and species Fi using table
					// 2, the items become "", "1", "2 - Fi", "3".
					this.cbTabelle.Items.Clear();
					this.cbTabelle.Items.Add("");
					if (this.node_konfig.SelectSingleNode("Rindentabellen") != null)
					{
						for (i = 0; i < this.node_konfig.SelectSingleNode("Rindentabellen").SelectNodes("Tabelle").Count; i++)
						{
							this.cbTabelle.Items.Add((i + 1).ToString());
						}
					}
					if (this.node_holzarten != null)
					{
						// Starts at 1 to skip the empty entry, so unassigned species don't label
						// anything.
						for (int i2 = 1; i2 < this.cbTabelle.Items.Count; i2++)
						{
							for (int j = 0; j < this.node_holzarten.SelectNodes("Holzart").Count; j++)
							{
								if (this.node_holzarten.SelectNodes("Holzart")[j].SelectSingleNode("Tabelle").InnerText == this.cbTabelle.Items[i2].ToString())
								{
									this.cbTabelle.Items[i2] = this.cbTabelle.Items[i2]?.ToString() + " - " + this.node_holzarten.SelectNodes("Holzart")[j].SelectSingleNode("Name").InnerText;
									break;
								}
							}
						}
					}
					// The same labelling as for the Rinde tables, but species without a
					// RedFaktTabelle element are skipped instead of failing.
					this.cbRedFakt.Items.Clear();
					this.cbRedFakt.Items.Add("");
					if (this.node_konfig.SelectSingleNode("Reduktionsfaktoren") != null)
					{
						for (i = 0; i < this.node_konfig.SelectSingleNode("Reduktionsfaktoren").SelectNodes("Tabelle").Count; i++)
						{
							this.cbRedFakt.Items.Add((i + 1).ToString());
						}
					}
					if (this.node_holzarten != null)
					{
						for (int k = 1; k < this.cbRedFakt.Items.Count; k++)
						{
							for (int l = 0; l < this.node_holzarten.SelectNodes("Holzart").Count; l++)
							{
								if (this.node_holzarten.SelectNodes("Holzart")[l].SelectSingleNode("RedFaktTabelle") != null && this.node_holzarten.SelectNodes("Holzart")[l].SelectSingleNode("RedFaktTabelle").InnerText == this.cbRedFakt.Items[k].ToString())
								{
									this.cbRedFakt.Items[k] = this.cbRedFakt.Items[k]?.ToString() + " - " + this.node_holzarten.SelectNodes("Holzart")[l].SelectSingleNode("Name").InnerText;
									break;
								}
							}
						}
					}
					this.FillHolzarten();
					reader.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }


        }

        /// <summary>
        /// Rebuilds the grid entirely from the XML, so any cell edit not yet copied by
        /// UpdateHolzarten is discarded.
        /// </summary>
        private void FillHolzarten()
        {
            this.node_holzarten_list = this.node_holzarten.SelectNodes("Holzart");
            this.grid.Rows.Clear();
            for (int i = 0; i < this.node_holzarten_list.Count; i++)
            {
                this.Holzart(i);
            }
        }

        /// <summary>
        /// Builds row i. The table number is replaced by its labelled combo box item, so a stored
        /// "2" shows as "2 - Fi" and matches the editor's items. A number with no labelled item
        /// stays bare. The UmrFakt cell shows the single factor's Wert, "XX" for several factors,
        /// or "" for none. The number is zero-padded, so i = 0 shows "01". The last three cells
        /// stay empty for the icon columns.
        /// </summary>
        private void Holzart(int i)
        {
            string s = this.node_holzarten_list[i].SelectSingleNode("Tabelle").InnerText;
			for (int j = 0; j < this.cbTabelle.Items.Count; j++)
			{
				string text = this.cbTabelle.Items[j].ToString();
				if (text.IndexOf(" - ") > -1 && text.Substring(0, text.IndexOf(" - ")) == s)
				{
					s = text;
					break;
				}
			}
			string text2 = "";
			if (this.node_holzarten_list[i].SelectSingleNode("UmrFaktoren") != null && this.node_holzarten_list[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null)
			{
				if (this.node_holzarten_list[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt").Count == 1)
				{
					text2 = this.node_holzarten_list[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt")[0].SelectSingleNode("Wert").InnerText;
				}
				else if (this.node_holzarten_list[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt").Count > 1)
				{
					text2 = "XX";
				}
			}
			string text3 = "";
			if (this.node_holzarten_list[i].SelectSingleNode("RedFaktTabelle") != null)
			{
				text3 = this.node_holzarten_list[i].SelectSingleNode("RedFaktTabelle").InnerText;
			}
			for (int k = 0; k < this.cbRedFakt.Items.Count; k++)
			{
				string text4 = this.cbRedFakt.Items[k].ToString();
				if (text4.IndexOf(" - ") > -1 && text4.Substring(0, text4.IndexOf(" - ")) == text3)
				{
					text3 = text4;
					break;
				}
			}
			Row row = new Row(new string[]
            {
                string.Format("{0:00}", (i+1)),
                this.node_holzarten_list[i].SelectSingleNode("Name").InnerText,
                this.node_holzarten_list[i].SelectSingleNode("Gruppe").InnerText,
                this.node_holzarten_list[i].SelectSingleNode("Rinde").InnerText,
                s,
                text2,
                text3,
                "",
                "",
                ""
            });
			// Fixed row height that matches grid.RowHeight and ColumnHeaderHeight from the
			// designer.
			row.Height = 23;
			this.grid.Rows.Add(row);
        }

        /// <summary>
        /// Copies the edited cells back into the nodes by row index. Cells 4 and 6 lose their " -
        /// name" label, so "2 - Fi" is stored as "2". A missing RedFaktTabelle is created, which
        /// lets Speichern read it on every node without a null check.
        /// </summary>
        private void UpdateHolzarten()
        {
            for (int i = 0; i < this.node_holzarten_list.Count; i++)
            {
				string text = this.grid.Cells[i, 4].Text;
				if (text.IndexOf(" - ") > -1)
				{
					text = text.Substring(0, text.IndexOf(" - "));
				}
				string text2 = this.grid.Cells[i, 6].Text;
				if (text2.IndexOf(" - ") > -1)
				{
					text2 = text2.Substring(0, text2.IndexOf(" - "));
				}
				this.node_holzarten_list[i].SelectSingleNode("Name").InnerText = this.grid.Cells[i, 1].Text;
				this.node_holzarten_list[i].SelectSingleNode("Gruppe").InnerText = this.grid.Cells[i, 2].Text;
				this.node_holzarten_list[i].SelectSingleNode("Rinde").InnerText = this.grid.Cells[i, 3].Text;
				this.node_holzarten_list[i].SelectSingleNode("Tabelle").InnerText = text;
				if (this.node_holzarten_list[i].SelectSingleNode("RedFaktTabelle") == null)
				{
					XmlElement newChild = this.doc.CreateElement("RedFaktTabelle");
					this.node_holzarten_list[i].AppendChild(newChild);
				}
				this.node_holzarten_list[i].SelectSingleNode("RedFaktTabelle").InnerText = text2;
			}
        }

        /// <summary>
        /// Yes goes through the save path, which closes only if saving succeeds. No closes without
        /// writing, which drops all in-memory changes to doc.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (this.bChanged)
            {
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.btSpeichern_Click(sender, e);
                }
                else Close();
            }
            else Close();

        }

        private void btSpeichern_Click(object sender, EventArgs e)
        {
            // Commits the cell that is still open in an editor, so UpdateHolzarten sees its value.
            this.grid.EndEdit();
            if (Speichern()) Close();
        }

        /// <summary>
        /// Saves only if either every species has a RedFakt table or none has one. For example, 1
        /// empty and 2 set gives num = 1 and num2 = 2, so it refuses and returns false. If none are
        /// set, which includes having no species at all, the RedFaktTabelle elements are removed
        /// before writing.
        /// </summary>
        private bool Speichern()
        {
			UpdateHolzarten();
			int num = 0;
            int num2 = 0;
            for (int i = 0; i < this.node_holzarten_list.Count; i++)
            {
                if (this.node_holzarten_list[i].SelectSingleNode("RedFaktTabelle").InnerText == "") ++num;
                else ++num2;
            }
            if (num > 0 && num2 > 0)
            {
                // Relabels the single OK button as "Abbrechen" for this one message box, between
                // Register and Unregister.
                MessageBoxManager.OK = "Abbrechen";
                MessageBoxManager.Register();
                MessageBox.Show(@"Bei mindestens einer Holzart fehlt der RedFakt! Entweder alle Holzarten haben einen spezifischen RedFakt, oder keine der Holzarten(dann wird in Optionen einigestellter RedFakt verwendet).", "Achtung!", MessageBoxButtons.OK);
                MessageBoxManager.Unregister();
                return false;
            }

            try
            {
                // Passing false overwrites the file instead of appending to it. The file is opened
                // before the document is serialized.
                using (StreamWriter writer = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    if (num2 == 0)
                    {
                        for (int j = 0; j < this.node_holzarten_list.Count; j++)
						{
							// With num2 == 0, UpdateHolzarten has just added an empty
							// RedFaktTabelle to each node, so the lookup finds one on every node.
							this.node_holzarten_list[j].RemoveChild(this.node_holzarten_list[j].SelectSingleNode("RedFaktTabelle"));
						}
                    }
                    Konvertieren.Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings settings = new XmlWriterSettings()
                    {
                        Indent = true,
                    };
                    // Writes the document indented, through the UTF-8 StreamWriter.
                    XmlWriter writer2 = XmlWriter.Create(writer, settings);
                    doc.Save(writer2);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies pending edits into the XML before FillHolzarten rebuilds the grid, otherwise they
        /// would be lost. The new Holzart has empty Name, Gruppe, Rinde and Tabelle elements and no
        /// RedFaktTabelle, which UpdateHolzarten adds later. The grid first scrolls to the top and
        /// then to the new last row.
        /// </summary>
        private void btNeueHolzart_Click(object sender, EventArgs e)
        {
			this.grid.EndEdit();
			this.grid.EnsureVisible(0, 0);
			this.UpdateHolzarten();
			XmlElement elem = this.doc.CreateElement("Holzart");
			XmlElement elem2 = this.doc.CreateElement("Name");
			elem.AppendChild(elem2);
			elem2 = this.doc.CreateElement("Gruppe");
			elem.AppendChild(elem2);
			elem2 = this.doc.CreateElement("Rinde");
			elem.AppendChild(elem2);
			elem2 = this.doc.CreateElement("Tabelle");
			elem.AppendChild(elem2);
			this.node_holzarten.AppendChild(elem);
			this.FillHolzarten();
			this.bChanged = true;
			if (this.grid.Rows.Count > 1)
			{
				this.grid.EnsureVisible(this.grid.Rows.Count - 1, 0);
			}
		}

        /// <summary>
        /// Removes every node in the current snapshot and shows the now empty grid. Nothing is
        /// written until Speichern.
        /// </summary>
        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie alle Holzarten löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
				for (int i = 0; i < this.node_holzarten_list.Count; i++)
				{
					this.node_holzarten.RemoveChild(this.node_holzarten_list[i]);
				}
				this.FillHolzarten();
				this.bChanged = true;
			}
        }

        /// <summary>
        /// Preloads the editor control with the cell's text. For Tabelle and RedFakt, the cell text
        /// includes the " - name" label, so it matches the labelled combo box item.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, CustomEditEventArgs e)
        {
            this.bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == this.columnHolzart) this.tbHolzart.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnGruppe) ((System.Windows.Forms.ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnRinde) ((System.Windows.Forms.ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnTabelle) ((System.Windows.Forms.ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnRedFakt) ((System.Windows.Forms.ComboBox)e.Control).SelectedItem = e.Cell.Text;
            this.bCanSelect = true;
        }

        /// <summary>
        /// Stores the editor's value in the cell. Because table labels come from species names,
        /// renaming a species or changing a table assignment relabels the combo box items and then
        /// rewrites column 4 or 6 of the affected rows with the new labels.
        /// </summary>
        private void grid_AfterCustomEdit(object sender, CustomEditEventArgs e)
        {
			if (this.bAfter)
			{
				if (!e.Cell.Header && e.Cell.Column == this.columnHolzart)
				{
					// After a rename, each Tabelle item is stripped to its number and relabelled
					// with the first row using it. For example, renaming Fi to Fichte turns "2 -
					// Fi" into "2 - Fichte", and every row on table 2 then shows "2 - Fichte".
					e.Cell.Data = this.tbHolzart.Text.Trim();
					this.bAfter = false;
					for (int i = 0; i < this.cbTabelle.Items.Count; i++)
					{
						if (this.cbTabelle.Items[i].ToString().IndexOf(" - ") > -1)
						{
							this.cbTabelle.Items[i] = this.cbTabelle.Items[i].ToString().Substring(0, this.cbTabelle.Items[i].ToString().IndexOf(" - "));
						}
						for (int j = 0; j < this.grid.Rows.Count; j++)
						{
							string text = this.grid.Cells[j, 4].Text;
							if (text.IndexOf(" - ") > -1)
							{
								text = text.Substring(0, text.IndexOf(" - "));
							}
							if (text == this.cbTabelle.Items[i].ToString())
							{
								this.cbTabelle.Items[i] = this.cbTabelle.Items[i]?.ToString() + " - " + this.grid.Cells[j, 1].Text;
								break;
							}
						}
					}
					for (int k = 0; k < this.grid.Rows.Count; k++)
					{
						string text2 = this.grid.Cells[k, 4].Text;
						if (text2.IndexOf(" - ") > -1)
						{
							text2 = text2.Substring(0, text2.IndexOf(" - "));
						}
						for (int l = 0; l < this.cbTabelle.Items.Count; l++)
						{
							string text3 = this.cbTabelle.Items[l].ToString();
							if (text3.IndexOf(" - ") > -1 && text3.Substring(0, text3.IndexOf(" - ")) == text2)
							{
								this.grid.Cells[k, 4].Data = text3;
								break;
							}
						}
					}
					this.bAfter = true;
				}
				if (!e.Cell.Header && e.Cell.Column == this.columnGruppe)
				{
					e.Cell.Data = (string)this.cbGruppe.SelectedItem;
				}
				if (!e.Cell.Header && e.Cell.Column == this.columnRinde)
				{
					e.Cell.Data = (string)this.cbRinde.SelectedItem;
				}
				if (!e.Cell.Header && e.Cell.Column == this.columnTabelle)
				{
					// Unlike the loop for a rename, this one starts at 1, so the empty entry is
					// never labelled. The active row gets the selected item again, and other rows
					// get the relabelled item for their number.
					e.Cell.Data = (string)this.cbTabelle.SelectedItem;
					this.bAfter = false;
					for (int m = 1; m < this.cbTabelle.Items.Count; m++)
					{
						if (this.cbTabelle.Items[m].ToString().IndexOf(" - ") > -1)
						{
							this.cbTabelle.Items[m] = this.cbTabelle.Items[m].ToString().Substring(0, this.cbTabelle.Items[m].ToString().IndexOf(" - "));
						}
						for (int n = 0; n < this.grid.Rows.Count; n++)
						{
							string text4 = this.grid.Cells[n, 4].Text;
							if (text4.IndexOf(" - ") > -1)
							{
								text4 = text4.Substring(0, text4.IndexOf(" - "));
							}
							if (text4 == this.cbTabelle.Items[m].ToString())
							{
								this.cbTabelle.Items[m] = this.cbTabelle.Items[m]?.ToString() + " - " + this.grid.Cells[n, 1].Text;
								break;
							}
						}
					}
					for (int i2 = 0; i2 < this.grid.Rows.Count; i2++)
					{
						string text5 = this.grid.Cells[i2, 4].Text;
						if (text5.IndexOf(" - ") > -1)
						{
							text5 = text5.Substring(0, text5.IndexOf(" - "));
						}
						for (int j2 = 0; j2 < this.cbTabelle.Items.Count; j2++)
						{
							string text6 = this.cbTabelle.Items[j2].ToString();
							if (text6.IndexOf(" - ") > -1 && text6.Substring(0, text6.IndexOf(" - ")) == text5)
							{
								if (i2 == this.grid.ActiveRowIndex)
								{
									e.Cell.Data = (string)this.cbTabelle.SelectedItem;
								}
								else
								{
									this.grid.Cells[i2, 4].Data = text6;
								}
								break;
							}
						}
					}
					this.bAfter = true;
				}
				if (!e.Cell.Header && e.Cell.Column == this.columnRedFakt)
				{
					// Does the same relabelling as for the Tabelle column, applied to cbRedFakt
					// and grid column 6.
					e.Cell.Data = (string)this.cbRedFakt.SelectedItem;
					this.bAfter = false;
					for (int k2 = 1; k2 < this.cbRedFakt.Items.Count; k2++)
					{
						if (this.cbRedFakt.Items[k2].ToString().IndexOf(" - ") > -1)
						{
							this.cbRedFakt.Items[k2] = this.cbRedFakt.Items[k2].ToString().Substring(0, this.cbRedFakt.Items[k2].ToString().IndexOf(" - "));
						}
						for (int l2 = 0; l2 < this.grid.Rows.Count; l2++)
						{
							string text7 = this.grid.Cells[l2, 6].Text;
							if (text7.IndexOf(" - ") > -1)
							{
								text7 = text7.Substring(0, text7.IndexOf(" - "));
							}
							if (text7 == this.cbRedFakt.Items[k2].ToString())
							{
								this.cbRedFakt.Items[k2] = this.cbRedFakt.Items[k2]?.ToString() + " - " + this.grid.Cells[l2, 1].Text;
								break;
							}
						}
					}
					for (int m2 = 0; m2 < this.grid.Rows.Count; m2++)
					{
						string text8 = this.grid.Cells[m2, 6].Text;
						if (text8.IndexOf(" - ") > -1)
						{
							text8 = text8.Substring(0, text8.IndexOf(" - "));
						}
						for (int n2 = 0; n2 < this.cbRedFakt.Items.Count; n2++)
						{
							string text9 = this.cbRedFakt.Items[n2].ToString();
							if (text9.IndexOf(" - ") > -1 && text9.Substring(0, text9.IndexOf(" - ")) == text8)
							{
								if (m2 == this.grid.ActiveRowIndex)
								{
									e.Cell.Data = (string)this.cbRedFakt.SelectedItem;
								}
								else
								{
									this.grid.Cells[m2, 6].Data = text9;
								}
								break;
							}
						}
					}
					this.bAfter = true;
				}
				// Deselects and then reselects the edited cell.
				e.Cell.Selected = false;
				e.Cell.Selected = true;
			}
        }

        /// <summary>
        /// Column positions count from the end. With ten columns, Count - 5 is UmrFakt (5), Count -
        /// 3 is delete (7), Count - 2 is up (8) and Count - 1 is down (9).
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
			if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 5)
			{
				int activeRowIndex = this.grid.ActiveRowIndex;
				if (activeRowIndex > -1)
				{
					this.grid.EndEdit();
					// The file is written before the UmrFaktoren dialog opens, and if saving fails
					// the dialog is not shown. Afterwards, ReadKonfig reloads everything from the
					// file, so the grid shows what is now stored, and bChanged is reset.
					if (!this.Speichern()) return;
					new UmrFaktoren(1, activeRowIndex).ShowDialog();
					this.bChanged = false;
					this.ReadKonfig();
				}
			}
			else
			{
				if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 3)
				{
					if (MessageBox.Show("Wollen Sie die Holzart löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// Any exception here, for example when no row is active, is swallowed, and
						// the grid stays as it was.
						try
						{
							this.UpdateHolzarten();
							int activeRowIndex2 = this.grid.ActiveRowIndex;
							this.node_holzarten.RemoveChild(this.node_holzarten_list[activeRowIndex2]);
							this.FillHolzarten();
							this.bChanged = true;
						}
                        catch
                        {
                        }
                    }
                    // Clearing the active column stops the up and down checks below from also
                    // acting on this click.
                    this.grid.ActiveColumnIndex = -1;
                }
                // Row 0 can't move up. The node is cloned and the original removed, and the clone
                // is inserted before the previous species.
                if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 2 && this.grid.ActiveRowIndex > 0)
                {
                    this.UpdateHolzarten();
                    int activeRowIndex3 = this.grid.ActiveRowIndex;
                    XmlNode holzart = this.node_holzarten_list[activeRowIndex3].Clone();

                    this.node_holzarten.RemoveChild(node_holzarten_list[activeRowIndex3]);
                    this.node_holzarten.InsertBefore(holzart, this.node_holzarten_list[activeRowIndex3 - 1]);
                    this.FillHolzarten();
                    this.bChanged=true;
                    this.grid.EnsureVisible(activeRowIndex3 - 1, 0);
                }
                // The last row can't move down. The clone is inserted after the following species,
                // and the view scrolls to the row's new position.
                if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 1 && this.grid.ActiveRowIndex >= 0 && this.grid.ActiveRowIndex < this.grid.Rows.Count-1)
                {
                    this.UpdateHolzarten();
                    int activeRowIndex4 = this.grid.ActiveRowIndex;
					XmlNode holzart = this.node_holzarten_list[activeRowIndex4].Clone();

					this.node_holzarten.RemoveChild(node_holzarten_list[activeRowIndex4]);
					this.node_holzarten.InsertAfter(holzart, this.node_holzarten_list[activeRowIndex4 + 1]);
					this.FillHolzarten();
					this.bChanged = true;
					this.grid.EnsureVisible(activeRowIndex4 + 1, 0);
				}
			}
        }

        /// <summary>
        /// Shared by all four combo boxes: picking an item ends the edit at once. A change is
        /// counted only when it doesn't come from the preload in grid_BeforeCustomEdit.
        /// </summary>
        private void cbGruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.grid.EndEdit();
            if (this.bCanSelect) this.bChanged = true;
        }

        /// <summary>
        /// Enter commits the name, which runs grid_AfterCustomEdit.
        /// </summary>
        private void tbHolzart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.grid.EndEdit();
        }

        private void tbHolzart_TextChanged(object sender, EventArgs e)
        {
            if (this.bCanSelect) this.bChanged = true;
        }

        /// <summary>
        /// Opens the list as soon as the editor gets focus, so a single click is enough to choose.
        /// The Leave handlers commit the edit when focus moves away.
        /// </summary>
        private void cbGruppe_Enter(object sender, EventArgs e)
        {
			this.cbGruppe.DroppedDown = true;
        }

        private void cbGruppe_Leave(object sender, EventArgs e)
        {
			this.grid.EndEdit();
        }

        private void cbRinde_Enter(object sender, EventArgs e)
        {
			this.cbRinde.DroppedDown = true;
        }

        private void cbRinde_Leave(object sender, EventArgs e)
        {
			this.grid.EndEdit();
        }

        private void cbTabelle_Enter(object sender, EventArgs e)
        {
			this.cbTabelle.DroppedDown = true;
		}

        private void cbTabelle_Leave(object sender, EventArgs e)
        {
			this.grid.EndEdit();
		}

        private void cbRedFakt_Enter(object sender, EventArgs e)
        {
			this.cbRedFakt.DroppedDown = true;
		}

        private void cbRedFakt_Leave(object sender, EventArgs e)
        {
			this.grid.EndEdit();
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
        /// Column order fixes the cell indices used elsewhere: 0 Nummer, 1 Holzart, 2 Gruppe, 3
        /// Rinde, 4 Tabelle, 5 UmrFakt, 6 RedFakt, then the delete, up and down icon columns. The
        /// editable columns open their custom controls on F2. tbHolzart limits names to 3
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbHolzart = new MyTextBox();
            this.cbGruppe = new System.Windows.Forms.ComboBox();
            this.cbRinde = new System.Windows.Forms.ComboBox();
            this.cbTabelle = new System.Windows.Forms.ComboBox();
            this.cbRedFakt = new System.Windows.Forms.ComboBox();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnHa = new Resco.Controls.SmartGrid.Column();
            this.columnHolzart = new Resco.Controls.SmartGrid.Column();
            this.columnGruppe = new Resco.Controls.SmartGrid.Column();
            this.columnRinde = new Resco.Controls.SmartGrid.Column();
            this.columnTabelle = new Resco.Controls.SmartGrid.Column();
            this.columnUmrFakt = new Resco.Controls.SmartGrid.Column();
            this.columnRedFakt = new Resco.Controls.SmartGrid.Column();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.btNeueHolzart = new System.Windows.Forms.Button();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbHolzart
            // 
            this.tbHolzart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbHolzart.Location = new System.Drawing.Point(403, 398);
            this.tbHolzart.MaxLength = 3;
            this.tbHolzart.Name = "tbHolzart";
            this.tbHolzart.Size = new System.Drawing.Size(100, 22);
            this.tbHolzart.TabIndex = 46;
            this.tbHolzart.TextChanged += new System.EventHandler(this.tbHolzart_TextChanged);
            this.tbHolzart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbHolzart_KeyDown);
            // 
            // cbGruppe
            // 
            this.cbGruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGruppe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbGruppe.FormattingEnabled = true;
            this.cbGruppe.Location = new System.Drawing.Point(825, 398);
            this.cbGruppe.Name = "cbGruppe";
            this.cbGruppe.Size = new System.Drawing.Size(69, 22);
            this.cbGruppe.TabIndex = 45;
            this.cbGruppe.SelectedIndexChanged += new System.EventHandler(this.cbGruppe_SelectedIndexChanged);
            this.cbGruppe.Enter += new System.EventHandler(this.cbGruppe_Enter);
            this.cbGruppe.Leave += new System.EventHandler(this.cbGruppe_Leave);
            // 
            // cbRinde
            // 
            this.cbRinde.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRinde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbRinde.FormattingEnabled = true;
            this.cbRinde.Location = new System.Drawing.Point(739, 398);
            this.cbRinde.Name = "cbRinde";
            this.cbRinde.Size = new System.Drawing.Size(69, 22);
            this.cbRinde.TabIndex = 44;
            this.cbRinde.SelectedIndexChanged += new System.EventHandler(this.cbGruppe_SelectedIndexChanged);
            this.cbRinde.Enter += new System.EventHandler(this.cbRinde_Enter);
            this.cbRinde.Leave += new System.EventHandler(this.cbRinde_Leave);
            // 
            // cbTabelle
            // 
            this.cbTabelle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTabelle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbTabelle.FormattingEnabled = true;
            this.cbTabelle.Location = new System.Drawing.Point(739, 398);
            this.cbTabelle.Name = "cbTabelle";
            this.cbTabelle.Size = new System.Drawing.Size(69, 22);
            this.cbTabelle.TabIndex = 44;
            this.cbTabelle.SelectedIndexChanged += new System.EventHandler(this.cbGruppe_SelectedIndexChanged);
            this.cbTabelle.Enter += new System.EventHandler(this.cbTabelle_Enter);
            this.cbTabelle.Leave += new System.EventHandler(this.cbTabelle_Leave);
            // 
            // cbRedFakt
            // 
            this.cbRedFakt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRedFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbRedFakt.FormattingEnabled = true;
            this.cbRedFakt.Location = new System.Drawing.Point(739, 398);
            this.cbRedFakt.Name = "cbRedFakt";
            this.cbRedFakt.Size = new System.Drawing.Size(69, 22);
            this.cbRedFakt.TabIndex = 44;
            this.cbRedFakt.SelectedIndexChanged += new System.EventHandler(this.cbGruppe_SelectedIndexChanged);
            this.cbRedFakt.Enter += new System.EventHandler(this.cbRedFakt_Enter);
            this.cbRedFakt.Leave += new System.EventHandler(this.cbRedFakt_Leave);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnHa);
            this.grid.Columns.Add(this.columnHolzart);
            this.grid.Columns.Add(this.columnGruppe);
            this.grid.Columns.Add(this.columnRinde);
            this.grid.Columns.Add(this.columnTabelle);
            this.grid.Columns.Add(this.columnUmrFakt);
            this.grid.Columns.Add(this.columnRedFakt);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.cbTabelle);
            this.grid.Controls.Add(this.tbHolzart);
            this.grid.Controls.Add(this.cbGruppe);
            this.grid.Controls.Add(this.cbRinde);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(649, 577);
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
            // columnHolzart
            // 
            this.columnHolzart.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnHolzart.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnHolzart.CellEditCustomControl = this.tbHolzart;
            this.columnHolzart.CustomizeCells = true;
            this.columnHolzart.EditMode = Resco.Controls.SmartGrid.EditMode.OnF2;
            this.columnHolzart.HeaderText = "Holzart";
            this.columnHolzart.Name = "columnHolzart";
            this.columnHolzart.Width = 100;
            // 
            // columnGruppe
            // 
            this.columnGruppe.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnGruppe.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnGruppe.CellEditCustomControl = this.cbGruppe;
            this.columnGruppe.CustomizeCells = true;
            this.columnGruppe.EditMode = Resco.Controls.SmartGrid.EditMode.OnF2;
            this.columnGruppe.HeaderText = "Gruppe";
            this.columnGruppe.Name = "columnGruppe";
            this.columnGruppe.Width = 80;
            // 
            // columnRinde
            // 
            this.columnRinde.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnRinde.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnRinde.CellEditCustomControl = this.cbRinde;
            this.columnRinde.CustomizeCells = true;
            this.columnRinde.EditMode = Resco.Controls.SmartGrid.EditMode.OnF2;
            this.columnRinde.HeaderText = "Rinde";
            this.columnRinde.Name = "columnRinde";
            this.columnRinde.Width = 80;
            // 
            // columnTabelle
            // 
            this.columnTabelle.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnTabelle.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnTabelle.CellEditCustomControl = this.cbTabelle;
            this.columnTabelle.CustomizeCells = true;
            this.columnTabelle.EditMode = Resco.Controls.SmartGrid.EditMode.OnF2;
            this.columnTabelle.HeaderText = "Ri-Tabelle";
            this.columnTabelle.Name = "columnTabelle";
            this.columnTabelle.Width = 70;
            // 
            // columnUmrFakt
            // 
            this.columnUmrFakt.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnUmrFakt.CustomizeCells = true;
            this.columnUmrFakt.HeaderText = "UmrFakt";
            this.columnUmrFakt.Name = "columnUmrFakt";
            this.columnUmrFakt.Width = 60;
            // 
            // columnRedFakt
            // 
            this.columnRedFakt.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnRedFakt.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnRedFakt.CellEditCustomControl = this.cbRedFakt;
            this.columnRedFakt.CustomizeCells = true;
            this.columnRedFakt.EditMode = Resco.Controls.SmartGrid.EditMode.OnF2;
            this.columnRedFakt.HeaderText = "RedFakt";
            this.columnRedFakt.Name = "columnRedFakt";
            this.columnRedFakt.Width = 70;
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
            this.style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.MiddleCenter;
            this.style1.Name = "style1";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(455, 595);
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
            // btNeueHolzart
            // 
            this.btNeueHolzart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueHolzart.Location = new System.Drawing.Point(12, 595);
            this.btNeueHolzart.Name = "btNeueHolzart";
            this.btNeueHolzart.Size = new System.Drawing.Size(100, 50);
            this.btNeueHolzart.TabIndex = 37;
            this.btNeueHolzart.Text = "Neue Holzart";
            this.btNeueHolzart.UseVisualStyleBackColor = true;
            this.btNeueHolzart.Click += new System.EventHandler(this.btNeueHolzart_Click);
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(561, 595);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 36;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // Holzarten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 651);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeueHolzart);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.grid);
            this.MaximizeBox = false;
            this.Name = "Holzarten";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Holzarten";
            this.Resize += new System.EventHandler(this.Holzarten_Resize);
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
