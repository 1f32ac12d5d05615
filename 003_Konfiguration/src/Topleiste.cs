/*
 * Lets the user switch eight top-bar display options of one screen section on or off in the
 * surface configuration XML file. The constructor takes idType, sets the title and calls
 * ReadKonfig, which loads the whole document, keeps one node per option under Top-Leiste and ticks
 * each check box whose node text is "1". btSpeichern_Click writes all eight values back as "1" or
 * "0" and saves the whole document over the file. btAbbruch_Click asks before closing only when
 * bChanged was set by a check box handler.
 */
namespace Konfiguration
{
    using Konvertieren;
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Topleiste : Form
    {

        /// <summary>
        /// The whole file stays in memory; saving writes it back completely, so other sections are
        /// kept as they were loaded.
        /// </summary>
        private XmlDocument doc = null;

        private XmlNode node_konfig = null;
        private XmlNode node_rundholz = null;
        private XmlNode node_rundholz_topleiste = null;
        /// <summary>
        /// One field per check box; ReadKonfig fills all eight, and every save writes all eight,
        /// changed or not.
        /// </summary>
        private XmlNode node_rundholz_topleiste_anzeige = null;
        private XmlNode node_rundholz_topleiste_icon = null;
        private XmlNode node_rundholz_topleiste_maskenname = null;
        private XmlNode node_rundholz_topleiste_listenname = null;
        private XmlNode node_rundholz_topleiste_datum = null;
        private XmlNode node_rundholz_topleiste_zeit = null;
        private XmlNode node_rundholz_topleiste_akku = null;
        private XmlNode node_rundholz_topleiste_minimieren = null;

        /// <summary>
        /// Set by either check box handler and reset by the constructor after loading; only
        /// btAbbruch_Click reads it.
        /// </summary>
        private bool bChanged;
        public int idType = 0;

        public Topleiste(int idtype)
            {
            InitializeComponent();
            // btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
            btAbbruch.DialogResult = DialogResult.None;
            this.idType = idtype;
            // idType 1 to 7 picks the title and, in ReadKonfig, the XML section; other values keep
            // the designer title and leave node_rundholz null, so ReadKonfig throws at its first
            // lookup and shows the message.
            if (this.idType == 1) { this.Text = "Rundholz - Top-Leiste"; }
            if (this.idType == 2) { this.Text = "Schichtholz - Top-Leiste"; }
            if (this.idType == 3) { this.Text = "Mantelvermessung - Top-Leiste"; }
            if (this.idType == 4) { this.Text = "Sektionsvermessung - Top-Leiste"; }
            if (this.idType == 5) { this.Text = "Vorbelegungen - Top-Leiste"; }
            if (this.idType == 6) { this.Text = "Preise - Top-Leiste"; }
            if (this.idType == 7) { this.Text = "Stammzahlerfassung - Top-Leiste"; }
            this.StartPosition = FormStartPosition.CenterScreen;

            ReadKonfig();

            // Needed because setting Checked in ReadKonfig raises CheckedChanged for every box
            // that becomes ticked, which would otherwise mark the dialog as changed before the
            // user touched it.
            bChanged = false;
            }

        private void ReadKonfig()
            {
            try
                {
                // The file is read as UTF-8; any exception is caught and only shown, leaving later
                // nodes null and the boxes not yet set unticked.
                using(StreamReader r = new StreamReader(Globals.konfigoberflaeche,Encoding.UTF8))
                    {
                    doc = new XmlDocument();
                    doc.Load(r);

                    node_konfig = doc.SelectSingleNode("Konfiguration");

                    if (this.idType == 1) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz"); }
                    if (this.idType == 2) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz"); }
                    if (this.idType == 3) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung"); }
                    if (this.idType == 4) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung"); }
                    if (this.idType == 5) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen"); }
                    if (this.idType == 6) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Preise"); }
                    if (this.idType == 7) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung"); }
                    
                    // The path is Konfiguration/Oberflaeche/<section>/Top-Leiste/<option>; a
                    // missing option element gives null, which only throws when its InnerText is
                    // read below.
                    node_rundholz_topleiste = node_rundholz.SelectSingleNode("Top-Leiste");
                    node_rundholz_topleiste_anzeige = node_rundholz_topleiste.SelectSingleNode("Anzeige_Top-Leiste");
                    node_rundholz_topleiste_icon = node_rundholz_topleiste.SelectSingleNode("Anzeige_Icon");
                    node_rundholz_topleiste_maskenname = node_rundholz_topleiste.SelectSingleNode("Anzeige_Maskenname");
                    node_rundholz_topleiste_listenname = node_rundholz_topleiste.SelectSingleNode("Anzeige_Listenname");
                    node_rundholz_topleiste_datum = node_rundholz_topleiste.SelectSingleNode("Anzeige_Datum");
                    node_rundholz_topleiste_zeit = node_rundholz_topleiste.SelectSingleNode("Anzeige_Zeit");
                    node_rundholz_topleiste_akku = node_rundholz_topleiste.SelectSingleNode("Anzeige_Akku");
                    node_rundholz_topleiste_minimieren = node_rundholz_topleiste.SelectSingleNode("Anzeige_Minimieren");

                    // Only exactly "1" ticks a box; "0", "true" or an empty element leave it
                    // unticked, and the next save writes such values as "0".
                    this.cbAnzeige.Checked = node_rundholz_topleiste_anzeige.InnerText == "1";
                    this.cbIcon.Checked = node_rundholz_topleiste_icon.InnerText == "1";
                    this.cbMaskenname.Checked = node_rundholz_topleiste_maskenname.InnerText == "1";
                    this.cbListenname.Checked = node_rundholz_topleiste_listenname.InnerText == "1";
                    this.cbDatum.Checked = node_rundholz_topleiste_datum.InnerText == "1";
                    this.cbZeit.Checked = node_rundholz_topleiste_zeit.InnerText == "1";
                    this.cbAkku.Checked = node_rundholz_topleiste_akku.InnerText == "1";
                    this.cbMinimieren.Checked = node_rundholz_topleiste_minimieren.InnerText == "1";

                    r.Close();
                    }
                }
            catch(Exception f)
                {
                MessageBox.Show(f.Message);
                }
            }

        private void btSpeichern_Click(object sender, EventArgs e)
            {
            try
                {
                // All eight nodes are set in memory before the file is opened, each as "1" when
                // ticked and "0" otherwise.
                node_rundholz_topleiste_anzeige.InnerText = this.cbAnzeige.Checked ? "1" : "0";
                node_rundholz_topleiste_icon.InnerText = this.cbIcon.Checked ? "1" : "0";
                node_rundholz_topleiste_maskenname.InnerText = this.cbMaskenname.Checked ? "1" : "0";
                node_rundholz_topleiste_listenname.InnerText = this.cbListenname.Checked ? "1" : "0";
                node_rundholz_topleiste_datum.InnerText = this.cbDatum.Checked ? "1" : "0";
                node_rundholz_topleiste_zeit.InnerText = this.cbZeit.Checked ? "1" : "0";
                node_rundholz_topleiste_akku.InnerText = this.cbAkku.Checked ? "1" : "0";
                node_rundholz_topleiste_minimieren.InnerText = this.cbMinimieren.Checked ? "1" : "0";
                // Append false replaces the file's contents; CollapseEmptyElements runs over the
                // whole document before it is written with indentation.
                using(StreamWriter w = new StreamWriter(Globals.konfigoberflaeche,false,Encoding.UTF8))
                    {
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings s = new XmlWriterSettings() { Indent = true };
                    XmlWriter xw = XmlWriter.Create(w, s);
                    doc.Save(xw);

                    w.Close();
                    // Closes only after the write went through; on an exception the catch shows
                    // the message and the dialog stays open, so the user can save again or cancel.
                    Close();
                    }
                }
            catch(Exception f)
                {
                MessageBox.Show(f.Message);
                }
            }

        private void btAbbruch_Click(object sender, EventArgs e)
            {
            // With no recorded change the dialog closes at once, without a prompt.
            if (!bChanged)
               { Close(); return; }

            DialogResult r = MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo);
            // Yes goes through the normal save, which closes the dialog when it succeeds; No
            // closes and drops the changed ticks.
            if (r == DialogResult.Yes)
                { btSpeichern_Click(sender, e); }
            else
                { Close(); }
            }

        /// <summary>
        /// Shared CheckedChanged handler for seven of the boxes; cbMinimieren has its own handler
        /// below, which does the same.
        /// </summary>
        private void cbAnzeige_SelectedIndexChanged(object sender, EventArgs e)
            {
            bChanged = true;
            }

        private void cbMinimieren_CheckedChanged(object sender, EventArgs e)
            {
            bChanged = true;
            }

        }
    }
