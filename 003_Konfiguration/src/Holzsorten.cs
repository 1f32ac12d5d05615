/*
 * Edits the Holzsorte entries kept under Konfiguration/Daten/Holzdaten/Holzsorten in the settings
 * file at Globals.konfigoberflaeche, with one grid row per entry. ReadKonfig loads the whole XML
 * document into doc, and FillHolzsorten rebuilds the grid from it, so after each refill grid row i
 * stands for node_holzsorten_list[i]. UpdateHolzsorten copies the editable cells back into those
 * nodes and has to run before any add, delete or move that ends in a refill, or the grid edits are
 * lost. Cells are edited through custom controls whose values BeforeCustomEdit and AfterCustomEdit
 * move between cell and control, while bCanSelect keeps that loading from counting as a change in
 * bChanged. Clicks on the right-hand columns delete or move a row, or save and open the SubSorten
 * or UmrFaktoren dialog before everything is reloaded from disk, and Speichern writes the whole
 * document back to the same file.
 */
namespace Konfiguration
{
    #region Using-Direktiven

    using System ;

    using System.Collections.Generic ;
    using System.ComponentModel ;
    using System.Drawing ;
    using System.Text ;
    using System.Windows.Forms ;
    using System.IO ;

    using System.Xml ;
    using System.Xml.Schema ;

    #endregion Using-Direktiven

    /// <summary>
    /// Holzsorten.
    /// </summary>
    public class Holzsorten : Form
    {
        #region Konstruktoren

        /// <summary>
        /// Initializes a new instance of the <see cref="Holzsorten"/> class.
        /// Holzsorten.
        /// </summary>
        public Holzsorten ( )
        {
            // Designer setup runs first so that the columns and editor controls exist before the
            // image lists and combo items below are attached to them.
            InitializeComponent ( ) ;

            // The four action columns take their icons from image lists owned by Program.mainform;
            // the designer sets only ImageMember "0" and assigns no ImageList to these columns.
            this.columnLoeschen.ImageList      = Program.mainform.imageList1 ;
            this.columnLoeschen.ImageMember    = "0" ;
            this.columnUp.ImageList            = Program.mainform.imageList2 ;
            this.columnUp.ImageMember          = "0" ;
            this.columnDown.ImageList          = Program.mainform.imageList3 ;
            this.columnDown.ImageMember        = "0" ;
            this.columnSub.ImageList           = Program.mainform.imageList4 ;
            this.columnSub.ImageMember         = "0" ;

            this.StartPosition                = FormStartPosition.CenterScreen ;

            // These group strings are compared literally elsewhere: "Schicht" and "Schicht-FL"
            // enable the Einheit editor and the UmrFakt click, and switching between these and the
            // three "Rund" values removes UmrFaktoren or SubSorten from the entry, so renaming an
            // item here needs the same change in every comparison.
            this.cbGruppe.Items.AddRange ( new Object [ ]{ "Rund",
                                                           "Rund-IL",
                                                           "Rund-oG",
                                                           "Schicht",
                                                           "Schicht-FL" } ) ;

            // cbStklVert offers only "Ja" and "Nein"; Holzsort writes "Ja" into any entry that has
            // no StklVert element.
            this.cbStklVert.Items.AddRange ( new Object [ ]{ "Ja",
                                                             "Nein" } ) ;

            // ReadKonfig loads the file and fills the grid; if it throws, its message box appears
            // during construction and the grid may be left empty or partly filled.
            this.ReadKonfig ( ) ;
            // Reset after loading so that a freshly opened form counts as unchanged; Holzsort may
            // already have added missing StklVert elements to doc, and this does not count them as
            // a change.
            this.bChanged = false ;
        }

        #endregion Konstruktoren

        #region Ereignishandler

        /// <summary>
        /// Holzsorten - btAbbruch Click.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void btAbbruch_Click(
            Object     sender,
            EventArgs  e )
        {
            // Without changes the form just closes. With changes, Yes runs the save button's
            // handler, which ends the current cell edit, saves and closes; No saves nothing in
            // this handler.
            if ( ! this.bChanged ) this.Close ( ) ;
            else if ( MessageBox.Show ( text    : "Änderungen speichern?",
                                        caption : "Frage",
                                        buttons : MessageBoxButtons.YesNo )==DialogResult.Yes )
                     this.btSpeichern_Click ( sender ,
                                              e ) ;
        }
        /// <summary>
        /// Holzsorten - btSpeichern Click.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void btSpeichern_Click(Object sender, EventArgs e)
        {
            // EndEdit commits the cell still being edited through AfterCustomEdit, so its value is
            // in the grid when Speichern copies the grid into doc.
            this.grid.EndEdit () ;
            this.Speichern    ( ) ;
            // Close follows whether or not Speichern showed an error message.
            this.Close        ( ) ;
        }

        /// <summary>
        /// Holzsorten - Speichern.
        /// Daten in die XML-Datei speichern.
        /// </summary>
        private void Speichern ( )
        {
            // Speichern returns nothing and rethrows nothing; the message box in the catch is its
            // only sign of an error.
            try
            {
                // The whole settings file is replaced, not just the wood-type section. The
                // document is serialized into memory first, and the file is written only after
                // that succeeded. Any exception, including a failed write, ends up in the message
                // box.
                // Grid values are copied into the document before it is written. Otherwise
                // edits made only in the grid would be lost.
                this.UpdateHolzsorten ( ) ;

                // Runs on the whole document after the grid values are copied in and before
                // serialization, so whatever it changes goes into the written file.
                Konvertieren.Konverieren.CollapseEmptyElements(this.doc);

                MemoryStream buffer = new MemoryStream ( ) ;
                using ( StreamWriter writer = new StreamWriter ( stream   : buffer,
                                                                 encoding : Encoding.UTF8 ) )
                {
                    // Indent = true writes nested elements on their own indented lines instead of
                    // one continuous line.
                    XmlWriterSettings settings = new XmlWriterSettings ( ) { Indent = true } ;
                    XmlWriter writer2          = XmlWriter.Create ( output   : writer,
                                                                    settings : settings ) ;

                    this.doc.Save ( writer2 ) ;

                    // Closing the StreamWriter also closes buffer; MemoryStream.ToArray still
                    // returns the written bytes after the stream is closed, which the next
                    // statement relies on.
                    writer.Close ( ) ;
                }
                // This is the same path ReadKonfig loads from, so the next ReadKonfig sees exactly
                // what was written here.
                File.WriteAllBytes ( Globals.konfigoberflaeche ,
                                     buffer.ToArray ( ) ) ;
            }
            catch ( Exception exc )
            {
                MessageBox.Show ( exc.Message ) ;
            }
        }

        /// <summary>
        /// Holzsorten - btNeueHolzsorte Click.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void btNeueHolzsorte_Click ( Object sender,
                                             EventArgs e )
        {
            // Commits an open cell edit so its value reaches the grid before UpdateHolzsorten
            // copies the grid into doc.
            this.grid.EndEdit ( ) ;

            // With no entries, a new Holzsorte with empty Name, Gruppe, Einheit and StklVert
            // children is built; all four are needed because Holzsort and UpdateHolzsorten read
            // each of them.
            if (this.node_holzsorten_list.Count == 0)
            {
                XmlElement x1 = this.doc.CreateElement("Holzsorte");
                this.node_holzsorten.AppendChild(x1);
                
                x1 = this.doc.CreateElement("Name");
                // SelectSingleNode returns the first Holzsorte child, which is the newly appended
                // one only because there were none before.
                this.node_holzsorten.SelectSingleNode ( "Holzsorte" ).AppendChild(x1);
                
                x1 = this.doc.CreateElement("Gruppe");
                this.node_holzsorten.SelectSingleNode ( "Holzsorte" ).AppendChild(x1);
                
                x1 = this.doc.CreateElement("Einheit");
                this.node_holzsorten.SelectSingleNode ( "Holzsorte" ).AppendChild(x1);
                
                x1 = this.doc.CreateElement("StklVert");
                this.node_holzsorten.SelectSingleNode ( "Holzsorte" ).AppendChild(x1);
            }
            else
            {
                // Grid edits are copied into doc first, so the clone below carries the last row's
                // current values rather than the ones last copied into doc.
                this.UpdateHolzsorten ( ) ;
                // Clone copies the whole subtree, so the new entry also gets the last entry's
                // name, group and any UmrFaktoren or SubSorten children; the user then edits the
                // copy in the grid.
                XmlNode node_holzsort = this.node_holzsorten.LastChild.Clone ( ) ;
                this.node_holzsorten.AppendChild(node_holzsort);
            }
            // Refilling re-queries the list, so the new node shows up as the last row.
            this.FillHolzsorten ( ) ;

            this.bChanged = true ;
        }

        /// <summary>
        /// Holzsorten - btLeeren Click.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void btLeeren_Click ( Object sender,
                                      EventArgs e )
        {
            if ( MessageBox.Show ( text    : "Wollen Sie alle Holzsorten löschen?",
                                   caption : "Frage",
                                   buttons : MessageBoxButtons.YesNo )==DialogResult.Yes )
            {
                // Every node in the current list is removed from node_holzsorten; grid edits are
                // not copied back first since all entries are being deleted.
                for ( Int32 i1 = 0 ; i1<this.node_holzsorten_list.Count ; i1++ )
                    this.node_holzsorten.RemoveChild ( this.node_holzsorten_list [ i1 ] ) ;

                // FillHolzsorten re-queries the element, which now has no Holzsorte children, and
                // rebuilds the grid from that.
                this.FillHolzsorten ( ) ;
                this.bChanged = true ;
            }
        }

        /// <summary>
        /// Holzsorten - grid BeforeCustomEdit.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">CustomEditEventArgs.</param>
        private void grid_BeforeCustomEdit ( Object sender,
                                             Resco.Controls.SmartGrid.CustomEditEventArgs e )
        {
            // bCanSelect stays false while the editor controls are loaded from the cell, so the
            // TextChanged and SelectedIndexChanged events this causes do not set bChanged.
            this.bCanSelect = false ;
            // Only the branch matching the edited column applies; each copies the cell text into
            // that column's editor, the combo boxes being reached through e.Control.
            if ( ! e.Cell.Header && e.Cell.Column==this.columnHolzsorte )
                this.tbHolzsorte.Text = (String) e.Cell.Text ;

            if ( ! e.Cell.Header && e.Cell.Column==this.columnGruppe )
                ( (ComboBox) e.Control ).SelectedItem = (String) e.Cell.Text ;

            if ( ! e.Cell.Header && e.Cell.Column==this.columnEinheit )
                this.tbEinheit.Text = (String) e.Cell.Text ;

            if ( ! e.Cell.Header && e.Cell.Column==this.columnStklVert )
                ( (ComboBox) e.Control ).SelectedItem = (String) e.Cell.Text ;


            // Column 2 holds the group of the active row, and this check runs whichever column is
            // being edited. Only "Schicht" and "Schicht-FL" rows may have an Einheit; for any
            // other group the editor is disabled and emptied, e.g. a "Rund" row gets an empty,
            // disabled Einheit box.
            if ( this.grid.Cells [ this.grid.ActiveRowIndex , 2 ].Text=="Schicht" ||
                 this.grid.Cells [ this.grid.ActiveRowIndex , 2 ].Text=="Schicht-FL" )
            {
                this.tbEinheit.Enabled = true ;
            }
            else
            {
                this.tbEinheit.Enabled = false ;
                this.tbEinheit.Text    = "" ;
            }


            // From here on, changes in the editor controls count as user edits.
            this.bCanSelect = true ;
        }

        /// <summary>
        /// Holzsorten - grid AfterCustomEdit.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">CustomEditEventArgs.</param>
        private void grid_AfterCustomEdit ( Object sender,
                                            Resco.Controls.SmartGrid.CustomEditEventArgs e )
        {
            // Writes the editor's value back into the cell; the text is trimmed, so " Ei " is
            // stored as "Ei".
            if ( ! e.Cell.Header && e.Cell.Column==this.columnHolzsorte )
                e.Cell.Data = this.tbHolzsorte.Text.Trim ( ) ;

            if ( ! e.Cell.Header && e.Cell.Column==this.columnGruppe )
            {
                e.Cell.Data = (String) this.cbGruppe.SelectedItem ;
                // Leaving the Schicht groups clears column 3 (Einheit) and column 4 (UmrFakt
                // display) of the active row in the grid; UpdateHolzsorten later copies the empty
                // Einheit into the node, while column 4 is never copied back.
                if ( (String) e.Cell.Data != "Schicht" && (String) e.Cell.Data != "Schicht-FL" )
                {
                    this.grid.Cells [ this.grid.ActiveRowIndex , 3 ].Data = "" ;
                    this.grid.Cells [ this.grid.ActiveRowIndex , 4 ].Data = "" ;
                }
            }

            if ( ! e.Cell.Header && e.Cell.Column==this.columnEinheit )
                e.Cell.Data = this.tbEinheit.Text.Trim ( ) ;

            if ( ! e.Cell.Header && e.Cell.Column==this.columnStklVert )
                e.Cell.Data = (String) this.cbStklVert.SelectedItem ;

            e.Cell.Selected = false ;
            e.Cell.Selected = true ;
        }

        /// <summary>
        /// Holzsorten - grid Click.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void grid_Click ( Object sender,
                                  EventArgs e )
        {
            // Column indices are counted from the right: with the ten designer columns, Count-4 is
            // 6 (Sub-Sorten), Count-6 is 4 (UmrFakt), Count-3 is 7 (delete), Count-2 is 8 (up) and
            // Count-1 is 9 (down).
            if ( this.grid.ActiveColumnIndex==this.grid.Columns.Count-4 )
            {
                Int32 i2 = this.grid.ActiveRowIndex ;
                // ActiveRowIndex is -1 when no row is active, the value the designer starts with.
                if ( i2> -1 )
                {
                    this.grid.EndEdit ( ) ;
                    // Saving first puts the current grid edits into the file; after the dialog
                    // closes, bChanged is cleared and ReadKonfig replaces doc and rebuilds the
                    // grid from the file, discarding the previous in-memory nodes.
                    this.Speichern    ( ) ;

                    // The dialog gets only the row index, which after FillHolzsorten equals the
                    // entry's position among the Holzsorte nodes.
                    SubSorten SubSortenForm = new SubSorten ( i2 ) ;
                    SubSortenForm.ShowDialog ( ) ;
                    this.bChanged = false ;
                    this.ReadKonfig ( ) ;
                }
            }
            else if ( this.grid.ActiveColumnIndex==this.grid.Columns.Count-6 &&
                      ( this.grid.Cells [ this.grid.ActiveRowIndex , 2 ].Text=="Schicht" ||
                        this.grid.Cells [ this.grid.ActiveRowIndex , 2 ].Text=="Schicht-FL" ) )
            {
                Int32 i2 = this.grid.ActiveRowIndex ;
                if (i2 > -1)
                {
                    this.grid.EndEdit ( ) ;
                    this.Speichern    ( ) ;

                    // Same save, dialog and reload sequence as for SubSorten; this dialog is given
                    // 2 and the row index.
                    UmrFaktoren UmrFaktorForm = new UmrFaktoren ( 2 ,
                                                                  i2 ) ;
                    UmrFaktorForm.ShowDialog ( ) ;
                    this.bChanged = false ;
                    this.ReadKonfig ( ) ;
                }
            }
            else if ( this.grid.ActiveColumnIndex==this.grid.Columns.Count-3 )
            {
                DialogResult result = MessageBox.Show ( text    : "Wollen Sie die Holzsorte löschen?",
                                                        caption : "Frage",
                                                        buttons : MessageBoxButtons.YesNo ) ;
                if ( result==DialogResult.Yes )
                {
                    // Any exception raised in this block is caught and ignored; the entry then
                    // stays in the document and bChanged is not set.
                    try
                    {
                        // Copying grid edits into doc first keeps them for the other rows, because
                        // FillHolzsorten rebuilds every row from doc.
                        this.UpdateHolzsorten ( ) ;
                        
                        Int32 i2 = this.grid.ActiveRowIndex ;
                        // The grid row index doubles as the index into node_holzsorten_list; e.g.
                        // the third row (index 2, shown as "03") removes the third Holzsorte node.
                        this.node_holzsorten.RemoveChild ( this.node_holzsorten_list [ i2 ] ) ;

                        this.FillHolzsorten ( ) ;
                        this.bChanged = true ;
                    }
                    catch
                    {
                        
                    }
                }
                // Reset to -1, the designer's start value, after either answer to the prompt.
                this.grid.ActiveColumnIndex = -1 ;
            }
            else if ( this.grid.ActiveColumnIndex==this.grid.Columns.Count-2 &&
                      this.grid.ActiveRowIndex>0 )
            {
                // Edits are copied into doc before the nodes are moved, since the grid is then
                // rebuilt from doc.
                this.UpdateHolzsorten ( ) ;

                Int32 i2 = this.grid.ActiveRowIndex ;
                // The row's node is cloned, the original removed and the clone inserted before the
                // node of the row above; e.g. for row 2 the clone lands before row 1's node, so
                // after the refill it is row 1, shown as "02".
                XmlNode node_ho = this.node_holzsorten_list [ i2 ].Clone ( ) ;

                this.node_holzsorten.RemoveChild ( this.node_holzsorten_list [ i2 ] ) ;
                this.node_holzsorten.InsertBefore ( node_ho ,
                                                    this.node_holzsorten_list [ i2-1 ] ) ;

                this.FillHolzsorten ( ) ;
                this.bChanged = true ;
                // Scrolls so that the moved entry, now at index i2-1, stays in view.
                this.grid.EnsureVisible ( i2-1 ,
                                          0 ) ;
            }
            else if ( this.grid.ActiveColumnIndex==this.grid.Columns.Count-1 &&
                      this.grid.ActiveRowIndex<this.grid.Rows.Count-1 )
            {
                this.UpdateHolzsorten ( ) ;
                
                Int32 i2 = this.grid.ActiveRowIndex ;
                XmlNode node_ho = this.node_holzsorten_list [ i2 ].Clone ( ) ;

                this.node_holzsorten.RemoveChild ( this.node_holzsorten_list [ i2 ] ) ;
                // The clone goes after the node that followed the original, which swaps the two
                // entries; the refilled grid shows the moved entry at i2+1.
                this.node_holzsorten.InsertAfter ( node_ho ,
                                                   this.node_holzsorten_list [ i2+1 ] ) ;

                this.FillHolzsorten ( ) ;
                this.bChanged = true ;
                this.grid.EnsureVisible ( i2+1 ,
                                          0 ) ;
            }
        }

        /// <summary>
        /// Holzsorten - cbGruppe SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void cbGruppe_SelectedIndexChanged ( Object sender ,
                                                     EventArgs e )
        {
            // grid.SelectedCell still holds the old group while the combo shows the new one.
            // Changing from a Schicht group to a Rund group drops the entry's UmrFaktoren element,
            // and from Rund to Schicht drops its SubSorten element, directly in doc and before any
            // save; a change within the same family keeps both.
            if ( this.grid.SelectedCell.Text=="Schicht" ||
                 this.grid.SelectedCell.Text=="Schicht-FL" )
            {
                if ( (String) this.cbGruppe.SelectedItem=="Rund" ||
                     (String) this.cbGruppe.SelectedItem=="Rund-IL" ||
                     (String) this.cbGruppe.SelectedItem=="Rund-oG" )
                {
                    // SelectSingleNode returns null when the element is absent, so RemoveChild
                    // runs only when there is an element to remove.
                    if ( this.node_holzsorten_list [ this.grid.ActiveRowIndex ].SelectSingleNode ( "UmrFaktoren" )!=null )
                        this.node_holzsorten_list [ this.grid.ActiveRowIndex ].RemoveChild ( this.node_holzsorten_list [ this.grid.ActiveRowIndex ].SelectSingleNode ( "UmrFaktoren" ) ) ;
                }
            }
            else if ( this.grid.SelectedCell.Text=="Rund" ||
                      this.grid.SelectedCell.Text=="Rund-IL" ||
                      this.grid.SelectedCell.Text=="Rund-oG" )
            {
                if ( (String) this.cbGruppe.SelectedItem=="Schicht" ||
                     (String) this.cbGruppe.SelectedItem=="Schicht-FL" )
                {
                    if ( this.node_holzsorten_list [ this.grid.ActiveRowIndex ].SelectSingleNode ( "SubSorten" )!=null )
                        this.node_holzsorten_list [ this.grid.ActiveRowIndex ].RemoveChild ( this.node_holzsorten_list [ this.grid.ActiveRowIndex ].SelectSingleNode ( "SubSorten" ) ) ;
                }
            }
            // Ends the edit at once, so AfterCustomEdit writes the choice into the cell without
            // the user leaving the combo box.
            this.grid.EndEdit ( ) ;

            // Only choices made after BeforeCustomEdit finished loading the combo box count as
            // changes.
            if ( this.bCanSelect ) this.bChanged = true ;
        }

        /// <summary>
        /// Holzsorten - cbStklVert SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void cbStklVert_SelectedIndexChanged ( Object sender ,
                                                       EventArgs e )
        {
            // Same immediate commit as for the group combo box; bChanged is set only when
            // bCanSelect is.
            this.grid.EndEdit ( ) ;

            if ( this.bCanSelect ) this.bChanged = true ;
        }

        /// <summary>
        /// Holzsorten - tbHolzsorte KeyDown.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">KeyEventArgs.</param>
        private void tbHolzsorte_KeyDown ( Object sender ,
                                           KeyEventArgs e )
        {
            // Return commits the typed name through AfterCustomEdit.
            if ( e.KeyCode==Keys.Return ) this.grid.EndEdit ( ) ;
        }

        /// <summary>
        /// Holzsorten - tbHolzsorte TextChanged.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void tbHolzsorte_TextChanged ( Object sender ,
                                               EventArgs e )
        {
            if ( this.bCanSelect ) this.bChanged = true ;
        }

        /// <summary>
        /// Holzsorten - cbGruppe Enter.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void cbGruppe_Enter ( Object sender ,
                                      EventArgs e )
        {
            this.cbGruppe.DroppedDown = true ;
        }

        /// <summary>
        /// Holzsorten - cbStklVert Enter.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void cbStklVert_Enter ( Object sender ,
                                        EventArgs e )
        {
            this.cbStklVert.DroppedDown = true ;
        }

        /// <summary>
        /// Holzsorten - cbGruppe Leave.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void cbGruppe_Leave ( Object sender ,
                                      EventArgs e )
        {
            // Leaving the combo box commits the current choice to the cell.
            this.grid.EndEdit ( ) ;
        }

        /// <summary>
        /// Holzsorten - cbStklVert Leave.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void cbStklVert_Leave ( Object sender ,
                                     EventArgs e )
        {
            this.grid.EndEdit ( ) ;
        }

        /// <summary>
        /// Holzsorten - tbEinheit KeyDown.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">KeyEventArgs.</param>
        private void tbEinheit_KeyDown ( Object sender ,
                                         KeyEventArgs e )
        {
            if ( e.KeyCode==Keys.Return ) this.grid.EndEdit ( ) ;
        }

        /// <summary>
        /// Holzsorten - tbEinheit TextChanged.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void tbEinheit_TextChanged ( Object sender ,
                                             EventArgs e )
        {
            if ( this.bCanSelect ) this.bChanged = true ;
        }

        #endregion Ereignishandler

        #region Klassenmethoden
        /// <summary>
        /// Reads the file into a new XmlDocument, so every call discards unsaved changes in doc. If
        /// Konfiguration, Daten or Holzdaten is missing, SelectSingleNode returns null and the
        /// chained call throws; the catch shows the message and node_konfig and node_holzsorten
        /// keep their earlier values or stay null.
        /// </summary>
        private void ReadKonfig ( )
        {
            try
            {
                using ( StreamReader reader = new StreamReader ( path     : Globals.konfigoberflaeche ,
                                                                 encoding : Encoding.UTF8 ) )
                {
                    this.doc = new XmlDocument();
                    this.doc.Load(reader);
                    this.node_konfig = this.doc.SelectSingleNode   ( xpath : "Konfiguration" )
                                               .SelectSingleNode   ( xpath : "Daten" )
                                               .SelectSingleNode   ( xpath : "Holzdaten" ) ;
                    // A missing Holzsorten element is created empty so that node_holzsorten is set
                    // after a successful read; the new element exists only in doc until Speichern
                    // writes it.
                    if ( this.node_konfig.SelectSingleNode ( xpath : "Holzsorten" )==null )
                    {
                        XmlElement x2 = this.doc.CreateElement("Holzsorten");
                        this.node_konfig.AppendChild(x2);
                    }
                    this.node_holzsorten = this.node_konfig.SelectSingleNode ( xpath : "Holzsorten" ) ;
                        
                    // Filling runs inside the try, so an exception from a malformed Holzsorte
                    // entry in Holzsort also ends up in the message box.
                    this.FillHolzsorten ( ) ;

                    reader.Close ( ) ;
                }
            }
            catch ( Exception exc )
            {
                MessageBox.Show ( exc.Message ) ;
            }
        }
        /// <summary>
        /// Holzsorten - grid füllen.
        /// </summary>
        private void FillHolzsorten ( )
        {
            // The list is re-queried on every fill, so after any add, delete or move it follows
            // the node order the grid rows are built from, and row i stands for node i.
            this.node_holzsorten_list = this.node_holzsorten.SelectNodes  ( xpath : "Holzsorte" ) ;
            
            // Old rows are dropped first, so the grid ends up with exactly one row per Holzsorte
            // node.
            this.grid.Rows.Clear ( ) ;
            
            for ( Int32 i = 0 ; i<this.node_holzsorten_list.Count ; i++ )
                this.Holzsort ( i : i ) ;
        }

        /// <summary>
        /// Holzsorten - Holzsorte in die Tabelle schreiben.
        /// </summary>
        private void Holzsort ( Int32 i )
        {
            // The UmrFakt column shows the Wert of the single UmrFakt child, "XX" when there are
            // several, and stays empty when there is none or no UmrFaktoren element; e.g. two
            // UmrFakt nodes give "XX".
            String anzUmrFakt = "" ;
            if      ( this.node_holzsorten_list [ i ].SelectSingleNode     ( xpath : "UmrFaktoren" )!=null )
                if ( this.node_holzsorten_list [ i ].SelectSingleNode ( xpath : "UmrFaktoren" ).SelectNodes( xpath : "UmrFakt" )!=null )
                    if ( this.node_holzsorten_list [ i ].SelectSingleNode ( xpath : "UmrFaktoren" ).SelectNodes( xpath : "UmrFakt" ).Count==1 )
                        anzUmrFakt  = this.node_holzsorten_list [ i ].SelectSingleNode ( xpath : "UmrFaktoren" ).SelectNodes( xpath : "UmrFakt" )[0].SelectSingleNode ( xpath : "Wert" ).InnerText ;
                    else if ( this.node_holzsorten_list [ i ].SelectSingleNode ( xpath : "UmrFaktoren" ).SelectNodes( xpath : "UmrFakt" ).Count>1 )
                        anzUmrFakt  = "XX" ;

            // A missing StklVert is added to doc with "Ja", so the read below and UpdateHolzsorten
            // find it; bChanged is not set for this addition.
            if ( this.node_holzsorten_list [ i ].SelectSingleNode ( "StklVert"   )==null )
            {
                XmlElement x2 = this.doc.CreateElement("StklVert");
                x2.InnerText = "Ja" ;
                this.node_holzsorten_list [ i ].AppendChild ( x2 ) ;
            }

            // Cells follow the designer's column order. The number is i+1 with at least two
            // digits: i = 0 gives "01", i = 11 gives "12". A missing Name, Gruppe or Einheit
            // element makes the InnerText access throw. The last four cells stay empty; columns 7
            // to 9 get their image lists in the constructor.
            Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row
                (
                    new String[ ]{ String.Format ( "{0:00}" ,
                                                   i+1 ) ,
                                   this.node_holzsorten_list [ i ].SelectSingleNode     ( xpath : "Name"   ).InnerText ,
                                   this.node_holzsorten_list [ i ].SelectSingleNode     ( xpath : "Gruppe" ).InnerText ,
                                   this.node_holzsorten_list [ i ].SelectSingleNode     ( xpath : "Einheit").InnerText ,
                                   anzUmrFakt ,
                                   this.node_holzsorten_list [ i ].SelectSingleNode     ( xpath : "StklVert").InnerText ,
                                   "" ,
                                   "" ,
                                   "" ,
                                   ""
                    }
                ) ;

            // 23 matches the RowHeight and ColumnHeaderHeight set in the designer.
            row.Height = 23 ;

            this.grid.Rows.Add ( row ) ;
        }

        /// <summary>
        /// Holzsorten - Daten aktualisieren.
        /// </summary>
        private void UpdateHolzsorten ( )
        {
            // Copies grid columns 1, 2, 3 and 5 into Name, Gruppe, Einheit and StklVert of node i,
            // relying on row i matching node i as FillHolzsorten left them. Column 0 is only the
            // row number and column 4 only a display of the UmrFaktoren, so neither is written
            // back.
            for ( Int32 i = 0 ; i<this.node_holzsorten_list.Count ; i++ )
            {
                this.node_holzsorten_list [ i ].SelectSingleNode     ( xpath : "Name"    ).InnerText = this.grid.Cells [ i , 1 ].Text ;
                this.node_holzsorten_list [ i ].SelectSingleNode     ( xpath : "Gruppe"  ).InnerText = this.grid.Cells [ i , 2 ].Text ;
                this.node_holzsorten_list [ i ].SelectSingleNode     ( xpath : "Einheit" ).InnerText = this.grid.Cells [ i , 3 ].Text ;
                this.node_holzsorten_list [ i ].SelectSingleNode     ( xpath : "StklVert").InnerText = this.grid.Cells [ i , 5 ].Text ;
            }
        }

        /// <summary>
        /// Holzsorten - Ressourcen freigeben.
        /// </summary>
        /// <param name="disposing">Verwaltete Ressourcen freigeben.</param>
        protected override void Dispose ( Boolean disposing )
        {
            // The designer components are disposed only on the disposing path, i.e. when Dispose
            // was called explicitly rather than from finalization.
            if ( disposing && this.components!=null )
            {
                this.components.Dispose ( ) ;
            }
            base.Dispose ( disposing ) ;
        }
        #endregion Klassenmethoden

        #region Eigenschaften

        /// <summary>
        /// Holzsorten - Document.
        /// </summary>
        public XmlDocument doc ;

        /// <summary>
        /// Holzsorten - Node der Konfig.
        /// </summary>
        public XmlNode node_konfig ;

        /// <summary>
        /// Holzsorten - Node der HolzSorten.
        /// </summary>
        private XmlNode node_holzsorten ;

        /// <summary>
        /// Holzsorten - Node-Liste der HolzSorten.
        /// </summary>
        public XmlNodeList node_holzsorten_list ;

        /// <summary>
        /// Holzsorten - Änderung vorgenommen.
        /// </summary>
        private bool bChanged ;

        #endregion Eigenschaften

        /// <summary>
        /// Holzsorten - Select erlauben
        /// </summary>
        private Boolean bCanSelect = false ;

        #region Steuerelemente

        /// <summary>
        /// The four editor controls below sit inside the grid and serve as the custom cell editors
        /// of the Holzsorte, Gruppe, StklVert and Einheit columns.
        /// </summary>
        private MyTextBox tbHolzsorte ;
        private ComboBox cbGruppe ;
        private ComboBox cbStklVert ;
        private MyTextBox tbEinheit ;
        private Resco.Controls.SmartGrid.SmartGrid grid ;
        private Resco.Controls.SmartGrid.Column columnHa ;
        private Resco.Controls.SmartGrid.Column columnHolzsorte ;
        private Resco.Controls.SmartGrid.Column columnGruppe ;
        private Resco.Controls.SmartGrid.Column columnEinheit ;
        private Resco.Controls.SmartGrid.Column columnLoeschen ;
        private Resco.Controls.SmartGrid.Column columnUp ;
        private Resco.Controls.SmartGrid.Column columnDown ;
        private Resco.Controls.SmartGrid.Style style1 ;
        private Button btAbbruch ;
        private Button btLeeren ;
        private Button btNeueHolzsorte ;
        private Button btSpeichern ;
        private Resco.Controls.SmartGrid.Column columnUmrFakt ;
        private Resco.Controls.SmartGrid.Column columnSub ;
        private Resco.Controls.SmartGrid.Column columnStklVert ;

        /// <summary>
        /// Holzsorten - Komponenten.
        /// </summary>
        private IContainer components = null ;

        #endregion Steuerelemente

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Designer layout; the column order and the editor wiring set here determine the indices
        /// and the edit flow used throughout the handlers.
        /// </summary>
        private void InitializeComponent ( )
        {
            this.tbHolzsorte = new MyTextBox();
            this.cbGruppe = new System.Windows.Forms.ComboBox();
            this.cbStklVert = new System.Windows.Forms.ComboBox();
            this.tbEinheit = new MyTextBox();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnHa = new Resco.Controls.SmartGrid.Column();
            this.columnHolzsorte = new Resco.Controls.SmartGrid.Column();
            this.columnGruppe = new Resco.Controls.SmartGrid.Column();
            this.columnEinheit = new Resco.Controls.SmartGrid.Column();
            this.columnUmrFakt = new Resco.Controls.SmartGrid.Column();
            this.columnStklVert = new Resco.Controls.SmartGrid.Column();
            this.columnSub = new Resco.Controls.SmartGrid.Column();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.btNeueHolzsorte = new System.Windows.Forms.Button();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbHolzsorte
            // 
            this.tbHolzsorte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbHolzsorte.Location = new System.Drawing.Point(403, 398);
            // Names can be at most 7 characters long in the editor.
            this.tbHolzsorte.MaxLength = 7;
            this.tbHolzsorte.Name = "tbHolzsorte";
            this.tbHolzsorte.Size = new System.Drawing.Size(100, 22);
            this.tbHolzsorte.TabIndex = 46;
            this.tbHolzsorte.TextChanged += new System.EventHandler(this.tbHolzsorte_TextChanged);
            this.tbHolzsorte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbHolzsorte_KeyDown);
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
            // cbStklVert
            // 
            this.cbStklVert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStklVert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbStklVert.FormattingEnabled = true;
            this.cbStklVert.Location = new System.Drawing.Point(825, 398);
            this.cbStklVert.Name = "cbStklVert";
            this.cbStklVert.Size = new System.Drawing.Size(69, 22);
            this.cbStklVert.TabIndex = 45;
            this.cbStklVert.SelectedIndexChanged += new System.EventHandler(this.cbStklVert_SelectedIndexChanged);
            this.cbStklVert.Enter += new System.EventHandler(this.cbStklVert_Enter);
            this.cbStklVert.Leave += new System.EventHandler(this.cbStklVert_Leave);
            // 
            // tbEinheit
            // 
            this.tbEinheit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbEinheit.Location = new System.Drawing.Point(403, 398);
            // Einheit values can be at most 3 characters long in the editor.
            this.tbEinheit.MaxLength = 3;
            this.tbEinheit.Name = "tbEinheit";
            this.tbEinheit.Size = new System.Drawing.Size(100, 22);
            this.tbEinheit.TabIndex = 46;
            this.tbEinheit.TextChanged += new System.EventHandler(this.tbEinheit_TextChanged);
            this.tbEinheit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbEinheit_KeyDown);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            // -1 stands for no active row or column; grid_Click tests ActiveRowIndex against it.
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            // The Add order fixes the indices: 0 Nummer, 1 Holzsorte, 2 Gruppe, 3 Einheit, 4
            // UmrFakt, 5 StklVert, 6 Sub-Sorten, 7 delete, 8 up, 9 down. UpdateHolzsorten, the
            // group checks on column 2 and the Count-n tests in grid_Click depend on it, so
            // inserting a column shifts all of them.
            this.grid.Columns.Add(this.columnHa);
            this.grid.Columns.Add(this.columnHolzsorte);
            this.grid.Columns.Add(this.columnGruppe);
            this.grid.Columns.Add(this.columnEinheit);
            this.grid.Columns.Add(this.columnUmrFakt);
            this.grid.Columns.Add(this.columnStklVert);
            this.grid.Columns.Add(this.columnSub);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.tbHolzsorte);
            this.grid.Controls.Add(this.cbGruppe);
            this.grid.Controls.Add(this.cbStklVert);
            this.grid.Controls.Add(this.tbEinheit);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(636, 577);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 16;
            // These three handlers carry all of the form's cell editing and row actions.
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
            // columnHolzsorte
            // 
            this.columnHolzsorte.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            // Custom editing routes this column through tbHolzsorte, with BeforeCustomEdit and
            // AfterCustomEdit copying the value in and out.
            this.columnHolzsorte.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnHolzsorte.CellEditCustomControl = this.tbHolzsorte;
            this.columnHolzsorte.CustomizeCells = true;
            this.columnHolzsorte.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnHolzsorte.HeaderText = "Holzsorte";
            this.columnHolzsorte.Name = "columnHolzsorte";
            this.columnHolzsorte.Width = 100;
            // 
            // columnGruppe
            // 
            this.columnGruppe.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnGruppe.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnGruppe.CellEditCustomControl = this.cbGruppe;
            this.columnGruppe.CustomizeCells = true;
            this.columnGruppe.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnGruppe.HeaderText = "Gruppe";
            this.columnGruppe.Name = "columnGruppe";
            this.columnGruppe.Width = 80;
            // 
            // columnEinheit
            // 
            this.columnEinheit.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnEinheit.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnEinheit.CellEditCustomControl = this.tbEinheit;
            this.columnEinheit.CustomizeCells = true;
            this.columnEinheit.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnEinheit.HeaderText = "Einheit";
            this.columnEinheit.Name = "columnEinheit";
            this.columnEinheit.Width = 80;
            // 
            // columnUmrFakt
            // 
            this.columnUmrFakt.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            // Unlike the editable columns, no custom editor is attached here; the column's text
            // comes from Holzsort, and clicks on it are handled in grid_Click.
            this.columnUmrFakt.CustomizeCells = true;
            this.columnUmrFakt.HeaderText = "UmrFakt";
            this.columnUmrFakt.Name = "columnUmrFakt";
            this.columnUmrFakt.Width = 60;
            // 
            // columnStklVert
            // 
            this.columnStklVert.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnStklVert.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnStklVert.CellEditCustomControl = this.cbStklVert;
            this.columnStklVert.CustomizeCells = true;
            this.columnStklVert.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnStklVert.HeaderText = "StklVert";
            this.columnStklVert.Name = "columnStklVert";
            this.columnStklVert.Width = 80;
            // 
            // columnSub
            // 
            this.columnSub.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            // style1, with bold white text on dim grey and a centred image, is applied to the four
            // action columns.
            this.columnSub.AlternatingStyle = "style1";
            this.columnSub.CustomizeCells = true;
            this.columnSub.HeaderText = "Sub-Sorten";
            this.columnSub.Name = "columnSub";
            this.columnSub.SelectionStyle = "style1";
            this.columnSub.Style = "style1";
            this.columnSub.Width = 80;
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
            this.style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.MiddleCenter;
            this.style1.Name = "style1";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(442, 595);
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
            // btNeueHolzsorte
            // 
            this.btNeueHolzsorte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueHolzsorte.Location = new System.Drawing.Point(12, 595);
            this.btNeueHolzsorte.Name = "btNeueHolzsorte";
            this.btNeueHolzsorte.Size = new System.Drawing.Size(100, 50);
            this.btNeueHolzsorte.TabIndex = 37;
            this.btNeueHolzsorte.Text = "Neue Holzsorte";
            this.btNeueHolzsorte.UseVisualStyleBackColor = true;
            this.btNeueHolzsorte.Click += new System.EventHandler(this.btNeueHolzsorte_Click);
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(548, 595);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 36;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // Holzsorten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 651);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeueHolzsorte);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Holzsorten";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Holzsorten";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Vom Windows Form-Designer generierter Code
    }
}
