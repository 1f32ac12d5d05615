/*
 * Lets the user edit one flag, the Anzeige_Schliessen value, in the surface configuration XML
 * file. The constructor loads the file and creates the Topleiste and Anzeige_Schliessen nodes
 * under Konfiguration/Oberflaeche/Allgemein if they are absent. It then sets the check box from
 * that value. Saving writes "1" or "0" into the same in-memory tree and rewrites the whole file
 * with indentation. Cancel asks whether to save only after the check box has been toggled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Konvertieren;

namespace Konfiguration
{
    public partial class AuswahlTopleiste : Form
    {
        private XmlDocument doc;
        private XmlNode node_konfig;
        private XmlNode node_auswahl;
        private XmlNode node_auswahl_topleiste;
        private XmlNode node_auswahl_topleiste_schliessen;
        private bool bChanged;

        public AuswahlTopleiste()
        {
            InitializeComponent();
            // btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
            btAbbruch.DialogResult = DialogResult.None;

            Text = "Topleiste";
            StartPosition = FormStartPosition.CenterScreen;
            ReadKonfig();
            // Reset after ReadKonfig, because assigning cbSchliessen.Checked there can raise
            // CheckedChanged and would otherwise mark the dialog as changed.
            bChanged = false;
        }

        private void ReadKonfig()
        {
            try
            {
                using (StreamReader r = new StreamReader(Globals.konfigoberflaeche, System.Text.Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.Load(r);

                    node_konfig = doc.SelectSingleNode("Konfiguration");
                    // If Konfiguration, Oberflaeche or Allgemein is missing, the resulting
                    // exception is shown by the catch, and the node fields after it stay null.
                    node_auswahl = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein");

                    // Sichergehen, dass der Knoten Topleiste existiert
                    if (node_auswahl.SelectSingleNode("Topleiste") == null)
                    {
                        // die erste Topleiste erzeugen
                        XmlElement node_neu = doc.CreateElement("Topleiste");
                        node_auswahl.AppendChild(node_neu);
                    }
                    node_auswahl_topleiste = node_auswahl.SelectSingleNode("Topleiste");

                    // Sichergehen, dass der Knoten Anzeige_Schliessen existiert
                    if (node_auswahl_topleiste.SelectSingleNode("Anzeige_Schliessen") == null)
                    {
                        // den Knoten Anzeige_Schliessen erzeugen
                        XmlElement node_neu = doc.CreateElement("Anzeige_Schliessen");
                        node_auswahl_topleiste.AppendChild(node_neu);
                    }
                    node_auswahl_topleiste_schliessen = node_auswahl_topleiste.SelectSingleNode("Anzeige_Schliessen");

                    // Any text other than exactly "1", including an empty new node, leaves the box
                    // unchecked.
                    cbSchliessen.Checked = node_auswahl_topleiste_schliessen.InnerText == "1";

                    r.Close();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void btSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // Only this node is modified; the rest of the loaded document is written back as
                // it was read.
                node_auswahl_topleiste_schliessen.InnerText = cbSchliessen.Checked ? "1" : "0";

                // Datei schreiben
                using (StreamWriter w = new StreamWriter(Globals.konfigoberflaeche, false, System.Text.Encoding.UTF8))
                {
                    Konverieren.CollapseEmptyElements(doc);
                    XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
                    XmlWriter writer = XmlWriter.Create(w, settings);
                    doc.Save(writer);
                    w.Close();
                    // Reached only after a successful write; on an exception the message is shown
                    // and the dialog stays open.
                    Close();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void btAbbruch_Click(object sender, EventArgs e)
        {
            if (!bChanged) Close();
            else
            {
                // Yes closes the dialog only if the save succeeds; No discards the edit and
                // closes.
                if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    btSpeichern_Click(sender, e);
                else
                    Close();
            }
        }

        private void cbSchliessen_CheckedChanged(object sender, EventArgs e)
        {
            // Set even if the box is toggled back to its loaded state, so cancel may still ask.
            bChanged = true;
        }
    }
}
