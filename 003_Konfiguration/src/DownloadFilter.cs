/*
 * A dialog that edits the "Download-Filter" section under Konfiguration/Oberflaeche/Kopfdaten of
 * the XML file at Globals.konfigoberflaeche. The constructor loads the document, creating the
 * section, a Maskenname and at least one Feld if they are missing, and shows one grid row per
 * Feld. Each add, delete or move first copies the name box and grid cells back into the XML
 * (UpdateFelder), then changes the XML, then rebuilds the grid (FillFelder), so grid row j always
 * matches Feld j. Speichern writes the whole document back, and bChanged records unsaved edits for
 * the cancel and radio-switch prompts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using Konvertieren;

namespace Konfiguration
{
	public partial class DownloadFilter : Form
	{
		private XmlDocument doc;
		private XmlNode node_konfig;
		private XmlNode node_kopfdaten;
		private XmlNode node_kopfdaten_liste;
		private XmlNode node_kopfdaten_liste_name;
		private XmlNodeList node_kopfdaten_liste_felder;
		private bool bChanged = false;
		/// <summary>
		/// Kept false while BeforeCustomEdit preloads the combo, so that programmatic selection
		/// does not count as a user change.
		/// </summary>
		private bool bCanSelect = false;
		private bool bCanSelectRadio = true;

		public DownloadFilter()
		{
			InitializeComponent();
			// btAbbruch_Click closes the dialog itself, so a failed save after "Yes" keeps it open.
			btAbbruch.DialogResult = DialogResult.None;
			columnLoeschen.ImageList = Program.mainform.imageList1;
			columnLoeschen.ImageMember = "0";
			columnUp.ImageList = Program.mainform.imageList2;
			columnUp.ImageMember = "0";
			columnDown.ImageList = Program.mainform.imageList3;
			columnDown.ImageMember = "0";
			Text = "Download-Filter";
			StartPosition = FormStartPosition.CenterScreen;
            this.cbFeldname.Items.AddRange(new object[] { "DATUM", "LISTE2" });
			// Setting tbName.Text here fires tbName_TextChanged, which sets bChanged, so it is
			// reset afterwards to start with no pending changes.
			ReadKonfig();
			radioButton1.Checked = true;
			radioButton2.Checked = false;
			bChanged = false;
		}

		private void ReadKonfig()
		{
			try
			{
				using (StreamReader sr = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
				{
					doc = new XmlDocument();
					doc.Load(sr);

					node_konfig = doc.SelectSingleNode("Konfiguration");
					// A missing Oberflaeche or Kopfdaten element throws here; the catch below
					// shows the message, and the grid stays empty.
					node_kopfdaten = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten");
					node_kopfdaten_liste = node_kopfdaten.SelectSingleNode("Download-Filter");

					if (node_kopfdaten_liste == null)
					{
						XmlElement element = doc.CreateElement("Download-Filter");
						node_kopfdaten.AppendChild(element);
					}

					// Selected again because the branch above may have just appended the section.
					node_kopfdaten_liste = node_kopfdaten.SelectSingleNode("Download-Filter");

					if (node_kopfdaten_liste.SelectSingleNode("Maskenname") == null)
					{
						XmlElement element = doc.CreateElement("Maskenname");
						element.InnerText = "Download-Filter";
						node_kopfdaten_liste.AppendChild(element);
					}

					node_kopfdaten_liste_name = node_kopfdaten_liste.SelectSingleNode("Maskenname");
					tbName.Text = node_kopfdaten_liste_name.InnerText;

					FillFelder();
					sr.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void FillFelder()
		{
			node_kopfdaten_liste_felder = node_kopfdaten_liste.SelectNodes("Feld");

			// With no Feld present, one with Feldname DATUM is created, so the grid never starts
			// empty; btNeuesFeld clones the last Feld and relies on one existing.
			if (node_kopfdaten_liste_felder.Count == 0)
			{
				XmlElement element = doc.CreateElement("Feld");
				node_kopfdaten_liste.AppendChild(element);
				element = doc.CreateElement("Feldname");
				element.InnerText = "DATUM";
				node_kopfdaten_liste.SelectNodes("Feld")[0].AppendChild(element);
				node_kopfdaten_liste_felder = node_kopfdaten_liste.SelectNodes("Feld");
			}

			grid.Rows.Clear();
			for (int i = 0; i < node_kopfdaten_liste_felder.Count; i++)
			{
				Feld(i);
			}
		}

		private void Feld(int i)
		{
			Resco.Controls.SmartGrid.Row sgRow = new Resco.Controls.SmartGrid.Row
			(
                new string[] { $"Feld{i + 1:00}", node_kopfdaten_liste_felder[i].SelectSingleNode("Feldname").InnerText, "X", "˄", "˅" }
            );

            sgRow.Height = 23;
			this.grid.Rows.Add(sgRow);
		}

		private void btSpeichern_Click(object sender, EventArgs e)
		{
			// Commits a pending combo edit into its cell before Speichern reads the cells.
			this.grid.EndEdit();

			if (Speichern()) Close();
		}

		private void UpdateFelder()
		{
			node_kopfdaten_liste_name.InnerText = tbName.Text;
			for (int j = 0; j < node_kopfdaten_liste_felder.Count; j++)
			{
				// Matching by index is valid only because every structural change rebuilds the
				// grid from the same node list.
				node_kopfdaten_liste_felder[j].SelectSingleNode("Feldname").InnerText = grid.Cells[j, 1].Text;
			}
		}

		private bool Speichern()
		{
			UpdateFelder();

			try
			{
				using (StreamWriter sw = new StreamWriter(Globals.konfigoberflaeche, false, Encoding.UTF8))
				{
					Konverieren.CollapseEmptyElements(doc);
					XmlWriterSettings settings = new XmlWriterSettings()
					{
						Indent = true
					};

                    XmlWriter writer = XmlWriter.Create(sw, settings);
 					doc.Save(writer);
                    sw.Close();
					// Speichern returns true on success and false after showing the error, so
					// btSpeichern_Click keeps the dialog open when a save fails.
					return true;
                }
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		private void btNeuesFeld_Click(object sender, EventArgs e)
		{
			UpdateFelder();           

            // Clone copies the whole Feld, so the new row starts with the same Feldname as the
            // current last row.
            XmlNode node = node_kopfdaten_liste_felder[node_kopfdaten_liste_felder.Count - 1].Clone();
            node_kopfdaten_liste.AppendChild(node);

			FillFelder();
			bChanged = true;
		}

		private void btLeeren_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Wollen Sie alle Felder löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// Starts at index 1, so the first Feld is kept and one row always remains.
				for (int i = 1; i < node_kopfdaten_liste_felder.Count; i++)
					node_kopfdaten_liste.RemoveChild(node_kopfdaten_liste_felder[i]);

				FillFelder();
				bChanged = true;
			}
		}

		private void grid_AfterCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
		{
			if ((!e.Cell.Header) && (e.Cell.Column == columnFeldname)) e.Cell.Data = (string)cbFeldname.SelectedItem;
            e.Cell.Selected = false;
			e.Cell.Selected = true;
		}

		private void grid_BeforeCustomEdit(object sender, Resco.Controls.SmartGrid.CustomEditEventArgs e)
		{
			bCanSelect = false;
			// Preloads the combo with the cell's current value so the dropdown opens on it.
			if ((!e.Cell.Header) && (e.Cell.Column == columnFeldname)) ((ComboBox)e.Control).SelectedItem = (string)e.Cell.Text;
			bCanSelect = true;
		}

		private void cbFeldname_SelectedIndexChanged(object sender, EventArgs e)
		{
			grid.EndEdit();
			if (bCanSelect) bChanged = true;
		}

		private void grid_Click(object sender, EventArgs e)
		{
			// Count - 3 is the delete column. Deleting is allowed only while more than one row
			// exists, which keeps at least one Feld.
			if (grid.ActiveColumnIndex == grid.Columns.Count - 3 && grid.Rows.Count > 1)
			{
				if (MessageBox.Show("Wollen Sie das Feld löschen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					try
					{
						UpdateFelder();
						int iRow = grid.ActiveRowIndex;
						node_kopfdaten_liste.RemoveChild(node_kopfdaten_liste_felder[iRow]);
						FillFelder();
						bChanged = true;
					}
					catch { }
				}
				// Clears the active column whether or not the deletion was confirmed.
				grid.ActiveColumnIndex = -1;
			}

			// Count - 2 is the up column. Row 0 is excluded, and the clone goes in before the
			// previous Feld, which comes before the removed one, so its index is unchanged.
			if (grid.ActiveColumnIndex == grid.Columns.Count - 2 && grid.ActiveRowIndex > 0)
			{
				UpdateFelder();
				int iRow = grid.ActiveRowIndex;
				XmlNode node = node_kopfdaten_liste_felder[iRow].Clone();
				node_kopfdaten_liste.RemoveChild(node_kopfdaten_liste_felder[iRow]);
				node_kopfdaten_liste.InsertBefore(node, node_kopfdaten_liste_felder[iRow - 1]);
				FillFelder();
				bChanged = true;
			}

			// Count - 1 is the down column. The last row is excluded because there is no following
			// Feld.
			if (grid.ActiveColumnIndex == grid.Columns.Count - 1 && grid.ActiveRowIndex >= 0 && grid.ActiveRowIndex < grid.Rows.Count - 1)
			{
				UpdateFelder();
				int iRow = grid.ActiveRowIndex;
				XmlNode node = node_kopfdaten_liste_felder[iRow].Clone();
				node_kopfdaten_liste.RemoveChild(node_kopfdaten_liste_felder[iRow]);
				node_kopfdaten_liste.InsertAfter(node, node_kopfdaten_liste_felder[iRow + 1]);
				FillFelder();
				bChanged = true;
			}
		}

		private void btAbbruch_Click(object sender, EventArgs e)
		{
			// Without changes the dialog closes. On "Yes" it saves through btSpeichern_Click, and
			// on "No" it closes and discards the edits.
			if (!bChanged) Close();
			else if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
				btSpeichern_Click(sender, e);
			else Close();
		}

		private void cbFeldname_Enter(object sender, EventArgs e)
		{
			// Opens the list as soon as the combo gets focus.
			cbFeldname.DroppedDown = true;
		}

		private void cbFeldname_Leave(object sender, EventArgs e)
		{
			grid.EndEdit();
		}

		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			// Reacts only when radioButton2 becomes checked. Unchecking also raises
			// CheckedChanged.
			if (!bCanSelectRadio || !radioButton2.Checked) return;

			if (bChanged)
				if (MessageBox.Show("Änderungen speichern?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					grid.EndEdit();
					Speichern();
				}
			// Closes whether or not the save succeeded, then records 2 in Program.mainform.iRadio.
			Close();
			Program.mainform.iRadio = 2;
		}

		private void tbName_TextChanged(object sender, EventArgs e)
		{
			grid.EndEdit();
			// Any text change counts as an edit, including the one ReadKonfig makes while loading.
			bChanged = true;
		}
	}
}
