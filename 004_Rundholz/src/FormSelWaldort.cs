using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;
using Sense;
using Resco.Controls;
using Resco.Controls.SmartGrid;

namespace Rundholz
{
	/// <summary>
	/// Zusammenfassung für FormSelWaldort.
	/// </summary>
	public class FormSelWaldort : Sense.FormKeyb
	{
		private System.Xml.XmlNodeList node_auswahl_liste_felder = null;
		private System.Xml.XmlNodeList node_kartenreiter_liste_tab = null;

		private Sense.MyGrid gridFiles;
		private Sense.MyButton btNeu;
		private Sense.MyButton btLoeschen;
		private Sense.MyLabel lbListe;
		public Column column1;
		public Column column2;
		public Column column3;
		public Column column4;
		private Sense.MyButton btAnsicht;
		private MyGrid gridFiles2;
		private Column column5;
		private MyGrid gridFiles3;
		private Column column6;
		private Sense.MyButton btWoWaehlen;
		private Sense.MyButton btKeinWo;
		private Sense.ButtonKeyb btEnde;
		private Sense.ButtonKeyb btAnfang;
		private Sense.MyButton btOpen;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormSelWaldort(Sense.ClassAppBase app, int theme) : base(app, theme)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			this.iconForm.BackgroundImage = Globals.theApp.bmpWaldort;
			btNeu.ImageDefault = Globals.theApp.bmpNew;
			btOpen.ImageDefault = Globals.theApp.bmpOpen;
			btLoeschen.ImageDefault = Globals.theApp.bmpDelete;
			btAnsicht.ImageDefault = Globals.theApp.bmpAuswahl;
			btWoWaehlen.ImageDefault = Globals.theApp.bmpOk;
			lbHeader.Text = "Waldort-Übersicht";

			btOpen.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
			btLoeschen.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
			btNeu.ImageBackground = Globals.theApp.GetButtonBackground("Neu");
			btAnsicht.ImageBackground = Globals.theApp.GetButtonBackground("Übersicht");
			btWoWaehlen.ImageBackground = Globals.theApp.GetButtonBackground("Kamera");
			btKeinWo.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
			// Fixed layout per orientation (the first block is the 1024x768 landscape layout). The X
			// position and width of the configured buttons are replaced later by KonfigTabs.
			if (theApp.orientation == Sense.ClassAppBase.Orientation.Landscape)
			{
				lbListe.Bounds = new Rectangle(0, 35, 1024, 0 + 25);
				gridFiles.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);
				gridFiles2.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);
				gridFiles3.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);
				btAnsicht.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btLoeschen.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btNeu.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btOpen.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
				btWoWaehlen.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btKeinWo.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
			}
			else
			{
				lbListe.Bounds = new Rectangle(0, 50, 600, 0 + 30);
				gridFiles.Bounds = new Rectangle(5, 90, 590, 677);
				gridFiles2.Bounds = new Rectangle(5, 90, 590, 677);
				gridFiles3.Bounds = new Rectangle(5, 90, 590, 677);
				btAnsicht.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
				btLoeschen.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
				btNeu.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
				btOpen.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
				btWoWaehlen.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
				btKeinWo.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
			}
		}

		public override void InitDialog()
		{
			base.InitDialog();

			SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);

			string strLineMode = null;
			string str_WO_Name = null;

			Globals.theApp.KonfigGrid(4, gridFiles, ref node_auswahl_liste_felder, ref strLineMode, ref str_WO_Name);
			Globals.theApp.KonfigGrid(0, gridFiles2, ref node_auswahl_liste_felder, ref strLineMode, ref str_WO_Name);
			Globals.theApp.KonfigGrid(0, gridFiles3, ref node_auswahl_liste_felder, ref strLineMode, ref str_WO_Name);

			lbHeader.Text = str_WO_Name;

			lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
			// All action buttons start hidden. KonfigTabs makes visible only those named in the
			// configuration for the current menu.
			btWoWaehlen.Visible = btLoeschen.Visible = btNeu.Visible = btOpen.Visible = btKeinWo.Visible = btAnsicht.Visible = false;

			KonfigTabs();

			// WALDORT_ANSICHT 0, 1 or 2 picks the detail, compact or name-only grid. Any other
			// value leaves all three hidden.
			gridFiles.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0;
			gridFiles2.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1;
			gridFiles3.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2;

			Globals.theApp.id_Waldort = Globals.theApp.dsKopfdaten.Load("SEL_WO").lVal;

			// When returning from the edit form, the dataset is kept as that form left it.
			// Otherwise it is reloaded for the current file.
			if (Globals.theApp.oldForm != Globals.theApp.formWaldort)
			{
				Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			}

			gridFiles.Rows.Clear();
			gridFiles.Columns.Clear();
			// Rebuilds the detail grid's columns from the configured field list, replacing the
			// designer columns.
			for (int j = 0; j < node_auswahl_liste_felder.Count; j++)
			{
				Resco.Controls.SmartGrid.Column tsm = new Resco.Controls.SmartGrid.Column();
				tsm.HeaderText = Globals.theApp.GetKonfigString(null, node_auswahl_liste_felder[j].SelectSingleNode("Ueberschrift").InnerText);
				tsm.HeaderStyle = "HeaderStyle";
				// "Breite" is a per-mille share of the grid width, rounded to the nearest pixel.
				// For example, width 1004 and Breite 250 give 1004 * 250 / 1000 + 0.5 = 251.5,
				// which becomes 251.
				tsm.Width = tsm.MinimumWidth = (int)((double)gridFiles.Width * Globals.theApp.ConvertToDouble(node_auswahl_liste_felder[j].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
				tsm.Alignment = Alignment.Center;
				if (node_auswahl_liste_felder[j].SelectSingleNode("Ausrichtung").InnerText != "")
					if (node_auswahl_liste_felder[j].SelectSingleNode("Ausrichtung").InnerText == "links")
						tsm.Alignment = Alignment.Left;
					else if (node_auswahl_liste_felder[j].SelectSingleNode("Ausrichtung").InnerText == "rechts")
						tsm.Alignment = Alignment.Right;
					else if (node_auswahl_liste_felder[j].SelectSingleNode("Ausrichtung").InnerText == "mittig")
						tsm.Alignment = Alignment.Center;
				// The last column auto-sizes so the row fills the grid.
				if (j == node_auswahl_liste_felder.Count - 1)
					tsm.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedRows;
				// "Aus" and "Zeile" turn column lines off, and every other value, including none,
				// turns them on.
				if (strLineMode == "Aus")
					tsm.GridLine = false;
				else if (strLineMode == "Spalte")
					tsm.GridLine = true;
				else if (strLineMode == "Zeile")
					tsm.GridLine = false;
				else
					tsm.GridLine = true;

				gridFiles.Columns.Add(tsm);
			}

			gridFiles2.Rows.Clear();
			gridFiles3.Rows.Clear();

			Globals.theApp.dsWaldortdaten.MoveFirst();
			while (!Globals.theApp.dsWaldortdaten.Eof)
			{
				string[] values = new string[node_auswahl_liste_felder.Count];
				for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
					values[i] = Globals.theApp.dsWaldortdaten.Load(node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
				Row r = new Row(values);
				r.Height = gridFiles.RowHeight;
				gridFiles.Rows.Add(r);

				// The compact view takes tcWALDORT_SELECT[0] after WOString() for the current
				// record, without its "WO : " prefix.
				Globals.theApp.WOString();

				string[] values1 = new string[1];
				values1[0] = Globals.tcWALDORT_SELECT[0].Replace("WO : ", "");

				string[] values2 = new string[1];
				values2[0] = Globals.theApp.dsWaldortdaten.Load("WO_NAME").GetNoSpacesValue();

				Row r1 = new Row(values1);
				Row r2 = new Row(values2);
				r1.Height = gridFiles2.RowHeight;
				r2.Height = gridFiles3.RowHeight;
				gridFiles2.Rows.Add(r1);
				gridFiles3.Rows.Add(r2);

				// Marks the row of the stored selection. If it matches no record, the active rows
				// stay as they were.
				if (Globals.theApp.id_Waldort == Globals.theApp.dsWaldortdaten.Identity)
				{
					gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
					gridFiles2.ActiveRowIndex = gridFiles2.Rows.Count - 1;
					gridFiles3.ActiveRowIndex = gridFiles3.Rows.Count - 1;
				}
				Globals.theApp.dsWaldortdaten.MoveNext();
			}

			gridFiles.Refresh();
			gridFiles2.Refresh();
			gridFiles3.Refresh();

			// -1 means nothing is selected, so the first row is preselected when the list is not
			// empty.
			if (Globals.theApp.id_Waldort == -1)
			{
				if (gridFiles.Rows.Count > 0) gridFiles.ActiveRowIndex = 0;
				if (gridFiles2.Rows.Count > 0) gridFiles2.ActiveRowIndex = 0;
				if (gridFiles3.Rows.Count > 0) gridFiles3.ActiveRowIndex = 0;
			}
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0) gridFiles.Focus();
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1) gridFiles2.Focus();
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2) gridFiles3.Focus();
		}

		public override void btClose_Click(object sender, System.EventArgs e)
		{
			// In guided mode, unless the caller is the preset screen, closing always returns to
			// file selection.
			if (Globals.theApp.bIsBenutzerfuerung && Globals.theApp.WOWahl != 4)         // Vorbelegung 
			{
				Globals.theApp.SwitchToForm("FormSelFile");
			}
			else
			{
				// Closing clears the selection and returns to the screen given by WOWahl.
				Globals.theApp.id_Waldort = -1;

				if (Globals.theApp.WOWahl == 0) Globals.theApp.SwitchToForm("FormSelFile");
				if (Globals.theApp.WOWahl == 1) Globals.theApp.SwitchToForm("FormHolz");
				if (Globals.theApp.WOWahl == 2) Globals.theApp.SwitchToForm("FormMantel");
				if (Globals.theApp.WOWahl == 3) Globals.theApp.SwitchToForm("FormHoeheBer");
				if (Globals.theApp.WOWahl == 4) Globals.theApp.SwitchToForm("FormVorbel");
				if (Globals.theApp.WOWahl == 5) Globals.theApp.SwitchToForm("FormEinstellungen");
			}
		}

		/// <summary>
		/// id_Waldort -1 tells FormWaldort to create a new record instead of editing one.
		/// </summary>
		public void btNeu_Click(object sender, System.EventArgs e)
		{
			Globals.theApp.id_Waldort = -1;
			Globals.theApp.SwitchToForm("FormWaldort");
		}

		private void btAnsicht_Click(object sender, System.EventArgs e)
		{
			// Cycles the view 0 → 1 → 2 → 0 and stores it, so the choice persists for the next
			// visit.
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0)
				Globals.theApp.WriteKonfig("WALDORT_ANSICHT", 1);
			else if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1)
				Globals.theApp.WriteKonfig("WALDORT_ANSICHT", 2);
			else
				Globals.theApp.WriteKonfig("WALDORT_ANSICHT", 0);

			gridFiles.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0;
			gridFiles2.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1;
			gridFiles3.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2;
		}

		/// <summary>
		/// Selects the dataset record of the active row in the visible grid and stores its identity
		/// as SEL_WO in the list header. Returns false when the list is empty or no row is active,
		/// and then nothing is changed.
		/// </summary>
		private bool SetFile()
		{
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0)
				if (Globals.theApp.dsWaldortdaten.RecordCount > 0 && gridFiles.ActiveRowIndex > -1)
				{
					// The grid row index is used directly as the dataset position. This holds only
					// while the rows were added in dataset order and the dataset has not been
					// filtered differently since InitDialog.
					Globals.theApp.dsWaldortdaten.Index = gridFiles.ActiveRowIndex;
					Globals.theApp.dsWaldortdaten.Read();
					Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;

					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("SEL_WO").lVal = Globals.theApp.id_Waldort;
					// The change time is written in UTC as yyyyMMdd_HHmmss, for example
					// 20240131_154500.
					Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
					Globals.theApp.dsKopfdaten.SaveDs();
					return true;
				}
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1)
				if (Globals.theApp.dsWaldortdaten.RecordCount > 0 && gridFiles2.ActiveRowIndex > -1)
				{
					Globals.theApp.dsWaldortdaten.Index = gridFiles2.ActiveRowIndex;
					Globals.theApp.dsWaldortdaten.Read();
					Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;

					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("SEL_WO").lVal = Globals.theApp.id_Waldort;
					Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
					Globals.theApp.dsKopfdaten.SaveDs();
					return true;
				}
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2)
				if (Globals.theApp.dsWaldortdaten.RecordCount > 0 && gridFiles3.ActiveRowIndex > -1)
				{
					Globals.theApp.dsWaldortdaten.Index = gridFiles3.ActiveRowIndex;
					Globals.theApp.dsWaldortdaten.Read();
					Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;

					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("SEL_WO").lVal = Globals.theApp.id_Waldort;
					Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
					Globals.theApp.dsKopfdaten.SaveDs();
					return true;
				}

			return false;
		}

		/// <summary>
		/// LAST_WO is written only for ids of 0 or more. The value -1 for "none" leaves the
		/// previous value in place, while 0 from "kein WO" is stored.
		/// </summary>
		void SaveLastWo()
		{
			Globals.theApp.dsKopfdaten.Read();
			if (Globals.theApp.id_Waldort >= 0)
				Globals.theApp.dsKopfdaten.Field("LAST_WO").lVal = Globals.theApp.id_Waldort;
			Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
			Globals.theApp.dsKopfdaten.SaveDs();
		}

		public override void btEnter_Click(object sender, System.EventArgs e)
		{
			// In guided mode the flow continues to FormHolz even without a selection, with
			// id_Waldort set to -1.
			if (Globals.theApp.bIsBenutzerfuerung && Globals.theApp.WOWahl != 4)         // Vorbelegung 
			{
				if (!SetFile())
					Globals.theApp.id_Waldort = -1;
				SaveLastWo();
				Globals.theApp.formHolz.idType = 1;
				Globals.theApp.SwitchToForm("FormHolz");
			}
			else
			{
				if (SetFile())
				{
					if (Globals.theApp.WOWahl == 0) Globals.theApp.SwitchToForm("FormWaldort");
					if (Globals.theApp.WOWahl == 1)
					{
						// While FormHolz is searching, the choice is not saved as the last
						// Waldort.
						if (!Globals.theApp.formHolz.bSuche)
							SaveLastWo();
						Globals.theApp.SwitchToForm("FormHolz");
					}
					if (Globals.theApp.WOWahl == 2)
					{
						SaveLastWo();
						Globals.theApp.SwitchToForm("FormMantel");
					}
					if (Globals.theApp.WOWahl == 3)
					{
						SaveLastWo();
						Globals.theApp.SwitchToForm("FormHoeheBer");
					}
					if (Globals.theApp.WOWahl == 4) Globals.theApp.SwitchToForm("FormVorbel");
					if (Globals.theApp.WOWahl == 5) Globals.theApp.SwitchToForm("FormEinstellungen");
				}
			}
		}

		private void btLoeschen_Click(object sender, System.EventArgs e)
		{
			if (SetFile())
			{
				// The Reset calls below refilter the Holz, Mantel and Sektion datasets to this
				// Waldort. The caller's current record is remembered here so it can be found again
				// afterwards; -1 stays if that dataset was at its end.
				long? last = -1;
				if (Globals.theApp.WOWahl == 1) if (!Globals.theApp.dsHolzdaten.Eof) last = Globals.theApp.dsHolzdaten.Identity;
				if (Globals.theApp.WOWahl == 2) if (!Globals.theApp.dsManteldaten.Eof) last = Globals.theApp.dsManteldaten.Identity;
				if (Globals.theApp.WOWahl == 3) if (!Globals.theApp.dsSektionsdaten.Eof) last = Globals.theApp.dsSektionsdaten.Identity;
				if (Globals.theApp.WOWahl == 4) if (!Globals.theApp.dsVorbeldaten.Eof) last = Globals.theApp.dsVorbeldaten.Identity;

				// Each dataset is filtered to the current file and the chosen Waldort, and any
				// record found blocks the delete.
				Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND WO_ID = " + Globals.theApp.dsWaldortdaten.Identity);
				Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND WO_ID = " + Globals.theApp.dsWaldortdaten.Identity);
				Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND WO_ID = " + Globals.theApp.dsWaldortdaten.Identity);
				if (Globals.theApp.dsHolzdaten.RecordCount > 0 || Globals.theApp.dsManteldaten.RecordCount > 0 || Globals.theApp.dsSektionsdaten.RecordCount > 0)
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Waldortauswahl", "Waldort löschen nicht möglich, da diesem Holzdaten zugeordnet sind!"));
				}
				else
				{
					// Presets are checked only after no timber data was found, so at most one
					// refusal message is shown.
					Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND WO_ID = " + Globals.theApp.dsWaldortdaten.Identity);
					if (Globals.theApp.dsVorbeldaten.RecordCount > 0)
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Waldortauswahl", "Waldort löschen nicht möglich, da zu diesem eine Vorbelegung existiert!"));
					}
					else if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Waldortauswahl", "Soll der gewählte Waldort wirklich gelöscht werden?")) == DialogResult.Yes)
					{
						// The index comes from whichever grid is visible. SetFile has already
						// checked that this grid has an active row, so it is at least 0 here.
						int activeIndex = 0;

						if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0) activeIndex = gridFiles.ActiveRowIndex;
						if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1) activeIndex = gridFiles2.ActiveRowIndex;
						if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2) activeIndex = gridFiles3.ActiveRowIndex;
						Globals.theApp.dsWaldortdaten.DeleteDs();
						// The three grids are filled in the same loop, one row per Waldort record
						// in dataset order, so one index removes the same record from each view.
						// Filling or sorting one grid differently would remove the wrong row
						// elsewhere.
						gridFiles.Rows.RemoveAt(activeIndex);
						gridFiles2.Rows.RemoveAt(activeIndex);
						gridFiles3.Rows.RemoveAt(activeIndex);
						gridFiles.Refresh();
						gridFiles2.Refresh();
						gridFiles3.Refresh();

						// If removing the row left no active row in gridFiles, the last remaining
						// row is selected in all three grids so they stay aligned. On an empty
						// list nothing is selected.
						if (gridFiles.ActiveRowIndex == -1)
							if (gridFiles.Rows.Count > 0)
							{
								gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
								gridFiles2.ActiveRowIndex = gridFiles.Rows.Count - 1;
								gridFiles3.ActiveRowIndex = gridFiles.Rows.Count - 1;
							}
					}
				}

				// The caller's dataset is reloaded with its own filter and moved back to the
				// remembered record. If that record is no longer found, the loop ends at Eof.
				if (Globals.theApp.WOWahl == 1)
				{
					Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
					while (!Globals.theApp.dsHolzdaten.Eof)
					{
						if (Globals.theApp.dsHolzdaten.Identity == last)
						{
							Globals.theApp.dsHolzdaten.Read();
							break;
						}
						Globals.theApp.dsHolzdaten.MoveNext();
					}
				}
				if (Globals.theApp.WOWahl == 2)
				{
					Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
					while (!Globals.theApp.dsManteldaten.Eof)
					{
						if (Globals.theApp.dsManteldaten.Identity == last)
						{
							Globals.theApp.dsManteldaten.Read();
							break;
						}
						Globals.theApp.dsManteldaten.MoveNext();
					}
				}
				if (Globals.theApp.WOWahl == 3)
				{
					Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
					while (!Globals.theApp.dsSektionsdaten.Eof)
					{
						if (Globals.theApp.dsSektionsdaten.Identity == last)
						{
							Globals.theApp.dsSektionsdaten.Read();
							break;
						}
						Globals.theApp.dsSektionsdaten.MoveNext();
					}
				}
				if (Globals.theApp.WOWahl == 4)
				{
					Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
					while (!Globals.theApp.dsVorbeldaten.Eof)
					{
						if (Globals.theApp.dsVorbeldaten.Identity == last)
						{
							Globals.theApp.dsVorbeldaten.Read();
							break;
						}
						Globals.theApp.dsVorbeldaten.MoveNext();
					}
				}
				if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0) gridFiles.Focus();
				if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1) gridFiles2.Focus();
				if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2) gridFiles3.Focus();
			}
		}

		private void btWoWaehlen_Click(object sender, System.EventArgs e)
		{
			btEnter_Click(sender, e);
		}

		private void btKeinWo_Click(object sender, System.EventArgs e)
		{
			// 0 stands for "no Waldort". Unlike -1, it is saved as the last Waldort.
			Globals.theApp.id_Waldort = 0;
			if (Globals.theApp.WOWahl == 1)
			{
				SaveLastWo();
				Globals.theApp.SwitchToForm("FormHolz");
			}
			if (Globals.theApp.WOWahl == 2)
			{
				SaveLastWo();
				Globals.theApp.SwitchToForm("FormMantel");
			}
			if (Globals.theApp.WOWahl == 3)
			{
				SaveLastWo();
				Globals.theApp.SwitchToForm("FormHoeheBer");
			}
			if (Globals.theApp.WOWahl == 4) Globals.theApp.SwitchToForm("FormVorbel");
			if (Globals.theApp.WOWahl == 5) Globals.theApp.SwitchToForm("FormEinstellungen");
		}

		/// <summary>
		/// Pages up by the number of whole rows that fit in gridFiles. For example, height 290 and
		/// row height 29 give 10 rows. Only the detail grid is moved.
		/// </summary>
		private void btAnfang_Click(object sender, System.EventArgs e)
		{
			int iRows = gridFiles.Height / gridFiles.RowHeight;
			if (gridFiles.ActiveRowIndex - iRows >= 0)
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex - iRows;
			else
				gridFiles.ActiveRowIndex = 0;
		}

		/// <summary>
		/// Pages down the same way, stopping at the last row.
		/// </summary>
		private void btEnde_Click(object sender, System.EventArgs e)
		{
			int iRows = gridFiles.Height / gridFiles.RowHeight;
			if (gridFiles.ActiveRowIndex + iRows < gridFiles.Rows.Count)
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex + iRows;
			else
				gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
		}

		protected override void btDel_Click(object sender, EventArgs e)
		{
			btLoeschen_Click(sender, e);
		}

		public void btOpen_Click(object sender, System.EventArgs e)
		{
			if (SetFile())
				Globals.theApp.SwitchToForm("FormWaldort");
		}


		/// <summary>
		/// Maps the configured function names to buttons. An unknown name returns null and that
		/// entry is skipped.
		/// </summary>
		private Sense.MyButton GetButton(string strTaste)
		{
			switch (strTaste)
			{
				case "WO-Neu": return btNeu;
				case "WO-Editieren": return btOpen;
				case "WO-Löschen": return btLoeschen;
				case "WO-Ansicht": return btAnsicht;
				case "WO-Übernehmen": return btWoWaehlen;
				case "WO-Keiner": return btKeinWo;
			}
			return null;
		}

		private void KonfigTabs()
		{
			System.Xml.XmlNode node_oberflaeche = Globals.node_konfig.SelectSingleNode("Oberflaeche");
			System.Xml.XmlNode node_reiter = node_oberflaeche.SelectSingleNode("Auswahl").SelectSingleNode("Waldort-Uebersicht");
			// WOWahl 0 uses the overview menu, and every other caller uses the selection menu, so
			// different buttons appear.
			if (Globals.theApp.WOWahl == 0)
				node_kartenreiter_liste_tab = node_reiter.SelectSingleNode("Menue-Uebersicht").SelectNodes("Tab");
			else
				node_kartenreiter_liste_tab = node_reiter.SelectSingleNode("Menue-Auswahl").SelectNodes("Tab");
			for (int i = 0; i < node_kartenreiter_liste_tab.Count; i++)
			{
				Sense.MyButton btTaste = null;
				XmlNodeList nodeTaste = node_kartenreiter_liste_tab[i].SelectNodes("Taste");
				for (int j = 0; j < nodeTaste.Count; j++)
				{
					btTaste = GetButton(nodeTaste[j].SelectSingleNode("Funktion").InnerText);
					if (btTaste != null)
					{
						// "Position" and "Breite" are per mille of the scaled default width. Only
						// X and width come from the configuration; top and height keep the values
						// set in the constructor.
						btTaste.Bounds = new Rectangle((int)(Globals.theApp.iDefaultWidth * Globals.theApp.fFactorX * Globals.theApp.ConvertToDouble(nodeTaste[j].SelectSingleNode("Position").InnerText) / 1000), btTaste.Top,
							(int)(Globals.theApp.iDefaultWidth * Globals.theApp.fFactorX * Globals.theApp.ConvertToDouble(nodeTaste[j].SelectSingleNode("Breite").InnerText) / 1000), btTaste.Height);
						btTaste.Text = nodeTaste[j].SelectSingleNode("Text").InnerText;
						// The last space becomes a line break, so "WO wählen" shows as "WO" over
						// "wählen". A text without a space still gets a trailing break, so every
						// button uses two lines.
						if (btTaste.Text.IndexOf(" ") > -1)
						{
							int nPos = btTaste.Text.LastIndexOf(" ");
							btTaste.Text = btTaste.Text.Remove(nPos, 1);
							btTaste.Text = btTaste.Text.Insert(nPos, "\r\n");
						}
						else
							btTaste.Text += "\r\n";
						btTaste.Visible = true;
					}
				}
			}
		}

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.gridFiles = new Sense.MyGrid();
			this.column1 = new Resco.Controls.SmartGrid.Column();
			this.column2 = new Resco.Controls.SmartGrid.Column();
			this.column3 = new Resco.Controls.SmartGrid.Column();
			this.column4 = new Resco.Controls.SmartGrid.Column();
			this.btNeu = new Sense.MyButton();
			this.btLoeschen = new Sense.MyButton();
			this.lbListe = new Sense.MyLabel();
			this.btAnsicht = new Sense.MyButton();
			this.gridFiles2 = new Sense.MyGrid();
			this.column5 = new Resco.Controls.SmartGrid.Column();
			this.gridFiles3 = new Sense.MyGrid();
			this.column6 = new Resco.Controls.SmartGrid.Column();
			this.btWoWaehlen = new Sense.MyButton();
			this.btKeinWo = new Sense.MyButton();
			this.btEnde = new Sense.ButtonKeyb();
			this.btAnfang = new Sense.ButtonKeyb();
			this.btOpen = new Sense.MyButton();
			((System.ComponentModel.ISupportInitialize)(this.btNeu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbListe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btAnsicht)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btWoWaehlen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btKeinWo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btEnde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btAnfang)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btOpen)).BeginInit();
			this.SuspendLayout();
			// 
			// gridFiles
			// 
			this.gridFiles.ActiveColumnIndex = -1;
			this.gridFiles.ActiveRowIndex = -1;
			this.gridFiles.AllowResize = false;
			this.gridFiles.BackgroundColor = System.Drawing.Color.DarkGray;
			this.gridFiles.Columns.Add(this.column1);
			this.gridFiles.Columns.Add(this.column2);
			this.gridFiles.Columns.Add(this.column3);
			this.gridFiles.Columns.Add(this.column4);
			this.gridFiles.FullRowSelect = true;
			this.gridFiles.HeaderVistaStyle = false;
			this.gridFiles.KeyNavigation = true;
			this.gridFiles.Location = new System.Drawing.Point(16, 62);
			this.gridFiles.Name = "gridFiles";
			this.gridFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gridFiles.SelectionVistaStyle = false;
			this.gridFiles.Size = new System.Drawing.Size(465, 92);
			this.gridFiles.TabIndex = 40;
			this.gridFiles.TouchScrolling = true;
			// 
			// column1
			// 
			this.column1.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
			this.column1.Name = "column1";
			// 
			// column2
			// 
			this.column2.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
			this.column2.Name = "column2";
			// 
			// column3
			// 
			this.column3.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
			this.column3.Name = "column3";
			// 
			// column4
			// 
			this.column4.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
			this.column4.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedRows;
			this.column4.Name = "column4";
			this.column4.Width = 238;
			// 
			// btNeu
			// 
			this.btNeu.BackgroundOpacity = 0.5D;
			this.btNeu.BorderColor = System.Drawing.Color.Transparent;
			this.btNeu.BorderCornerSize = 10;
			this.btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btNeu.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btNeu.Location = new System.Drawing.Point(170, 381);
			this.btNeu.Name = "btNeu";
			this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
			this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btNeu.Size = new System.Drawing.Size(71, 72);
			this.btNeu.StretchImage = true;
			this.btNeu.Style = Sense.MyButtonStyle.Style2;
			this.btNeu.TabIndex = 39;
			this.btNeu.Text = "Neu";
			this.btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
			// 
			// btLoeschen
			// 
			this.btLoeschen.BackgroundOpacity = 0.5D;
			this.btLoeschen.BorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.BorderCornerSize = 10;
			this.btLoeschen.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLoeschen.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLoeschen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btLoeschen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btLoeschen.Location = new System.Drawing.Point(93, 381);
			this.btLoeschen.Name = "btLoeschen";
			this.btLoeschen.PressedBackColor = System.Drawing.Color.DimGray;
			this.btLoeschen.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.Size = new System.Drawing.Size(71, 72);
			this.btLoeschen.StretchImage = true;
			this.btLoeschen.Style = Sense.MyButtonStyle.Style2;
			this.btLoeschen.TabIndex = 38;
			this.btLoeschen.Text = "Löschen";
			this.btLoeschen.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
			// 
			// lbListe
			// 
			this.lbListe.Enabled = false;
			this.lbListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbListe.Location = new System.Drawing.Point(16, 17);
			this.lbListe.Name = "lbListe";
			this.lbListe.Size = new System.Drawing.Size(52, 13);
			this.lbListe.Style = Sense.MyLabelStyle.Style1;
			this.lbListe.TabIndex = 37;
			this.lbListe.Text = "myLabel1";
			// 
			// btAnsicht
			// 
			this.btAnsicht.BackgroundOpacity = 0.5D;
			this.btAnsicht.BorderColor = System.Drawing.Color.Transparent;
			this.btAnsicht.BorderCornerSize = 10;
			this.btAnsicht.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btAnsicht.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAnsicht.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btAnsicht.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAnsicht.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btAnsicht.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btAnsicht.Location = new System.Drawing.Point(16, 381);
			this.btAnsicht.Name = "btAnsicht";
			this.btAnsicht.PressedBackColor = System.Drawing.Color.DimGray;
			this.btAnsicht.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btAnsicht.Size = new System.Drawing.Size(71, 72);
			this.btAnsicht.StretchImage = true;
			this.btAnsicht.Style = Sense.MyButtonStyle.Style2;
			this.btAnsicht.TabIndex = 41;
			this.btAnsicht.Text = "Ansicht";
			this.btAnsicht.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btAnsicht.Click += new System.EventHandler(this.btAnsicht_Click);
			// 
			// gridFiles2
			// 
			this.gridFiles2.ActiveColumnIndex = -1;
			this.gridFiles2.ActiveRowIndex = -1;
			this.gridFiles2.AllowResize = false;
			this.gridFiles2.BackgroundColor = System.Drawing.Color.DarkGray;
			this.gridFiles2.ColumnHeadersVisible = false;
			this.gridFiles2.Columns.Add(this.column5);
			this.gridFiles2.FullRowSelect = true;
			this.gridFiles2.HeaderVistaStyle = false;
			this.gridFiles2.KeyNavigation = true;
			this.gridFiles2.Location = new System.Drawing.Point(16, 160);
			this.gridFiles2.Name = "gridFiles2";
			this.gridFiles2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gridFiles2.SelectionVistaStyle = false;
			this.gridFiles2.Size = new System.Drawing.Size(465, 88);
			this.gridFiles2.TabIndex = 42;
			this.gridFiles2.TouchScrolling = true;
			// 
			// column5
			// 
			this.column5.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
			this.column5.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedRows;
			this.column5.Name = "column5";
			this.column5.Width = 463;
			// 
			// gridFiles3
			// 
			this.gridFiles3.ActiveColumnIndex = -1;
			this.gridFiles3.ActiveRowIndex = -1;
			this.gridFiles3.AllowResize = false;
			this.gridFiles3.BackgroundColor = System.Drawing.Color.DarkGray;
			this.gridFiles3.ColumnHeadersVisible = false;
			this.gridFiles3.Columns.Add(this.column6);
			this.gridFiles3.FullRowSelect = true;
			this.gridFiles3.HeaderVistaStyle = false;
			this.gridFiles3.KeyNavigation = true;
			this.gridFiles3.Location = new System.Drawing.Point(16, 254);
			this.gridFiles3.Name = "gridFiles3";
			this.gridFiles3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gridFiles3.SelectionVistaStyle = false;
			this.gridFiles3.Size = new System.Drawing.Size(465, 84);
			this.gridFiles3.TabIndex = 43;
			this.gridFiles3.TouchScrolling = true;
			// 
			// column6
			// 
			this.column6.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
			this.column6.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedRows;
			this.column6.Name = "column6";
			this.column6.Width = 463;
			// 
			// btWoWaehlen
			// 
			this.btWoWaehlen.BackgroundOpacity = 0.5D;
			this.btWoWaehlen.BorderColor = System.Drawing.Color.Transparent;
			this.btWoWaehlen.BorderCornerSize = 10;
			this.btWoWaehlen.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btWoWaehlen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btWoWaehlen.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btWoWaehlen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btWoWaehlen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btWoWaehlen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btWoWaehlen.Location = new System.Drawing.Point(261, 381);
			this.btWoWaehlen.Name = "btWoWaehlen";
			this.btWoWaehlen.PressedBackColor = System.Drawing.Color.DimGray;
			this.btWoWaehlen.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btWoWaehlen.Size = new System.Drawing.Size(71, 72);
			this.btWoWaehlen.StretchImage = true;
			this.btWoWaehlen.Style = Sense.MyButtonStyle.Style2;
			this.btWoWaehlen.TabIndex = 44;
			this.btWoWaehlen.Text = "WO wählen";
			this.btWoWaehlen.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btWoWaehlen.Click += new System.EventHandler(this.btWoWaehlen_Click);
			// 
			// btKeinWo
			// 
			this.btKeinWo.BackgroundOpacity = 0.5D;
			this.btKeinWo.BorderColor = System.Drawing.Color.Transparent;
			this.btKeinWo.BorderCornerSize = 10;
			this.btKeinWo.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btKeinWo.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btKeinWo.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btKeinWo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btKeinWo.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btKeinWo.ImageDefault = global::Rundholz.Properties.Resources.Empty;
			this.btKeinWo.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btKeinWo.Location = new System.Drawing.Point(338, 381);
			this.btKeinWo.Name = "btKeinWo";
			this.btKeinWo.PressedBackColor = System.Drawing.Color.DimGray;
			this.btKeinWo.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btKeinWo.Size = new System.Drawing.Size(71, 72);
			this.btKeinWo.StretchImage = true;
			this.btKeinWo.Style = Sense.MyButtonStyle.Style2;
			this.btKeinWo.TabIndex = 45;
			this.btKeinWo.Text = "kein WO";
			this.btKeinWo.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btKeinWo.Click += new System.EventHandler(this.btKeinWo_Click);
			// 
			// btEnde
			// 
			this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEnde.Location = new System.Drawing.Point(449, 474);
			this.btEnde.Name = "btEnde";
			this.btEnde.Size = new System.Drawing.Size(68, 35);
			this.btEnde.Style = Sense.ButtonKeybStyle.Style1;
			this.btEnde.TabIndex = 85;
			this.btEnde.Text = "Ende";
			this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
			// 
			// btAnfang
			// 
			this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAnfang.Location = new System.Drawing.Point(363, 474);
			this.btAnfang.Name = "btAnfang";
			this.btAnfang.Size = new System.Drawing.Size(68, 35);
			this.btAnfang.Style = Sense.ButtonKeybStyle.Style1;
			this.btAnfang.TabIndex = 84;
			this.btAnfang.Text = "Anfang";
			this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
			// 
			// btOpen
			// 
			this.btOpen.BackgroundOpacity = 0.5D;
			this.btOpen.BorderColor = System.Drawing.Color.Transparent;
			this.btOpen.BorderCornerSize = 10;
			this.btOpen.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOpen.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btOpen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btOpen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btOpen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btOpen.Location = new System.Drawing.Point(433, 381);
			this.btOpen.Name = "btOpen";
			this.btOpen.PressedBackColor = System.Drawing.Color.DimGray;
			this.btOpen.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btOpen.Size = new System.Drawing.Size(71, 72);
			this.btOpen.StretchImage = true;
			this.btOpen.Style = Sense.MyButtonStyle.Style2;
			this.btOpen.TabIndex = 87;
			this.btOpen.Text = "Öffnen";
			this.btOpen.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
			// 
			// FormSelWaldort
			// 
			this.ClientSize = new System.Drawing.Size(565, 512);
			this.Controls.Add(this.btOpen);
			this.Controls.Add(this.btEnde);
			this.Controls.Add(this.btAnfang);
			this.Controls.Add(this.btKeinWo);
			this.Controls.Add(this.btWoWaehlen);
			this.Controls.Add(this.gridFiles3);
			this.Controls.Add(this.gridFiles2);
			this.Controls.Add(this.btAnsicht);
			this.Controls.Add(this.gridFiles);
			this.Controls.Add(this.btNeu);
			this.Controls.Add(this.btLoeschen);
			this.Controls.Add(this.lbListe);
			this.Name = "FormSelWaldort";
			this.ShowCloseButton = true;
			((System.ComponentModel.ISupportInitialize)(this.btNeu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbListe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btAnsicht)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btWoWaehlen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btKeinWo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btOpen)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
