/*
 * Edits the reduction-factor tables in an XML configuration file through a Windows Forms dialog.
 * The whole file is loaded into an XmlDocument, and the Reduktionsfaktoren section under
 * Konfiguration/Daten/Holzdaten is found or created. One Tabelle at a time is shown in a grid, one
 * row per Reduktionsfaktor with its RedFakt, AHLvon and AHLbis values. Grid text reaches the XML
 * only when UpdateReduktionsfaktoren copies cells back by row index, so each structural change
 * first calls it and then rebuilds the grid with FillReduktionsfaktoren. Saving checks the rows of
 * the shown table and rewrites the whole file, while bChanged tracks unsaved edits and bCanSelect
 * keeps the form's own control updates from counting as edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Konfiguration
{
    /// <summary>
    /// Dialog that keeps the in-memory XML document and the grid in step. Every grid row i stands
    /// for the i-th Reduktionsfaktor element of the selected table.
    /// </summary>
    public class Reduktionsfaktoren : Form
    {
        private XmlDocument doc;
        private XmlNode node_konfig;
        private XmlNode node_redfakt;
        private XmlNode node_redfakt_tabelle;
        /// <summary>
        /// Reduktionsfaktor elements of the shown table, in grid row order. FillReduktionsfaktoren
        /// queries this list again after each add, delete or move.
        /// </summary>
        private XmlNodeList node_redfakt_tabelle_faktoren;

        /// <summary>
        /// Zero-based index of the shown Tabelle element. It is also the selected index of
        /// cbTabelle, whose entries are numbered from 1.
        /// </summary>
        private int iTabelle = 0;
        /// <summary>
        /// Set by edits, adds, deletes and moves. Saving, cancelling or switching tables asks about
        /// saving only when this is set.
        /// </summary>
        private bool bChanged;
        /// <summary>
        /// False while the form itself fills the combo box or an edit box, so the
        /// SelectedIndexChanged and TextChanged events this raises do not mark the data as changed.
        /// </summary>
        private bool bCanSelect = false;

        private Button btSpeichern;
        private Button btLeeren;
        private Button btNeuerReduktionsfaktor;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnNummer;
        private Resco.Controls.SmartGrid.Column columnRedFakt;
        private Resco.Controls.SmartGrid.Column columnAhlVon;
        private MyTextBox tbRedFakt;
        private MyTextBox tbAhlVon;
        private Resco.Controls.SmartGrid.Column columnAhlBis;
        private MyTextBox tbAhlBis;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private Button btLoeschen;
        private ComboBox cbTabelle;
        private Label label1;
        private Button btNeueTabelle;
        private Button btTabelleLoeschen;
        private Resco.Controls.SmartGrid.Style style1;
        private Button btAbbruch;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;
        private IContainer components = null;

        public Reduktionsfaktoren()
        {
            InitializeComponent();

            columnLoeschen.ImageList = Program.mainform.imageList1;
            columnLoeschen.ImageMember = "0"; 
            
            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";

            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";

            this.StartPosition = FormStartPosition.CenterScreen;

            iTabelle = 0;
            ReadKonfig();

            // Reset after loading, so that a freshly opened dialog closes without asking about
            // saving.
            bChanged = false;
        }

        private void ReadKonfig()
        {
            try
            {
                // The file is read again on every call, so anything not yet saved in the in-memory
                // document is discarded. Any failure, such as a missing
                // Konfiguration/Daten/Holzdaten path, is only shown in a message box.
                using (StreamReader inputStream = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    this.doc = new XmlDocument();
                    this.doc.Load(inputStream);
                    this.node_konfig = this.doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
                    
                    if (this.node_konfig.SelectSingleNode("Reduktionsfaktoren") == null)
                    {
                        XmlElement newelem = doc.CreateElement("Reduktionsfaktoren");
                        // If there is no Rindentabellen node, InsertAfter gets a null reference
                        // and puts the new element first among the children.
                        this.node_konfig.InsertAfter(newelem, this.node_konfig.SelectSingleNode("Rindentabellen"));
                    }
                    
                    this.node_redfakt = this.node_konfig.SelectSingleNode("Reduktionsfaktoren");
                    // Makes sure at least one Tabelle exists, so that index 0 is valid for an
                    // empty section.
                    if (this.node_redfakt.SelectSingleNode("Tabelle") == null)
                    {
                        XmlElement tab = doc.CreateElement("Tabelle");
                        this.node_redfakt.AppendChild(tab);
                    }

                    this.node_redfakt_tabelle = this.node_redfakt.SelectNodes("Tabelle")[iTabelle];
                    this.node_redfakt_tabelle_faktoren = this.node_redfakt_tabelle.SelectNodes("Reduktionsfaktor");
                    FillReduktionsfaktoren();

                    inputStream.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Rebuilds the combo box and then the grid from the XML. Each entry is the 1-based table
        /// number, followed by the Name of the first Holzart whose RedFaktTabelle text equals that
        /// number, for example "2 - Buche".
        /// </summary>
        private void FillReduktionsfaktoren()
        {
            this.bCanSelect = false;
            cbTabelle.Items.Clear();
            for (int i = 0; i < this.node_redfakt.SelectNodes("Tabelle").Count; i++)
                cbTabelle.Items.Add(i + 1);
            if (this.node_konfig.SelectSingleNode("Holzarten") != null)
            {
                for (int j = 0; j < this.cbTabelle.Items.Count; j++)
                {
                    for (int k = 0; k < this.node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart").Count; k++)
                        if (this.node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart")[k].SelectSingleNode("RedFaktTabelle") != null)
                             if (this.node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart")[k].SelectSingleNode("RedFaktTabelle").InnerText == this.cbTabelle.Items[j].ToString())
                            {
                                this.cbTabelle.Items[j] = this.cbTabelle.Items[j]?.ToString() + " - " + this.node_konfig.SelectSingleNode("Holzarten").SelectNodes("Holzart")[k].SelectSingleNode("Name").InnerText;
                                // Stops at the first matching Holzart, so each entry carries at
                                // most one name.
                                break;
                            }
                }
            }
            
            // Setting SelectedIndex raises cbTabelle_SelectedIndexChanged. Because bCanSelect is
            // false here, that handler neither asks about saving nor reloads.
            this.cbTabelle.SelectedIndex = this.iTabelle;
            this.bCanSelect = true;

            // Queried again because callers have just added, removed or moved children of the
            // table.
            this.node_redfakt_tabelle = this.node_redfakt.SelectNodes("Tabelle")[this.iTabelle];
            this.node_redfakt_tabelle_faktoren = this.node_redfakt_tabelle.SelectNodes("Reduktionsfaktor");

            this.grid.Rows.Clear();
            for (int i = 0; i < this.node_redfakt_tabelle_faktoren.Count; i++)
            {
                Reduktionsfaktor(i);
            }
        }
        
        /// <summary>
        /// Builds grid row i from element i: a two-digit number (i = 0 gives "01"), the three value
        /// texts, and fixed texts for the delete, up and down columns. Each element needs RedFakt,
        /// AHLvon and AHLbis children, or InnerText is read from null.
        /// </summary>
        private void Reduktionsfaktor(int i)
        {
            Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(new string[]
            {
                string.Format("{0:00}", (i + 1)),
                this.node_redfakt_tabelle_faktoren[i].SelectSingleNode("RedFakt").InnerText,
                this.node_redfakt_tabelle_faktoren[i].SelectSingleNode("AHLvon").InnerText,
                this.node_redfakt_tabelle_faktoren[i].SelectSingleNode("AHLbis").InnerText,
                "X",
                "˄",
                "˅"
            });
            row.Height = 23;
            this.grid.Rows.Add(row);
        }
        
        private void btSpeichern_Click(object sender, EventArgs e)
        {
            // Commits the text box that is still open into its cell, so that Speichern reads the
            // latest value.
            this.grid.EndEdit();
            if (this.Speichern()) this.Close();
        }

        /// <summary>
        /// Copies grid columns 1 to 3 into the matching children of element i. This needs the grid
        /// rows and the node list to have the same order and count.
        /// </summary>
        private void UpdateReduktionsfaktoren()
        {
            for (int i = 0; i < this.node_redfakt_tabelle_faktoren.Count; i++)
            {
                node_redfakt_tabelle_faktoren[i].SelectSingleNode("RedFakt").InnerText = grid.Cells[i, 1].Text;
                node_redfakt_tabelle_faktoren[i].SelectSingleNode("AHLvon").InnerText = grid.Cells[i, 2].Text;
                node_redfakt_tabelle_faktoren[i].SelectSingleNode("AHLbis").InnerText = grid.Cells[i, 3].Text;
            }
        }

        /// <summary>
        /// Writes the grid into the XML, optionally checks it, and overwrites the file. It returns
        /// false on a failed check or a write error, so callers keep the dialog open.
        /// </summary>
        private bool Speichern(bool bCheck = true)
        {
            UpdateReduktionsfaktoren();
            if (bCheck)
            {
                // Only rows of the shown table are checked. Each row is rejected if RedFakt
                // converts to 0.0, or if AHLvon or AHLbis converts to 0.0 or above 99.99, so
                // "100,00" fails while "99,99" passes.
                for (int i = 0; i < node_redfakt_tabelle_faktoren.Count; i++)
                {
                    if (Program.ConvertToDouble(node_redfakt_tabelle_faktoren[i].SelectSingleNode("RedFakt").InnerText.Trim()) == 0.0 ||
                         Program.ConvertToDouble(node_redfakt_tabelle_faktoren[i].SelectSingleNode("AHLvon").InnerText.Trim()) == 0.0 ||
                         Program.ConvertToDouble(node_redfakt_tabelle_faktoren[i].SelectSingleNode("AHLvon").InnerText.Trim()) > 99.99 ||
                         Program.ConvertToDouble(node_redfakt_tabelle_faktoren[i].SelectSingleNode("AHLbis").InnerText.Trim()) == 0.0 ||
                         Program.ConvertToDouble(node_redfakt_tabelle_faktoren[i].SelectSingleNode("AHLbis").InnerText.Trim()) > 99.99
                        )
                    {
                        MessageBox.Show("Eingabe fehlt oder falsch!", "Fehler", MessageBoxButtons.OK);
                        return false;
                    }
                }
            }

            try
            {
                // If no Tabelle anywhere holds a Reduktionsfaktor, the whole section is removed
                // from the document before it is written.
                if (this.node_redfakt.SelectNodes("Tabelle/Reduktionsfaktor").Count == 0)
                    this.node_konfig.RemoveChild(this.node_redfakt);
                    
                // append is false, so the file is replaced by the whole document.
                using (StreamWriter outputStream = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    Konvertieren.Konverieren.CollapseEmptyElements(this.doc);
                    XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
                    XmlWriter xmlWrite = XmlWriter.Create(outputStream, settings);
                    this.doc.Save(xmlWrite);
                    outputStream.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Grid text is written into the XML first, because FillReduktionsfaktoren rebuilds every
        /// row from the XML and would otherwise drop unsaved cell text.
        /// </summary>
        private void btNeuerReduktionsfaktor_Click(object sender, EventArgs e)
        {
            this.grid.EndEdit();
            UpdateReduktionsfaktoren();

            // The new element has empty RedFakt, AHLvon and AHLbis children. It shows as an empty
            // row, and Speichern rejects it until it is filled in.
            XmlElement newElement = this.doc.CreateElement("Reduktionsfaktor");
            XmlElement newsubElement = this.doc.CreateElement("RedFakt");
            newElement.AppendChild(newsubElement);
            newsubElement = this.doc.CreateElement("AHLvon");
            newElement.AppendChild(newsubElement);
            newsubElement = this.doc.CreateElement("AHLbis");
            newElement.AppendChild(newsubElement);

            this.node_redfakt_tabelle.AppendChild(newElement);
            
            this.FillReduktionsfaktoren();
            this.bChanged = true;
        }

        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie alle Reduktionsfaktoren löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Removes the Reduktionsfaktor elements of the shown table only. The Tabelle
                // element itself stays, and nothing is written to the file until saving.
                for (int i = 0; i < this.node_redfakt_tabelle_faktoren.Count; i++)
                    this.node_redfakt_tabelle.RemoveChild(this.node_redfakt_tabelle_faktoren[i]);

                this.FillReduktionsfaktoren();
                this.bChanged = true;
            }
        }

        /// <summary>
        /// Tries the text with dots turned into commas, then with commas turned into dots, each
        /// parsed in the current culture. With a comma-decimal culture, "1.5" becomes "1,5", parses
        /// to 1.5 and comes back as "1,50". Text that fails both times gives 0, which Speichern
        /// rejects.
        /// </summary>
        private string ConvertValue(string value)
        {
            double d = 0;
            try
            {
                d = Convert.ToDouble(value.Trim().Replace('.', ','));
            }
            catch
            {
                try
                {
                    d = Convert.ToDouble(value.Trim().Replace(',', '.'));
                }
                catch { }
            }
            return string.Format("{0:0.00}", d);
        }

        private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            // Only the three value columns use custom text boxes. Their text is normalized by
            // ConvertValue before it is stored in the cell.
            if (!e.Cell.Header && e.Cell.Column == this.columnRedFakt)
            {
                e.Cell.Data = this.ConvertValue(this.tbRedFakt.Text);
            }
            if (!e.Cell.Header && e.Cell.Column == this.columnAhlVon)
            {
                e.Cell.Data = this.ConvertValue(this.tbAhlVon.Text);
            }
            if (!e.Cell.Header && e.Cell.Column == this.columnAhlBis)
            {
                e.Cell.Data = this.ConvertValue(this.tbAhlBis.Text);
            }

            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// Loads the cell text into the matching edit box. bCanSelect is cleared around this so
        /// that the TextChanged handlers do not set bChanged.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == this.columnRedFakt) this.tbRedFakt.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnAhlVon) this.tbAhlVon.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnAhlBis) this.tbAhlBis.Text = e.Cell.Text;
            bCanSelect = true;
        }

        private void cbFeldname_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.grid.EndEdit();
            if (this.bCanSelect) this.bChanged = true;
        }

        private void grid_Click(object sender, EventArgs e)
        {
            // With the seven columns added in InitializeComponent, Count-3 is the delete column,
            // Count-2 the up column and Count-1 the down column.
            if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 3)
            {
                if (MessageBox.Show("Wollen Sie den Reduktionsfaktor löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        this.UpdateReduktionsfaktoren();
                        int index = this.grid.ActiveRowIndex;
                        // The active row index is also the element index, because the grid is
                        // always built in node-list order. Errors during the delete are ignored.
                        this.node_redfakt_tabelle.RemoveChild(this.node_redfakt_tabelle_faktoren[index]);
                        this.FillReduktionsfaktoren();
                        this.bChanged = true;
                    }
                    catch { }
                }
                // Clearing the active column keeps the up and down checks below from also firing
                // on this click.
                this.grid.ActiveColumnIndex = -1;
            }
            // Up is skipped for the first row. A deep clone of the element is inserted before the
            // element that preceded it, and the original is removed.
            if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 2 && this.grid.ActiveRowIndex > 0)
            {
                this.UpdateReduktionsfaktoren();
                int index = this.grid.ActiveRowIndex;

                XmlNode node = this.node_redfakt_tabelle_faktoren[index].Clone();
                this.node_redfakt_tabelle.RemoveChild(node_redfakt_tabelle_faktoren[index]);
                this.node_redfakt_tabelle.InsertBefore(node, this.node_redfakt_tabelle_faktoren[index - 1]);

                this.FillReduktionsfaktoren();
                this.bChanged = true;
            }
            // Down is skipped for the last row. The clone is inserted after the element that
            // followed it in the list, and the grid is rebuilt.
            if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 1 && this.grid.ActiveRowIndex >= 0 && this.grid.ActiveRowIndex < this.grid.Rows.Count - 1)
            {
                this.UpdateReduktionsfaktoren();
                int index = this.grid.ActiveRowIndex;

                XmlNode node = this.node_redfakt_tabelle_faktoren[index].Clone();
                this.node_redfakt_tabelle.RemoveChild(this.node_redfakt_tabelle_faktoren[index]);
                this.node_redfakt_tabelle.InsertAfter(node, this.node_redfakt_tabelle_faktoren[index + 1]);

                this.FillReduktionsfaktoren();
                this.bChanged = true;
            }
        }
        
        /// <summary>
        /// Offers to save pending edits, then reloads the file, so edits that were declined are
        /// dropped. The last child of Reduktionsfaktoren is cloned, appended and selected. Its
        /// factors are then removed, leaving an empty table that only reaches the file on the next
        /// save.
        /// </summary>
        private void btNeueTabelle_Click(object sender, EventArgs e)
        {
            if (this.bChanged)
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    if (!this.Speichern()) return;

            this.ReadKonfig();

            XmlNode besNode = this.node_redfakt.LastChild.Clone();
            this.node_redfakt.AppendChild(besNode);
            // The new table is the last one, so its index is the count minus one.
            this.iTabelle = this.node_redfakt.SelectNodes("Tabelle").Count - 1;

            this.FillReduktionsfaktoren();

            for (int i = 0; i < this.node_redfakt_tabelle_faktoren.Count; i++)
                this.node_redfakt_tabelle.RemoveChild(this.node_redfakt_tabelle_faktoren[i]);
            this.FillReduktionsfaktoren();
            
            this.bChanged = true;
        }

        /// <summary>
        /// Only user selections act here, because bCanSelect is false while the form fills the
        /// combo box. The selected table is reloaded from the file, so edits that were declined are
        /// discarded.
        /// </summary>
        private void cbTabelle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
            {
                if (this.bChanged)
                    if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        if (!this.Speichern()) return;

                this.iTabelle = this.cbTabelle.SelectedIndex;

                this.ReadKonfig();
                bChanged = false;
            }
        }
        
        /// <summary>
        /// Removes the shown table and saves at once without checking rows. If no factors remain
        /// anywhere, Speichern also removes the whole section. Afterwards the previous table is
        /// shown, or table 0 if the first one was removed. Errors are ignored.
        /// </summary>
        private void btTabelleLoeschen_Click(object sender, EventArgs e)
        {
            if (this.cbTabelle.SelectedIndex < 0) return;

            if (MessageBox.Show("Wollen Sie die Reduktionsfaktor-Tabelle löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    this.node_redfakt.RemoveChild(this.node_redfakt.SelectNodes("Tabelle")[this.iTabelle]);
                    this.Speichern(false);
                    
                    this.bChanged = false;
                    if (this.iTabelle > 0)
                        this.iTabelle--;
                    this.ReadKonfig();
                    
                }
                catch { }
            }
        }

        /// <summary>
        /// Choosing Yes saves through btSpeichern_Click, which closes the dialog only if the rows
        /// pass the check. Choosing No closes without saving.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!bChanged)
                this.Close();
            else
            {
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    this.btSpeichern_Click(sender, e);
                else
                    this.Close();
            }
        }

        /// <summary>
        /// Typing in an edit box marks a change, but only outside the form's own updates.
        /// </summary>
        private void tbAbzug_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void tbAhlBis_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void tbAhlVon_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }
        
        /// <summary>
        /// Return ends editing, which triggers grid_AfterCustomEdit and stores the normalized value
        /// in the cell.
        /// </summary>
        private void tbAbzug_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.grid.EndEdit();
        }

        private void tbDmBis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.grid.EndEdit();
        }

        private void tbDmVon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.grid.EndEdit();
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
        /// Builds the controls. The order in which columns are added sets the indices 0 to 6 that
        /// UpdateReduktionsfaktoren and grid_Click rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.btSpeichern = new Button();
            this.btLeeren = new Button();
            this.btNeuerReduktionsfaktor = new Button();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnNummer = new Resco.Controls.SmartGrid.Column();
            this.columnAhlVon = new Resco.Controls.SmartGrid.Column();
            this.tbAhlVon = new MyTextBox();
            this.columnAhlBis = new Resco.Controls.SmartGrid.Column();
            this.tbAhlBis = new MyTextBox();
            this.columnRedFakt = new Resco.Controls.SmartGrid.Column();
            this.tbRedFakt = new MyTextBox();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btLoeschen = new Button();
            this.cbTabelle = new ComboBox();
            this.label1 = new Label();
            this.btNeueTabelle = new Button();
            this.btTabelleLoeschen = new Button();
            this.btAbbruch = new Button();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new Point(480, 495);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new Size(100, 50);
            this.btSpeichern.TabIndex = 2;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new EventHandler(this.btSpeichern_Click);
            // 
            // btLeeren
            // 
            this.btLeeren.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btLeeren.Location = new Point(144, 495);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new Size(100, 50);
            this.btLeeren.TabIndex = 20;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new EventHandler(this.btLeeren_Click);
            // 
            // btNeuerReduktionsfaktor
            // 
            this.btNeuerReduktionsfaktor.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btNeuerReduktionsfaktor.Location = new Point(28, 495);
            this.btNeuerReduktionsfaktor.Name = "btNeuerReduktionsfaktor";
            this.btNeuerReduktionsfaktor.Size = new Size(110, 50);
            this.btNeuerReduktionsfaktor.TabIndex = 19;
            this.btNeuerReduktionsfaktor.Text = "Neuer Reduktionsfaktor";
            this.btNeuerReduktionsfaktor.UseVisualStyleBackColor = true;
            this.btNeuerReduktionsfaktor.Click += new EventHandler(this.btNeuerReduktionsfaktor_Click);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnNummer);
            this.grid.Columns.Add(this.columnRedFakt);
            this.grid.Columns.Add(this.columnAhlVon);
            this.grid.Columns.Add(this.columnAhlBis);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.tbAhlVon);
            this.grid.Controls.Add(this.tbAhlBis);
            this.grid.Controls.Add(this.tbRedFakt);
            this.grid.Font = new Font("Tahoma", 9F);
            this.grid.HeaderFont = new Font("Tahoma", 9F, FontStyle.Bold);
            this.grid.Location = new Point(28, 62);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new Size(552, 420);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 0;
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new EventHandler(this.grid_Click);
            // 
            // columnNummer
            // 
            this.columnNummer.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnNummer.HeaderText = "Nummer";
            this.columnNummer.Name = "columnNummer";
            this.columnNummer.Width = 70;
            // 
            // columnAhlVon
            // 
            this.columnAhlVon.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnAhlVon.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnAhlVon.CellEditCustomControl = this.tbAhlVon;
            this.columnAhlVon.CustomizeCells = true;
            this.columnAhlVon.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnAhlVon.HeaderText = "AHL von";
            this.columnAhlVon.Name = "columnAhlVon";
            this.columnAhlVon.Width = 90;
            // 
            // tbAhlVon
            // 
            this.tbAhlVon.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbAhlVon.Location = new Point(830, 391);
            this.tbAhlVon.MaxLength = 5;
            this.tbAhlVon.Name = "tbAhlVon";
            this.tbAhlVon.Size = new Size(51, 22);
            this.tbAhlVon.TabIndex = 36;
            this.tbAhlVon.TextChanged += new EventHandler(this.tbAhlVon_TextChanged);
            this.tbAhlVon.KeyDown += new KeyEventHandler(this.tbDmVon_KeyDown);
            // 
            // columnAhlBis
            // 
            this.columnAhlBis.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnAhlBis.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnAhlBis.CellEditCustomControl = this.tbAhlBis;
            this.columnAhlBis.CustomizeCells = true;
            this.columnAhlBis.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnAhlBis.HeaderText = "AHL bis";
            this.columnAhlBis.Name = "columnAhlBis";
            this.columnAhlBis.Width = 90;
            // 
            // tbAhlBis
            // 
            this.tbAhlBis.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tbAhlBis.Location = new Point(908, 392);
            this.tbAhlBis.MaxLength = 5;
            this.tbAhlBis.Name = "tbAhlBis";
            this.tbAhlBis.Size = new Size(51, 22);
            this.tbAhlBis.TabIndex = 39;
            this.tbAhlBis.TextChanged += new EventHandler(this.tbAhlBis_TextChanged);
            this.tbAhlBis.KeyDown += new KeyEventHandler(this.tbDmBis_KeyDown);
            // 
            // columnRedFakt
            // 
            this.columnRedFakt.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnRedFakt.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnRedFakt.CellEditCustomControl = this.tbRedFakt;
            this.columnRedFakt.CustomizeCells = true;
            this.columnRedFakt.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnRedFakt.HeaderText = "RedFakt";
            this.columnRedFakt.Name = "columnRedFakt";
            this.columnRedFakt.Width = 80;
            // 
            // tbRedFakt
            // 
            this.tbRedFakt.Location = new Point(821, 391);
            this.tbRedFakt.MaxLength = 5;
            this.tbRedFakt.Name = "tbRedFakt";
            this.tbRedFakt.Size = new Size(51, 20);
            this.tbRedFakt.TabIndex = 36;
            this.tbRedFakt.TextChanged += new EventHandler(this.tbAbzug_TextChanged);
            this.tbRedFakt.KeyDown += new KeyEventHandler(this.tbAbzug_KeyDown);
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
            this.style1.BackColor = Color.DimGray;
            this.style1.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.style1.ForeColor = Color.White;
            this.style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.MiddleCenter;
            this.style1.Name = "style1";
            // 
            // btLoeschen
            // 
            this.btLoeschen.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btLoeschen.Location = new Point(1071, 431);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new Size(37, 28);
            this.btLoeschen.TabIndex = 29;
            this.btLoeschen.Text = "X";
            this.btLoeschen.UseVisualStyleBackColor = true;
            // 
            // cbTabelle
            // 
            this.cbTabelle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTabelle.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.cbTabelle.FormattingEnabled = true;
            this.cbTabelle.Location = new Point(122, 23);
            this.cbTabelle.Name = "cbTabelle";
            this.cbTabelle.Size = new Size(69, 22);
            this.cbTabelle.TabIndex = 30;
            this.cbTabelle.SelectedIndexChanged += new EventHandler(this.cbTabelle_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(25, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "RedFakt-Tabelle:";
            // 
            // btNeueTabelle
            // 
            this.btNeueTabelle.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btNeueTabelle.Location = new Point(476, 11);
            this.btNeueTabelle.Name = "btNeueTabelle";
            this.btNeueTabelle.Size = new Size(104, 44);
            this.btNeueTabelle.TabIndex = 31;
            this.btNeueTabelle.Text = "Neue RedFakt-Tabelle";
            this.btNeueTabelle.UseVisualStyleBackColor = true;
            this.btNeueTabelle.Click += new EventHandler(this.btNeueTabelle_Click);
            // 
            // btTabelleLoeschen
            // 
            this.btTabelleLoeschen.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btTabelleLoeschen.Location = new Point(354, 10);
            this.btTabelleLoeschen.Name = "btTabelleLoeschen";
            this.btTabelleLoeschen.Size = new Size(106, 44);
            this.btTabelleLoeschen.TabIndex = 32;
            this.btTabelleLoeschen.Text = "RedFakt-Tabelle löschen";
            this.btTabelleLoeschen.UseVisualStyleBackColor = true;
            this.btTabelleLoeschen.Click += new EventHandler(this.btTabelleLoeschen_Click);
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = DialogResult.None;
            this.btAbbruch.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new Point(374, 495);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new Size(100, 50);
            this.btAbbruch.TabIndex = 35;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new EventHandler(this.btAbbruch_Click);
            // 
            // Reduktionsfaktoren
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(603, 557);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btTabelleLoeschen);
            this.Controls.Add(this.btNeueTabelle);
            this.Controls.Add(this.cbTabelle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeuerReduktionsfaktor);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Reduktionsfaktoren";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Reduktionsfaktoren";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
