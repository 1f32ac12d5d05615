/*
 * Edits the colour settings of the interface configuration file. The constructor fills the colour
 * combo boxes and calls ReadKonfig, which loads the XML at Globals.konfigoberflaeche into doc,
 * caches the nodes under Konfiguration/Oberflaeche/Allgemein/Farben, adds missing Kartenreiter and
 * button elements with defaults, and shows the values in the combos and the grid.
 * btSpeichern_Click writes the combos and grid back into those cached nodes and overwrites the
 * file, while bChanged tracks edits so that cancelling can offer to save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.SmartGrid;

namespace Konfiguration
{
	public partial class Hintergrund : Form
	{
		/// <summary>
		/// Only gates tbKurztext_TextChanged: false while grid_BeforeCustomEdit loads a cell into
		/// its editor, so that programmatic change does not count as an edit.
		/// </summary>
		bool bCanSelect = false;

		/// <summary>
		/// Button names, used both as XML element names under Buttons and as grid row labels; row i
		/// in the grid is button i, which btSpeichern_Click relies on.
		/// </summary>
		string[] strButtons = {"Listenauswahl", "Info", "Einstellungen", "Lizensierung", "Sounds", "Daten_sichern", "Daten_rücksichern", "Datenbank_löschen",
      "Automatische_Sicherung","GPS", "Signal_10", "GeoViewer", "Kluppe", "Ausdruck", "Konfig_laden", "Kontakte_laden", "Kamera", "Stammzahlerfassung", "Summe", "Löschen", "Modell",
      "Neu", "Lose", "Polter", "Nummernfolgen", "Waldorte", "Vorbelegungen", "Vorschau", "Senden", "Empfangen", "DU_markieren", "Kontakte", "Listendaten", "Rundholz",
      "Mantelvermessung", "Sektionsvermessung", "Schichtholz", "Email", "Preise", "Übersicht", "Ok"};

		/// <summary>
		/// Default #RRGGBB colour for the button at the same index in strButtons, used only when
		/// that element is missing; it must have at least as many entries.
		/// </summary>
		string[] strColors = {"#ec6608", "#2e89c9", "#86693f", "#ec6608", "#2e89c9", "#51964d", "#51964d", "#ec6608", "#51964d", "#86693f", "#51964d", "#86693f", "#51964d", "#51b4f9",
      "#2e89c9", "#2e89c9", "#2e89c9", "#51964d", "#86693f", "#ec6608", "#51b4f9", "#ec6608", "#51964d", "#51964d", "#86693f", "#86693f", "#51b4f9", "#2e89c9", "#86693f",
      "#86693f", "#51964d", "#2e89c9", "#ec6608", "#51964d", "#51964d", "#51964d", "#51964d", "#2e89c9", "#ec6608", "#ec6608", "#51964d"};

		#region Variablen

		/// <summary>
		/// The one in-memory document shared by ReadKonfig and btSpeichern_Click; defaults added
		/// while reading reach the file only on save.
		/// </summary>
		private XmlDocument doc;
		private XmlNode node_konfig;
		private XmlNode node_allgemein;
		private XmlNode node_allgemein_hintergrundfarbe;
		private XmlNode node_allgemein_feldmarkierungschriftfarbe;
		private XmlNode node_allgemein_feldmarkierunghintergrundfarbe;
		private XmlNode node_allgemein_kartenreiter;
		private XmlNode node_allgemein_buttons;
		/// <summary>
		/// Set by any combo selection change or grid text edit; btAbbruch_Click asks to save only
		/// when it is true.
		/// </summary>
		private bool bChanged;

		#endregion Variablen

		public Hintergrund()
		{
			InitializeComponent();
			// btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
			btAbbruch.DialogResult = DialogResult.None;

			StartPosition = FormStartPosition.CenterScreen;

			cbHintergrundfarbe.Items.AddRange(Globals.colors);
			cbSelectionFront.Items.AddRange(Globals.colors);
			cbSelectionBack.Items.AddRange(Globals.colors);
			cbKartenreiter.Items.AddRange(Globals.colors);
			cbHintergrundfarbe2.Items.AddRange(Globals.colors);			

			// Setting the combo texts in ReadKonfig can raise SelectedIndexChanged, so bChanged is
			// cleared afterwards to start unchanged.
			ReadKonfig();
			bChanged = false;
		}

		private void ReadKonfig()
		{
			try
			{
				using (StreamReader sr = new StreamReader(Globals.konfigoberflaeche, System.Text.Encoding.UTF8))
				{
					doc = new XmlDocument();
					doc.Load(sr);

					// A missing Konfiguration, Oberflaeche, Allgemein or Farben node, or a missing
					// colour node read below, raises an exception that the catch shows as a
					// message.
					node_konfig = doc.SelectSingleNode("Konfiguration");
					node_allgemein = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Farben");
					node_allgemein_hintergrundfarbe = node_allgemein.SelectSingleNode("Hintergrundfarbe");
					node_allgemein_feldmarkierungschriftfarbe = node_allgemein.SelectSingleNode("Feldmarkierung_Schriftfarbe");
					node_allgemein_feldmarkierunghintergrundfarbe = node_allgemein.SelectSingleNode("Feldmarkierung_Hintergrundfarbe");

					// Kartenreiter and Buttons are optional in the file and are created here so
					// the later InnerText reads and writes find a node.
					if (node_allgemein.SelectSingleNode("Kartenreiter") == null)
					{
						XmlElement konv = (XmlElement)doc.CreateElement("Kartenreiter");
						konv.InnerText = "#293133";
						node_allgemein.AppendChild(konv);
					}

					node_allgemein_kartenreiter = node_allgemein.SelectSingleNode("Kartenreiter");

          if (node_allgemein.SelectSingleNode("Buttons") == null)
          {
            XmlElement konv = (XmlElement)doc.CreateElement("Buttons");
            node_allgemein.AppendChild(konv);
          }

          node_allgemein_buttons = node_allgemein.SelectSingleNode("Buttons");

					cbHintergrundfarbe.Text = node_allgemein_hintergrundfarbe.InnerText;
					cbSelectionFront.Text = node_allgemein_feldmarkierungschriftfarbe.InnerText;
					cbSelectionBack.Text = node_allgemein_feldmarkierunghintergrundfarbe.InnerText;
					cbKartenreiter.Text = node_allgemein_kartenreiter.InnerText;

          FillButtons();
					
					sr.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
    }

    private void FillButtons()
    {
      Row row;

      for(int i = 0; i < strButtons.Length; i++)
      {
        // A button without an element gets one holding its default colour, so the save loop's
        // SelectSingleNode never returns null for a listed name.
        if (node_allgemein_buttons.SelectSingleNode(strButtons[i]) == null)
        {
          XmlElement konv = (XmlElement)doc.CreateElement(strButtons[i]);
          konv.InnerText = strColors[i];
          node_allgemein_buttons.AppendChild(konv);
        }

        // Cell 0 holds the name, cell 1 the colour text that btSpeichern_Click reads back as
        // grid.Cells[i, 1].
        row = new Row(new String[] { strButtons[i], node_allgemein_buttons.SelectSingleNode(strButtons[i]).InnerText });
        row.Height = 23;
        grid.Rows.Add(row);
      }
    }

		private void btSpeichern_Click(object sender, EventArgs e)
		{
			// Each of the four combo colours must pass Program.TestFarbe; the first failure shows
			// the format hint and aborts the save with nothing written.
			if (!Program.TestFarbe(cbHintergrundfarbe.Text))
			{
				MessageBox.Show("Farbe: falsches Format! (#RRGGBB)");
				return;
			}

			if (!Program.TestFarbe(cbSelectionFront.Text))
			{
				MessageBox.Show("Farbe: falsches Format! (#RRGGBB)");
				return;
			}

			if (!Program.TestFarbe(cbSelectionBack.Text))
			{
				MessageBox.Show("Farbe: falsches Format! (#RRGGBB)");
				return;
			}

			if (!Program.TestFarbe(cbKartenreiter.Text))
			{
				MessageBox.Show("Farbe: falsches Format! (#RRGGBB)");
				return;
			}

      // Grid rows are matched to elements by index, e.g. row 0 writes into the Listenauswahl
      // element.
      for (int i = 0; i < strButtons.Length; i++)
        node_allgemein_buttons.SelectSingleNode(strButtons[i]).InnerText = grid.Cells[i, 1].Text;

			try 
			{
				node_allgemein_hintergrundfarbe.InnerText = cbHintergrundfarbe.Text;
				node_allgemein_feldmarkierungschriftfarbe.InnerText = cbSelectionFront.Text;
				node_allgemein_feldmarkierunghintergrundfarbe.InnerText = cbSelectionBack.Text;
				node_allgemein_kartenreiter.InnerText = cbKartenreiter.Text;
				// The file is opened with append false, so it is overwritten; the form closes only
				// after a successful save, otherwise the message is shown and it stays open.
				using (StreamWriter sw = new StreamWriter(Globals.konfigoberflaeche, false, System.Text.Encoding.UTF8))
				{                    
					Konvertieren.Konverieren.CollapseEmptyElements(doc);

					XmlWriterSettings setting = new System.Xml.XmlWriterSettings();
					setting.Indent = true;
					XmlWriter writer = XmlWriter.Create(sw, setting);

					doc.Save(writer);

					sw.Close();

					Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

    /// <summary>
    /// Copies the combo editor's text into the colour cell, then toggles Selected off and on so the
    /// edited cell ends up selected again.
    /// </summary>
    private void grid_AfterCustomEdit(object sender, CustomEditEventArgs e)
    {
      if (!e.Cell.Header)
        if (e.Cell.Column == columnNeu)
          e.Cell.Data = cbHintergrundfarbe2.Text;

      e.Cell.Selected = false;
      e.Cell.Selected = true;
    }

    private void grid_BeforeCustomEdit(object sender, CustomEditEventArgs e)
    {
      bCanSelect = false;

      if (!e.Cell.Header)
        if (e.Cell.Column == columnNeu)
          ((ComboBox)e.Control).Text = e.Cell.Text;

      bCanSelect = true;
    }

		/// <summary>
		/// Return ends the grid edit, which commits through grid_AfterCustomEdit.
		/// </summary>
		private void tbKurztext_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				grid.EndEdit();
		}

		private void btAbbruch_Click(object sender, EventArgs e)
		{
			if (!bChanged)
				Close();
			else
			{
				// Yes hands over to btSpeichern_Click, which closes only if validation and writing
				// succeed; No discards the changes.
				if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
					btSpeichern_Click(sender, e);
				else
					Close();
			}
		}

		private void tbKurztext_TextChanged(object sender, EventArgs e)
		{
			if (bCanSelect)
				bChanged = true;
		}

		/// <summary>
		/// Shared by all five colour combos, including the grid editor.
		/// </summary>
		private void cbHintergrundfarbe_SelectedIndexChanged(object sender, EventArgs e)
		{
			bChanged = true;
		}

		/// <summary>
		/// Opens the list as soon as the grid editor gets focus.
		/// </summary>
		private void cbHintergrundfarbe2_Enter(object sender, EventArgs e)
		{
			cbHintergrundfarbe2.DroppedDown = true;
		}

		/// <summary>
		/// Leaving the editor ends the edit so grid_AfterCustomEdit stores the chosen colour.
		/// </summary>
		private void cbHintergrundfarbe2_Leave(object sender, EventArgs e)
		{
			grid.EndEdit();
		}
	}
}
