/*
 * Loads the tab and button layout of the settings card bar from the surface configuration XML,
 * shows one tab at a time for editing, and writes the whole document back to the same file.
 * ReadKonfig parses the file, finds or creates the node chain down to the selected Tab, and calls
 * FillFelder, which refills the tab selector, the tab width and text fields, and one grid row per
 * Taste element. Grid cells are edited through shared editor controls, and UpdateFelder copies
 * cell values back into the XML nodes by row index. Every structural action (add, delete, move,
 * new tab) calls UpdateFelder first and FillFelder afterwards, so the grid rows and the Taste
 * nodes stay in the same order. bChanged tracks unsaved edits, and bCanSelect stops updates made
 * by the code itself from counting as edits.
 */
using System;
using System.Windows.Forms;

namespace Konfiguration
{
    public partial class KartenreiterFn : Form
    {
        /// <summary>
        /// Whole configuration file as loaded by ReadKonfig; all edits change this in-memory
        /// document until Speichern writes it out.
        /// </summary>
        System.Xml.XmlDocument doc;
        /// <summary>
        /// Cached path into doc: Auswahl, then Einstellungen, then Kartenreiter, then the Tab
        /// selected by iTab, then that tab's Text and Breite children.
        /// </summary>
        System.Xml.XmlNode node_konfig;
        System.Xml.XmlNode node_KartenreiterFn;
        System.Xml.XmlNode node_KartenreiterFn_liste;
        System.Xml.XmlNode node_KartenreiterFn_liste_tab;
        System.Xml.XmlNode node_KartenreiterFn_liste_tab_text;
        System.Xml.XmlNode node_KartenreiterFn_liste_tab_breite;

        /// <summary>
        /// Taste children of the current tab; index i here is grid row i, which UpdateFelder and
        /// the grid_Click moves depend on.
        /// </summary>
        System.Xml.XmlNodeList node_KartenreiterFn_liste_tab_tasten;

        /// <summary>
        /// Zero-based index of the shown Tab element; cbTab shows it one-based.
        /// </summary>
        int iTab = 0;
        /// <summary>
        /// False while the code sets controls itself, so the selection and editor change handlers
        /// ignore those updates.
        /// </summary>
        bool bCanSelect = false;
        /// <summary>
        /// Set by any edit or structural change and cleared after a reload or save; drives the
        /// "Änderungen speichern?" prompts.
        /// </summary>
        bool bChanged;
        /// <summary>
        /// Only the value 1 is handled: it sets the title, the function list and the Kartenreiter
        /// node.
        /// </summary>
        public int idType;
        
        /// <summary>
        /// Sets up the grid's icon columns, the function choices and the title for the given type,
        /// then loads tab 0.
        /// </summary>
        public KartenreiterFn(int idtype)
        {
            InitializeComponent();

            // The three action columns take their icons from image lists on the main form, so that
            // form must exist before this dialog is built.
            columnLoeschen.ImageList = Program.mainform.imageList1;
            columnLoeschen.ImageMember = "0";
            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";
            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";

            idType = idtype;
            if (idType == 1) this.Text = "Kartenreiter - Einstellungen";
            StartPosition = FormStartPosition.CenterScreen;
            // The function dropdown is filled only for type 1; for other types it stays empty.
            if (idType == 1) cbFunktion.Items.AddRange(new object[] { "Datensicherung", "Datensich. autom.", "Datenwiederherstellung", "Datenbank löschen", "Reset", "Lizenz", "Sounds", "GPS", "10-er Signal", "GeoViewer","Kluppe ein/aus",
                "Ausdruck","Konfiguration-Empfangen","Kontakte-Empfangen","Kamera","Kubatur in Listen-Auswahl","Löschen-Filter","Stkl-Verteilung","Login","Webservicesync","DÜ-PDF"});
            iTab = 0;
            ReadKonfig();
            // Cleared after loading because filling the tab text and width fields can fire their
            // change handlers, which set bChanged unconditionally.
            bChanged = false;
        }

        /// <summary>
        /// Reloads doc from disk, so every in-memory change that was not saved is dropped; any
        /// exception, for example a missing Konfiguration/Oberflaeche/Auswahl path, is shown in a
        /// message box.
        /// </summary>
        void ReadKonfig()
        {
            try
            {
                using (System.IO.StreamReader file = new System.IO.StreamReader(Globals.konfigoberflaeche, System.Text.Encoding.UTF8))
                {
                    doc = new System.Xml.XmlDocument();
                    doc.Load(file);
                    node_konfig = doc.SelectSingleNode("Konfiguration").SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl");
                    if (node_konfig.SelectSingleNode("Einstellungen") == null)
                    {
                        System.Xml.XmlElement newNode = doc.CreateElement("Einstellungen");
                        node_konfig.AppendChild(newNode);
                    }
                    node_KartenreiterFn = node_konfig.SelectSingleNode("Einstellungen");
                    // node_KartenreiterFn_liste is only assigned here, so for any other type it
                    // keeps its previous value.
                    if (idType == 1)
                    {
                        if (node_KartenreiterFn.SelectSingleNode("Kartenreiter") == null)
                        {
                            System.Xml.XmlElement newNode = doc.CreateElement("Kartenreiter");
                            node_KartenreiterFn.AppendChild(newNode);
                        }
                        node_KartenreiterFn_liste = node_KartenreiterFn.SelectSingleNode("Kartenreiter");
                    }

                    // At least one Tab is guaranteed, so index 0 always resolves after this.
                    if (node_KartenreiterFn_liste.SelectSingleNode("Tab") == null)
                    {
                        System.Xml.XmlElement newNode = doc.CreateElement("Tab");
                        node_KartenreiterFn_liste.AppendChild(newNode);
                    }

                    // Missing Breite or Text children of the tab are created with the defaults 166
                    // and "Einstellungen".
                    node_KartenreiterFn_liste_tab = node_KartenreiterFn_liste.SelectNodes("Tab")[iTab];
                    if (node_KartenreiterFn_liste_tab.SelectSingleNode("Breite") == null)
                    {
                        System.Xml.XmlElement newNode = doc.CreateElement("Breite");
                        newNode.InnerText = "166";
                        node_KartenreiterFn_liste_tab.AppendChild(newNode);
                    }
                    node_KartenreiterFn_liste_tab_breite = node_KartenreiterFn_liste_tab.SelectSingleNode("Breite");

                    if (node_KartenreiterFn_liste_tab.SelectSingleNode("Text") == null)
                    {
                        System.Xml.XmlElement newNode = doc.CreateElement("Text");
                        newNode.InnerText = "Einstellungen";
                        node_KartenreiterFn_liste_tab.AppendChild(newNode);
                    }
                    node_KartenreiterFn_liste_tab_text = node_KartenreiterFn_liste_tab.SelectSingleNode("Text");
                    node_KartenreiterFn_liste_tab_tasten = node_KartenreiterFn_liste_tab.SelectNodes("Taste");

                   
                    FillFelder();
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
      
        /// <summary>
        /// Rebuilds all controls from the current node of doc without re-reading the file; it also
        /// re-resolves the tab nodes so they follow added, removed or moved elements.
        /// </summary>
        void FillFelder()
        {
            // The selector is rebuilt with bCanSelect off so setting SelectedItem does not run
            // cbTab_SelectedIndexChanged and reload the file.
            bCanSelect = false;
            cbTab.Items.Clear();
            for (int i = 0; i < node_KartenreiterFn_liste.SelectNodes("Tab").Count; i++) cbTab.Items.Add(i + 1);
            // Items are boxed ints 1..N, so with three tabs and iTab 2 the item 3 is selected.
            cbTab.SelectedItem = iTab + 1;

            node_KartenreiterFn_liste_tab = node_KartenreiterFn_liste.SelectNodes("Tab")[iTab];
            bCanSelect = true;
            node_KartenreiterFn_liste_tab_text = node_KartenreiterFn_liste_tab.SelectSingleNode("Text");
            node_KartenreiterFn_liste_tab_breite = node_KartenreiterFn_liste_tab.SelectSingleNode("Breite");
            node_KartenreiterFn_liste_tab_tasten = node_KartenreiterFn_liste_tab.SelectNodes("Taste");
            // Setting these fields can raise their change handlers, which mark bChanged; callers
            // that want a clean state reset it afterwards.
            tbTabBreite.Text = node_KartenreiterFn_liste_tab_breite.InnerText;
            tbTabText.Text = node_KartenreiterFn_liste_tab_text.InnerText;

            // Rows are rebuilt from scratch; each Taste must have all six child elements, or Feld
            // fails on a null node.
            grid.Rows.Clear();
            for (int i = 0; i < node_KartenreiterFn_liste_tab_tasten.Count; i++)
            {
                Feld(i);
            }
        }

        /// <summary>
        /// Adds grid row i with a two-digit label (i 0 gives "Taste01", i 11 gives "Taste12"), the
        /// six values in column order, and the glyphs of the delete, up and down columns.
        /// </summary>
        void Feld(int i)
        {
            Resco.Controls.SmartGrid.Row r = new Resco.Controls.SmartGrid.Row(new string[]
                {
                  string.Format("Taste{0:00}",i + 1),
                  node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Position-X").InnerText,
                  node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Position-Y").InnerText,
                  node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Breite").InnerText,
                  node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Hoehe").InnerText,
                  node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Funktion").InnerText,
                  node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Text").InnerText,
                  "X",
                  "˄",
                  "˅"
                }
            );
            r.Height = 23;
            grid.Rows.Add(r);
        }

        /// <summary>
        /// Closes the form even when Speichern reported an error in its message box.
        /// </summary>
        private void btSpeichern_Click(object sender, EventArgs e)
        {
            Speichern();
            Close();         
        }

        /// <summary>
        /// Copies the tab fields and grid columns 1 to 6 into the matching Taste nodes by row
        /// index; grid edits that are not yet copied are lost when FillFelder rebuilds the rows.
        /// </summary>
        void UpdateFelder()
        {
            
                node_KartenreiterFn_liste_tab_breite.InnerText = tbTabBreite.Text;
                node_KartenreiterFn_liste_tab_text.InnerText = tbTabText.Text;
                for (int i = 0; i < node_KartenreiterFn_liste_tab_tasten.Count; i++)
                {
                    node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Position-X").InnerText = grid.Cells[i, 1].Text;
                    node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Position-Y").InnerText = grid.Cells[i, 2].Text;
                    node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Breite").InnerText = grid.Cells[i, 3].Text;
                    node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Hoehe").InnerText = grid.Cells[i, 4].Text;
                    node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Funktion").InnerText = grid.Cells[i, 5].Text;
                    node_KartenreiterFn_liste_tab_tasten[i].SelectSingleNode("Text").InnerText = grid.Cells[i, 6].Text;
                }
                
            
            
        }

        /// <summary>
        /// Overwrites the configuration file (append false) with doc as indented UTF-8 XML, after
        /// passing doc through CollapseEmptyElements; errors are only shown, not rethrown.
        /// </summary>
        void Speichern()
        {
            try
            {
                UpdateFelder();
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(Globals.konfigoberflaeche, false, System.Text.Encoding.UTF8))
                {
                    Konvertieren.Konverieren.CollapseEmptyElements(doc);
                    System.Xml.XmlWriterSettings XmlSettings = new System.Xml.XmlWriterSettings() { Indent = true };
                    System.Xml.XmlWriter XmlWriter = System.Xml.XmlWriter.Create(file, XmlSettings);
                    doc.Save(XmlWriter);
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
      
        /// <summary>
        /// With no keys it builds an empty Taste; otherwise it saves the grid into the nodes and
        /// appends a copy of the tab's last child.
        /// </summary>
        private void btNeueTaste_Click(object sender, EventArgs e)
        {
            if (node_KartenreiterFn_liste_tab_tasten.Count == 0)
            {
                // The new Taste is the only one, so SelectSingleNode("Taste") finds it for each of
                // the six empty child elements.
                System.Xml.XmlElement newNode = doc.CreateElement("Taste");                 
                node_KartenreiterFn_liste_tab.AppendChild(newNode);
                newNode = doc.CreateElement("Position-X");
                node_KartenreiterFn_liste_tab.SelectSingleNode("Taste").AppendChild(newNode);
                newNode = doc.CreateElement("Position-Y");
                node_KartenreiterFn_liste_tab.SelectSingleNode("Taste").AppendChild(newNode);
                newNode = doc.CreateElement("Breite");
                node_KartenreiterFn_liste_tab.SelectSingleNode("Taste").AppendChild(newNode);
                newNode = doc.CreateElement("Hoehe");
                node_KartenreiterFn_liste_tab.SelectSingleNode("Taste").AppendChild(newNode);
                newNode = doc.CreateElement("Funktion");
                node_KartenreiterFn_liste_tab.SelectSingleNode("Taste").AppendChild(newNode);
                newNode = doc.CreateElement("Text");
                node_KartenreiterFn_liste_tab.SelectSingleNode("Taste").AppendChild(newNode);
                               
                node_KartenreiterFn_liste_tab_text.InnerText = tbTabText.Text;
                node_KartenreiterFn_liste_tab_breite.InnerText = tbTabBreite.Text;
            }
            else
            {
                UpdateFelder();
               
                // When the tab's last child is a Taste, the new key starts as a deep copy of it,
                // values included.
                System.Xml.XmlNode newNode = node_KartenreiterFn_liste_tab.LastChild.Clone();
                node_KartenreiterFn_liste_tab.AppendChild(newNode);                
            }
            FillFelder();
            bChanged = true;
        }

        /// <summary>
        /// After confirmation removes every Taste of the current tab from doc; the file changes
        /// only on a later save.
        /// </summary>
        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie alle Tasten löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int z = 0; z < node_KartenreiterFn_liste_tab_tasten.Count; z++) node_KartenreiterFn_liste_tab.RemoveChild(node_KartenreiterFn_liste_tab_tasten[z]);
                FillFelder();
                bChanged = true;
            }
        }

        /// <summary>
        /// Position-X and Position-Y share tbPosition, and Breite and Hoehe share tbBreite, so the
        /// edited column decides which cell receives the shared editor's value. Funktion stores the
        /// selected item, which is null when nothing is selected.
        /// </summary>
        private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            if (!e.Cell.Header && e.Cell.Column == columnPositionX) e.Cell.Data = tbPosition.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnPositionY) e.Cell.Data = tbPosition.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnBreite) e.Cell.Data = tbBreite.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnHoehe) e.Cell.Data = tbBreite.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnFunktion) e.Cell.Data = (string)cbFunktion.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnText) e.Cell.Data = tbText.Text.Trim();

            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// Loads the cell text into the shared editor with bCanSelect off, so the editor's change
        /// handler does not mark the form as changed just for opening a cell.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
        {
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == columnPositionX) tbPosition.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnPositionY) tbPosition.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnBreite) tbBreite.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnHoehe) tbBreite.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnFunktion) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnText) tbText.Text = e.Cell.Text;            
            bCanSelect = true;
        }

        /// <summary>
        /// The last three columns act as buttons: delete (Count-3), move up (Count-2) and move down
        /// (Count-1); with the ten columns these are indexes 7, 8 and 9.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            // Failures, such as no active row (index -1), are swallowed, and the grid is left as
            // it was.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3)
            {
                if (MessageBox.Show("Wollen Sie die Taste löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        UpdateFelder();
                        int i = grid.ActiveRowIndex;
                        node_KartenreiterFn_liste_tab.RemoveChild(node_KartenreiterFn_liste_tab_tasten[i]);
                        FillFelder();
                        bChanged = true;
                    }
                    catch { }
                }
                // Reset whether or not the user confirmed, so a second click on the same cell is
                // seen again.
                grid.ActiveColumnIndex = -1;
            }
            // Move up needs a row above. Rows A, B, C with B clicked (i 1): B is copied, removed
            // and inserted before A, giving B, A, C.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
            {
                UpdateFelder();
                int i = grid.ActiveRowIndex;                
                System.Xml.XmlNode newNode = node_KartenreiterFn_liste_tab_tasten[i].Clone(); 
                node_KartenreiterFn_liste_tab.RemoveChild(node_KartenreiterFn_liste_tab_tasten[i]);               
                node_KartenreiterFn_liste_tab.InsertBefore(newNode, node_KartenreiterFn_liste_tab_tasten[i - 1]);
                FillFelder();
                bChanged = true;
            }
            // Move down is skipped on the last row; the copy of key i is inserted after the entry
            // at index i+1 of the key list taken before the removal.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
            {
                UpdateFelder();
                int i = grid.ActiveRowIndex;                
                System.Xml.XmlNode newNode = node_KartenreiterFn_liste_tab_tasten[i].Clone(); 
                node_KartenreiterFn_liste_tab.RemoveChild(node_KartenreiterFn_liste_tab_tasten[i]);               
                node_KartenreiterFn_liste_tab.InsertAfter(newNode, node_KartenreiterFn_liste_tab_tasten[i+1]);
                FillFelder();
                bChanged = true;
            }
        }

        /// <summary>
        /// Runs only for user selections. Answering No to the save prompt drops unsaved edits,
        /// because ReadKonfig reloads the file for the new tab.
        /// </summary>
        private void cbTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
            {
                if (bChanged) 
                    if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) Speichern();
                iTab = cbTab.SelectedIndex;
                ReadKonfig();
                bChanged = false;
            }
        }

        /// <summary>
        /// On No the handler neither saves nor closes; on Yes it saves and closes through
        /// btSpeichern_Click.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {          
            if (!bChanged) Close();
            else if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes) btSpeichern_Click(sender,e);
            
        }

        /// <summary>
        /// The first tab (index 0) cannot be deleted. The removal is saved to the file at once,
        /// together with all other changes in doc, and the previous tab is then shown. Errors are
        /// swallowed.
        /// </summary>
        private void btTabLoeschen_Click(object sender, EventArgs e)
        {
            if (cbTab.SelectedIndex > 0)
            {
                if (MessageBox.Show("Wollen Sie den Tab löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        node_KartenreiterFn_liste.RemoveChild(node_KartenreiterFn_liste.SelectNodes("Tab")[iTab]);
                        Speichern();
                        bChanged = false;
                        iTab -= 1;
                        ReadKonfig();
                    }
                    catch { }
                }
            }
        }

        private void btNeuerTab_Click(object sender, EventArgs e)
        {
            // A new tab is only added while fewer than 9 exist, so at most 9 tabs are created
            // here.
            if (node_KartenreiterFn_liste.SelectNodes("Tab").Count < 9)
            { 
                if (bChanged) 
                    if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Speichern();
                    ReadKonfig();
                }

                // Copies the list's last child, which is the last Tab when that is the last
                // element, and makes the copy the current tab.
                System.Xml.XmlNode newNode = node_KartenreiterFn_liste.LastChild.Clone();
                node_KartenreiterFn_liste.AppendChild(newNode);
                iTab = node_KartenreiterFn_liste.SelectNodes("Tab").Count - 1;
                FillFelder();

                // The copied keys are removed and the grid is refilled, so the new tab keeps the
                // copied width and text but starts with no keys.
                for (int z = 0; z < node_KartenreiterFn_liste_tab_tasten.Count; z++) node_KartenreiterFn_liste_tab.RemoveChild(node_KartenreiterFn_liste_tab_tasten[z]);                
                FillFelder();
                bChanged = true;
            }
        }

        /// <summary>
        /// The tab text and width always mark a change, even when FillFelder sets them.
        /// </summary>
        private void tbTabText_TextChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        private void tbTabBreite_ValueChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        /// <summary>
        /// Ends the grid edit so the chosen function reaches the cell through grid_AfterCustomEdit.
        /// </summary>
        private void cbFunktion_SelectedIndexChanged(object sender, EventArgs e)
        {
            grid.EndEdit();
            if (bCanSelect) bChanged = true;
        }

        /// <summary>
        /// The cell editors mark a change only while bCanSelect is set, which is off while
        /// grid_BeforeCustomEdit loads a cell value.
        /// </summary>
        private void tbPosition_ValueChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void tbBreite_ValueChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect) bChanged = true;
        }

        /// <summary>
        /// Enter ends the edit, which commits the value through grid_AfterCustomEdit.
        /// </summary>
        private void tbPosition_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter) grid.EndEdit();
        }

        private void tbBreite_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter) grid.EndEdit();
        }

        private void tbText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter) grid.EndEdit();
        }

        /// <summary>
        /// The maximum is 999, so selecting three characters covers any whole value and typing
        /// replaces it.
        /// </summary>
        private void tbBreite_Enter(object sender, EventArgs e)
        {            
            tbBreite.Select(0, 3);
        }

        /// <summary>
        /// Leaving an editor ends the grid edit so its value is committed to the cell.
        /// </summary>
        private void tbBreite_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        /// <summary>
        /// Opens the function list as soon as the editor gets focus.
        /// </summary>
        private void cbFunktion_Enter(object sender, EventArgs e)
        {
            cbFunktion.DroppedDown = true;
        }

        private void cbFunktion_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void tbPosition_Enter(object sender, EventArgs e)
        {
            tbPosition.Select(0, 3);
        }

        private void tbPosition_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void tbText_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }
    }
}
