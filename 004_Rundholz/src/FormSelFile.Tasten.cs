/*
 * Button handlers for a list-selection form; they act on the list currently marked in gridFiles.
 * Most handlers first call SetFile and continue only if it returns true. They then set shared
 * state on Globals.theApp (id_Waldort, id_Polter, bFind, formHolz.idType and so on) and switch to
 * another form with SwitchToForm. Several handlers refuse data entry when the marked list's LISTE
 * equals the configured MODELL text. btModell_Click creates the single model list, optionally
 * copying child records from the marked list. btAddOn_Click exports the marked list to addon.xml
 * and starts a program. ConvertXmlFields and ExportDataExists are export helpers.
 */
using Sense;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Rundholz
{
	public partial class FormSelFile : FormKeyb
	{
		void btModell_Click(object sender, EventArgs e)
		{
			// Stops here if the marked list is itself the model list; otherwise the loop below
			// scans every header record and refuses with a message if any other record is a model
			// list, so at most one model list is created.
			if (SetFile())
			{
				//existiert schon Modell-Liste?
				if (Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL")) return;

				Globals.theApp.dsKopfdaten.MoveFirst();
				while (!Globals.theApp.dsKopfdaten.Eof)
				{
					// Each record is read before MoveNext, so its LISTE value is current when
					// compared; the loop ends at Eof.
					Globals.theApp.dsKopfdaten.Read();
					if (Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Die bestehende Modell-Liste muss gelöscht werden, bevor eine neue angelegt werden kann!"));
						gridFiles.Focus();
						return;
					}
					Globals.theApp.dsKopfdaten.MoveNext();
				}

				//Datensatz anlegen
				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Listenauswahl", "Soll Modell mit Angaben aus markierter Liste vorbelegt werden?")) == DialogResult.Yes)
				{
					//Zeiger auf selektierten Datensatz setzen
					Globals.theApp.dsKopfdaten.MoveFirst();
					// Rewinds and steps forward until Identity equals id_File, so the field buffer
					// holds the marked list's header values. Unlike the else branch, no
					// ClearFields follows, so these values stay in the buffer for the new record.
					Globals.theApp.dsKopfdaten.Read();

					while (!(Globals.theApp.dsKopfdaten.Identity == Globals.theApp.id_File))
					{
						Globals.theApp.dsKopfdaten.MoveNext();
						Globals.theApp.dsKopfdaten.Read();
					}
					//Datenbank abgleichen
					Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
					// Each child dataset is filtered to the marked list's ID_FILE, so the copy
					// loops below only see that list's rows.
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
					Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
					Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
					//Datensatz für Modell anlegen
					Globals.theApp.dsKopfdaten.MoveLast();
					Globals.theApp.dsKopfdaten.Field("LISTE").strVal = Globals.theApp.GetKonfigString("Listenauswahl", "MODELL");
					// The model record starts without a date, with an empty DU_MARK and with
					// DU_ANZAHL and DU_STAT at zero, whatever the marked list held.
					Globals.theApp.dsKopfdaten.Field("DATUM").strVal = null;
					Globals.theApp.dsKopfdaten.Field("DU_MARK").strVal = "";
					Globals.theApp.dsKopfdaten.Field("DU_ANZAHL").lVal = 0;
					Globals.theApp.dsKopfdaten.Field("DU_STAT").lVal = 0;
					Globals.theApp.dsKopfdaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
					// Moving past the last record before SaveDs writes the buffer as a new record.
					// Its Identity then becomes id_File, so the copies below are attached to the
					// model list.
					Globals.theApp.dsKopfdaten.MoveNext();
					Globals.theApp.dsKopfdaten.SaveDs();
					//ID_FILE ermitteln
					Globals.theApp.id_File = Globals.theApp.dsKopfdaten.Identity;
					// The count is taken once, before the loop, so the copies appended inside the
					// loop don't change how many originals are read.
					int iCount = Globals.theApp.dsLosdaten.RecordCount;
					for (int i = 0; i < iCount; i++)
					{
						//Zeiger auf Datensatz i setzen
						Globals.theApp.dsLosdaten.MoveFirst();
						// The insert leaves the cursor at the end, so the i-th original is found
						// again by walking from the first record. Example: i = 2 gives MoveFirst,
						// two MoveNext calls, then Read of the third record.
						for (int j = 0; j < i; j++) Globals.theApp.dsLosdaten.MoveNext();
						Globals.theApp.dsLosdaten.Read();
						//Datensatz einfügen
						Globals.theApp.dsLosdaten.MoveLast();
						Globals.theApp.dsLosdaten.MoveNext();
						// Only ID_FILE and UUID are replaced; every other field keeps the value
						// read from the original row.
						Globals.theApp.dsLosdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
						Globals.theApp.dsLosdaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
						Globals.theApp.dsLosdaten.SaveDs();
					}
					// Same copy scheme for the Waldort rows: fixed count, walk to row i, append
					// with the new ID_FILE and a fresh UUID.
					iCount = Globals.theApp.dsWaldortdaten.RecordCount;
					for (int i = 0; i < iCount; i++)
					{
						//Zeiger auf Datensatz i setzen
						Globals.theApp.dsWaldortdaten.MoveFirst();
						for (int j = 0; j < i; j++) Globals.theApp.dsWaldortdaten.MoveNext();
						Globals.theApp.dsWaldortdaten.Read();
						//Datensatz einfügen
						Globals.theApp.dsWaldortdaten.MoveLast();
						Globals.theApp.dsWaldortdaten.MoveNext();
						Globals.theApp.dsWaldortdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
						Globals.theApp.dsWaldortdaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
						Globals.theApp.dsWaldortdaten.SaveDs();
					}
					// Same copy scheme for the Vorbel rows.
					iCount = Globals.theApp.dsVorbeldaten.RecordCount;
					for (int i = 0; i < iCount; i++)
					{
						//Zeiger auf Datensatz i setzen
						Globals.theApp.dsVorbeldaten.MoveFirst();
						for (int j = 0; j < i; j++) Globals.theApp.dsVorbeldaten.MoveNext();
						Globals.theApp.dsVorbeldaten.Read();
						//Datensatz einfügen
						Globals.theApp.dsVorbeldaten.MoveLast();
						Globals.theApp.dsVorbeldaten.MoveNext();
						Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
						Globals.theApp.dsVorbeldaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
						Globals.theApp.dsVorbeldaten.SaveDs();
					}
				}
				else
				{
					//Datensatz für Modell anlegen
					Globals.theApp.dsKopfdaten.ClearFields();
					// In this branch ClearFields empties the buffer first, so the new model record
					// has only LISTE, HNRSET and UUID set.
					Globals.theApp.dsKopfdaten.MoveLast();
					Globals.theApp.dsKopfdaten.Field("LISTE").strVal = Globals.theApp.GetKonfigString("Listenauswahl", "MODELL");
					Globals.theApp.dsKopfdaten.Field("HNRSET").strVal = "Liste";
					Globals.theApp.dsKopfdaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
					Globals.theApp.dsKopfdaten.MoveNext();
					Globals.theApp.dsKopfdaten.SaveDs();
					//ID_FILE ermitteln
					Globals.theApp.id_File = Globals.theApp.dsKopfdaten.Identity;
				}
				//Anzeige aktualisieren
				InitDialog();
			}
		}

		/// <summary>
		/// Refuses timber entry in the model list. If CheckDatum(2, 0) returns true, SwitchToForm
		/// is called with null. Otherwise state is reset and FormHolz opens with idType 1.
		/// </summary>
		public void btHolzdaten_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				//existiert schon Modell-Liste?
				if (Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Holzaufnahme in Modell-Liste nicht möglich!"));
					gridFiles.Focus();
				}
				else
				{
					if (Globals.theApp.CheckDatum(2, 0))
					{
						Globals.theApp.SwitchToForm((FormBase)null);
					}
					else
					{
						Globals.theApp.CheckDatum(3, 0);
						Globals.theApp.id_Waldort = -2;
						Globals.theApp.bFind = false;
						Globals.theApp.bUmbuch = false;
						Globals.theApp.formHolz.idType = 1;
						Globals.theApp.SwitchToForm("FormHolz");
						// Set after the switch: timer2 on FormHolz is enabled with a 1000 ms
						// interval.
						Globals.theApp.formHolz.timer2.Interval = 1000;
						Globals.theApp.formHolz.timer2.Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// Same guard and checks as btHolzdaten_Click. It opens FormHolz with idType 2, without the
		/// CheckDatum(3, 0) call and without starting timer2.
		/// </summary>
		public void btSchichtholz_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				//existiert schon Modell-Liste?
				if (Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Holzaufnahme in Modell-Liste nicht möglich!"));
					gridFiles.Focus();
				}
				else
				{
					if (Globals.theApp.CheckDatum(2, 0))
					{
						Globals.theApp.SwitchToForm((FormBase)null);
					}
					else
					{
						Globals.theApp.id_Waldort = -2;
						Globals.theApp.bFind = false;
						Globals.theApp.bUmbuch = false;
						Globals.theApp.formHolz.idType = 2;
						Globals.theApp.SwitchToForm("FormHolz");
					}
				}
			}
		}
		public void btAusdruck_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				Globals.theApp.CheckDatum(3, 0);
				Globals.theApp.id_Waldort = -2;
				// The second argument 1 is passed to FormEinstellungen on the switch.
				Globals.theApp.SwitchToForm("FormEinstellungen", 1);
			}
		}

		public void btAddOn_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				Globals.theApp.CheckDatum(3, 0);
				try
				{
					// CreateDirectory does nothing if the folder already exists. Any failure shows
					// the message with 'xxx' replaced by the path and aborts the export.
					Directory.CreateDirectory(Globals.ausdruckpath);
				}
				catch
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.ausdruckpath));
					return;
				}

				//Anforderungsdaten
				//Table "Kopfdaten", Export only the record of selected ID_FILE
				int iDatSaved = Globals.theApp.dsKopfdaten.Index;
				// Filtering on identity_id makes WriteXml write only the marked header record.
				// Index is saved beforehand and restored after Reset(null) removes the filter, so
				// the grid's position is kept.
				Globals.theApp.dsKopfdaten.Reset("identity_id = " + Globals.theApp.dsKopfdaten.Identity.ToString());
				Globals.theApp.dsKopfdaten.WriteXml(Path.Combine(Globals.ausdruckpath, "addon.xml"));
				//Zeiger wiederherstellen
				Globals.theApp.dsKopfdaten.Reset(null);
				Globals.theApp.dsKopfdaten.Index = iDatSaved;

				//XML-String laden
				StreamReader oStream = new StreamReader(Path.Combine(Globals.ausdruckpath, "addon.xml"), Encoding.UTF8);
				XmlDocument oXml = new XmlDocument();
				oXml.Load(oStream);
				oStream.Close();

				// Both the opening and closing root tags end in "Dataset>", so one Replace renames
				// them: "<Dataset>" becomes "<Liste>" and "</Dataset>" becomes "</Liste>".
				oXml.InnerXml = oXml.InnerXml.Replace("Dataset>", "Liste>");
				// The related datasets are passed to ExportTable in this order, each with the same
				// document by ref and the arguments "A" and "".
				ExportTable(Globals.theApp.dsPolterdaten, ref oXml, "A", "");
				ExportTable(Globals.theApp.dsWaldortdaten, ref oXml, "A", "");
				ExportTable(Globals.theApp.dsHolzdaten, ref oXml, "A", "");
				ExportTable(Globals.theApp.dsManteldaten, ref oXml, "A", "");
				ExportTable(Globals.theApp.dsSektionsdaten, ref oXml, "A", "");

				//temp.xml löschen
				File.Delete(Path.Combine(Globals.temppath, "temp.xml"));

				//Tmpdatei löschen und final abspeichern
				File.Delete(Path.Combine(Globals.ausdruckpath, "addon.xml"));
				// The temporary file written above is deleted first, so the saved document
				// replaces it under the same name.
				oXml.Save(Path.Combine(Globals.ausdruckpath, "addon.xml"));
				//öffnen mit Programm
				try
				{
					// The button's Name is used as the program to start, so sender must be a
					// MyButton. A failed cast or start is caught and shown as a message.
					System.Diagnostics.Process.Start(((MyButton)sender).Name);
				}
				catch (Exception ex)
				{
					Globals.theApp.ShowMessageOk(ex.Message);
				}
			}
		}

		/// <summary>
		/// Only enters selection mode when at least one list exists. The grid is stretched down to
		/// the bottom of btAusdruckAuswahl. Example: button bottom 300 and grid bottom 220 give
		/// iHeightDiff 80, and the grid grows by 80.
		/// </summary>
		public void btAusdruckAuswahl_Click(object sender, EventArgs e)
		{
			//Auswahlmodus
			if(Globals.theApp.dsKopfdaten.RecordCount > 0)
			{
				HideButtons();
				bSelectionsmodus = true;
				iHeightDiff = btAusdruckAuswahl.Bottom - gridFiles.Bottom;
				gridFiles.Height += iHeightDiff;
				gridFiles.BringToFront();
				InitDialog();
			}
		}

		public void btSumme_Click(object sender, EventArgs e)
		{
			if (SetFile()) Globals.theApp.SwitchToForm("FormEvalDisp");
		}

		public void btPolter_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				// id_Polter is reset to -1 before the Polter selection opens.
				Globals.theApp.id_Polter = -1;
				Globals.theApp.SwitchToForm("FormSelPolter");
			}
		}

		public void btNummernfolgen_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				// id_Nummernfolge is reset to -1 before FormSelNf opens.
				Globals.theApp.id_Nummernfolge = -1;
				Globals.theApp.SwitchToForm("FormSelNf");
			}
		}

		public void btWaldorte_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				// WOWahl is set to 0 and id_Waldort to -1 before the Waldort selection opens.
				Globals.theApp.WOWahl = 0;
				Globals.theApp.id_Waldort = -1;
				Globals.theApp.SwitchToForm("FormSelWaldort");
			}
		}

		/// <summary>
		/// Same model-list guard and CheckDatum(2, 0) check as the timber entry. lPolter is set to
		/// 0 before FormSelMantel opens.
		/// </summary>
		public void btMantel_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				//existiert schon Modell-Liste?
				if (Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Holzaufnahme in Modell-Liste nicht möglich!"));
					gridFiles.Focus();
				}
				else
				{
					if (Globals.theApp.CheckDatum(2, 0))
					{
						Globals.theApp.SwitchToForm((FormBase)null);
					}
					else
					{
						Globals.theApp.id_Waldort = -2;
						Globals.theApp.lPolter = 0;
						Globals.theApp.SwitchToForm("FormSelMantel");
					}
				}
			}
		}

		/// <summary>
		/// Same guard as btMantel_Click, leading to FormSelHoehe.
		/// </summary>
		public void btHoehen_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				//existiert schon Modell-Liste?
				if (Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Holzaufnahme in Modell-Liste nicht möglich!"));
					gridFiles.Focus();
				}
				else
				{
					if (Globals.theApp.CheckDatum(2, 0))
					{
						Globals.theApp.SwitchToForm((FormBase)null);
					}
					else
					{
						Globals.theApp.id_Waldort = -2;
						Globals.theApp.lPolter = 0;
						Globals.theApp.SwitchToForm("FormSelHoehe");
					}
				}
			}
		}

		/// <summary>
		/// Same guard as btMantel_Click, leading to FormSelStammzahl.
		/// </summary>
		public void btStammzahl_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				//existiert schon Modell-Liste?
				if (Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Holzaufnahme in Modell-Liste nicht möglich!"));
					gridFiles.Focus();
				}
				else
				{
					if (Globals.theApp.CheckDatum(2, 0))
					{
						Globals.theApp.SwitchToForm((FormBase)null);
					}
					else
					{
						Globals.theApp.id_Waldort = -2;
						Globals.theApp.lPolter = 0;
						Globals.theApp.SwitchToForm("FormSelStammzahl");
					}
				}
			}
		}

		public void btVorbel_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				// id_Vorbel is reset to -1 and FormSelVorbel is opened with argument 0.
				Globals.theApp.id_Vorbel = -1;
				Globals.theApp.SwitchToForm("FormSelVorbel", 0);
			}
		}

		public void btGps_Click(object sender, EventArgs e)
		{
			Globals.theApp.NotAvailable();
		}

		public void btPreis_Click(object sender, EventArgs e)
		{
			Globals.theApp.NotAvailable();
		}

		#region Lokale Funktionen
		/// <summary>
		/// For each child node whose name matches a Double field with After &gt; 0, the text is
		/// converted with ConvertToDouble, divided by 10^After and written back with '.' as decimal
		/// separator. string.Format follows the current culture, so a comma is replaced. Example:
		/// After = 2 and "12345" become "123.45".
		/// </summary>
		public void ConvertXmlFields(ref XmlNode node, ClassDbDataset ds)
		{
			for (int i = 0; i < node.ChildNodes.Count; i++)
			{
				for (int j = 0; j < ds.Fields.Length; j++)
				{
					if (ds.Fields[j].Type == Sense.ValidationType.Double && ds.Fields[j].After > 0 && node.ChildNodes[i].Name == ds.Fields[j].Name)
					{
						string str = node.ChildNodes[i].InnerText;
						str = string.Format("{0}", Globals.theApp.ConvertToDouble(str) / Math.Pow(10.0, ds.Fields[j].After)).Replace(',', '.');
						node.ChildNodes[i].InnerText = str;
					}
				}
			}
		}

		/// <summary>
		/// Filters ds to the marked header's Identity with los appended as is, so los must be empty
		/// or start with " AND". Hoehe and Sektion rows are limited to ID_TYPE 2 and Mantel rows to
		/// ID_TYPE 3. duemark "A" keeps all DU_STAT values; any other value keeps only DU_STAT 0 or
		/// 2.
		/// </summary>
		public bool ExportDataExists(ClassDbDataset ds, string duemark, string los)
		{
			if (ds == Globals.theApp.dsHoehedaten || ds == Globals.theApp.dsSektionsdaten)
			{
				if (duemark == "A") ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 2");
				else ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 2 AND DU_STAT IN (0, 2)");
			}
			else if (ds == Globals.theApp.dsManteldaten)
			{
				if (duemark == "A") ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 3");
				else ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND ID_TYPE = 3 AND DU_STAT IN (0, 2)");
			}
			else
			{
				if (duemark == "A") ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los);
				else ds.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + los + " AND DU_STAT IN (0, 2)");
			}
			// The filter set above stays on ds after returning, so callers read the matching rows
			// directly.
			if (ds.RecordCount == 0) return false;
			else return true;
		}
		#endregion
	}
}
