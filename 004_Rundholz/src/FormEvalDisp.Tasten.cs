/*
 * Button handlers for an evaluation display: they switch to other forms through
 * Globals.theApp.SwitchToForm, step through lot records in dsLosdaten when iOrigin is 3, cycle the
 * ANSICHT_VORSCHAU setting, and scroll the visible grid by pages. btLeft and btRight route to the
 * previous and next handlers. Each lot step sets lLos and then calls NewInit to rebuild the
 * display. InitializeComponent creates the controls and wires their Click events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;


namespace Rundholz
{
	public partial class FormEvalDisp : FormKeyb
	{
		/// <summary>
		/// Opens the price form only when dsPreisdaten has records; otherwise the click does
		/// nothing.
		/// </summary>
		public void btPreiseingabe_Click(object sender, System.EventArgs e)
		{
		    if (Globals.theApp.dsPreisdaten.RecordCount > 0)
		        Globals.theApp.SwitchToForm("FormPreise");
		}

		private void btAusdruck_Click(object sender, System.EventArgs e)
		{
		    Globals.theApp.SwitchToForm("FormAusdrMenu", 0);
        }
		public override void btEnter_Click(object sender, System.EventArgs e)
		{
		    // iOrigin picks the form to return to; 3 and any value not listed open the print menu
		    // instead.
		    if (this.iOrigin == 0)
		        Globals.theApp.SwitchToForm("FormSelFile");
		    else if (this.iOrigin == 1)
		        Globals.theApp.SwitchToForm("FormSelLos");
		    else if (this.iOrigin == 2)
		        Globals.theApp.SwitchToForm("FormSelPolter");
		    else if (this.iOrigin == 4)
		        Globals.theApp.SwitchToForm("FormHolz");
            else btAusdruck_Click(sender, e);
		}

		private void btNext_Click(object sender, System.EventArgs e)
		{
			if (this.iOrigin == 3)
			{
				this.btPreiseingabe.Focus();
				// A null lLos reads as 0 here, but the HasValue check sends it to the MoveNext
				// branch.
				long query1 = lLos.GetValueOrDefault(), query2 = 0;
				// When lLos holds 0, the walk restarts at the first lot record; stepping past the
				// last record sets lLos back to 0.
				if (query1 == query2 && lLos.HasValue)
				{
					Globals.theApp.dsLosdaten.MoveFirst();
					this.lLos = Globals.theApp.dsLosdaten.Load("LOS").lVal;
				}
				else
				{
					Globals.theApp.dsLosdaten.MoveNext();
					if (!Globals.theApp.dsLosdaten.Eof)
						this.lLos = Globals.theApp.dsLosdaten.Load("LOS").lVal;
					else
						lLos = 0;
				}
				this.NewInit();
			}
		}

		private void btPrev_Click(object sender, System.EventArgs e)
		{
			if (this.iOrigin == 3)
			{
				this.btPreiseingabe.Focus();
				// Stepping back from the first record parks the cursor past the end with lLos 0.
				// From there, Next returns to the first record and Prev goes to the last, so the
				// lots cycle as first…last, 0, first.
				if (!Globals.theApp.dsLosdaten.Bof)
				{
					Globals.theApp.dsLosdaten.MovePrev();
					if (!Globals.theApp.dsLosdaten.Bof)
						this.lLos = Globals.theApp.dsLosdaten.Load("LOS").lVal;
					else
					{
						Globals.theApp.dsLosdaten.MoveLast();
						Globals.theApp.dsLosdaten.MoveNext();
						lLos = 0;
					}
				}
				else
				{
					Globals.theApp.dsLosdaten.MoveLast();
					Globals.theApp.dsLosdaten.MoveNext();
					lLos = 0;
				}
				this.NewInit();
			}
		}
		
		public override void btLeft_Click(object sender, EventArgs e)
		{
		    this.btPrev_Click(sender, e);
		}
		
		public override void btRight_Click(object sender, EventArgs e)
		{
		    this.btNext_Click(sender, e);
		}

		protected override void btDel_Click(object sender, System.EventArgs e)
		{
			if (this.iPage != 0)
			{
				// Cycles the setting 0→1→2→3→0; any other stored value resets to 0.
				if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 0)
					Globals.theApp.WriteKonfig("ANSICHT_VORSCHAU", 1);
				else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1)
					Globals.theApp.WriteKonfig("ANSICHT_VORSCHAU", 2);
				else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2)
					Globals.theApp.WriteKonfig("ANSICHT_VORSCHAU", 3);
				else
					Globals.theApp.WriteKonfig("ANSICHT_VORSCHAU", 0);
				this.NewInit();
				this.ShowPage(this.iPage);
			}
		}

		private void btAnfang_Click(object sender, System.EventArgs e)
		{
			// When several grids are visible, the last one checked wins; gridRundholz is the
			// default.
			MyGrid tmpGrid = gridRundholz;
			if (this.gridRundholz.Visible == true)
				tmpGrid = gridRundholz;
			if (this.gridSchichtholz.Visible == true)
				tmpGrid = gridSchichtholz;
			if (this.gridMantelvermessung.Visible == true)
				tmpGrid = gridMantelvermessung;
			if (this.gridHoehenvermessung.Visible == true)
				tmpGrid = gridHoehenvermessung;

			// One page is the number of whole rows that fit. For example, a height of 200 with
			// rows of 20 gives 10, and scrolling up stops at row 0.
			int iRowCount = tmpGrid.Height / tmpGrid.RowHeight;
			if (tmpGrid.TopmostRowIndex - iRowCount < 0)
				tmpGrid.TopmostRowIndex = 0;
			else
				tmpGrid.TopmostRowIndex = tmpGrid.TopmostRowIndex - iRowCount;
		}

		private void btEnde_Click(object sender, System.EventArgs e)
		{
			MyGrid tmpGrid = gridRundholz;
			if (this.gridRundholz.Visible == true)
				tmpGrid = gridRundholz;
			if (this.gridSchichtholz.Visible == true)
				tmpGrid = gridSchichtholz;
			if (this.gridMantelvermessung.Visible == true)
				tmpGrid = gridMantelvermessung;
			if (this.gridHoehenvermessung.Visible == true)
				tmpGrid = gridHoehenvermessung;

			int iRowCount = tmpGrid.Height / tmpGrid.RowHeight;
			tmpGrid.TopmostRowIndex = tmpGrid.TopmostRowIndex + iRowCount;
		}


		protected override void Dispose(bool disposing)
		{
		    if (disposing && (this.components != null))
		    {
		        this.components.Dispose();
		    }
		    // Base disposal must run after the components container is released.
		    base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.btTabMantelvermessung = new Sense.MyButton();
			this.btTabHoehenvermessung = new Sense.MyButton();
			this.btTabSchichtholz = new Sense.MyButton();
			this.btTabRundholz = new Sense.MyButton();
			this.btTabGesamtsumme = new Sense.MyButton();
			this.btAusdruck = new Sense.MyButton();
			this.btPreiseingabe = new Sense.MyButton();
			this.gridGesamtsumme = new System.Windows.Forms.RichTextBox();
			this.gridRundholz = new Sense.MyGrid();
			this.gridSchichtholz = new Sense.MyGrid();
			this.gridHoehenvermessung = new Sense.MyGrid();
			this.gridMantelvermessung = new Sense.MyGrid();
			this.btPrev = new Sense.MyButton();
			this.btNext = new Sense.MyButton();
			this.lbLos = new Sense.MyLabel();
			this.lbUeber = new Sense.MyLabel();
			this.lbKriterien = new Sense.MyLabel();
			this.lbListe = new Sense.MyLabel();
			this.btEnde = new Sense.ButtonKeyb();
			this.btAnfang = new Sense.ButtonKeyb();
			this.SuspendLayout();
			// 
			// btTabMantelvermessung
			// 
			this.btTabMantelvermessung.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btTabMantelvermessung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btTabMantelvermessung.Location = new System.Drawing.Point(515, 42);
			this.btTabMantelvermessung.Name = "btTabMantelvermessung";
			this.btTabMantelvermessung.Size = new System.Drawing.Size(115, 21);
			this.btTabMantelvermessung.Style = Sense.BtnStyle.Tab;
			this.btTabMantelvermessung.TabIndex = 31;
			this.btTabMantelvermessung.Text = "Mantel";
			this.btTabMantelvermessung.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btTabMantelvermessung.Click += new System.EventHandler(this.btTabMantelvermessung_Click);
			// 
			// btTabHoehenvermessung
			// 
			this.btTabHoehenvermessung.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btTabHoehenvermessung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btTabHoehenvermessung.Location = new System.Drawing.Point(376, 42);
			this.btTabHoehenvermessung.Name = "btTabHoehenvermessung";
			this.btTabHoehenvermessung.Size = new System.Drawing.Size(110, 21);
			this.btTabHoehenvermessung.Style = Sense.BtnStyle.Tab;
			this.btTabHoehenvermessung.TabIndex = 30;
			this.btTabHoehenvermessung.Text = "Höhen";
			this.btTabHoehenvermessung.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btTabHoehenvermessung.Click += new System.EventHandler(this.btTabHoehenvermessung_Click);
			// 
			// btTabSchichtholz
			// 
			this.btTabSchichtholz.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btTabSchichtholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btTabSchichtholz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btTabSchichtholz.Location = new System.Drawing.Point(245, 42);
			this.btTabSchichtholz.Name = "btTabSchichtholz";
			this.btTabSchichtholz.Size = new System.Drawing.Size(89, 21);
			this.btTabSchichtholz.Style = Sense.BtnStyle.Tab;
			this.btTabSchichtholz.TabIndex = 29;
			this.btTabSchichtholz.Text = "Schicht";
			this.btTabSchichtholz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btTabSchichtholz.Click += new System.EventHandler(this.btTabSchichtholz_Click);
			// 
			// btTabRundholz
			// 
			this.btTabRundholz.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btTabRundholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btTabRundholz.Location = new System.Drawing.Point(115, 42);
			this.btTabRundholz.Name = "btTabRundholz";
			this.btTabRundholz.Size = new System.Drawing.Size(89, 21);
			this.btTabRundholz.Style = Sense.BtnStyle.Tab;
			this.btTabRundholz.TabIndex = 28;
			this.btTabRundholz.Text = "Rund";
			this.btTabRundholz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btTabRundholz.Click += new System.EventHandler(this.btTabRundholz_Click);
			// 
			// btTabGesamtsumme
			// 
			this.btTabGesamtsumme.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btTabGesamtsumme.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btTabGesamtsumme.Location = new System.Drawing.Point(20, 42);
			this.btTabGesamtsumme.Name = "btTabGesamtsumme";
			this.btTabGesamtsumme.Size = new System.Drawing.Size(89, 21);
			this.btTabGesamtsumme.Style = Sense.BtnStyle.Tab;
			this.btTabGesamtsumme.TabIndex = 27;
			this.btTabGesamtsumme.Text = "Gesamt";
			this.btTabGesamtsumme.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btTabGesamtsumme.Click += new System.EventHandler(this.btTabGesamtsumme_Click);
			// 
			// btAusdruck
			// 
			this.btAusdruck.BackgroundOpacity = 0.5D;
			this.btAusdruck.BorderColor = System.Drawing.Color.Transparent;
			this.btAusdruck.BorderCornerSize = 10;
			this.btAusdruck.BorderStyle = Resco.Controls.RescoBorderStyle.None;
			this.btAusdruck.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAusdruck.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btAusdruck.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAusdruck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btAusdruck.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btAusdruck.Location = new System.Drawing.Point(197, 451);
			this.btAusdruck.Name = "btAusdruck";
			this.btAusdruck.PressedBackColor = System.Drawing.Color.DimGray;
			this.btAusdruck.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btAusdruck.Size = new System.Drawing.Size(71, 72);
			this.btAusdruck.StretchImage = true;
			this.btAusdruck.Style = Sense.BtnStyle.Menu;
			this.btAusdruck.TabIndex = 33;
			this.btAusdruck.Text = "Ausdruck";
			this.btAusdruck.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopRight;
			this.btAusdruck.Click += new System.EventHandler(this.btAusdruck_Click);
			// 
			// btPreiseingabe
			// 
			this.btPreiseingabe.BackgroundOpacity = 0.5D;
			this.btPreiseingabe.BorderColor = System.Drawing.Color.Transparent;
			this.btPreiseingabe.BorderCornerSize = 10;
			this.btPreiseingabe.BorderStyle = Resco.Controls.RescoBorderStyle.None;
			this.btPreiseingabe.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btPreiseingabe.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btPreiseingabe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btPreiseingabe.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btPreiseingabe.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btPreiseingabe.Location = new System.Drawing.Point(20, 451);
			this.btPreiseingabe.Name = "btPreiseingabe";
			this.btPreiseingabe.PressedBackColor = System.Drawing.Color.DimGray;
			this.btPreiseingabe.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btPreiseingabe.Size = new System.Drawing.Size(89, 72);
			this.btPreiseingabe.StretchImage = true;
			this.btPreiseingabe.Style = Sense.BtnStyle.Menu;
			this.btPreiseingabe.TabIndex = 36;
			this.btPreiseingabe.Text = "Preis- eingabe";
			this.btPreiseingabe.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopRight;
			this.btPreiseingabe.Click += new System.EventHandler(this.btPreiseingabe_Click);
			// 
			// gridGesamtsumme
			// 
			this.gridGesamtsumme.Location = new System.Drawing.Point(12, 95);
			this.gridGesamtsumme.Name = "gridGesamtsumme";
			this.gridGesamtsumme.ReadOnly = true;
			this.gridGesamtsumme.Size = new System.Drawing.Size(143, 58);
			this.gridGesamtsumme.TabIndex = 37;
			this.gridGesamtsumme.Text = "";
			// 
			// gridRundholz
			// 
			this.gridRundholz.HeaderVistaStyle = false;
			this.gridRundholz.SelectionVistaStyle = false;
			this.gridRundholz.Name = "gridRundholz";
			// 
			// gridSchichtholz
			// 
			this.gridSchichtholz.HeaderVistaStyle = false;
			this.gridSchichtholz.SelectionVistaStyle = false;
			this.gridSchichtholz.Name = "gridSchichtholz";
			// 
			// gridHoehenvermessung
			// 
			this.gridHoehenvermessung.HeaderVistaStyle = false;
			this.gridHoehenvermessung.SelectionVistaStyle = false;
			this.gridHoehenvermessung.Name = "gridHoehenvermessung";
			// 
			// gridMantelvermessung
			// 
			this.gridMantelvermessung.HeaderVistaStyle = false;
			this.gridMantelvermessung.SelectionVistaStyle = false;
			this.gridMantelvermessung.Name = "gridMantelvermessung";
			// 
			// btPrev
			// 
			this.btPrev.BackColor = Globals.theApp.BackColorKey;
			this.btPrev.BorderStyle = Resco.Controls.RescoBorderStyle.None;
			this.btPrev.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btPrev.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.btPrev.ForeColor = System.Drawing.Color.Black;
			this.btPrev.GradientColors = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.White, 50, 50, Resco.Controls.OutlookControls.FillDirection.Horizontal);
			this.btPrev.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, Resco.Controls.OutlookControls.FillDirection.Horizontal);
			this.btPrev.Location = new System.Drawing.Point(133, 0);
			this.btPrev.Name = "btPrev";
			this.btPrev.Size = new System.Drawing.Size(57, 36);
			this.btPrev.Style = Sense.BtnStyle.Up;
			this.btPrev.TabIndex = 42;
			this.btPrev.StretchImage = true;
			this.btPrev.Click += new System.EventHandler(this.btPrev_Click);
			// 
			// btNext
			// 
			this.btNext.BackColor = Globals.theApp.BackColorKey;
			this.btNext.BorderStyle = Resco.Controls.RescoBorderStyle.None;
			this.btNext.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btNext.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.btNext.ForeColor = System.Drawing.Color.Black;
			this.btNext.Location = new System.Drawing.Point(262, 0);
			this.btNext.Name = "btNext";
			this.btNext.Size = new System.Drawing.Size(57, 36);
			this.btNext.Style = Sense.BtnStyle.Up;
			this.btNext.TabIndex = 43;
			this.btNext.StretchImage = true;
			this.btNext.Click += new System.EventHandler(this.btNext_Click);
			// 
			// lbLos
			// 
			this.lbLos.Enabled = false;
			this.lbLos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLos.Location = new System.Drawing.Point(197, 0);
			this.lbLos.Name = "lbLos";
			this.lbLos.Size = new System.Drawing.Size(59, 36);
			this.lbLos.Style = Sense.BtnStyle.Label;
			this.lbLos.TabIndex = 44;
			this.lbLos.Text = "Los = alle";
			// 
			// lbUeber
			// 
			this.lbUeber.Enabled = false;
			this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbUeber.Location = new System.Drawing.Point(7, 0);
			this.lbUeber.Name = "lbUeber";
			this.lbUeber.Size = new System.Drawing.Size(59, 36);
			this.lbUeber.Style = Sense.BtnStyle.Label;
			this.lbUeber.TabIndex = 45;
			this.lbUeber.Text = "Kriterien:";
			this.lbUeber.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			// 
			// lbKriterien
			// 
			this.lbKriterien.Enabled = false;
			this.lbKriterien.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbKriterien.Location = new System.Drawing.Point(325, 0);
			this.lbKriterien.Name = "lbKriterien";
			this.lbKriterien.Size = new System.Drawing.Size(59, 36);
			this.lbKriterien.Style = Sense.BtnStyle.Label;
			this.lbKriterien.TabIndex = 46;
			this.lbKriterien.Text = "PNr=...";
			this.lbKriterien.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			// 
			// lbListe
			// 
			this.lbListe.BackColor = System.Drawing.Color.Transparent;
			this.lbListe.Enabled = false;
			this.lbListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbListe.Location = new System.Drawing.Point(12, 11);
			this.lbListe.Name = "lbListe";
			this.lbListe.PressedBackColor = System.Drawing.Color.PowderBlue;
			this.lbListe.PressedBorderColor = System.Drawing.Color.SteelBlue;
			this.lbListe.Size = new System.Drawing.Size(52, 13);
			this.lbListe.Style = Sense.BtnStyle.Label;
			this.lbListe.TabIndex = 38;
			this.lbListe.Text = "myLabel1";
			this.lbListe.VistaButtonInflate = new System.Drawing.Size(-4, -4);
			// 
			// btEnde
			// 
			this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEnde.Location = new System.Drawing.Point(404, 356);
			this.btEnde.Name = "btEnde";
			this.btEnde.Size = new System.Drawing.Size(68, 35);
			this.btEnde.Style = Sense.BtnStyle.Ok;
			this.btEnde.TabIndex = 85;
			this.btEnde.Text = "Ende";
			this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
			// 
			// btAnfang
			// 
			this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAnfang.Location = new System.Drawing.Point(318, 356);
			this.btAnfang.Name = "btAnfang";
			this.btAnfang.Size = new System.Drawing.Size(68, 35);
			this.btAnfang.Style = Sense.BtnStyle.Ok;
			this.btAnfang.TabIndex = 84;
			this.btAnfang.Text = "Anfang";
			this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
			// 
			// FormEvalDisp
			// 
			this.ClientSize = new System.Drawing.Size(687, 559);
			this.Controls.Add(this.btEnde);
			this.Controls.Add(this.btAnfang);
			this.Controls.Add(this.lbKriterien);
			this.Controls.Add(this.lbUeber);
			this.Controls.Add(this.lbLos);
			this.Controls.Add(this.btNext);
			this.Controls.Add(this.btPrev);
			this.Controls.Add(this.gridMantelvermessung);
			this.Controls.Add(this.gridHoehenvermessung);
			this.Controls.Add(this.gridSchichtholz);
			this.Controls.Add(this.gridRundholz);
			this.Controls.Add(this.gridGesamtsumme);
			this.Controls.Add(this.btPreiseingabe);
			this.Controls.Add(this.btAusdruck);
			this.Controls.Add(this.btTabMantelvermessung);
			this.Controls.Add(this.btTabHoehenvermessung);
			this.Controls.Add(this.btTabSchichtholz);
			this.Controls.Add(this.btTabRundholz);
			this.Controls.Add(this.btTabGesamtsumme);
			this.Controls.Add(this.lbListe);
			this.Name = "FormEvalDisp";
			this.ResumeLayout(false);

		}
	}
}
