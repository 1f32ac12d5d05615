/*
 * Edits the layout of header fields stored under Konfiguration/Oberflaeche/Kopfdaten in the XML
 * file at Globals.konfigoberflaeche, for one of five sections chosen by idType. ReadKonfig loads
 * the whole file into an XmlDocument, and FillFelder turns the current Kopf and Seite into grid
 * rows, one per Feld element. UpdateFelder copies the rows back into those Feld nodes by position,
 * and Speichern warns about repeated field names before rewriting the whole file. Adding, moving
 * and deleting single fields first copy grid edits into the document, change the XML, then rebuild
 * the grid. Switching or deleting a Kopf or Seite offers to save and then reloads the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Konfiguration
{
    public class Kopfdaten : Form
    {
        /// <summary>
        /// The whole configuration document as loaded by ReadKonfig. Each reload replaces it, and
        /// Speichern writes all of it back, including the parts of the file this form does not
        /// display.
        /// </summary>
        private XmlDocument doc;
        private XmlNode node_konfig;
        private XmlNode node_kopfdaten;
        /// <summary>
        /// Section node chosen by idType below Kopfdaten (Liste, Lose, Polter, Waldorte or
        /// Nummernfolgen). For idType 1 and 2 it holds Kopf children; for the other types it holds
        /// Seite children directly.
        /// </summary>
        private XmlNode node_kopfdaten_liste;
        /// <summary>
        /// Current Kopf element for idType 1 and 2. For the other types FillFelder points it at the
        /// section node itself, so code that works on pages can use one path for all five types.
        /// </summary>
        private XmlNode node_kopfdaten_liste_kopf;
        private XmlNode node_kopfdaten_liste_kopf_text;
        private XmlNode node_kopfdaten_liste_kopf_icon;
        private XmlNode node_kopfdaten_liste_kopf_kontakt;
        /// <summary>
        /// The Seite element shown in the grid. New, removed and moved Feld nodes are attached
        /// here.
        /// </summary>
        private XmlNode node_kopfdaten_liste_kopf_seite;
        /// <summary>
        /// Feld nodes of the current Seite, in the same order as the grid rows. Row i is written
        /// back into element i by UpdateFelder, so the list and the grid are always rebuilt
        /// together in FillFelder.
        /// </summary>
        private XmlNodeList node_kopfdaten_liste_kopf_seite_felder;
        /// <summary>
        /// Zero-based indexes of the shown Kopf and Seite; cbKopf and cbSeite display them plus
        /// one.
        /// </summary>
        private int iKopf = 0;
        private int iSeite = 0;
        /// <summary>
        /// Set by user edits and cleared after each load. Switching or adding a page or Kopf asks
        /// to save only when it is set.
        /// </summary>
        private bool bChanged;
        /// <summary>
        /// False while code fills combo boxes or preloads an editor, so the SelectedIndexChanged
        /// and ValueChanged handlers do not take those changes for user input or trigger a reload.
        /// </summary>
        private bool bCanSelect = false;
        /// <summary>
        /// Section selector passed to the constructor: 1 Liste, 2 Lose, 3 Polter, 4 Waldorte, 5
        /// Nummernfolgen. Values below 3 enable the Kopf level with its name, icon and contact
        /// flag.
        /// </summary>
        public int idType;
        private Button btSpeichern;
        private Button btLeeren;
        private Button btNeuesFeld;
        private Label lbUeberschrift;
        private Label lbEingabefeld;
        /// <summary>
        /// Twenty columns whose positions, 0 to 19 in the order InitializeComponent adds them,
        /// serve as fixed cell indexes throughout: for example 1 Feldname, 6 and 8 the two widths,
        /// 14 CR, 15 Abstand and 16 the running total.
        /// </summary>
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnFeld;
        private Resco.Controls.SmartGrid.Column columnFeldname;
        private Resco.Controls.SmartGrid.Column columnText;
        private Resco.Controls.SmartGrid.Column columnBreite;
        private ComboBox cbFeldname;
        private MyTextBox tbText;
        private NumericUpDown tbBreite;
        private ComboBox cbHintergrundfarbe2;
        private Resco.Controls.SmartGrid.Column columnSpace1;
        private Resco.Controls.SmartGrid.Column columnSpace2;
        private Resco.Controls.SmartGrid.Column columnBreite2;
        private NumericUpDown tbBreite2;
        private ComboBox cbSchriftgroesse2;
        private Resco.Controls.SmartGrid.Column columnSchriftfarbe2;
        private System.ComponentModel.IContainer components = null;
        private ComboBox cbSchriftfarbe2;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private Button btLoeschen;
        private ComboBox cbKopf;
        private Label lbKopf;
        private Button btNeueSeite;
        private Button btSeiteLoeschen;
        private Resco.Controls.SmartGrid.Style style1;
        private Button btAbbruch;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;
        private Resco.Controls.SmartGrid.Column columnHintergrundfarbe2;
        private Resco.Controls.SmartGrid.Column columnPruefung;
        private ComboBox cbPruefung;
        private ComboBox cbKontakt;
        private ComboBox cbIcon;
        private Label lbIcon;
        private Label lbName;
        private MyTextBox tbName;
        private ComboBox cbSeite;
        private Label lbSeite;
        private Button btKopfLoeschen;
        private Button btNeuerKopf;
        private Resco.Controls.SmartGrid.Column columnStellen;
        private ComboBox cbStellen;
        private Resco.Controls.SmartGrid.Column columnCr;
        private Resco.Controls.SmartGrid.Column columnPreset;
        private Resco.Controls.SmartGrid.Column columnAbstand;
        private Resco.Controls.SmartGrid.Column columnGesamt;
        private NumericUpDown tbAbstand;
        private CheckBox checkKontakt;
        private Label lbKontakt;
        private Resco.Controls.SmartGrid.Column columnKontakt;
        private Resco.Controls.SmartGrid.Column columnBrief;

        /// <summary>
        /// Builds the dialog for one section. It fills the editor drop-downs with that section's
        /// field names, hides the Kopf controls for types 3 to 5, then loads the file. bChanged is
        /// reset last because filling tbName and cbIcon during the load fires handlers that set it.
        /// </summary>
        public Kopfdaten( int idtype )
        {
            InitializeComponent();
            // btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
            btAbbruch.DialogResult = DialogResult.None;

            //Initialisierung
            columnLoeschen.ImageList = Program.mainform.imageList1;
            // The delete, up and down columns take their pictures from three image lists of the
            // main form, each using image "0". grid_Click finds these columns by their position
            // counted from the end.
            columnLoeschen.ImageMember = "0";
            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";
            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";

            idType = idtype;

            // An idType outside 1 to 5 keeps the designer title, leaves cbFeldname empty and
            // leaves node_kopfdaten_liste unset in ReadKonfig.
            if (idType == 1)
                this.Text = "Kopfdaten - Liste";
            if (idType == 2)
                this.Text = "Kopfdaten - Lose";
            if (idType == 3)
                this.Text = "Kopfdaten - Polter";
            if (idType == 4)
                this.Text = "Kopfdaten - Waldorte";
            if (idType == 5)
                this.Text = "NF-Kopf";

            this.StartPosition = FormStartPosition.CenterScreen;

            // Icon names offered for a Kopf. The first entry is empty, and FillFelder selects the
            // entry that matches the Icon element's text.
            cbIcon.Items.AddRange( new object[] {
                "",
                "New",
                "Listendaten",
                "Address",
                "Käufer",
                "Verkäufer",
                "Auswahl",
                "Contract",
                "Gps",
                "Open",
                "Truck",
                "Rundholz",
                "Schichtholz",
                "Mantelvermessung",
                "Sektionsvermessung",
                "Listenkopf"
            } );

            // Field names offered by the Feldname editor for Liste. btNeuesFeld_Click gives a new
            // field the entry after the copied field's name, so the order of this list decides the
            // suggested next name.
            if (idType == 1)
                cbFeldname.Items.AddRange( new object[] {
                    "LISTE",
                    "DATUM",
                    "HNRSET",
                    "LISTE1",
                    "LISTE2",
                    "LISTE3",
                    "LISTE4",
                    "LISTE5",
                    "LISTE6",
                    "LISTE7",
                    "LISTE8",
                    "LISTE9",
                    "LISTE10",
                    "LISTE11",
                    "LISTE12",
                    "LISTE13",
                    "LISTE14",
                    "LISTE15",
                    "LISTE16",
                    "LISTE17",
                    "LISTE18",
                    "LISTE19",
                    "LISTE20",
                    "LISTE21",
                    "LISTE22",
                    "LISTE23",
                    "LISTE24",
                    "LISTE25",
                    "LISTE26",
                    "LISTE27",
                    "LISTE28",
                    "LISTE29",
                    "LISTE30",
                    "LISTE31",
                    "LISTE32",
                    "LISTE33",
                    "LISTE34",
                    "LISTE35",
                    "LISTE36",
                    "LISTE37",
                    "LISTE38",
                    "LISTE39",
                    "LISTE40",
                    "GPS-Breite",
                    "GPS-Länge"
                } );

            // Same role for Lose: LOS, DATUM, forty numbered fields and the two GPS fields, in the
            // order btNeuesFeld_Click steps through.
            if (idType == 2)
                cbFeldname.Items.AddRange( new object[] {
                    "LOS",
                    "DATUM",
                    "LOS1",
                    "LOS2",
                    "LOS3",
                    "LOS4",
                    "LOS5",
                    "LOS6",
                    "LOS7",
                    "LOS8",
                    "LOS9",
                    "LOS10",
                    "LOS11",
                    "LOS12",
                    "LOS13",
                    "LOS14",
                    "LOS15",
                    "LOS16",
                    "LOS17",
                    "LOS18",
                    "LOS19",
                    "LOS20",
                    "LOS21",
                    "LOS22",
                    "LOS23",
                    "LOS24",
                    "LOS25",
                    "LOS26",
                    "LOS27",
                    "LOS28",
                    "LOS29",
                    "LOS30",
                    "LOS31",
                    "LOS32",
                    "LOS33",
                    "LOS34",
                    "LOS35",
                    "LOS36",
                    "LOS37",
                    "LOS38",
                    "LOS39",
                    "LOS40",
                    "GPS-Breite",
                    "GPS-Länge"
                } );

            // Polter offers twenty numbered fields plus GPS fields in three forms and the volume
            // and wood fields. Only POLTER1 to POLTER8 may get a preset in grid_CheckBoxEdit.
            if (idType == 3)
                cbFeldname.Items.AddRange( new object[] {
                    "POLTER",
                    "DATUM",
                    "GRUPPE",
                    "POLTER1",
                    "POLTER2",
                    "POLTER3",
                    "POLTER4",
                    "POLTER5",
                    "POLTER6",
                    "POLTER7",
                    "POLTER8",
                    "POLTER9",
                    "POLTER10",
                    "POLTER11",
                    "POLTER12",
                    "POLTER13",
                    "POLTER14",
                    "POLTER15",
                    "POLTER16",
                    "POLTER17",
                    "POLTER18",
                    "POLTER19",
                    "POLTER20",
                    "GPS-Breite",
                    "GPS-Länge",
                    "GPS-Breite(DG)",
                    "GPS-Länge(DG)",
                    "GPS-Breite(CH)",
                    "GPS-Länge(CH)",
                    "Foto",
                    "Holzart",
                    "Holzsorte",
                    "Güte",
                    "AHL",
                    "Entrindung",
                    "Raummeter",
                    "Umrechnungsfaktor",
                    "Festmeter",
                    "Stück",
                    "dDM",
                    "dFM"
                } );

            if (idType == 4)
                cbFeldname.Items.AddRange( new object[] {
                    "WO_NAME",
                    "WO1",
                    "WO2",
                    "WO3",
                    "WO4",
                    "WO5",
                    "WO6",
                    "WO7",
                    "WO8",
                    "WO9",
                    "WO10"
                } );

            // Nummernfolgen fields; the default page that ReadKonfig creates for this section
            // starts with NF.
            if (idType == 5)
                cbFeldname.Items.AddRange( new object[] {
                    "NF",
                    "NF1",
                    "NF2",
                    "NF3",
                    "NF4"
                } );

            // Font and background colours share the same list. The grid stores the chosen colour
            // name as text.
            cbSchriftfarbe2.Items.AddRange( Globals.colors );
            cbHintergrundfarbe2.Items.AddRange( Globals.colors );

            cbSchriftgroesse2.Items.AddRange( Globals.schriftgroessen );

            // Every new dialog starts at the first Kopf and its first page.
            iKopf = 0;
            iSeite = 0;

            // Combo-Boxen anpassen
            lbKopf.Visible = idType < 3;
            // Only Liste and Lose have several Kopf elements with name, icon and contact flag. For
            // types 3 to 5 these controls and the Kopf buttons stay hidden.
            cbKopf.Visible = idType < 3;
            lbName.Visible = idType < 3;
            tbName.Visible = idType < 3;
            lbIcon.Visible = idType < 3;
            cbIcon.Visible = idType < 3;
            lbKontakt.Visible = idType < 3;
            checkKontakt.Visible = idType < 3;

            btKopfLoeschen.Visible = idType < 3;
            btNeuerKopf.Visible = idType < 3;

            // Kontakt and Brief start at zero width. checkKontakt_CheckedChanged widens them when
            // the Kopf's contact flag is on, and FillFelder sets that flag during ReadKonfig.
            columnKontakt.MinimumWidth = columnKontakt.Width = 0;
            columnBrief.MinimumWidth = columnBrief.Width = 0;

            // Label positions for the narrow layout, the same values as the unchecked branch of
            // checkKontakt_CheckedChanged.
            lbUeberschrift.Left = 170;
            lbEingabefeld.Left = 340;

            ReadKonfig();

            bChanged = false;
        }

        /// <summary>
        /// Reads the file as UTF-8 into a fresh XmlDocument, finds the section node for idType,
        /// then fills the controls. Because the document is replaced, any change not yet saved is
        /// lost, so callers offer Speichern first. Any error, including a missing Konfiguration,
        /// Oberflaeche or Kopfdaten element, ends up in a message box.
        /// </summary>
        private void ReadKonfig()
        {
            try
            {
                using (StreamReader sr = new StreamReader( Globals.konfigoberflaeche, System.Text.Encoding.UTF8 ))
                {
                    doc = new XmlDocument();
                    doc.Load( sr );

                    // Kopfdaten
                    node_konfig = doc.SelectSingleNode( "Konfiguration" );
                    node_kopfdaten = node_konfig.SelectSingleNode( "Oberflaeche" ).SelectSingleNode( "Kopfdaten" );

                    // Liste
                    if (idType == 1)
                        node_kopfdaten_liste = node_kopfdaten.SelectSingleNode( "Liste" );

                    // Lose
                    if (idType == 2)
                        node_kopfdaten_liste = node_kopfdaten.SelectSingleNode( "Lose" );

                    // Polter
                    if (idType == 3)
                        node_kopfdaten_liste = node_kopfdaten.SelectSingleNode( "Polter" );

                    // Waldorte
                    if (idType == 4)
                        node_kopfdaten_liste = node_kopfdaten.SelectSingleNode( "Waldorte" );

                    // Nummernfolgen
                    if (idType == 5)
                    {
                        // The Nummernfolgen section is created on demand with one Seite holding
                        // one NF field with default widths and colours. It exists only in memory
                        // until Speichern writes the file.
                        if (node_kopfdaten.SelectSingleNode( "Nummernfolgen" ) == null)
                        {
                            // Headerknoten erzeugen
                            XmlElement node_nf = doc.CreateElement( "Nummernfolgen" );
                            node_kopfdaten.AppendChild( node_nf );

                            //Headerseite
                            XmlElement node_kopfdaten_liste_kopf_seite = doc.CreateElement( "Seite" );
                            node_nf.AppendChild( node_kopfdaten_liste_kopf_seite );

                            // Headerfeld
                            XmlElement node_kopfdaten_liste_kopf_seite_feld_neu = doc.CreateElement( "Feld" );
                            // The new field carries the child elements that Feld and UpdateFelder
                            // read: Feldname, UeberText, UeberBreite, FeldBreite, both colours,
                            // Pruefung, Stellen, CR, Preset and Abstand. The grid can therefore
                            // show it without further additions.
                            node_kopfdaten_liste_kopf_seite_feld_neu.InnerXml = "<Feldname>NF</Feldname><UeberText>NF:</UeberText><UeberBreite>200</UeberBreite><FeldBreite>250</FeldBreite><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>White</Hintergrundfarbe><Pruefung>frei</Pruefung><Stellen/><CR>True</CR><Preset>False</Preset><Abstand>0</Abstand>";
                            node_kopfdaten_liste_kopf_seite.AppendChild( node_kopfdaten_liste_kopf_seite_feld_neu );
                        }

                        node_kopfdaten_liste = node_kopfdaten.SelectSingleNode( "Nummernfolgen" );
                    }

                    FillFelder();

                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show( ex.Message );
            }
        }

        /// <summary>
        /// Rebuilds the Kopf and page lists, the header controls and all grid rows from the
        /// document at iKopf and iSeite. Every structural change calls it afterwards. It also
        /// repoints node_kopfdaten_liste_kopf_seite and the field list, so it must run before code
        /// that works on a newly selected page.
        /// </summary>
        private void FillFelder()
        {
            // Filling cbKopf and cbSeite raises their SelectedIndexChanged. With bCanSelect false
            // those handlers neither prompt nor reload.
            bCanSelect = false;

            if (idType < 3)
            {
                cbKopf.Items.Clear();

                // One int entry per Kopf element, numbered from 1, so setting SelectedItem to
                // iKopf + 1 selects the matching entry.
                for (int nodeindex = 0; nodeindex < node_kopfdaten_liste.SelectNodes( "Kopf" ).Count; nodeindex++)
                    cbKopf.Items.Add( nodeindex + 1 );

                cbKopf.SelectedItem = iKopf + 1;

                node_kopfdaten_liste_kopf = node_kopfdaten_liste.SelectNodes( "Kopf" )[iKopf];
            }
            else
                node_kopfdaten_liste_kopf = node_kopfdaten_liste;

            cbSeite.Items.Clear();
            // Pages are listed the same way for all five types; for types 3 to 5 they are the
            // section's own children.
            for (int nodeindex = 0; nodeindex < node_kopfdaten_liste_kopf.SelectNodes( "Seite" ).Count; nodeindex++)
                cbSeite.Items.Add( nodeindex + 1 );

            cbSeite.SelectedItem = iSeite + 1;

            // bCanSelect comes back on before tbName and cbIcon are set. Their handlers set
            // bChanged regardless of the flag, which is why the loaders reset bChanged afterwards.
            bCanSelect = true;

            // For types 3 to 5 these lookups on the section node may find no Text or Icon. Those
            // nodes are used only when idType is below 3.
            node_kopfdaten_liste_kopf_text = node_kopfdaten_liste_kopf.SelectSingleNode( "Text" );
            node_kopfdaten_liste_kopf_icon = node_kopfdaten_liste_kopf.SelectSingleNode( "Icon" );
            // If iSeite is out of range, the node list yields null and the next line throws.
            node_kopfdaten_liste_kopf_seite = node_kopfdaten_liste_kopf.SelectNodes( "Seite" )[iSeite];
            node_kopfdaten_liste_kopf_seite_felder = node_kopfdaten_liste_kopf_seite.SelectNodes( "Feld" );

            if (idType < 3)
            {
                tbName.Text = node_kopfdaten_liste_kopf_text.InnerText;
                cbIcon.SelectedItem = node_kopfdaten_liste_kopf_icon.InnerText;

                // A Kopf without Kontakt gets an empty one, so UpdateFelder can always write the
                // flag. Only "1" checks the box.
                if (node_kopfdaten_liste_kopf.SelectSingleNode( "Kontakt" ) == null)
                {
                    XmlElement node = doc.CreateElement( "Kontakt" );
                    node.InnerText = "";
                    node_kopfdaten_liste_kopf.AppendChild( node );
                }

                node_kopfdaten_liste_kopf_kontakt = node_kopfdaten_liste_kopf.SelectSingleNode( "Kontakt" );
                // Setting Checked fires checkKontakt_CheckedChanged, which widens or hides the
                // Kontakt and Brief columns and adds or removes "Suche" among the field names.
                checkKontakt.Checked = node_kopfdaten_liste_kopf_kontakt.InnerText == "1";
            }
            else
                checkKontakt.Checked = false;

            // Rows are rebuilt from scratch, one per Feld, in document order.
            grid.Rows.Clear();
            for (int i = 0; i < node_kopfdaten_liste_kopf_seite_felder.Count; i++)
            {
                Feld( i );
            }

            ActualizeGesamt();
        }

        /// <summary>
        /// Adds grid row i for Feld element i after normalising the element. Abstand is added as
        /// "0" when absent, any Schriftgroesse child is removed, and for types 1 and 2 Kontakt and
        /// Brief are added when absent. These changes alter the document and reach the file on the
        /// next save. Each Feld needs the child elements read below, or the row construction
        /// throws.
        /// </summary>
        private void Feld( int i )
        {
            if (node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Abstand" ) == null)
            {
                XmlElement node = doc.CreateElement( "Abstand" );
                node.InnerText = "0";
                node_kopfdaten_liste_kopf_seite_felder[i].AppendChild( node );
            }

            if (node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Schriftgroesse" ) != null)
                node_kopfdaten_liste_kopf_seite_felder[i].RemoveChild( node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Schriftgroesse" ) );

            string kontakt = "";
            string brief = "";

            if (idType < 3)
            {
                if (node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Kontakt" ) == null)
                {
                    XmlElement node_kontakt = doc.CreateElement( "Kontakt" );
                    node_kontakt.InnerText = "";
                    node_kopfdaten_liste_kopf_seite_felder[i].AppendChild( node_kontakt );
                }

                kontakt = node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Kontakt" ).InnerText;

                if (node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Brief" ) == null)
                {
                    XmlElement node_brief = doc.CreateElement( "Brief" );
                    // An absent Brief defaults to "True" only for a field that has a contact and
                    // is not Suche. Speichern removes Brief again wherever Kontakt is empty or the
                    // field is Suche.
                    if ((kontakt != "") && (node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Feldname" ).InnerText != "Suche"))
                        node_brief.InnerText = "True";
                    else
                        node_brief.InnerText = "False";

                    node_kopfdaten_liste_kopf_seite_felder[i].AppendChild( node_brief );
                }

                brief = node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Brief" ).InnerText;
            }

            // Cells follow column order 0 to 19: a label such as Feld03 for i = 2, Feldname,
            // Kontakt, Brief, spacer, UeberText, UeberBreite, spacer, FeldBreite, font colour,
            // background colour, Pruefung, Stellen, Preset, CR, Abstand, the total (filled by
            // ActualizeGesamt), then the delete, up and down markers.
            Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row( new string[] {
                string.Format("Feld{0:00}", i + 1),
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("Feldname").InnerText,
                kontakt,
                brief,
                "",
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("UeberText").InnerText,
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("UeberBreite").InnerText,
                "",
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("FeldBreite").InnerText,
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("Schriftfarbe").InnerText,
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("Hintergrundfarbe").InnerText,
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("Pruefung").InnerText,
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("Stellen").InnerText,
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("Preset").InnerText,
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("CR").InnerText,
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode("Abstand").InnerText,
                "",
                "X",
                "˄",
                "˅"
            } );

            // Same height as grid.RowHeight.
            row.Height = 23;

            grid.Rows.Add( row );
        }

        /// <summary>
        /// Writes a running width total into column 16: UeberBreite + FeldBreite + Abstand, summed
        /// over the rows of one display line. A row whose CR is True or "1" closes the line; its
        /// total is copied back into the earlier rows of that line and the sum restarts. Example:
        /// row 0 with 200, 250, 0 and CR False, row 1 with 100, 150, 10 and CR True. Row 0 first
        /// shows 450 ‰, row 1 shows 710 ‰, then row 0 becomes 710 ‰. Rows after the last CR keep
        /// partial sums.
        /// </summary>
        private void ActualizeGesamt()
        {
            int iGesamt = 0;

            for (int row = 0; row < grid.Rows.Count; row++)
            {
                // Both widths go through int.Parse, so an empty or non-numeric width cell throws
                // here. Abstand goes through Program.ConvertToInt instead.
                iGesamt += int.Parse( grid.Cells[row, 6].Text ) + int.Parse( grid.Cells[row, 8].Text ) + Program.ConvertToInt( grid.Cells[row, 15].Text );

                grid.Cells[row, 16].Data = iGesamt.ToString() + " ‰";

                // Both spellings of the CR flag, "True" and "1", close a line.
                if ((string)grid.Cells[row, 14].Data == "True" || (string)grid.Cells[row, 14].Data == "1")
                {
                    // The walk back covers only rows whose CR is false; the previous closing row
                    // stops it, so each line gets its own total.
                    for (int rowback = row - 1; rowback >= 0; rowback--)
                    {
                        if ((string)grid.Cells[rowback, 14].Data == "False" || (string)grid.Cells[rowback, 14].Data == "0")
                            grid.Cells[rowback, 16].Data = iGesamt.ToString() + " ‰";
                        else
                            break;
                    }

                    iGesamt = 0;
                }
            }
        }

        /// <summary>
        /// EndEdit first commits a cell editor that is still open, so UpdateFelder inside Speichern
        /// reads the new value. The form closes only if the file was written.
        /// </summary>
        private void btSpeichern_Click( object sender, EventArgs e )
        {
            grid.EndEdit();

            if (Speichern())
                Close();
        }

        /// <summary>
        /// Copies the header controls and every grid row back into the current Kopf and Seite
        /// nodes, row i into Feld i. The spacer, total and button columns are not stored. It
        /// changes only the document, not the file, and must run before code that rebuilds the grid
        /// from the document, or grid edits are lost.
        /// </summary>
        private void UpdateFelder()
        {
            if (idType < 3)
            {
                node_kopfdaten_liste_kopf_text.InnerText = tbName.Text;
                node_kopfdaten_liste_kopf_icon.InnerText = (string)cbIcon.SelectedItem;
                // The Kopf's Kontakt is written as "1" or "0", while FillFelder creates it empty.
                node_kopfdaten_liste_kopf_kontakt.InnerText = checkKontakt.Checked ? "1" : "0";
            }

            for (int i = 0; i < node_kopfdaten_liste_kopf_seite_felder.Count; i++)
            {
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Feldname" ).InnerText = grid.Cells[i, 1].Text;
                // Feld elements have Kontakt and Brief only for types 1 and 2, where Feld adds
                // them.
                if (idType < 3)
                {
                    node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Kontakt" ).InnerText = grid.Cells[i, 2].Text;
                    node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Brief" ).InnerText = grid.Cells[i, 3].Text;
                }
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "UeberText" ).InnerText = grid.Cells[i, 5].Text;
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "UeberBreite" ).InnerText = grid.Cells[i, 6].Text;
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "FeldBreite" ).InnerText = grid.Cells[i, 8].Text;
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Schriftfarbe" ).InnerText = grid.Cells[i, 9].Text;
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Hintergrundfarbe" ).InnerText = grid.Cells[i, 10].Text;
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Pruefung" ).InnerText = grid.Cells[i, 11].Text;
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Stellen" ).InnerText = grid.Cells[i, 12].Text;
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Preset" ).InnerText = grid.Cells[i, 13].Text;
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "CR" ).InnerText = grid.Cells[i, 14].Text;
                node_kopfdaten_liste_kopf_seite_felder[i].SelectSingleNode( "Abstand" ).InnerText = grid.Cells[i, 15].Text;
            }
        }

        /// <summary>
        /// Validates and writes the whole document, returning true only when the file was written.
        /// It first copies the grid into the document. Then, per Kopf (one pass for types 3 to 5),
        /// it drops Brief where it does not apply, compares every field name with all later ones,
        /// and drops all Brief elements of a Kopf in which none is "False". Cancelling a duplicate
        /// warning rebuilds the grid and returns false without writing, while the document keeps
        /// the copied edits.
        /// </summary>
        private bool Speichern()
        {
            UpdateFelder();

            int maxnode;
            // Only Liste and Lose have several Kopf elements; for the other types the section
            // itself is the single unit.
            if (idType < 3)
                maxnode = node_kopfdaten_liste.SelectNodes( "Kopf" ).Count;
            else
                maxnode = 1;

            for (int nodeindex = 0; nodeindex < maxnode; nodeindex++)
            {
                XmlNodeList node_kopfdaten_liste_kopf_seite;

                if (idType < 3)
                    node_kopfdaten_liste_kopf_seite = node_kopfdaten_liste.SelectNodes( "Kopf" )[nodeindex].SelectNodes( "Seite" );
                else
                    node_kopfdaten_liste_kopf_seite = node_kopfdaten_liste.SelectNodes( "Seite" );

                // Stays true unless some Brief in this Kopf reads "False". It is checked only
                // after all pages of the Kopf are scanned.
                bool nobrief = true;

                for (int seite = 0; seite < node_kopfdaten_liste_kopf_seite.Count; seite++)
                {
                    for (int feld = 0; feld < node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" ).Count; feld++)
                    {
                        // Brief only applies to fields that have a contact other than Suche, so it
                        // is removed from the rest. Fields with no Kontakt element are left
                        // untouched.
                        if (node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Kontakt" ) != null)
                            if (node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Kontakt" ).InnerText == "" ||
                                node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Feldname" ).InnerText == "Suche")
                                if (node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Brief" ) != null)
                                    node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].RemoveChild( node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Brief" ) );

                        if (node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Brief" ) != null)
                            if (node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Brief" ).InnerText == "False")
                                nobrief = false;

                        string sfeldname = node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Feldname" ).InnerText;

                        // The duplicate search starts at the current Kopf and only looks forward,
                        // through the rest of this Kopf and all later ones, so each pair of fields
                        // is compared once. Suche may repeat freely.
                        for (int nodeindex2 = nodeindex; nodeindex2 < maxnode; nodeindex2++)
                        {
                            XmlNodeList node_kopfdaten_liste_kopf_seite2;

                            if (idType < 3)
                                node_kopfdaten_liste_kopf_seite2 = node_kopfdaten_liste.SelectNodes( "Kopf" )[nodeindex2].SelectNodes( "Seite" );
                            else
                                node_kopfdaten_liste_kopf_seite2 = node_kopfdaten_liste.SelectNodes( "Seite" );

                            for (int seite2 = 0; seite2 < node_kopfdaten_liste_kopf_seite2.Count; seite2++)
                            {
                                // In the current Kopf, pages before seite were already compared
                                // with this field, so the page loop jumps straight to seite.
                                if (nodeindex2 == nodeindex && seite2 == 0)
                                    seite2 = seite;

                                for (int feld2 = 0; feld2 < node_kopfdaten_liste_kopf_seite2[seite2].SelectNodes( "Feld" ).Count; feld2++)
                                {
                                    // On the field's own page the loop jumps past feld, and the
                                    // bounds check below covers the last field. Example: feld = 2
                                    // on a page of three fields sets feld2 to 3, so nothing is
                                    // compared on that page.
                                    if (nodeindex2 == nodeindex && seite2 == seite && feld2 == 0)
                                        feld2 = feld + 1;

                                    if (feld2 < node_kopfdaten_liste_kopf_seite2[seite2].SelectNodes( "Feld" ).Count)
                                    {
                                        string sfeldname2 = node_kopfdaten_liste_kopf_seite2[seite2].SelectNodes( "Feld" )[feld2].SelectSingleNode( "Feldname" ).InnerText;

                                        if (((sfeldname != "Suche") && sfeldname == sfeldname2))
                                        {
                                            // OK accepts the repeat and continues searching, so
                                            // several warnings can appear in one save. Cancel
                                            // aborts the save.
                                            if (MessageBox.Show( "Achtung, Feld '" + sfeldname + "' wird mehrmals verwendet!", "Frage", MessageBoxButtons.OKCancel ) == DialogResult.Cancel)
                                            {
                                                // Brief elements removed above stay removed in the
                                                // document, and the rebuilt grid shows that state.
                                                FillFelder();
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // When every Brief in this Kopf is "True" or absent, all Brief elements of the
                // Kopf are removed.
                if (nobrief)
                {
                    for (int seite = 0; seite < node_kopfdaten_liste_kopf_seite.Count; seite++)
                    {
                        for (int feld = 0; feld < node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" ).Count; feld++)
                        {
                            if (node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Brief" ) != null)
                                node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].RemoveChild( node_kopfdaten_liste_kopf_seite[seite].SelectNodes( "Feld" )[feld].SelectSingleNode( "Brief" ) );
                        }
                    }
                }
            }

            try
            {
                // The file is overwritten as UTF-8 with indented XML. Nothing is written when a
                // step above returned early.
                using (StreamWriter sw = new StreamWriter( Globals.konfigoberflaeche, false, System.Text.Encoding.UTF8  ))
                {
                    Konvertieren.Konverieren.CollapseEmptyElements( doc );
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    XmlWriter writer = XmlWriter.Create( sw, settings );

                    doc.Save( writer );

                    sw.Close();

                    return true;
                }
            }
            catch (Exception ex)
            {
                // A write error is shown and reported as false, so btSpeichern_Click keeps the
                // form open.
                MessageBox.Show( ex.Message );
                return false;
            }
        }

        /// <summary>
        /// Appends a copy of the page's last child and gives it the field name that follows the
        /// copied one in cbFeldname; all other settings come from the copy. Example for Liste:
        /// after LISTE5 comes LISTE6. A name not in the list (IndexOf returns -1) becomes the first
        /// entry, LISTE. The last entry keeps its name, which Speichern then warns about unless it
        /// is Suche.
        /// </summary>
        private void btNeuesFeld_Click( object sender, EventArgs e )
        {
            // Pending grid edits go into the document first, because FillFelder below rebuilds the
            // grid from it.
            UpdateFelder();

            // LastChild serves as the template, so the page's last child must be a Feld element.
            XmlNode node_kopfdaten_liste_kopf_seite_feld_neu = node_kopfdaten_liste_kopf_seite.LastChild.Clone();
            node_kopfdaten_liste_kopf_seite.AppendChild( node_kopfdaten_liste_kopf_seite_feld_neu );

            int index = cbFeldname.Items.IndexOf( node_kopfdaten_liste_kopf_seite_feld_neu.SelectSingleNode( "Feldname" ).InnerText );
            if (index < cbFeldname.Items.Count - 1)
                node_kopfdaten_liste_kopf_seite_feld_neu.SelectSingleNode( "Feldname" ).InnerText = (string)cbFeldname.Items[index + 1];

            FillFelder();

            bChanged = true;
        }

        /// <summary>
        /// After confirmation, removes every field of the current page except the first, so a page
        /// never ends up empty. Nothing is written until Speichern.
        /// </summary>
        private void btLeeren_Click( object sender, EventArgs e )
        {
            if (MessageBox.Show( "Wollen Sie alle Felder löschen?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
            {
                for (int i = 1; i < node_kopfdaten_liste_kopf_seite_felder.Count; i++)
                    node_kopfdaten_liste_kopf_seite.RemoveChild( node_kopfdaten_liste_kopf_seite_felder[i] );

                FillFelder();

                bChanged = true;
            }
        }

        /// <summary>
        /// Copies the value from the editor control back into the edited cell. Text and numbers are
        /// trimmed, and combo boxes give their selected item. Header cells are never changed. The
        /// totals are recomputed because a width or Abstand may have changed.
        /// </summary>
        private void grid_AfterCustomEdit( object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e )
        {
            if (!e.Cell.Header && e.Cell.Column == columnFeldname)
                e.Cell.Data = (string)cbFeldname.SelectedItem;

            if (!e.Cell.Header && e.Cell.Column == columnKontakt)
                e.Cell.Data = (string)cbKontakt.SelectedItem;

            if (!e.Cell.Header && e.Cell.Column == columnText)
                e.Cell.Data = tbText.Text.Trim();

            if (!e.Cell.Header && e.Cell.Column == columnBreite)
                e.Cell.Data = tbBreite.Text.Trim();

            if (!e.Cell.Header && e.Cell.Column == columnBreite2)
                e.Cell.Data = tbBreite2.Text.Trim();

            if (!e.Cell.Header && e.Cell.Column == columnSchriftfarbe2)
                e.Cell.Data = (string)cbSchriftfarbe2.SelectedItem;

            if (!e.Cell.Header && e.Cell.Column == columnHintergrundfarbe2)
                e.Cell.Data = (string)cbHintergrundfarbe2.SelectedItem;

            if (!e.Cell.Header && e.Cell.Column == columnPruefung)
                e.Cell.Data = (string)cbPruefung.SelectedItem;

            if (!e.Cell.Header && e.Cell.Column == columnStellen)
                e.Cell.Data = (string)cbStellen.SelectedItem;

            if (!e.Cell.Header && e.Cell.Column == columnAbstand)
                e.Cell.Data = tbAbstand.Text.Trim();

            e.Cell.Selected = false;
            e.Cell.Selected = true;

            ActualizeGesamt();
        }

        /// <summary>
        /// Prepares the editor control before a cell opens: the cell's current text is preselected.
        /// For Kontakt, Pruefung and Stellen, the choices are first rebuilt from the row's field
        /// name. bCanSelect is off meanwhile, so these selections do not set bChanged through the
        /// shared SelectedIndexChanged handler.
        /// </summary>
        private void grid_BeforeCustomEdit( object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e )
        {
            bCanSelect = false;

            if (!e.Cell.Header && e.Cell.Column == columnFeldname)
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;

            if (!e.Cell.Header && e.Cell.Column == columnKontakt)
            {
                cbKontakt.Items.Clear();
                // The field Suche picks one whole contact group, Kontakte1 to Kontakte5. Every
                // other field picks an entry within a group, Kontakte1-1 to Kontakte5-15, or none
                // through the empty first entry.
                if (grid.Cells[grid.ActiveRowIndex, 1].Text == "Suche")
                    cbKontakt.Items.AddRange( new object[] { "Kontakte1", "Kontakte2", "Kontakte3", "Kontakte4", "Kontakte5" } );
                else
                    cbKontakt.Items.AddRange( new object[] {
                        "",
                        "Kontakte1-1",
                        "Kontakte1-2",
                        "Kontakte1-3",
                        "Kontakte1-4",
                        "Kontakte1-5",
                        "Kontakte1-6",
                        "Kontakte1-7",
                        "Kontakte1-8",
                        "Kontakte1-9",
                        "Kontakte1-10",
                        "Kontakte1-11",
                        "Kontakte1-12",
                        "Kontakte1-13",
                        "Kontakte1-14",
                        "Kontakte1-15",
                        "Kontakte2-1",
                        "Kontakte2-2",
                        "Kontakte2-3",
                        "Kontakte2-4",
                        "Kontakte2-5",
                        "Kontakte2-6",
                        "Kontakte2-7",
                        "Kontakte2-8",
                        "Kontakte2-9",
                        "Kontakte2-10",
                        "Kontakte2-11",
                        "Kontakte2-12",
                        "Kontakte2-13",
                        "Kontakte2-14",
                        "Kontakte2-15",
                        "Kontakte3-1",
                        "Kontakte3-2",
                        "Kontakte3-3",
                        "Kontakte3-4",
                        "Kontakte3-5",
                        "Kontakte3-6",
                        "Kontakte3-7",
                        "Kontakte3-8",
                        "Kontakte3-9",
                        "Kontakte3-10",
                        "Kontakte3-11",
                        "Kontakte3-12",
                        "Kontakte3-13",
                        "Kontakte3-14",
                        "Kontakte3-15",
                        "Kontakte4-1",
                        "Kontakte4-2",
                        "Kontakte4-3",
                        "Kontakte4-4",
                        "Kontakte4-5",
                        "Kontakte4-6",
                        "Kontakte4-7",
                        "Kontakte4-8",
                        "Kontakte4-9",
                        "Kontakte4-10",
                        "Kontakte4-11",
                        "Kontakte4-12",
                        "Kontakte4-13",
                        "Kontakte4-14",
                        "Kontakte4-15",
                        "Kontakte5-1",
                        "Kontakte5-2",
                        "Kontakte5-3",
                        "Kontakte5-4",
                        "Kontakte5-5",
                        "Kontakte5-6",
                        "Kontakte5-7",
                        "Kontakte5-8",
                        "Kontakte5-9",
                        "Kontakte5-10",
                        "Kontakte5-11",
                        "Kontakte5-12",
                        "Kontakte5-13",
                        "Kontakte5-14",
                        "Kontakte5-15"
                    } );
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            }

            if (!e.Cell.Header && e.Cell.Column == columnText)
                tbText.Text = e.Cell.Text;

            if (!e.Cell.Header && e.Cell.Column == columnBreite)
                tbBreite.Text = e.Cell.Text;

            if (!e.Cell.Header && e.Cell.Column == columnBreite2)
                tbBreite2.Text = e.Cell.Text;

            if (!e.Cell.Header && e.Cell.Column == columnSchriftfarbe2)
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;

            if (!e.Cell.Header && e.Cell.Column == columnHintergrundfarbe2)
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;

            if (!e.Cell.Header && e.Cell.Column == columnPruefung)
            {
                cbPruefung.Items.Clear();
                // Pruefung choices depend on the field name. LISTE adds "Stellen", Foto adds
                // "Frage", and WO1 to WO10 add "123", "abc" and "abc0". Every other field gets
                // only "nein", "fix" and "frei".
                if (grid.Cells[grid.ActiveRowIndex, 1].Text == "LISTE")
                    cbPruefung.Items.AddRange( new object[] { "nein", "fix", "frei", "Stellen" } );
                else
                    if (grid.Cells[grid.ActiveRowIndex, 1].Text == "Foto")
                    cbPruefung.Items.AddRange( new object[] { "nein", "fix", "frei", "Frage" } );
                else
                        if (grid.Cells[grid.ActiveRowIndex, 1].Text == "WO1" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "WO2" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "WO3" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "WO4" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "WO5" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "WO6" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "WO7" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "WO8" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "WO9" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "WO10" )
                    cbPruefung.Items.AddRange( new object[] { "nein", "fix", "frei", "123", "abc", "abc0" } );
                else
                    cbPruefung.Items.AddRange( new object[] { "nein", "fix", "frei" } );

                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            }

            if (!e.Cell.Header && e.Cell.Column == columnStellen)
            {
                cbStellen.Items.Clear();
                // Stellen choices: LISTE uses Globals.stellen15, LOS and POLTER use
                // Globals.stellen7, and WO1 to WO6 use Globals.stellen10. All remaining names use
                // Globals.stellen40, except DATUM, HNRSET, GRUPPE, GPS-Länge and GPS-Breite, which
                // get an empty list.
                if (grid.Cells[grid.ActiveRowIndex, 1].Text == "LISTE")
                    cbStellen.Items.AddRange( Globals.stellen15 );
                else
                    if (grid.Cells[grid.ActiveRowIndex, 1].Text == "LOS")
                    cbStellen.Items.AddRange( Globals.stellen7 );
                else
                        if (grid.Cells[grid.ActiveRowIndex, 1].Text == "POLTER")
                    cbStellen.Items.AddRange( Globals.stellen7 );
                else
                            if (grid.Cells[grid.ActiveRowIndex, 1].Text == "WO1" ||
                    grid.Cells[grid.ActiveRowIndex, 1].Text == "WO2" ||
                    grid.Cells[grid.ActiveRowIndex, 1].Text == "WO3" ||
                    grid.Cells[grid.ActiveRowIndex, 1].Text == "WO4" ||
                    grid.Cells[grid.ActiveRowIndex, 1].Text == "WO5" ||
                    grid.Cells[grid.ActiveRowIndex, 1].Text == "WO6")
                    cbStellen.Items.AddRange( Globals.stellen10 );
                else
                    if (grid.Cells[grid.ActiveRowIndex, 1].Text != "DATUM" &&
                        grid.Cells[grid.ActiveRowIndex, 1].Text != "HNRSET" &&
                        grid.Cells[grid.ActiveRowIndex, 1].Text != "LOS" &&
                        grid.Cells[grid.ActiveRowIndex, 1].Text != "POLTER" &&
                        grid.Cells[grid.ActiveRowIndex, 1].Text != "GRUPPE" &&
                        grid.Cells[grid.ActiveRowIndex, 1].Text != "GPS-Länge" &&
                        grid.Cells[grid.ActiveRowIndex, 1].Text != "GPS-Breite")
                    cbStellen.Items.AddRange( Globals.stellen40 );

                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            }

            if (!e.Cell.Header && e.Cell.Column == columnAbstand)
                tbAbstand.Text = e.Cell.Text;

            bCanSelect = true;
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler of the grid's combo box editors. Choosing an entry
        /// ends the edit at once, so the choice reaches the cell without another click. bChanged is
        /// set only while bCanSelect is on, that is for user choices.
        /// </summary>
        private void cbFeldname_SelectedIndexChanged( object sender, EventArgs e )
        {
            grid.EndEdit();

            if (bCanSelect)
                bChanged = true;
        }

        /// <summary>
        /// Handles clicks by column position. Column 14 (CR) refreshes the totals. The third column
        /// from the end deletes the row's field, the second moves it up and the last moves it down.
        /// Each of these pulls grid edits into the document, changes the page node and rebuilds the
        /// grid with FillFelder.
        /// </summary>
        private void grid_Click( object sender, EventArgs e )
        {
            if (grid.ActiveColumnIndex == 14)
            {
                ActualizeGesamt();
            }

            // Deletion needs at least two rows, so a page keeps one field.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3 && grid.Rows.Count > 1)
            {
                if (MessageBox.Show( "Wollen Sie das Feld löschen?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
                {
                    try
                    {
                        {
                            UpdateFelder(); //Sonst wird das alte Feld wieder eingefügt!

                            int index = grid.ActiveRowIndex;

                            // Auswahleinträge löschen
                            XmlNode node = null;
                            // Selection entries for a field are kept under
                            // Konfiguration/Daten/Kopfdaten, in a section named per type
                            // (Listendaten, Losdaten, Polter, Waldorte, Nummernfolgen), in a child
                            // named after the field.
                            if (idType == 1)
                                node = node_konfig.SelectSingleNode( "Daten" ).SelectSingleNode( "Kopfdaten" ).SelectSingleNode( "Listendaten" );
                            if (idType == 2)
                                node = node_konfig.SelectSingleNode( "Daten" ).SelectSingleNode( "Kopfdaten" ).SelectSingleNode( "Losdaten" );
                            if (idType == 3)
                                node = node_konfig.SelectSingleNode( "Daten" ).SelectSingleNode( "Kopfdaten" ).SelectSingleNode( "Polter" );
                            if (idType == 4)
                                node = node_konfig.SelectSingleNode( "Daten" ).SelectSingleNode( "Kopfdaten" ).SelectSingleNode( "Waldorte" );
                            if (idType == 5)
                                node = node_konfig.SelectSingleNode( "Daten" ).SelectSingleNode( "Kopfdaten" ).SelectSingleNode( "Nummernfolgen" );

                            if (node != null)
                            {
                                try
                                {
                                    // The field name is used as an XPath expression. A name that
                                    // does not parse, or any other error here, is swallowed by the
                                    // empty catch, and the field is still deleted below.
                                    if (node.SelectSingleNode( node_kopfdaten_liste_kopf_seite_felder[index].SelectSingleNode( "Feldname" ).InnerText ) != null)
                                    {
                                        if (node.SelectSingleNode( node_kopfdaten_liste_kopf_seite_felder[index].SelectSingleNode( "Feldname" ).InnerText ).HasChildNodes)
                                        {
                                            // RemoveAll clears the child's entries and attributes
                                            // but keeps the element itself.
                                            if (MessageBox.Show( "Auswahleinträge des Feldes ebenfalls löschen?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
                                                node.SelectSingleNode( node_kopfdaten_liste_kopf_seite_felder[index].SelectSingleNode( "Feldname" ).InnerText ).RemoveAll();
                                        }
                                    }
                                }
                                catch { }
                            }

                            node_kopfdaten_liste_kopf_seite.RemoveChild( node_kopfdaten_liste_kopf_seite_felder[index] );

                            FillFelder();

                            bChanged = true;
                        }
                    }
                    catch { }
                }

                grid.ActiveColumnIndex = -1;
            }

            // Moves the field one place up: the original is removed and a copy is inserted before
            // the previous field. Row 0 has no place above it and is excluded. Example: clicking
            // up on row 2 makes it row 1 after the rebuild.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
            {
                UpdateFelder();

                int index = grid.ActiveRowIndex;
                XmlNode node_feld = node_kopfdaten_liste_kopf_seite_felder[index].Clone();

                node_kopfdaten_liste_kopf_seite.RemoveChild( node_kopfdaten_liste_kopf_seite_felder[index] );
                node_kopfdaten_liste_kopf_seite.InsertBefore( node_feld, node_kopfdaten_liste_kopf_seite_felder[index - 1] );

                FillFelder();

                bChanged = true;
            }

            // Moves the field one place down by inserting the copy after the next field; the last
            // row is excluded.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
            {
                UpdateFelder();

                int index = grid.ActiveRowIndex;
                XmlNode node_feld = node_kopfdaten_liste_kopf_seite_felder[index].Clone();

                node_kopfdaten_liste_kopf_seite.RemoveChild( node_kopfdaten_liste_kopf_seite_felder[index] );
                node_kopfdaten_liste_kopf_seite.InsertAfter( node_feld, node_kopfdaten_liste_kopf_seite_felder[index + 1] );

                FillFelder();

                bChanged = true;
            }
        }

        /// <summary>
        /// Shared KeyDown handler of the text and number editors. Return commits the edit.
        /// </summary>
        private void tbBreite_KeyDown( object sender, KeyEventArgs e )
        {
            if (e.KeyCode == Keys.Return)
                grid.EndEdit();
        }

        /// <summary>
        /// Adds a page by copying the current Kopf's last page, switching to it and stripping it to
        /// its first field, so the new page starts with that field's settings. Pending changes are
        /// offered for saving first, and a failed save adds nothing. On No, grid edits not yet
        /// copied into the document are dropped by the rebuild. The new page exists only in memory
        /// until saved.
        /// </summary>
        private void btNeueSeite_Click( object sender, EventArgs e )
        {
            if (bChanged)
                if (MessageBox.Show( "Änderungen speichern?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
                    if (!Speichern())
                        return;

            XmlNode node_neu = node_kopfdaten_liste_kopf.SelectNodes( "Seite" )[node_kopfdaten_liste_kopf.SelectNodes( "Seite" ).Count - 1].Clone();
            node_kopfdaten_liste_kopf.AppendChild( node_neu );

            iSeite = node_kopfdaten_liste_kopf.SelectNodes( "Seite" ).Count - 1;

            // This first FillFelder points the page node and field list at the new page, so the
            // removal below affects the new page and not the page it was copied from.
            FillFelder();

            for (int i = 1; i < node_kopfdaten_liste_kopf_seite_felder.Count; i++)
                node_kopfdaten_liste_kopf_seite.RemoveChild( node_kopfdaten_liste_kopf_seite_felder[i] );

            FillFelder();

            bChanged = true;
        }

        /// <summary>
        /// Switching Kopf offers to save, then reloads the file at the new Kopf's first page; on No
        /// the reload discards unsaved changes. The handler is ignored while FillFelder fills the
        /// list.
        /// </summary>
        private void cbKopf_SelectedIndexChanged( object sender, EventArgs e )
        {
            if (bCanSelect)
            {
                if (bChanged)
                    if (MessageBox.Show( "Änderungen speichern?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
                        if (!Speichern())
                            return;

                iKopf = cbKopf.SelectedIndex;

                iSeite = 0;

                ReadKonfig();

                // Reset after the reload, because filling tbName and cbIcon sets bChanged.
                bChanged = false;
            }
        }

        /// <summary>
        /// Deletes the shown page, saves at once, then shows the page before it; the first page
        /// (index 0) cannot be deleted. The grid rows still belong to the removed page, so
        /// UpdateFelder inside Speichern writes into nodes no longer in the document, and the
        /// remaining pages are saved as the document holds them. Errors are swallowed by the empty
        /// catch.
        /// </summary>
        private void btSeiteLoeschen_Click( object sender, EventArgs e )
        {
            if (cbSeite.SelectedIndex > 0)
            {
                if (MessageBox.Show( "Seite löschen und Änderung speichern?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
                {
                    try
                    {
                        node_kopfdaten_liste_kopf.RemoveChild( node_kopfdaten_liste_kopf.SelectNodes( "Seite" )[iSeite] );

                        if (!Speichern())
                            return;

                        bChanged = false;

                        // The previous page always exists because index 0 is never deleted.
                        iSeite--;

                        ReadKonfig();

                        bChanged = false;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Closes at once when nothing changed. Otherwise Yes saves through btSpeichern_Click and
        /// No closes. The button's DialogResult is None, so a refused save keeps the form open.
        /// </summary>
        private void btAbbruch_Click( object sender, EventArgs e )
        {
            if (!bChanged)
                this.Close();
            else
            {
                if (MessageBox.Show( "Änderungen speichern?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
                {
                    // Going through btSpeichern_Click commits an open cell editor before saving. A
                    // refused or failed save returns here without closing.
                    btSpeichern_Click( sender, e );
                    return;
                }
                this.Close();
            }
        }

        /// <summary>
        /// Shared change handler of tbText, tbBreite, tbBreite2 and tbAbstand. Preloading an editor
        /// in grid_BeforeCustomEdit runs with bCanSelect off, so it does not count as a change.
        /// </summary>
        private void tbBreite_ValueChanged( object sender, EventArgs e )
        {
            if (bCanSelect)
                bChanged = true;
        }

        /// <summary>
        /// Selects the first three characters, enough for any value up to the maximum of 999, so
        /// typing replaces the old width.
        /// </summary>
        private void tbBreite_Enter( object sender, EventArgs e )
        {
            tbBreite.Select( 0, 3 );
        }

        private void tbBreite2_Enter( object sender, EventArgs e )
        {
            tbBreite2.Select( 0, 3 );
        }

        /// <summary>
        /// Leaving an editor commits its value into the cell. The other Leave handlers below do the
        /// same for their editors.
        /// </summary>
        private void tbBreite_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        private void tbBreite2_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        /// <summary>
        /// Opens the drop-down list as soon as the editor gets focus; the other Enter handlers of
        /// the combo editors do the same.
        /// </summary>
        private void cbFeldname_Enter( object sender, EventArgs e )
        {
            cbFeldname.DroppedDown = true;
        }

        private void cbFeldname_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        private void cbSchriftgroesse2_Enter( object sender, EventArgs e )
        {
            cbSchriftgroesse2.DroppedDown = true;
        }

        private void cbSchriftgroesse2_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        private void cbSchriftfarbe2_Enter( object sender, EventArgs e )
        {
            cbSchriftfarbe2.DroppedDown = true;
        }

        private void cbSchriftfarbe2_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        private void cbHintergrundfarbe2_Enter( object sender, EventArgs e )
        {
            cbHintergrundfarbe2.DroppedDown = true;
        }

        private void cbHintergrundfarbe2_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        private void cbPruefung_Enter( object sender, EventArgs e )
        {
            cbPruefung.DroppedDown = true;
        }

        private void cbPruefung_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        private void cbKontakt_Enter( object sender, EventArgs e )
        {
            cbKontakt.DroppedDown = true;
        }

        private void cbKontakt_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        /// <summary>
        /// Guards the Preset checkbox. It can be turned on only for LISTE1–LISTE40, LOS1–LOS40,
        /// POLTER1–POLTER8, WO1–WO10 and NF1–NF4. For GPS-Breite, GPS-Länge and their DG forms a
        /// hint says where position presets are configured; every other field gets a generic
        /// message. In both cases e.Cancel keeps the box unchecked. Turning Preset off passes
        /// without a check.
        /// </summary>
        private void grid_CheckBoxEdit( object sender, Resco.Controls.SmartGrid.CheckBoxEditEventArgs e )
        {
            if (grid.ActiveColumnIndex == 13) //Preset
            {
                if ((string)grid.Cells[grid.ActiveRowIndex, 13].Data == "False" || (string)grid.Cells[grid.ActiveRowIndex, 13].Data == "0")
                {
                    string sfeldname = grid.Cells[grid.ActiveRowIndex, 1].Text;
                    string[] felder = new string[] {
                        "LISTE1",
                        "LISTE2",
                        "LISTE3",
                        "LISTE4",
                        "LISTE5",
                        "LISTE6",
                        "LISTE7",
                        "LISTE8",
                        "LISTE9",
                        "LISTE10",
                        "LISTE11",
                        "LISTE12",
                        "LISTE13",
                        "LISTE14",
                        "LISTE15",
                        "LISTE16",
                        "LISTE17",
                        "LISTE18",
                        "LISTE19",
                        "LISTE20",
                        "LISTE21",
                        "LISTE22",
                        "LISTE23",
                        "LISTE24",
                        "LISTE25",
                        "LISTE26",
                        "LISTE27",
                        "LISTE28",
                        "LISTE29",
                        "LISTE30",
                        "LISTE31",
                        "LISTE32",
                        "LISTE33",
                        "LISTE34",
                        "LISTE35",
                        "LISTE36",
                        "LISTE37",
                        "LISTE38",
                        "LISTE39",
                        "LISTE40",
                        "LOS1",
                        "LOS2",
                        "LOS3",
                        "LOS4",
                        "LOS5",
                        "LOS6",
                        "LOS7",
                        "LOS8",
                        "LOS9",
                        "LOS10",
                        "LOS11",
                        "LOS12",
                        "LOS13",
                        "LOS14",
                        "LOS15",
                        "LOS16",
                        "LOS17",
                        "LOS18",
                        "LOS19",
                        "LOS20",
                        "LOS21",
                        "LOS22",
                        "LOS23",
                        "LOS24",
                        "LOS25",
                        "LOS26",
                        "LOS27",
                        "LOS28",
                        "LOS29",
                        "LOS30",
                        "LOS31",
                        "LOS32",
                        "LOS33",
                        "LOS34",
                        "LOS35",
                        "LOS36",
                        "LOS37",
                        "LOS38",
                        "LOS39",
                        "LOS40",
                        "POLTER1",
                        "POLTER2",
                        "POLTER3",
                        "POLTER4",
                        "POLTER5",
                        "POLTER6",
                        "POLTER7",
                        "POLTER8",
                        "WO1",
                        "WO2",
                        "WO3",
                        "WO4",
                        "WO5",
                        "WO6",
                        "WO7",
                        "WO8",
                        "WO9",
                        "WO10",
                        "NF1",
                        "NF2",
                        "NF3",
                        "NF4"
                    };

                    if (felder.Contains( sfeldname ))
                    {
                        bChanged = true;
                    }
                    else
                    {
                        if (sfeldname == "GPS-Breite" || sfeldname == "GPS-Länge" || sfeldname == "GPS-Breite(DG)" || sfeldname == "GPS-Länge(DG)")
                            MessageBox.Show( "Vorbelegung der zuletzt verwendeten Position ist nur unter Daten/Holzdaten/Optionen konfigurierbar und gilt dort für alle GPS-Felder!", "Achtung!" );
                        else
                            MessageBox.Show( "Aktion nicht möglich!", "Achtung!" );

                        e.Cancel = true;
                    }
                }
            }

            // CR decides where a display line ends. grid_Click refreshes the totals when column 14
            // is clicked.
            if (grid.ActiveColumnIndex == 14) //CR
            {
                bChanged = true;
            }
        }

        /// <summary>
        /// Same flow as cbKopf_SelectedIndexChanged, applied to pages: offer to save, then reload
        /// the file at the chosen page.
        /// </summary>
        private void cbSeite_SelectedIndexChanged( object sender, EventArgs e )
        {
            if (bCanSelect)
            {
                if (bChanged)
                    if (MessageBox.Show( "Änderungen speichern?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
                        if (!Speichern())
                            return;

                iSeite = cbSeite.SelectedIndex;

                ReadKonfig();

                bChanged = false;
            }
        }

        /// <summary>
        /// Deletes the shown Kopf (never the first) and removes or renumbers the menu keys in
        /// Listen-Auswahl or Los-Uebersicht that refer to Kopf numbers. It then saves and shows the
        /// previous Kopf. Errors are shown as a message; the file is written only by Speichern,
        /// after all menu changes succeeded.
        /// </summary>
        private void btKopfLoeschen_Click( object sender, EventArgs e )
        {
            if (cbKopf.SelectedIndex > 0)
            {
                if (MessageBox.Show( "Kopf löschen und Änderung speichern?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
                {
                    try
                    {
                        node_kopfdaten_liste.RemoveChild( node_kopfdaten_liste.SelectNodes( "Kopf" )[iKopf] );

                        // Menüeinträge in den Übersichten löschen und neu nummerieren
                        if (idType == 1 || idType == 2)
                        {
                            XmlNode node = null;
                            if (idType == 1)
                                node = node_konfig.SelectSingleNode( "Oberflaeche" ).SelectSingleNode( "Auswahl" ).SelectSingleNode( "Listen-Auswahl" );
                            if (idType == 2)
                                node = node_konfig.SelectSingleNode( "Oberflaeche" ).SelectSingleNode( "Auswahl" ).SelectSingleNode( "Los-Uebersicht" );
                            if (node != null)
                            {
                                if (node.SelectSingleNode( "Menue" ) != null)
                                {
                                    if (node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" ) != null)
                                    {
                                        // Menu keys are kept under Menue/Tab/Taste. Keys whose
                                        // Funktion text contains Listenkopf or Loskopf carry a
                                        // one-digit Kopf number.
                                        for (int index = 0; index < node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" ).Count; index++)
                                        {
                                            if (node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" ) != null)
                                            {
                                                for (int tabindex = 0; tabindex < node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" ).Count; tabindex++)
                                                {
                                                    if (idType == 1)
                                                        if (node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText.Contains( "Listenkopf" ))
                                                        {
                                                            // Reads the character at position 10, just after
                                                            // "Listenkopf" when the text starts with it, as the
                                                            // one-based Kopf number. A non-digit there throws,
                                                            // and the catch reports it before anything is saved.
                                                            int i = Int32.Parse( node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText.Substring( 10, 1 ) );
                                                            // Keys for the deleted Kopf (one-based iKopf + 1)
                                                            // are removed.
                                                            if (i == iKopf + 1)
                                                            {
                                                                node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].RemoveChild( node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex] );
                                                                // the next key moves up into this place
                                                                tabindex--;
                                                            }
                                                        }

                                                    if (idType == 2)
                                                        if (node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText.Contains( "Loskopf" ))
                                                        {
                                                            // Same reading for "Loskopf", which is seven letters
                                                            // long.
                                                            int i = Int32.Parse( node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText.Substring( 7, 1 ) );
                                                            if (i == iKopf + 1)
                                                            {
                                                                node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].RemoveChild( node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex] );
                                                                // the next key moves up into this place
                                                                tabindex--;
                                                            }
                                                        }
                                                }
                                                // A second pass closes the gap by lowering the
                                                // number of keys for later Kopf elements by one.
                                                // Example: deleting Kopf 2 (iKopf 1) removes
                                                // Listenkopf2 keys and turns Listenkopf3 into
                                                // Listenkopf2.
                                                for (int tabindex = 0; tabindex < node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" ).Count; tabindex++)
                                                {
                                                    if (idType == 1)
                                                        if (node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText.Contains( "Listenkopf" ))
                                                        {
                                                            int i = Int32.Parse( node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText.Substring( 10, 1 ) );
                                                            if (i > iKopf + 1)
                                                            {
                                                                node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText = "Listenkopf" + ( i - 1 ).ToString()[0];
                                                            }
                                                        }

                                                    if (idType == 2)
                                                        if (node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText.Contains( "Loskopf" ))
                                                        {
                                                            int i = Int32.Parse( node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText.Substring( 7, 1 ) );
                                                            if (i > iKopf + 1)
                                                            {
                                                                node.SelectSingleNode( "Menue" ).SelectNodes( "Tab" )[index].SelectNodes( "Taste" )[tabindex].SelectSingleNode( "Funktion" ).InnerText = "Loskopf" + ( i - 1 ).ToString()[0];
                                                            }
                                                        }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (!Speichern())
                            return;

                        bChanged = false;

                        // The previous Kopf exists because Kopf 0 is never deleted.
                        iKopf--;

                        ReadKonfig();

                        bChanged = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show( ex.Message );
                    }
                }
            }
        }

        /// <summary>
        /// Adds a Kopf by copying the section's last child, switching to it and trimming it to one
        /// page with one field; name, icon and contact flag come from the copy. Pending changes are
        /// offered for saving first. The new Kopf exists only in memory until saved, and no menu
        /// keys are created for it.
        /// </summary>
        private void btNeuerKopf_Click( object sender, EventArgs e )
        {
            if (bChanged)
                if (MessageBox.Show( "Änderungen speichern?", "Frage", MessageBoxButtons.YesNo ) == DialogResult.Yes)
                    if (!Speichern())
                        return;

            // LastChild serves as the template, so it must be a Kopf element.
            XmlNode node_neu = node_kopfdaten_liste.LastChild.Clone();
            node_kopfdaten_liste.AppendChild( node_neu );

            iKopf = node_kopfdaten_liste.SelectNodes( "Kopf" ).Count - 1;
            iSeite = 0;

            FillFelder();

            // Keeps only the first page of the new Kopf. node_kopfdaten_liste_kopf already points
            // at it after the FillFelder above.
            while (node_kopfdaten_liste_kopf.SelectNodes( "Seite" ).Count > 1)
                node_kopfdaten_liste_kopf.RemoveChild( node_kopfdaten_liste_kopf.SelectNodes( "Seite" )[1] );

            // The remaining page (iSeite 0) is then trimmed to its first field.
            for (int i = 1; i < node_kopfdaten_liste_kopf_seite_felder.Count; i++)
                node_kopfdaten_liste_kopf_seite.RemoveChild( node_kopfdaten_liste_kopf_seite_felder[i] );

            FillFelder();

            bChanged = true;
        }

        private void cbStellen_Enter( object sender, EventArgs e )
        {
            cbStellen.DroppedDown = true;
        }

        private void cbStellen_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        /// <summary>
        /// Icon and name changes set bChanged without checking bCanSelect, so loading a Kopf marks
        /// the form as changed and the loaders reset the flag afterwards.
        /// </summary>
        private void cbIcon_SelectedIndexChanged( object sender, EventArgs e )
        {
            grid.EndEdit();

            bChanged = true;
        }

        private void tbName_TextChanged( object sender, EventArgs e )
        {
            grid.EndEdit();

            bChanged = true;
        }

        /// <summary>
        /// Same selection as tbBreite_Enter, for the Abstand editor, which also has a maximum of
        /// 999.
        /// </summary>
        private void tbAbstand_Enter( object sender, EventArgs e )
        {
            tbAbstand.Select( 0, 3 );
        }

        private void tbAbstand_Leave( object sender, EventArgs e )
        {
            grid.EndEdit();
        }

        /// <summary>
        /// When the contact flag is on, shows the Kontakt and Brief columns at 100 and 40 pixels,
        /// moves the two header labels 120 pixels right to follow the columns, and offers Suche as
        /// a field name. Turning it off hides the columns at zero width, moves the labels back and
        /// removes Suche from the list.
        /// </summary>
        private void checkKontakt_CheckedChanged( object sender, EventArgs e )
        {
            if (checkKontakt.Checked)
            {
                columnKontakt.MinimumWidth = columnKontakt.Width = 100;
                columnBrief.MinimumWidth = columnBrief.Width = 40;

                lbUeberschrift.Left = 290;
                lbEingabefeld.Left = 460;

                cbFeldname.Items.Add( "Suche" );
            }
            else
            {
                columnKontakt.MinimumWidth = columnKontakt.Width = 0;
                columnBrief.MinimumWidth = columnBrief.Width = 0;

                lbUeberschrift.Left = 170;
                lbEingabefeld.Left = 340;

                cbFeldname.Items.Remove( "Suche" );
            }
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. The order of grid.Columns.Add fixes the column indexes used in code,
        /// from 0 (label) to 19 (down). The editor controls sit inside the grid as
        /// CellEditCustomControl; Brief, Preset and CR use checkboxes. The combo editors share
        /// cbFeldname_SelectedIndexChanged, and the number and text editors share
        /// tbBreite_ValueChanged and tbBreite_KeyDown. btAbbruch is the form's CancelButton, and
        /// the constructor resets its DialogResult to None.
        /// </summary>
        private void InitializeComponent()
        {
            btSpeichern = new System.Windows.Forms.Button();
            btLeeren = new System.Windows.Forms.Button();
            btNeuesFeld = new System.Windows.Forms.Button();
            lbUeberschrift = new System.Windows.Forms.Label();
            lbEingabefeld = new System.Windows.Forms.Label();
            grid = new Resco.Controls.SmartGrid.SmartGrid();
            columnFeld = new Resco.Controls.SmartGrid.Column();
            columnFeldname = new Resco.Controls.SmartGrid.Column();
            cbFeldname = new System.Windows.Forms.ComboBox();
            columnKontakt = new Resco.Controls.SmartGrid.Column();
            cbKontakt = new System.Windows.Forms.ComboBox();
            columnBrief = new Resco.Controls.SmartGrid.Column();
            columnSpace1 = new Resco.Controls.SmartGrid.Column();
            columnText = new Resco.Controls.SmartGrid.Column();
            tbText = new MyTextBox();
            columnBreite = new Resco.Controls.SmartGrid.Column();
            tbBreite = new System.Windows.Forms.NumericUpDown();
            columnSpace2 = new Resco.Controls.SmartGrid.Column();
            columnBreite2 = new Resco.Controls.SmartGrid.Column();
            tbBreite2 = new System.Windows.Forms.NumericUpDown();
            columnSchriftfarbe2 = new Resco.Controls.SmartGrid.Column();
            cbSchriftfarbe2 = new System.Windows.Forms.ComboBox();
            columnHintergrundfarbe2 = new Resco.Controls.SmartGrid.Column();
            cbHintergrundfarbe2 = new System.Windows.Forms.ComboBox();
            columnPruefung = new Resco.Controls.SmartGrid.Column();
            cbPruefung = new System.Windows.Forms.ComboBox();
            columnStellen = new Resco.Controls.SmartGrid.Column();
            cbStellen = new System.Windows.Forms.ComboBox();
            columnPreset = new Resco.Controls.SmartGrid.Column();
            columnCr = new Resco.Controls.SmartGrid.Column();
            columnAbstand = new Resco.Controls.SmartGrid.Column();
            columnGesamt = new Resco.Controls.SmartGrid.Column();
            tbAbstand = new System.Windows.Forms.NumericUpDown();
            columnLoeschen = new Resco.Controls.SmartGrid.Column();
            columnUp = new Resco.Controls.SmartGrid.Column();
            columnDown = new Resco.Controls.SmartGrid.Column();
            style1 = new Resco.Controls.SmartGrid.Style();
            cbSchriftgroesse2 = new System.Windows.Forms.ComboBox();
            btLoeschen = new System.Windows.Forms.Button();
            cbKopf = new System.Windows.Forms.ComboBox();
            lbKopf = new System.Windows.Forms.Label();
            btNeueSeite = new System.Windows.Forms.Button();
            btSeiteLoeschen = new System.Windows.Forms.Button();
            btAbbruch = new System.Windows.Forms.Button();
            cbIcon = new System.Windows.Forms.ComboBox();
            lbIcon = new System.Windows.Forms.Label();
            lbName = new System.Windows.Forms.Label();
            tbName = new MyTextBox();
            cbSeite = new System.Windows.Forms.ComboBox();
            lbSeite = new System.Windows.Forms.Label();
            btKopfLoeschen = new System.Windows.Forms.Button();
            btNeuerKopf = new System.Windows.Forms.Button();
            checkKontakt = new System.Windows.Forms.CheckBox();
            lbKontakt = new System.Windows.Forms.Label();
            grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tbBreite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbBreite2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbAbstand).BeginInit();
            SuspendLayout();
            // 
            // btSpeichern
            // 
            btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            btSpeichern.Location = new System.Drawing.Point(1054, 600);
            btSpeichern.Name = "btSpeichern";
            btSpeichern.Size = new System.Drawing.Size(100, 50);
            btSpeichern.TabIndex = 2;
            btSpeichern.Text = "Speichern";
            btSpeichern.UseVisualStyleBackColor = true;
            btSpeichern.Click += btSpeichern_Click;
            // 
            // btLeeren
            // 
            btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            btLeeren.Location = new System.Drawing.Point(149, 600);
            btLeeren.Name = "btLeeren";
            btLeeren.Size = new System.Drawing.Size(100, 50);
            btLeeren.TabIndex = 20;
            btLeeren.Text = "Alle Löschen";
            btLeeren.UseVisualStyleBackColor = true;
            btLeeren.Click += btLeeren_Click;
            // 
            // btNeuesFeld
            // 
            btNeuesFeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            btNeuesFeld.Location = new System.Drawing.Point(28, 600);
            btNeuesFeld.Name = "btNeuesFeld";
            btNeuesFeld.Size = new System.Drawing.Size(100, 50);
            btNeuesFeld.TabIndex = 19;
            btNeuesFeld.Text = "Neues Feld";
            btNeuesFeld.UseVisualStyleBackColor = true;
            btNeuesFeld.Click += btNeuesFeld_Click;
            // 
            // lbUeberschrift
            // 
            lbUeberschrift.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            lbUeberschrift.Location = new System.Drawing.Point(288, 103);
            lbUeberschrift.Name = "lbUeberschrift";
            lbUeberschrift.Size = new System.Drawing.Size(163, 23);
            lbUeberschrift.TabIndex = 27;
            lbUeberschrift.Text = "Überschrift";
            lbUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEingabefeld
            // 
            lbEingabefeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            lbEingabefeld.Location = new System.Drawing.Point(457, 103);
            lbEingabefeld.Name = "lbEingabefeld";
            lbEingabefeld.Size = new System.Drawing.Size(241, 23);
            lbEingabefeld.TabIndex = 28;
            lbEingabefeld.Text = "Feld";
            lbEingabefeld.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grid
            // 
            grid.ActiveColumnIndex = -1;
            grid.ActiveRowIndex = -1;
            grid.ColumnHeaderHeight = 23;
            grid.Columns.Add( columnFeld );
            grid.Columns.Add( columnFeldname );
            grid.Columns.Add( columnKontakt );
            grid.Columns.Add( columnBrief );
            grid.Columns.Add( columnSpace1 );
            grid.Columns.Add( columnText );
            grid.Columns.Add( columnBreite );
            grid.Columns.Add( columnSpace2 );
            grid.Columns.Add( columnBreite2 );
            grid.Columns.Add( columnSchriftfarbe2 );
            grid.Columns.Add( columnHintergrundfarbe2 );
            grid.Columns.Add( columnPruefung );
            grid.Columns.Add( columnStellen );
            grid.Columns.Add( columnPreset );
            grid.Columns.Add( columnCr );
            grid.Columns.Add( columnAbstand );
            grid.Columns.Add( columnGesamt );
            grid.Columns.Add( columnLoeschen );
            grid.Columns.Add( columnUp );
            grid.Columns.Add( columnDown );
            grid.Controls.Add( cbFeldname );
            grid.Controls.Add( cbKontakt );
            grid.Controls.Add( tbText );
            grid.Controls.Add( tbBreite );
            grid.Controls.Add( tbBreite2 );
            grid.Controls.Add( cbSchriftfarbe2 );
            grid.Controls.Add( cbHintergrundfarbe2 );
            grid.Controls.Add( cbPruefung );
            grid.Controls.Add( cbStellen );
            grid.Controls.Add( tbAbstand );
            grid.Font = new System.Drawing.Font("Tahoma", 9F );
            grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            grid.Location = new System.Drawing.Point(28, 129);
            grid.Name = "grid";
            grid.RowHeight = 23;
            grid.ScrollWidth = 20;
            grid.Size = new System.Drawing.Size(1126, 447);
            grid.Styles.Add( style1 );
            grid.TabIndex = 0;
            grid.CheckBoxEdit += grid_CheckBoxEdit;
            grid.BeforeCustomEdit += grid_BeforeCustomEdit;
            grid.AfterCustomEdit += grid_AfterCustomEdit;
            grid.Click += grid_Click;
            // 
            // columnFeld
            // 
            columnFeld.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnFeld.HeaderText = "Feld";
            columnFeld.Name = "columnFeld";
            columnFeld.Width = 50;
            // 
            // columnFeldname
            // 
            columnFeldname.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnFeldname.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnFeldname.CellEditCustomControl = cbFeldname;
            columnFeldname.CustomizeCells = true;
            columnFeldname.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnFeldname.HeaderText = "Feldname";
            columnFeldname.Name = "columnFeldname";
            columnFeldname.Width = 90;
            // 
            // cbFeldname
            // 
            cbFeldname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbFeldname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbFeldname.FormattingEnabled = true;
            cbFeldname.Location = new System.Drawing.Point(834, 391);
            cbFeldname.Name = "cbFeldname";
            cbFeldname.Size = new System.Drawing.Size(69, 22);
            cbFeldname.TabIndex = 36;
            cbFeldname.SelectedIndexChanged += cbFeldname_SelectedIndexChanged;
            cbFeldname.Enter += cbFeldname_Enter;
            cbFeldname.Leave += cbFeldname_Leave;
            // 
            // columnKontakt
            // 
            columnKontakt.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnKontakt.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnKontakt.CellEditCustomControl = cbKontakt;
            columnKontakt.CustomizeCells = true;
            columnKontakt.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnKontakt.HeaderText = "Kontakt";
            columnKontakt.Name = "columnKontakt";
            columnKontakt.Width = 90;
            // 
            // cbKontakt
            // 
            cbKontakt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbKontakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbKontakt.FormattingEnabled = true;
            cbKontakt.Location = new System.Drawing.Point(330, 389);
            cbKontakt.Name = "cbKontakt";
            cbKontakt.Size = new System.Drawing.Size(121, 22);
            cbKontakt.TabIndex = 37;
            cbKontakt.SelectedIndexChanged += cbFeldname_SelectedIndexChanged;
            cbKontakt.Enter += cbKontakt_Enter;
            cbKontakt.Leave += cbKontakt_Leave;
            // 
            // columnBrief
            // 
            columnBrief.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnBrief.CellEdit = Resco.Controls.SmartGrid.CellEditType.CheckBox;
            columnBrief.CustomizeCells = true;
            columnBrief.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnBrief.HeaderText = "Brief";
            columnBrief.Name = "columnBrief";
            columnBrief.Width = 40;
            // 
            // columnSpace1
            // 
            columnSpace1.Name = "columnSpace1";
            columnSpace1.Width = 10;
            // 
            // columnText
            // 
            columnText.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnText.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnText.CellEditCustomControl = tbText;
            columnText.CustomizeCells = true;
            columnText.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnText.HeaderText = "Text";
            columnText.Name = "columnText";
            columnText.Width = 110;
            // 
            // tbText
            // 
            tbText.Location = new System.Drawing.Point(821, 391);
            tbText.Name = "tbText";
            tbText.Size = new System.Drawing.Size(51, 20);
            tbText.TabIndex = 36;
            tbText.TextChanged += tbBreite_ValueChanged;
            tbText.KeyDown += tbBreite_KeyDown;
            // 
            // columnBreite
            // 
            columnBreite.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnBreite.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnBreite.CellEditCustomControl = tbBreite;
            columnBreite.CustomizeCells = true;
            columnBreite.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnBreite.HeaderText = "Breite";
            columnBreite.Name = "columnBreite";
            columnBreite.Width = 50;
            // 
            // tbBreite
            // 
            tbBreite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            tbBreite.Location = new System.Drawing.Point(830, 391);
            tbBreite.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            tbBreite.Name = "tbBreite";
            tbBreite.Size = new System.Drawing.Size(51, 22);
            tbBreite.TabIndex = 36;
            tbBreite.InterceptArrowKeys = false;
            tbBreite.ValueChanged += tbBreite_ValueChanged;
            tbBreite.Enter += tbBreite_Enter;
            tbBreite.KeyDown += tbBreite_KeyDown;
            tbBreite.Leave += tbBreite_Leave;
            // 
            // columnSpace2
            // 
            columnSpace2.Name = "columnSpace2";
            columnSpace2.Width = 10;
            // 
            // columnBreite2
            // 
            columnBreite2.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnBreite2.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnBreite2.CellEditCustomControl = tbBreite2;
            columnBreite2.CustomizeCells = true;
            columnBreite2.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnBreite2.HeaderText = "Breite";
            columnBreite2.Name = "columnBreite2";
            columnBreite2.Width = 50;
            // 
            // tbBreite2
            // 
            tbBreite2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            tbBreite2.Location = new System.Drawing.Point(908, 392);
            tbBreite2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            tbBreite2.Name = "tbBreite2";
            tbBreite2.Size = new System.Drawing.Size(51, 22);
            tbBreite2.TabIndex = 39;
            tbBreite2.InterceptArrowKeys = false;
            tbBreite2.ValueChanged += tbBreite_ValueChanged;
            tbBreite2.Enter += tbBreite2_Enter;
            tbBreite2.KeyDown += tbBreite_KeyDown;
            tbBreite2.Leave += tbBreite2_Leave;
            // 
            // columnSchriftfarbe2
            // 
            columnSchriftfarbe2.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnSchriftfarbe2.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnSchriftfarbe2.CellEditCustomControl = cbSchriftfarbe2;
            columnSchriftfarbe2.CustomizeCells = true;
            columnSchriftfarbe2.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnSchriftfarbe2.HeaderText = "Schriftfarbe";
            columnSchriftfarbe2.Name = "columnSchriftfarbe2";
            columnSchriftfarbe2.Width = 80;
            // 
            // cbSchriftfarbe2
            // 
            cbSchriftfarbe2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSchriftfarbe2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbSchriftfarbe2.FormattingEnabled = true;
            cbSchriftfarbe2.Location = new System.Drawing.Point(908, 445);
            cbSchriftfarbe2.Name = "cbSchriftfarbe2";
            cbSchriftfarbe2.Size = new System.Drawing.Size(75, 22);
            cbSchriftfarbe2.TabIndex = 38;
            cbSchriftfarbe2.SelectedIndexChanged += cbFeldname_SelectedIndexChanged;
            cbSchriftfarbe2.Enter += cbSchriftfarbe2_Enter;
            cbSchriftfarbe2.Leave += cbSchriftfarbe2_Leave;
            // 
            // columnHintergrundfarbe2
            // 
            columnHintergrundfarbe2.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnHintergrundfarbe2.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnHintergrundfarbe2.CellEditCustomControl = cbHintergrundfarbe2;
            columnHintergrundfarbe2.CustomizeCells = true;
            columnHintergrundfarbe2.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnHintergrundfarbe2.HeaderText = "Hintergrundfarbe";
            columnHintergrundfarbe2.Name = "columnHintergrundfarbe2";
            columnHintergrundfarbe2.Width = 110;
            // 
            // cbHintergrundfarbe2
            // 
            cbHintergrundfarbe2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbHintergrundfarbe2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbHintergrundfarbe2.FormattingEnabled = true;
            cbHintergrundfarbe2.Location = new System.Drawing.Point(830, 441);
            cbHintergrundfarbe2.Name = "cbHintergrundfarbe2";
            cbHintergrundfarbe2.Size = new System.Drawing.Size(75, 22);
            cbHintergrundfarbe2.TabIndex = 38;
            cbHintergrundfarbe2.SelectedIndexChanged += cbFeldname_SelectedIndexChanged;
            cbHintergrundfarbe2.Enter += cbHintergrundfarbe2_Enter;
            cbHintergrundfarbe2.Leave += cbHintergrundfarbe2_Leave;
            // 
            // columnPruefung
            // 
            columnPruefung.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnPruefung.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnPruefung.CellEditCustomControl = cbPruefung;
            columnPruefung.CustomizeCells = true;
            columnPruefung.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnPruefung.HeaderText = "Prüfung";
            columnPruefung.Name = "columnPruefung";
            columnPruefung.Width = 60;
            // 
            // cbPruefung
            // 
            cbPruefung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPruefung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbPruefung.FormattingEnabled = true;
            cbPruefung.Location = new System.Drawing.Point(330, 389);
            cbPruefung.Name = "cbPruefung";
            cbPruefung.Size = new System.Drawing.Size(121, 22);
            cbPruefung.TabIndex = 37;
            cbPruefung.SelectedIndexChanged += cbFeldname_SelectedIndexChanged;
            cbPruefung.Enter += cbPruefung_Enter;
            cbPruefung.Leave += cbPruefung_Leave;
            // 
            // columnStellen
            // 
            columnStellen.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnStellen.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnStellen.CellEditCustomControl = cbStellen;
            columnStellen.CustomizeCells = true;
            columnStellen.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnStellen.HeaderText = "Stellen";
            columnStellen.Name = "columnStellen";
            columnStellen.Width = 60;
            // 
            // cbStellen
            // 
            cbStellen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbStellen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbStellen.FormattingEnabled = true;
            cbStellen.Location = new System.Drawing.Point(348, 583);
            cbStellen.Name = "cbStellen";
            cbStellen.Size = new System.Drawing.Size(121, 22);
            cbStellen.TabIndex = 44;
            cbStellen.SelectedIndexChanged += cbFeldname_SelectedIndexChanged;
            cbStellen.Enter += cbStellen_Enter;
            cbStellen.Leave += cbStellen_Leave;
            // 
            // columnPreset
            // 
            columnPreset.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnPreset.CellEdit = Resco.Controls.SmartGrid.CellEditType.CheckBox;
            columnPreset.CustomizeCells = true;
            columnPreset.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnPreset.HeaderText = "Preset";
            columnPreset.Name = "columnPreset";
            columnPreset.Width = 50;
            // 
            // columnCr
            // 
            columnCr.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnCr.CellEdit = Resco.Controls.SmartGrid.CellEditType.CheckBox;
            columnCr.CustomizeCells = true;
            columnCr.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnCr.HeaderText = "CR";
            columnCr.Name = "columnCr";
            columnCr.Width = 50;
            // 
            // columnAbstand
            // 
            columnAbstand.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnAbstand.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            columnAbstand.CellEditCustomControl = tbAbstand;
            columnAbstand.CustomizeCells = true;
            columnAbstand.EditMode = Resco.Controls.SmartGrid.EditMode.ClickEdit;
            columnAbstand.HeaderText = "Abstand";
            columnAbstand.Name = "columnAbstand";
            columnAbstand.Width = 60;
            // 
            // columnGesamt
            // 
            columnGesamt.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnGesamt.HeaderText = "Gesamt";
            columnGesamt.Name = "columnGesamt";
            columnGesamt.Width = 70;
            // 
            // tbAbstand
            // 
            tbAbstand.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            tbAbstand.Location = new System.Drawing.Point(598, 600);
            tbAbstand.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            tbAbstand.Name = "tbAbstand";
            tbAbstand.Size = new System.Drawing.Size(120, 22);
            tbAbstand.TabIndex = 44;
            tbAbstand.InterceptArrowKeys = false;
            tbAbstand.ValueChanged += tbBreite_ValueChanged;
            tbAbstand.Enter += tbAbstand_Enter;
            tbAbstand.KeyDown += tbBreite_KeyDown;
            tbAbstand.Leave += tbAbstand_Leave;
            // 
            // columnLoeschen
            // 
            columnLoeschen.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnLoeschen.AlternatingStyle = "style1";
            columnLoeschen.CustomizeCells = true;
            columnLoeschen.ImageMember = "0";
            columnLoeschen.Name = "columnLoeschen";
            columnLoeschen.SelectionStyle = "style1";
            columnLoeschen.Style = "style1";
            columnLoeschen.Width = 30;
            // 
            // columnUp
            // 
            columnUp.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnUp.AlternatingStyle = "style1";
            columnUp.CustomizeCells = true;
            columnUp.ImageMember = "0";
            columnUp.Name = "columnUp";
            columnUp.SelectionStyle = "style1";
            columnUp.Style = "style1";
            columnUp.Width = 30;
            // 
            // columnDown
            // 
            columnDown.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            columnDown.AlternatingStyle = "style1";
            columnDown.CustomizeCells = true;
            columnDown.ImageMember = "0";
            columnDown.Name = "columnDown";
            columnDown.SelectionStyle = "style1";
            columnDown.Style = "style1";
            columnDown.Width = 30;
            // 
            // style1
            // 
            style1.BackColor = System.Drawing.Color.DimGray;
            style1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            style1.ForeColor = System.Drawing.Color.White;
            style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Center;
            style1.Name = "style1";
            // 
            // cbSchriftgroesse2
            // 
            cbSchriftgroesse2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSchriftgroesse2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbSchriftgroesse2.FormattingEnabled = true;
            cbSchriftgroesse2.Location = new System.Drawing.Point(908, 418);
            cbSchriftgroesse2.Name = "cbSchriftgroesse2";
            cbSchriftgroesse2.Size = new System.Drawing.Size(75, 22);
            cbSchriftgroesse2.TabIndex = 36;
            cbSchriftgroesse2.SelectedIndexChanged += cbFeldname_SelectedIndexChanged;
            cbSchriftgroesse2.Enter += cbSchriftgroesse2_Enter;
            cbSchriftgroesse2.Leave += cbSchriftgroesse2_Leave;
            // 
            // btLoeschen
            // 
            btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            btLoeschen.Location = new System.Drawing.Point(1071, 431);
            btLoeschen.Name = "btLoeschen";
            btLoeschen.Size = new System.Drawing.Size(37, 28);
            btLoeschen.TabIndex = 29;
            btLoeschen.Text = "X";
            btLoeschen.UseVisualStyleBackColor = true;
            // 
            // cbKopf
            // 
            cbKopf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbKopf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbKopf.FormattingEnabled = true;
            cbKopf.Location = new System.Drawing.Point(87, 22);
            cbKopf.Name = "cbKopf";
            cbKopf.Size = new System.Drawing.Size(69, 22);
            cbKopf.TabIndex = 30;
            cbKopf.SelectedIndexChanged += cbKopf_SelectedIndexChanged;
            // 
            // lbKopf
            // 
            lbKopf.AutoSize = true;
            lbKopf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            lbKopf.Location = new System.Drawing.Point(25, 26);
            lbKopf.Name = "lbKopf";
            lbKopf.Size = new System.Drawing.Size(36, 14);
            lbKopf.TabIndex = 29;
            lbKopf.Text = "Kopf:";
            // 
            // btNeueSeite
            // 
            btNeueSeite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            btNeueSeite.Location = new System.Drawing.Point(1054, 63);
            btNeueSeite.Name = "btNeueSeite";
            btNeueSeite.Size = new System.Drawing.Size(100, 50);
            btNeueSeite.TabIndex = 31;
            btNeueSeite.Text = "Neue Seite";
            btNeueSeite.UseVisualStyleBackColor = true;
            btNeueSeite.Click += btNeueSeite_Click;
            // 
            // btSeiteLoeschen
            // 
            btSeiteLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            btSeiteLoeschen.Location = new System.Drawing.Point(929, 63);
            btSeiteLoeschen.Name = "btSeiteLoeschen";
            btSeiteLoeschen.Size = new System.Drawing.Size(100, 50);
            btSeiteLoeschen.TabIndex = 32;
            btSeiteLoeschen.Text = "Seite löschen";
            btSeiteLoeschen.UseVisualStyleBackColor = true;
            btSeiteLoeschen.Click += btSeiteLoeschen_Click;
            // 
            // btAbbruch
            // 
            btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            btAbbruch.Location = new System.Drawing.Point(929, 600);
            btAbbruch.Name = "btAbbruch";
            btAbbruch.Size = new System.Drawing.Size(100, 50);
            btAbbruch.TabIndex = 35;
            btAbbruch.Text = "Abbruch";
            btAbbruch.UseVisualStyleBackColor = true;
            btAbbruch.Click += btAbbruch_Click;
            // 
            // cbIcon
            // 
            cbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbIcon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbIcon.FormattingEnabled = true;
            cbIcon.Location = new System.Drawing.Point(429, 22);
            cbIcon.Name = "cbIcon";
            cbIcon.Size = new System.Drawing.Size(69, 22);
            cbIcon.TabIndex = 37;
            cbIcon.SelectedIndexChanged += cbIcon_SelectedIndexChanged;
            // 
            // lbIcon
            // 
            lbIcon.AutoSize = true;
            lbIcon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            lbIcon.Location = new System.Drawing.Point(360, 27);
            lbIcon.Name = "lbIcon";
            lbIcon.Size = new System.Drawing.Size(35, 14);
            lbIcon.TabIndex = 36;
            lbIcon.Text = "Icon:";
            // 
            // lbName
            // 
            lbName.AutoSize = true;
            lbName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            lbName.Location = new System.Drawing.Point(178, 27);
            lbName.Name = "lbName";
            lbName.Size = new System.Drawing.Size(37, 14);
            lbName.TabIndex = 38;
            lbName.Text = "Text:";
            // 
            // tbName
            // 
            tbName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            tbName.Location = new System.Drawing.Point(221, 24);
            tbName.Name = "tbName";
            tbName.Size = new System.Drawing.Size(118, 22);
            tbName.TabIndex = 39;
            tbName.TextChanged += tbName_TextChanged;
            // 
            // cbSeite
            // 
            cbSeite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSeite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            cbSeite.FormattingEnabled = true;
            cbSeite.Location = new System.Drawing.Point(87, 78);
            cbSeite.Name = "cbSeite";
            cbSeite.Size = new System.Drawing.Size(69, 22);
            cbSeite.TabIndex = 40;
            cbSeite.SelectedIndexChanged += cbSeite_SelectedIndexChanged;
            // 
            // lbSeite
            // 
            lbSeite.AutoSize = true;
            lbSeite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            lbSeite.Location = new System.Drawing.Point(25, 81);
            lbSeite.Name = "lbSeite";
            lbSeite.Size = new System.Drawing.Size(39, 14);
            lbSeite.TabIndex = 41;
            lbSeite.Text = "Seite:";
            // 
            // btKopfLoeschen
            // 
            btKopfLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            btKopfLoeschen.Location = new System.Drawing.Point(929, 7);
            btKopfLoeschen.Name = "btKopfLoeschen";
            btKopfLoeschen.Size = new System.Drawing.Size(100, 50);
            btKopfLoeschen.TabIndex = 43;
            btKopfLoeschen.Text = "Kopf löschen";
            btKopfLoeschen.UseVisualStyleBackColor = true;
            btKopfLoeschen.Click += btKopfLoeschen_Click;
            // 
            // btNeuerKopf
            // 
            btNeuerKopf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            btNeuerKopf.Location = new System.Drawing.Point(1054, 7);
            btNeuerKopf.Name = "btNeuerKopf";
            btNeuerKopf.Size = new System.Drawing.Size(100, 50);
            btNeuerKopf.TabIndex = 42;
            btNeuerKopf.Text = "Neuer Kopf";
            btNeuerKopf.UseVisualStyleBackColor = true;
            btNeuerKopf.Click += btNeuerKopf_Click;
            // 
            // checkKontakt
            // 
            checkKontakt.Location = new System.Drawing.Point(598, 22);
            checkKontakt.Name = "checkKontakt";
            checkKontakt.Size = new System.Drawing.Size(28, 24);
            checkKontakt.TabIndex = 45;
            checkKontakt.UseVisualStyleBackColor = true;
            checkKontakt.CheckedChanged += checkKontakt_CheckedChanged;
            // 
            // lbKontakt
            // 
            lbKontakt.AutoSize = true;
            lbKontakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            lbKontakt.Location = new System.Drawing.Point(525, 27);
            lbKontakt.Name = "lbKontakt";
            lbKontakt.Size = new System.Drawing.Size(54, 14);
            lbKontakt.TabIndex = 44;
            lbKontakt.Text = "Kontakt:";
            // 
            // Kopfdaten
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btAbbruch;
            ClientSize = new System.Drawing.Size(1178, 662);
            Controls.Add( checkKontakt );
            Controls.Add( lbKontakt );
            Controls.Add( btKopfLoeschen );
            Controls.Add( btNeuerKopf );
            Controls.Add( lbSeite );
            Controls.Add( cbSeite );
            Controls.Add( tbName );
            Controls.Add( lbName );
            Controls.Add( cbIcon );
            Controls.Add( lbIcon );
            Controls.Add( btAbbruch );
            Controls.Add( btSeiteLoeschen );
            Controls.Add( btNeueSeite );
            Controls.Add( cbKopf );
            Controls.Add( lbKopf );
            Controls.Add( lbEingabefeld );
            Controls.Add( lbUeberschrift );
            Controls.Add( btLeeren );
            Controls.Add( btNeuesFeld );
            Controls.Add( btSpeichern );
            Controls.Add( grid );
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            Name = "Kopfdaten";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Rundholz - Kopfdaten";
            grid.ResumeLayout( false );
            grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tbBreite).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbBreite2).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbAbstand).EndInit();
            ResumeLayout( false );
            PerformLayout();

        }
    }
}
