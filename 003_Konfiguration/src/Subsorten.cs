/*
 * Edits the sub-sort entries of one wood sort in the configuration XML file, which is loaded once
 * and kept as an in-memory XmlDocument. Each SubSorte element becomes one grid row whose position
 * matches the element's position, so grid row i and node_subsorten_list[i] always refer to the
 * same entry. Cell edits land only in the grid, so before any structural change or save
 * UpdateSubSorten copies the grid back into the DOM, and afterwards FillSubSorten rebuilds the
 * grid from the DOM. Saving checks that no value is empty and then rewrites the whole file;
 * bChanged decides whether cancelling asks to save.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using Konvertieren;

namespace Konfiguration
{
    public class SubSorten : Form
    {
        #region private variables
        /// <summary>
        /// Guards against false change detection: it is false while BeforeCustomEdit loads a cell's
        /// text into an editor box, so that TextChanged from this loading does not set bChanged.
        /// </summary>
        bool bCanSelect = false;
        /// <summary>
        /// Set by edits and structural changes and cleared after loading; btAbbruch_Click uses it
        /// to decide whether to ask about saving.
        /// </summary>
        bool bChanged;
        #endregion private variables
        #region public variables
        /// <summary>
        /// The whole configuration document; only the selected Holzsorte is edited, but Speichern
        /// writes all of it back.
        /// </summary>
        public XmlDocument doc;
        public XmlNode node_konfig;
        private XmlNode node_holzsorten;
        public XmlNodeList node_holzsorten_list;
        public XmlNode node_holzsorte;
        public XmlNode node_subsorten;
        /// <summary>
        /// Re-read by FillSubSorten after every DOM change, so its indices stay equal to the grid
        /// row indices.
        /// </summary>
        public XmlNodeList node_subsorten_list;
        private MyTextBox tbNadel;
        private MyTextBox tbNadelLgVon;
        private MyTextBox tbNadelLgBis;
        private MyTextBox tbNadelDmVon;
        private MyTextBox tbNadelDmBis;
        private MyTextBox tbLaub;
        private MyTextBox tbLaubLgVon;
        private MyTextBox tbLaubLgBis;
        private MyTextBox tbLaubDmVon;
        private MyTextBox tbLaubDmBis;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnHa;
        private Resco.Controls.SmartGrid.Column columnNadel;
        private Resco.Controls.SmartGrid.Column columnNadelDmVon;
        private Resco.Controls.SmartGrid.Column columnNadelDmBis;
        private Resco.Controls.SmartGrid.Column columnNadelLgVon;
        private Resco.Controls.SmartGrid.Column columnNadelLgBis;
        private Resco.Controls.SmartGrid.Column columnLaub;
        private Resco.Controls.SmartGrid.Column columnLaubDmVon;
        private Resco.Controls.SmartGrid.Column columnLaubDmBis;
        private Resco.Controls.SmartGrid.Column columnLaubLgVon;
        private Resco.Controls.SmartGrid.Column columnLaubLgBis;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;
        private Resco.Controls.SmartGrid.Style style1;
        private Button btAbbruch;
        private Button btLeeren;
        private Button btNeueSubSorte;
        private Button btSpeichern;
        #endregion public variables
        /// <summary>
        /// index is the position of the Holzsorte among all Holzsorte elements, counted from zero.
        /// The image lists come from the main form and must exist before this dialog is built.
        /// </summary>
        public SubSorten(int index)
        {
            InitializeComponent();
            this.columnLoeschen.ImageList = Program.mainform.imageList1;
            this.columnLoeschen.ImageMember = "0";
            this.columnUp.ImageList = Program.mainform.imageList2;
            this.columnUp.ImageMember = "0";
            this.columnDown.ImageList = Program.mainform.imageList3;
            this.columnDown.ImageMember = "0";
            this.StartPosition = FormStartPosition.CenterScreen;
            ReadKonfig(index);
            // Reset after loading so that filling the grid does not count as a user change.
            this.bChanged = false;
        }
        /// <summary>
        /// Walks Konfiguration/Daten/Holzdaten/Holzsorten to the chosen Holzsorte; a missing
        /// element along this path or an index out of range throws and is handled by the catch
        /// below.
        /// </summary>
        private void ReadKonfig(int index)
        {
            try
            {
                using (StreamReader myFile = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(myFile);
                    node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
                    node_holzsorten = node_konfig.SelectSingleNode("Holzsorten");
                    node_holzsorten_list = node_holzsorten.SelectNodes("Holzsorte");
                    node_holzsorte = node_holzsorten_list[index];
                    this.Text = "Sub-Sorten - " + node_holzsorte.SelectSingleNode("Name").InnerText;
                    // A wood sort without a SubSorten element gets an empty one, so node_subsorten
                    // is never null for the rest of the dialog.
                    if (node_holzsorte.SelectSingleNode("SubSorten") == null)
                    {
                        XmlElement el = doc.CreateElement("SubSorten");
                        node_holzsorte.AppendChild(el);
                    }
                    node_subsorten = node_holzsorte.SelectSingleNode("SubSorten");
                    FillSubSorten();
                    myFile.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Without its nodes the form has nothing to edit, so it closes as soon as it is shown.
                Load += delegate { Close(); };
            }
        }
        /// <summary>
        /// Clears and rebuilds every row, so any row selection or unsaved cell text is lost;
        /// callers run UpdateSubSorten first when edits must survive.
        /// </summary>
        private void FillSubSorten()
        {
            node_subsorten_list = node_subsorten.SelectNodes("SubSorte");
            grid.Rows.Clear();
            for (int i = 0; i < node_subsorten_list.Count; i++)
            {
                Staerkeklasse(i);
            }
        }
        /// <summary>
        /// Builds grid row i; every SubSorte must contain all ten child elements, otherwise
        /// SelectSingleNode returns null and reading InnerText throws.
        /// </summary>
        private void Staerkeklasse(int i)
        {
            Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(new string[]
            {// HA
             string.Format("{0:00}",i+1),
             node_subsorten_list[i].SelectSingleNode("Nadel").InnerText,
             node_subsorten_list[i].SelectSingleNode("NadelLgVon").InnerText,
             node_subsorten_list[i].SelectSingleNode("NadelLgBis").InnerText,
             node_subsorten_list[i].SelectSingleNode("NadelDmVon").InnerText,
             node_subsorten_list[i].SelectSingleNode("NadelDmBis").InnerText,
             node_subsorten_list[i].SelectSingleNode("Laub").InnerText,
             node_subsorten_list[i].SelectSingleNode("LaubLgVon").InnerText,
             node_subsorten_list[i].SelectSingleNode("LaubLgBis").InnerText,
             node_subsorten_list[i].SelectSingleNode("LaubDmVon").InnerText,
             node_subsorten_list[i].SelectSingleNode("LaubDmBis").InnerText,
             "",
             "",// hoch
             ""// runter
             });
            row.Height = 23;
            grid.Rows.Add(row);
        }
        /// <summary>
        /// Copies grid columns 1 to 10 into the matching child elements of each SubSorte; column 0
        /// is the number and the last three are buttons, so they are skipped.
        /// </summary>
        private void UpdateSubSorten()
        {
            for (int i = 0; i < node_subsorten_list.Count; i++)
            {
                node_subsorten_list[i].SelectSingleNode("Nadel").InnerText = grid.Cells[i, 1].Text;
                node_subsorten_list[i].SelectSingleNode("NadelLgVon").InnerText = grid.Cells[i, 2].Text;
                node_subsorten_list[i].SelectSingleNode("NadelLgBis").InnerText = grid.Cells[i, 3].Text;
                node_subsorten_list[i].SelectSingleNode("NadelDmVon").InnerText = grid.Cells[i, 4].Text;
                node_subsorten_list[i].SelectSingleNode("NadelDmBis").InnerText = grid.Cells[i, 5].Text;
                node_subsorten_list[i].SelectSingleNode("Laub").InnerText = grid.Cells[i, 6].Text;
                node_subsorten_list[i].SelectSingleNode("LaubLgVon").InnerText = grid.Cells[i, 7].Text;
                node_subsorten_list[i].SelectSingleNode("LaubLgBis").InnerText = grid.Cells[i, 8].Text;
                node_subsorten_list[i].SelectSingleNode("LaubDmVon").InnerText = grid.Cells[i, 9].Text;
                node_subsorten_list[i].SelectSingleNode("LaubDmBis").InnerText = grid.Cells[i, 10].Text;
            }
        }

        #region Buttons
        /// <summary>
        /// Closes directly if nothing changed; after a Yes the dialog closes only if saving
        /// succeeds, and after a No the changes are dropped.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!bChanged)
                this.Close();
            else
            {
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    btSpeichern_Click(sender, e);
                else
                    this.Close();
            }
        }
        private void btSpeichern_Click(object sender, EventArgs e)
        {
            // Commits an open cell edit first, so AfterCustomEdit writes the editor's text into
            // the cell before UpdateSubSorten reads the grid.
            grid.EndEdit();
            if (Speichern())
                this.Close();
        }
        /// <summary>
        /// Returns true only when all ten values of every entry are non-empty and the file was
        /// written. Because UpdateSubSorten runs first, the DOM keeps the grid values even when
        /// validation or writing fails.
        /// </summary>
        private bool Speichern()
        {
            UpdateSubSorten();
            for (int i = 0; i < node_subsorten_list.Count; i++)
            {
                if (node_subsorten_list[i].SelectSingleNode("Nadel").InnerText == "" ||
                    node_subsorten_list[i].SelectSingleNode("NadelLgVon").InnerText == "" ||
                    node_subsorten_list[i].SelectSingleNode("NadelLgBis").InnerText == "" ||
                    node_subsorten_list[i].SelectSingleNode("NadelDmVon").InnerText == "" ||
                    node_subsorten_list[i].SelectSingleNode("NadelDmBis").InnerText == "" ||
                    node_subsorten_list[i].SelectSingleNode("Laub").InnerText == "" ||
                    node_subsorten_list[i].SelectSingleNode("LaubLgVon").InnerText == "" ||
                    node_subsorten_list[i].SelectSingleNode("LaubLgBis").InnerText == "" ||
                    node_subsorten_list[i].SelectSingleNode("LaubDmVon").InnerText == "" ||
                    node_subsorten_list[i].SelectSingleNode("LaubDmBis").InnerText == "")
                {
                    MessageBox.Show("Wert fehlt!", "Fehler", MessageBoxButtons.OK);
                    return false;
                }
            }
            // Konfig speichern
            try
            {
                // The file is overwritten (append is false) as UTF-8, with indented output.
                using (StreamWriter myFile = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings xmlwritersetting = new XmlWriterSettings
                    {
                        Indent = true
                    };
                    XmlWriter xmlWriter = XmlWriter.Create(myFile, xmlwritersetting);
                    doc.Save(xmlWriter);
                    myFile.Close();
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
        /// A first entry is built with defaults; later entries copy the last one including its
        /// children, so a new row starts with the same values as the row above.
        /// </summary>
        private void btNeueSubSorte_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            if (node_subsorten_list.Count == 0)
            {
                // In the empty case this is the only SubSorte, so the later
                // SelectSingleNode("SubSorte") calls always find it.
                XmlElement newEl = doc.CreateElement("SubSorte"); // übergeordnet
                node_subsorten.AppendChild(newEl);
                // Nadel and Laub start empty, so Speichern rejects the new entry until both are
                // filled in.
                newEl = doc.CreateElement("Nadel");
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
                newEl = doc.CreateElement("NadelLgVon");
                newEl.InnerText = "0,1";
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
                newEl = doc.CreateElement("NadelLgBis");
                newEl.InnerText = "99,9";
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
                newEl = doc.CreateElement("NadelDmVon");
                newEl.InnerText = "1";
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
                newEl = doc.CreateElement("NadelDmBis");
                newEl.InnerText = "199";
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
                newEl = doc.CreateElement("Laub");
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
                newEl = doc.CreateElement("LaubLgVon");
                newEl.InnerText = "0,1";
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
                newEl = doc.CreateElement("LaubLgBis");
                newEl.InnerText = "99,9";
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
                newEl = doc.CreateElement("LaubDmVon");
                newEl.InnerText = "1";
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
                newEl = doc.CreateElement("LaubDmBis");
                newEl.InnerText = "199";
                node_subsorten.SelectSingleNode("SubSorte").AppendChild(newEl);
            }
            else
            {
                // Carries unsaved grid edits into the DOM, so the cloned last entry holds what is
                // on screen.
                UpdateSubSorten();
                XmlNode Clone = node_subsorten.LastChild.Clone();
                node_subsorten.AppendChild(Clone);
            }
            FillSubSorten();
            bChanged = true;
        }

        /// <summary>
        /// Removes every SubSorte but keeps the empty SubSorten element; nothing is written to disk
        /// until Speichern.
        /// </summary>
        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie alle Sub-Sorten löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int i = 0; i < node_subsorten_list.Count; i++)
                    node_subsorten.RemoveChild(node_subsorten_list[i]);
                FillSubSorten();
                bChanged = true;
            }
        }
        #endregion Buttons

        #region Grid, TextBoxen
        /// <summary>
        /// Loads the clicked data cell's text into the matching editor box; header cells and the
        /// number and button columns are ignored.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            bCanSelect = false;
            if (e.Cell.Header == false && e.Cell.Column == columnNadel)
                this.tbNadel.Text = e.Cell.Text;
            if (e.Cell.Header == false && e.Cell.Column == columnNadelLgVon)
                this.tbNadelLgVon.Text = e.Cell.Text;
            if (e.Cell.Header == false && e.Cell.Column == columnNadelLgBis)
                this.tbNadelLgBis.Text = e.Cell.Text;
            if (e.Cell.Header == false && e.Cell.Column == columnNadelDmVon)
                this.tbNadelDmVon.Text = e.Cell.Text;
            if (e.Cell.Header == false && e.Cell.Column == columnNadelDmBis)
                this.tbNadelDmBis.Text = e.Cell.Text;
            if (e.Cell.Header == false && e.Cell.Column == columnLaub)
                this.tbLaub.Text = e.Cell.Text;
            if (e.Cell.Header == false && e.Cell.Column == columnLaubLgVon)
                this.tbLaubLgVon.Text = e.Cell.Text;
            if (e.Cell.Header == false && e.Cell.Column == columnLaubLgBis)
                this.tbLaubLgBis.Text = e.Cell.Text;
            if (e.Cell.Header == false && e.Cell.Column == columnLaubDmVon)
                this.tbLaubDmVon.Text = e.Cell.Text;
            if (e.Cell.Header == false && e.Cell.Column == columnLaubDmBis)
                this.tbLaubDmBis.Text = e.Cell.Text;
            bCanSelect = true;
        }

        /// <summary>
        /// Writes the editor's text back into the cell. Name and diameter columns are only trimmed;
        /// the length columns go through Program.ConvertToDouble and are shown with one decimal, so
        /// a result of 5 shows as 5,0 under a comma-decimal culture.
        /// </summary>
        private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            if (e.Cell.Header == false && e.Cell.Column == columnNadel)
                e.Cell.Data = this.tbNadel.Text.Trim();
            if (e.Cell.Header == false && e.Cell.Column == columnNadelLgVon)
                e.Cell.Data = string.Format("{0:0.0}", Program.ConvertToDouble(this.tbNadelLgVon.Text));
            if (e.Cell.Header == false && e.Cell.Column == columnNadelLgBis)
                e.Cell.Data = string.Format("{0:0.0}", Program.ConvertToDouble(this.tbNadelLgBis.Text));
            if (e.Cell.Header == false && e.Cell.Column == columnNadelDmVon)
                e.Cell.Data = this.tbNadelDmVon.Text.Trim();
            if (e.Cell.Header == false && e.Cell.Column == columnNadelDmBis)
                e.Cell.Data = this.tbNadelDmBis.Text.Trim();
            if (e.Cell.Header == false && e.Cell.Column == columnLaub)
                e.Cell.Data = this.tbLaub.Text.Trim();
            if (e.Cell.Header == false && e.Cell.Column == columnLaubLgVon)
                e.Cell.Data = string.Format("{0:0.0}", Program.ConvertToDouble(this.tbLaubLgVon.Text));
            if (e.Cell.Header == false && e.Cell.Column == columnLaubLgBis)
                e.Cell.Data = string.Format("{0:0.0}", Program.ConvertToDouble(this.tbLaubLgBis.Text));
            if (e.Cell.Header == false && e.Cell.Column == columnLaubDmVon)
                e.Cell.Data = this.tbLaubDmVon.Text.Trim();
            if (e.Cell.Header == false && e.Cell.Column == columnLaubDmBis)
                e.Cell.Data = this.tbLaubDmBis.Text.Trim();
            // Clears and sets the selection again on the edited cell.
            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// The last three columns act as buttons; with 14 columns, index 11 deletes, 12 moves up
        /// and 13 moves down the active row.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            // Klick auf Mülltonnensymbol
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3)
            {
                if (MessageBox.Show("Wollen Sie die Sub-Sorte löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        UpdateSubSorten();
                        int ndx = grid.ActiveRowIndex;
                        node_subsorten.RemoveChild(node_subsorten_list[ndx]);
                        FillSubSorten();
                        bChanged = true;
                    }
                    catch
                    {
                    }
                }
                // Resetting the active column keeps the up and down checks below from also acting
                // on the same click.
                grid.ActiveColumnIndex = -1;
            }
            // Klick auf hoch
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
            {
                grid.EndEdit();
                UpdateSubSorten();
                int ndx = grid.ActiveRowIndex;
                XmlNode Hoch = node_subsorten_list[ndx].Clone();
                node_subsorten.RemoveChild(node_subsorten_list[ndx]);
                node_subsorten.InsertBefore(Hoch, node_subsorten_list[ndx - 1]);
                FillSubSorten();
                bChanged = true;
            }
            // Klick auf runter
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
            {
                grid.EndEdit();
                UpdateSubSorten();
                int ndx = grid.ActiveRowIndex;
                XmlNode Runter = node_subsorten_list[ndx].Clone();
                node_subsorten.RemoveChild(node_subsorten_list[ndx]);
                node_subsorten.InsertAfter(Runter, node_subsorten_list[ndx + 1]);
                FillSubSorten();
                bChanged = true;
            }
        }

        /// <summary>
        /// Shared by all ten editor boxes: Return ends the edit, which raises AfterCustomEdit for
        /// the active cell.
        /// </summary>
        private void tbNadel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.grid.EndEdit();
        }

        /// <summary>
        /// Shared by all ten editor boxes; only typing by the user marks the dialog as changed, not
        /// the text loaded in BeforeCustomEdit.
        /// </summary>
        private void tbNadel_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect == true)
                bChanged = true;
        }
        #endregion Grid, TextBoxen

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The order in which the columns are added fixes the column indices used by Staerkeklasse,
        /// UpdateSubSorten and grid_Click. Each data column edits through its own text box on
        /// double-click; MaxLength is 3 for name and diameter and 4 for length values.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbNadel = new MyTextBox();
            this.tbNadelLgVon = new MyTextBox();
            this.tbNadelLgBis = new MyTextBox();
            this.tbNadelDmVon = new MyTextBox();
            this.tbNadelDmBis = new MyTextBox();
            this.tbLaub = new MyTextBox();
            this.tbLaubLgVon = new MyTextBox();
            this.tbLaubLgBis = new MyTextBox();
            this.tbLaubDmVon = new MyTextBox();
            this.tbLaubDmBis = new MyTextBox();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnHa = new Resco.Controls.SmartGrid.Column();
            this.columnNadel = new Resco.Controls.SmartGrid.Column();
            this.columnNadelLgVon = new Resco.Controls.SmartGrid.Column();
            this.columnNadelLgBis = new Resco.Controls.SmartGrid.Column();
            this.columnNadelDmVon = new Resco.Controls.SmartGrid.Column();
            this.columnNadelDmBis = new Resco.Controls.SmartGrid.Column();
            this.columnLaub = new Resco.Controls.SmartGrid.Column();
            this.columnLaubLgVon = new Resco.Controls.SmartGrid.Column();
            this.columnLaubLgBis = new Resco.Controls.SmartGrid.Column();
            this.columnLaubDmVon = new Resco.Controls.SmartGrid.Column();
            this.columnLaubDmBis = new Resco.Controls.SmartGrid.Column();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.btNeueSubSorte = new System.Windows.Forms.Button();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbNadel
            // 
            this.tbNadel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNadel.Location = new System.Drawing.Point(403, 398);
            this.tbNadel.MaxLength = 3;
            this.tbNadel.Name = "tbNadel";
            this.tbNadel.Size = new System.Drawing.Size(100, 22);
            this.tbNadel.TabIndex = 46;
            this.tbNadel.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbNadel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // tbNadelLgVon
            // 
            this.tbNadelLgVon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNadelLgVon.Location = new System.Drawing.Point(403, 398);
            this.tbNadelLgVon.MaxLength = 4;
            this.tbNadelLgVon.Name = "tbNadelLgVon";
            this.tbNadelLgVon.Size = new System.Drawing.Size(100, 22);
            this.tbNadelLgVon.TabIndex = 46;
            this.tbNadelLgVon.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbNadelLgVon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // tbNadelLgBis
            // 
            this.tbNadelLgBis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNadelLgBis.Location = new System.Drawing.Point(403, 398);
            this.tbNadelLgBis.MaxLength = 4;
            this.tbNadelLgBis.Name = "tbNadelLgBis";
            this.tbNadelLgBis.Size = new System.Drawing.Size(100, 22);
            this.tbNadelLgBis.TabIndex = 46;
            this.tbNadelLgBis.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbNadelLgBis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // tbNadelDmVon
            // 
            this.tbNadelDmVon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNadelDmVon.Location = new System.Drawing.Point(403, 398);
            this.tbNadelDmVon.MaxLength = 3;
            this.tbNadelDmVon.Name = "tbNadelDmVon";
            this.tbNadelDmVon.Size = new System.Drawing.Size(100, 22);
            this.tbNadelDmVon.TabIndex = 46;
            this.tbNadelDmVon.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbNadelDmVon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // tbNadelDmBis
            // 
            this.tbNadelDmBis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNadelDmBis.Location = new System.Drawing.Point(403, 398);
            this.tbNadelDmBis.MaxLength = 3;
            this.tbNadelDmBis.Name = "tbNadelDmBis";
            this.tbNadelDmBis.Size = new System.Drawing.Size(100, 22);
            this.tbNadelDmBis.TabIndex = 46;
            this.tbNadelDmBis.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbNadelDmBis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // tbLaub
            // 
            this.tbLaub.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLaub.Location = new System.Drawing.Point(403, 398);
            this.tbLaub.MaxLength = 3;
            this.tbLaub.Name = "tbLaub";
            this.tbLaub.Size = new System.Drawing.Size(100, 22);
            this.tbLaub.TabIndex = 46;
            this.tbLaub.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbLaub.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // tbLaubLgVon
            // 
            this.tbLaubLgVon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLaubLgVon.Location = new System.Drawing.Point(403, 398);
            this.tbLaubLgVon.MaxLength = 4;
            this.tbLaubLgVon.Name = "tbLaubLgVon";
            this.tbLaubLgVon.Size = new System.Drawing.Size(100, 22);
            this.tbLaubLgVon.TabIndex = 46;
            this.tbLaubLgVon.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbLaubLgVon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // tbLaubLgBis
            // 
            this.tbLaubLgBis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLaubLgBis.Location = new System.Drawing.Point(403, 398);
            this.tbLaubLgBis.MaxLength = 4;
            this.tbLaubLgBis.Name = "tbLaubLgBis";
            this.tbLaubLgBis.Size = new System.Drawing.Size(100, 22);
            this.tbLaubLgBis.TabIndex = 46;
            this.tbLaubLgBis.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbLaubLgBis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // tbLaubDmVon
            // 
            this.tbLaubDmVon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLaubDmVon.Location = new System.Drawing.Point(403, 398);
            this.tbLaubDmVon.MaxLength = 3;
            this.tbLaubDmVon.Name = "tbLaubDmVon";
            this.tbLaubDmVon.Size = new System.Drawing.Size(100, 22);
            this.tbLaubDmVon.TabIndex = 46;
            this.tbLaubDmVon.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbLaubDmVon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // tbLaubDmBis
            // 
            this.tbLaubDmBis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLaubDmBis.Location = new System.Drawing.Point(403, 398);
            this.tbLaubDmBis.MaxLength = 3;
            this.tbLaubDmBis.Name = "tbLaubDmBis";
            this.tbLaubDmBis.Size = new System.Drawing.Size(100, 22);
            this.tbLaubDmBis.TabIndex = 46;
            this.tbLaubDmBis.TextChanged += new System.EventHandler(this.tbNadel_TextChanged);
            this.tbLaubDmBis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNadel_KeyDown);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnHa);
            this.grid.Columns.Add(this.columnNadel);
            this.grid.Columns.Add(this.columnNadelLgVon);
            this.grid.Columns.Add(this.columnNadelLgBis);
            this.grid.Columns.Add(this.columnNadelDmVon);
            this.grid.Columns.Add(this.columnNadelDmBis);
            this.grid.Columns.Add(this.columnLaub);
            this.grid.Columns.Add(this.columnLaubLgVon);
            this.grid.Columns.Add(this.columnLaubLgBis);
            this.grid.Columns.Add(this.columnLaubDmVon);
            this.grid.Columns.Add(this.columnLaubDmBis);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.tbLaubLgBis);
            this.grid.Controls.Add(this.tbNadel);
            this.grid.Controls.Add(this.tbNadelLgVon);
            this.grid.Controls.Add(this.tbNadelLgBis);
            this.grid.Controls.Add(this.tbNadelDmVon);
            this.grid.Controls.Add(this.tbNadelDmBis);
            this.grid.Controls.Add(this.tbLaub);
            this.grid.Controls.Add(this.tbLaubLgVon);
            this.grid.Controls.Add(this.tbLaubDmVon);
            this.grid.Controls.Add(this.tbLaubDmBis);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(1031, 377);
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
            // columnNadel
            // 
            this.columnNadel.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnNadel.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnNadel.CellEditCustomControl = this.tbNadel;
            this.columnNadel.CustomizeCells = true;
            this.columnNadel.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnNadel.HeaderText = "Nadel";
            this.columnNadel.Name = "columnNadel";
            this.columnNadel.Width = 100;
            // 
            // columnNadelLgVon
            // 
            this.columnNadelLgVon.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnNadelLgVon.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnNadelLgVon.CellEditCustomControl = this.tbNadelLgVon;
            this.columnNadelLgVon.CustomizeCells = true;
            this.columnNadelLgVon.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnNadelLgVon.HeaderText = "Länge von";
            this.columnNadelLgVon.Name = "columnNadelLgVon";
            this.columnNadelLgVon.Width = 80;
            // 
            // columnNadelLgBis
            // 
            this.columnNadelLgBis.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnNadelLgBis.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnNadelLgBis.CellEditCustomControl = this.tbNadelLgBis;
            this.columnNadelLgBis.CustomizeCells = true;
            this.columnNadelLgBis.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnNadelLgBis.HeaderText = "Länge bis";
            this.columnNadelLgBis.Name = "columnNadelLgBis";
            this.columnNadelLgBis.Width = 80;
            // 
            // columnNadelDmVon
            // 
            this.columnNadelDmVon.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnNadelDmVon.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnNadelDmVon.CellEditCustomControl = this.tbNadelDmVon;
            this.columnNadelDmVon.CustomizeCells = true;
            this.columnNadelDmVon.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnNadelDmVon.HeaderText = "Dm von";
            this.columnNadelDmVon.Name = "columnNadelDmVon";
            this.columnNadelDmVon.Width = 80;
            // 
            // columnNadelDmBis
            // 
            this.columnNadelDmBis.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnNadelDmBis.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnNadelDmBis.CellEditCustomControl = this.tbNadelDmBis;
            this.columnNadelDmBis.CustomizeCells = true;
            this.columnNadelDmBis.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnNadelDmBis.HeaderText = "Dm bis";
            this.columnNadelDmBis.Name = "columnNadelDmBis";
            this.columnNadelDmBis.Width = 80;
            // 
            // columnLaub
            // 
            this.columnLaub.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnLaub.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnLaub.CellEditCustomControl = this.tbLaub;
            this.columnLaub.CustomizeCells = true;
            this.columnLaub.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnLaub.HeaderText = "Laub";
            this.columnLaub.Name = "columnLaub";
            this.columnLaub.Width = 100;
            // 
            // columnLaubLgVon
            // 
            this.columnLaubLgVon.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnLaubLgVon.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnLaubLgVon.CellEditCustomControl = this.tbLaubLgVon;
            this.columnLaubLgVon.CustomizeCells = true;
            this.columnLaubLgVon.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnLaubLgVon.HeaderText = "Länge von";
            this.columnLaubLgVon.Name = "columnLaubLgVon";
            this.columnLaubLgVon.Width = 80;
            // 
            // columnLaubLgBis
            // 
            this.columnLaubLgBis.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnLaubLgBis.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnLaubLgBis.CellEditCustomControl = this.tbLaubLgBis;
            this.columnLaubLgBis.CustomizeCells = true;
            this.columnLaubLgBis.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnLaubLgBis.HeaderText = "Länge bis";
            this.columnLaubLgBis.Name = "columnLaubLgBis";
            this.columnLaubLgBis.Width = 80;
            // 
            // columnLaubDmVon
            // 
            this.columnLaubDmVon.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnLaubDmVon.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnLaubDmVon.CellEditCustomControl = this.tbLaubDmVon;
            this.columnLaubDmVon.CustomizeCells = true;
            this.columnLaubDmVon.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnLaubDmVon.HeaderText = "Dm von";
            this.columnLaubDmVon.Name = "columnLaubDmVon";
            this.columnLaubDmVon.Width = 80;
            // 
            // columnLaubDmBis
            // 
            this.columnLaubDmBis.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnLaubDmBis.CellEdit = Resco.Controls.SmartGrid.CellEditType.Replace;
            this.columnLaubDmBis.CellEditCustomControl = this.tbLaubDmBis;
            this.columnLaubDmBis.CustomizeCells = true;
            this.columnLaubDmBis.EditMode = Resco.Controls.SmartGrid.EditMode.DoubleClick;
            this.columnLaubDmBis.HeaderText = "Dm bis";
            this.columnLaubDmBis.Name = "columnLaubDmBis";
            this.columnLaubDmBis.Width = 80;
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
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(837, 395);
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
            // btNeueSubSorte
            // 
            this.btNeueSubSorte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueSubSorte.Location = new System.Drawing.Point(12, 395);
            this.btNeueSubSorte.Name = "btNeueSubSorte";
            this.btNeueSubSorte.Size = new System.Drawing.Size(100, 50);
            this.btNeueSubSorte.TabIndex = 37;
            this.btNeueSubSorte.Text = "Neue Sub-Sorte";
            this.btNeueSubSorte.UseVisualStyleBackColor = true;
            this.btNeueSubSorte.Click += new System.EventHandler(this.btNeueSubSorte_Click);
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(943, 395);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 36;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // SubSorten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1058, 451);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeueSubSorte);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "SubSorten";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Sub-Sorten";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Windows

    }
}
