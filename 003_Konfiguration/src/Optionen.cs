/*
 * Loads the options section of the interface configuration XML into a modal dialog and writes it
 * back on save. ReadKonfig parses the file named by Globals.konfigoberflaeche. It makes sure each
 * option element exists under Konfiguration/Daten/Holzdaten/Optionen, adding any missing one with
 * a default, keeps a reference to every element in a field, and copies the values into the
 * controls. The change handlers only set bChanged and leave the XML alone. btSpeichern_Click
 * writes all control values back through the same node references and rewrites the whole file.
 * Check boxes are stored as "1" or "0", combo boxes as the selected item's text, and text boxes
 * verbatim.
 */
using Konvertieren;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace Konfiguration
{
    public partial class Optionen : Form
    {
        /// <summary>
        /// Parsed configuration document, kept from ReadKonfig until the save handler writes it out
        /// again. It is replaced on every read and stays null if loading the file throws.
        /// </summary>
        public XmlDocument doc = null;
        /// <summary>
        /// Root element of the document; ReadKonfig walks down from here to reach the options
        /// section.
        /// </summary>
        public XmlNode node_konfig = null;
        /// <summary>
        /// The Holzdaten element. The Optionen element is created under it when absent.
        /// </summary>
        XmlNode node_allgemein = null;
        /// <summary>
        /// Optionen element; each field below points at one of its child elements. Because they are
        /// live references into doc, setting InnerText on them changes the document that gets
        /// saved.
        /// </summary>
        XmlNode node_allgemein_optionen = null;
        XmlNode node_allgemein_optionen_benutzerfuerung = null;
        XmlNode node_allgemein_optionen_dmvon = null;
        XmlNode node_allgemein_optionen_dmbis = null;
        XmlNode node_allgemein_optionen_lgvon = null;
        XmlNode node_allgemein_optionen_lgbis = null;
        XmlNode node_allgemein_optionen_hoehevon = null;
        XmlNode node_allgemein_optionen_hoehebis = null;
        XmlNode node_allgemein_optionen_los = null;
        XmlNode node_allgemein_optionen_polter = null;
        XmlNode node_allgemein_optionen_auto = null;
        XmlNode node_allgemein_optionen_holznummer = null;
        XmlNode node_allgemein_optionen_zehner = null;
        XmlNode node_allgemein_optionen_neuerpolter = null;
        XmlNode node_allgemein_optionen_koordinaten = null;
        XmlNode node_allgemein_optionen_sektion = null;
        XmlNode node_allgemein_optionen_reduktionsfaktor = null;
        XmlNode node_allgemein_optionen_stklverteilung = null;
        XmlNode node_allgemein_optionen_letzteposition = null;
        XmlNode node_allgemein_optionen_stichprobenumfang = null;
        XmlNode node_allgemein_optionen_tastatur = null;
        XmlNode node_allgemein_optionen_polterscannen = null;
        XmlNode node_allgemein_optionen_listenscannen = null;

        /// <summary>
        /// Dirty flag set by the handlers wired to the check boxes, combo boxes and text boxes;
        /// cbTastatur has no handler wired. btAbbruch_Click reads it to decide whether to ask about
        /// saving.
        /// </summary>
        private bool bChanged;
        /// <summary>
        /// Runs in a fixed order: designer setup, then the item lists, then ReadKonfig, then the
        /// flag reset. The items must exist before ReadKonfig selects values in the combo boxes.
        /// </summary>
        public Optionen()
        {
            InitializeComponent();
            // btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
            btAbbruch.DialogResult = DialogResult.None;

            StartPosition = FormStartPosition.CenterScreen;

            // The item texts are the exact strings stored in the XML. A stored value is selected
            // by matching one of them, and the save handler writes the selected item's text back.
            cbLos.Items.AddRange(new object[] { "Frage", "Ja", "Nein" });
            cbPolter.Items.AddRange(new object[] { "Frage", "Ja", "Nein" });
            // "WGS" is the default ReadKonfig writes into a newly created Koordinaten element.
            cbKoordinaten.Items.AddRange(new object[] { "keine", "WGS", "GK7" });
            cbSektion.Items.AddRange(new object[] { "Kopf", "Höhen" });
            cbPosition.Items.AddRange(new object[] { "Frage", "Ja", "Nein" });
            // Holds the values for Prüfung_Stichprobenumfang. When that element is missing its
            // default is derived from Benutzerfuerung, so it is either "Nein" or "Frage".
            cbStichprobenumfang.Items.AddRange(new object[] { "Fix", "Frage", "Nein" });
            cbTastatur.Items.AddRange(new object[] { "DEU", "SLV" });

            // The designer's initial texts and the values ReadKonfig assigns both raise the wired
            // change events, so bChanged is already true at this point.
            ReadKonfig();
            // Clears the flag raised while loading, so that only the user's own edits count as
            // changes.
            bChanged = false;
        }

        /// <summary>
        /// Each option follows the same pattern: look up the child element, append it if missing,
        /// then cache the reference. Missing elements get a default text or none at all, and they
        /// exist only in memory until a save writes the file. Any exception, including a missing
        /// Daten or Holzdaten element or an unreadable file, ends in the catch below. In that case
        /// only the message is shown and the remaining controls keep their designer values.
        /// </summary>
        private void ReadKonfig()
        {
            try
            {
                // Reading through a UTF-8 StreamReader fixes the text encoding before XmlDocument
                // parses it.
                using (var sr = new StreamReader(Globals.konfigoberflaeche, Encoding.GetEncoding("utf-8")))
                {
                    doc = new XmlDocument();
                    doc.Load(sr);

                    // The root element 'Konfiguration' is treated as XML node which is read.
                    node_konfig = doc.SelectSingleNode("Konfiguration");
                    // Only Optionen and its children are created when absent. A null from either
                    // lookup here throws and goes to the catch.
                    node_allgemein = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten");

                    // SelectSingleNode returns the first match only, so a duplicate Optionen
                    // element is ignored.
                    if (node_allgemein.SelectSingleNode("Optionen") == null)
                    {
                        XmlElement elem = doc.CreateElement("Optionen");
                        node_allgemein.AppendChild(elem);
                    }

                    node_allgemein_optionen = node_allgemein.SelectSingleNode("Optionen");

                    // Benutzerfuerung is resolved before Prüfung_Stichprobenumfang because that
                    // element's default depends on its value.
                    if (node_allgemein_optionen.SelectSingleNode("Benutzerfuerung") == null)
                    {
                        XmlElement elem = doc.CreateElement("Benutzerfuerung");
                        elem.InnerText = "0";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_benutzerfuerung = node_allgemein_optionen.SelectSingleNode("Benutzerfuerung");

                    // The range elements DmVon through HoeheBis are created without text. In that
                    // case the matching text box shows an empty string in place of the designer's
                    // sample value.
                    if (node_allgemein_optionen.SelectSingleNode("DmVon") == null)
                    {
                        XmlElement elem = doc.CreateElement("DmVon");
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_dmvon = node_allgemein_optionen.SelectSingleNode("DmVon");

                    if (node_allgemein_optionen.SelectSingleNode("DmBis") == null)
                    {
                        XmlElement elem = doc.CreateElement("DmBis");
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_dmbis = node_allgemein_optionen.SelectSingleNode("DmBis");

                    if (node_allgemein_optionen.SelectSingleNode("LgVon") == null)
                    {
                        XmlElement elem = doc.CreateElement("LgVon");
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_lgvon = node_allgemein_optionen.SelectSingleNode("LgVon");

                    if (node_allgemein_optionen.SelectSingleNode("LgBis") == null)
                    {
                        XmlElement elem = doc.CreateElement("LgBis");
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_lgbis = node_allgemein_optionen.SelectSingleNode("LgBis");

                    if (node_allgemein_optionen.SelectSingleNode("HoeheVon") == null)
                    {
                        XmlElement elem = doc.CreateElement("HoeheVon");
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_hoehevon = node_allgemein_optionen.SelectSingleNode("HoeheVon");

                    if (node_allgemein_optionen.SelectSingleNode("HoeheBis") == null)
                    {
                        XmlElement elem = doc.CreateElement("HoeheBis");
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_hoehebis = node_allgemein_optionen.SelectSingleNode("HoeheBis");

                    // "Frage" is also one of the cbLos and cbPolter items, so a new element is
                    // selectable at once.
                    if (node_allgemein_optionen.SelectSingleNode("FrageBearbLos") == null)
                    {
                        XmlElement elem = doc.CreateElement("FrageBearbLos");
                        elem.InnerText = "Frage";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_los = node_allgemein_optionen.SelectSingleNode("FrageBearbLos");

                    if (node_allgemein_optionen.SelectSingleNode("FrageBearbPolter") == null)
                    {
                        XmlElement elem = doc.CreateElement("FrageBearbPolter");
                        elem.InnerText = "Frage";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_polter = node_allgemein_optionen.SelectSingleNode("FrageBearbPolter");

                    if (node_allgemein_optionen.SelectSingleNode("Auto-VB") == null)
                    {
                        XmlElement elem = doc.CreateElement("Auto-VB");
                        elem.InnerText = "0";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_auto = node_allgemein_optionen.SelectSingleNode("Auto-VB");

                    if (node_allgemein_optionen.SelectSingleNode("Prüfung_HNr") == null)
                    {
                        XmlElement elem = doc.CreateElement("Prüfung_HNr");
                        elem.InnerText = "0";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_holznummer = node_allgemein_optionen.SelectSingleNode("Prüfung_HNr");

                    if (node_allgemein_optionen.SelectSingleNode("Zehner") == null)
                    {
                        XmlElement elem = doc.CreateElement("Zehner");
                        elem.InnerText = "0";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_zehner = node_allgemein_optionen.SelectSingleNode("Zehner");

                    if (node_allgemein_optionen.SelectSingleNode("FragePolterNeu") == null)
                    {
                        XmlElement elem = doc.CreateElement("FragePolterNeu");
                        elem.InnerText = "0";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_neuerpolter = node_allgemein_optionen.SelectSingleNode("FragePolterNeu");

                    if (node_allgemein_optionen.SelectSingleNode("Koordinaten") == null)
                    {
                        XmlElement elem = doc.CreateElement("Koordinaten");
                        elem.InnerText = "WGS";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_koordinaten = node_allgemein_optionen.SelectSingleNode("Koordinaten");

                    if (node_allgemein_optionen.SelectSingleNode("SV_zuerst") == null)
                    {
                        XmlElement elem = doc.CreateElement("SV_zuerst");
                        elem.InnerText = "Kopf";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_sektion = node_allgemein_optionen.SelectSingleNode("SV_zuerst");

                    // The default "0,96" is written with a decimal comma and lies inside the 0.8
                    // to 1.0 range enforced on save.
                    if (node_allgemein_optionen.SelectSingleNode("Reduktionsfaktor") == null)
                    {
                        XmlElement elem = doc.CreateElement("Reduktionsfaktor");
                        elem.InnerText = "0,96";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_reduktionsfaktor = node_allgemein_optionen.SelectSingleNode("Reduktionsfaktor");

                    if (node_allgemein_optionen.SelectSingleNode("SV_Stkl") == null)
                    {
                        XmlElement elem = doc.CreateElement("SV_Stkl");
                        elem.InnerText = "0";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_stklverteilung = node_allgemein_optionen.SelectSingleNode("SV_Stkl");

                    if (node_allgemein_optionen.SelectSingleNode("FrageLetztePosition") == null)
                    {
                        XmlElement elem = doc.CreateElement("FrageLetztePosition");
                        elem.InnerText = "Frage";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_letzteposition = node_allgemein_optionen.SelectSingleNode("FrageLetztePosition");

                    if (node_allgemein_optionen.SelectSingleNode("Prüfung_Stichprobenumfang") == null)
                    {
                        XmlElement elem = doc.CreateElement("Prüfung_Stichprobenumfang");
                        // Example: Benutzerfuerung "0" gives "Nein"; any other text, such as "1",
                        // gives "Frage".
                        if (node_allgemein_optionen_benutzerfuerung.InnerText == "0")
                            elem.InnerText = "Nein";
                        else
                            elem.InnerText = "Frage";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_stichprobenumfang = node_allgemein_optionen.SelectSingleNode("Prüfung_Stichprobenumfang");

                    if (node_allgemein_optionen.SelectSingleNode("Tastatur") == null)
                    {
                        XmlElement elem = doc.CreateElement("Tastatur");
                        elem.InnerText = "DEU";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_tastatur = node_allgemein_optionen.SelectSingleNode("Tastatur");

                    if (node_allgemein_optionen.SelectSingleNode("Polter_Scannen") == null)
                    {
                        XmlElement elem = doc.CreateElement("Polter_Scannen");
                        elem.InnerText = "0";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_polterscannen = node_allgemein_optionen.SelectSingleNode("Polter_Scannen");

                    if (node_allgemein_optionen.SelectSingleNode("Listen_Scannen") == null)
                    {
                        XmlElement elem = doc.CreateElement("Listen_Scannen");
                        elem.InnerText = "0";
                        node_allgemein_optionen.AppendChild(elem);
                    }

                    node_allgemein_optionen_listenscannen = node_allgemein_optionen.SelectSingleNode("Listen_Scannen");

                    // Flags count as set only when the text is exactly "1"; "0", an empty text or
                    // any other value leaves the box unchecked.
                    checkBenutzerfuerung.Checked = node_allgemein_optionen_benutzerfuerung.InnerText == "1";
                    tbDmVon.Text = node_allgemein_optionen_dmvon.InnerText;
                    tbDmBis.Text = node_allgemein_optionen_dmbis.InnerText;
                    tbLgVon.Text = node_allgemein_optionen_lgvon.InnerText;
                    tbLgBis.Text = node_allgemein_optionen_lgbis.InnerText;
                    tbHoeheVon.Text = node_allgemein_optionen_hoehevon.InnerText;
                    tbHoeheBis.Text = node_allgemein_optionen_hoehebis.InnerText;
                    // The stored text is matched against the item strings added in the
                    // constructor, e.g. "Ja" selects the second entry.
                    cbLos.SelectedItem = node_allgemein_optionen_los.InnerText;
                    cbPolter.SelectedItem = node_allgemein_optionen_polter.InnerText;
                    checkAuto.Checked = node_allgemein_optionen_auto.InnerText == "1";
                    checkHolznummer.Checked = node_allgemein_optionen_holznummer.InnerText == "1";
                    checkZehner.Checked = node_allgemein_optionen_zehner.InnerText == "1";
                    checkPolterNeu.Checked = node_allgemein_optionen_neuerpolter.InnerText == "1";
                    cbKoordinaten.SelectedItem = node_allgemein_optionen_koordinaten.InnerText;
                    cbSektion.SelectedItem = node_allgemein_optionen_sektion.InnerText;
                    tbReduktionsfaktor.Text = node_allgemein_optionen_reduktionsfaktor.InnerText;
                    checkStklVerteilung.Checked = node_allgemein_optionen_stklverteilung.InnerText == "1";
                    cbPosition.SelectedItem = node_allgemein_optionen_letzteposition.InnerText;
                    cbStichprobenumfang.SelectedItem = node_allgemein_optionen_stichprobenumfang.InnerText;
                    cbTastatur.SelectedItem = node_allgemein_optionen_tastatur.InnerText;
                    checkPolterScannen.Checked = node_allgemein_optionen_polterscannen.InnerText == "1";
                    checkListenScannen.Checked = node_allgemein_optionen_listenscannen.InnerText == "1";

                    // Closing the reader here is repeated by the using block's dispose at its end.
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is shown; the dialog still opens with whatever was
                // assigned before the failure.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The reduction factor is the only value checked. The other fields are copied as they
        /// stand and the file is rewritten. On success the form closes itself; on a failed check or
        /// an exception it stays open with the edits kept.
        /// </summary>
        private void btSpeichern_Click(object sender, EventArgs e)
        {

            // The bounds are inclusive: 0.96 and 1.00 pass, 0.79 and 1.05 are rejected. A rejected
            // value leaves both the nodes and the file untouched.
            if (Program.ConvertToDouble(tbReduktionsfaktor.Text) < 0.8 || Program.ConvertToDouble(tbReduktionsfaktor.Text) > 1.0)
            {
                MessageBox.Show("Reduktionsfaktor muss zwischen 0,80 und 1,00 liegen!", "Fehler");
            }
            else
                try
                {
                    // Every option is written back, not only the changed ones, so the file ends up
                    // matching the dialog as a whole.
                    node_allgemein_optionen_benutzerfuerung.InnerText = checkBenutzerfuerung.Checked ? "1" : "0";
                    node_allgemein_optionen_dmvon.InnerText = tbDmVon.Text;
                    node_allgemein_optionen_dmbis.InnerText = tbDmBis.Text;
                    node_allgemein_optionen_lgvon.InnerText = tbLgVon.Text;
                    node_allgemein_optionen_lgbis.InnerText = tbLgBis.Text;
                    node_allgemein_optionen_hoehevon.InnerText = tbHoeheVon.Text;
                    node_allgemein_optionen_hoehebis.InnerText = tbHoeheBis.Text;
                    node_allgemein_optionen_los.InnerText = (string)cbLos.SelectedItem;
                    node_allgemein_optionen_polter.InnerText = (string)cbPolter.SelectedItem;
                    node_allgemein_optionen_auto.InnerText = checkAuto.Checked ? "1" : "0";
                    node_allgemein_optionen_holznummer.InnerText = checkHolznummer.Checked ? "1" : "0";
                    node_allgemein_optionen_zehner.InnerText = checkZehner.Checked ? "1" : "0";
                    node_allgemein_optionen_neuerpolter.InnerText = checkPolterNeu.Checked ? "1" : "0";
                    node_allgemein_optionen_koordinaten.InnerText = (string)cbKoordinaten.SelectedItem;
                    node_allgemein_optionen_sektion.InnerText = (string)cbSektion.SelectedItem;
                    node_allgemein_optionen_reduktionsfaktor.InnerText = tbReduktionsfaktor.Text;
                    node_allgemein_optionen_stklverteilung.InnerText = checkStklVerteilung.Checked ? "1" : "0";
                    node_allgemein_optionen_letzteposition.InnerText = (string)cbPosition.SelectedItem;
                    node_allgemein_optionen_stichprobenumfang.InnerText = (string)cbStichprobenumfang.SelectedItem;
                    node_allgemein_optionen_tastatur.InnerText = (string)cbTastatur.SelectedItem;
                    node_allgemein_optionen_polterscannen.InnerText = checkPolterScannen.Checked ? "1" : "0";
                    node_allgemein_optionen_listenscannen.InnerText = checkListenScannen.Checked ? "1" : "0";

                    // Opening with append false truncates the file, so the whole document replaces
                    // its previous contents.
                    using (var sw = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.GetEncoding("utf-8")))
                    {
                        // Konverieren.CollapseEmptyElements is applied to the whole document
                        // before it is serialized.
                        Konverieren.CollapseEmptyElements(doc);
                        // Indent makes the rewritten file one element per line.
                        var settings = new XmlWriterSettings { Indent = true };
                        var writer = XmlWriter.Create(sw, settings);
                        doc.Save(writer);

                        sw.Close();
                        // Close runs only after doc.Save returned; an exception while writing
                        // skips it and the dialog stays open.
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    // Write failures are reported by message only. The nodes already hold the new
                    // values in memory, but the dialog does not close.
                    MessageBox.Show(ex.Message);
                }
        }

        /// <summary>
        /// Without changes the dialog just closes. When the user answers "No", the edits are
        /// discarded because the nodes are written only by the save handler. The button is the
        /// form's CancelButton, so Escape also runs this handler. Its DialogResult is None, so the
        /// dialog stays open when the user chose to save and saving did not finish.
        /// </summary>
        private void btAbbruch_Click(object sender, EventArgs e)
        {
            // If the answer is Yes, the save handler decides whether the form closes, so a
            // rejected reduction factor keeps the dialog open for correction.
            if (!bChanged)
                Close();
            else
                if (MessageBox.Show("Änderungen Speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    btSpeichern_Click(sender, e);
                else
                    Close();
        }

        /// <summary>
        /// Shared by every check box and combo box that has a change handler wired; the sender is
        /// not looked at.
        /// </summary>
        private void checkBenutzerfuerung_CheckedChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        /// <summary>
        /// Shared by all text boxes, so any keystroke in them, including the reformatting done by
        /// the Leave handlers, marks the dialog as changed.
        /// </summary>
        private void tbDmVon_TextChanged(object sender, EventArgs e)
        {
            bChanged = true;
        }

        /// <summary>
        /// Normalizes the length to one decimal place, written with the current culture's
        /// separator. Example: 12.34 becomes "12,3" in a culture that uses a decimal comma.
        /// </summary>
        private void tbLgVon_Leave(object sender, EventArgs e)
        {
            tbLgVon.Text = string.Format("{0:0.0}", Program.ConvertToDouble(tbLgVon.Text));
        }

        private void tbLgBis_Leave(object sender, EventArgs e)
        {
            tbLgBis.Text = string.Format("{0:0.0}", Program.ConvertToDouble(tbLgBis.Text));
        }

        /// <summary>
        /// Heights are normalized to two decimal places, e.g. 1.5 becomes "1,50" in a culture that
        /// uses a decimal comma.
        /// </summary>
        private void tbHoeheVon_Leave(object sender, EventArgs e)
        {
            tbHoeheVon.Text = string.Format("{0:0.00}", Program.ConvertToDouble(tbHoeheVon.Text));
        }

        private void tbHoeheBis_Leave(object sender, EventArgs e)
        {
            tbHoeheBis.Text = string.Format("{0:0.00}", Program.ConvertToDouble(tbHoeheBis.Text));
        }

        /// <summary>
        /// Two decimals here match the 0,80 to 1,00 message shown by the save check, which parses
        /// this same text again.
        /// </summary>
        private void tbReduktionsfaktor_Leave(object sender, EventArgs e)
        {
            tbReduktionsfaktor.Text = string.Format("{0:0.00}", Program.ConvertToDouble(tbReduktionsfaktor.Text));
        }
    }
}
