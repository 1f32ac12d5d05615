/*
 * Edits the selection entries of one field at a time inside the XML configuration file
 * Globals.konfigoberflaeche. Each entry is an Eintrag element with Wert, Auswahl and an optional
 * Bedingung, and the field group is chosen by idType. ReadKonfig reloads the whole file into doc,
 * finds or creates the group's container node, and calls FillTasten, which takes the field at
 * iFeld and rebuilds the grid from its entries. Grid edits stay in the grid until UpdateTasten
 * copies them back into the nodes; the add, reorder and marker buttons do this before calling
 * FillTasten, and Speichern then validates and writes the file. The shared flags bCanSelect and
 * bChanged tell programmatic control updates apart from user edits. A move starts in
 * btVerschieben_Click and finishes in cbFeld_SelectedIndexChanged, which swaps the entries of two
 * fields, possibly across groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using Konvertieren;
using Resco.Controls.SmartGrid;

namespace Konfiguration
{
    // Auswahleinträge für Kopf- und Losdaten
    public partial class Auswahleintraege : Form
    {
        /// <summary>
        /// One tooltip shared by the condition controls; cbReferenz_MouseHover assigns its text and
        /// shows it.
        /// </summary>
        private ToolTip tip;

        // Konfiguration
        XmlDocument doc = null;
        /// <summary>
        /// Root "Konfiguration" element of doc. Every ReadKonfig replaces doc, so this field and
        /// all node fields below must be fetched again after each reload.
        /// </summary>
        XmlNode node_konfig = null;
        /// <summary>
        /// Group parent element: Daten/Kopfdaten for types 1, 2, 3, 7 and 8, Daten/Holzdaten for
        /// types 4, 5 and 6.
        /// </summary>
        XmlNode node_auswahleintraege = null;
        /// <summary>
        /// Container of the current group, for example Listendaten for type 1 or Waldorte for type
        /// 3; its children are the individual field elements.
        /// </summary>
        XmlNode node_auswahleintraege_kopf = null;
        /// <summary>
        /// Element of the field picked by iFeld, for example LISTE3 when iFeld is 2. It holds the
        /// Eintrag children and, when set, a Bedingungsfeld and (type 3) a Tastatur element.
        /// </summary>
        XmlNode node_auswahleintraege_kopf_feld = null;
        /// <summary>
        /// Tastatur child of the current field; assigned only for type 3.
        /// </summary>
        XmlNode node_auswahleintraege_kopf_feld_tastatur = null;
        /// <summary>
        /// Eintrag children of the current field. Grid row i always stands for entry i, and
        /// UpdateTasten, grid_Click and the condition handlers rely on that index match.
        /// </summary>
        XmlNodeList node_auswahleintraege_kopf_feld_eintraege = null;
        

        /// <summary>
        /// Set once cbFeld has been filled for the current group. ReadKonfig skips refilling while
        /// it is true, and btVerschieben_Click clears it before switching groups.
        /// </summary>
        bool read = false;
        /// <summary>
        /// Zero-based index into cbFeld and into the field names: index 0 maps to LISTE1, LOS1,
        /// WO1, POLTER1, NF1 or Frei1.
        /// </summary>
        int iFeld = 0;
        /// <summary>
        /// Marks unsaved edits and drives the save prompts in btAbbruch_Click,
        /// cbFeld_SelectedIndexChanged and btVerschieben_Click; Speichern, Init and a finished move
        /// clear it.
        /// </summary>
        bool bChanged = false;
        public int idType = 0;  // 1 = Kopf   2 = Los  3 = Ort   4 = Kalamität  5 = Nutzungsart  6 = FreieFelder  7 = Polter    8 = Nummernfolgen
        /// <summary>
        /// While false, the event handlers treat control changes as programmatic: they neither set
        /// bChanged nor open dialogs, prompt or reload.
        /// </summary>
        bool bCanSelect = false;
        /// <summary>
        /// Group of the source field while a move across groups is pending.
        /// </summary>
        int oldtype = 0;
        /// <summary>
        /// True from btVerschieben_Click until the next pick in cbFeld either completes or cancels
        /// the move.
        /// </summary>
        bool bVerschieben = false;
        /// <summary>
        /// True when the move target lies in a different group than the source field.
        /// </summary>
        bool bVerschiebenCross = false;
        /// <summary>
        /// cbFeld index of the source field of a pending move.
        /// </summary>
        int oldindex = 0;
        /// <summary>
        /// Help text that cbReferenz_MouseHover shows over the condition controls.
        /// </summary>
        string tooltiptext = "Mehrere Bedingunswerte(Oder - Verknüpfung) durch Semikolons trennen, Bereichseingaben durch Minuszeichen. Beide können kombiniert werden. Beispiel '3;5-7;9;11-15'";


        // Ctor
        public Auswahleintraege(int idtype)
        {
            // The designer sets btAbbruch as the CancelButton, so Escape runs btAbbruch_Click.
            InitializeComponent();
            // btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
            btAbbruch.DialogResult = DialogResult.None;

            // Bilder laden
            columnLoeschen.ImageList = Program.mainform.imageList1;
            // Each icon column (delete, up, down) takes its picture from its own image list on
            // Program.mainform.
            columnLoeschen.ImageMember = "0";
            columnUp.ImageList = Program.mainform.imageList2;
            columnUp.ImageMember = "0";
            columnDown.ImageList = Program.mainform.imageList3;
            columnDown.ImageMember = "0";

            // Init loads the configuration, so the image columns are set up before the first rows
            // are built.
            Init(idtype);

            // The tooltip is created after Init; it is only used by the hover handler.
            tip = new ToolTip();
            tip.AutoPopDelay = 1500;
            tip.InitialDelay = 400;
            tip.UseAnimation = true;
            tip.UseFading = true;
            tip.Active = true;


            // The keyboard layout choices exist only for the Waldorte group (type 3). They are
            // added after Init has already loaded the first field.
            if (idtype == 3)
            {
                cbTastatur.Items.AddRange(new object[] {
            "",
            "Auto",
            "5",
            "10",
            "20"});
            }


        }

        /// <summary>
        /// Sets the group, the title and which controls apply to it, then loads the file. iFeld is
        /// reset to 0, so every group opens at its first field; btVerschieben_Click also calls this
        /// to switch to another group.
        /// </summary>
        private void Init(int idtype)
        {
            idType = idtype;

            if (idType == 1)
                Text = "Auswahleinträge - Kopfdaten";

            if (idType == 2)
                Text = "Auswahleinträge - Losdaten";

            if (idType == 3)
                Text = "Auswahleinträge - Waldorte";

            if (idType == 4)
                Text = "Auswahleinträge - Kalamitäten";

            if (idType == 5)
                Text = "Auswahleinträge - Nutzungsartenen";

            if (idType == 6)
                Text = "Auswahleinträge - Freie Felder";

            if (idType == 7)
                Text = "Auswahleinträge - Polterdaten";

            if (idType == 8)
                Text = "Auswahleinträge - Nummernfolgen";

            // Places the dialog in the middle of the screen.
            StartPosition = FormStartPosition.CenterScreen;

            iFeld = 0;

            // The keyboard layout box is shown only for Waldorte, matching the type 3 branches in
            // FillTasten and Speichern.
            if (idType == 3)
            {
                lbTastatur.Visible = true;
                cbTastatur.Visible = true;
            }
            else
            {
                lbTastatur.Visible = false;
                cbTastatur.Visible = false;
            }
            // Condition controls appear for the same four groups for which Speichern writes a
            // Bedingungsfeld.
            if ((idType == 1) || (idType == 2) || (idType == 3) || (idType == 7))
            {
                lbBedingung.Visible = true;
                checkBedingung.Visible = true;
                cbBedingung.Visible = true;
            }
            else
            {
                lbBedingung.Visible = false;
                checkBedingung.Visible = false;
                cbBedingung.Visible = false;
            }
            // ReadKonfig needs idType and the control visibility set first.
            ReadKonfig();

            // Moving entries is offered for the same groups as conditions.
            if ((idType == 1) || (idType == 2) || (idType == 3) || (idType == 7))
                btVerschieben.Visible = true;
            else
                btVerschieben.Visible = false;

            // Loading fires control events, so the flag is cleared here and a freshly loaded field
            // starts unmodified.
            bChanged = false;
        }


        // Konfiguration einlesen
        private void ReadKonfig()
        {
            // A small FormInfo window is shown over the dialog while loading. DoEvents lets it and
            // the wait cursor paint before the file read blocks the UI thread, and the finally
            // block removes it.
            FormInfo form = new FormInfo();
            form.Show(this);
            form.Location = new System.Drawing.Point(Left + 350, Top + 250);
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
            // The file is read again on every call, so anything not yet written by Speichern is
            // lost. Callers that must keep edits save first, as the move sequence does before each
            // reload.
            using (StreamReader sr = new StreamReader(Globals.konfigoberflaeche, System.Text.Encoding.UTF8))
            {
                doc = new XmlDocument();
                doc.Load(sr);

                // node_konfig is null when the root element is missing; the next use then throws
                // and lands in the catch below.
                node_konfig = doc.SelectSingleNode("Konfiguration");

                // The field list and its labels are built only once per group; later reloads keep
                // the cbFeld items and selection.
                if (!read)
                {
                    read = true;

                    XmlNodeList n = null;

                    // Kopfdaten fields get 40 names, LISTE1 to LISTE40, whose display labels are
                    // looked up in the Oberflaeche/Kopfdaten/Liste layout.
                    if (idType == 1) 
                    {
                        cbFeld.Items.AddRange(new object[] {
                        "LISTE1", "LISTE2", "LISTE3", "LISTE4", "LISTE5", "LISTE6", "LISTE7", "LISTE8", "LISTE9", "LISTE10",
                        "LISTE11", "LISTE12", "LISTE13", "LISTE14", "LISTE15", "LISTE16", "LISTE17", "LISTE18", "LISTE19", "LISTE20",
                        "LISTE21", "LISTE22", "LISTE23", "LISTE24", "LISTE25", "LISTE26", "LISTE27", "LISTE28", "LISTE29", "LISTE30",
                        "LISTE31", "LISTE32", "LISTE33", "LISTE34", "LISTE35", "LISTE36", "LISTE37", "LISTE38", "LISTE39", "LISTE40"});

                        n = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectSingleNode("Liste").SelectNodes("Kopf");
                    }

                    if (idType == 2) 
                    {
                        cbFeld.Items.AddRange(new object[] {
                        "LOS1", "LOS2", "LOS3", "LOS4", "LOS5", "LOS6", "LOS7", "LOS8", "LOS9", "LOS10", 
                        "LOS11", "LOS12", "LOS13", "LOS14", "LOS15", "LOS16", "LOS17", "LOS18", "LOS19", "LOS20", 
                        "LOS21", "LOS22", "LOS23", "LOS24", "LOS25", "LOS26", "LOS27", "LOS28", "LOS29", "LOS30", 
                        "LOS31", "LOS32", "LOS33", "LOS34", "LOS35", "LOS36", "LOS37", "LOS38", "LOS39", "LOS40"});

                        n = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectSingleNode("Lose").SelectNodes("Kopf");
                    }

                    if (idType == 3)
                    {
                        cbFeld.Items.AddRange(new object[] { "WO1", "WO2", "WO3", "WO4", "WO5", "WO6", "WO7", "WO8", "WO9", "WO10"});

                        n = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectNodes("Waldorte");
                    }

                    if (idType == 7)
                    {
                        cbFeld.Items.AddRange(new object[] { "POLTER1", "POLTER2", "POLTER3", "POLTER4", "POLTER5", "POLTER6", "POLTER7", "POLTER8", "POLTER9", "POLTER10",
                            "POLTER11", "POLTER12", "POLTER13", "POLTER14", "POLTER15", "POLTER16", "POLTER17", "POLTER18", "POLTER19", "POLTER20"});

                        n = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectNodes("Polter");
                    }

                    if (idType == 8)
                    {
                        cbFeld.Items.AddRange(new object[] { "NF1", "NF2", "NF3", "NF4" });

                        n = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectNodes("Nummernfolgen");
                    }

                    // Adds the caption of each field to its label. For example, if a Feld with
                    // Feldname "LOS3" has the UeberText "Holzart", the item "LOS3" becomes "LOS3 -
                    // Holzart". Types 4 to 6 keep their plain names.
                    if ((idType == 1) || (idType == 2) || (idType == 3) || (idType == 7) || (idType == 8))
                    {
                        if (n != null) 
                        { 
                            // Every item is compared with every Feld under every Kopf and Seite.
                            // Once an item has gained a suffix it no longer equals any Feldname,
                            // so each item gets at most one suffix.
                            for (int i = 0; i < cbFeld.Items.Count; i++)
                                for (int j = 0; j < n.Count; j++)
                                    for (int k = 0; k < n[j].SelectNodes("Seite").Count; k++)
                                        for (int l = 0; l < n[j].SelectNodes("Seite")[k].SelectNodes("Feld").Count; l++)
                                            if (n[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("Feldname").InnerText == cbFeld.Items[i].ToString())
                                                cbFeld.Items[i] = cbFeld.Items[i] + " - " + n[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("UeberText").InnerText;
                        }
                    }

                    // The Holzdaten groups have fixed single-item or three-item lists and no
                    // captions.
                    if (idType == 4)
                    {
                        cbFeld.Items.AddRange(new object[] { "Kalamität" });
                    }

                    if (idType == 5)
                    {
                        cbFeld.Items.AddRange(new object[] { "Nutzungsart" });
                    }

                    if (idType == 6)
                    {
                        cbFeld.Items.AddRange(new object[] { "Frei1", "Frei2", "Frei3" });
                    }
                }


                // Knoten und Knotenlisten holen
                if (idType == 1)
                { 
                    // Each branch below fetches its group container. If the container is missing,
                    // it creates it with empty field elements in memory only; they reach the file
                    // on the next Speichern.
                    node_auswahleintraege = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");
                
                    // A missing Listendaten container is created with LISTE1 to LISTE40, matching
                    // the 40 cbFeld items, so FillTasten always finds a field element.
                    if (node_auswahleintraege.SelectSingleNode("Listendaten") == null)
                    {
                        XmlElement element = doc.CreateElement("Listendaten");
                        node_auswahleintraege.AppendChild(element);

                        // Field names are 1-based: i runs from 1 to 40 while iFeld runs from 0 to
                        // 39.
                        for (int i = 1; i <= 40; i++)
                        {
                            element = doc.CreateElement("LISTE" + i.ToString());
                            node_auswahleintraege.SelectSingleNode("Listendaten").AppendChild(element);
                        }
                    }

                    node_auswahleintraege_kopf = node_auswahleintraege.SelectSingleNode("Listendaten");
                }

                if (idType == 2)
                {
                    node_auswahleintraege = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");
                
                    if (node_auswahleintraege.SelectSingleNode("Losdaten") == null)
                    {
                        XmlElement element = doc.CreateElement("Losdaten");
                        node_auswahleintraege.AppendChild(element);

                        for (int i = 1; i <= 40; i++)
                        {
                            element = doc.CreateElement("LOS" + i.ToString());
                            node_auswahleintraege.SelectSingleNode("Losdaten").AppendChild(element);
                        }
                    }

                    node_auswahleintraege_kopf = node_auswahleintraege.SelectSingleNode("Losdaten");
                }

                if (idType == 3)
                {
                    node_auswahleintraege = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");
                
                    if (node_auswahleintraege.SelectSingleNode("Waldorte") == null)
                    {
                        XmlElement element = doc.CreateElement("Waldorte");
                        node_auswahleintraege.AppendChild(element);

                        for (int i = 1; i <= 10; i++)
                        {
                            element = doc.CreateElement("WO" + i.ToString());
                            node_auswahleintraege.SelectSingleNode("Waldorte").AppendChild(element);
                        }
                    }

                    node_auswahleintraege_kopf = node_auswahleintraege.SelectSingleNode("Waldorte");
                }

                // Kalamitäten and Nutzungsarten each have a single field element, Kal and Nutz,
                // used whatever iFeld is.
                if (idType == 4)
                {
                    node_auswahleintraege = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten");

                    if (node_auswahleintraege.SelectSingleNode("Kalamitaeten") == null)
                    {
                        XmlElement element = doc.CreateElement("Kalamitaeten");
                        node_auswahleintraege.AppendChild(element);

                        element = doc.CreateElement("Kal");
                        node_auswahleintraege.SelectSingleNode("Kalamitaeten").AppendChild(element);
                    }

                    node_auswahleintraege_kopf = node_auswahleintraege.SelectSingleNode("Kalamitaeten");
                }

                if (idType == 5)
                {
                    node_auswahleintraege = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten");

                    if (node_auswahleintraege.SelectSingleNode("Nutzungsarten") == null)
                    {
                        XmlElement element = doc.CreateElement("Nutzungsarten");
                        node_auswahleintraege.AppendChild(element);

                        element = doc.CreateElement("Nutz");
                        node_auswahleintraege.SelectSingleNode("Nutzungsarten").AppendChild(element);
                    }

                    node_auswahleintraege_kopf = node_auswahleintraege.SelectSingleNode("Nutzungsarten");
                }

                // Freie Felder has three field elements, Frei1 to Frei3, matching the three cbFeld
                // items.
                if (idType == 6)
                {
                    node_auswahleintraege = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten");

                    if (node_auswahleintraege.SelectSingleNode("FreieFelder") == null)
                    {
                        XmlElement element = doc.CreateElement("FreieFelder");
                        node_auswahleintraege.AppendChild(element);

                        element = doc.CreateElement("Frei1");
                        node_auswahleintraege.SelectSingleNode("FreieFelder").AppendChild(element);

                        element = doc.CreateElement("Frei2");
                        node_auswahleintraege.SelectSingleNode("FreieFelder").AppendChild(element);

                        element = doc.CreateElement("Frei3");
                        node_auswahleintraege.SelectSingleNode("FreieFelder").AppendChild(element);
                    }

                    node_auswahleintraege_kopf = node_auswahleintraege.SelectSingleNode("FreieFelder");
                }

                if (idType == 7)
                {
                    node_auswahleintraege = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");
                
                    if (node_auswahleintraege.SelectSingleNode("Polter") == null)
                    {
                        XmlElement element = doc.CreateElement("Polter");
                        node_auswahleintraege.AppendChild(element);

                        for (int i = 1; i <= 20; i++)
                        {
                            element = doc.CreateElement("POLTER" + i.ToString());
                            node_auswahleintraege.SelectSingleNode("Polter").AppendChild(element);
                        }
                    }

                    node_auswahleintraege_kopf = node_auswahleintraege.SelectSingleNode("Polter");
                }

                if (idType == 8)
                {
                    node_auswahleintraege = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");

                    if (node_auswahleintraege.SelectSingleNode("Nummernfolgen") == null)
                    {
                        XmlElement element = doc.CreateElement("Nummernfolgen");
                        node_auswahleintraege.AppendChild(element);

                        for (int i = 1; i <= 4; i++)
                        {
                            element = doc.CreateElement("NF" + i.ToString());
                            node_auswahleintraege.SelectSingleNode("Nummernfolgen").AppendChild(element);
                        }
                    }

                    node_auswahleintraege_kopf = node_auswahleintraege.SelectSingleNode("Nummernfolgen");
                }

                // FillTasten needs the container fetched from this load, because the old doc was
                // just replaced.
                FillTasten();

                // The condition controls are set programmatically with bCanSelect false, so their
                // handlers neither prompt nor mark a change.
                bCanSelect = false;
                checkBedingung.Checked = false;
                if ((idType == 1) || (idType == 2) || (idType == 3) || (idType == 7))
                {
                    // By default the condition list offers every field of the same group except
                    // the one being edited; FillTasten has just set cbFeld.SelectedIndex. Editing
                    // LISTE3, for example, offers the other 39 LISTE items with their labels.
                    cbBedingung.Items.Clear();
                    for (int i = 0; i < cbFeld.Items.Count; i++)
                        if (i != cbFeld.SelectedIndex)
                            cbBedingung.Items.Add(cbFeld.Items[i]);

                    // A stored Bedingungsfeld switches condition mode on. For the Los and Polter
                    // groups its prefix shows which group the condition field belongs to, and the
                    // list is replaced to match.
                    if (node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld") != null)
                    {
                        // Los and Polter fields may depend on a Kopfdaten list field, so the
                        // Listendaten names replace the same-group list.
                        if (idType == 2 || idType == 7)
                            if (node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld").InnerText.StartsWith("LISTE"))
                                FillListendaten();
                        if (idType == 7)
                            if (node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld").InnerText.StartsWith("LOS"))
                                FillLosdaten();

                        // Setting Checked with bCanSelect false skips the source dialogs in
                        // checkBedingung_CheckedChanged.
                        checkBedingung.Checked = true;
                        for (int i = 0; i < cbBedingung.Items.Count; i++)
                        {
                            String s = (String)cbBedingung.Items[i];
                            // Texte könnten identisch sein
                            if (s.IndexOf('-') > -1)
                                s = s.Substring(0, s.IndexOf('-') - 1);
                            // The label is cut back to the bare field name before the comparison
                            // (worked example in Speichern). Setting SelectedIndex with bCanSelect
                            // false still runs cbBedingung_SelectedIndexChanged, which fills
                            // cbReferenz without asking anything.
                            if (node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld").InnerText == s)
                                cbBedingung.SelectedIndex = i;
                        }
                    }
                }

                // Applies the column widths and cbBedingung visibility for the current tick state.
                // bCanSelect is still false, so no dialog opens.
                checkBedingung_CheckedChanged(null, null);
                bCanSelect = true;

                sr.Close();
            }
            }
            catch (Exception ex)
            {
                // On any failure, such as a missing file or element, the message is shown and the
                // node fields keep what they held before; the finally block still removes the wait
                // window.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                form.Hide();
                form.Dispose();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Replaces the condition choices with the Kopfdaten list fields LISTE1 to LISTE40,
        /// labelled the same way as cbFeld. Used when a Los or Polter field depends on a list
        /// field.
        /// </summary>
        private void FillListendaten()
        {
            cbBedingung.Items.Clear();
            cbBedingung.Items.AddRange(new object[] {
            "LISTE1", "LISTE2", "LISTE3", "LISTE4", "LISTE5", "LISTE6", "LISTE7", "LISTE8", "LISTE9", "LISTE10",
            "LISTE11", "LISTE12", "LISTE13", "LISTE14", "LISTE15", "LISTE16", "LISTE17", "LISTE18", "LISTE19", "LISTE20",
            "LISTE21", "LISTE22", "LISTE23", "LISTE24", "LISTE25", "LISTE26", "LISTE27", "LISTE28", "LISTE29", "LISTE30",
            "LISTE31", "LISTE32", "LISTE33", "LISTE34", "LISTE35", "LISTE36", "LISTE37", "LISTE38", "LISTE39", "LISTE40"});

            // Layout captions come from Oberflaeche/Kopfdaten/Liste, the same source ReadKonfig
            // uses for type 1.
            XmlNodeList n = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectSingleNode("Liste").SelectNodes("Kopf");

            if (n != null)
                for (int i = 0; i < cbBedingung.Items.Count; i++)
                    for (int j = 0; j < n.Count; j++)
                        for (int k = 0; k < n[j].SelectNodes("Seite").Count; k++)
                            for (int l = 0; l < n[j].SelectNodes("Seite")[k].SelectNodes("Feld").Count; l++)
                                if (n[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("Feldname").InnerText == cbBedingung.Items[i].ToString())
                                    cbBedingung.Items[i] = cbBedingung.Items[i] + " - " + n[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("UeberText").InnerText;
        }
        /// <summary>
        /// Replaces the condition choices with the Los fields LOS1 to LOS40 and their captions;
        /// only Polter fields (type 7) use this.
        /// </summary>
        private void FillLosdaten()
        {
            cbBedingung.Items.Clear();
            cbBedingung.Items.AddRange(new object[] {
            "LOS1", "LOS2", "LOS3", "LOS4", "LOS5", "LOS6", "LOS7", "LOS8", "LOS9", "LOS10", 
            "LOS11", "LOS12", "LOS13", "LOS14", "LOS15", "LOS16", "LOS17", "LOS18", "LOS19", "LOS20", 
            "LOS21", "LOS22", "LOS23", "LOS24", "LOS25", "LOS26", "LOS27", "LOS28", "LOS29", "LOS30", 
            "LOS31", "LOS32", "LOS33", "LOS34", "LOS35", "LOS36", "LOS37", "LOS38", "LOS39", "LOS40"});

            // Captions come from the Lose layout, the same source ReadKonfig uses for type 2.
            XmlNodeList n = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten").SelectSingleNode("Lose").SelectNodes("Kopf");

            if (n != null)
                for (int i = 0; i < cbBedingung.Items.Count; i++)
                    for (int j = 0; j < n.Count; j++)
                        for (int k = 0; k < n[j].SelectNodes("Seite").Count; k++)
                            for (int l = 0; l < n[j].SelectNodes("Seite")[k].SelectNodes("Feld").Count; l++)
                                if (n[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("Feldname").InnerText == cbBedingung.Items[i].ToString())
                                    cbBedingung.Items[i] = cbBedingung.Items[i] + " - " + n[j].SelectNodes("Seite")[k].SelectNodes("Feld")[l].SelectSingleNode("UeberText").InnerText;

        }

        // Auswahleinträge anzeigen
        private void FillTasten()
        {
            // cbFeld is set with bCanSelect false so cbFeld_SelectedIndexChanged does not treat it
            // as a user switch and reload the configuration. While a move across types reads the
            // source field, cbFeld lists the target type, so its selection is left alone.
            bCanSelect = false;
            if (!(bVerschiebenCross && idType == oldtype))
                cbFeld.SelectedIndex = iFeld;
            bCanSelect = true;

            // Wert and Auswahl default to 40 characters. The branches below tighten only the Wert
            // box: WO1 to WO6 (iFeld 0 to 5) and the Frei fields get 10, Kal and Nutz get 2.
            tbKurztext.MaxLength = 40;
            tbLangtext.MaxLength = 40;

            // Picks the field element by 1-based name, for example iFeld 4 gives LISTE5.
            if (idType == 1)
                node_auswahleintraege_kopf_feld = node_auswahleintraege_kopf.SelectSingleNode("LISTE" + (iFeld + 1).ToString());
            if (idType == 2)
                node_auswahleintraege_kopf_feld = node_auswahleintraege_kopf.SelectSingleNode("LOS" + (iFeld + 1).ToString());
            if (idType == 3)
            {
                node_auswahleintraege_kopf_feld = node_auswahleintraege_kopf.SelectSingleNode("WO" + (iFeld + 1).ToString());
                // Only the first six Waldorte fields are limited; WO7 to WO10 keep 40.
                if ((iFeld + 1) <= 6)
                    tbKurztext.MaxLength = 10;
            }
            if (idType == 4)
            {
                node_auswahleintraege_kopf_feld = node_auswahleintraege_kopf.SelectSingleNode("Kal");
                tbKurztext.MaxLength = 2;
            }
            if (idType == 5)
            {
                node_auswahleintraege_kopf_feld = node_auswahleintraege_kopf.SelectSingleNode("Nutz");
                tbKurztext.MaxLength = 2;
            }
            if (idType == 6)
            {
                node_auswahleintraege_kopf_feld = node_auswahleintraege_kopf.SelectSingleNode("Frei" + (iFeld + 1).ToString());
                tbKurztext.MaxLength = 10;
            }
            if (idType == 7)
                node_auswahleintraege_kopf_feld = node_auswahleintraege_kopf.SelectSingleNode("POLTER" + (iFeld + 1).ToString());
            if (idType == 8)
                node_auswahleintraege_kopf_feld = node_auswahleintraege_kopf.SelectSingleNode("NF" + (iFeld + 1).ToString());

            // Fetched again on every call, because ReadKonfig replaces doc and structural edits
            // change the children.
            node_auswahleintraege_kopf_feld_eintraege = node_auswahleintraege_kopf_feld.SelectNodes("Eintrag");

            // For Waldorte, a Tastatur element is guaranteed here, so Speichern can always write
            // into it.
            if (idType == 3)
            {
                if (node_auswahleintraege_kopf_feld.SelectSingleNode("Tastatur") == null)
                {
                    XmlElement element = doc.CreateElement("Tastatur");
                    node_auswahleintraege_kopf_feld.AppendChild(element);
                }
                node_auswahleintraege_kopf_feld_tastatur = node_auswahleintraege_kopf_feld.SelectSingleNode("Tastatur");

                // The stored layout is selected with bCanSelect false, so loading does not count
                // as a change.
                bCanSelect = false;
                cbTastatur.SelectedItem = node_auswahleintraege_kopf_feld_tastatur.InnerText;
                bCanSelect = true;
            }

            // The rows are rebuilt completely in node order, which keeps grid row indexes equal to
            // node list indexes.
            grid.Rows.Clear();
            for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
            {
                Taste(i);
            }

        }

        /// <summary>
        /// Builds the grid row for entry i. Its seven cells are the number, Wert, Auswahl,
        /// Bedingung and three empty icon cells. The number has two digits: i = 0 gives "01", i =
        /// 11 gives "12".
        /// </summary>
        private void Taste(int i)
        {
            Row r;

            // Entries without a Bedingung element, such as those added by btTastatur, btZuletzt or
            // a move, show an empty condition cell.
            if (node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Bedingung") != null)
            {
                r = new Row(new string[] { String.Format("{0:00}", (i + 1)),
                                     node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Wert").InnerText,
                                     node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Auswahl").InnerText,
                                     node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Bedingung").InnerText,   
                                     "",
                                     "",
                                     ""});
            }
            else
                r = new Row(new string[] { String.Format("{0:00}", (i + 1)),
                                     node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Wert").InnerText,
                                     node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Auswahl").InnerText,
                                     "",                                      
                                     "",
                                     "",
                                     ""});

            // Row height matches the designer's RowHeight of 23.
            r.Height = 23;
            grid.Rows.Add(r);
        }

        /// <summary>
        /// EndEdit comes first, so a cell still open in an editor reaches the grid before
        /// UpdateTasten copies it.
        /// </summary>
        private void btSpeichern_Click(object sender, EventArgs e)
        {
            grid.EndEdit();

            // The dialog closes only when the save succeeded; btAbbruch_Click relies on this to
            // stay open after a refused save.
            if (Speichern())
               Close();
        }

        /// <summary>
        /// Copies grid columns 1 to 3 back into the entries by index. This needs the grid rows to
        /// have been built from the current node list.
        /// </summary>
        private void UpdateTasten()
        {
            for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
            {
                node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Wert").InnerText = grid.Cells[i, 1].Text;
                node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Auswahl").InnerText = grid.Cells[i, 2].Text; 
                // An empty condition cell leaves any existing Bedingung element as it is.
                // Conditions are removed only by checkBedingung_CheckedChanged and
                // cbBedingung_SelectedIndexChanged.
                if (grid.Cells[i, 3].Text != "")
                {
                    if (node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Bedingung") == null)
                    {
                        XmlElement element = doc.CreateElement("Bedingung");
                        node_auswahleintraege_kopf_feld_eintraege[i].AppendChild(element);
                    }
                    node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Bedingung").InnerText = grid.Cells[i, 3].Text; 
                }
             }
        }

        // Änderungen in XML speichern
        private bool Speichern(bool bUpdate = true)
        {
            // The move sequence passes false, because the grid then does not show the entries
            // being written.
            if (bUpdate)
                UpdateTasten();

            // The Bedingungsfeld is written only while the box is ticked and a field is chosen.
            // Unticking removes it in checkBedingung_CheckedChanged.
            if ((idType == 1) || (idType == 2) || (idType== 3) || (idType== 7))
            {
                if (checkBedingung.Checked == true && cbBedingung.SelectedItem != null)
                {
                    if (node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld") == null)
                    {
                        XmlElement element = doc.CreateElement("Bedingungsfeld");
                        node_auswahleintraege_kopf_feld.AppendChild(element);
                    }
                    String s;
                    s = (String)cbBedingung.SelectedItem;
                    // Example: "LISTE12 - Holzart" has '-' at index 8, so Substring(0, 7) yields
                    // "LISTE12". A plain "LISTE12" has no '-' and stays as it is.
                    if (s.IndexOf('-') > -1)
                        s = s.Substring(0, s.IndexOf('-') - 1);
                    node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld").InnerText = s;
                }
            }
            // Stores the chosen keyboard layout in the Tastatur element that FillTasten created.
            if (idType == 3)
            {
                node_auswahleintraege_kopf_feld.SelectSingleNode("Tastatur").InnerText = (string)cbTastatur.SelectedItem;
            }

            // Validation runs after UpdateTasten has already changed the nodes. A failed check
            // leaves those edits in memory and the file untouched. Every entry needs a Wert, and
            // an Auswahl unless its Wert is the "< zuletzt verwendet >" marker, which btZuletzt
            // creates with an empty Auswahl.
            for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
            {
                if (node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Wert").InnerText.Trim() == "")
                {
                    MessageBox.Show("Wert fehlt!", "Fehler", MessageBoxButtons.OK);
                    return false;
                }
                if (node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Auswahl").InnerText.Trim() == "" && node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Wert").InnerText.Trim() != "< zuletzt verwendet >")
                {
                    MessageBox.Show("Anzeige in Auswahl fehlt!", "Fehler", MessageBoxButtons.OK);
                    return false;                                          
                }
            }

            try
            {
                // append false truncates and rewrites the file, in UTF-8 as ReadKonfig reads it.
                using (StreamWriter sw = new StreamWriter(Globals.konfigoberflaeche, false, System.Text.Encoding.UTF8))
                {
                    // Cleared once the file is open for writing, before serialization starts.
                    bChanged = false;

                    Konverieren.CollapseEmptyElements(doc);

                    XmlWriterSettings settings = new XmlWriterSettings
                    {
                        Indent = true
                    };

                    // The writer indents elements, so the saved file is formatted.
                    XmlWriter writer = XmlWriter.Create(sw, settings);
                    doc.Save(writer);

                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }

        // Neue Auswahlzeile
        private void btNeueTaste_Click(object sender, EventArgs e)
        {
            // A pending cell edit is committed, and UpdateTasten then stores all rows, because
            // FillTasten rebuilds the grid from the nodes.
            grid.EndEdit();

            UpdateTasten();

            // The new entry gets empty Wert, Auswahl and Bedingung elements and is appended after
            // all existing entries.
            XmlElement eintrag = doc.CreateElement("Eintrag");
            XmlElement wert = doc.CreateElement("Wert");
            XmlElement auswahl = doc.CreateElement("Auswahl");
            XmlElement bedingung = doc.CreateElement("Bedingung");

            eintrag.AppendChild(wert);
            eintrag.AppendChild(auswahl);
            eintrag.AppendChild(bedingung);

            // Appended to the field element, so the new entry comes after any Bedingungsfeld or
            // Tastatur children, and SelectNodes("Eintrag") still lists it last.
            node_auswahleintraege_kopf_feld.AppendChild(eintrag);

            FillTasten();
            // The editor opens on the Wert cell of the new last row.
            grid.ActivateCell(grid.Rows.Count - 1, 1);
            grid.EditSelectedCell();

            bChanged = true;
        }

        // Alle Taste löschen
        private void btLeeren_Click(object sender, EventArgs e)
        {
            // Removes every entry of the current field and its condition setting, in memory only,
            // after confirmation.
            if (MessageBox.Show("Wollen Sie alle Einträge löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Each entry is removed by its reference from the list fetched before the loop.
                for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                    node_auswahleintraege_kopf_feld.RemoveChild(node_auswahleintraege_kopf_feld_eintraege[i]);
                // Unticking with bCanSelect false only hides the condition list and column,
                // without the deletion prompt; the Bedingungsfeld is removed explicitly below.
                bCanSelect = false;
                checkBedingung.Checked = false;
                bCanSelect = true;
                if (node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld") != null)
                    node_auswahleintraege_kopf_feld.RemoveChild(node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld"));
                // Rebuilds the now empty grid.
                FillTasten();

                bChanged = true;
            }
        }

        // nach editieren
        private void grid_AfterCustomEdit(object sender, CustomEditEventArgs e)
        {
            // Writes the trimmed editor text back into the cell just edited, chosen by its column.
            if (!e.Cell.Header && e.Cell.Column == columnKurztext)
                e.Cell.Data = tbKurztext.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnLangtext)
                e.Cell.Data = tbLangtext.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnBedingung)
                e.Cell.Data = cbReferenz.Text.Trim();

            // Clearing and then setting Selected leaves the edited cell selected.
            e.Cell.Selected = false;
            e.Cell.Selected = true;
        }

        // vor editieren
        private void grid_BeforeCustomEdit(object sender, CustomEditEventArgs e)
        {
            // The cell text is loaded into the editor with bCanSelect false. Loading therefore
            // neither marks a change in tbKurztext_TextChanged nor writes back through
            // cbReferenz_TextChanged.
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == columnKurztext)
                tbKurztext.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnLangtext)
                tbLangtext.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnBedingung)
                cbReferenz.Text = e.Cell.Text;
            bCanSelect = true;
        }

        // Löschen - hoch und runter schieben von Auswahlzeilen
        private void grid_Click(object sender, EventArgs e)
        {
            // With seven columns, Count - 3 is column 4 (delete), Count - 2 is column 5 (up) and
            // Count - 1 is column 6 (down).
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3 && grid.Rows.Count > 0)
            {
                if (MessageBox.Show("Wollen Sie den Eintrag löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try 
                    {
                        // UpdateTasten runs before the removal, so edits in the remaining rows
                        // survive the rebuild.
                        UpdateTasten();
                        int i = grid.ActiveRowIndex;
                        node_auswahleintraege_kopf_feld.RemoveChild(node_auswahleintraege_kopf_feld_eintraege[i]);
                        FillTasten();
                        bChanged = true;
                    }
                    catch
                    {
 
                    }
                   
                }
                // Reset so the up and down checks below cannot fire on the same click, and the
                // next click on a delete cell is detected again.
                grid.ActiveColumnIndex = -1;
            }

            // Moving up needs a row above. Example: with rows A, B, C, clicking up on C (i = 2)
            // removes C and inserts its copy before B, giving A, C, B.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
            {
                UpdateTasten();
                int i = grid.ActiveRowIndex;
                // A clone is inserted because the original node is removed from the field first.
                XmlNode activenode = node_auswahleintraege_kopf_feld_eintraege[i].Clone();
                node_auswahleintraege_kopf_feld.RemoveChild(node_auswahleintraege_kopf_feld_eintraege[i]);
                node_auswahleintraege_kopf_feld.InsertBefore(activenode, node_auswahleintraege_kopf_feld_eintraege[i - 1]);
                FillTasten();
                bChanged = true;
            }

            // Moving down needs a row below. Example: with rows A, B, C, clicking down on B (i =
            // 1) removes B and inserts its copy after C, giving A, C, B.
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
            {
                UpdateTasten();
                int i = grid.ActiveRowIndex;
                XmlNode activenode = node_auswahleintraege_kopf_feld_eintraege[i].Clone();
                node_auswahleintraege_kopf_feld.RemoveChild(node_auswahleintraege_kopf_feld_eintraege[i]);
                node_auswahleintraege_kopf_feld.InsertAfter(activenode, node_auswahleintraege_kopf_feld_eintraege[i + 1]);
                FillTasten();
                bChanged = true;
            }
        }

        /// <summary>
        /// Return in the Wert editor moves editing to the Auswahl cell of the same row.
        /// </summary>
        private void tbKurztext_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                grid.EndEdit();
                grid.ActivateCell(grid.ActiveRowIndex,2);
                grid.EditSelectedCell();
            }
        }

        /// <summary>
        /// Return in the Auswahl editor moves to the Wert cell of the next row. On the last row it
        /// focuses the new-entry button instead.
        /// </summary>
        private void tbLangtext_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                grid.EndEdit();
                if (grid.ActiveRowIndex < grid.Rows.Count - 1)
                {
                    grid.ActivateCell(grid.ActiveRowIndex + 1, 1);
                    grid.EditSelectedCell();
                }
                else
                    btNeueTaste.Focus();
            }
        }

        /// <summary>
        /// btAbbruch is the CancelButton, so Escape also runs this handler. Its DialogResult is
        /// None, so the dialog stays open when saving after "Yes" is refused.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            // Without changes the dialog closes at once. "Yes" saves through btSpeichern_Click,
            // which closes only on success; "No" closes and drops the edits.
            if (!bChanged)
                Close();
            else
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    btSpeichern_Click(sender, e);
                else
                    Close();
        }

        /// <summary>
        /// The designer wires both the Wert and the Auswahl text boxes to this handler; only user
        /// typing, with bCanSelect true, marks a change.
        /// </summary>
        private void tbKurztext_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
                bChanged = true;
        }

        /// <summary>
        /// Handles a user pick in cbFeld. It also finishes a move begun in btVerschieben_Click,
        /// where the picked field is the target.
        /// </summary>
        private void cbFeld_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
            {
                // Commits an open cell editor, so the save prompt below includes it.
                grid.EndEdit();

                // Declining discards unsaved edits, because ReadKonfig below reloads from the
                // file. A failed save keeps the old field loaded, although cbFeld already shows
                // the new pick.
                if (bChanged)
                    if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        if (!Speichern())
                            return;


                String[] wert = null;
                String[] auswahl = null;
                int newindex;

                // The new index must be set before ReadKonfig, which loads the field at iFeld.
                iFeld = cbFeld.SelectedIndex;

                ReadKonfig();
                // Picking the source field again cancels a move within the same group.
                if (oldindex == cbFeld.SelectedIndex && !bVerschiebenCross)
                    bVerschieben = false;


                // Move sequence: the target is loaded; its entries are kept and cleared if
                // swapping; the source is loaded, its entries copied and replaced by the target's
                // former ones; the target is loaded again and receives the source's entries. Each
                // step is written with Speichern(false) before the next ReadKonfig, because
                // ReadKonfig rereads the file. Only Wert and Auswahl travel; Bedingung elements
                // are not copied.
                if (bVerschieben)
                {
                    // An empty target simply receives the entries. A filled target is swapped only
                    // on OK; Cancel ends the whole move.
                    if (node_auswahleintraege_kopf_feld_eintraege.Count > 0)
                    { 
                        if (MessageBox.Show("Neues Feld hat bereits Auswahleinträge, sollen diese ausgetauscht werden?", "Frage", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            // Keeps the target's entries so they can go to the source field.
                            wert = new String[node_auswahleintraege_kopf_feld_eintraege.Count];
                            auswahl = new String[node_auswahleintraege_kopf_feld_eintraege.Count];
                            for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                            {
                                wert[i] = node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Wert").InnerText;
                                auswahl[i] = node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Auswahl").InnerText;
                            }

                            for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                                node_auswahleintraege_kopf_feld.RemoveChild(node_auswahleintraege_kopf_feld_eintraege[i]);
                            // Fetched again after the removals, so the count below is zero.
                            node_auswahleintraege_kopf_feld_eintraege = node_auswahleintraege_kopf_feld.SelectNodes("Eintrag");

                            // Writes the cleared target, so the following reload of the source
                            // reads it. bUpdate is false so the grid rows are not copied back.
                            Speichern(false);
                        }
                        else
                        {
                            bVerschieben = false;
                            bVerschiebenCross = false;
                            return;
                        }
                    }
                    // Remembers the target and switches iFeld to the source field.
                    newindex = iFeld;
                    iFeld = oldindex;
                    int n = idType;
                    // In a move across groups the source group is restored. read stays true, so
                    // cbFeld keeps the target group's items, and FillTasten leaves its selection
                    // alone.
                    if (bVerschiebenCross)
                        idType = oldtype;
                    // Loads the source field from the file just written.
                    ReadKonfig();

                    // Daten aktuelles Feld holen
                    String[] wert2 = new String[node_auswahleintraege_kopf_feld_eintraege.Count];
                    String[] auswahl2 = new String[node_auswahleintraege_kopf_feld_eintraege.Count];
                    // Copies the source entries before removing them from the field.
                    for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                    {
                        wert2[i] = node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Wert").InnerText;
                        auswahl2[i] = node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Auswahl").InnerText;
                    }
                    // altes Feld löschen
                    for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                        node_auswahleintraege_kopf_feld.RemoveChild(node_auswahleintraege_kopf_feld_eintraege[i]);

                    // Felder vertauschen, es wurden Felder ausgetauscht
                    if (wert != null)
                        for (int i = 0; i < wert.Length; i++)
                        {
                            // Each former target entry is rebuilt in the source with Wert and
                            // Auswahl only.
                            XmlElement eintrag = doc.CreateElement("Eintrag");
                            XmlElement w = doc.CreateElement("Wert");
                            w.InnerText = wert[i];
                            XmlElement a = doc.CreateElement("Auswahl");
                            a.InnerText = auswahl[i];

                            eintrag.AppendChild(w);
                            eintrag.AppendChild(a);
                            node_auswahleintraege_kopf_feld.AppendChild(eintrag);
                        }

                    // Fetched again so Speichern validates the new set of entries.
                    node_auswahleintraege_kopf_feld_eintraege = node_auswahleintraege_kopf_feld.SelectNodes("Eintrag");
                    Speichern(false);

                    // Switches back to the target field and group.
                    iFeld = newindex;
                    if (bVerschiebenCross)
                        idType = n;
                    // Loads the target, which the earlier save left empty when swapping.
                    ReadKonfig();

                    // neue Daten einfügen
                    for (int i = 0; i < wert2.Length; i++)
                    {
                        XmlElement eintrag = doc.CreateElement("Eintrag");
                        XmlElement w = doc.CreateElement("Wert");
                        w.InnerText = wert2[i];
                        XmlElement a = doc.CreateElement("Auswahl");
                        a.InnerText = auswahl2[i];

                        eintrag.AppendChild(w);
                        eintrag.AppendChild(a);
                        node_auswahleintraege_kopf_feld.AppendChild(eintrag);
                    }
                    // Fetched again so Speichern validates and writes the added entries.
                    node_auswahleintraege_kopf_feld_eintraege = node_auswahleintraege_kopf_feld.SelectNodes("Eintrag");
                    Speichern(false);
                    // A final reload shows the result in the grid.
                    ReadKonfig();
                    // Ends the move; the last write left nothing unsaved.
                    bVerschieben = false;
                    bVerschiebenCross = false;
                    bChanged = false;
                }
            }
        }

        /// <summary>
        /// Starts a move of all entries of the current field. The target group is chosen in the
        /// Verschieben dialog, and the target field through the cbFeld dropdown.
        /// </summary>
        private void btVerschieben_Click(object sender, EventArgs e)
        {
            // Moving is offered only when the field has entries.
            if (grid.Rows.Count > 0)
            {
                // Pending edits are saved first, because the move reloads the file several times.
                if (bChanged)
                    if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        if (!Speichern(true))
                            return;

                Verschieben v = new Verschieben(idType);
                DialogResult res = v.ShowDialog();

                if (res == DialogResult.Cancel)
                    return;

                // Dialog results map to groups: OK to 1 (Kopf), Yes to 2 (Los), No to 7 (Polter).
                int newType = 0;
                if (res == DialogResult.OK)
                    newType = 1;
                if (res == DialogResult.Yes)
                    newType = 2;
                if (res == DialogResult.No)
                    newType = 7;

                // Same group: the dropdown opens, and the user's pick is handled by
                // cbFeld_SelectedIndexChanged with the flags set here.
                if (newType == idType)
                {
                    cbFeld.DroppedDown = true;
                    bVerschieben = true;
                    bVerschiebenCross = false;
                    oldindex = cbFeld.SelectedIndex;
                }

                else
                {
                    // Across groups: the source group and index are remembered before Init
                    // replaces idType.
                    bVerschieben = true;
                    bVerschiebenCross = true;
                    oldtype = idType;
                    oldindex = cbFeld.SelectedIndex;
                    // cbFeld is cleared and read reset, so the ReadKonfig inside Init rebuilds the
                    // list for the target group.
                    cbFeld.Items.Clear();
                    read = false;
                    // Init loads the first field of the target group with bCanSelect false, so
                    // this does not yet trigger the move.
                    Init(newType);
                    cbFeld.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Adds the "&lt; ABC &gt;" keyboard-entry marker as the first entry, with the same Wert
        /// and Auswahl, once per field.
        /// </summary>
        private void btTastatur_Click(object sender, EventArgs e)
        {
            grid.EndEdit();

            // Stores the grid rows before FillTasten rebuilds the grid.
            UpdateTasten();

            bool bAlreadyExists = false;

            // An existing marker, found by its Wert, prevents a duplicate.
            for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                if (node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Wert").InnerText == "< ABC >")
                    bAlreadyExists = true;

            if (!bAlreadyExists)
            {
                XmlElement eintrag = doc.CreateElement("Eintrag");
                XmlElement wert = doc.CreateElement("Wert");
                wert.InnerText = "< ABC >";
                XmlElement auswahl = doc.CreateElement("Auswahl");
                auswahl.InnerText = "< ABC >";
    
                eintrag.AppendChild(wert);
                eintrag.AppendChild(auswahl);

                // InsertBefore needs an existing first entry; an empty field falls back to
                // AppendChild.
                if (node_auswahleintraege_kopf_feld_eintraege.Count == 0)
                    node_auswahleintraege_kopf_feld.AppendChild(eintrag);
                else
                    node_auswahleintraege_kopf_feld.InsertBefore(eintrag, node_auswahleintraege_kopf_feld_eintraege[0]);
                    
                FillTasten();
                bChanged = true;
            }
        }

        /// <summary>
        /// Adds the "&lt; zuletzt verwendet &gt;" marker as the first entry, once per field.
        /// </summary>
        private void btZuletzt_Click(object sender, EventArgs e)
        {
            grid.EndEdit();

            UpdateTasten();

            bool bAlreadyExists = false;

            for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                if (node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Wert").InnerText == "< zuletzt verwendet >")
                    bAlreadyExists = true;

            if (!bAlreadyExists)
            {
                XmlElement eintrag = doc.CreateElement("Eintrag");
                XmlElement wert = doc.CreateElement("Wert");
                wert.InnerText = "< zuletzt verwendet >";
                XmlElement auswahl = doc.CreateElement("Auswahl");
                // The empty Auswahl is allowed by Speichern's check for this marker.
                auswahl.InnerText = "";

                eintrag.AppendChild(wert);
                eintrag.AppendChild(auswahl);

                // Same placement rule as the keyboard marker: first entry, or the only one.
                if (node_auswahleintraege_kopf_feld_eintraege.Count == 0)
                    node_auswahleintraege_kopf_feld.AppendChild(eintrag);
                else
                    node_auswahleintraege_kopf_feld.InsertBefore(eintrag, node_auswahleintraege_kopf_feld_eintraege[0]);

                FillTasten();
                bChanged = true;
            }
        }

        /// <summary>
        /// Only user picks of a keyboard layout mark a change.
        /// </summary>
        private void cbTastatur_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
                bChanged = true;
        }

        /// <summary>
        /// Runs for user clicks and for programmatic calls, including ReadKonfig's call with null
        /// arguments. Dialogs and prompts appear only when bCanSelect is true.
        /// </summary>
        private void checkBedingung_CheckedChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
                bChanged = true;

            if (checkBedingung.Checked == true)
            {
                if (bCanSelect)
                {
                    // For Los fields, the Bedingungen dialog picks the source. Cancel undoes the
                    // tick, OK switches the list to Listendaten fields, and any other result keeps
                    // the Los fields built by ReadKonfig.
                    if (idType == 2)
                    {
                        Bedingungen b = new Bedingungen();
                        DialogResult res = b.ShowDialog();
                        if (res == DialogResult.Cancel)
                        {
                            bCanSelect = false;
                            checkBedingung.Checked = false;
                            bCanSelect = true;
                            return;
                        }

                        if (res == DialogResult.OK)
                            FillListendaten();
                    }

                    // For Polter fields, the BedingungenPolter dialog picks the source. OK gives
                    // list fields, Yes gives Los fields, Cancel undoes the tick, and any other
                    // result keeps the Polter fields.
                    if (idType == 7)
                    {
                        BedingungenPolter b = new BedingungenPolter();
                        DialogResult res = b.ShowDialog();
                        if (res == DialogResult.Cancel)
                        {
                            bCanSelect = false;
                            checkBedingung.Checked = false;
                            bCanSelect = true;
                            return;
                        }

                        if (res == DialogResult.OK)
                            FillListendaten();
                        if (res == DialogResult.Yes)
                            FillLosdaten();
                    }
                    // Opens the field list for choosing. Kopf and Waldorte fields skip the dialogs
                    // and use the same-group list.
                    cbBedingung.DroppedDown = true;
                }
                cbBedingung.Visible = true;
                // Ticked widths are 200, 300 and 200; unticked they are 350, 350 and 0, which
                // hides the condition column.
                columnKurztext.Width = 200;
                columnLangtext.Width = 300;
                columnBedingung.Width = 200;
            }
            else
            {
                // A user untick deletes the condition setting and every condition value, after
                // confirmation.
                if (bCanSelect)
                {
                    // Between Register and Unregister, MessageBoxManager relabels the Yes and No
                    // buttons as "OK" and "Abbruch".
                    MessageBoxManager.Yes = "OK";
                    MessageBoxManager.No = "Abbruch";
                    MessageBoxManager.Register();
                    DialogResult r;
                    // Button2, "Abbruch", is the default, so Enter keeps the conditions.
                    MessageBoxDefaultButton def = MessageBoxDefaultButton.Button2;
                    r = MessageBox.Show( "Bedingungen beim aktuellen Feld dekativieren und alle Bedingsungswerte zum aktuellen Feld unwiederbringlich löschen?", 
                        "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, def);
                    MessageBoxManager.Unregister();
                    if (r == DialogResult.No)
                    {
                        // Ticked again with bCanSelect false, so this handler keeps the condition
                        // as it is and opens no source dialog.
                        bCanSelect = false;
                        checkBedingung.Checked = true;
                        bCanSelect = true;
                        return;
                    }

                    // Removes the Bedingungsfeld and every entry's Bedingung from the document in
                    // memory and clears the grid's column 3; the file changes on the next save.
                    if (node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld") != null)
                        node_auswahleintraege_kopf_feld.RemoveChild(node_auswahleintraege_kopf_feld.SelectSingleNode("Bedingungsfeld"));
                    for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                    {
                        if (node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Bedingung") != null)
                            node_auswahleintraege_kopf_feld_eintraege[i].RemoveChild(node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Bedingung"));
                        grid.Cells[i, 3].Data = "";
                    }
                }
                cbBedingung.Visible = false;
                columnKurztext.Width = 350;
                columnLangtext.Width = 350;
                columnBedingung.Width = 0;
            }
       }

        /// <summary>
        /// On a user change it offers to clear all condition values, since they belong to the old
        /// field. On every change it refills cbReferenz with the values of the chosen field.
        /// </summary>
        private void cbBedingung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
            {
                bChanged = true;
                // The question is asked only when at least one row has a condition value.
                bool b = false;
                for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                {
                    if (grid.Cells[i, 3].Text != "")
                        b = true;
                }
                if (b)
                {
                    // Yes and No get their usual German labels while the manager is registered.
                    MessageBoxManager.Yes = "Ja";
                    MessageBoxManager.No = "Nein";
                    MessageBoxManager.Register();
                    DialogResult res = MessageBox.Show("Bedingungsfeld wurde geändert, alle zugehörigen Bedingungswerte auch löschen?", "Frage",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    MessageBoxManager.Unregister();

                    if (res == DialogResult.Yes)
                    {
                        for (int i = 0; i < node_auswahleintraege_kopf_feld_eintraege.Count; i++)
                        {
                            if (node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Bedingung") != null)
                                node_auswahleintraege_kopf_feld_eintraege[i].RemoveChild(node_auswahleintraege_kopf_feld_eintraege[i].SelectSingleNode("Bedingung"));
                            grid.Cells[i, 3].Data = "";
                        }
                    }
                }
            }
            // cbReferenz offers each Wert of the condition field, except the two marker entries.
            cbReferenz.Items.Clear();
            if (cbBedingung.SelectedIndex != -1)
            {
                String s;
                // The label is cut back to the bare field name, for example "LISTE5 - Holzart" to
                // "LISTE5".
                s = (String)cbBedingung.Items[cbBedingung.SelectedIndex];
                if (s.IndexOf('-') > -1)
                    s = s.Substring(0, s.IndexOf('-') - 1);
                XmlNode n;
                // Picks where the condition field lives. For Los and Polter, LISTE names come from
                // Listendaten; for Polter, LOS names come from Losdaten; all others come from the
                // current container. For example, "WO2" for a Waldorte field is read from
                // Waldorte.
                if (idType == 2 && s.StartsWith("LISTE"))
                {
                    n = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten").SelectSingleNode("Listendaten").SelectSingleNode(s);
                }
                else
                if (idType == 7 && s.StartsWith("LISTE"))
                {
                    n = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten").SelectSingleNode("Listendaten").SelectSingleNode(s);
                }
                else if (idType == 7 && s.StartsWith("LOS"))
                {
                    n = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten").SelectSingleNode("Losdaten").SelectSingleNode(s);
                }
                else
                {
                    n = node_auswahleintraege_kopf.SelectSingleNode(s);
                }
                // Read from the document in memory, so values already copied in by UpdateTasten
                // are offered.
                XmlNodeList nl = n.SelectNodes("Eintrag");
                if (nl != null)
                    for (int i = 0; i < nl.Count; i++)
                    {
                        string c = nl[i].SelectSingleNode("Wert").InnerText;
                        if (c != "< ABC >" && c != "< zuletzt verwendet >")
                            cbReferenz.Items.Add(c);
                    }

            }
        }

        /// <summary>
        /// Opens the list as soon as the condition editor gets focus.
        /// </summary>
        private void cbReferenz_Enter(object sender, EventArgs e)
        {
            cbReferenz.DroppedDown = true;
        }

        /// <summary>
        /// Leaving the editor ends the edit, so grid_AfterCustomEdit stores its text.
        /// </summary>
        private void cbReferenz_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        /// <summary>
        /// A user pick writes the value into the active row's condition cell and ends the edit.
        /// </summary>
        private void cbReferenz_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
            {
                bChanged = true;
                // Uses the active row, because the editor belongs to the cell being edited.
                grid.Cells[grid.ActiveRowIndex, 3].Data = cbReferenz.Text.ToString();
                grid.EndEdit();
            }
        }

        /// <summary>
        /// Typed text reaches the cell at each keystroke. grid_BeforeCustomEdit sets bCanSelect
        /// false, so loading the cell text does not write it back.
        /// </summary>
        private void cbReferenz_TextChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
            {
                bChanged = true;
                grid.Cells[grid.ActiveRowIndex, 3].Data = cbReferenz.Text.ToString();
            }
        }

        /// <summary>
        /// Return commits the condition value.
        /// </summary>
        private void cbReferenz_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                grid.EndEdit();
            }
        }
        /// <summary>
        /// The designer wires MouseHover and MouseMove of cbReferenz, checkBedingung and
        /// lbBedingung here. The tooltip text is assigned to all three controls, and Show is called
        /// again on every event.
        /// </summary>
        private void cbReferenz_MouseHover(object sender, EventArgs e)
        {
            tip.SetToolTip(cbReferenz, tooltiptext);
            tip.SetToolTip(lbBedingung, tooltiptext);
            tip.SetToolTip(checkBedingung, tooltiptext);
            tip.Show(tooltiptext, this);
        }

    }
}
