/*
 * Lets the user edit the background colour of one screen section in the surface configuration XML
 * file and save it back. The constructor picks the section from idType, fills the combo box and
 * calls ReadKonfig, which loads the whole document into doc and keeps the Hintergrundfarbe node.
 * btSpeichern_Click checks the text, writes it into that node and saves the whole document over
 * the file. btAbbruch_Click uses bChanged, set by the combo box handler, to decide whether to ask
 * before closing.
 */
namespace Konfiguration
{
    using Konvertieren;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class HintergrundRund : Form
    {

        /// <summary>
        /// Holds the whole loaded file, so a save writes every section back, not only the edited
        /// value.
        /// </summary>
        private XmlDocument doc = null;

        private XmlNode node_konfig = null;
        private XmlNode node_rundholz = null;
        /// <summary>
        /// The one node this dialog edits; it stays null if ReadKonfig threw, and a later save
        /// attempt then throws into its own catch.
        /// </summary>
        private XmlNode node_rundholz_hintergrundfarbe = null;

        private bool bChanged;
        public int idType = 0;

        public HintergrundRund(int idtype)
            {
            InitializeComponent();
            // btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
            btAbbruch.DialogResult = DialogResult.None;
            this.idType = idtype;
            // idType 1 to 7 picks the title here and the XML section in ReadKonfig; any other
            // value keeps the designer title and leaves node_rundholz null, so ReadKonfig ends in
            // its catch.
            if (this.idType == 1) { this.Text ="Rundholz - Hintergrund"; }
            if (this.idType == 2) { this.Text ="Schichtholz - Hintergrund"; }
            if (this.idType == 3) { this.Text ="Mantelvermessung - Hintergrund"; }
            if (this.idType == 4) { this.Text ="Sektionsvermessung - Hintergrund"; }
            if (this.idType == 5) { this.Text ="Vorbelegungen - Hintergrund"; }
            if (this.idType == 6) { this.Text ="Preise - Hintergrund"; }
            if (this.idType == 7) { this.Text ="Stammzahlerfassung - Hintergrund"; }
            this.StartPosition = FormStartPosition.CenterScreen;

            // "Standard" goes in at index 0 after the colours are added, so it is the first entry;
            // it is stored as that literal text.
            this.cbHintergrundfarbe.Items.AddRange(Globals.colors);
            this.cbHintergrundfarbe.Items.Insert(0, "Standard");

            ReadKonfig();

            // Reset after loading so that any change event raised while the combo box is filled
            // from the file does not count as a user change.
            bChanged = false;
            }

        private void ReadKonfig()
            {
            try
                {
                using(StreamReader r = new StreamReader(Globals.konfigoberflaeche,Encoding.UTF8))
                    {
                    doc = new XmlDocument();
                    doc.Load(r);

                    node_konfig = doc.SelectSingleNode("Konfiguration");

                    // The path is
                    // Konfiguration/Oberflaeche/<section>/Hintergrund/Hintergrundfarbe; a missing
                    // step gives null and the next call on it throws.
                    if (this.idType == 1) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz"); }
                    if (this.idType == 2) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz"); }
                    if (this.idType == 3) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung"); }
                    if (this.idType == 4) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung"); }
                    if (this.idType == 5) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen"); }
                    if (this.idType == 6) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Preise"); }
                    if (this.idType == 7) { node_rundholz = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung"); }
                    
                    node_rundholz_hintergrundfarbe = node_rundholz.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");

                    // The stored text is shown as it is, whether it is a listed colour, "Standard"
                    // or a hex value.
                    this.cbHintergrundfarbe.Text = node_rundholz_hintergrundfarbe.InnerText;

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
            // Only text not taken from Globals.colors (nor "Standard") is checked, and typed text
            // with no SelectedItem lands here.
            if (Array.IndexOf(Globals.colors, this.cbHintergrundfarbe.SelectedItem) == -1 && this.cbHintergrundfarbe.Text != "Standard")
                {
                var str = this.cbHintergrundfarbe.Text;
                bool fail = false;
                // Example: "#1a2B3c" passes all three checks; "#12345" fails on length, "123456A"
                // on the first character and "#12G456" at index 3.
                if (str.Length != 7) // #RRGGBB
                    {fail = true;}
                else
                    {
                    if (str[0] != '#') // # am Anfang
                        {fail = true;}
                    else
                        {//hex
                        for (int i=1;i <= 6;i++)
                            {
                            if (!"0123456789abcdefABCDEF".Contains(str[i]))
                                {
                                fail = true;
                                break;
                                }
                            }
                        }
                    }

                if (fail)
                    {
                    MessageBox.Show("Farbe: falsches Format! (#RRGGBB)");
                    // Nothing is written and the dialog stays open, also when reached from
                    // btAbbruch_Click.
                    return;
                    }
                }

            try
                {
                // The node is updated in memory before the file is opened; the StreamWriter with
                // append false replaces the file's contents.
                node_rundholz_hintergrundfarbe.InnerText = this.cbHintergrundfarbe.Text;
                using(StreamWriter w = new StreamWriter(Globals.konfigoberflaeche,false,Encoding.UTF8))
                    {
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings s = new XmlWriterSettings() { Indent = true };
                    XmlWriter xw = XmlWriter.Create(w, s);
                    doc.Save(xw);

                    w.Close();
                    // The form closes only after the write went through; on an exception the catch
                    // shows the message and the dialog stays open.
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
            if (!bChanged)
                { Close(); return; }

            DialogResult r = MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes)
                { btSpeichern_Click(sender, e); }
            else
                { Close(); }
            }

        private void cbHintergrundfarbe_SelectedIndexChanged(object sender, EventArgs e)
            {
            bChanged = true;
            }

        }
    }
