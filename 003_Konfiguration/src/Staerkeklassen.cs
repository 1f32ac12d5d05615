/*
 * Edits the list of Staerkeklasse entries kept under Konfiguration/Daten/Holzdaten/Staerkeklassen
 * in the XML file at Globals.konfigoberflaeche. The constructor loads the whole file into an
 * XmlDocument and builds one grid row per Staerkeklasse node. Cells are edited through custom
 * controls, and grid row i always stands for node_staerkeklassen_list[i]. Before each add, delete,
 * move or save, UpdateStaerkeklassen copies the grid text back into the nodes, and the grid is
 * then rebuilt from the nodes. Speichern writes the whole document back to the same file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Konvertieren;
using Resco.Controls.SmartGrid;

namespace Konfiguration
{
    public class Staerkeklassen : Form
    {
        /// <summary>
        /// Holds the whole configuration file, so Speichern writes back every element outside
        /// Staerkeklassen unchanged along with the edited list.
        /// </summary>
        XmlDocument doc;
        XmlNode node_konfig;
        XmlNode node_staerkeklassen;
        /// <summary>
        /// Staerkeklasse nodes in grid row order. It is re-read by FillStaerkeklassen after every
        /// structural change so that index i matches grid row i again.
        /// </summary>
        XmlNodeList node_staerkeklassen_list;

        /// <summary>
        /// Set by editor changes and by add, delete, move and clear; btAbbruch_Click uses it to
        /// decide whether to ask about saving.
        /// </summary>
        bool bChanged;
        /// <summary>
        /// Kept false while grid_BeforeCustomEdit loads cell values into the editors, so the
        /// TextChanged and SelectedIndexChanged events this raises do not count as user changes.
        /// </summary>
        bool bCanSelect = false;

        /// <summary>
        /// Editors for the grid cells; the designer limits the three text boxes to three
        /// characters.
        /// </summary>
        MyTextBox tbStaerkeklasse;
        ComboBox cbGruppe;
        MyTextBox tbDmVon;
        MyTextBox tbDmBis;
        SmartGrid grid;
        private Column columnHa;
        private Column columnStaerkeklasse;
        private Column columnGruppe;
        private Column columnDmVon;
        private Column columnDmBis;
        private Column columnLoeschen;
        private Column columnUp;
        private Column columnDown;
        private Style style1;
        private System.Windows.Forms.Button btAbbruch;
        private System.Windows.Forms.Button btLeeren;
        private System.Windows.Forms.Button btNeueStaerkeklasse;
        private System.Windows.Forms.Button btSpeichern;
        private System.ComponentModel.IContainer components = null;

        public Staerkeklassen()
        {
            InitializeComponent();

            columnLoeschen.ImageList = Program.mainform.imageList1;
            columnLoeschen.ImageMember = "0";

            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";

            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";

            StartPosition = FormStartPosition.CenterScreen;

            // cbGruppe is a DropDownList, so a group can only be one of these two strings.
            cbGruppe.Items.AddRange(new object[]{"Rund", "Schicht"});

            ReadKonfig();

            // Loading fills the grid without user edits, so the form starts as unchanged.
            bChanged = false;
        }

        void ReadKonfig()
        {
            try
            {
                using (StreamReader f = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(f);

                    // If Konfiguration, Daten or Holzdaten is missing, the resulting exception is
                    // shown by the catch below and the grid stays empty.
                    node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
                    // A missing Staerkeklassen element is created only in memory and reaches the
                    // file only when Speichern runs.
                    if (node_konfig.SelectSingleNode("Staerkeklassen") == null)
                    {
                        XmlElement el = doc.CreateElement("Staerkeklassen");
                        node_konfig.AppendChild(el);
                    }
                    node_staerkeklassen = node_konfig.SelectSingleNode("Staerkeklassen");

                    FillStaerkeklassen();

                    f.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
              
            }
        }
        /// <summary>
        /// Clears and rebuilds every grid row from the current Staerkeklasse nodes. Unsaved cell
        /// text is lost unless UpdateStaerkeklassen ran first.
        /// </summary>
        void FillStaerkeklassen()
        {
            node_staerkeklassen_list = node_staerkeklassen.SelectNodes("Staerkeklasse");
            grid.Rows.Clear();
            for (int i = 0; i < node_staerkeklassen_list.Count; i++)
            {
                Staerkeklasse(i);
            }
        }

        /// <summary>
        /// Each node needs Name, Gruppe, DmVon and DmBis children. The first cell is the two-digit
        /// position, so i = 0 gives "01" and i = 11 gives "12". The last three empty cells belong
        /// to the delete, up and down image columns.
        /// </summary>
        void Staerkeklasse(int i)
        {
            // Row mit Werten füllen
            Row row = new Row(new string[]{
                                              string.Format("{0:00}", i + 1),
                                              node_staerkeklassen_list[i].SelectSingleNode("Name").InnerText,
                                              node_staerkeklassen_list[i].SelectSingleNode("Gruppe").InnerText,
                                              node_staerkeklassen_list[i].SelectSingleNode("DmVon").InnerText,
                                              node_staerkeklassen_list[i].SelectSingleNode("DmBis").InnerText,
                                              "",
                                              "",
                                              ""
                                          });
            row.Height = 23;
            grid.Rows.Add(row);
        }

        /// <summary>
        /// Copies grid columns 1 to 4 into the node at the same index. This needs the grid rows and
        /// node_staerkeklassen_list to have the same order and count.
        /// </summary>
        void UpdateStaerkeklassen()
        {
            //Werte von grid wieder in node schreiben
            for (int i = 0; i < node_staerkeklassen_list.Count; i++)
            {
                node_staerkeklassen_list[i].SelectSingleNode("Name").InnerText = grid.Cells[i, 1].Text; 
                node_staerkeklassen_list[i].SelectSingleNode("Gruppe").InnerText = grid.Cells[i, 2].Text;
                node_staerkeklassen_list[i].SelectSingleNode("DmVon").InnerText = grid.Cells[i, 3].Text;
                node_staerkeklassen_list[i].SelectSingleNode("DmBis").InnerText = grid.Cells[i, 4].Text;
            }
        }

        void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!bChanged)
                Close();
            else if (MessageBox.Show("Änderungen speichern?","Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Saving also closes the form.
                btSpeichern_Click(sender, e);
            }   

        }

        void btSpeichern_Click(object sender, EventArgs e)
        {
            // Ends any open editor first, so grid_AfterCustomEdit stores its value in the cell
            // before UpdateStaerkeklassen reads it.
            grid.EndEdit();
            Speichern();

            Close();
        }

        void Speichern()
        {
            try
            {
                UpdateStaerkeklassen();

                // The false argument overwrites the file instead of appending to it.
                using (StreamWriter f = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    Konverieren.CollapseEmptyElements(doc);

                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    // With Indent set, each element is written on its own indented line.
                    XmlWriter xw = XmlWriter.Create(f, settings);

                    doc.Save(xw);

                    f.Close();
                }   
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);      
            }
        }

        void btNeueStaerkeklasse_Click(object sender, EventArgs e)
        {
            // Commits the open editor and copies the grid into the nodes, because
            // FillStaerkeklassen below rebuilds the rows from the nodes.
            grid.EndEdit();
            UpdateStaerkeklassen();
            // The new entry has four empty child elements, so Staerkeklasse(i) finds all of them,
            // and it is appended as the last row.
            XmlElement el_staerkeklasse = doc.CreateElement("Staerkeklasse");
            XmlElement el = doc.CreateElement("Name"); el_staerkeklasse.AppendChild(el);
            el = doc.CreateElement("Gruppe"); el_staerkeklasse.AppendChild(el);
            el = doc.CreateElement("DmVon"); el_staerkeklasse.AppendChild(el);
            el = doc.CreateElement("DmBis"); el_staerkeklasse.AppendChild(el);
            node_staerkeklassen.AppendChild(el_staerkeklasse);

            FillStaerkeklassen();
            bChanged = true;
        }

        void btLeeren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie alle Stärkeklassen löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Removes each listed node from its parent. FillStaerkeklassen then re-reads the
                // list, which is now empty.
                for (int i = 0; i < node_staerkeklassen_list.Count; i++)
                    node_staerkeklassen.RemoveChild(node_staerkeklassen_list[i]);

                FillStaerkeklassen();
                bChanged = true;
            }
        }

        void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            // Event-driven writes to the editors below are not treated as user changes.
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == columnStaerkeklasse)
                tbStaerkeklasse.Text = e.Cell.Text;

            if (!e.Cell.Header && e.Cell.Column == columnGruppe)
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;

            if (!e.Cell.Header && e.Cell.Column == columnDmVon)
                tbDmVon.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnDmBis)
                tbDmBis.Text = e.Cell.Text;

            // Column 2 of the active row is its group. Only "Rund" enables the diameter editors;
            // for example, a "Schicht" row gets both boxes disabled and cleared.
            if (grid.Cells[grid.ActiveRowIndex, 2].Text == "Rund")
            {
                tbDmVon.Enabled = true;
                tbDmBis.Enabled = true;
            }
            else
            {
                tbDmVon.Enabled = false;
                tbDmBis.Enabled = false;
                tbDmVon.Text = "";
                tbDmBis.Text = "";
            }
            bCanSelect = true;
        }

        /// <summary>
        /// Writes the trimmed editor value into the edited cell. Changing the group to anything but
        /// "Rund" also empties DmVon and DmBis (columns 3 and 4) of the active row.
        /// </summary>
        void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            if (!e.Cell.Header && e.Cell.Column == columnStaerkeklasse)
                e.Cell.Data = tbStaerkeklasse.Text.Trim();

            if (!e.Cell.Header && e.Cell.Column == columnGruppe)
            {
                e.Cell.Data = (string)cbGruppe.SelectedItem;
                if ((string)e.Cell.Data != "Rund")
                {
                    grid.Cells[grid.ActiveRowIndex, 3].Data = "";
                    grid.Cells[grid.ActiveRowIndex, 4].Data = "";
                }
            }
            if (!e.Cell.Header && e.Cell.Column == columnDmVon)
                e.Cell.Data = tbDmVon.Text.Trim();

            if (!e.Cell.Header && e.Cell.Column == columnDmBis)
                e.Cell.Data = tbDmBis.Text.Trim();

            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        void grid_Click(object sender, EventArgs e)
        {
            // With the eight designer columns, Count - 3 = 5 is the delete column, Count - 2 = 6
            // is up and Count - 1 = 7 is down.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3) // löschen
            {
                if (MessageBox.Show("Wollen Sie die Stärkeklasse löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // Copies the grid into the nodes before removing, so text edited in other
                        // rows survives the rebuild. Any exception, such as from an invalid active
                        // row, is swallowed.
                        UpdateStaerkeklassen();
                        int i = grid.ActiveRowIndex;
                        node_staerkeklassen.RemoveChild(node_staerkeklassen_list[i]);
                        FillStaerkeklassen();
                        bChanged = true;
                    }
                    catch { }
                }
                // The active column is cleared whether the answer was yes or no.
                grid.ActiveColumnIndex = -1;
            }
            // Row 0 cannot move up. For i = 2, the node is cloned with its children, removed, and
            // inserted before node 1, giving the order 0, 2, 1.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0) // up
            {
                UpdateStaerkeklassen();
                int i = grid.ActiveRowIndex;
                XmlNode cl = node_staerkeklassen_list[i].Clone();
                node_staerkeklassen.RemoveChild(node_staerkeklassen_list[i]);
                node_staerkeklassen.InsertBefore(cl, node_staerkeklassen_list[i-1]);
                FillStaerkeklassen();
                bChanged = true;
            }
            // The last row cannot move down. For i = 0 of three rows, the clone goes after node 1,
            // giving the order 1, 0, 2.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1) // down
            {
                UpdateStaerkeklassen();
                int i = grid.ActiveRowIndex;
                XmlNode cl = node_staerkeklassen_list[i].Clone();
                node_staerkeklassen.RemoveChild(node_staerkeklassen_list[i]);
                node_staerkeklassen.InsertAfter(cl, node_staerkeklassen_list[i + 1]);
                FillStaerkeklassen();
                bChanged = true;
            }
        }

        # region CustomControls
        void cbGruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ends the edit as soon as an entry is picked, so grid_AfterCustomEdit stores the new
            // group right away.
            grid.EndEdit();
            if (bCanSelect)
                bChanged = true;
        }
        void tbStaerkeklasse_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the text box value to the cell through grid_AfterCustomEdit.
            if (e.KeyCode == Keys.Return)
                grid.EndEdit();
        }
        void tbStaerkeklasse_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
                bChanged = true;
        }

        void cbGruppe_Enter(object sender, EventArgs e)
        {
            // Opens the list as soon as the combo box gets focus, so one click on a group cell
            // shows both choices.
            cbGruppe.DroppedDown = true;
        }

        void cbGruppe_Leave(object sender, EventArgs e)
        {
            // Leaving the combo box without picking an entry still ends the edit.
            grid.EndEdit();
        }

        void tbDmVon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                grid.EndEdit();
        }

        void tbDmVon_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
                bChanged = true;
        }

        void tbDmBis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                grid.EndEdit();
        }

        void tbDmBis_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
                bChanged = true;
        }
        # endregion

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        # region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbStaerkeklasse = new MyTextBox();
            this.cbGruppe = new System.Windows.Forms.ComboBox();
            this.tbDmVon = new MyTextBox();
            this.tbDmBis = new MyTextBox();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnHa = new Resco.Controls.SmartGrid.Column();
            this.columnStaerkeklasse = new Resco.Controls.SmartGrid.Column();
            this.columnGruppe = new Resco.Controls.SmartGrid.Column();
            this.columnDmVon = new Resco.Controls.SmartGrid.Column();
            this.columnDmBis = new Resco.Controls.SmartGrid.Column();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.btNeueStaerkeklasse = new System.Windows.Forms.Button();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbStaerkeklasse
            // 
            this.tbStaerkeklasse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbStaerkeklasse.Location = new System.Drawing.Point(403, 398);
            this.tbStaerkeklasse.MaxLength = 3;
            this.tbStaerkeklasse.Name = "tbStaerkeklasse";
            this.tbStaerkeklasse.Size = new System.Drawing.Size(100, 22);
            this.tbStaerkeklasse.TabIndex = 46;
            this.tbStaerkeklasse.TextChanged += new System.EventHandler(this.tbStaerkeklasse_TextChanged);
            this.tbStaerkeklasse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbStaerkeklasse_KeyDown);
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
            // tbDmVon
            // 
            this.tbDmVon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDmVon.Location = new System.Drawing.Point(403, 398);
            this.tbDmVon.MaxLength = 3;
            this.tbDmVon.Name = "tbDmVon";
            this.tbDmVon.Size = new System.Drawing.Size(100, 22);
            this.tbDmVon.TabIndex = 46;
            this.tbDmVon.TextChanged += new System.EventHandler(this.tbDmVon_TextChanged);
            this.tbDmVon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDmVon_KeyDown);
            // 
            // tbDmBis
            // 
            this.tbDmBis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDmBis.Location = new System.Drawing.Point(403, 398);
            this.tbDmBis.MaxLength = 3;
            this.tbDmBis.Name = "tbDmBis";
            this.tbDmBis.Size = new System.Drawing.Size(100, 22);
            this.tbDmBis.TabIndex = 46;
            this.tbDmBis.TextChanged += new System.EventHandler(this.tbDmBis_TextChanged);
            this.tbDmBis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDmBis_KeyDown);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnHa);
            this.grid.Columns.Add(this.columnStaerkeklasse);
            this.grid.Columns.Add(this.columnGruppe);
            this.grid.Columns.Add(this.columnDmVon);
            this.grid.Columns.Add(this.columnDmBis);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.tbStaerkeklasse);
            this.grid.Controls.Add(this.cbGruppe);
            this.grid.Controls.Add(this.tbDmVon);
            this.grid.Controls.Add(this.tbDmBis);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(528, 377);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 16;
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            // 
            // columnHa
            // 
            this.columnHa.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnHa.HeaderText = "Nummer";
            this.columnHa.Name = "columnHa";
            this.columnHa.Width = 60;
            // 
            // columnStaerkeklasse
            // 
            this.columnStaerkeklasse.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnStaerkeklasse.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnStaerkeklasse.CellEditCustomControl = this.tbStaerkeklasse;
            this.columnStaerkeklasse.CustomizeCells = true;
            this.columnStaerkeklasse.EditMode = Resco.Controls.SmartGrid.EditMode.ExitOnLeftRightKey;
            this.columnStaerkeklasse.HeaderText = "Stärkeklasse";
            this.columnStaerkeklasse.Name = "columnStaerkeklasse";
            this.columnStaerkeklasse.Width = 100;
            // 
            // columnGruppe
            // 
            this.columnGruppe.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnGruppe.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnGruppe.CellEditCustomControl = this.cbGruppe;
            this.columnGruppe.CustomizeCells = true;
            this.columnGruppe.EditMode = Resco.Controls.SmartGrid.EditMode.ExitOnLeftRightKey;
            this.columnGruppe.HeaderText = "Gruppe";
            this.columnGruppe.Name = "columnGruppe";
            this.columnGruppe.Width = 80;
            // 
            // columnDmVon
            // 
            this.columnDmVon.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnDmVon.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnDmVon.CellEditCustomControl = this.tbDmVon;
            this.columnDmVon.CustomizeCells = true;
            this.columnDmVon.EditMode = Resco.Controls.SmartGrid.EditMode.ExitOnLeftRightKey;
            this.columnDmVon.HeaderText = "Dm von";
            this.columnDmVon.Name = "columnDmVon";
            this.columnDmVon.Width = 80;
            // 
            // columnDmBis
            // 
            this.columnDmBis.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnDmBis.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnDmBis.CellEditCustomControl = this.tbDmBis;
            this.columnDmBis.CustomizeCells = true;
            this.columnDmBis.EditMode = Resco.Controls.SmartGrid.EditMode.ExitOnLeftRightKey;
            this.columnDmBis.HeaderText = "Dm bis";
            this.columnDmBis.Name = "columnDmBis";
            this.columnDmBis.Width = 80;
            // 
            // columnLoeschen
            // 
            this.columnLoeschen.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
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
            this.columnUp.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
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
            this.columnDown.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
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
            this.btAbbruch.Location = new System.Drawing.Point(334, 395);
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
            this.btLeeren.Location = new System.Drawing.Point(118, 395);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new System.Drawing.Size(100, 50);
            this.btLeeren.TabIndex = 38;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
            // 
            // btNeueStaerkeklasse
            // 
            this.btNeueStaerkeklasse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueStaerkeklasse.Location = new System.Drawing.Point(12, 395);
            this.btNeueStaerkeklasse.Name = "btNeueStaerkeklasse";
            this.btNeueStaerkeklasse.Size = new System.Drawing.Size(100, 50);
            this.btNeueStaerkeklasse.TabIndex = 37;
            this.btNeueStaerkeklasse.Text = "Neue Stärkeklasse";
            this.btNeueStaerkeklasse.UseVisualStyleBackColor = true;
            this.btNeueStaerkeklasse.Click += new System.EventHandler(this.btNeueStaerkeklasse_Click);
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(440, 395);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 36;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // Staerkeklassen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 451);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeueStaerkeklasse);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Staerkeklassen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Stärkeklassen";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
