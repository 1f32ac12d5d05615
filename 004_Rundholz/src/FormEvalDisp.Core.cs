/*
 * Rebuilds the summary preview of the current file's wood data. It turns the field values of the
 * settings form into SQL filter fragments and reloads the price list. It then recreates the
 * columns, headers and widths of four detail grids, resets three datasets to the current file, and
 * writes per-category totals into the summary box. Filters must be built before the sum queries
 * run, and columns must exist before KonfigGrid and the header code index them. Each category with
 * a positive volume gets its tab button shown, placed right of the previous one, and the method
 * ends by showing the page in iPage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Resco.Controls.SmartGrid;

namespace Rundholz {
	public partial class FormEvalDisp : Sense.FormKeyb {
		/// <summary>
		/// Safe to call again: the grid columns and the summary box are cleared before rebuilding,
		/// so a second call replaces the content instead of appending to it. The only early exit is
		/// the preview case from the settings form with Hilf equal to 99.
		/// </summary>
		public void NewInit() {
			// Running x position where the next visible tab button is placed; it starts at the
			// right edge of the total tab.
			int xRight;
			// Passed by ref to every KonfigGrid call below, so they carry values from one grid's
			// configuration into the next.
			string strSprache, strVorab;
			System.Xml.XmlNodeList myNodes;
			int i;
			// Base font size for the summary box, scaled by fFactorFont whenever a font is built.
			float fFsz;

			//Vorschau auf einen neuen Rundholzfile
			if (iOrigin == 3) {

				//Vorschau von Einstellungen und c91=1 war eingestellt: nicht initialisieren, denn dann wurde keine Einstellung verändert
				if ((Globals.theApp.oldForm == Globals.theApp.formEinstellungen) && (Globals.theApp.formEinstellungen.Hilf == 99)) return;

				//wenn nicht Preisliste, ... -> Aufruf vom Einstellungsdialog abfragen
				if ((Globals.theApp.oldForm != Globals.theApp.formPreise) && (Globals.theApp.oldForm != Globals.theApp.formAusdrMenu)) Hilf = Globals.theApp.formEinstellungen.Hilf;

				// Keeps the lot label and the LOS field of the settings form in step with lLos, so
				// the LOS filter built below matches the label. Zero means all lots and sets the
				// field value to null. Any other number is written into the field, e.g. lLos = 12
				// gives the configured Los text, "=" and 12 on the label, and the filter " AND LOS
				// = 12".
				if (btPrev.Visible) {
					if (lLos == 0) {
						lbLos.Text = Globals.theApp.GetKonfigString("Vorschau", "Los") + "=" + Globals.theApp.GetKonfigString("Vorschau", "alle");
						Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
					}
					else {
						lbLos.Text = Globals.theApp.GetKonfigString("Vorschau", "Los") + "=" + lLos.ToString();
						Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = lLos;
					}
				}

			}

			//Eingabefelder auslesen
			strWhereRund = "";
			// Each non-empty field appends one clause that starts with " AND", because the
			// fragment is attached directly after the fixed conditions of the queries below. With
			// every field empty it stays "" and only file and type restrict the sums. Example: LOS
			// 5 and LAENGE_VON 300 give " AND LOS = 5 AND LANG >= 300".
			if (!Globals.theApp.formEinstellungen.tbLOS.DbField.IsEmpty) strWhereRund += " AND LOS = " + Globals.theApp.formEinstellungen.tbLOS.DbField.lVal.ToString();
			if (!Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty) strWhereRund += " AND POLTER >= " + Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal.ToString();
			if (!Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty) strWhereRund += " AND POLTER <= " + Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal.ToString();
			if (!Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty) strWhereRund += " AND LANG >= " + Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.lVal.ToString();
			if (!Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty) strWhereRund += " AND LANG <= " + Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.lVal.ToString();
			// Text criteria ignore spaces on both sides: the column is stripped with SQL replace
			// and the value with GetNoSpacesValue, so "A 1" in the field matches a stored "A1".
			// Single quotes are doubled so a quote in the value stays inside the string literal.
			if (!Globals.theApp.formEinstellungen.tbHA.DbField.IsEmpty) strWhereRund += " AND replace(HA, ' ', '') = '" + Globals.theApp.formEinstellungen.tbHA.DbField.GetNoSpacesValue().Replace("'", "''") + "'";
			if (!Globals.theApp.formEinstellungen.tbHS.DbField.IsEmpty) strWhereRund += " AND replace(HS, ' ', '') = '" + Globals.theApp.formEinstellungen.tbHS.DbField.GetNoSpacesValue().Replace("'", "''") + "'";
			if (!Globals.theApp.formEinstellungen.tbGKL.DbField.IsEmpty) strWhereRund += " AND replace(GKL, ' ', '') = '" + Globals.theApp.formEinstellungen.tbGKL.DbField.GetNoSpacesValue().Replace("'", "''") + "'";
			if (!Globals.theApp.formEinstellungen.tbSTKL.DbField.IsEmpty) strWhereRund += " AND replace(STKL, ' ', '') = '" + Globals.theApp.formEinstellungen.tbSTKL.DbField.GetNoSpacesValue().Replace("'", "''") + "'";
			// The WO_ID clause is added only when the field holds a value that is neither null nor
			// -1, so -1 behaves like no selection.
			if ((Globals.theApp.formEinstellungen.fieldWoId.lVal != -1) && (Globals.theApp.formEinstellungen.fieldWoId.lVal != null)) strWhereRund += " AND WO_ID = " + Globals.theApp.formEinstellungen.fieldWoId.lVal.ToString();
			// Schichtholz and Sektionsvermessung filter on AHL instead of LANG, so every "LANG"
			// substring is replaced, e.g. " AND LOS = 5 AND LANG >= 300" becomes " AND LOS = 5 AND
			// AHL >= 300". Mantelvermessung keeps the fragment unchanged.
			strWhereSchicht = strWhereRund.Replace("LANG","AHL");
			strWhereMantel = strWhereRund;
			strWhereHoehe = strWhereRund.Replace("LANG","AHL");
			// The HNr range is appended after the three copies were taken, so it restricts only
			// the Rundholz query.
			if (!Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty) strWhereRund += " AND HNr >= " + Globals.theApp.formEinstellungen.tbHNR_VON.DbField.lVal.ToString();
			if (!Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty) strWhereRund += " AND HNr <= " + Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.lVal.ToString();

			//Preisliste einlesen (bei der HoeheBer wird diese Methode nochmals im HoeheDisp aufgerufen, hier allerdings für die Gesamtsumme (da nur Gesamtpreis ausgewertet wird)
			if (Globals.theApp.formPreise == null) Globals.theApp.formPreise = new FormPreise(Globals.theApp, 0);
			Globals.theApp.formPreise.Preisliste();

			// All four category tabs are hidden first; only categories whose volume turns out
			// positive below are made visible again and lined up from xRight.
			xRight = btTabGesamtsumme.Right;
			btTabRundholz.Visible = btTabSchichtholz.Visible = btTabMantelvermessung.Visible = btTabHoehenvermessung.Visible = false;

			//Grid reset
			Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
			Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
			Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());

			// Clearing first keeps repeated calls from stacking columns. The counts 7, 7, 6 and 7
			// are fixed: header and width code below index columns 0 to 6 (0 to 5 for
			// Mantelvermessung), so a changed count needs matching changes there.
			gridRundholz.Columns.Clear();
			gridSchichtholz.Columns.Clear();
			gridMantelvermessung.Columns.Clear();
			gridHoehenvermessung.Columns.Clear();
			for (int j = 0; j < 7; j++) {
				Column newColumn = new Column();
				newColumn.HeaderStyle = "HeaderStyle";
				newColumn.Alignment = default(Resco.Controls.SmartGrid.Alignment);
				newColumn.GridLine = false;
				newColumn.CustomizeCells = true;
				gridRundholz.Columns.Add(newColumn);
			}
			for (int j = 0; j < 7; j++) {
				Column newColumn = new Column();
				newColumn.HeaderStyle = "HeaderStyle";
				newColumn.Alignment = default(Resco.Controls.SmartGrid.Alignment);
				newColumn.GridLine = false;
				newColumn.CustomizeCells = true;
				gridSchichtholz.Columns.Add(newColumn);
			}
			for (int j = 0; j < 6; j++) {
				Column newColumn = new Column();
				newColumn.HeaderStyle = "HeaderStyle";
				newColumn.Alignment = default(Resco.Controls.SmartGrid.Alignment);
				newColumn.GridLine = false;
				newColumn.CustomizeCells = true;
				gridMantelvermessung.Columns.Add(newColumn);
			}
			for (int j = 0; j < 7; j++) {
				Column newColumn = new Column();
				newColumn.HeaderStyle = "HeaderStyle";
				newColumn.Alignment = default(Resco.Controls.SmartGrid.Alignment);
				newColumn.GridLine = false;
				newColumn.CustomizeCells = true;
				gridHoehenvermessung.Columns.Add(newColumn);
			}

			//Grid 1
			strSprache = null;
			strVorab = null;
			myNodes = null;
			Globals.theApp.KonfigGrid(0, gridRundholz, ref myNodes, ref strSprache, ref strVorab);

			//Spaltenüberschriften
			i = Globals.theApp.formHolz.idType;
			Globals.theApp.formHolz.idType = 1;
			Globals.theApp.formHolz.Konfig();
			Globals.theApp.formHolz.idType = i;
			// Label texts become headers with every colon removed, e.g. "Stück:" gives "Stück".
			// Column 6 gets "%" here and may be replaced below depending on ANSICHT_VORSCHAU.
			gridRundholz.Columns[0].HeaderText = Globals.theApp.formHolz.lbSTUECK.Text.Replace(":", "");
			gridRundholz.Columns[1].HeaderText = Globals.theApp.formHolz.lbHA.Text.Replace(":", "");
			gridRundholz.Columns[2].HeaderText = Globals.theApp.formHolz.lbHS.Text.Replace(":", "");
			gridRundholz.Columns[3].HeaderText = Globals.theApp.formHolz.lbGKL.Text.Replace(":", "");
			gridRundholz.Columns[4].HeaderText = Globals.theApp.formHolz.lbSTKL.Text.Replace(":", "");
			gridRundholz.Columns[5].HeaderText = Globals.theApp.formHolz.lbFM.Text.Replace(":", "");
			gridRundholz.Columns[6].HeaderText = "%";



			//Grid 2
			i = Globals.theApp.formHolz.idType;
			Globals.theApp.formHolz.idType = 2;   //Aktualisierung, damit Überschriften stimmen
			Globals.theApp.formHolz.Konfig();
			Globals.theApp.formHolz.idType = i;

			Globals.theApp.KonfigGrid(0, gridSchichtholz, ref myNodes, ref strSprache, ref strVorab);

			//Spaltenüberschriften
			gridSchichtholz.Columns[0].HeaderText = Globals.theApp.formHolz.lbSTUECK.Text.Replace(":", "");
			// Only column 0 of the Sektionsvermessung grid takes its header from this form;
			// columns 1 to 6 are set further down from formHoeheBer.
			gridHoehenvermessung.Columns[0].HeaderText = Globals.theApp.formHolz.lbSTUECK.Text.Replace(":", "");
			gridSchichtholz.Columns[1].HeaderText = Globals.theApp.formHolz.lbHA.Text.Replace(":", "");
			gridSchichtholz.Columns[2].HeaderText = Globals.theApp.formHolz.lbHS.Text.Replace(":", "");
			gridSchichtholz.Columns[3].HeaderText = Globals.theApp.formHolz.lbGKL.Text.Replace(":", "");
			gridSchichtholz.Columns[4].HeaderText = Globals.theApp.formHolz.lbRM.Text.Replace(":", "");
			gridSchichtholz.Columns[5].HeaderText = Globals.theApp.formHolz.lbFM.Text.Replace(":", "");
			gridSchichtholz.Columns[6].HeaderText = "%";


			//Grid 3
			Globals.theApp.KonfigGrid(0, gridMantelvermessung, ref myNodes, ref strSprache, ref strVorab);
			// Created on demand like the price form, and configured before its labels are read for
			// the headers.
			if (Globals.theApp.formMantel == null) Globals.theApp.formMantel = new FormMantel(Globals.theApp, 0);
			Globals.theApp.formMantel.Konfig();

			//Spaltenüberschriften
			gridMantelvermessung.Columns[0].HeaderText = Globals.theApp.formMantel.lbHA.Text.Replace(":", "");
			gridMantelvermessung.Columns[1].HeaderText = Globals.theApp.formMantel.lbHS.Text.Replace(":", "");
			gridMantelvermessung.Columns[2].HeaderText = Globals.theApp.formMantel.lbGKL.Text.Replace(":", "");
			gridMantelvermessung.Columns[3].HeaderText = Globals.theApp.formMantel.lbSTKL.Text.Replace(":", "");
			gridMantelvermessung.Columns[4].HeaderText = Globals.theApp.formMantel.lbFM.Text.Replace(":", "");
			gridMantelvermessung.Columns[5].HeaderText = "%";


			//Grid 4
			Globals.theApp.KonfigGrid(0, gridHoehenvermessung, ref myNodes, ref strSprache, ref strVorab);
			// formHoeheBer is created on demand and configured before its labels are used, both
			// here and for the RM unit in the summary.
			if (Globals.theApp.formHoeheBer == null) Globals.theApp.formHoeheBer = new FormHoeheBer(Globals.theApp, 0);
			Globals.theApp.formHoeheBer.Konfig();

			//Spaltenüberschriften
			gridHoehenvermessung.Columns[1].HeaderText = Globals.theApp.formHoeheBer.lbHA.Text.Replace(":", "");
			gridHoehenvermessung.Columns[2].HeaderText = Globals.theApp.formHoeheBer.lbHS.Text.Replace(":", "");
			gridHoehenvermessung.Columns[3].HeaderText = Globals.theApp.formHoeheBer.lbGKL.Text.Replace(":", "");
			gridHoehenvermessung.Columns[4].HeaderText = Globals.theApp.formHoeheBer.lbRM.Text.Replace(":", "");
			gridHoehenvermessung.Columns[5].HeaderText = Globals.theApp.formHoeheBer.lbFM.Text.Replace(":", "");
			gridHoehenvermessung.Columns[6].HeaderText = "%";


			// Selection colours are set equal to the normal colours, so a selected row looks the
			// same as any other.
			gridRundholz.GridLines = true;
			gridSchichtholz.GridLines = true;
			gridMantelvermessung.GridLines = true;
			gridHoehenvermessung.GridLines = true;
			gridRundholz.SelectionBackColor = gridRundholz.BackColor;
			gridRundholz.SelectionForeColor = gridRundholz.ForeColor;
			gridSchichtholz.SelectionBackColor = gridSchichtholz.BackColor;
			gridSchichtholz.SelectionForeColor = gridSchichtholz.ForeColor;
			gridMantelvermessung.SelectionBackColor = gridMantelvermessung.BackColor;
			gridMantelvermessung.SelectionForeColor = gridMantelvermessung.ForeColor;
			gridHoehenvermessung.SelectionBackColor = gridHoehenvermessung.BackColor;
			gridHoehenvermessung.SelectionForeColor = gridHoehenvermessung.ForeColor;
			gridRundholz.SelectionVistaStyle = false;
			gridSchichtholz.SelectionVistaStyle = false;
			gridMantelvermessung.SelectionVistaStyle = false;
			gridHoehenvermessung.SelectionVistaStyle = false;

			//bei ANSICHT_VORSCHAU 1
			if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1) {
				gridRundholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "%");
				gridSchichtholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "%");
				gridMantelvermessung.Columns[5].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "%");
				gridHoehenvermessung.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "%");
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2) {
				gridRundholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "Preis");
				gridSchichtholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "Preis");
				gridMantelvermessung.Columns[5].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "Preis");
				gridHoehenvermessung.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "Preis");
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3) {
				gridRundholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "ø-Preis");
				gridSchichtholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "ø-Preis");
				gridMantelvermessung.Columns[5].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "ø-Preis");
				gridHoehenvermessung.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau", "ø-Preis");
			}
			else {
				gridRundholz.Columns[6].HeaderText = "";
				gridSchichtholz.Columns[6].HeaderText = "";
				gridMantelvermessung.Columns[5].HeaderText = "";
				gridHoehenvermessung.Columns[6].HeaderText = "";
			}

			//Spaltenbreiten, Spaltenausrichtungen
			if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 0) {
				gridRundholz.Columns[0].Width = gridRundholz.Columns[0].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[1].Width = gridRundholz.Columns[1].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[2].Width = gridRundholz.Columns[2].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[3].Width = gridRundholz.Columns[3].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[4].Width = gridRundholz.Columns[4].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[5].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
				gridRundholz.Columns[6].Width = gridRundholz.Columns[6].MinimumWidth = 1;
				gridRundholz.Columns[6].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;

				gridSchichtholz.Columns[0].Width = gridSchichtholz.Columns[0].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[1].Width = gridSchichtholz.Columns[1].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[2].Width = gridSchichtholz.Columns[2].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[3].Width = gridSchichtholz.Columns[3].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[4].Width = gridSchichtholz.Columns[4].MinimumWidth = gridSchichtholz.Width / 6;
				gridSchichtholz.Columns[5].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
				gridSchichtholz.Columns[6].Width = gridSchichtholz.Columns[6].MinimumWidth = 1;
				gridSchichtholz.Columns[6].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;

				gridHoehenvermessung.Columns[0].Width = gridHoehenvermessung.Columns[0].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[1].Width = gridHoehenvermessung.Columns[1].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[2].Width = gridHoehenvermessung.Columns[2].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[3].Width = gridHoehenvermessung.Columns[3].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[4].Width = gridHoehenvermessung.Columns[4].MinimumWidth = gridHoehenvermessung.Width / 6;
				gridHoehenvermessung.Columns[5].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
				gridHoehenvermessung.Columns[6].Width = gridHoehenvermessung.Columns[6].MinimumWidth = 1;
				gridHoehenvermessung.Columns[6].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;

				gridMantelvermessung.Columns[0].Width = gridMantelvermessung.Columns[0].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[1].Width = gridMantelvermessung.Columns[1].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[2].Width = gridMantelvermessung.Columns[2].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[3].Width = gridMantelvermessung.Columns[3].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[4].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
				gridMantelvermessung.Columns[5].Width = gridMantelvermessung.Columns[5].MinimumWidth = 1;
				gridMantelvermessung.Columns[5].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
			}
			else {
				gridRundholz.Columns[0].Width = gridRundholz.Columns[0].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[1].Width = gridRundholz.Columns[1].MinimumWidth = gridRundholz.Width / 10;
				gridRundholz.Columns[2].Width = gridRundholz.Columns[2].MinimumWidth = gridRundholz.Width / 10;
				gridRundholz.Columns[3].Width = gridRundholz.Columns[3].MinimumWidth = gridRundholz.Width / 10;
				gridRundholz.Columns[4].Width = gridRundholz.Columns[4].MinimumWidth = gridRundholz.Width / 9;
				gridRundholz.Columns[5].Width = gridRundholz.Columns[5].MinimumWidth = gridRundholz.Width / 6;
				gridRundholz.Columns[5].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
				gridRundholz.Columns[6].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;

				gridSchichtholz.Columns[0].Width = gridSchichtholz.Columns[0].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[1].Width = gridSchichtholz.Columns[1].MinimumWidth = gridSchichtholz.Width / 10;
				gridSchichtholz.Columns[2].Width = gridSchichtholz.Columns[2].MinimumWidth = gridSchichtholz.Width / 10;
				gridSchichtholz.Columns[3].Width = gridSchichtholz.Columns[3].MinimumWidth = gridSchichtholz.Width / 10;
				gridSchichtholz.Columns[4].Width = gridSchichtholz.Columns[4].MinimumWidth = gridSchichtholz.Width / 6;
				gridSchichtholz.Columns[5].Width = gridSchichtholz.Columns[5].MinimumWidth = gridSchichtholz.Width / 6;
				gridSchichtholz.Columns[5].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
				gridSchichtholz.Columns[6].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;

				gridHoehenvermessung.Columns[0].Width = gridHoehenvermessung.Columns[0].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[1].Width = gridHoehenvermessung.Columns[1].MinimumWidth = gridHoehenvermessung.Width / 10;
				gridHoehenvermessung.Columns[2].Width = gridHoehenvermessung.Columns[2].MinimumWidth = gridHoehenvermessung.Width / 10;
				gridHoehenvermessung.Columns[3].Width = gridHoehenvermessung.Columns[3].MinimumWidth = gridHoehenvermessung.Width / 10;
				gridHoehenvermessung.Columns[4].Width = gridHoehenvermessung.Columns[4].MinimumWidth = gridHoehenvermessung.Width / 6;
				gridHoehenvermessung.Columns[5].Width = gridHoehenvermessung.Columns[5].MinimumWidth = gridHoehenvermessung.Width / 6;
				gridHoehenvermessung.Columns[5].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
				gridHoehenvermessung.Columns[6].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;

				gridMantelvermessung.Columns[0].Width = gridMantelvermessung.Columns[0].MinimumWidth = gridMantelvermessung.Width / 7;
				gridMantelvermessung.Columns[1].Width = gridMantelvermessung.Columns[1].MinimumWidth = gridMantelvermessung.Width / 7;
				gridMantelvermessung.Columns[2].Width = gridMantelvermessung.Columns[2].MinimumWidth = gridMantelvermessung.Width / 7;
				gridMantelvermessung.Columns[3].Width = gridMantelvermessung.Columns[3].MinimumWidth = gridMantelvermessung.Width / 7;
				gridMantelvermessung.Columns[4].Width = gridMantelvermessung.Columns[4].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[4].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.None;
				gridMantelvermessung.Columns[5].AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
			}



			// Every font below uses the same face and scaled size and changes only the style, bold
			// for section titles and regular for values.
			fFsz = 15;
			// The box is emptied and then filled by setting SelectionFont and then SelectedText,
			// one segment at a time, so the segments appear in the order written below.
			gridGesamtsumme.Clear();
			
			//Gesamtsumme
			gridGesamtsumme.Font = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Regular"));
			// Rows whose KLST_N is below 2 or null count with LANG times STUECK toward length and
			// with STUECK toward pieces. Other rows add LANG once and no pieces. Example: STUECK
			// 3, LANG 40, KLST_N null gives 120 and 3; STUECK 1, LANG 50, KLST_N 2 gives 50 and 0;
			// totals LAE 170, STK 3.
			Globals.theApp.dsHolzdaten.ExecSql("select sum(FM) as FM, sum(case when (KLST_N < 2) or (KLST_N is NULL) then (LANG * STUECK) else LANG end) as LAE, sum(case when (KLST_N < 2) or (KLST_N is NULL) then 1 else 0 end * STUECK) as STK from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File.ToString() + " and ID_TYPE = 1" + strWhereRund);
			// Results are read from row 0 of the table named after the dataset in the shared
			// GlobalsDb dataset, directly after the query. Volume is divided by 100 and length by
			// 10.
			dFmRund = Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["FM"]) / 100;   //in dm³
			dLaeRund = Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["LAE"]) / 10;   //in dm
			lStkRund = Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["STK"]);
			// A section is written and its tab shown only for a positive volume. Its piece count
			// still enters the total line at the end.
			if (dFmRund > 0) {
				gridGesamtsumme.SelectionFont =new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Bold"));
				gridGesamtsumme.SelectedText = string.Format("{0,-22}", Globals.theApp.GetKonfigString("Vorschau", "Rundholz"));
				// In horizontal orientation the title stands on its own line with the values
				// below. In vertical orientation title and values share a line, value groups are
				// separated by four extra spaces, and the second line starts with a 22-character
				// bold blank so it sits under the values.
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Hori) gridGesamtsumme.SelectedText = "\r\n";
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Regular"));
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau", "FM"), dFmRund);
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				// These 13 spaces fill the slot where Schichtholz and Sektionsvermessung print
				// their RM value.
				gridGesamtsumme.SelectedText = "             ";
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau", "Stk"), lStkRund) + "\r\n";
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) {
					gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Bold"));
					gridGesamtsumme.SelectedText = string.Format("{0,-22}", "");
					gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Regular"));
				}
				// Averages per piece divide the summed volume and length by the piece count.
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} ø" + Globals.theApp.GetKonfigString("Vorschau", "FM"), dFmRund / lStkRund);
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				// Mean diameter from the cylinder volume V = π·d²·L/4 solved for d, with π as
				// 3.1416 and 10000 bridging the units of volume and length; it is 0 when the
				// length sum is not positive. Example: 2.00 and 40 give sqrt(4·2·10000/40/3.1416)
				// = sqrt(636.6) ≈ 25.23.
				gridGesamtsumme.SelectedText = " " + string.Format("{0,8:0.00} ø" + Globals.theApp.GetKonfigString("Vorschau", "DM"), dLaeRund > 0 ? Math.Sqrt(4 * dFmRund * 10000 / dLaeRund / 3.1416) : 0);
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				gridGesamtsumme.SelectedText = "  " + string.Format("{0,5:0.0} ø" + Globals.theApp.GetKonfigString("Vorschau", "Lä"), dLaeRund / lStkRund) + "\r\n\r\n";
				// The tab goes to xRight and xRight moves to its right edge. If only Rundholz and
				// Sektionsvermessung have volume, Rundholz sits right after the total tab and
				// Sektionsvermessung right after Rundholz.
				btTabRundholz.Visible = true;
				btTabRundholz.Left = xRight;
				xRight = btTabRundholz.Right;
			}
			// Schichtholz sums STUECK without the KLST_N distinction, adds an RM sum, and uses the
			// AHL version of the filter.
			Globals.theApp.dsHolzdaten.ExecSql("select sum(FM) as FM, sum(RM) as RM, sum(STUECK) as STK from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File.ToString() + " and ID_TYPE = 2" + strWhereSchicht);
			dRmSchicht = Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["RM"]) / 100;   //in dm³
			dFmSchicht = Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["FM"]) / 100;   //in dm³
			lStkSchicht = Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["STK"]);
			if (dFmSchicht > 0) {
				gridGesamtsumme.SelectionFont =new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Bold"));
				gridGesamtsumme.SelectedText = string.Format("{0,-22}", Globals.theApp.GetKonfigString("Vorschau", "Schichtholz"));
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Hori) gridGesamtsumme.SelectedText = "\r\n";
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Regular"));
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau", "FM"), dFmSchicht);
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				// The RM unit text is the formHolz label left by the last Konfig run with type 2.
				gridGesamtsumme.SelectedText = "  " + string.Format("{0,8:0.00} " + Globals.theApp.formHolz.lbRM.Text.Replace(":", ""), dRmSchicht);
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau", "Stk"), lStkSchicht) + "\r\n\r\n";
				btTabSchichtholz.Visible = true;
				btTabSchichtholz.Left = xRight;
				xRight = btTabSchichtholz.Right;
			}
			// Mantelvermessung sums its total columns FM_GES and STUECK_GES from the Manteldaten
			// table and keeps the LANG version of the filter.
			Globals.theApp.dsManteldaten.ExecSql("select sum(FM_GES) as FM, sum(STUECK_GES) as STK from " + Globals.theApp.dsManteldaten.TableName + " where ID_FILE = " + Globals.theApp.id_File.ToString() + " and ID_TYPE = 2" + strWhereMantel);
			dFmMantel = Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[0]["FM"]) / 100;   //in dm³
			lStkMantel = Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[0]["STK"]);
			if (dFmMantel > 0) {
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Bold"));
				gridGesamtsumme.SelectedText = string.Format("{0,-22}", Globals.theApp.GetKonfigString("Vorschau", "Mantelvermessung"));
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Hori) gridGesamtsumme.SelectedText = "\r\n";
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Regular"));
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau", "FM"), dFmMantel);
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				gridGesamtsumme.SelectedText = "             ";
				gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau", "Stk"), lStkMantel) + "\r\n\r\n";
				btTabMantelvermessung.Visible = true;
				btTabMantelvermessung.Left = xRight;
				xRight = btTabMantelvermessung.Right;
			}
			// Sektionsvermessung reads the Sektionsdaten table with the AHL version of the filter;
			// its RM unit text comes from formHoeheBer.
			Globals.theApp.dsSektionsdaten.ExecSql("select sum(FM) as FM, sum(RM) as RM, sum(STUECK) as STK from " + Globals.theApp.dsSektionsdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File.ToString() + " and ID_TYPE = 2" + strWhereHoehe);
			dRmHoehe = Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[0]["RM"]) / 100;   //in dm³
			dFmHoehe = Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[0]["FM"]) / 100;   //in dm³
			lStkHoehe = Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[0]["STK"]);
			if (dFmHoehe > 0) {
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Bold"));
				gridGesamtsumme.SelectedText = string.Format("{0,-22}", Globals.theApp.GetKonfigString("Vorschau", "Sektionsvermessung"));
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Hori) gridGesamtsumme.SelectedText = "\r\n";
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Regular"));
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau", "FM"), dFmHoehe);
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				gridGesamtsumme.SelectedText = "  " + string.Format("{0,8:0.00} " + Globals.theApp.formHoeheBer.lbRM.Text.Replace(":", ""), dRmHoehe);
				if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
				gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau", "Stk"), lStkHoehe) + "\r\n\r\n";
				btTabHoehenvermessung.Visible = true;
				btTabHoehenvermessung.Left = xRight;
				xRight = btTabHoehenvermessung.Right;
			}
			// The total block is always written, even when all four volumes are zero, and shows no
			// RM value or averages.
			gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Bold"));
			gridGesamtsumme.SelectedText = string.Format("{0,-22}", Globals.theApp.GetKonfigString("Vorschau", "Gesamtsumme"));
			if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Hori) gridGesamtsumme.SelectedText = "\r\n";
			gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, fFsz * Globals.theApp.fFactorFont, Globals.theApp.GetFontStyle("Regular"));
			//Summe
			gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau", "FM"), dFmRund+dFmSchicht+dFmMantel+dFmHoehe);
			if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
			if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Vert) gridGesamtsumme.SelectedText = "    ";
			gridGesamtsumme.SelectedText = "             ";
			gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau", "Stk"), lStkRund + lStkSchicht + lStkMantel + lStkHoehe);
			// The four insert flags are all cleared before the page is shown.
			m_bInsertLang = false;
			m_bInsertSchicht = false;
			m_bInsertHoehe = false;
			m_bInsertMantel = false;

			// Runs last, after grids, headers, tab buttons and the summary text are in place, and
			// shows the page held in iPage.
			ShowPage(iPage);

		}
	}
}
