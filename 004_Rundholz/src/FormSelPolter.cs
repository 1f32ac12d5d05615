/*
 * Lists the pile records of the current file in a grid and runs actions on the marked pile. The
 * grid shows either every pile of the file or only those of one lot, depending on
 * Globals.bPolterListe and strLosListe. InitDialog fills the grid from dsPolterdaten under
 * Filter(). Every action goes through Markiert and SetFile, which reapply the same filter and pick
 * the record by the grid row index, so grid row order must match record order. The chosen pile is
 * passed to other forms through Globals.theApp.id_Polter, lPolter, lLos and
 * Globals.strPolterListe. The map actions build a GeoViewer XML document with AddPosition and hand
 * it to formGeoViewer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Pile overview (table Polterdaten): the piles of the file or of the lot
	/// (Globals.strPolterListe); new/open/delete as in FormSelMantel, plus photos, stem counting
	/// by photo (FormFom), pile sum (FormEvalDisp) and map view.
	/// </summary>
	public partial class FormSelPolter : FormKeyb
	{
		/// <summary>
		/// Configured grid fields, filled by KonfigGrid in InitDialog; each node has child nodes
		/// Name, Ueberschrift, Breite and Ausrichtung, which give the column and the dsPolterdaten
		/// field it shows.
		/// </summary>
		private System.Xml.XmlNodeList node_auswahl_liste_felder;
		/// <summary>
		/// Lot whose piles are listed; empty lists all lots of the file. Filter() and SelPol read
		/// it, and only InitDialog sets it, depending on which form was open before.
		/// </summary>
		private string strLosListe = "";

		private MyGrid gridFiles;
		private MyLabel lbListe;
		private MyButton btNeu;
		private MyButton btOpen;
		private MyButton btLoeschen;
		private MyButton btFoto;
		private MyButton btStammzahl;
		private MyButton btSumme;
		private MyButton btKarte;
		private Sense.ButtonKeyb btEnde;
		private Sense.ButtonKeyb btAnfang;

		private System.ComponentModel.IContainer components = null;

		public FormSelPolter(ClassAppBase app, int theme)
			: base(app, theme)
		{
			InitializeComponent();

			this.ShowCloseButton = Globals.theApp.bShowClose;
			this.iconForm.BackgroundImage = Globals.theApp.bmpPolter;

			this.btNeu.ImageDefault = Globals.theApp.bmpNew;
			this.btOpen.ImageDefault = Globals.theApp.bmpOpen;
			this.btLoeschen.ImageDefault = Globals.theApp.bmpDelete;
			this.btFoto.ImageDefault = Globals.theApp.bmpCamera;
			this.btStammzahl.ImageDefault = Globals.theApp.bmpStammzahl;
			this.btSumme.ImageDefault = Globals.theApp.bmpSumme;
			this.btKarte.ImageDefault = Globals.theApp.bmpKarte;

			this.lbHeader.Text = "Polter-Übersicht";

			this.btOpen.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
			this.btLoeschen.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
			this.btNeu.ImageBackground = Globals.theApp.GetButtonBackground("Neu");
			this.btFoto.ImageBackground = Globals.theApp.GetButtonBackground("Kamera");
			this.btStammzahl.ImageBackground = Globals.theApp.GetButtonBackground("Stammzahlerfassung");
			this.btSumme.ImageBackground = Globals.theApp.GetButtonBackground("Summe");
			this.btKarte.ImageBackground = Globals.theApp.GetButtonBackground("GeoViewer");

			// The buttons are placed left to right in this order, so a hidden button leaves a gap
			// rather than moving the others.
			MyButton[] tasten = { btNeu, btOpen, btLoeschen, btFoto, btStammzahl, btSumme, btKarte };
			if (this.theApp.orientation == ClassAppBase.Orientation.Querformat)
			{
				this.lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
				// The grid and the button row both move up by Globals.iFixHeight, keeping a 5 px
				// gap: the grid ends at 430 - iFixHeight and the buttons start at 435 -
				// iFixHeight.
				this.gridFiles.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);
				for (int i = 0; i < tasten.Length; i++)
					tasten[i].Bounds = new Rectangle(10 + i * 144, 435 - Globals.iFixHeight, 125, 125);
			}
			else
			{
				this.lbListe.Bounds = new Rectangle(0, 50, 600, 30);
				this.gridFiles.Bounds = new Rectangle(5, 90, 590, 677);
				for (int i = 0; i < tasten.Length; i++)
					tasten[i].Bounds = new Rectangle(5 + i * 84, 825 - Globals.iFixHeight, 80, 150);
			}

			// These configured texts replace the designer captions; the other buttons keep their
			// designer text.
			this.btNeu.Text = Globals.theApp.GetKonfigString("Polterauswahl", "Neu");
			this.btOpen.Text = Globals.theApp.GetKonfigString("Polterauswahl", "Öffnen");
			this.btLoeschen.Text = Globals.theApp.GetKonfigString("Polterauswahl", "Löschen");
		}

		/// <summary>
		/// Filter of the pile data: without a pile list only the list's lot (empty = all lots).
		/// </summary>
		private string Filter()
		{
			// Example: id_File 7 with strLosListe "12" and no pile list gives "ID_FILE = 7 AND LOS
			// = 12"; with a pile list the LOS part is never added.
			string sFilter = "ID_FILE = " + Globals.theApp.id_File;
			if (!Globals.bPolterListe && !string.IsNullOrEmpty(strLosListe))
				sFilter += " AND LOS = " + Globals.theApp.ConvertToLong(strLosListe);
			return sFilter;
		}

		public override void InitDialog()
		{
			base.InitDialog();

			SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);

			// From the file selection all piles, from the lot overview/entry those of the lot; coming back
			// from pile, photo, stem count, preview or map the list stays as it was.
			if (theApp.oldForm == Globals.theApp.formSelFile)
				strLosListe = "";
			else if (theApp.oldForm != Globals.theApp.formPolter && theApp.oldForm != Globals.theApp.formFoto && theApp.oldForm != Globals.theApp.formFom
				&& theApp.oldForm != Globals.theApp.formEvalDisp && theApp.oldForm != Globals.theApp.formGeoViewer)
				strLosListe = Globals.strPolterListe;

			string sLines = null;
			string sTitle = null;
			// Fills node_auswahl_liste_felder, the grid line mode sLines and the header title from
			// the configuration; the column and row code below depends on all three.
			Globals.theApp.KonfigGrid(3, gridFiles, ref node_auswahl_liste_felder, ref sLines, ref sTitle);
			this.lbHeader.Text = sTitle;
			this.lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

			// Without a chosen pile (-1) the last chosen one (SEL_POL) is marked
			if (Globals.theApp.id_Polter == -1)
				Globals.theApp.id_Polter = SelPol();

			// The record set is filtered before rows are added, so row n of the grid is record n
			// of this filter; SetFile relies on this.
			Globals.theApp.dsPolterdaten.Reset(Filter());

			this.gridFiles.Rows.Clear();
			this.gridFiles.Columns.Clear();
			for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
			{
				Resco.Controls.SmartGrid.Column newColumn = new Resco.Controls.SmartGrid.Column();
				newColumn.HeaderText = Globals.theApp.GetKonfigString(null, node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText);
				newColumn.HeaderStyle = "HeaderStyle";
				// column width in per mille of the grid width
				newColumn.Width = newColumn.MinimumWidth = (int)((this.gridFiles.Width * (Globals.theApp.ConvertToDouble(node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText)) / 1000) + 0.5);
				newColumn.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
				if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links")
					newColumn.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
				else if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts")
					newColumn.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
				// The last column takes up whatever width the per-mille widths leave over.
				if (i == node_auswahl_liste_felder.Count - 1)
					newColumn.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
				// Vertical grid lines are turned off when the configured line mode is "Aus" or
				// "Zeile".
				newColumn.GridLine = !(sLines == "Aus" || sLines == "Zeile");
				this.gridFiles.Columns.Add(newColumn);
			}

			Globals.theApp.dsPolterdaten.MoveFirst();
			while (!Globals.theApp.dsPolterdaten.Eof)
			{
				string[] tmpString = new string[node_auswahl_liste_felder.Count];
				// Cells are filled in column order, each from the dsPolterdaten field named in its
				// node.
				for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
					tmpString[i] = Globals.theApp.dsPolterdaten.Load(node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
				Resco.Controls.SmartGrid.Row newRow = new Resco.Controls.SmartGrid.Row(tmpString);
				newRow.Height = this.gridFiles.RowHeight;
				this.gridFiles.Rows.Add(newRow);
				// Marks the row whose record identity equals the chosen pile.
				if (Globals.theApp.id_Polter == Globals.theApp.dsPolterdaten.Identity)
					this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
				Globals.theApp.dsPolterdaten.MoveNext();
			}
			this.gridFiles.Refresh();

			// If the chosen pile is not in this list, the first row is marked so the actions have
			// a target.
			if (this.gridFiles.ActiveRowIndex == -1 && this.gridFiles.Rows.Count > 0)
				this.gridFiles.ActiveRowIndex = 0;

			// Delete is hidden while bBenutzerfuerung is set; the map button is shown only when
			// bGeoViewer or bBayWIS is set.
			this.btLoeschen.Visible = !Globals.theApp.bBenutzerfuerung;
			this.btKarte.Visible = Globals.theApp.bGeoViewer || Globals.theApp.bBayWIS;
			this.gridFiles.Focus();
		}

		/// <summary>
		/// Last chosen pile: from the list header or (without a pile list) from the lot.
		/// </summary>
		private long? SelPol()
		{
			// In pile-list mode, or when no lot is set, the chosen pile is read from the header's
			// SEL_POL.
			if (Globals.bPolterListe || string.IsNullOrEmpty(strLosListe))
				return Globals.theApp.dsKopfdaten.Load("SEL_POL").lVal;
			Globals.theApp.dsLosdaten.MoveFirst();
			while (!Globals.theApp.dsLosdaten.Eof)
			{
				// Lots are compared as strings against strLosListe; the first match wins.
				if (Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() == strLosListe)
					return Globals.theApp.dsLosdaten.Load("SEL_POL").lVal;
				Globals.theApp.dsLosdaten.MoveNext();
			}
			// No matching lot gives -1, which marks no row, so InitDialog falls back to the first
			// row.
			return -1;
		}

		/// <summary>
		/// Reads the marked pile and keeps it as the chosen pile (SEL_POL in the header or lot).
		/// </summary>
		private bool SetFile()
		{
			// An empty record set or an unmarked grid (index -1) returns false, and Markiert then
			// shows its message.
			if (Globals.theApp.dsPolterdaten.RecordCount == 0 || this.gridFiles.ActiveRowIndex < 0)
				return false;
			// grid rows are the records of the filter from InitDialog
			Globals.theApp.dsPolterdaten.Reset(Filter());
			// Selects the record by grid row position, which is only valid under the same filter
			// and order used to build the rows.
			Globals.theApp.dsPolterdaten.Index = this.gridFiles.ActiveRowIndex;
			Globals.theApp.dsPolterdaten.Read();
			Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
			Globals.theApp.lPolter = Globals.theApp.dsPolterdaten.Field("POLTER").lVal;
			// Only in lot mode do the pile's lot number and lot string become the current lot, so
			// later forms work in that lot.
			if (!Globals.bPolterListe)
			{
				Globals.theApp.lLos = Globals.theApp.dsPolterdaten.Field("LOS").lVal;
				Globals.strPolterListe = Globals.theApp.dsPolterdaten.Field("LOS").GetNoSpacesValue();
			}

			if (Globals.bPolterListe)
			{
				Globals.theApp.dsKopfdaten.Read();
				Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
				// The change time is written in UTC with the format yyyyMMdd_HHmmss.
				Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
				Globals.theApp.dsKopfdaten.SaveDs();
			}
			else
			{
				// The chosen pile is written only to the first lot record whose LOS equals lLos;
				// if no lot matches, nothing is stored.
				Globals.theApp.dsLosdaten.MoveFirst();
				while (!Globals.theApp.dsLosdaten.Eof)
				{
					if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Globals.theApp.lLos)
					{
						Globals.theApp.dsLosdaten.Read();
						Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
						Globals.theApp.dsLosdaten.SaveDs();
						break;
					}
					Globals.theApp.dsLosdaten.MoveNext();
				}
			}
			return true;
		}

		private bool Markiert()
		{
			// On failure the user is told to mark a pile first, and focus returns to the grid so
			// arrow keys work again.
			if (SetFile()) return true;
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterauswahl", "Ein Polter muss vorher markiert werden!"));
			this.gridFiles.Focus();
			return false;
		}

		public override void btEnter_Click(object sender, EventArgs e)
		{
			// The Enter key opens the marked pile.
			btOpen_Click(sender, e);
		}

		public void btOpen_Click(object sender, EventArgs e)
		{
			if (Markiert())
				Globals.theApp.SwitchToForm("FormPolter");
		}

		/// <summary>
		/// New pile: id_Polter -1 makes FormPolter add a new record.
		/// </summary>
		public void btNeu_Click(object sender, EventArgs e)
		{
			// Besides starting a new record, this stops the old pile from staying marked when the
			// list is next built.
			Globals.theApp.id_Polter = -1;
			// FormPolter adds the new pile in the lot strPolterListe
			if (!Globals.bPolterListe)
			{
				// The new pile's lot is the listed lot, or else lLos when it is positive;
				// otherwise strPolterListe keeps its earlier value.
				if (!string.IsNullOrEmpty(strLosListe))
					Globals.strPolterListe = strLosListe;
				else if (Globals.theApp.ConvertToLong(Globals.theApp.lLos) > 0)
					Globals.strPolterListe = Globals.theApp.lLos.ToString();
			}
			// Reapplies this list's filter before FormPolter opens.
			Globals.theApp.dsPolterdaten.Reset(Filter());
			Globals.theApp.SwitchToForm("FormPolter");
		}

		public override void btClose_Click(object sender, EventArgs e)
		{
			// Clearing the chosen pile makes the next InitDialog take it from SEL_POL again.
			Globals.theApp.id_Polter = -1;
			if (Globals.bPolterListe)
				Globals.theApp.SwitchToForm("FormSelFile");
			else
				Globals.theApp.SwitchToForm("FormSelLos");
		}

		/// <summary>
		/// Deletes the pile with its wood, Mantel and section data and its photos.
		/// </summary>
		private void btLoeschen_Click(object sender, EventArgs e)
		{
			if (!Markiert()) return;
			if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Polterauswahl", "Polter inklusive zugehöriger Holzdaten wirklich löschen?")) != DialogResult.Yes)
				return;

			// Dependent rows are matched by file and pile number, plus lot in lot mode, because
			// pile numbers can repeat across lots.
			string sWhere = "ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter;
			if (!Globals.bPolterListe)
				sWhere += " AND LOS = " + Globals.theApp.lLos;
			Globals.theApp.dsHolzdaten.ClearTable(sWhere);
			Globals.theApp.dsManteldaten.ClearTable(sWhere);
			Globals.theApp.dsSektionsdaten.ClearTable(sWhere);

			// Photos are stored in a folder named after the list, and a pile's photos contain
			// "#UUID#" in the file name; with an empty UUID no photos are deleted.
			DirectoryInfo fotos = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
			string sUuid = Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue();
			if (fotos.Exists && sUuid != "")
				foreach (FileInfo f in fotos.GetFiles("*#" + sUuid + "#*.jpg"))
					f.Delete();

			// Deletes the record that SetFile positioned on; the list is then rebuilt from a fresh
			// filter and reloaded by FillPolter.
			Globals.theApp.dsPolterdaten.DeleteDs();
			Globals.theApp.dsPolterdaten.Reset(Filter());
			Globals.theApp.FillPolter();
			Globals.theApp.id_Polter = -1;
			InitDialog();
		}

		protected override void btDel_Click(object sender, EventArgs e)
		{
			// The keyboard's delete key runs the same delete, with its confirmation prompt.
			btLoeschen_Click(sender, e);
		}

		private void btFoto_Click(object sender, EventArgs e)
		{
			if (!Markiert()) return;
			string sPfad = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
			try
			{
				// The photo folder is created before FormFoto opens; a failure shows the path in
				// place of xxx and stays on this form.
				Directory.CreateDirectory(sPfad);
			}
			catch
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", sPfad));
				return;
			}
			Globals.theApp.SwitchToForm("FormFoto");
		}

		/// <summary>
		/// Stem counting by photo (FormFom) for the marked pile or the one open in FormPolter;
		/// the stem counting's demo check applies as in FormHoeheBer.btFOM_Click.
		/// </summary>
		public void btStammzahlerfassung_Click(object sender, EventArgs e)
		{
			// From this form a pile must be marked; when called from another form, the current
			// dsPolterdaten record is used.
			if (Globals.theApp.activeForm == this)
			{
				if (!Markiert()) return;
			}
			else if (Globals.theApp.dsPolterdaten.Eof)
			{
				// a new pile, not saved yet, has no photos yet
				Globals.theApp.PlayHard();
				return;
			}

			// A non-null fomerror means the stem counting runs as a demo.
			if (Globals.fomerror != null)
			{
				// An expired demo only offers the activation page (FormEinstellungen, 13) and
				// never opens FormFom.
				if (Globals.fomerror == "Demoversion (Demo-Zeitraum abgelaufen)")
				{
					if (Globals.theApp.ShowMessageYesNo("SZE: " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!"),
						Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"),
						Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
						Globals.theApp.SwitchToForm("FormEinstellungen", 13);
					return;
				}
				// The demo notice shows once while showdemoonceadayfom is set, then every time
				// once two or fewer days remain; fomdays "1" picks the singular text "Tag".
				if (Globals.showdemoonceadayfom || Globals.theApp.ConvertToInt(Globals.fomdays) <= 2)
				{
					Globals.showdemoonceadayfom = false;
					string sText = Globals.theApp.ConvertToInt(Globals.fomdays) == 1 ? "Demoversion (xxx Tag)" : "Demoversion (xxx Tage)";
					Globals.theApp.ShowMessageOk("Stammzahlerfassung: " + Globals.theApp.GetKonfigString("Einstellungen", sText).Replace("xxx", Globals.fomdays));
				}
			}
			Globals.theApp.SwitchToForm("FormFom");
		}

		private void btSumme_Click(object sender, EventArgs e)
		{
			if (Markiert())
				Globals.theApp.SwitchToForm("FormEvalDisp");
		}

		private void btKarte_Click(object sender, EventArgs e)
		{
			// Map for the marked list entry, which Markiert loads into dsPolterdaten first.
			GisEinzeln(true);
		}

		/// <summary>
		/// Position of a pile on the map: bListe = the marked list entry, else the pile
		/// edited in FormPolter (buffer of dsPolterdaten).
		/// </summary>
		public void GisEinzeln(bool bListe)
		{
			// With bListe false, nothing is marked or reloaded; the coordinates come from whatever
			// the dsPolterdaten buffer holds.
			if (bListe && !Markiert()) return;
			XmlDocument xmlDoc = new XmlDocument();
			XmlNode geoViewer = xmlDoc.AppendChild(xmlDoc.CreateElement("GeoViewer"));
			// A single pile is always written as Position0.
			if (!AddPosition(xmlDoc, geoViewer, 0, Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue(),
				Globals.theApp.dsPolterdaten.Field("LONGITUDE").GetNoSpacesValue(), Globals.theApp.dsPolterdaten.Field("LATITUDE").GetNoSpacesValue()))
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterauswahl", "Polterdaten enthalten keine Koordinaten!"));
				return;
			}
			Globals.theApp.formGeoViewer.ShowPosition(xmlDoc.InnerXml, PositionMsg.POSITION);
			Globals.theApp.SwitchToForm(Globals.theApp.formGeoViewer);
		}

		/// <summary>
		/// All piles of dsPolterdaten's current filter on the map; bFrage asks first,
		/// bAbfuhrkarte shows them as a haulage map.
		/// </summary>
		public void GisAlle(bool bAnzeigen, bool bFrage, bool bAbfuhrkarte)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlNode geoViewer = xmlDoc.AppendChild(xmlDoc.CreateElement("GeoViewer"));
			int iMit = 0;
			int iOhne = 0;
			// Walks every record of the current dsPolterdaten filter, so the caller sets the
			// filter beforehand.
			Globals.theApp.dsPolterdaten.MoveFirst();
			while (!Globals.theApp.dsPolterdaten.Eof)
			{
				// iMit is both the count and the next index, so positions are numbered without
				// gaps: if the second of three piles has no coordinates, the others become
				// Position0 and Position1.
				if (AddPosition(xmlDoc, geoViewer, iMit, Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue(),
					Globals.theApp.dsPolterdaten.Load("LONGITUDE").GetNoSpacesValue(), Globals.theApp.dsPolterdaten.Load("LATITUDE").GetNoSpacesValue()))
					iMit++;
				else
					iOhne++;
				Globals.theApp.dsPolterdaten.MoveNext();
			}
			// With no coordinates at all, nothing is sent to the map.
			if (iMit == 0)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterauswahl", "Keine Polterdaten mit Koordinaten vorhanden!"));
				return;
			}
			// Piles that do have coordinates are still shown after this warning.
			if (iOhne > 0)
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterauswahl", "Polterdaten enthalten teilweise keine Koordinaten!"));
			if (bFrage && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Polterauswahl", "Alle Polter in Karte anzeigen?")) != DialogResult.Yes)
				return;
			// The same XML is sent either as a haulage map or as all positions.
			Globals.theApp.formGeoViewer.ShowPosition(xmlDoc.InnerXml, bAbfuhrkarte ? PositionMsg.ABFUHRKARTE : PositionMsg.ALLPOSITION);
			// With bAnzeigen false the map receives the positions but the current form stays in
			// front.
			if (bAnzeigen)
				Globals.theApp.SwitchToForm(Globals.theApp.formGeoViewer);
		}

		/// <summary>
		/// Appends "Position{n}" (Polter, Longitude, Latitude); false without both coordinates.
		/// </summary>
		private bool AddPosition(XmlDocument xmlDoc, XmlNode geoViewer, int n, string sPolter, string sLong, string sLat)
		{
			// Both coordinates must be non-empty; in that case no element is appended, so n can be
			// reused by the caller.
			if (sLong == "" || sLat == "") return false;
			XmlNode pos = geoViewer.AppendChild(xmlDoc.CreateElement("Position" + n));
			pos.AppendChild(xmlDoc.CreateElement("Polter")).InnerText = sPolter;
			pos.AppendChild(xmlDoc.CreateElement("Longitude")).InnerText = sLong;
			pos.AppendChild(xmlDoc.CreateElement("Latitude")).InnerText = sLat;
			return true;
		}

		private void btAnfang_Click(object sender, EventArgs e)
		{
			// Pages up by the number of visible rows: with height 300 and row height 30, 10 rows,
			// so from row 4 it goes to max(-6, 0) = 0.
			int iRows = this.gridFiles.Height / this.gridFiles.RowHeight;
			this.gridFiles.ActiveRowIndex = Math.Max(this.gridFiles.ActiveRowIndex - iRows, 0);
		}

		private void btEnde_Click(object sender, EventArgs e)
		{
			int iRows = this.gridFiles.Height / this.gridFiles.RowHeight;
			// Pages down by the same amount, capped at the last row: with 25 rows, from row 20 it
			// goes to min(30, 24) = 24.
			this.gridFiles.ActiveRowIndex = Math.Min(this.gridFiles.ActiveRowIndex + iRows, this.gridFiles.Rows.Count - 1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
