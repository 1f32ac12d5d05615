/*
 * Lists the lots of the current file in a grid whose columns and keys come from the XML
 * configuration, and hands the chosen lot on to other forms. InitDialog rebuilds the grid on every
 * entry, so that grid row i always matches record i of dsLosdaten. SetFile maps the active row
 * back to that record and stores its identity in Globals.theApp.id_Los. The key handlers then
 * either switch to FormKopf with id_Kopf, switch to FormEvalDisp, or delete the record. Hilf keeps
 * the form to return to when the close key is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sense;
using Resco.Controls.SmartGrid;

namespace Rundholz
{
	/// <summary>
	/// Lot overview: the lots of the current list (Losdaten); from here the lot header data
	/// (FormKopf with id_Los) are opened, lots are added and deleted and the lot sum is shown.
	/// </summary>
	public class FormSelLos : Sense.FormKeyb
	{
		/// <summary>
		/// Column definitions filled by KonfigGrid in InitDialog. Each node supplies Ueberschrift,
		/// Breite, Ausrichtung and Name, and both the column loop and the row loop read it, so
		/// KonfigGrid must run first.
		/// </summary>
		private XmlNodeList node_auswahl_liste_felder = null;
		/// <summary>
		/// Tab nodes of the key configuration, reloaded on every KonfigTabs call.
		/// </summary>
		private XmlNodeList node_kartenreiter_liste_tab = null;

		private Sense.MyGrid gridFiles;
		private Sense.MyLabel lbListe;
		public Sense.MyButton btLosdaten;
		public Sense.MyButton btKopf2;
		public Sense.MyButton btKopf3;
		public Sense.MyButton btKopf4;
		public Sense.MyButton btKopf5;
		public Sense.MyButton btKopf6;
		private Sense.MyButton btNeu;
		private Sense.MyButton btLoeschen;
		private Sense.MyButton btSumme;
		private Sense.ButtonKeyb btEnde;
		private Sense.ButtonKeyb btAnfang;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormSelLos(Sense.ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			lbHeader.Text = "Los-Übersicht";
			btNeu.ImageDefault = Globals.theApp.bmpNew;
			btLoeschen.ImageDefault = Globals.theApp.bmpDelete;
			btNeu.ImageBackground = Globals.theApp.GetButtonBackground("Neu");
			btLoeschen.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
			btSumme.ImageBackground = Globals.theApp.GetButtonBackground("Übersicht");
			// Fixed layout per orientation; KonfigTabs sets position and width of the configured keys.
			Sense.MyButton[] tasten = { btLosdaten, btKopf2, btKopf3, btKopf4, btKopf5, btKopf6, btNeu, btLoeschen, btSumme };
			if (theApp.orientation == Sense.ClassAppBase.Orientation.landscape)
			{
				lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
				// The grid loses iFixHeight in height, and the key row moves up by the same
				// amount, so the two stay adjacent.
				gridFiles.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);
				for (int i = 0; i < tasten.Length; i++)
					tasten[i].Bounds = new Rectangle(10 + i * 112, 435 - Globals.iFixHeight, 108, 125);
			}
			else
			{
				lbListe.Bounds = new Rectangle(0, 50, 600, 30);
				gridFiles.Bounds = new Rectangle(5, 90, 590, 677);
				for (int i = 0; i < tasten.Length; i++)
					tasten[i].Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
			}
		}

		public override void InitDialog()
		{
			base.InitDialog();

			SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);

			// Hilf remembers the caller (1 Rundholz, 2 Mantel, 3 Sektion, else list selection);
			// returning from the lot header or lot sum keeps it.
			if (Globals.theApp.oldForm != Globals.theApp.formKopf && Globals.theApp.oldForm != Globals.theApp.formEvalDisp)
			{
				if (Globals.theApp.oldForm == Globals.theApp.formHolz) Hilf = 1;
				else if (Globals.theApp.oldForm == Globals.theApp.formMantel) Hilf = 2;
				else if (Globals.theApp.oldForm == Globals.theApp.formHoeheBer) Hilf = 3;
				else Hilf = 0;
			}

			string strLineMode = null;
			string strUeberschrift = null;
			// Supplies the column nodes, the grid line mode and the heading; the heading replaces
			// the fixed text set in the constructor.
			Globals.theApp.KonfigGrid(2, gridFiles, ref node_auswahl_liste_felder, ref strLineMode, ref strUeberschrift);
			lbHeader.Text = strUeberschrift;
			// The label joins FormKopf's list caption with the LISTE field of the header data.
			lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

			// Only the configured keys (and, of the header keys, the active ones) are shown.
			btLosdaten.Visible = btKopf2.Visible = btKopf3.Visible = btKopf4.Visible = btKopf5.Visible = btKopf6.Visible = btNeu.Visible = btLoeschen.Visible = btSumme.Visible = false;
			// Must follow the hiding line, because it makes visible again only the keys that the
			// configuration names and GetButton accepts.
			KonfigTabs();

			// Limits dsLosdaten to the lots of the current file; the row loop below and SetFile
			// both index into this filtered set.
			Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);

			// Clearing first keeps repeated InitDialog calls from adding duplicate columns or
			// rows.
			gridFiles.Rows.Clear();
			gridFiles.Columns.Clear();
			for (int j = 0; j < node_auswahl_liste_felder.Count; j++)
			{
				Column column = new Column();
				column.HeaderText = Globals.theApp.GetKonfigString(null, node_auswahl_liste_felder[j].SelectSingleNode("Ueberschrift").InnerText);
				column.HeaderStyle = "HeaderStyle";
				// width in per mille of the grid width
				column.Width = column.MinimumWidth = (int)((double)gridFiles.Width * Globals.theApp.ConvertToDouble(node_auswahl_liste_felder[j].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
				column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
				// Columns are centred by default; only "links" or "rechts" override this.
				if (node_auswahl_liste_felder[j].SelectSingleNode("Ausrichtung").InnerText == "links")
					column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
				else if (node_auswahl_liste_felder[j].SelectSingleNode("Ausrichtung").InnerText == "rechts")
					column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
				// The last column takes the remaining width, so rounding of the per mille widths
				// leaves no gap.
				if (j == node_auswahl_liste_felder.Count - 1)
					column.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
				// Grid lines are off for "Aus" or "Zeile"; any other value, including null, turns
				// them on.
				column.GridLine = !(strLineMode == "Aus" || strLineMode == "Zeile");
				gridFiles.Columns.Add(column);
			}

			// Grid row i is record i of dsLosdaten (SetFile relies on this).
			Globals.theApp.dsLosdaten.MoveFirst();
			while (!Globals.theApp.dsLosdaten.Eof)
			{
				string[] values = new string[node_auswahl_liste_felder.Count];
				for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
					values[i] = Globals.theApp.dsLosdaten.Load(node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
				Row row = new Row(values);
				row.Height = gridFiles.RowHeight;
				gridFiles.Rows.Add(row);
				// Reselects the lot held in id_Los, so returning from FormKopf or FormEvalDisp
				// shows the same lot as active.
				if (Globals.theApp.id_Los == Globals.theApp.dsLosdaten.Identity)
					gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
				Globals.theApp.dsLosdaten.MoveNext();
			}
			gridFiles.Refresh();

			// id_Los -1: no lot preselected, so the first row
			if (gridFiles.ActiveRowIndex == -1 && gridFiles.Rows.Count > 0)
				gridFiles.ActiveRowIndex = 0;
			gridFiles.Focus();
		}

		/// <summary>
		/// Moves dsLosdaten to the lot of the active row; false for an empty list.
		/// </summary>
		private bool SetFile()
		{
			// Also false when rows exist but none is active.
			if (Globals.theApp.dsLosdaten.RecordCount > 0 && gridFiles.ActiveRowIndex > -1)
			{
				// Uses the row index directly as the record index, which only holds while the grid
				// and record order match.
				Globals.theApp.dsLosdaten.Index = gridFiles.ActiveRowIndex;
				Globals.theApp.dsLosdaten.Read();
				// Other forms read the chosen lot through id_Los.
				Globals.theApp.id_Los = Globals.theApp.dsLosdaten.Identity;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Opens the lot header id_Kopf (1…6) of the chosen lot.
		/// </summary>
		private void OpenKopf(int id_Kopf)
		{
			// With no chosen lot the key does nothing and the form stays open.
			if (!SetFile())
				return;
			Globals.theApp.id_Kopf = id_Kopf;
			Globals.theApp.SwitchToForm("FormKopf", 0);
		}

		public void btLosdaten_Click(object sender, EventArgs e) { OpenKopf(1); }
		public void btKopf2_Click(object sender, EventArgs e) { OpenKopf(2); }
		public void btKopf3_Click(object sender, EventArgs e) { OpenKopf(3); }
		public void btKopf4_Click(object sender, EventArgs e) { OpenKopf(4); }
		public void btKopf5_Click(object sender, EventArgs e) { OpenKopf(5); }
		public void btKopf6_Click(object sender, EventArgs e) { OpenKopf(6); }

		/// <summary>
		/// id_Los -1 makes FormKopf add a new lot.
		/// </summary>
		public void btNeu_Click(object sender, EventArgs e)
		{
			Globals.theApp.id_Los = -1;
			// A new lot always starts in lot header 1, whatever row is selected; SetFile is not
			// called.
			Globals.theApp.id_Kopf = 1;
			Globals.theApp.SwitchToForm("FormKopf", 0);
		}

		public override void btEnter_Click(object sender, EventArgs e)
		{
			// Enter behaves like the first lot header key.
			btLosdaten_Click(sender, e);
		}

		public override void btClose_Click(object sender, EventArgs e)
		{
			// Hilf chooses the return target; 0 and any unknown value go back to the file
			// selection.
			if (Hilf == 1) Globals.theApp.SwitchToForm("FormHolz");
			else if (Hilf == 2) Globals.theApp.SwitchToForm("FormMantel");
			else if (Hilf == 3) Globals.theApp.SwitchToForm("FormHoeheBer");
			else Globals.theApp.SwitchToForm("FormSelFile");
		}

		/// <summary>
		/// A lot can only be deleted while no wood, Mantel, section or
		/// pile data belong to it.
		/// </summary>
		private void btLoeschen_Click(object sender, EventArgs e)
		{
			if (!SetFile())
				return;
			// The filter limits the check to the chosen lot of the current file. Example: id_File
			// 7 and LOS 3 give "ID_FILE = 7 AND LOS = 3".
			string filter = "ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.ConvertToLong(Globals.theApp.dsLosdaten.Load("LOS").lVal);
			Globals.theApp.dsHolzdaten.Reset(filter);
			Globals.theApp.dsManteldaten.Reset(filter);
			Globals.theApp.dsSektionsdaten.Reset(filter);
			Globals.theApp.dsPolterdaten.Reset(filter);
			// A single record in any of the four tables blocks deletion; the user only gets a
			// message.
			if (Globals.theApp.dsHolzdaten.RecordCount > 0 || Globals.theApp.dsManteldaten.RecordCount > 0 || Globals.theApp.dsSektionsdaten.RecordCount > 0 || Globals.theApp.dsPolterdaten.RecordCount > 0)
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Losauswahl", "Los löschen nicht möglich, da diesem Daten zugeordnet sind!"));
			else if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Losauswahl", "Soll das gewählte Los wirklich gelöscht werden?")) == DialogResult.Yes)
			{
				// Record and grid row are removed together so that the order stays the same.
				Globals.theApp.dsLosdaten.DeleteDs();
				// The active index still points at the deleted record's row, because SetFile took
				// the record from it.
				gridFiles.Rows.RemoveAt(gridFiles.ActiveRowIndex);
				gridFiles.Refresh();
				// If the removal leaves no active row but rows remain, the last row is selected.
				if (gridFiles.ActiveRowIndex == -1 && gridFiles.Rows.Count > 0)
					gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
				// No lot stays chosen after a deletion, so a later InitDialog falls back to the
				// first row.
				Globals.theApp.id_Los = -1;
			}
			// Runs after every check or deletion and replaces the lot filter with the whole file.
			Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			gridFiles.Focus();
		}

		/// <summary>
		/// Lot sum of the chosen lot (FormEvalDisp tells the caller by oldForm).
		/// </summary>
		private void btSumme_Click(object sender, EventArgs e)
		{
			if (SetFile())
				Globals.theApp.SwitchToForm("FormEvalDisp");
		}

		protected override void btDel_Click(object sender, EventArgs e)
		{
			// The delete key follows the same checks and confirmation as the Löschen key.
			btLoeschen_Click(sender, e);
		}

		/// <summary>
		/// Pages up by the number of visible rows.
		/// </summary>
		private void btAnfang_Click(object sender, EventArgs e)
		{
			// Example: grid height 360 and RowHeight 40 give 9 rows per page. From active row 5
			// that would be -4, so row 0 is chosen instead.
			int iRows = gridFiles.Height / gridFiles.RowHeight;
			if (gridFiles.ActiveRowIndex - iRows >= 0)
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex - iRows;
			else
				gridFiles.ActiveRowIndex = 0;
		}

		private void btEnde_Click(object sender, EventArgs e)
		{
			// Example: with 20 rows and 9 per page, active row 5 moves to 14, and active row 15 is
			// clamped to row 19.
			int iRows = gridFiles.Height / gridFiles.RowHeight;
			if (gridFiles.ActiveRowIndex + iRows < gridFiles.Rows.Count)
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex + iRows;
			else
				gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
		}

		/// <summary>
		/// Maps the configuration's function names to the keys; the lot header keys only when
		/// their lot header is configured (Active, set by App.KonfigKopf).
		/// </summary>
		private Sense.MyButton GetButton(string strTaste)
		{
			// Header keys whose Active flag is false, and unknown function names, give null, so
			// KonfigTabs skips them and they stay hidden.
			switch (strTaste)
			{
				case "Los-Neu": return btNeu;
				case "Los-Löschen": return btLoeschen;
				case "Los-Summe": return btSumme;
				case "Loskopf1": if (btLosdaten.Active) return btLosdaten; break;
				case "Loskopf2": if (btKopf2.Active) return btKopf2; break;
				case "Loskopf3": if (btKopf3.Active) return btKopf3; break;
				case "Loskopf4": if (btKopf4.Active) return btKopf4; break;
				case "Loskopf5": if (btKopf5.Active) return btKopf5; break;
				case "Loskopf6": if (btKopf6.Active) return btKopf6; break;
			}
			return null;
		}

		/// <summary>
		/// Keys from Oberflaeche/Auswahl/Los-Uebersicht/Menue/Tab/Taste (Funktion, Position, Breite,
		/// Text); position and width in per mille of the screen width.
		/// </summary>
		private void KonfigTabs()
		{
			XmlNode node_reiter = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Los-Uebersicht");
			node_kartenreiter_liste_tab = node_reiter.SelectSingleNode("Menue").SelectNodes("Tab");
			for (int i = 0; i < node_kartenreiter_liste_tab.Count; i++)
			{
				XmlNodeList nodeTaste = node_kartenreiter_liste_tab[i].SelectNodes("Taste");
				for (int j = 0; j < nodeTaste.Count; j++)
				{
					Sense.MyButton btTaste = GetButton(nodeTaste[j].SelectSingleNode("Funktion").InnerText);
					if (btTaste == null)
						continue;
					// Left edge and width are per mille of iDefaultWidth times fFactorX, while top
					// and height keep the constructor's values. Example: 1024 * 1.0 with Position
					// 250 gives 256; with Breite 100 it gives 102, because the cast truncates.
					btTaste.Bounds = new Rectangle((int)(Globals.theApp.iDefaultWidth * Globals.theApp.fFactorX * Globals.theApp.ConvertToDouble(nodeTaste[j].SelectSingleNode("Position").InnerText) / 1000), btTaste.Top,
						(int)(Globals.theApp.iDefaultWidth * Globals.theApp.fFactorX * Globals.theApp.ConvertToDouble(nodeTaste[j].SelectSingleNode("Breite").InnerText) / 1000), btTaste.Height);
					// The header keys carry the text of their lot header (App.KonfigKopf).
					if (nodeTaste[j].SelectSingleNode("Text").InnerText != "" && !nodeTaste[j].SelectSingleNode("Funktion").InnerText.StartsWith("Loskopf"))
						btTaste.Text = nodeTaste[j].SelectSingleNode("Text").InnerText;
					// Only keys that reach this line are shown again; InitDialog hid all of them
					// beforehand.
					btTaste.Visible = true;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridFiles = new Sense.MyGrid();
			this.lbListe = new Sense.MyLabel();
			this.btLosdaten = new Sense.MyButton();
			this.btKopf2 = new Sense.MyButton();
			this.btKopf3 = new Sense.MyButton();
			this.btKopf4 = new Sense.MyButton();
			this.btKopf5 = new Sense.MyButton();
			this.btKopf6 = new Sense.MyButton();
			this.btNeu = new Sense.MyButton();
			this.btLoeschen = new Sense.MyButton();
			this.btSumme = new Sense.MyButton();
			this.btEnde = new Sense.ButtonKeyb();
			this.btAnfang = new Sense.ButtonKeyb();
			this.SuspendLayout();
			// 
			// gridFiles
			// 
			this.gridFiles.ActiveColumnIndex = -1;
			this.gridFiles.ActiveRowIndex = -1;
			this.gridFiles.AllowResize = false;
			this.gridFiles.BackgroundColor = System.Drawing.Color.DarkGray;
			this.gridFiles.FullRowSelect = true;
			this.gridFiles.HeaderVistaStyle = false;
			this.gridFiles.KeyNavigation = true;
			this.gridFiles.Location = new System.Drawing.Point(16, 62);
			this.gridFiles.Name = "gridFiles";
			this.gridFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gridFiles.SelectionVistaStyle = false;
			this.gridFiles.Size = new System.Drawing.Size(688, 300);
			this.gridFiles.TabIndex = 0;
			this.gridFiles.TouchScrolling = true;
			// 
			// lbListe
			// 
			this.lbListe.Enabled = false;
			this.lbListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbListe.Location = new System.Drawing.Point(16, 17);
			this.lbListe.Name = "lbListe";
			this.lbListe.Size = new System.Drawing.Size(52, 13);
			this.lbListe.Style = 1;
			this.lbListe.TabIndex = 37;
			this.lbListe.Text = "Liste";
			// 
			// btLosdaten
			// 
			this.btLosdaten.Active = true;
			this.btLosdaten.BackgroundOpacity = 0.5D;
			this.btLosdaten.BorderColor = System.Drawing.Color.Transparent;
			this.btLosdaten.BorderCornerSize = 10;
			this.btLosdaten.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btLosdaten.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLosdaten.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btLosdaten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLosdaten.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
			this.btLosdaten.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btLosdaten.Location = new System.Drawing.Point(16, 381);
			this.btLosdaten.Name = "btLosdaten";
			this.btLosdaten.PressedBackColor = System.Drawing.Color.DimGray;
			this.btLosdaten.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btLosdaten.Size = new System.Drawing.Size(71, 72);
			this.btLosdaten.StretchImage = true;
			this.btLosdaten.Style = 2;
			this.btLosdaten.TabIndex = 40;
			this.btLosdaten.TabStop = false;
			this.btLosdaten.Text = "Losdaten";
			this.btLosdaten.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btLosdaten.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btLosdaten.Click += new System.EventHandler(this.btLosdaten_Click);
			// 
			// btKopf2
			// 
			this.btKopf2.Active = true;
			this.btKopf2.BackgroundOpacity = 0.5D;
			this.btKopf2.BorderColor = System.Drawing.Color.Transparent;
			this.btKopf2.BorderCornerSize = 10;
			this.btKopf2.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btKopf2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btKopf2.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btKopf2.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
			this.btKopf2.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btKopf2.Location = new System.Drawing.Point(93, 381);
			this.btKopf2.Name = "btKopf2";
			this.btKopf2.PressedBackColor = System.Drawing.Color.DimGray;
			this.btKopf2.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf2.Size = new System.Drawing.Size(71, 72);
			this.btKopf2.StretchImage = true;
			this.btKopf2.Style = 2;
			this.btKopf2.TabIndex = 41;
			this.btKopf2.TabStop = false;
			this.btKopf2.Text = "Kopf 2";
			this.btKopf2.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btKopf2.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btKopf2.Click += new System.EventHandler(this.btKopf2_Click);
			// 
			// btKopf3
			// 
			this.btKopf3.Active = true;
			this.btKopf3.BackgroundOpacity = 0.5D;
			this.btKopf3.BorderColor = System.Drawing.Color.Transparent;
			this.btKopf3.BorderCornerSize = 10;
			this.btKopf3.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btKopf3.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btKopf3.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btKopf3.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
			this.btKopf3.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btKopf3.Location = new System.Drawing.Point(170, 381);
			this.btKopf3.Name = "btKopf3";
			this.btKopf3.PressedBackColor = System.Drawing.Color.DimGray;
			this.btKopf3.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf3.Size = new System.Drawing.Size(71, 72);
			this.btKopf3.StretchImage = true;
			this.btKopf3.Style = 2;
			this.btKopf3.TabIndex = 42;
			this.btKopf3.TabStop = false;
			this.btKopf3.Text = "Kopf 3";
			this.btKopf3.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btKopf3.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btKopf3.Click += new System.EventHandler(this.btKopf3_Click);
			// 
			// btKopf4
			// 
			this.btKopf4.Active = true;
			this.btKopf4.BackgroundOpacity = 0.5D;
			this.btKopf4.BorderColor = System.Drawing.Color.Transparent;
			this.btKopf4.BorderCornerSize = 10;
			this.btKopf4.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btKopf4.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btKopf4.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btKopf4.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
			this.btKopf4.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btKopf4.Location = new System.Drawing.Point(247, 381);
			this.btKopf4.Name = "btKopf4";
			this.btKopf4.PressedBackColor = System.Drawing.Color.DimGray;
			this.btKopf4.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf4.Size = new System.Drawing.Size(71, 72);
			this.btKopf4.StretchImage = true;
			this.btKopf4.Style = 2;
			this.btKopf4.TabIndex = 43;
			this.btKopf4.TabStop = false;
			this.btKopf4.Text = "Kopf 4";
			this.btKopf4.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btKopf4.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btKopf4.Click += new System.EventHandler(this.btKopf4_Click);
			// 
			// btKopf5
			// 
			this.btKopf5.Active = true;
			this.btKopf5.BackgroundOpacity = 0.5D;
			this.btKopf5.BorderColor = System.Drawing.Color.Transparent;
			this.btKopf5.BorderCornerSize = 10;
			this.btKopf5.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btKopf5.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btKopf5.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btKopf5.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
			this.btKopf5.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btKopf5.Location = new System.Drawing.Point(324, 381);
			this.btKopf5.Name = "btKopf5";
			this.btKopf5.PressedBackColor = System.Drawing.Color.DimGray;
			this.btKopf5.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf5.Size = new System.Drawing.Size(71, 72);
			this.btKopf5.StretchImage = true;
			this.btKopf5.Style = 2;
			this.btKopf5.TabIndex = 44;
			this.btKopf5.TabStop = false;
			this.btKopf5.Text = "Kopf 5";
			this.btKopf5.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btKopf5.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btKopf5.Click += new System.EventHandler(this.btKopf5_Click);
			// 
			// btKopf6
			// 
			this.btKopf6.Active = true;
			this.btKopf6.BackgroundOpacity = 0.5D;
			this.btKopf6.BorderColor = System.Drawing.Color.Transparent;
			this.btKopf6.BorderCornerSize = 10;
			this.btKopf6.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btKopf6.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btKopf6.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btKopf6.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
			this.btKopf6.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btKopf6.Location = new System.Drawing.Point(401, 381);
			this.btKopf6.Name = "btKopf6";
			this.btKopf6.PressedBackColor = System.Drawing.Color.DimGray;
			this.btKopf6.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btKopf6.Size = new System.Drawing.Size(71, 72);
			this.btKopf6.StretchImage = true;
			this.btKopf6.Style = 2;
			this.btKopf6.TabIndex = 45;
			this.btKopf6.TabStop = false;
			this.btKopf6.Text = "Kopf 6";
			this.btKopf6.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btKopf6.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btKopf6.Click += new System.EventHandler(this.btKopf6_Click);
			// 
			// btNeu
			// 
			this.btNeu.Active = true;
			this.btNeu.BackgroundOpacity = 0.5D;
			this.btNeu.BorderColor = System.Drawing.Color.Transparent;
			this.btNeu.BorderCornerSize = 10;
			this.btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
			this.btNeu.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btNeu.Location = new System.Drawing.Point(478, 381);
			this.btNeu.Name = "btNeu";
			this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
			this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btNeu.Size = new System.Drawing.Size(71, 72);
			this.btNeu.StretchImage = true;
			this.btNeu.Style = 2;
			this.btNeu.TabIndex = 46;
			this.btNeu.TabStop = false;
			this.btNeu.Text = "Neu";
			this.btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btNeu.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
			// 
			// btLoeschen
			// 
			this.btLoeschen.Active = true;
			this.btLoeschen.BackgroundOpacity = 0.5D;
			this.btLoeschen.BorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.BorderCornerSize = 10;
			this.btLoeschen.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLoeschen.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLoeschen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
			this.btLoeschen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btLoeschen.Location = new System.Drawing.Point(555, 381);
			this.btLoeschen.Name = "btLoeschen";
			this.btLoeschen.PressedBackColor = System.Drawing.Color.DimGray;
			this.btLoeschen.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.Size = new System.Drawing.Size(71, 72);
			this.btLoeschen.StretchImage = true;
			this.btLoeschen.Style = 2;
			this.btLoeschen.TabIndex = 47;
			this.btLoeschen.TabStop = false;
			this.btLoeschen.Text = "Löschen";
			this.btLoeschen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btLoeschen.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
			// 
			// btSumme
			// 
			this.btSumme.Active = true;
			this.btSumme.BackgroundOpacity = 0.5D;
			this.btSumme.BorderColor = System.Drawing.Color.Transparent;
			this.btSumme.BorderCornerSize = 10;
			this.btSumme.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btSumme.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btSumme.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btSumme.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btSumme.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
			this.btSumme.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btSumme.Location = new System.Drawing.Point(632, 381);
			this.btSumme.Name = "btSumme";
			this.btSumme.PressedBackColor = System.Drawing.Color.DimGray;
			this.btSumme.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btSumme.Size = new System.Drawing.Size(71, 72);
			this.btSumme.StretchImage = true;
			this.btSumme.Style = 2;
			this.btSumme.TabIndex = 48;
			this.btSumme.TabStop = false;
			this.btSumme.Text = "Summe";
			this.btSumme.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btSumme.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btSumme.Click += new System.EventHandler(this.btSumme_Click);
			// 
			// btEnde
			// 
			this.btEnde.Active = true;
			this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEnde.Location = new System.Drawing.Point(449, 474);
			this.btEnde.Name = "btEnde";
			this.btEnde.Size = new System.Drawing.Size(68, 35);
			this.btEnde.Style = 1;
			this.btEnde.TabIndex = 85;
			this.btEnde.TabStop = false;
			this.btEnde.Text = "Ende";
			this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
			// 
			// btAnfang
			// 
			this.btAnfang.Active = true;
			this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAnfang.Location = new System.Drawing.Point(363, 474);
			this.btAnfang.Name = "btAnfang";
			this.btAnfang.Size = new System.Drawing.Size(68, 35);
			this.btAnfang.Style = 1;
			this.btAnfang.TabIndex = 84;
			this.btAnfang.TabStop = false;
			this.btAnfang.Text = "Anfang";
			this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
			// 
			// FormSelLos
			// 
			this.ClientSize = new System.Drawing.Size(720, 512);
			this.Controls.Add(this.btAnfang);
			this.Controls.Add(this.btEnde);
			this.Controls.Add(this.btLosdaten);
			this.Controls.Add(this.btKopf2);
			this.Controls.Add(this.btKopf3);
			this.Controls.Add(this.btKopf4);
			this.Controls.Add(this.btKopf5);
			this.Controls.Add(this.btKopf6);
			this.Controls.Add(this.btNeu);
			this.Controls.Add(this.btLoeschen);
			this.Controls.Add(this.btSumme);
			this.Controls.Add(this.gridFiles);
			this.Controls.Add(this.lbListe);
			this.Name = "FormSelLos";
			this.ShowCloseButton = true;
			this.ResumeLayout(false);

		}
		#endregion

	}
}
