using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Konvertieren;

namespace Konfiguration
{
    public class Eingabefelder : System.Windows.Forms.Form
    {
        #region Variablen
        System.Xml.XmlDocument doc;
        System.Xml.XmlNode node_konfig;
        System.Xml.XmlNode node_rundholz;
        System.Xml.XmlNode node_rundholz_eingabezeilen;
        System.Xml.XmlNode node_rundholz_eingabezeilen_zeile;
        System.Xml.XmlNode node_rundholz_eingabezeilen_zeile_anzeigeebene;
        System.Xml.XmlNode node_rundholz_eingabezeilen_zeile_position;
        System.Xml.XmlNode node_rundholz_eingabezeilen_zeile_zeilenhoehe;
        System.Xml.XmlNodeList node_rundholz_eingabezeilen_zeile_felder;
        int iZeile = 0;
        bool bChanged;
        public int idType;
        bool bCanSelect = false;
        #endregion

        public Eingabefelder(int idtype)
        {
            InitializeComponent();
            this.columnLoeschen.ImageList = Program.mainform.imageList1;
            this.columnLoeschen.ImageMember = "0";
            this.columnUp.ImageList = Program.mainform.imageList2;
            this.columnUp.ImageMember = "0";
            this.columnDown.ImageList = Program.mainform.imageList3;
            this.columnDown.ImageMember = "0";
            idType = idtype;

            if (idType == 1) this.Text = "Rundholz - Felder";
            if (idType == 2) this.Text = "Schichtholz - Felder";
            if (idType == 3) this.Text = "Mantelvermessung - Felder";
            if (idType == 4) this.Text = "Sektionsvermessung - Felder";
            if (idType == 5) this.Text = "Vorbelegungen - Felder - Rundholz";
            if (idType == 6) this.Text = "Vorbelegungen - Felder - Schichtholz";
            if (idType == 7) this.Text = "MV-Hochrechnung - Felder";
            if (idType == 8) this.Text = "SV-Hochrechnung - Felder";
            if (idType == 9) this.Text = "Preise - Felder";
            if (idType == 10) this.Text = "Stammzahlerfassung - Felder";

            StartPosition = FormStartPosition.CenterScreen;
            Size = new System.Drawing.Size(1250, 720);

            cbAnzeigeebene.Items.AddRange(new object[] { "1", "2", "3", "4" });
            cbPosition.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6" });

            if(idType == 1)
                cbFeldname.Items.AddRange(new object[] { "Holznummer", "Klammerstamm", "Holzart", "Holzsorte", "Güte", "Länge", "Durchmesser", "Stärkeklasse", "Festmeter", "NF", "Los", "Polter", "Stück", "Entrindung", "Rindenabzug", "RiAbz-oKomma", "Entr-Einheit", "Kalamität", "Nutzungsart", "Bemerkung", "Einzelpreis", "Frei1", "Frei2", "Frei3", "CalcFlag", "GPS-Breite", "GPS-Länge", "Waldort" });
            if (idType == 2)
                cbFeldname.Items.AddRange(new object[] { "Holzart", "Holzsorte", "Güte", "Raummeter", "Umrechnungsfaktor", "Stärkeklasse", "Festmeter", "Los", "Polter", "Stück", "AHL", "Entrindung", "Kalamität", "Nutzungsart", "Bemerkung", "Einzelpreis", "Frei1", "Frei2", "Frei3", "CalcFlag", "GPS-Breite", "GPS-Länge", "Waldort" });
            if (idType == 3)
                cbFeldname.Items.AddRange(new object[] { "Polter", "Holzart", "Holzsorte", "Güte", "Länge", "Durchmesser", "Stärkeklasse", "Festmeter", "Los", "Kalamität", "Nutzungsart", "Stück", "Entrindung", "Rindenabzug", "RiAbz-oKomma", "Entr-Einheit", "Bemerkung", "Frei1", "Frei2", "Frei3", "GPS-Breite", "GPS-Länge", "Waldort" });
            if (idType == 4)
                cbFeldname.Items.AddRange(new object[] { "Polter", "Sektionslänge", "Sektion", "Teil", "Höhe", "Polterlänge_v", "Polterlänge_h", "Polterlänge_Av", "Polterlänge_Ah", "Polterlänge_A", "Polterlänge_Bv", "Polterlänge_Bh", "Polterlänge_B" });
            if(idType == 5)
                cbFeldname.Items.AddRange(new object[] { "Holzart", "Holzsorte", "Güte", "Stkl von", "Stkl bis", "Länge", "Los", "Polter", "Entrindung", "Kalamität", "Nutzungsart", "Bemerkung", "Einzelpreis", "Waldort" });
            if (idType == 6)
                cbFeldname.Items.AddRange(new object[] { "Holzart", "Holzsorte", "Güte", "AHL", "Umrechnungsfaktor", "Los", "Entrindung", "Kalamität", "Nutzungsart", "Bemerkung", "Einzelpreis", "Waldort", "Reduktionsfaktor" });
            if(idType == 7)
                cbFeldname.Items.AddRange(new object[] { "Polter", "Los", "Stück", "Festmeter", "Gesamtstück", "Gesamt-FM" });
            if (idType == 8)
                cbFeldname.Items.AddRange(new object[] { "Los", "Polter", "Holzart", "Holzart_Proz", "Holzart2", "Holzart2_Proz", "Holzart3", "Holzart3_Proz", "Holzsorte", "Güte", "Güte_Proz", "Güte2", "Güte2_Proz", "Güte3", "Güte3_Proz", "Entrindung", "Stück", "Kalamität", "Nutzungsart", "Waldort", "GPS-Breite", "GPS-Länge", "Bemerkung", "Frei1", "Frei2", "Frei3", "AHL", "Polterlänge_v", "Polterlänge_h", "Sektionslänge", "Volumen_C", "Polterlänge_Av", "Polterlänge_Ah", "Polterlänge_A", "Polterlänge_Bv", "Polterlänge_Bh", "Polterlänge_B", "Höhe_A", "Höhe_B", "Volumen_A", "Volumen_B", "Gesamtvolumen", "Reduktionsfaktor", "Raummeter", "Umrechnungsfaktor", "Festmeter" });
            if (idType == 9)
                cbFeldname.Items.AddRange(new object[] { "Holzart", "Holzsorte", "Güte", "Stkl", "Preis", "Einheit", "Stück", "Menge", "Gesamt-Preis" });
            if (idType == 10)
                cbFeldname.Items.AddRange(new object[] { "Holzart", "Holzsorte", "Güte", "Raummeter", "Umrechnungsfaktor", "Festmeter", "Los", "Polter", "Stück", "AHL", "Entrindung", "Kalamität", "Nutzungsart", "Bemerkung", "Frei1", "Frei2", "Frei3", "CalcFlag", "GPS-Breite", "GPS-Länge", "Waldort" });
            cbSchriftfarbe.Items.AddRange(Konfiguration.Globals.colors);
            cbSchriftfarbe2.Items.AddRange(Konfiguration.Globals.colors);
            cbHintergrundfarbe.Items.AddRange(Konfiguration.Globals.colors);
            cbHintergrundfarbe2.Items.AddRange(Konfiguration.Globals.colors);
            cbSchriftgroesse.Items.AddRange(Konfiguration.Globals.schriftgroessen);
            cbSchriftgroesse2.Items.AddRange(Konfiguration.Globals.schriftgroessen);
            cbAusrichtung.Items.AddRange(new object[] { "", "links", "mittig", "rechts" });

            iZeile = 0;

            ReadKonfig();
            bChanged = false;
        }

        #region Kommandos
        private void ReadKonfig()
        {
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(Konfiguration.Globals.konfigoberflaeche, Encoding.UTF8))
                {
                    doc = new System.Xml.XmlDocument();
                    doc.Load(sr);

                    node_konfig = doc.SelectSingleNode("Konfiguration");
                    if (idType == 1) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz");
                    if (idType == 2) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz");
                    if (idType == 3) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung");
                    if (idType == 4) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung");
                    if (idType == 5) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen");
                    if (idType == 6) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen");
                    if (idType == 7) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("MV_Hochrechnung");
                    if (idType == 8) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("SV_Hochrechnung");
                    if (idType == 9) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Preise");
                    if (idType == 10) node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung");
                    if (idType == 5) node_rundholz_eingabezeilen = node_rundholz.SelectSingleNode("EingabezeilenR");
                    else if (idType == 6) node_rundholz_eingabezeilen = node_rundholz.SelectSingleNode("EingabezeilenS");
                    else node_rundholz_eingabezeilen = node_rundholz.SelectSingleNode("Eingabezeilen");

                    if (idType <= 6)
                    {
                        cbGrid.Items.Clear();
                        cbGrid.Items.Add("nein");
                        for (int i = 0; i < node_rundholz.SelectNodes("Grid").Count; i++)
                            cbGrid.Items.Add(node_rundholz.SelectNodes("Grid")[i].SelectSingleNode("Grid-ID").InnerText);
                        cbGrid.Items.Add("0");
                    }
                    else
                    {
                        lbGrid.Visible = false;
                        cbGrid.Visible = false;
                    }

                    if (idType == 9)
                    {
                        this.columnAktiv.EditMode = Resco.Controls.SmartGrid.EditMode.Never;
                        this.columnPruefung.EditMode = Resco.Controls.SmartGrid.EditMode.Never;
                    }

                    FillFelder();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void FillFelder()
        {
            bCanSelect = false;
            cbEingabezeile.Items.Clear();
            for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
                cbEingabezeile.Items.Add(i + 1);
            cbEingabezeile.SelectedItem = iZeile + 1;
            bCanSelect = true;

            node_rundholz_eingabezeilen_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[iZeile];
            node_rundholz_eingabezeilen_zeile_anzeigeebene = node_rundholz_eingabezeilen_zeile.SelectSingleNode("Anzeigeebene");
            cbAnzeigeebene.SelectedItem = node_rundholz_eingabezeilen_zeile_anzeigeebene.InnerText;
            node_rundholz_eingabezeilen_zeile_position = node_rundholz_eingabezeilen_zeile.SelectSingleNode("Position");
            cbPosition.SelectedItem = node_rundholz_eingabezeilen_zeile_position.InnerText;
            node_rundholz_eingabezeilen_zeile_zeilenhoehe = node_rundholz_eingabezeilen_zeile.SelectSingleNode("Zeilenhoehe");
            tbZeilenhoehe.Text = node_rundholz_eingabezeilen_zeile_zeilenhoehe.InnerText;

            if (idType <= 6)
                cbGrid.SelectedItem = node_rundholz_eingabezeilen_zeile.SelectSingleNode("Grid").InnerText;

            node_rundholz_eingabezeilen_zeile_felder = node_rundholz_eingabezeilen_zeile.SelectNodes("Feld");

            lbUeberschrift.Bounds = new System.Drawing.Rectangle(210, 80, 400, 15);
            lbEingabefeld.Bounds = new System.Drawing.Rectangle(620, 80, 400, 15);
            grid.Bounds = new System.Drawing.Rectangle(10, 100, 1220, 500);
            btNeuesFeld.Bounds = new System.Drawing.Rectangle(10, 620, 100, 50);
            btLeeren.Bounds = new System.Drawing.Rectangle(130, 620, 100, 50);
            btAbbruch.Bounds = new System.Drawing.Rectangle(990, 620, 100, 50);
            btSpeichern.Bounds = new System.Drawing.Rectangle(1110, 620, 100, 50);

            grid.Rows.Clear();
            int iBreite = 0;
            for (int i = 0; i < node_rundholz_eingabezeilen_zeile_felder.Count; i++)
            {
                Feld(i);
                iBreite += Int32.Parse(node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText);
                if ((cbGrid.Visible && (string)cbGrid.SelectedItem == "nein") || idType == 7 || idType == 8)
                    iBreite += Int32.Parse(node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText);
            }
            lbGesamt.Text = "Gesamtbreite = " + iBreite.ToString() + " ‰";
        }

        private void Feld(int i)
        {
            if (idType == 9)
            {
                if (node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Feldname").InnerText == "Preis")
                {
                    node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText = "True";
                    node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText = "frei";
                }
                else
                {
                    node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText = "False";
                    node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText = "nein";
                }
            }

            Resco.Controls.SmartGrid.Row rowNew = new Resco.Controls.SmartGrid.Row(new string[] { String.Format("Feld{0:00}", i + 1),
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Feldname").InnerText,
                "",
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText,
                "",
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText,
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText,
                "X", "˄", "˅"});
            rowNew.Height = 23;
            grid.Rows.Add(rowNew);
        }

        private void btSpeichern_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            Speichern();
            Close();
        }

        private void UpdateFelder()
        {
            node_rundholz_eingabezeilen_zeile_anzeigeebene.InnerText = (string)cbAnzeigeebene.SelectedItem;
            node_rundholz_eingabezeilen_zeile_position.InnerText = (string)cbPosition.SelectedItem;
            node_rundholz_eingabezeilen_zeile_zeilenhoehe.InnerText = tbZeilenhoehe.Text;
            if (idType <= 6)
                node_rundholz_eingabezeilen_zeile.SelectSingleNode("Grid").InnerText = (string)cbGrid.SelectedItem;
            for (int i = 0; i < node_rundholz_eingabezeilen_zeile_felder.Count; i++)
            {
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Feldname").InnerText = grid.Cells[i, 1].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText = grid.Cells[i, 3].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText = grid.Cells[i, 4].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText = grid.Cells[i, 5].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText = grid.Cells[i, 6].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText = grid.Cells[i, 7].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText = grid.Cells[i, 9].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText = grid.Cells[i, 10].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText = grid.Cells[i, 11].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText = grid.Cells[i, 12].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText = grid.Cells[i, 13].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText = grid.Cells[i, 14].Text;
                node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText = grid.Cells[i, 15].Text;
            }
        }

        private void Speichern()
        {
            try
            {
                UpdateFelder();
                if (idType == 5)
                {
                    System.Xml.XmlNodeList liste = node_rundholz.SelectSingleNode("EingabezeilenS").SelectNodes("Zeile")[0].SelectNodes("Feld");
                    for (int i = 0; i < liste.Count; i++)
                    {
                        liste[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText = node_rundholz_eingabezeilen_zeile_felder[0].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText;
                        liste[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText = node_rundholz_eingabezeilen_zeile_felder[0].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText;
                        liste[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText = node_rundholz_eingabezeilen_zeile_felder[0].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText;
                    }
                }
                if (idType == 6)
                {
                    System.Xml.XmlNodeList liste = node_rundholz.SelectSingleNode("EingabezeilenR").SelectNodes("Zeile")[0].SelectNodes("Feld");
                    for (int i = 0; i < liste.Count; i++)
                    {
                        liste[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText = node_rundholz_eingabezeilen_zeile_felder[0].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText;
                        liste[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText = node_rundholz_eingabezeilen_zeile_felder[0].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText;
                        liste[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText = node_rundholz_eingabezeilen_zeile_felder[0].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText;
                    }
                }
                Konverieren.CollapseEmptyElements(doc);
                System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
                settings.Indent = true;
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Konfiguration.Globals.konfigoberflaeche, false, Encoding.UTF8))
                {
                    System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sw, settings);
                    doc.Save(writer);

                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btNeuesFeld_Click(object sender, EventArgs e)
        {
            UpdateFelder();
            System.Xml.XmlNode node_neu = node_rundholz_eingabezeilen_zeile.LastChild.Clone();
            if (idType == 9)
            {
                if (node_neu.SelectSingleNode("Feldname").InnerText == "Preis")
                {
                    node_neu.SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText = "True";
                    node_neu.SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText = "frei";
                }
                else
                {
                    node_neu.SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText = "False";
                    node_neu.SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText = "nein";
                }
            }
            node_rundholz_eingabezeilen_zeile.AppendChild(node_neu);
            FillFelder();
            bChanged = true;
        }

        private void btLeeren_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Wollen Sie alle Eingabezeilen löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                for (int i = 1; i < node_rundholz_eingabezeilen_zeile_felder.Count; i++)
                    node_rundholz_eingabezeilen_zeile.RemoveChild(node_rundholz_eingabezeilen_zeile_felder[i]);
                FillFelder();
                bChanged = true;
            }
        }
        #endregion

        #region Grid-Ereignisse
        private void grid_AfterCustomEdit(object sender, CustomEditEventArgs e)
        {
            if (!e.Cell.Header && e.Cell.Column == columnFeldname)
            {
                e.Cell.Data = (string)cbFeldname.SelectedItem;
                if (idType == 9)
                {
                    if ((string)cbFeldname.SelectedItem == "Preis")
                    {
                        grid.Cells[grid.ActiveRowIndex, 14].Data = "True";
                        grid.Cells[grid.ActiveRowIndex, 15].Data = "frei";
                    }
                    else
                    {
                        grid.Cells[grid.ActiveRowIndex, 14].Data = "False";
                        grid.Cells[grid.ActiveRowIndex, 15].Data = "nein";
                    }
                }
            }
            if (!e.Cell.Header && e.Cell.Column == columnText) e.Cell.Data = tbText.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnBreite) e.Cell.Data = tbBreite.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnSchriftgroesse) e.Cell.Data = (string)cbSchriftgroesse.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftfarbe) e.Cell.Data = (string)cbSchriftfarbe.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnHintergrundfarbe) e.Cell.Data = (string)cbHintergrundfarbe.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnBreite2) e.Cell.Data = tbBreite2.Text.Trim();
            if (!e.Cell.Header && e.Cell.Column == columnSchriftgroesse2) e.Cell.Data = (string)cbSchriftgroesse2.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftfarbe2) e.Cell.Data = (string)cbSchriftfarbe2.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnHintergrundfarbe2) e.Cell.Data = (string)cbHintergrundfarbe2.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnAusrichtung) e.Cell.Data = (string)cbAusrichtung.SelectedItem;
            if (!e.Cell.Header && e.Cell.Column == columnPruefung) e.Cell.Data = (string)cbPruefung.SelectedItem;

            e.Cell.Selected = false;
            e.Cell.Selected = true;
            int iBreite = 0;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                iBreite += Int32.Parse((string)grid.Cells[i, 4].Data);
                if ((cbGrid.Visible && (string)cbGrid.SelectedItem == "nein") || idType == 7 || idType == 8)
                    iBreite += Int32.Parse((string)grid.Cells[i, 9].Data);
            }
            lbGesamt.Text = "Gesamtbreite = " + iBreite.ToString() + " ‰";
        }

        private void grid_BeforeCustomEdit(object sender, CustomEditEventArgs e)
        {
            bCanSelect = false;
            if (!e.Cell.Header && e.Cell.Column == columnFeldname) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnText) tbText.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnBreite) tbBreite.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftgroesse) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftfarbe) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnHintergrundfarbe) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnBreite2) tbBreite2.Text = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftgroesse2) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnSchriftfarbe2) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnHintergrundfarbe2) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnAusrichtung) ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            if (!e.Cell.Header && e.Cell.Column == columnPruefung)
            {
                cbPruefung.Items.Clear();
                if ((idType >= 1 && idType <= 4) || idType == 8)
                    cbPruefung.Items.AddRange(new object[] { "nein", "fix", "frei", "einmal" });
                else
                    cbPruefung.Items.AddRange(new object[] { "nein", "fix", "frei" });

                if ((idType >= 1 && idType <= 3) || idType == 8)
                {
                    if (grid.Cells[grid.ActiveRowIndex, 1].Text == "Holzart" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "Holzsorte" ||
                        grid.Cells[grid.ActiveRowIndex, 1].Text == "Güte")
                    {
                        cbPruefung.Items.Clear();
                        cbPruefung.Items.AddRange(new object[] { "fix" });
                    }
                }
                if (idType == 8)
                {
                    if (grid.Cells[grid.ActiveRowIndex, 1].Text == "Holzart_Proz" ||
                       grid.Cells[grid.ActiveRowIndex, 1].Text == "Güte_Proz")
                    {
                        cbPruefung.Items.Clear();
                        cbPruefung.Items.AddRange(new object[] { "fix" });
                    }
                }
                ((ComboBox)e.Control).SelectedItem = e.Cell.Text;
            }
            bCanSelect = true;
        }

        private void cbFeldname_SelectedIndexChanged(object sender, EventArgs e)
        {
            grid.EndEdit();

            if (bCanSelect)
            {
                bChanged = true;
                if (idType <= 6)
                {
                    int col = 0;
                    if (sender == cbSchriftgroesse) col = 5;
                    if (sender == cbSchriftfarbe) col = 6;
                    if (sender == cbHintergrundfarbe) col = 7;
                    if (col > 0)
                    {
                        string s = (string)((ComboBox)sender).SelectedItem;
                        for (int i = 0; i < grid.Rows.Count; i++) grid.Cells[i, col].Data = s;

                        for (int i = 0; i < node_rundholz.SelectNodes("Grid").Count; i++)
                        {
                            if (node_rundholz.SelectNodes("Grid")[i].SelectSingleNode("Grid-ID").InnerText == (string)cbGrid.SelectedItem)
                            {
                                node_rundholz.SelectNodes("Grid")[i].SelectSingleNode("Ueberschriften").SelectSingleNode("Schriftgroesse").InnerText = grid.Cells[grid.ActiveRowIndex, 5].Text;
                                node_rundholz.SelectNodes("Grid")[i].SelectSingleNode("Ueberschriften").SelectSingleNode("Schriftfarbe").InnerText = grid.Cells[grid.ActiveRowIndex, 6].Text;
                                node_rundholz.SelectNodes("Grid")[i].SelectSingleNode("Ueberschriften").SelectSingleNode("Hintergrundfarbe").InnerText = grid.Cells[grid.ActiveRowIndex, 7].Text;
                            }
                        }
                    }
                }
            }
        }

        private void grid_Click(object sender, EventArgs e)
        {
            if (grid.ActiveColumnIndex == grid.Columns.Count - 3 && grid.Rows.Count > 1)
            {
                if (System.Windows.Forms.MessageBox.Show("Wollen Sie das Feld löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {

                    try
                    {
                        UpdateFelder();
                        int id = grid.ActiveRowIndex;
                        int iBreite = Int32.Parse(node_rundholz_eingabezeilen_zeile_felder[id].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText);
                        if (node_rundholz_eingabezeilen_zeile.SelectSingleNode("Grid") == null || node_rundholz_eingabezeilen_zeile.SelectSingleNode("Grid").InnerText == "nein")
                            iBreite += Int32.Parse(node_rundholz_eingabezeilen_zeile_felder[id].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText);
                        node_rundholz_eingabezeilen_zeile.RemoveChild(node_rundholz_eingabezeilen_zeile_felder[id]);
                        FillFelder();

                        if (System.Windows.Forms.MessageBox.Show("Freigewordenen Platz auf die restlichen Felder proportional der Feldbreite aufteilen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            int iBreiteGesamt = 0;
                            for (int i = 0; i < node_rundholz_eingabezeilen_zeile_felder.Count; i++)
                            {
                                iBreiteGesamt += Int32.Parse(node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText);
                                if (node_rundholz_eingabezeilen_zeile.SelectSingleNode("Grid") == null || node_rundholz_eingabezeilen_zeile.SelectSingleNode("Grid").InnerText == "nein")
                                    iBreiteGesamt += Int32.Parse(node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText);
                            }
                            for (int i = 0; i < node_rundholz_eingabezeilen_zeile_felder.Count; i++)
                            {
                                if (node_rundholz_eingabezeilen_zeile.SelectSingleNode("Grid") == null || node_rundholz_eingabezeilen_zeile.SelectSingleNode("Grid").InnerText == "nein")
                                {
                                    int i1 = Int32.Parse(node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText);
                                    int i2 = (int)(((float)i1 * iBreite) / iBreiteGesamt + .5) + i1;
                                    node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText = i2.ToString();
                                    i1 = Int32.Parse(node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText);
                                    i2 = (int)(((float)i1 * iBreite) / iBreiteGesamt + .5) + i1;
                                    node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText = i2.ToString();
                                }
                                else
                                {
                                    int i1 = Int32.Parse(node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText);
                                    int i2 = (int)(((float)i1 * iBreite) / iBreiteGesamt + .5) + i1;
                                    node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText = i2.ToString();
                                    node_rundholz_eingabezeilen_zeile_felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText = i2.ToString(); ;
                                }
                            }
                            FillFelder();
                        }
                        bChanged = true;
                    }
                    catch { }
                }
                grid.ActiveColumnIndex = -1;
            }

            if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
            {
                UpdateFelder();
                int id = grid.ActiveRowIndex;
                System.Xml.XmlNode nodeClone = node_rundholz_eingabezeilen_zeile_felder[id].Clone();
                node_rundholz_eingabezeilen_zeile.RemoveChild(node_rundholz_eingabezeilen_zeile_felder[id]);
                node_rundholz_eingabezeilen_zeile.InsertBefore(nodeClone, node_rundholz_eingabezeilen_zeile_felder[id - 1]);
                FillFelder();
                bChanged = true;
            }
            if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
            {
                UpdateFelder();
                int id = grid.ActiveRowIndex;
                System.Xml.XmlNode nodeClone = node_rundholz_eingabezeilen_zeile_felder[id].Clone();
                node_rundholz_eingabezeilen_zeile.RemoveChild(node_rundholz_eingabezeilen_zeile_felder[id]);
                node_rundholz_eingabezeilen_zeile.InsertAfter(nodeClone, node_rundholz_eingabezeilen_zeile_felder[id + 1]);
                FillFelder();
                bChanged = true;
            }
        }

        # region Kommandos bei Feldeingabe
        private void tbBreite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                grid.EndEdit();
        }
        private void btNeueEingabezeile_Click(object sender, EventArgs e)
        {
            if (bChanged)
                if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    Speichern();
            System.Xml.XmlNode node_neu = node_rundholz_eingabezeilen.LastChild.Clone();
            if (idType <= 6)
                node_neu.SelectSingleNode("Grid").InnerText = "nein";
            node_rundholz_eingabezeilen.AppendChild(node_neu);
            iZeile = node_rundholz_eingabezeilen.SelectNodes("Zeile").Count - 1;
            FillFelder();
            for (int i = 1; i < node_rundholz_eingabezeilen_zeile_felder.Count; i++)
                node_rundholz_eingabezeilen_zeile.RemoveChild(node_rundholz_eingabezeilen_zeile_felder[i]);
            FillFelder();
            bChanged = true;
        }

        private void cbEingabezeile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
            {
                if (bChanged)
                    if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        Speichern();
                iZeile = cbEingabezeile.SelectedIndex;
                ReadKonfig();
                bChanged = false;
            }
        }

        private void btEingabezeileLoeschen_Click(object sender, EventArgs e)
        {
            if (cbEingabezeile.SelectedIndex > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("Wollen Sie die Eingabezeile löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        node_rundholz_eingabezeilen.RemoveChild(node_rundholz_eingabezeilen.SelectNodes("Zeile")[iZeile]);
                        Speichern();
                        bChanged = false;
                        iZeile--;
                        ReadKonfig();
                    }
                    catch { }
                }
            }
        }

        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if(!bChanged)
                Close();
            else
                if (System.Windows.Forms.MessageBox.Show("Änderungen speichern?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    btSpeichern_Click(sender, e);
        }

        private void cbAnzeigeebene_SelectedIndexChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        private void tbZeilenhoehe_ValueChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        private void tbBreite_ValueChanged(object sender, EventArgs e)
        {
            if (bCanSelect)
            {
                bChanged = true;
                if (idType <= 6 || idType == 9)
                {
                    if ((string)cbGrid.SelectedItem != "nein")
                    {
                        if (sender == tbBreite) grid.Cells[grid.ActiveRowIndex, 9].Data = tbBreite.Value.ToString();
                        if (sender == tbBreite2) grid.Cells[grid.ActiveRowIndex, 4].Data = tbBreite2.Value.ToString();
                    }
                }
            }
        }

        private void tbBreite_Enter(object sender, EventArgs e)
        {
            tbBreite.Select(0, 3);
        }

        private void tbBreite2_Enter(object sender, EventArgs e)
        {
            tbBreite2.Select(0, 3);
        }

        private void tbBreite_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void tbBreite2_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbFeldname_Enter(object sender, EventArgs e)
        {
            cbFeldname.DroppedDown = true;
        }

        private void cbFeldname_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbSchriftgroesse_Enter(object sender, EventArgs e)
        {
            cbSchriftgroesse.DroppedDown = true;
        }

        private void cbSchriftgroesse_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbSchriftfarbe_Enter(object sender, EventArgs e)
        {
            cbSchriftfarbe.DroppedDown = true;
        }

        private void cbSchriftfarbe_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbHintergrundfarbe_Enter(object sender, EventArgs e)
        {
            cbHintergrundfarbe.DroppedDown = true;
        }

        private void cbHintergrundfarbe_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbSchriftgroesse2_Enter(object sender, EventArgs e)
        {
            cbSchriftgroesse2.DroppedDown = true;
        }

        private void cbSchriftgroesse2_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbSchriftfarbe2_Enter(object sender, EventArgs e)
        {
            cbSchriftfarbe2.DroppedDown = true;
        }

        private void cbSchriftfarbe2_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbHintergrundfarbe2_Enter(object sender, EventArgs e)
        {
            cbHintergrundfarbe2.DroppedDown = true;
        }

        private void cbHintergrundfarbe2_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbAusrichtung_Enter(object sender, EventArgs e)
        {
            cbAusrichtung.DroppedDown = true;
        }

        private void cbAusrichtung_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void cbPruefung_Enter(object sender, EventArgs e)
        {
            cbPruefung.DroppedDown = true;
        }

        private void cbPruefung_Leave(object sender, EventArgs e)
        {
            grid.EndEdit();
        }

        private void grid_CheckBoxEdit(object sender, CheckBoxEditEventArgs e)
        {
            if ((string)grid.Cells[grid.ActiveRowIndex, 14].Data == "True" || (string)grid.Cells[grid.ActiveRowIndex, 14].Data == "1")
                grid.Cells[grid.ActiveRowIndex, 12].Data = "LightGray";
            else
                grid.Cells[grid.ActiveRowIndex, 12].Data = "White";
            bChanged = true;
            if ((string)grid.Cells[grid.ActiveRowIndex, 1].Data == "Rindenabzug" || (string)grid.Cells[grid.ActiveRowIndex, 1].Data == "RiAbz-oKomma")
                System.Windows.Forms.MessageBox.Show("Diese Einstellung wird ignoriert, es ist die Einstellung unter Entrindungen ausschlaggebend!", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        #endregion

        #endregion

        #region Erstellter Code
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbZeilenhoehe = new System.Windows.Forms.Label();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.btNeuesFeld = new System.Windows.Forms.Button();
            this.cbPosition = new System.Windows.Forms.ComboBox();
            this.lbPosition = new System.Windows.Forms.Label();
            this.cbAnzeigeebene = new System.Windows.Forms.ComboBox();
            this.lbAnzeigeebene = new System.Windows.Forms.Label();
            this.lbUeberschrift = new System.Windows.Forms.Label();
            this.lbEingabefeld = new System.Windows.Forms.Label();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnFeld = new Resco.Controls.SmartGrid.Column();
            this.columnFeldname = new Resco.Controls.SmartGrid.Column();
            this.cbFeldname = new System.Windows.Forms.ComboBox();
            this.columnSpace1 = new Resco.Controls.SmartGrid.Column();
            this.columnText = new Resco.Controls.SmartGrid.Column();
            this.tbText = new Konfiguration.MyTextBox();
            this.columnBreite = new Resco.Controls.SmartGrid.Column();
            this.tbBreite = new System.Windows.Forms.NumericUpDown();
            this.columnSchriftgroesse = new Resco.Controls.SmartGrid.Column();
            this.cbSchriftgroesse = new System.Windows.Forms.ComboBox();
            this.columnSchriftfarbe = new Resco.Controls.SmartGrid.Column();
            this.cbSchriftfarbe = new System.Windows.Forms.ComboBox();
            this.columnHintergrundfarbe = new Resco.Controls.SmartGrid.Column();
            this.cbHintergrundfarbe = new System.Windows.Forms.ComboBox();
            this.columnSpace2 = new Resco.Controls.SmartGrid.Column();
            this.columnBreite2 = new Resco.Controls.SmartGrid.Column();
            this.tbBreite2 = new System.Windows.Forms.NumericUpDown();
            this.columnSchriftgroesse2 = new Resco.Controls.SmartGrid.Column();
            this.cbSchriftgroesse2 = new System.Windows.Forms.ComboBox();
            this.columnSchriftfarbe2 = new Resco.Controls.SmartGrid.Column();
            this.cbSchriftfarbe2 = new System.Windows.Forms.ComboBox();
            this.columnHintergrundfarbe2 = new Resco.Controls.SmartGrid.Column();
            this.cbHintergrundfarbe2 = new System.Windows.Forms.ComboBox();
            this.columnAusrichtung = new Resco.Controls.SmartGrid.Column();
            this.cbAusrichtung = new System.Windows.Forms.ComboBox();
            this.columnAktiv = new Resco.Controls.SmartGrid.Column();
            this.columnPruefung = new Resco.Controls.SmartGrid.Column();
            this.cbPruefung = new System.Windows.Forms.ComboBox();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btLoeschen = new System.Windows.Forms.Button();
            this.cbEingabezeile = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btNeueEingabezeile = new System.Windows.Forms.Button();
            this.btEingabezeileLoeschen = new System.Windows.Forms.Button();
            this.tbZeilenhoehe = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.lbGrid = new System.Windows.Forms.Label();
            this.cbGrid = new System.Windows.Forms.ComboBox();
            this.lbGesamt = new System.Windows.Forms.Label();
            this.grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZeilenhoehe)).BeginInit();
            this.SuspendLayout();
            // 
            // lbZeilenhoehe
            // 
            this.lbZeilenhoehe.AutoSize = true;
            this.lbZeilenhoehe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbZeilenhoehe.Location = new System.Drawing.Point(627, 25);
            this.lbZeilenhoehe.Name = "lbZeilenhoehe";
            this.lbZeilenhoehe.Size = new System.Drawing.Size(71, 14);
            this.lbZeilenhoehe.TabIndex = 1;
            this.lbZeilenhoehe.Text = "Zeilenhöhe:";
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(1195, 406);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(115, 44);
            this.btSpeichern.TabIndex = 2;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // btLeeren
            // 
            this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLeeren.Location = new System.Drawing.Point(966, 406);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new System.Drawing.Size(75, 44);
            this.btLeeren.TabIndex = 20;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
            // 
            // btNeuesFeld
            // 
            this.btNeuesFeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeuesFeld.Location = new System.Drawing.Point(885, 406);
            this.btNeuesFeld.Name = "btNeuesFeld";
            this.btNeuesFeld.Size = new System.Drawing.Size(75, 44);
            this.btNeuesFeld.TabIndex = 19;
            this.btNeuesFeld.Text = "Neues Feld";
            this.btNeuesFeld.UseVisualStyleBackColor = true;
            this.btNeuesFeld.Click += new System.EventHandler(this.btNeuesFeld_Click);
            // 
            // cbPosition
            // 
            this.cbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPosition.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbPosition.FormattingEnabled = true;
            this.cbPosition.Location = new System.Drawing.Point(510, 22);
            this.cbPosition.Name = "cbPosition";
            this.cbPosition.Size = new System.Drawing.Size(75, 22);
            this.cbPosition.TabIndex = 22;
            this.cbPosition.SelectedIndexChanged += new System.EventHandler(this.cbAnzeigeebene_SelectedIndexChanged);
            // 
            // lbPosition
            // 
            this.lbPosition.AutoSize = true;
            this.lbPosition.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPosition.Location = new System.Drawing.Point(451, 25);
            this.lbPosition.Name = "lbPosition";
            this.lbPosition.Size = new System.Drawing.Size(53, 14);
            this.lbPosition.TabIndex = 21;
            this.lbPosition.Text = "Position:";
            // 
            // cbAnzeigeebene
            // 
            this.cbAnzeigeebene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAnzeigeebene.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbAnzeigeebene.FormattingEnabled = true;
            this.cbAnzeigeebene.Location = new System.Drawing.Point(327, 22);
            this.cbAnzeigeebene.Name = "cbAnzeigeebene";
            this.cbAnzeigeebene.Size = new System.Drawing.Size(69, 22);
            this.cbAnzeigeebene.TabIndex = 24;
            this.cbAnzeigeebene.SelectedIndexChanged += new System.EventHandler(this.cbAnzeigeebene_SelectedIndexChanged);
            // 
            // lbAnzeigeebene
            // 
            this.lbAnzeigeebene.AutoSize = true;
            this.lbAnzeigeebene.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAnzeigeebene.Location = new System.Drawing.Point(232, 25);
            this.lbAnzeigeebene.Name = "lbAnzeigeebene";
            this.lbAnzeigeebene.Size = new System.Drawing.Size(89, 14);
            this.lbAnzeigeebene.TabIndex = 23;
            this.lbAnzeigeebene.Text = "Anzeigeebene:";
            // 
            // lbUeberschrift
            // 
            this.lbUeberschrift.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbUeberschrift.Location = new System.Drawing.Point(232, 82);
            this.lbUeberschrift.Name = "lbUeberschrift";
            this.lbUeberschrift.Size = new System.Drawing.Size(345, 23);
            this.lbUeberschrift.TabIndex = 27;
            this.lbUeberschrift.Text = "Überschrift";
            this.lbUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEingabefeld
            // 
            this.lbEingabefeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbEingabefeld.Location = new System.Drawing.Point(627, 82);
            this.lbEingabefeld.Name = "lbEingabefeld";
            this.lbEingabefeld.Size = new System.Drawing.Size(345, 23);
            this.lbEingabefeld.TabIndex = 28;
            this.lbEingabefeld.Text = "Feld";
            this.lbEingabefeld.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnFeld);
            this.grid.Columns.Add(this.columnFeldname);
            this.grid.Columns.Add(this.columnSpace1);
            this.grid.Columns.Add(this.columnText);
            this.grid.Columns.Add(this.columnBreite);
            this.grid.Columns.Add(this.columnSchriftgroesse);
            this.grid.Columns.Add(this.columnSchriftfarbe);
            this.grid.Columns.Add(this.columnHintergrundfarbe);
            this.grid.Columns.Add(this.columnSpace2);
            this.grid.Columns.Add(this.columnBreite2);
            this.grid.Columns.Add(this.columnSchriftgroesse2);
            this.grid.Columns.Add(this.columnSchriftfarbe2);
            this.grid.Columns.Add(this.columnHintergrundfarbe2);
            this.grid.Columns.Add(this.columnAusrichtung);
            this.grid.Columns.Add(this.columnAktiv);
            this.grid.Columns.Add(this.columnPruefung);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.cbFeldname);
            this.grid.Controls.Add(this.tbText);
            this.grid.Controls.Add(this.tbBreite);
            this.grid.Controls.Add(this.cbSchriftgroesse);
            this.grid.Controls.Add(this.cbSchriftfarbe);
            this.grid.Controls.Add(this.cbHintergrundfarbe);
            this.grid.Controls.Add(this.tbBreite2);
            this.grid.Controls.Add(this.cbSchriftgroesse2);
            this.grid.Controls.Add(this.cbSchriftfarbe2);
            this.grid.Controls.Add(this.cbHintergrundfarbe2);
            this.grid.Controls.Add(this.cbAusrichtung);
            this.grid.Controls.Add(this.cbPruefung);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(28, 108);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(1324, 282);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 0;
            this.grid.CheckBoxEdit += new Resco.Controls.SmartGrid.CheckBoxEditHandler(this.grid_CheckBoxEdit);
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            // 
            // columnFeld
            // 
            this.columnFeld.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnFeld.HeaderText = "Feld";
            this.columnFeld.Name = "columnFeld";
            this.columnFeld.Width = 70;
            // 
            // columnFeldname
            // 
            this.columnFeldname.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnFeldname.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnFeldname.CellEditCustomControl = this.cbFeldname;
            this.columnFeldname.CustomizeCells = true;
            this.columnFeldname.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnFeldname.HeaderText = "Feldname";
            this.columnFeldname.Name = "columnFeldname";
            this.columnFeldname.Width = 90;
            // 
            // cbFeldname
            // 
            this.cbFeldname.DropDownHeight = 500;
            this.cbFeldname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeldname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbFeldname.FormattingEnabled = true;
            this.cbFeldname.IntegralHeight = false;
            this.cbFeldname.Location = new System.Drawing.Point(834, 391);
            this.cbFeldname.Name = "cbFeldname";
            this.cbFeldname.Size = new System.Drawing.Size(69, 22);
            this.cbFeldname.TabIndex = 36;
            this.cbFeldname.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbFeldname.Enter += new System.EventHandler(this.cbFeldname_Enter);
            this.cbFeldname.Leave += new System.EventHandler(this.cbFeldname_Leave);
            // 
            // columnSpace1
            // 
            this.columnSpace1.Name = "columnSpace1";
            this.columnSpace1.Width = 10;
            // 
            // columnText
            // 
            this.columnText.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnText.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnText.CellEditCustomControl = this.tbText;
            this.columnText.CustomizeCells = true;
            this.columnText.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnText.HeaderText = "Text";
            this.columnText.Name = "columnText";
            this.columnText.Width = 80;
            // 
            // tbText
            // 
            this.tbText.Location = new System.Drawing.Point(821, 391);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(51, 20);
            this.tbText.TabIndex = 36;
            this.tbText.TextChanged += new System.EventHandler(this.tbBreite_ValueChanged);
            this.tbText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBreite_KeyDown);
            // 
            // columnBreite
            // 
            this.columnBreite.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnBreite.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnBreite.CellEditCustomControl = this.tbBreite;
            this.columnBreite.CustomizeCells = true;
            this.columnBreite.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnBreite.HeaderText = "Breite";
            this.columnBreite.Name = "columnBreite";
            this.columnBreite.Width = 50;
            // 
            // tbBreite
            // 
            this.tbBreite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbBreite.Location = new System.Drawing.Point(830, 391);
            this.tbBreite.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.tbBreite.Name = "tbBreite";
            this.tbBreite.Size = new System.Drawing.Size(51, 22);
            this.tbBreite.TabIndex = 36;
            this.tbBreite.InterceptArrowKeys = false;
            this.tbBreite.ValueChanged += new System.EventHandler(this.tbBreite_ValueChanged);
            this.tbBreite.Enter += new System.EventHandler(this.tbBreite_Enter);
            this.tbBreite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBreite_KeyDown);
            this.tbBreite.Leave += new System.EventHandler(this.tbBreite_Leave);
            // 
            // columnSchriftgroesse
            // 
            this.columnSchriftgroesse.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnSchriftgroesse.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnSchriftgroesse.CellEditCustomControl = this.cbSchriftgroesse;
            this.columnSchriftgroesse.CustomizeCells = true;
            this.columnSchriftgroesse.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnSchriftgroesse.HeaderText = "Schriftgröße";
            this.columnSchriftgroesse.Name = "columnSchriftgroesse";
            this.columnSchriftgroesse.Width = 80;
            // 
            // cbSchriftgroesse
            // 
            this.cbSchriftgroesse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchriftgroesse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSchriftgroesse.FormattingEnabled = true;
            this.cbSchriftgroesse.Location = new System.Drawing.Point(830, 391);
            this.cbSchriftgroesse.Name = "cbSchriftgroesse";
            this.cbSchriftgroesse.Size = new System.Drawing.Size(75, 22);
            this.cbSchriftgroesse.TabIndex = 36;
            this.cbSchriftgroesse.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbSchriftgroesse.Enter += new System.EventHandler(this.cbSchriftgroesse_Enter);
            this.cbSchriftgroesse.Leave += new System.EventHandler(this.cbSchriftgroesse_Leave);
            // 
            // columnSchriftfarbe
            // 
            this.columnSchriftfarbe.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnSchriftfarbe.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnSchriftfarbe.CellEditCustomControl = this.cbSchriftfarbe;
            this.columnSchriftfarbe.CustomizeCells = true;
            this.columnSchriftfarbe.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnSchriftfarbe.HeaderText = "Schriftfarbe";
            this.columnSchriftfarbe.Name = "columnSchriftfarbe";
            this.columnSchriftfarbe.Width = 80;
            // 
            // cbSchriftfarbe
            // 
            this.cbSchriftfarbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchriftfarbe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSchriftfarbe.FormattingEnabled = true;
            this.cbSchriftfarbe.Location = new System.Drawing.Point(830, 414);
            this.cbSchriftfarbe.Name = "cbSchriftfarbe";
            this.cbSchriftfarbe.Size = new System.Drawing.Size(75, 22);
            this.cbSchriftfarbe.TabIndex = 37;
            this.cbSchriftfarbe.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbSchriftfarbe.Enter += new System.EventHandler(this.cbSchriftfarbe_Enter);
            this.cbSchriftfarbe.Leave += new System.EventHandler(this.cbSchriftfarbe_Leave);
            // 
            // columnHintergrundfarbe
            // 
            this.columnHintergrundfarbe.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnHintergrundfarbe.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnHintergrundfarbe.CellEditCustomControl = this.cbHintergrundfarbe;
            this.columnHintergrundfarbe.CustomizeCells = true;
            this.columnHintergrundfarbe.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnHintergrundfarbe.HeaderText = "Hintergrundfarbe";
            this.columnHintergrundfarbe.Name = "columnHintergrundfarbe";
            this.columnHintergrundfarbe.Width = 110;
            // 
            // cbHintergrundfarbe
            // 
            this.cbHintergrundfarbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHintergrundfarbe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbHintergrundfarbe.FormattingEnabled = true;
            this.cbHintergrundfarbe.Location = new System.Drawing.Point(830, 441);
            this.cbHintergrundfarbe.Name = "cbHintergrundfarbe";
            this.cbHintergrundfarbe.Size = new System.Drawing.Size(75, 22);
            this.cbHintergrundfarbe.TabIndex = 38;
            this.cbHintergrundfarbe.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbHintergrundfarbe.Enter += new System.EventHandler(this.cbHintergrundfarbe_Enter);
            this.cbHintergrundfarbe.Leave += new System.EventHandler(this.cbHintergrundfarbe_Leave);
            // 
            // columnSpace2
            // 
            this.columnSpace2.Name = "columnSpace2";
            this.columnSpace2.Width = 10;
            // 
            // columnBreite2
            // 
            this.columnBreite2.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnBreite2.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnBreite2.CellEditCustomControl = this.tbBreite2;
            this.columnBreite2.CustomizeCells = true;
            this.columnBreite2.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnBreite2.HeaderText = "Breite";
            this.columnBreite2.Name = "columnBreite2";
            this.columnBreite2.Width = 90;
            // 
            // tbBreite2
            // 
            this.tbBreite2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbBreite2.Location = new System.Drawing.Point(908, 392);
            this.tbBreite2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.tbBreite2.Name = "tbBreite2";
            this.tbBreite2.Size = new System.Drawing.Size(51, 22);
            this.tbBreite2.TabIndex = 39;
            this.tbBreite2.InterceptArrowKeys = false;
            this.tbBreite2.ValueChanged += new System.EventHandler(this.tbBreite_ValueChanged);
            this.tbBreite2.Enter += new System.EventHandler(this.tbBreite2_Enter);
            this.tbBreite2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBreite_KeyDown);
            this.tbBreite2.Leave += new System.EventHandler(this.tbBreite2_Leave);
            // 
            // columnSchriftgroesse2
            // 
            this.columnSchriftgroesse2.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnSchriftgroesse2.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnSchriftgroesse2.CellEditCustomControl = this.cbSchriftgroesse2;
            this.columnSchriftgroesse2.CustomizeCells = true;
            this.columnSchriftgroesse2.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnSchriftgroesse2.HeaderText = "Schriftgröße";
            this.columnSchriftgroesse2.Name = "columnSchriftgroesse2";
            this.columnSchriftgroesse2.Width = 80;
            // 
            // cbSchriftgroesse2
            // 
            this.cbSchriftgroesse2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchriftgroesse2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSchriftgroesse2.FormattingEnabled = true;
            this.cbSchriftgroesse2.Location = new System.Drawing.Point(908, 418);
            this.cbSchriftgroesse2.Name = "cbSchriftgroesse2";
            this.cbSchriftgroesse2.Size = new System.Drawing.Size(75, 22);
            this.cbSchriftgroesse2.TabIndex = 36;
            this.cbSchriftgroesse2.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbSchriftgroesse2.Enter += new System.EventHandler(this.cbSchriftgroesse2_Enter);
            this.cbSchriftgroesse2.Leave += new System.EventHandler(this.cbSchriftgroesse2_Leave);
            // 
            // columnSchriftfarbe2
            // 
            this.columnSchriftfarbe2.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnSchriftfarbe2.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnSchriftfarbe2.CellEditCustomControl = this.cbSchriftfarbe2;
            this.columnSchriftfarbe2.CustomizeCells = true;
            this.columnSchriftfarbe2.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnSchriftfarbe2.HeaderText = "Schriftfarbe";
            this.columnSchriftfarbe2.Name = "columnSchriftfarbe2";
            this.columnSchriftfarbe2.Width = 80;
            // 
            // cbSchriftfarbe2
            // 
            this.cbSchriftfarbe2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchriftfarbe2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSchriftfarbe2.FormattingEnabled = true;
            this.cbSchriftfarbe2.Location = new System.Drawing.Point(908, 445);
            this.cbSchriftfarbe2.Name = "cbSchriftfarbe2";
            this.cbSchriftfarbe2.Size = new System.Drawing.Size(75, 22);
            this.cbSchriftfarbe2.TabIndex = 38;
            this.cbSchriftfarbe2.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbSchriftfarbe2.Enter += new System.EventHandler(this.cbSchriftfarbe2_Enter);
            this.cbSchriftfarbe2.Leave += new System.EventHandler(this.cbSchriftfarbe2_Leave);
            // 
            // columnHintergrundfarbe2
            // 
            this.columnHintergrundfarbe2.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnHintergrundfarbe2.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnHintergrundfarbe2.CellEditCustomControl = this.cbHintergrundfarbe2;
            this.columnHintergrundfarbe2.CustomizeCells = true;
            this.columnHintergrundfarbe2.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnHintergrundfarbe2.HeaderText = "Hintergrundfarbe";
            this.columnHintergrundfarbe2.Name = "columnHintergrundfarbe2";
            this.columnHintergrundfarbe2.Width = 110;
            // 
            // cbHintergrundfarbe2
            // 
            this.cbHintergrundfarbe2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHintergrundfarbe2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbHintergrundfarbe2.FormattingEnabled = true;
            this.cbHintergrundfarbe2.Location = new System.Drawing.Point(830, 441);
            this.cbHintergrundfarbe2.Name = "cbHintergrundfarbe2";
            this.cbHintergrundfarbe2.Size = new System.Drawing.Size(75, 22);
            this.cbHintergrundfarbe2.TabIndex = 38;
            this.cbHintergrundfarbe2.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbHintergrundfarbe2.Enter += new System.EventHandler(this.cbHintergrundfarbe2_Enter);
            this.cbHintergrundfarbe2.Leave += new System.EventHandler(this.cbHintergrundfarbe2_Leave);
            // 
            // columnAusrichtung
            // 
            this.columnAusrichtung.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnAusrichtung.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnAusrichtung.CellEditCustomControl = this.cbAusrichtung;
            this.columnAusrichtung.CustomizeCells = true;
            this.columnAusrichtung.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnAusrichtung.HeaderText = "Ausrichtung";
            this.columnAusrichtung.Name = "columnAusrichtung";
            this.columnAusrichtung.Width = 80;
            // 
            // cbAusrichtung
            // 
            this.cbAusrichtung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAusrichtung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbAusrichtung.FormattingEnabled = true;
            this.cbAusrichtung.Location = new System.Drawing.Point(100, 390);
            this.cbAusrichtung.Name = "cbAusrichtung";
            this.cbAusrichtung.Size = new System.Drawing.Size(121, 22);
            this.cbAusrichtung.TabIndex = 36;
            this.cbAusrichtung.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbAusrichtung.Enter += new System.EventHandler(this.cbAusrichtung_Enter);
            this.cbAusrichtung.Leave += new System.EventHandler(this.cbAusrichtung_Leave);
            // 
            // columnAktiv
            // 
            this.columnAktiv.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnAktiv.CellEdit = Resco.Controls.SmartGrid.CellEditType.CheckBox;
            this.columnAktiv.CustomizeCells = true;
            this.columnAktiv.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnAktiv.HeaderText = "Aktiv";
            this.columnAktiv.Name = "columnAktiv";
            this.columnAktiv.Width = 40;
            // 
            // columnPruefung
            // 
            this.columnPruefung.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
            this.columnPruefung.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnPruefung.CellEditCustomControl = this.cbPruefung;
            this.columnPruefung.CustomizeCells = true;
            this.columnPruefung.EditMode = Resco.Controls.SmartGrid.EditMode.ActiveCell;
            this.columnPruefung.HeaderText = "Prüfung";
            this.columnPruefung.Name = "columnPruefung";
            this.columnPruefung.Width = 60;
            // 
            // cbPruefung
            // 
            this.cbPruefung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPruefung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbPruefung.FormattingEnabled = true;
            this.cbPruefung.Location = new System.Drawing.Point(330, 389);
            this.cbPruefung.Name = "cbPruefung";
            this.cbPruefung.Size = new System.Drawing.Size(121, 22);
            this.cbPruefung.TabIndex = 37;
            this.cbPruefung.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbPruefung.Enter += new System.EventHandler(this.cbPruefung_Enter);
            this.cbPruefung.Leave += new System.EventHandler(this.cbPruefung_Leave);
            // 
            // columnLoeschen
            // 
            this.columnLoeschen.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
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
            this.columnUp.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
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
            this.columnDown.Alignment = Resco.Controls.SmartGrid.Alignment.LeftTop;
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
            // btLoeschen
            // 
            this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLoeschen.Location = new System.Drawing.Point(1071, 431);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new System.Drawing.Size(37, 28);
            this.btLoeschen.TabIndex = 29;
            this.btLoeschen.Text = "X";
            this.btLoeschen.UseVisualStyleBackColor = true;
            // 
            // cbEingabezeile
            // 
            this.cbEingabezeile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEingabezeile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbEingabezeile.FormattingEnabled = true;
            this.cbEingabezeile.Location = new System.Drawing.Point(108, 22);
            this.cbEingabezeile.Name = "cbEingabezeile";
            this.cbEingabezeile.Size = new System.Drawing.Size(69, 22);
            this.cbEingabezeile.TabIndex = 30;
            this.cbEingabezeile.SelectedIndexChanged += new System.EventHandler(this.cbEingabezeile_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(25, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "Eingabezeile:";
            // 
            // btNeueEingabezeile
            // 
            this.btNeueEingabezeile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueEingabezeile.Location = new System.Drawing.Point(1074, 10);
            this.btNeueEingabezeile.Name = "btNeueEingabezeile";
            this.btNeueEingabezeile.Size = new System.Drawing.Size(94, 44);
            this.btNeueEingabezeile.TabIndex = 31;
            this.btNeueEingabezeile.Text = "Neue Eingabezeile";
            this.btNeueEingabezeile.UseVisualStyleBackColor = true;
            this.btNeueEingabezeile.Click += new System.EventHandler(this.btNeueEingabezeile_Click);
            // 
            // btEingabezeileLoeschen
            // 
            this.btEingabezeileLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btEingabezeileLoeschen.Location = new System.Drawing.Point(972, 10);
            this.btEingabezeileLoeschen.Name = "btEingabezeileLoeschen";
            this.btEingabezeileLoeschen.Size = new System.Drawing.Size(96, 44);
            this.btEingabezeileLoeschen.TabIndex = 32;
            this.btEingabezeileLoeschen.Text = "Eingabezeile löschen";
            this.btEingabezeileLoeschen.UseVisualStyleBackColor = true;
            this.btEingabezeileLoeschen.Click += new System.EventHandler(this.btEingabezeileLoeschen_Click);
            // 
            // tbZeilenhoehe
            // 
            this.tbZeilenhoehe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbZeilenhoehe.Location = new System.Drawing.Point(704, 22);
            this.tbZeilenhoehe.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.tbZeilenhoehe.Name = "tbZeilenhoehe";
            this.tbZeilenhoehe.Size = new System.Drawing.Size(54, 22);
            this.tbZeilenhoehe.TabIndex = 33;
            this.tbZeilenhoehe.ValueChanged += new System.EventHandler(this.tbZeilenhoehe_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(764, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 14);
            this.label5.TabIndex = 34;
            this.label5.Text = "‰";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(1074, 406);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(115, 44);
            this.btAbbruch.TabIndex = 35;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // lbGrid
            // 
            this.lbGrid.AutoSize = true;
            this.lbGrid.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbGrid.Location = new System.Drawing.Point(820, 24);
            this.lbGrid.Name = "lbGrid";
            this.lbGrid.Size = new System.Drawing.Size(32, 14);
            this.lbGrid.TabIndex = 47;
            this.lbGrid.Text = "Grid:";
            // 
            // lbGesamt
            // 
            this.lbGesamt.AutoSize = true;
            this.lbGesamt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbGesamt.Location = new System.Drawing.Point(550, 630);
            this.lbGesamt.Name = "lbGrid";
            this.lbGesamt.Size = new System.Drawing.Size(160, 14);
            this.lbGesamt.TabIndex = 47;
            this.lbGesamt.Text = "lbGesamt";
            this.lbGesamt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbGrid
            // 
            this.cbGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrid.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbGrid.FormattingEnabled = true;
            this.cbGrid.Location = new System.Drawing.Point(858, 21);
            this.cbGrid.Name = "cbGrid";
            this.cbGrid.Size = new System.Drawing.Size(69, 22);
            this.cbGrid.TabIndex = 46;
            this.cbGrid.SelectedIndexChanged += new System.EventHandler(this.cbAnzeigeebene_SelectedIndexChanged);
            // 
            // Eingabefelder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(1374, 459);
            this.Controls.Add(this.lbGesamt);
            this.Controls.Add(this.lbGrid);
            this.Controls.Add(this.cbGrid);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbZeilenhoehe);
            this.Controls.Add(this.btEingabezeileLoeschen);
            this.Controls.Add(this.btNeueEingabezeile);
            this.Controls.Add(this.cbEingabezeile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbEingabefeld);
            this.Controls.Add(this.lbUeberschrift);
            this.Controls.Add(this.cbAnzeigeebene);
            this.Controls.Add(this.lbAnzeigeebene);
            this.Controls.Add(this.cbPosition);
            this.Controls.Add(this.lbPosition);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeuesFeld);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.lbZeilenhoehe);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Eingabefelder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rundholz - Eingabefelder";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZeilenhoehe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lbZeilenhoehe;
        private System.Windows.Forms.Button btSpeichern;
        private System.Windows.Forms.Button btLeeren;
        private System.Windows.Forms.Button btNeuesFeld;
        private System.Windows.Forms.ComboBox cbPosition;
        private System.Windows.Forms.Label lbPosition;
        private System.Windows.Forms.ComboBox cbAnzeigeebene;
        private System.Windows.Forms.Label lbAnzeigeebene;
        private System.Windows.Forms.Label lbUeberschrift;
        private System.Windows.Forms.Label lbEingabefeld;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private System.Windows.Forms.ComboBox cbFeldname;
        private Konfiguration.MyTextBox tbText;
        private System.Windows.Forms.NumericUpDown tbBreite;
        private System.Windows.Forms.ComboBox cbSchriftgroesse;
        private System.Windows.Forms.ComboBox cbSchriftfarbe;
        private System.Windows.Forms.ComboBox cbHintergrundfarbe;
        private System.Windows.Forms.ComboBox cbHintergrundfarbe2;
        private Resco.Controls.SmartGrid.Column columnSchriftgroesse;
        private Resco.Controls.SmartGrid.Column columnSchriftfarbe;
        private Resco.Controls.SmartGrid.Column columnHintergrundfarbe;
        private Resco.Controls.SmartGrid.Column columnSpace1;
        private Resco.Controls.SmartGrid.Column columnSpace2;
        private Resco.Controls.SmartGrid.Column columnBreite2;
        private System.Windows.Forms.NumericUpDown tbBreite2;
        private Resco.Controls.SmartGrid.Column columnSchriftgroesse2;
        private System.Windows.Forms.ComboBox cbSchriftgroesse2;
        private Resco.Controls.SmartGrid.Column columnSchriftfarbe2;
        private System.Windows.Forms.ComboBox cbSchriftfarbe2;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private System.Windows.Forms.Button btLoeschen;
        private System.Windows.Forms.ComboBox cbEingabezeile;
        private System.Windows.Forms.Label label1;
        private Column columnFeld;
        private Column columnFeldname;
        private Column columnText;
        private Column columnBreite;
        private System.Windows.Forms.Button btNeueEingabezeile;
        private System.Windows.Forms.Button btEingabezeileLoeschen;
        private System.Windows.Forms.NumericUpDown tbZeilenhoehe;
        private System.Windows.Forms.Label label5;
        private Style style1;
        private System.Windows.Forms.Button btAbbruch;

        private Column columnUp;
        private Column columnDown;
        private Column columnHintergrundfarbe2;
        private Column columnAusrichtung;
        private Column columnAktiv;
        private Column columnPruefung;
        private ComboBox cbAusrichtung;
        private ComboBox cbPruefung;
        private Label lbGrid;
        private ComboBox cbGrid;
        private Label lbGesamt;
        #endregion
    }
}
