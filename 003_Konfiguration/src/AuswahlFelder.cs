/*
 * Dialog that edits one of ten screen kinds, chosen by idType, as an ordered list of fields (name,
 * heading, width, alignment) stored in the interface configuration XML at
 * Globals.konfigoberflaeche. The constructor sets the title, the view-switch radio buttons and the
 * field choices. ReadKonfig then loads the XML and makes sure the section and its Maskenname
 * exist, and FillTasten mirrors each Feld element into a grid row. Cells are edited through custom
 * editor controls. Before every add, delete or move, UpdateTasten copies the cells back into the
 * XML nodes, so FillTasten can rebuild the rows from the XML without losing edits. Speichern
 * writes the whole document back, and bChanged records unsaved edits for the cancel and
 * view-switch prompts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Resco.Controls.SmartGrid;
using Konvertieren;

namespace Konfiguration
{
    public class AuswahlFelder : Form
    {
        /// <summary>
        /// The whole configuration document, loaded by ReadKonfig and written back in full by
        /// Speichern; all node fields below point into it.
        /// </summary>
        private System.Xml.XmlDocument doc;
        private System.Xml.XmlNode node_konfig;
        private System.Xml.XmlNode node_auswahl;
        /// <summary>
        /// Section for the current idType (for example Los-Uebersicht for 2); its Feld children are
        /// the rows of the grid.
        /// </summary>
        private System.Xml.XmlNode node_auswahl_liste;
        private System.Xml.XmlNode node_auswahl_liste_name;
        /// <summary>
        /// Feld nodes of that section in document order; grid row i belongs to node i. Only
        /// FillTasten refreshes this list, so it must run after any insert or removal.
        /// </summary>
        private System.Xml.XmlNodeList node_auswahl_liste_felder;
        /// <summary>
        /// Set by edits and by structural changes, and cleared at the end of the constructor; it
        /// decides whether btAbbruch_Click and the radio handlers ask to save.
        /// </summary>
        private bool bChanged;
        /// <summary>
        /// Screen kind from 1 to 10; selects the title, the radio buttons, the field choices and
        /// the XML section.
        /// </summary>
        public int idType;
        private Button btSpeichern;
        private Button btNeueTaste;
        private Button btLeeren;
        private MyTextBox tbText;
        private ComboBox cbFeld;
        private SmartGrid grid;
        private Column columnNummer;
        private Column columnText;
        private Column columnFeld;
        private Column columnLoeschen;
        private Button btAbbruch;
        private Style style1;
        private Column columnUp;
        private Column columnDown;
        private NumericUpDown tbBreite;
        private ComboBox cbAusrichtung;
        private Column columnBreite;
        private Column columnAusrichtung;
        private MyTextBox tbName;
        private Label lbName;
        /// <summary>
        /// Cleared while grid_BeforeCustomEdit loads a cell value into an editor, so the editors'
        /// change handlers neither mark the form changed nor overwrite the heading cell.
        /// </summary>
        private bool bCanSelect = false;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        /// <summary>
        /// Cleared while the constructor presets the radio buttons, so their CheckedChanged
        /// handlers do not close the dialog during setup.
        /// </summary>
        private bool bCanSelectRadio = true;
        private IContainer components = null;

        /// <summary>
        /// Requires Program.mainform to exist, because its image lists supply the icons of the
        /// delete, up and down columns. For an idType outside 1 to 10 no section is chosen, and
        /// ReadKonfig ends in its error message once the file has loaded.
        /// </summary>
        public AuswahlFelder(int idtype)
        {
            this.InitializeComponent();
            // btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
            this.btAbbruch.DialogResult = DialogResult.None;
            this.columnLoeschen.ImageList = Program.mainform.imageList1;
            this.columnLoeschen.ImageMember = "0";
            this.columnUp.ImageList = Program.mainform.imageList2;
            this.columnUp.ImageMember = "0";
            this.columnDown.ImageList = Program.mainform.imageList3;
            this.columnDown.ImageMember = "0";
            this.idType = idtype;
            if (this.idType == 1)
                this.Text = "Listen-Auswahl";
            if (this.idType == 2)
                this.Text = "Los-Übersicht";
            if (this.idType == 3)
                this.Text = "Polter-Übersicht";
            if (this.idType == 4)
                this.Text = "Waldort-Übersicht";
            if (this.idType == 5)
                this.Text = "Felder - Mantel-Übersicht";
            if (this.idType == 6)
                this.Text = "Felder - Sektions-Übersicht";
            if (this.idType == 7)
                this.Text = "Felder - Vorbel-Übersicht";
            if (this.idType == 8)
                this.Text = "Download-Auswahl";
            if (this.idType == 9)
                this.Text = "NF-Übersicht";
            if (this.idType == 10)
                this.Text = "Felder - SZE-Übersicht";
            // Sets texts and positions for the general case; the idType 8 branch below overrides
            // them.
            this.radioButton1.Text = "Grid";
            this.radioButton2.Text = "Menü";
            this.radioButton1.Location = new System.Drawing.Point(10, 12);
            this.radioButton1.Size = new System.Drawing.Size(48, 19);
            this.radioButton2.Location = new System.Drawing.Point(85, 12);
            this.radioButton2.Size = new System.Drawing.Size(57, 19);
            // Types 1, 2, 3 and 9 offer two views and type 4 offers three; types 5, 6, 7 and 10
            // hide all view buttons, so those screens have only this grid editor.
            if (this.idType == 1 || this.idType == 2 || this.idType == 3 || this.idType == 9)
            {
                this.radioButton3.Visible = false;
            }
            if (this.idType == 4)
            {
                this.radioButton3.Visible = true;
                this.radioButton2.Text = "Menü WO-Übersicht";
            }
            if (this.idType == 5 || this.idType == 6 || this.idType == 7 || this.idType == 10)
            {
                this.radioButton1.Visible = false;
                this.radioButton2.Visible = false;
                this.radioButton3.Visible = false;
            }
            this.bCanSelectRadio = false;
            // For idType 8 the second button starts checked, otherwise the first (Grid). Setting
            // Checked fires CheckedChanged, which is why bCanSelectRadio is off around this block.
            if (this.idType == 8)
            {
                this.radioButton3.Visible = false;
                this.radioButton1.Text = "Download-Filter";
                this.radioButton2.Text = "Download-Auswahl";
                this.radioButton1.Location = new System.Drawing.Point(10, 12);
                this.radioButton1.Size = new System.Drawing.Size(98, 19);
                this.radioButton2.Location = new System.Drawing.Point(135, 12);
                this.radioButton2.Size = new System.Drawing.Size(157, 19);
                this.radioButton2.Checked = true;
            }
            else
                this.radioButton1.Checked = true;
            this.bCanSelectRadio = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Choices for the Feld column. For types 1 to 4 and 9, ReadKonfig later appends ' - '
            // and the heading text from Kopfdaten to the matching entries.
            if (this.idType == 1)
                this.cbFeld.Items.AddRange(new object[46]
                {
          (object) "LISTE",
          (object) "DATUM",
          (object) "HNRSET",
          (object) "DU_MARK",
          (object) "LISTE1",
          (object) "LISTE2",
          (object) "LISTE3",
          (object) "LISTE4",
          (object) "LISTE5",
          (object) "LISTE6",
          (object) "LISTE7",
          (object) "LISTE8",
          (object) "LISTE9",
          (object) "LISTE10",
          (object) "LISTE11",
          (object) "LISTE12",
          (object) "LISTE13",
          (object) "LISTE14",
          (object) "LISTE15",
          (object) "LISTE16",
          (object) "LISTE17",
          (object) "LISTE18",
          (object) "LISTE19",
          (object) "LISTE20",
          (object) "LISTE21",
          (object) "LISTE22",
          (object) "LISTE23",
          (object) "LISTE24",
          (object) "LISTE25",
          (object) "LISTE26",
          (object) "LISTE27",
          (object) "LISTE28",
          (object) "LISTE29",
          (object) "LISTE30",
          (object) "LISTE31",
          (object) "LISTE32",
          (object) "LISTE33",
          (object) "LISTE34",
          (object) "LISTE35",
          (object) "LISTE36",
          (object) "LISTE37",
          (object) "LISTE38",
          (object) "LISTE39",
          (object) "LISTE40",
          (object) "GPS-Flag",
          (object) "Festmeter"
                });
            if (this.idType == 2)
                this.cbFeld.Items.AddRange(new object[48]
                {
          (object) "LOS",
          (object) "Kopf",
          (object) "DATUM",
          (object) "DU_MARK",
          (object) "LOS1",
          (object) "LOS2",
          (object) "LOS3",
          (object) "LOS4",
          (object) "LOS5",
          (object) "LOS6",
          (object) "LOS7",
          (object) "LOS8",
          (object) "LOS9",
          (object) "LOS10",
          (object) "LOS11",
          (object) "LOS12",
          (object) "LOS13",
          (object) "LOS14",
          (object) "LOS15",
          (object) "LOS16",
          (object) "LOS17",
          (object) "LOS18",
          (object) "LOS19",
          (object) "LOS20",
          (object) "LOS21",
          (object) "LOS22",
          (object) "LOS23",
          (object) "LOS24",
          (object) "LOS25",
          (object) "LOS26",
          (object) "LOS27",
          (object) "LOS28",
          (object) "LOS29",
          (object) "LOS30",
          (object) "LOS31",
          (object) "LOS32",
          (object) "LOS33",
          (object) "LOS34",
          (object) "LOS35",
          (object) "LOS36",
          (object) "LOS37",
          (object) "LOS38",
          (object) "LOS39",
          (object) "LOS40",
          (object) "GPS-Breite",
          (object) "GPS-Länge",
          (object) "GPS-Flag",
          (object) "Festmeter"
                });
            if (this.idType == 3)
                this.cbFeld.Items.AddRange(new object[17]
                {
          (object) "POLTER",
          (object) "DATUM",
          (object) "GRUPPE",
          (object) "POLTER1",
          (object) "POLTER2",
          (object) "POLTER3",
          (object) "POLTER4",
          (object) "POLTER5",
          (object) "POLTER6",
          (object) "POLTER7",
          (object) "POLTER8",
          (object) "GPS-Breite",
          (object) "GPS-Länge",
          (object) "GPS-Flag",
          (object) "Foto",
          (object) "STUECK",
          (object) "Festmeter"
                });
            if (this.idType == 4)
                this.cbFeld.Items.AddRange(new object[11]
                {
          (object) "WO1",
          (object) "WO2",
          (object) "WO3",
          (object) "WO4",
          (object) "WO5",
          (object) "WO6",
          (object) "WO7",
          (object) "WO8",
          (object) "WO9",
          (object) "WO10",
          (object) "WO_NAME"
                });
            if (this.idType == 5)
                this.cbFeld.Items.AddRange(new object[9]
                {
          (object) "HA",
          (object) "HS",
          (object) "GKL",
          (object) "POLTER",
          (object) "LOS",
          (object) "STUECK_GES",
          (object) "FM_GES",
          (object) "Kal",
          (object) "Nutz"
                });
            if (this.idType == 6)
                this.cbFeld.Items.AddRange(new object[17]
                {
          (object) "HA",
          (object) "HS",
          (object) "GKL",
          (object) "POLTER",
          (object) "LOS",
          (object) "STUECK",
          (object) "RM",
          (object) "FM",
          (object) "HOEHE",
          (object) "LANG_v",
          (object) "LANG_h",
          (object) "AHL",
          (object) "Bemerk",
          (object) "Kal",
          (object) "Nutz",
          (object) "RFakt",
          (object) "UFakt"
                });
            if (this.idType == 7)
                this.cbFeld.Items.AddRange(new object[18]
                {
          (object) "HA",
          (object) "HS",
          (object) "GKL",
          (object) "LANG",
          (object) "STKL_VON",
          (object) "STKL_BIS",
          (object) "AHL",
          (object) "RFakt",
          (object) "UFakt",
          (object) "ENTR",
          (object) "Kal",
          (object) "Nutz",
          (object) "Bemerk",
          (object) "Preis",
          (object) "POLTER",
          (object) "LOS",
          (object) "Länge+AHL",
          (object) "Waldort"
                });
            if (this.idType == 8)
                this.cbFeld.Items.AddRange(new object[44]
                {
          (object) "LISTE",
          (object) "DATUM",
          (object) "HNRSET",
          (object) "DU_MARK",
          (object) "LISTE1",
          (object) "LISTE2",
          (object) "LISTE3",
          (object) "LISTE4",
          (object) "LISTE5",
          (object) "LISTE6",
          (object) "LISTE7",
          (object) "LISTE8",
          (object) "LISTE9",
          (object) "LISTE10",
          (object) "LISTE11",
          (object) "LISTE12",
          (object) "LISTE13",
          (object) "LISTE14",
          (object) "LISTE15",
          (object) "LISTE16",
          (object) "LISTE17",
          (object) "LISTE18",
          (object) "LISTE19",
          (object) "LISTE20",
          (object) "LISTE21",
          (object) "LISTE22",
          (object) "LISTE23",
          (object) "LISTE24",
          (object) "LISTE25",
          (object) "LISTE26",
          (object) "LISTE27",
          (object) "LISTE28",
          (object) "LISTE29",
          (object) "LISTE30",
          (object) "LISTE31",
          (object) "LISTE32",
          (object) "LISTE33",
          (object) "LISTE34",
          (object) "LISTE35",
          (object) "LISTE36",
          (object) "LISTE37",
          (object) "LISTE38",
          (object) "LISTE39",
          (object) "LISTE40"
                });
            if (this.idType == 9)
                this.cbFeld.Items.AddRange(new object[5]
                {
          (object) "NF",
          (object) "NF1",
          (object) "NF2",
          (object) "NF3",
          (object) "NF4"
                });
            if (this.idType == 10)
                this.cbFeld.Items.AddRange(new object[17]
                {
          (object) "HA",
          (object) "HS",
          (object) "GKL",
          (object) "POLTER",
          (object) "LOS",
          (object) "STUECK",
          (object) "RM",
          (object) "FM",
          (object) "HOEHE",
          (object) "LANG_v",
          (object) "LANG_h",
          (object) "AHL",
          (object) "Bemerk",
          (object) "Kal",
          (object) "Nutz",
          (object) "RFakt",
          (object) "UFakt"
                });
            // The empty first entry lets a field have no alignment.
            this.cbAusrichtung.Items.AddRange(new object[4]
            {
        (object) "",
        (object) "links",
        (object) "mittig",
        (object) "rechts"
            });
            // ReadKonfig sets tbName.Text, which fires tbName_TextChanged and sets bChanged, so
            // the flag is cleared afterwards.
            this.ReadKonfig();
            this.bChanged = false;
        }

        /// <summary>
        /// Loads the configuration, selects or creates the section for idType, and appends heading
        /// texts to the field choices before filling the grid. Any exception is only shown as a
        /// message, and the dialog opens with whatever state was reached.
        /// </summary>
        private void ReadKonfig()
        {
            try
            {
                using (StreamReader streamReader = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    this.doc = new System.Xml.XmlDocument();
                    this.doc.Load((TextReader)streamReader);
                    // Expects Konfiguration/Oberflaeche/Auswahl to exist; a missing level throws a
                    // NullReferenceException, which the catch below reports.
                    this.node_konfig = this.doc.SelectSingleNode("Konfiguration");
                    this.node_auswahl = this.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl");
                    // Stays null for types 5 to 8 and 10, so their field choices keep their plain
                    // names.
                    XmlNodeList xmlNodeList = (XmlNodeList)null;
                    if (this.idType == 1)
                    {
                        // Each branch creates its section when it is missing, so a later save adds
                        // the section to the file.
                        if (this.node_auswahl.SelectSingleNode("Listen-Auswahl") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("Listen-Auswahl");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("Listen-Auswahl");
                        xmlNodeList = this.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectSingleNode("Liste").SelectNodes("Kopf");
                    }
                    if (this.idType == 2)
                    {
                        if (this.node_auswahl.SelectSingleNode("Los-Uebersicht") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("Los-Uebersicht");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("Los-Uebersicht");
                        xmlNodeList = this.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectSingleNode("Lose").SelectNodes("Kopf");
                    }
                    if (this.idType == 3)
                    {
                        if (this.node_auswahl.SelectSingleNode("Polter-Uebersicht") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("Polter-Uebersicht");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("Polter-Uebersicht");
                        xmlNodeList = this.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectNodes("Polter");
                    }
                    if (this.idType == 4)
                    {
                        if (this.node_auswahl.SelectSingleNode("Waldort-Uebersicht") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("Waldort-Uebersicht");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("Waldort-Uebersicht");
                        xmlNodeList = this.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectNodes("Waldorte");
                    }
                    if (this.idType == 5)
                    {
                        if (this.node_auswahl.SelectSingleNode("Mantel-Uebersicht") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("Mantel-Uebersicht");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("Mantel-Uebersicht");
                    }
                    if (this.idType == 6)
                    {
                        if (this.node_auswahl.SelectSingleNode("Sektions-Uebersicht") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("Sektions-Uebersicht");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("Sektions-Uebersicht");
                    }
                    if (this.idType == 7)
                    {
                        if (this.node_auswahl.SelectSingleNode("Vorbel-Uebersicht") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("Vorbel-Uebersicht");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("Vorbel-Uebersicht");
                    }
                    if (this.idType == 8)
                    {
                        if (this.node_auswahl.SelectSingleNode("Download-Auswahl") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("Download-Auswahl");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("Download-Auswahl");
                    }
                    if (this.idType == 9)
                    {
                        if (this.node_auswahl.SelectSingleNode("NF-Uebersicht") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("NF-Uebersicht");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("NF-Uebersicht");
                        xmlNodeList = this.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectNodes("Nummernfolgen");
                    }
                    if (this.idType == 10)
                    {
                        if (this.node_auswahl.SelectSingleNode("SZE-Uebersicht") == null)
                        {
                            System.Xml.XmlElement element = this.doc.CreateElement("SZE-Uebersicht");
                            this.node_auswahl.AppendChild((System.Xml.XmlNode)element);
                        }
                        this.node_auswahl_liste = this.node_auswahl.SelectSingleNode("SZE-Uebersicht");
                    }
                    // Only idType 8 gets a default mask name; the other types start with an empty
                    // one.
                    if (this.node_auswahl_liste.SelectSingleNode("Maskenname") == null)
                    {
                        System.Xml.XmlElement element = this.doc.CreateElement("Maskenname");
                        if (this.idType == 8)
                            element.InnerText = "Download-Auswahl";
                        this.node_auswahl_liste.AppendChild((System.Xml.XmlNode)element);
                    }
                    this.node_auswahl_liste_name = this.node_auswahl_liste.SelectSingleNode("Maskenname");
                    this.tbName.Text = this.node_auswahl_liste_name.InnerText;
                    // Compares each choice with every Feldname found under the Kopfdaten entries'
                    // Seite/Feld nodes. On a match, for example choice LOS3 and a Feld whose
                    // UeberText is Menge, the entry becomes 'LOS3 - Menge'. A later Feld matches
                    // again only if its Feldname equals the extended text. Every Feld must have a
                    // Feldname child, or the loop throws.
                    if ((this.idType >= 1 && this.idType <= 4 || this.idType == 9) && xmlNodeList != null)
                    {
                        for (int index1 = 0; index1 < this.cbFeld.Items.Count; ++index1)
                        {
                            for (int index2 = 0; index2 < xmlNodeList.Count; ++index2)
                            {
                                for (int index3 = 0; index3 < xmlNodeList[index2].SelectNodes("Seite").Count; ++index3)
                                {
                                    for (int index4 = 0; index4 < xmlNodeList[index2].SelectNodes("Seite")[index3].SelectNodes("Feld").Count; ++index4)
                                    {
                                        if (xmlNodeList[index2].SelectNodes("Seite")[index3].SelectNodes("Feld")[index4].SelectSingleNode("Feldname").InnerText == this.cbFeld.Items[index1].ToString())
                                        {
                                            var item = cbFeld.Items[index1].ToString() + " - " + xmlNodeList[index2].SelectNodes("Seite")[index3].SelectNodes("Feld")[index4].SelectSingleNode("UeberText").InnerText;
                                            cbFeld.Items[index1] = item;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // FillTasten looks up the extended choice texts, so it has to run after the
                    // loop.
                    this.FillTasten();
                    streamReader.Close();
                }
            }
            catch (Exception ex)
            {
                int num = (int)MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Re-reads the Feld nodes and rebuilds every grid row from them. Call UpdateTasten first
        /// whenever the grid may hold edits that are not yet in the XML.
        /// </summary>
        private void FillTasten()
        {
            this.node_auswahl_liste_felder = this.node_auswahl_liste.SelectNodes("Feld");
            this.grid.Rows.Clear();
            for (int i = 0; i < this.node_auswahl_liste_felder.Count; ++i)
                this.Taste(i);
        }

        /// <summary>
        /// Builds grid row i from Feld node i, which must have Name, Ueberschrift, Breite and
        /// Ausrichtung children. The stored Name (for example LOS3) is replaced by the first choice
        /// whose text before ' - ' equals it, so the cell shows 'LOS3 - Menge' and
        /// grid_BeforeCustomEdit can select that exact item. Names without an extended choice are
        /// shown as stored.
        /// </summary>
        private void Taste(int i)
        {
            string s = this.node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText;
            for (int index = 0; index < this.cbFeld.Items.Count; ++index)
            {
                string str = this.cbFeld.Items[index].ToString();
                if (str.IndexOf(" - ") > -1 && str.Substring(0, str.IndexOf(" - ")) == s)
                {
                    s = str;
                    break;
                }
            }
            // Eight cells, one per column. The number is 1-based and zero-padded, so i = 0 gives
            // Feld01. The last three cells stay empty for the icon columns.
            Row row = new Row((System.Collections.IList)new string[8]
            {
        string.Format("Feld{0:00}", (object) (i + 1)),
        s,
        this.node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText,
        this.node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText,
        this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText,
        "",
        "",
        ""
            });
            row.Height = 23;
            this.grid.Rows.Add(row);
        }

        private void btSpeichern_Click(object sender, EventArgs e)
        {
            // Commits an open editor into its cell before Speichern reads the cells; the form
            // stays open if saving fails.
            this.grid.EndEdit();
            if (this.Speichern())
                this.Close();
        }

        /// <summary>
        /// Writes the mask name and cells 1 to 4 of each row into the Feld node with the same
        /// index. This relies on the rows having been built by FillTasten from the current node
        /// list.
        /// </summary>
        private void UpdateTasten()
        {
            this.node_auswahl_liste_name.InnerText = this.tbName.Text;
            for (int i = 0; i < this.node_auswahl_liste_felder.Count; ++i)
            {
                string text = this.grid.Cells[i, 1].Text;
                // Strips the heading suffix, so 'LOS3 - Menge' is stored as LOS3.
                if (text.IndexOf(" - ") > -1)
                    text = text.Substring(0, text.IndexOf(" - "));
                this.node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText = text;
                this.node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText = this.grid.Cells[i, 2].Text;
                this.node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText = this.grid.Cells[i, 3].Text;
                this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText = this.grid.Cells[i, 4].Text;
            }
        }

        /// <summary>
        /// Copies the grid edits into the document, then overwrites the whole file as indented
        /// UTF-8. Returns false after showing the error message, true otherwise.
        /// </summary>
        private bool Speichern()
        {
            try
            {
                this.UpdateTasten();
                using (StreamWriter streamWriter = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    Konverieren.CollapseEmptyElements(this.doc);
                    System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(streamWriter, new XmlWriterSettings()
                    {
                        Indent = true
                    });
                    this.doc.Save(writer);
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                int num = (int)MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a Feld at the end and rebuilds the grid.
        /// </summary>
        private void btNeueTaste_Click(object sender, EventArgs e)
        {
            this.grid.EndEdit();
            // With no fields yet, creates one with the four empty children that Taste and
            // UpdateTasten read.
            if (this.node_auswahl_liste_felder.Count == 0)
            {
                System.Xml.XmlElement element1 = this.doc.CreateElement("Feld");
                this.node_auswahl_liste.AppendChild((System.Xml.XmlNode)element1);
                System.Xml.XmlElement element2 = this.doc.CreateElement("Name");
                this.node_auswahl_liste.SelectSingleNode("Feld").AppendChild((System.Xml.XmlNode)element2);
                System.Xml.XmlElement element3 = this.doc.CreateElement("Ueberschrift");
                this.node_auswahl_liste.SelectSingleNode("Feld").AppendChild((System.Xml.XmlNode)element3);
                System.Xml.XmlElement element4 = this.doc.CreateElement("Breite");
                this.node_auswahl_liste.SelectSingleNode("Feld").AppendChild((System.Xml.XmlNode)element4);
                System.Xml.XmlElement element5 = this.doc.CreateElement("Ausrichtung");
                this.node_auswahl_liste.SelectSingleNode("Feld").AppendChild((System.Xml.XmlNode)element5);
            }
            else
            {
                // Edits go into the XML first because FillTasten rebuilds the grid from it. The
                // new field is a deep copy of the last one, so it starts with the same values.
                this.UpdateTasten();
                System.Xml.XmlNode node = this.node_auswahl_liste_felder[this.node_auswahl_liste_felder.Count - 1].Clone();
                this.node_auswahl_liste.InsertAfter(node, this.node_auswahl_liste_felder[this.node_auswahl_liste_felder.Count - 1]);
            }
            this.FillTasten();
            this.bChanged = true;
        }

        /// <summary>
        /// After confirmation removes every Feld except the first, so one row always remains and
        /// keeps its values.
        /// </summary>
        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie alle Tasten löschen?", "Frage", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            for (int i = 1; i < this.node_auswahl_liste_felder.Count; ++i)
                this.node_auswahl_liste.RemoveChild(this.node_auswahl_liste_felder[i]);
            this.FillTasten();
            this.bChanged = true;
        }

        /// <summary>
        /// Copies the editor's value into the edited cell when editing ends; text values are
        /// trimmed, and a combo with nothing selected gives null. Deselecting and reselecting the
        /// cell afterwards reapplies its selection state.
        /// </summary>
        private void grid_AfterCustomEdit(object sender, CustomEditEventArgs e)
        {
            if (!e.Cell.Header && e.Cell.Column == this.columnText)
                e.Cell.Data = (object)this.tbText.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == this.columnFeld)
                e.Cell.Data = (object)(this.cbFeld.SelectedItem as string);
            if (!e.Cell.Header && e.Cell.Column == this.columnBreite)
                e.Cell.Data = (object)this.tbBreite.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == this.columnAusrichtung)
                e.Cell.Data = (object)(this.cbAusrichtung.SelectedItem as string);
            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        /// <summary>
        /// Loads the cell's current text into the editor before it is shown. For the combo columns,
        /// the item equal to the cell text is selected; for Feld this works because Taste stores
        /// the extended choice text.
        /// </summary>
        private void grid_BeforeCustomEdit(object sender, CustomEditEventArgs e)
        {
            this.bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == this.columnText)
                this.tbText.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnFeld)
                ((ComboBox)e.Control).SelectedItem = (object)e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnBreite)
                this.tbBreite.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == this.columnAusrichtung)
                ((ComboBox)e.Control).SelectedItem = (object)e.Cell.Text;
            this.bCanSelect = true;
        }

        /// <summary>
        /// Handles clicks on the three icon columns. With eight columns, Count - 3 is the delete
        /// column (5), Count - 2 is up (6) and Count - 1 is down (7). Each action writes the edits
        /// to the XML, changes the Feld nodes, and rebuilds the grid.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            // Deleting needs more than one row, so the last remaining field cannot be removed.
            // Exceptions during removal are swallowed.
            if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 3 && this.grid.Rows.Count > 1)
            {
                if (MessageBox.Show("Wollen Sie das Feld löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        this.UpdateTasten();
                        int activeRowIndex = this.grid.ActiveRowIndex;
                        this.node_auswahl_liste.RemoveChild(this.node_auswahl_liste_felder[activeRowIndex]);
                        this.FillTasten();
                        this.bChanged = true;
                    }
                    catch
                    {
                    }
                }
                // Resetting the column index, also after 'No', keeps the up and down checks below
                // from matching on the same click.
                this.grid.ActiveColumnIndex = -1;
            }
            // Row 0 cannot move up. The node is cloned, removed and inserted before its
            // predecessor, so row 3 becomes row 2 after FillTasten.
            if (this.grid.ActiveColumnIndex == this.grid.Columns.Count - 2 && this.grid.ActiveRowIndex > 0)
            {
                this.UpdateTasten();
                int activeRowIndex = this.grid.ActiveRowIndex;
                System.Xml.XmlNode node = this.node_auswahl_liste_felder[activeRowIndex].Clone();
                this.node_auswahl_liste.RemoveChild(this.node_auswahl_liste_felder[activeRowIndex]);
                this.node_auswahl_liste.InsertBefore(node, this.node_auswahl_liste_felder[activeRowIndex - 1]);
                this.FillTasten();
                this.bChanged = true;
            }
            // Only rows above the last one move down; the clone is inserted after the following
            // Feld.
            if (this.grid.ActiveColumnIndex != this.grid.Columns.Count - 1 || this.grid.ActiveRowIndex < 0 || this.grid.ActiveRowIndex >= this.grid.Rows.Count - 1)
                return;
            this.UpdateTasten();
            int activeRowIndex1 = this.grid.ActiveRowIndex;
            System.Xml.XmlNode node1 = this.node_auswahl_liste_felder[activeRowIndex1].Clone();
            this.node_auswahl_liste.RemoveChild(this.node_auswahl_liste_felder[activeRowIndex1]);
            this.node_auswahl_liste.InsertAfter(node1, this.node_auswahl_liste_felder[activeRowIndex1 + 1]);
            this.FillTasten();
            this.bChanged = true;
        }

        /// <summary>
        /// Also attached to cbAusrichtung's SelectedIndexChanged; the heading is only set when the
        /// field itself (cbFeld) was chosen.
        /// </summary>
        private void cbFeld_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Closes the editor as soon as a choice is made.
            this.grid.EndEdit();
            if (!this.bCanSelect)
                return;
            // Fills the heading cell of the active row with the text after ' - ', minus trailing
            // colons, so 'LOS3 - Menge:' gives 'Menge'. A choice without ' - ' is used whole.
            if (sender == this.cbFeld && (this.idType >= 1 && this.idType <= 4 || this.idType == 9) && this.cbFeld.SelectedItem != null)
            {
                string str1 = cbFeld.SelectedItem + "";
                int num = str1.IndexOf(" - ");
                if (num != -1)
                    str1 = str1.Substring(num + 3, str1.Length - num - 3);
                string str2 = str1.TrimEnd(':');
                this.grid.Cells[this.grid.ActiveRowIndex, 2].Data = str2 as object;
            }
            // Also reached for cbAusrichtung, so choosing an alignment marks the form changed.
            this.bChanged = true;
        }

        /// <summary>
        /// Enter commits the current edit; tbBreite uses this handler too.
        /// </summary>
        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            this.grid.EndEdit();
        }

        /// <summary>
        /// With unsaved changes asks whether to save. 'Yes' goes through btSpeichern_Click, which
        /// closes only if saving succeeds. The form's CancelButton is this button, so Esc runs this
        /// handler as well.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!this.bChanged)
                this.Close();
            else if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                this.btSpeichern_Click(sender, e);
            else
                this.Close();
        }

        /// <summary>
        /// Marks a change only when the user types, not when grid_BeforeCustomEdit loads the cell
        /// text.
        /// </summary>
        private void tbText_TextChanged(object sender, EventArgs e)
        {
            if (!this.bCanSelect)
                return;
            this.bChanged = true;
        }

        /// <summary>
        /// Opens the list as soon as the editor gets focus.
        /// </summary>
        private void cbFeld_Enter(object sender, EventArgs e)
        {
            this.cbFeld.DroppedDown = true;
        }

        private void cbFeld_Leave(object sender, EventArgs e)
        {
            this.grid.EndEdit();
        }

        private void tbBreite_ValueChanged(object sender, EventArgs e)
        {
            if (!this.bCanSelect)
                return;
            this.bChanged = true;
        }

        /// <summary>
        /// Selects up to three characters, which covers the maximum of 999, so typing replaces the
        /// old width.
        /// </summary>
        private void tbBreite_Enter(object sender, EventArgs e)
        {
            this.tbBreite.Select(0, 3);
        }

        private void tbBreite_Leave(object sender, EventArgs e)
        {
            this.grid.EndEdit();
        }

        private void cbAusrichtung_Enter(object sender, EventArgs e)
        {
            this.cbAusrichtung.DroppedDown = true;
        }

        private void cbAusrichtung_Leave(object sender, EventArgs e)
        {
            this.grid.EndEdit();
        }

        /// <summary>
        /// Commits an open cell edit and marks the form changed; this also fires when ReadKonfig
        /// loads the name.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            this.grid.EndEdit();
            this.bChanged = true;
        }

        /// <summary>
        /// Leaves this view: offers to save, closes, and sets Program.mainform.iRadio to 1. The
        /// dialog closes whatever Speichern returns. For idType 8, where radioButton2 starts
        /// checked, the handler acts when radioButton1 becomes checked, because radioButton2's
        /// CheckedChanged fires as it loses its check.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.idType == 8)
            {
                if (!this.bCanSelectRadio || !this.radioButton1.Checked)
                    return;
            }
            else if (!this.bCanSelectRadio || !this.radioButton2.Checked)
                return;
            if (this.bChanged && MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.grid.EndEdit();
                this.Speichern();
            }
            this.Close();
            Program.mainform.iRadio = 1;
        }

        /// <summary>
        /// Does the same for the third button, which only idType 4 shows, and sets iRadio to 2.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.bCanSelectRadio || !this.radioButton3.Checked)
                return;
            if (this.bChanged && MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.grid.EndEdit();
                this.Speichern();
            }
            this.Close();
            Program.mainform.iRadio = 2;
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Column order fixes the cell indices used elsewhere: 0 Nummer, 1 Feld, 2
        /// Überschrift, 3 Breite, 4 Ausrichtung, 5 delete, 6 up, 7 down. cbAusrichtung's
        /// SelectedIndexChanged is wired to cbFeld_SelectedIndexChanged, and tbBreite's KeyDown to
        /// tbText_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.btSpeichern = new Button();
            this.btNeueTaste = new Button();
            this.btLeeren = new Button();
            this.tbText = new MyTextBox();
            this.cbFeld = new ComboBox();
            this.grid = new SmartGrid();
            this.columnNummer = new Column();
            this.columnFeld = new Column();
            this.columnText = new Column();
            this.columnBreite = new Column();
            this.tbBreite = new NumericUpDown();
            this.columnAusrichtung = new Column();
            this.cbAusrichtung = new ComboBox();
            this.columnLoeschen = new Column();
            this.columnUp = new Column();
            this.columnDown = new Column();
            this.style1 = new Style();
            this.btAbbruch = new Button();
            this.tbName = new MyTextBox();
            this.lbName = new Label();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.grid.SuspendLayout();
            this.tbBreite.BeginInit();
            this.SuspendLayout();
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.btSpeichern.Location = new System.Drawing.Point(578, 538);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 2;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new EventHandler(this.btSpeichern_Click);
            this.btNeueTaste.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.btNeueTaste.Location = new System.Drawing.Point(10, 538);
            this.btNeueTaste.Name = "btNeueTaste";
            this.btNeueTaste.Size = new System.Drawing.Size(100, 50);
            this.btNeueTaste.TabIndex = 7;
            this.btNeueTaste.Text = "Neues Feld";
            this.btNeueTaste.UseVisualStyleBackColor = true;
            this.btNeueTaste.Click += new EventHandler(this.btNeueTaste_Click);
            this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.btLeeren.Location = new System.Drawing.Point(116, 538);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new System.Drawing.Size(100, 50);
            this.btLeeren.TabIndex = 12;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new EventHandler(this.btLeeren_Click);
            this.tbText.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.tbText.Location = new System.Drawing.Point(403, 398);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(100, 22);
            this.tbText.TabIndex = 46;
            this.tbText.TextChanged += new EventHandler(this.tbText_TextChanged);
            this.tbText.KeyDown += new KeyEventHandler(this.tbText_KeyDown);

            this.cbFeld.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFeld.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.cbFeld.FormattingEnabled = true;
            this.cbFeld.Location = new System.Drawing.Point(514, 398);
            this.cbFeld.Name = "cbFeld";
            this.cbFeld.Size = new System.Drawing.Size(69, 22);
            this.cbFeld.TabIndex = 41;
            this.cbFeld.SelectedIndexChanged += new EventHandler(this.cbFeld_SelectedIndexChanged);
            this.cbFeld.Enter += new EventHandler(this.cbFeld_Enter);
            this.cbFeld.Leave += new EventHandler(this.cbFeld_Leave);
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnNummer);
            this.grid.Columns.Add(this.columnFeld);
            this.grid.Columns.Add(this.columnText);
            this.grid.Columns.Add(this.columnBreite);
            this.grid.Columns.Add(this.columnAusrichtung);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add((System.Windows.Forms.Control)this.cbAusrichtung);
            this.grid.Controls.Add((System.Windows.Forms.Control)this.cbFeld);
            this.grid.Controls.Add((System.Windows.Forms.Control)this.tbText);
            this.grid.Controls.Add((System.Windows.Forms.Control)this.tbBreite);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9f);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9f, FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(10, 81);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(670, 436);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 15;
            this.grid.BeforeCustomEdit += new CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new EventHandler(this.grid_Click);
            this.columnNummer.Alignment = Alignment.Left;
            this.columnNummer.HeaderText = "Nummer";
            this.columnNummer.Name = "columnNummer";
            this.columnNummer.Width = 80;
            this.columnFeld.Alignment = Alignment.Left;
            this.columnFeld.CellEdit = CellEditType.Custom;
            this.columnFeld.CellEditCustomControl = (System.Windows.Forms.Control)this.cbFeld;
            this.columnFeld.CustomizeCells = true;
            this.columnFeld.EditMode = EditMode.Explicit;
            this.columnFeld.HeaderText = "Feld";
            this.columnFeld.Name = "columnFeld";
            this.columnFeld.Width = 150;
            this.columnText.Alignment = Alignment.Left;
            this.columnText.CellEdit = CellEditType.Custom;
            this.columnText.CellEditCustomControl = (System.Windows.Forms.Control)this.tbText;
            this.columnText.CustomizeCells = true;
            this.columnText.EditMode = EditMode.Explicit;
            this.columnText.HeaderText = "Überschrift";
            this.columnText.Name = "columnText";
            this.columnText.Width = 140;
            this.columnBreite.Alignment = Alignment.Left;
            this.columnBreite.CellEdit = CellEditType.Custom;
            this.columnBreite.CellEditCustomControl = (System.Windows.Forms.Control)this.tbBreite;
            this.columnBreite.CustomizeCells = true;
            this.columnBreite.EditMode = EditMode.Explicit;
            this.columnBreite.HeaderText = "Breite";
            this.columnBreite.Name = "columnBreite";
            this.columnBreite.Width = 90;
            this.tbBreite.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.tbBreite.Location = new System.Drawing.Point(0, 0);
            this.tbBreite.Maximum = new Decimal(new int[4]
            {
        999,
        0,
        0,
        0
            });
            this.tbBreite.Name = "tbBreite";
            this.tbBreite.Size = new System.Drawing.Size(120, 22);
            this.tbBreite.TabIndex = 0;
            this.tbBreite.InterceptArrowKeys = false;
            this.tbBreite.ValueChanged += new EventHandler(this.tbBreite_ValueChanged);
            this.tbBreite.Enter += new EventHandler(this.tbBreite_Enter);
            this.tbBreite.KeyDown += new KeyEventHandler(this.tbText_KeyDown);
            this.tbBreite.Leave += new EventHandler(this.tbBreite_Leave);
            this.columnAusrichtung.Alignment = Alignment.Left;
            this.columnAusrichtung.CellEdit = CellEditType.Custom;
            this.columnAusrichtung.CellEditCustomControl = (System.Windows.Forms.Control)this.cbAusrichtung;
            this.columnAusrichtung.CustomizeCells = true;
            this.columnAusrichtung.EditMode = EditMode.Explicit;
            this.columnAusrichtung.HeaderText = "Ausrichtung";
            this.columnAusrichtung.Name = "columnAusrichtung";
            this.columnAusrichtung.Width = 90;
            this.cbAusrichtung.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAusrichtung.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.cbAusrichtung.FormattingEnabled = true;
            this.cbAusrichtung.Location = new System.Drawing.Point(435, 241);
            this.cbAusrichtung.Name = "cbAusrichtung";
            this.cbAusrichtung.Size = new System.Drawing.Size(121, 22);
            this.cbAusrichtung.TabIndex = 37;
            this.cbAusrichtung.SelectedIndexChanged += new EventHandler(this.cbFeld_SelectedIndexChanged);
            this.cbAusrichtung.Enter += new EventHandler(this.cbAusrichtung_Enter);
            this.cbAusrichtung.Leave += new EventHandler(this.cbAusrichtung_Leave);
            this.columnLoeschen.Alignment = Alignment.Left;
            this.columnLoeschen.AlternatingStyle = "style1";
            this.columnLoeschen.CustomizeCells = true;
            this.columnLoeschen.ImageMember = "0";
            this.columnLoeschen.Name = "columnLoeschen";
            this.columnLoeschen.SelectionStyle = "style1";
            this.columnLoeschen.Style = "style1";
            this.columnLoeschen.Width = 30;
            this.columnUp.Alignment = Alignment.Left;
            this.columnUp.AlternatingStyle = "style1";
            this.columnUp.CustomizeCells = true;
            this.columnUp.ImageMember = "0";
            this.columnUp.Name = "columnUp";
            this.columnUp.SelectionStyle = "style1";
            this.columnUp.Style = "style1";
            this.columnUp.Width = 30;
            this.columnDown.Alignment = Alignment.Left;
            this.columnDown.AlternatingStyle = "style1";
            this.columnDown.CustomizeCells = true;
            this.columnDown.ImageMember = "0";
            this.columnDown.Name = "columnDown";
            this.columnDown.SelectionStyle = "style1";
            this.columnDown.Style = "style1";
            this.columnDown.Width = 30;
            this.style1.BackColor = System.Drawing.Color.DimGray;
            this.style1.Font = new System.Drawing.Font("Tahoma", 8f, FontStyle.Bold);
            this.style1.ForeColor = System.Drawing.Color.White;
            this.style1.ImagePosition = ImagePosition.Right;
            this.style1.Name = "style1";
            this.btAbbruch.DialogResult = DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.btAbbruch.Location = new System.Drawing.Point(472, 538);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(100, 50);
            this.btAbbruch.TabIndex = 30;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new EventHandler(this.btAbbruch_Click);
            this.tbName.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.tbName.Location = new System.Drawing.Point(98, 42);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(170, 22);
            this.tbName.TabIndex = 41;
            this.tbName.TextChanged += new EventHandler(this.tbName_TextChanged);
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.lbName.Location = new System.Drawing.Point(6, 45);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(86, 14);
            this.lbName.TabIndex = 40;
            this.lbName.Text = "Masken-Name:";
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.radioButton1.Location = new System.Drawing.Point(10, 12);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(48, 19);
            this.radioButton1.TabIndex = 42;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Grid";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.radioButton2.Location = new System.Drawing.Point(85, 12);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(57, 19);
            this.radioButton2.TabIndex = 43;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Menü";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.radioButton3.Location = new System.Drawing.Point(224, 12);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(130, 19);
            this.radioButton3.TabIndex = 50;
            this.radioButton3.Text = "Menü WO-Auswahl";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (IButtonControl)this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(688, 599);
            this.Controls.Add((System.Windows.Forms.Control)this.radioButton3);
            this.Controls.Add((System.Windows.Forms.Control)this.radioButton2);
            this.Controls.Add((System.Windows.Forms.Control)this.radioButton1);
            this.Controls.Add((System.Windows.Forms.Control)this.tbName);
            this.Controls.Add((System.Windows.Forms.Control)this.lbName);
            this.Controls.Add((System.Windows.Forms.Control)this.btAbbruch);
            this.Controls.Add((System.Windows.Forms.Control)this.grid);
            this.Controls.Add((System.Windows.Forms.Control)this.btLeeren);
            this.Controls.Add((System.Windows.Forms.Control)this.btNeueTaste);
            this.Controls.Add((System.Windows.Forms.Control)this.btSpeichern);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "AuswahlFelder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Auswahlfelder";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            ((ISupportInitialize)this.tbBreite).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
