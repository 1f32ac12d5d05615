/*
 * Shows the current file's jacket (Mantel) measurement records (ID_TYPE 3) in a grid whose
 * columns, widths, alignment and grid lines come from XML configuration, and lets the user open,
 * create, delete or print one. For each row, the HA, HS and GKL cells are looked up in the
 * matching timber record (ID_TYPE 1) with the same Polter (and Los unless Globals.bPolterListe is
 * set). Selection state is shared with other forms through Globals.theApp: id_Mantel, lPolter and
 * lLos, plus the header field SEL_MV, which restores the marked row on the next visit. InitDialog
 * must run before any button handler, because SetFile maps the grid row index straight onto the
 * dataset index that InitDialog built.
 */
using System;
using System.Drawing;
using Sense;
using System.Windows.Forms;
using System.Xml;

namespace Rundholz
{
	public partial class FormSelMantel : FormKeyb
	{
		#region Members

		#region components

		/// <summary>
		/// Column definitions filled by KonfigGrid in InitDialog; each node carries the children
		/// Ueberschrift, Breite, Ausrichtung and Name read when building columns and rows.
		/// </summary>
		private System.Xml.XmlNodeList node_auswahl_liste_felder;

		private MyGrid gridFiles;
		private MyButton btNeu;
		private MyButton btLoeschen;
		private MyLabel lbListe;
		private Sense.MyButton btMessen;
		private Resco.Controls.SmartGrid.Column columnPnr;
		private Resco.Controls.SmartGrid.Column columnStk;
		private Resco.Controls.SmartGrid.Column columnFm;
		private Resco.Controls.SmartGrid.Column columnHa;
		private Resco.Controls.SmartGrid.Column columnHs;
		private Resco.Controls.SmartGrid.Column columnGkl;
		private Sense.ButtonKeyb btEnde;
		private Sense.ButtonKeyb btAnfang;
		private Sense.MyButton btSchichtholz;
		private Sense.MyButton btHoehen;
		private Sense.MyButton btHolzdaten;
		private Sense.MyButton btAusdruck;

		private System.ComponentModel.IContainer components = null;

		#endregion components

		#endregion Members

		#region Init

		/// <summary>
		/// Only fixed layout and images are set here; texts that depend on the selection form and
		/// the grid itself are built in InitDialog on each visit.
		/// </summary>
		public FormSelMantel(ClassAppBase app, int theme)
			: base(app, theme)
		{
			InitializeComponent();

			this.ShowCloseButton = Globals.theApp.bShowClose;

			this.iconForm.BackgroundImage = Globals.theApp.bmpMantelvermessung;

			this.btSchichtholz.ImageDefault = Globals.theApp.bmpSchichtholz;
			this.btHoehen.ImageDefault = Globals.theApp.bmpSektionsvermessung;
			this.btHolzdaten.ImageDefault = Globals.theApp.bmpRundholz;
			this.btNeu.ImageDefault = Globals.theApp.bmpNew;
			this.btMessen.ImageDefault = Globals.theApp.bmpOpen;
			this.btLoeschen.ImageDefault = Globals.theApp.bmpDelete;
			this.btAusdruck.ImageDefault = Globals.theApp.bmpPrint_preview;

			this.lbHeader.Text = "Mantel-Übersicht";

			this.btMessen.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
			this.btLoeschen.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
			this.btNeu.ImageBackground = Globals.theApp.GetButtonBackground("Neu");
			this.btAusdruck.ImageBackground = Globals.theApp.GetButtonBackground("Vorschau");
			this.btHolzdaten.ImageBackground = Globals.theApp.GetButtonBackground("Rundholz");
			this.btSchichtholz.ImageBackground = Globals.theApp.GetButtonBackground("Schichtholz");
			this.btHoehen.ImageBackground = Globals.theApp.GetButtonBackground("Sektionsvermessung");

			// In landscape the action buttons sit 168 pixels apart (30, 198, 366, 534, 702, 870);
			// InitDialog uses this spacing to close gaps left by hidden buttons.
			if (this.theApp.orientation == ClassAppBase.Orientation.Querformat)
			{
				this.lbListe.Bounds = new Rectangle(0, 35, 1024, 25);

				this.gridFiles.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);

				this.btNeu.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				this.btMessen.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				this.btLoeschen.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				// Print and delete share one slot on purpose; InitDialog shows exactly one of them
				// depending on bBenutzerfuerung.
				this.btAusdruck.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				this.btHolzdaten.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
				this.btSchichtholz.Bounds = new Rectangle(702, 435 - Globals.iFixHeight, 125, 125);
				this.btHoehen.Bounds = new Rectangle(870, 435 - Globals.iFixHeight, 125, 125);
			}
			else
			{
				this.lbListe.Bounds = new Rectangle(0, 50, 600, 30);

				this.gridFiles.Bounds = new Rectangle(5, 90, 590, 677);

				this.btNeu.Bounds = new Rectangle(5, 825 - Globals.iFixHeight, 94, 150);
				this.btMessen.Bounds = new Rectangle(104, 825 - Globals.iFixHeight, 94, 150);
				this.btLoeschen.Bounds = new Rectangle(203, 825 - Globals.iFixHeight, 94, 150);
				this.btAusdruck.Bounds = new Rectangle(203, 825 - Globals.iFixHeight, 94, 150);
				this.btHolzdaten.Bounds = new Rectangle(302, 825 - Globals.iFixHeight, 94, 150);
				this.btSchichtholz.Bounds = new Rectangle(401, 825 - Globals.iFixHeight, 94, 150);
				this.btHoehen.Bounds = new Rectangle(500, 825 - Globals.iFixHeight, 94, 150);
			}

			

			this.btNeu.Text = Globals.theApp.GetKonfigString("Mantelauswahl", "Neu");
			this.btMessen.Text = Globals.theApp.GetKonfigString("Mantelauswahl", "Öffnen");
			this.btLoeschen.Text = Globals.theApp.GetKonfigString("Mantelauswahl", "Löschen");
		}

		#endregion Init

		public override void InitDialog()
		{
			base.InitDialog();

			SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);

			// Copies labels from the file selection form, so that form must already exist when
			// this dialog opens.
			this.btHolzdaten.Text = Globals.theApp.formSelFile.btHolzdaten.Text;
			this.btSchichtholz.Text = Globals.theApp.formSelFile.btSchichtholz.Text;
			this.btHoehen.Text = Globals.theApp.formSelFile.btHoehen.Text;
			this.btAusdruck.Text = Globals.theApp.formSelFile.btAusdruck.Text;

			string sLines = null;
			string sTitle = null;

			Globals.theApp.KonfigGrid(5, gridFiles, ref node_auswahl_liste_felder, ref sLines, ref sTitle);

			this.lbHeader.Text = sTitle;
			this.lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

			// The previously marked jacket record, used further down to reselect its row.
			Globals.theApp.id_Mantel = Globals.theApp.dsKopfdaten.Load("SEL_MV").lVal;

			string sFilter = "ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3";
			Globals.theApp.dsManteldaten.Reset(sFilter);

			this.gridFiles.Rows.Clear();
			this.gridFiles.Columns.Clear();

			for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
			{
				Resco.Controls.SmartGrid.Column newColumn = new Resco.Controls.SmartGrid.Column();

				newColumn.HeaderText = Globals.theApp.GetKonfigString(null, node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText);
				newColumn.HeaderStyle = "HeaderStyle";
				// Spaltenbreite im Grid ist von der Konfiguration abhängig
				newColumn.Width = newColumn.MinimumWidth = (int)((this.gridFiles.Width * (Globals.theApp.ConvertToDouble(node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText)) / 1000) + 0.5);
				// Ausrichtung im Grid ist von der Konfiguration abhängig
				newColumn.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
				// An empty or unrecognised Ausrichtung leaves the centred default set above.
				if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText != "")
					if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links")
						newColumn.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
					else if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts")
						newColumn.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
					else if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "mittig")
						newColumn.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;

				// The last column stretches to take up whatever width the per-mille values leave
				// over.
				if (i == node_auswahl_liste_felder.Count - 1)
					newColumn.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;

				// "Aus" and "Zeile" switch column lines off; "Spalte", any other value and null
				// keep them on.
				if (sLines == "Aus")
					newColumn.GridLine = false;
				else if (sLines == "Spalte")
					newColumn.GridLine = true;
				else if (sLines == "Zeile")
					newColumn.GridLine = false;
				else
					newColumn.GridLine = true;

				this.gridFiles.Columns.Add(newColumn);
			}


			// One grid row is added per jacket record in dataset order, so grid row i corresponds
			// to dataset index i, which SetFile relies on.
			Globals.theApp.dsManteldaten.MoveFirst();
			while (!Globals.theApp.dsManteldaten.Eof)
			{
				// The lookup below replaces the dataset's contents, so the cursor position is
				// saved and restored after sFilter is reapplied; without that, MoveNext would walk
				// the timber records instead.
				int position = Globals.theApp.dsManteldaten.Index;

				// With a Polter list, the Polter number alone identifies the timber record;
				// otherwise Los and Polter must both match.
				if (Globals.bPolterListe)
				{
					Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File +
						" AND ID_TYPE = 1" +
						" AND POLTER = " + Globals.theApp.dsManteldaten.Load("POLTER").lVal);
				}
				else
				{
					Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File +
						" AND ID_TYPE = 1" +
						" AND LOS = " + Globals.theApp.dsManteldaten.Load("LOS").lVal +
						" AND POLTER = " + Globals.theApp.dsManteldaten.Load("POLTER").lVal);
				}

				string strHA = "";
				string strHS = "";
				string strGKL = "";

				// Only the first matching timber record is used; if none exists, the three cells
				// stay empty.
				if (!Globals.theApp.dsManteldaten.Eof)
				{
					strHA = Globals.theApp.dsManteldaten.Load("HA").GetNoSpacesValue();
					strHS = Globals.theApp.dsManteldaten.Load("HS").GetNoSpacesValue();
					strGKL = Globals.theApp.dsManteldaten.Load("GKL").GetNoSpacesValue();
				}

				Globals.theApp.dsManteldaten.Reset(sFilter);
				Globals.theApp.dsManteldaten.Index = position;


                string[] tmpString = new string[node_auswahl_liste_felder.Count];
               

                for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
				{
					// HA, HS and GKL columns take the values from the timber record, and every
					// other configured name is read from the jacket record itself.
					if (node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "HA")
						tmpString[i] = strHA;
					else if (node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "HS")
						tmpString[i] = strHS;
					else if (node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "GKL")
						tmpString[i] = strGKL;
					else
						tmpString[i] = Globals.theApp.dsManteldaten.Load(node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
				}

				Resco.Controls.SmartGrid.Row newRow = new Resco.Controls.SmartGrid.Row(tmpString);
				newRow.Height = this.gridFiles.RowHeight;
				this.gridFiles.Rows.Add(newRow);

				// Identity is compared after the index has been restored, so it belongs to the
				// jacket record just added as a row.
				if (Globals.theApp.id_Mantel == Globals.theApp.dsManteldaten.Identity)
					this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;

				Globals.theApp.dsManteldaten.MoveNext();
			}
			

			this.gridFiles.Refresh();

			// When no row matches the stored id_Mantel, the first row is marked so that Enter
			// works without touching the grid.
			if (this.gridFiles.ActiveRowIndex == -1)
				if (this.gridFiles.Rows.Count > 0)
					this.gridFiles.ActiveRowIndex = 0;

			this.gridFiles.Focus();

			// Navigation buttons are hidden first and shown again only if some tab of the file
			// selection configuration has a key with the matching function.
			this.btHolzdaten.Visible = false;
			this.btSchichtholz.Visible = false;
			this.btHoehen.Visible = false;

			this.btAusdruck.Visible = Globals.theApp.bBenutzerfuerung;
			this.btLoeschen.Visible = !Globals.theApp.bBenutzerfuerung;

			for (int i = 0; i < Globals.theApp.formSelFile.node_kartenreiter_liste_tab.Count; i++)
			{
				XmlNode node_kartenreiter_tab = Globals.theApp.formSelFile.node_kartenreiter_liste_tab[i];
				XmlNodeList node_kartenreiter_tab_taste_liste = Globals.theApp.formSelFile.node_kartenreiter_liste_tab[i].SelectNodes("Taste");

				for (int j = 0; j < node_kartenreiter_tab_taste_liste.Count; j++)
				{
					if (node_kartenreiter_tab_taste_liste[j].SelectSingleNode("Funktion").InnerText == "Rundholz")
						this.btHolzdaten.Visible = true;
					if (node_kartenreiter_tab_taste_liste[j].SelectSingleNode("Funktion").InnerText == "Schichtholz")
						this.btSchichtholz.Visible = true;
					if (node_kartenreiter_tab_taste_liste[j].SelectSingleNode("Funktion").InnerText == "Sektions-Über")
						this.btHoehen.Visible = true;
				}
			}

			// The buttons are shifted left into the slots of hidden ones. Heights must take
			// Schichtholz's old Left before Schichtholz moves, otherwise both would land in the
			// same slot. Both first go back to their own slots, since this runs on every visit.
			int step = this.btHolzdaten.Left - this.btLoeschen.Left;
			// Landscape example: step = 534 - 366 = 168, so Schichtholz returns to 702 and Heights
			// to 870. With Holzdaten hidden, Heights moves to 702 and Schichtholz to 534. With
			// Schichtholz also hidden, Heights then moves to 534.
			this.btSchichtholz.Left = this.btHolzdaten.Left + step;
			this.btHoehen.Left = this.btSchichtholz.Left + step;
			if (!this.btHolzdaten.Visible)
			{
				this.btHoehen.Left = this.btSchichtholz.Left;
				this.btSchichtholz.Left = this.btHolzdaten.Left;
			}

			if (!this.btSchichtholz.Visible)
				this.btHoehen.Left = this.btSchichtholz.Left;
		}

		/// <summary>
		/// Returns false and changes nothing when there are no records or no marked row; otherwise
		/// it loads the marked record into the shared globals and saves its id in the header.
		/// </summary>
		private bool SetFile()
		{
			if (Globals.theApp.dsManteldaten.RecordCount > 0)
			{
				if (this.gridFiles.ActiveRowIndex > -1)
				{
					Globals.theApp.dsManteldaten.Index = this.gridFiles.ActiveRowIndex;
					Globals.theApp.dsManteldaten.Read();

					Globals.theApp.lPolter = Globals.theApp.dsManteldaten.Field("POLTER").lVal;
					Globals.theApp.lLos = Globals.theApp.dsManteldaten.Field("LOS").lVal;
					Globals.theApp.id_Mantel = Globals.theApp.dsManteldaten.Identity;

					Globals.theApp.dsKopfdaten.Read();

					Globals.theApp.dsKopfdaten.Field("SEL_MV").lVal = Globals.theApp.id_Mantel;
					// Marks the header as changed with the UTC time in yyyyMMdd_HHmmss form.
					Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
					Globals.theApp.dsKopfdaten.SaveDs();

					return true;
				}
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// Opens the marked jacket measurement, or asks the user to mark one and returns focus to
		/// the grid.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				Globals.theApp.SwitchToForm("FormMantel");
			}
			else
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Mantelauswahl", "Eine Mantelvermessung muss vorher markiert werden!"));
				this.gridFiles.Focus();
			}
		}

		/// <summary>
		/// With automatic backup enabled, data is saved under the suffix _Auto_MV before returning
		/// to file selection.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.bAutoBackup)
				Globals.theApp.Sichern(true, "_Auto_MV");

			Globals.theApp.SwitchToForm("FormSelFile");
		}

		/// <summary>
		/// Prepares the globals for a new measurement: lLos becomes the Los of the last timber
		/// record of the file, or stays -1 when there is none, and lPolter comes from m_lNextPol
		/// after dsPolterdaten has been narrowed to the file (and Los).
		/// </summary>
		public void btNeu_Click(object sender, EventArgs e)
		{
			if (!Globals.bPolterListe)
			{
				Globals.theApp.lLos = -1;

				// This leaves dsManteldaten filtered on timber records rather than on the jacket
				// filter of InitDialog.
				Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1");
				Globals.theApp.dsManteldaten.MoveLast();
				if (!Globals.theApp.dsManteldaten.Eof)
				{
					Globals.theApp.lLos = Globals.theApp.dsManteldaten.Load("LOS").lVal;
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.ConvertToInt(Globals.theApp.lLos).ToString());
				}
				else
				{
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				}
			}
			else
			{
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			}

			Globals.theApp.lPolter = Globals.theApp.m_lNextPol();

			Globals.theApp.SwitchToForm("FormMantel");
		}

		#region btDel_Click

		/// <summary>
		/// SetFile runs first so that lPolter, lLos and id_Mantel describe the marked row before
		/// anything is deleted.
		/// </summary>
		private void btLoeschen_Click(object sender, System.EventArgs e)
		{
			if (SetFile())
			{
				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Mantelauswahl", "Mantelvermessung wirklich löschen?")) == DialogResult.Yes)
				{
					if (Globals.bPolterListe)
					{
						// The DELETE has no ID_TYPE condition, so records of every type with this
						// Polter (and Los) in the file are removed, not only the jacket record.
						Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File.ToString() + " AND POLTER = " + Globals.theApp.lPolter.ToString());
						Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
					}
					else
					{
						Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString() + " AND POLTER = " + Globals.theApp.lPolter.ToString());
						Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
					}

					Globals.theApp.DeletePolter(Globals.theApp.lPolter);

					// Rebuilds the grid. SEL_MV still holds the deleted id, so no row matches and
					// InitDialog marks the first remaining row.
					this.InitDialog();

					if (gridFiles.ActiveRowIndex == -1)
						if (gridFiles.Rows.Count > 0)
							gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
				}
			}
			else
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Mantelauswahl", "Eine Mantelvermessung muss vorher markiert werden!"));
				this.gridFiles.Focus();
			}
		}

		#endregion btDel_Click

		#region Bildlauf

		/// <summary>
		/// Pages up by the number of whole rows that fit in the grid, e.g. height 360 and row
		/// height 40 give 9; from row 5 this clamps to row 0.
		/// </summary>
		private void btAnfang_Click(object sender, System.EventArgs e)
		{
			int iRows = this.gridFiles.Height / this.gridFiles.RowHeight;
			if ((this.gridFiles.ActiveRowIndex - iRows) >= 0)
				this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex - iRows;
			else
				this.gridFiles.ActiveRowIndex = 0;
		}

		/// <summary>
		/// Pages down by the same row count and clamps to the last row; on an empty grid this sets
		/// the index to -1.
		/// </summary>
		private void btEnde_Click(object sender, EventArgs e)
		{
			int iRows = this.gridFiles.Height / this.gridFiles.RowHeight;
			if ((this.gridFiles.ActiveRowIndex + iRows) < this.gridFiles.Rows.Count)
				this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex + iRows;
			else
				this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
		}

		#endregion Bildlauf

		#region Törns

		/// <summary>
		/// Opens timber entry with type 1 and id_Waldort -2; timer2 is started only after the form
		/// switch, with a 100 ms interval.
		/// </summary>
		private void btHolzdaten_Click(object sender, EventArgs e)
		{
			Globals.theApp.CheckDatum(3, 0);

			Globals.theApp.id_Waldort = -2;
			Globals.theApp.bFind = false;
			Globals.theApp.bUmbuch = false;
			Globals.theApp.formHolz.idType = 1;

			Globals.theApp.SwitchToForm("FormHolz");

			Globals.theApp.formHolz.timer2.Interval = 100;
			Globals.theApp.formHolz.timer2.Enabled = true;
		}

		/// <summary>
		/// Same as the timber button but with type 2 and without the CheckDatum call.
		/// </summary>
		private void btSchichtholz_Click(object sender, EventArgs e)
		{
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.bFind = false;
			Globals.theApp.bUmbuch = false;
			Globals.theApp.formHolz.idType = 2;

			Globals.theApp.SwitchToForm("FormHolz");
		}

		/// <summary>
		/// Opens height selection with lPolter reset to 0.
		/// </summary>
		private void btHoehen_Click(object sender, EventArgs e)
		{
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.lPolter = 0;
			Globals.theApp.SwitchToForm("FormSelHoehe");
		}

		#endregion Törns

		/// <summary>
		/// Routes the form's generic delete key to the same confirmation and delete path as the
		/// button.
		/// </summary>
		protected override void btDel_Click(object sender, EventArgs e)
		{
			btLoeschen_Click(sender, e);
		}

		private void btAusdruck_Click(object sender, EventArgs e)
		{
			// The result of SetFile is not checked, so the settings page 14 opens even when no row
			// is marked.
			SetFile();
			Globals.theApp.CheckDatum(3, 0);

			Globals.theApp.id_Waldort = -2;

			Globals.theApp.SwitchToForm("FormEinstellungen", 14);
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
