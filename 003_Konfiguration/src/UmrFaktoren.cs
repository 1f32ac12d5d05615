/*
 * Loads an XML configuration, picks one wood entry by type and index, and shows its UmrFakt child
 * elements as grid rows that the user edits, adds, deletes and reorders. Grid row i always stands
 * for position i in node_UmrFaktoren_list. Before any add, delete or move, UpdateUmrFaktoren
 * copies the grid cells back into the nodes, and FillUmrFaktoren then rebuilds the list and the
 * grid from the XML. Speichern writes the whole document back to the same path, and bChanged
 * decides whether closing asks first.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.SmartGrid;

namespace Konfiguration
{
    public partial class UmrFaktoren : Form
    {
        /// <summary>
        /// Holds the whole loaded document, so saving writes back every section and not just the
        /// factors edited here.
        /// </summary>
        private XmlDocument doc;
        private XmlNode node_konfig;
        private XmlNode node_holzsorten;
        public XmlNodeList node_holzsorten_list;
        private XmlNode node_holzsorte;
        /// <summary>
        /// The UmrFaktoren element of the chosen entry; ReadKonfig creates it if it is missing, so
        /// it exists whenever the grid is shown.
        /// </summary>
        private XmlNode node_UmrFaktoren;
        /// <summary>
        /// Queried again by FillUmrFaktoren after every structural change, so its positions match
        /// the grid rows used by UpdateUmrFaktoren and grid_Click.
        /// </summary>
        private XmlNodeList node_UmrFaktoren_list;
        /// <summary>
        /// True while edits are unsaved; btAbbruch_Click and btSpeichern_Click use it to decide
        /// whether to close.
        /// </summary>
        private bool bChanged;
        /// <summary>
        /// False while grid_BeforeCustomEdit loads a cell value into an editor, so the change
        /// events that loading raises do not mark the form as changed.
        /// </summary>
        private bool bCanSelect = false;

        /// <summary>
        /// type 1 selects the Holzarten/Holzart list and any other value selects
        /// Holzsorten/Holzsorte; index is the entry's position in that list.
        /// </summary>
        public UmrFaktoren(int type, int index)
        {
            InitializeComponent();

            // The delete, up and down columns show the first image of three image lists owned by
            // the main form.
            columnLoeschen.ImageList = Program.mainform.imageList1;
            columnLoeschen.ImageMember = "0";
            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";
            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";

            StartPosition = FormStartPosition.CenterScreen;

            ReadKonfig(type, index);

            // Reset after loading, because building the grid is not a user edit.
            bChanged = false;
        }

        private void ReadKonfig(int type, int index)
        {
            try
            {
                using (StreamReader oread = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(oread);
                    // If any element on this path is missing, the chained calls throw and the
                    // catch below handles it.
                    node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");

                    if (type == 1)
                    {
                        node_holzsorten = node_konfig.SelectSingleNode("Holzarten");
                        node_holzsorten_list = node_holzsorten.SelectNodes("Holzart");
                    }
                    else
                    {
                        node_holzsorten = node_konfig.SelectSingleNode("Holzsorten");
                        node_holzsorten_list = node_holzsorten.SelectNodes("Holzsorte");
                    }

                    // An index past the end gives null here, and the next line then throws into
                    // the catch.
                    node_holzsorte = node_holzsorten_list[index];
                    this.Text = "Umrechnungsfaktoren - " + node_holzsorte.SelectSingleNode("Name").InnerText;

                    node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
                    // The empty first item lets a factor have no Entrindung value; the other items
                    // are the Wert texts of each Entrindung in the configuration.
                    cbRinde.Items.Add("");
                    if (node_konfig.SelectSingleNode("Entrindungen") != null)
                    {
                        for (int k = 0; k < node_konfig.SelectSingleNode("Entrindungen").SelectNodes("Entrindung").Count; k++)
                            cbRinde.Items.Add(node_konfig.SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[k].SelectSingleNode("Wert").InnerText);
                    }

                    // Creating the element here means later appends always have a parent; it
                    // reaches disk only if the user saves.
                    if (node_holzsorte.SelectSingleNode("UmrFaktoren") == null)
                    {
                        XmlElement newElem = doc.CreateElement("UmrFaktoren");
                        node_holzsorte.AppendChild(newElem);
                    }
                    
                    node_UmrFaktoren = node_holzsorte.SelectSingleNode("UmrFaktoren");

                    FillUmrFaktoren();

                    oread.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception message is the only feedback the user gets.
                MessageBox.Show(ex.Message);
                // Without its nodes the form has nothing to edit, so it closes as soon as it is shown.
                Load += delegate { Close(); };
            }
        }

        private void FillUmrFaktoren()
        {
       		node_UmrFaktoren_list = node_UmrFaktoren.SelectNodes("UmrFakt");
            grid.Rows.Clear();
            for (int j = 0; j < node_UmrFaktoren_list.Count; j++)
            {
                Staerkeklasse(j);
            }
        }

        private void Staerkeklasse(int i)
        {
            // The columns are number, Wert, Entr, AHLvon and AHLbis, plus three empty cells for
            // the image columns; the number has two digits, so i = 0 shows "01". A factor without
            // one of these four child elements throws here.
            Row unitRow = new Row(new string[] {
                string.Format("{0:00}",i+1),
                node_UmrFaktoren_list[i].SelectSingleNode("Wert").InnerText,
                node_UmrFaktoren_list[i].SelectSingleNode("Entr").InnerText,
                node_UmrFaktoren_list[i].SelectSingleNode("AHLvon").InnerText,
                node_UmrFaktoren_list[i].SelectSingleNode("AHLbis").InnerText,
                "",
                "",
                ""});

            unitRow.Height = 23;
            grid.Rows.Add(unitRow);
        }

        /// <summary>
        /// Writes grid columns 1 to 4 into the matching nodes by row position, so it is only valid
        /// while the grid and the list have the same row count and order.
        /// </summary>
        private void UpdateUmrFaktoren()
        {
            for (int j = 0; j < node_UmrFaktoren_list.Count; j++)
            {
                node_UmrFaktoren_list[j].SelectSingleNode("Wert").InnerText = grid.Cells[j, 1].Text;
                node_UmrFaktoren_list[j].SelectSingleNode("Entr").InnerText = grid.Cells[j, 2].Text;
                node_UmrFaktoren_list[j].SelectSingleNode("AHLvon").InnerText = grid.Cells[j, 3].Text;
                node_UmrFaktoren_list[j].SelectSingleNode("AHLbis").InnerText = grid.Cells[j, 4].Text;
            }
        }

        /// <summary>
        /// When there are unsaved changes, Yes saves through btSpeichern_Click, which closes only
        /// if the save succeeds.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!bChanged)
                Close();
            else
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    btSpeichern_Click(sender, e);
                else
                    Close();
        }

        private void btSpeichern_Click(object sender, EventArgs e)
        {
            // Commits an editor that is still open, so grid_AfterCustomEdit stores its value
            // before the cells are read.
            grid.EndEdit();

            Speichern();

            // Speichern leaves bChanged true on failure, so the form stays open.
            if (!bChanged)
                Close();
        }

        private void Speichern()
        {
            try
            {
                UpdateUmrFaktoren();
                Konvertieren.Konverieren.CollapseEmptyElements(doc);
                // The file is overwritten in UTF-8 with indented XML.
                using (StreamWriter osw = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    XmlWriterSettings xws = new XmlWriterSettings();
                    xws.Indent = true;
                    XmlWriter xw = XmlWriter.Create(osw, xws);

                    doc.Save(xw);

                    osw.Close();
                }
                bChanged = false;
            }
            catch (Exception ex)
            {
                // Marking the form as changed on failure means that a later Abbruch asks again
                // instead of closing quietly.
                bChanged = true;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The first factor gets defaults of Wert 0,70, an empty Entr, AHLvon 0 and AHLbis 99,9.
        /// Any later factor copies the last child and only sets its AHLbis to 99,9.
        /// </summary>
        private void btNeueSubSorte_Click(object sender, EventArgs e)
        {
            grid.EndEdit();

            if (node_UmrFaktoren_list.Count == 0)
            {
                XmlElement newElem = doc.CreateElement("UmrFakt");
                node_UmrFaktoren.AppendChild(newElem);

                newElem = doc.CreateElement("Wert");
                newElem.InnerText = "0,70";
                // The list was empty, so the first UmrFakt found is the one just appended.
                node_UmrFaktoren.SelectSingleNode("UmrFakt").AppendChild(newElem);

                newElem = doc.CreateElement("Entr");
                node_UmrFaktoren.SelectSingleNode("UmrFakt").AppendChild(newElem);

                newElem = doc.CreateElement("AHLvon");
                newElem.InnerText = "0";
                node_UmrFaktoren.SelectSingleNode("UmrFakt").AppendChild(newElem);

                newElem = doc.CreateElement("AHLbis");
                newElem.InnerText = "99,9";
                node_UmrFaktoren.SelectSingleNode("UmrFakt").AppendChild(newElem);
            }
            else
            {
                // Grid edits are stored first, so the copy has the values on screen and
                // FillUmrFaktoren does not drop them.
                UpdateUmrFaktoren();
                // letzten Umrechnungsfaktor kopieren
                XmlNode node = node_UmrFaktoren.LastChild.Clone();
                node.SelectSingleNode("AHLbis").InnerText = "99,9";
                node_UmrFaktoren.AppendChild(node);
            }
            FillUmrFaktoren();
            bChanged = true;
        }

        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie alle Umrechnungsfaktoren löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Removes each listed node, then rebuilds the grid from what is left under
                // node_UmrFaktoren.
                for (int j = 0; j < node_UmrFaktoren_list.Count; j++)
                    node_UmrFaktoren.RemoveChild(node_UmrFaktoren_list[j]);
                FillUmrFaktoren();
                bChanged = true;
            }
        }

		/// <summary>
		/// Copies the cell text into the editor control for its column. The flag is cleared while
		/// this runs, so the editor's change events here do not set bChanged.
		/// </summary>
		private void grid_BeforeCustomEdit(object sender, CustomEditEventArgs e)
		{
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == columnWert)
                tbWert.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnEntr)
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;

            if (!e.Cell.Header && e.Cell.Column == columnAHLvon)
                tbAHLvon.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnAHLbis)
                tbAHLbis.Text = e.Cell.Text;
            bCanSelect = true;
		}

        /// <summary>
        /// Numeric cells are stored with two decimals in the current culture's format. An AHLvon
        /// above the row's AHLbis, or an AHLbis below its AHLvon, shows an error and leaves the
        /// cell unchanged. For example, with AHLbis 20, entering 25 as AHLvon is rejected.
        /// </summary>
        private void grid_AfterCustomEdit(object sender, CustomEditEventArgs e)
        {
            if (!e.Cell.Header && e.Cell.Column == columnWert)
                e.Cell.Data = string.Format("{0:0.00}", Program.ConvertToDouble(tbWert.Text));
            if (!e.Cell.Header && e.Cell.Column == columnEntr)
                e.Cell.Data = (string)cbRinde.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnAHLvon)
            {
                if (Program.ConvertToDouble(tbAHLvon.Text) > Program.ConvertToDouble(grid.Cells[grid.ActiveRowIndex, 4].Text))
                    MessageBox.Show("AHLbis muss größer/gleich AHLvon sein", "Fehler");
                else
                    e.Cell.Data = string.Format("{0:0.00}", Program.ConvertToDouble(tbAHLvon.Text));
            }
            if (!e.Cell.Header && e.Cell.Column == columnAHLbis)
            {
                if (Program.ConvertToDouble(tbAHLbis.Text) < Program.ConvertToDouble(grid.Cells[grid.ActiveRowIndex, 3].Text))
                    MessageBox.Show("AHLbis muss größer/gleich AHLvon sein", "Fehler");
                else
                    e.Cell.Data = string.Format("{0:0.00}", Program.ConvertToDouble(tbAHLbis.Text));
            }
            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// The last three columns are the image columns. With eight columns, index 5 deletes, 6
        /// moves up and 7 moves down.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3)
            {
                if (MessageBox.Show("Wollen Sie den Umrechnungsfaktor löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // Grid edits are stored first, so changes in the other rows survive the
                        // rebuild.
                        UpdateUmrFaktoren();
                        int pos = grid.ActiveRowIndex;
                        node_UmrFaktoren.RemoveChild(node_UmrFaktoren_list[pos]);
                        FillUmrFaktoren();
                        bChanged = true;
                    }
                    catch
                    {
                    }
                }
                // Clearing the active column keeps the move checks below from also matching on
                // this click.
                grid.ActiveColumnIndex = -1;
            }
            // Moving up needs a row above, so row 0 is excluded.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
            {
                grid.EndEdit();

                UpdateUmrFaktoren();
                int pos = grid.ActiveRowIndex;

                // node clonen
                XmlNode node = node_UmrFaktoren_list[pos].Clone() ;

                // an richtiger Stelle einfuegen
                node_UmrFaktoren.RemoveChild(node_UmrFaktoren_list[pos] );
                // The copy goes in front of the previous row's node. For example, pos 2 ends at
                // position 1, and the old previous row drops to 2.
                node_UmrFaktoren.InsertBefore(node, node_UmrFaktoren_list[pos - 1]);

                FillUmrFaktoren();
                bChanged = true;
            }
            // Moving down needs a row below, so the last row is excluded.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
            {
                grid.EndEdit();

                UpdateUmrFaktoren();
                int pos = grid.ActiveRowIndex;

                // node clonen
                XmlNode node = node_UmrFaktoren_list[pos].Clone();

                // an richtiger Stelle einfuegen
                node_UmrFaktoren.RemoveChild(node_UmrFaktoren_list[pos]);
                // The copy goes after the next row's node. For example, pos 0 of three rows ends
                // at position 1.
                node_UmrFaktoren.InsertAfter(node, node_UmrFaktoren_list[pos+1]);

                FillUmrFaktoren();
                bChanged = true;
            }
        }

        /// <summary>
        /// Shared by all three text boxes; Return commits the edit through grid_AfterCustomEdit.
        /// </summary>
        private void tbWert_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                grid.EndEdit();
        }

        /// <summary>
        /// Shared by all three text boxes; it counts as a change only outside
        /// grid_BeforeCustomEdit.
        /// </summary>
        private void tbWert_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
                bChanged = true;
        }

        /// <summary>
        /// Opens the list as soon as the editor gets focus, so choosing a value needs one click
        /// fewer.
        /// </summary>
        private void cbRinde_Enter(object sender, EventArgs e)
        {
            cbRinde.DroppedDown = true;
        }

        private void cbRinde_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        /// <summary>
        /// Picking an item commits it at once; bCanSelect keeps the selection set by
        /// grid_BeforeCustomEdit from counting as a change.
        /// </summary>
        private void cbGruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            grid.EndEdit();
            if (bCanSelect)
                bChanged = true;
        }
    }
}
