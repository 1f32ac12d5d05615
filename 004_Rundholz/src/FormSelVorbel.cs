/*
 * Lists the dsVorbeldaten rows of the file in Globals.theApp.id_File in a SmartGrid and turns
 * button presses into opening, creating, deleting or flagging those rows before switching to
 * another form. The constructor only places and labels controls; InitDialog rebuilds every column
 * from the XML field list that KonfigGrid(7, ...) returns and refills the rows from one query
 * ordered by ID_TYPE, IDENTITY_ID. Grid rows and dataset rows share that order, so SetFile can
 * copy ActiveRowIndex straight into dsVorbeldaten.Index. Choices reach other forms only through
 * shared globals such as id_Vorbel, id_Waldort, WOWahl and the dsKopfdaten fields SEL_VB and
 * AUTO_VB, which are set before SwitchToForm.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Resco.Controls.SmartGrid;
using Sense;
using System.Xml;

namespace Rundholz
{
	/// <summary>
	/// Zusammenfassung für FormSelVorbel.
	/// </summary>
	public class FormSelVorbel : Sense.FormKeyb
	{
     /// <summary>
     /// Filled by KonfigGrid in InitDialog. Each node's Name, Ueberschrift, Breite and Ausrichtung
     /// children define one grid column after the leading type column, so every method that builds
     /// rows depends on InitDialog having run first.
     /// </summary>
     private XmlNodeList node_auswahl_liste_felder;
     private MyButton btNeu;
     private MyButton btLoeschen;
     private MyLabel lbListe;
     private MyGrid gridFiles;
     private Sense.MyButton btAuto;
     private Sense.MyButton btModell;
		 private Resco.Controls.SmartGrid.Column columnHa;
		 private Resco.Controls.SmartGrid.Column columnGkl;
		 private Resco.Controls.SmartGrid.Column columnLaenge;
		 private Resco.Controls.SmartGrid.Column columnLos;
     private Resco.Controls.SmartGrid.Column columnStkl;
     private Resco.Controls.SmartGrid.Column columnPol;
     private Resco.Controls.SmartGrid.Column columnType;
		 private Sense.ButtonKeyb btEnde;
		 private Sense.ButtonKeyb btAnfang;
		 private Resco.Controls.SmartGrid.Column columnHs;
     private Sense.MyButton btNeuSchicht;
     private Sense.MyButton btOpen;
		 private Resco.Controls.SmartGrid.Column columnEntr;
		 private Resco.Controls.SmartGrid.Column columnSchaden;
		 private Resco.Controls.SmartGrid.Column columnBem;
		 /// <summary>
		 /// Erforderliche Designervariable.
		 /// </summary>
		 private System.ComponentModel.IContainer components = null;

		 /// <summary>
		 /// Sets images, captions and fixed pixel bounds for the two orientations.
		 /// Globals.iFixHeight moves the button row up and, in the horizontal layout, also shortens
		 /// the grid. With iFixHeight 0 the grid is 360 high and the six buttons sit at y 435, 168
		 /// px apart.
		 /// </summary>
		 public FormSelVorbel(ClassAppBase app, int theme)
			: base(app, theme)
		 {
			 //
			 // Erforderlich für die Windows Form-Designerunterstützung
			 //
			 InitializeComponent();
       ShowCloseButton = Globals.theApp.bShowClose;

       this.iconForm.BackgroundImage = Globals.theApp.bmpVorbelegung;
       btNeu.ImageDefault = Globals.theApp.bmpNew;
			 btNeuSchicht.ImageDefault = Globals.theApp.bmpNew;
       btOpen.ImageDefault = Globals.theApp.bmpOpen;
       btAuto.ImageDefault = Globals.theApp.bmpConfig;
			 btLoeschen.ImageDefault = Globals.theApp.bmpDelete;

       lbHeader.Text = "Vorbelegungs-Übersicht";
       btOpen.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
       btLoeschen.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
       btNeu.ImageBackground = Globals.theApp.GetButtonBackground("Neu");
       btNeuSchicht.ImageBackground = Globals.theApp.GetButtonBackground("Neu");
       btAuto.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");
      btModell.ImageBackground = Globals.theApp.GetButtonBackground("Modell");

      if (this.theApp.orientation == ClassAppBase.Orientation.Horizontal)
      {        
        lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
        gridFiles.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);
        btNeu.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
		   	btNeuSchicht.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
			  btOpen.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
			  btLoeschen.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
			  btAuto.Bounds = new Rectangle(702, 435 - Globals.iFixHeight, 125, 125);				 
			  btModell.Bounds = new Rectangle(870, 435 - Globals.iFixHeight, 125, 125);				 
      }
      else
      {
        lbListe.Bounds = new Rectangle(0, 50, 600, 30);
        gridFiles.Bounds = new Rectangle(5, 90, 590, 677);
        btNeu.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 100, 150);
				btNeuSchicht.Bounds = new Rectangle(100, 825 - Globals.iFixHeight, 100, 150);
        btOpen.Bounds = new Rectangle(200, 825 - Globals.iFixHeight, 100, 150);
        btLoeschen.Bounds = new Rectangle(300, 825 - Globals.iFixHeight, 100, 150);
        btAuto.Bounds = new Rectangle(400, 825 - Globals.iFixHeight, 100, 150);
        btModell.Bounds = new Rectangle(500, 825 - Globals.iFixHeight, 100, 150);
      }

      btNeu.Text = theApp.GetKonfigString("Vorbelauswahl", "Neu Rund");
			btNeuSchicht.Text = theApp.GetKonfigString("Vorbelauswahl", "Neu Schicht");
      btOpen.Text = theApp.GetKonfigString("Vorbelauswahl", "Öffnen");
      btLoeschen.Text = theApp.GetKonfigString("Vorbelauswahl", "Löschen");
      btAuto.Text = theApp.GetKonfigString("Vorbelauswahl", "Auto");
      btModell.Text = theApp.GetKonfigString("Vorbelauswahl", "Modell");
		 }

		 /// <summary>
		 /// Rebuilds the whole grid on each call, and btModell_Click also calls it, so the columns
		 /// and rows always reflect the current dsVorbeldaten content.
		 /// </summary>
		 public override void InitDialog()
		 {
			 base.InitDialog();

       this.SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);

       string grid = null;
       string caption = null;
      // KonfigGrid returns the field list, the grid line mode and the header caption through its
      // ref parameters. The loop below reads them.
      Globals.theApp.KonfigGrid(7, gridFiles, ref node_auswahl_liste_felder, ref grid, ref caption);

       lbHeader.Text = caption;

       for (int index = 0; index < gridFiles.Columns.Count; index++)
          if (grid == "Aus")
            gridFiles.Columns[index].GridLine = false;
          else if (grid == "Spalte")
            gridFiles.Columns[index].GridLine = true;
          else if (grid == "Zeile")
            gridFiles.Columns[index].GridLine = false;
          else
            gridFiles.Columns[index].GridLine = true;

       lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

       // Taking id_Vorbel from SEL_VB lets the row selected last time be reselected once the rows
       // are filled.
       Globals.theApp.id_Vorbel = Globals.theApp.dsKopfdaten.Load("SEL_VB").lVal;

       // The ORDER BY must match the order in which rows are added to the grid. SetFile maps a
       // grid row index directly to a dataset index, so any other sort or filter here would select
       // the wrong record.
       Globals.theApp.dsVorbeldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsVorbeldaten.TableName +
                                 " WHERE ID_FILE = " + Globals.theApp.id_File +
                                 " ORDER BY ID_TYPE, IDENTITY_ID");

       gridFiles.Rows.Clear();
       gridFiles.Columns.Clear();

      Resco.Controls.SmartGrid.Column SpalteId;
      SpalteId = new Resco.Controls.SmartGrid.Column();
      SpalteId.HeaderText = "";
      SpalteId.HeaderStyle = "HeaderStyle";
      SpalteId.Style = "SummeStyle";
      SpalteId.AlternatingStyle = "SummeStyle";
			// The width is in thousandths of the grid width, rounded. A grid 1004 wide gives
			// 1004*30/1000 + 0.5 = 30.62, which becomes 30 before fFactorX scales it. The vertical
			// layout shrinks this type column to 1 px.
			SpalteId.Width = (int)(gridFiles.Width * 30 / 1000.0 + 0.5);
			if (theApp.orientation == ClassAppBase.Orientation.Horizontal)
      {
         SpalteId.Width = SpalteId.MinimumWidth = (int)(SpalteId.Width * theApp.fFactorX);
      }
      else
			{
         SpalteId.Width = SpalteId.MinimumWidth = 1;
      }
       SpalteId.Alignment = Alignment.MiddleCenter;
       // Only "Aus" and "Zeile" switch grid lines off. "Spalte" and any other value, including
       // null, switch them on.
       if (grid == "Aus")
          SpalteId.GridLine = false;
       else if (grid == "Spalte")
          SpalteId.GridLine = true;
       else if (grid == "Zeile")
          SpalteId.GridLine = false;
       else
          SpalteId.GridLine = true;
       gridFiles.Columns.Add(SpalteId);

       for (int index = 0; index < node_auswahl_liste_felder.Count; index++)
       {
          SpalteId = new Resco.Controls.SmartGrid.Column();
          SpalteId.HeaderText = theApp.GetKonfigString(null, node_auswahl_liste_felder[index].SelectSingleNode("Ueberschrift").InnerText);
          SpalteId.HeaderStyle = "HeaderStyle";
          // Breite is also in thousandths of the grid width. For example, Breite "120" on a 590 px
          // grid gives 70.8 + 0.5, so the column is 71 px wide.
          SpalteId.Width = SpalteId.MinimumWidth = (int)(gridFiles.Width * theApp.ConvertToDouble(node_auswahl_liste_felder[index].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
          SpalteId.Alignment = Alignment.MiddleCenter;
          // An empty or unknown Ausrichtung keeps the MiddleCenter set just above.
          if (node_auswahl_liste_felder[index].SelectSingleNode("Ausrichtung").InnerText != "")
                if (node_auswahl_liste_felder[index].SelectSingleNode("Ausrichtung").InnerText == "links")
    		          SpalteId.Alignment = Alignment.MiddleLeft;
    		       else if (node_auswahl_liste_felder[index].SelectSingleNode("Ausrichtung").InnerText == "rechts")
    		          SpalteId.Alignment = Alignment.MiddleRight;
    		       else if (node_auswahl_liste_felder[index].SelectSingleNode("Ausrichtung").InnerText == "mittig")
    		          SpalteId.Alignment = Alignment.MiddleCenter;
          // Only the last configured column fills the remaining width.
          if (index == node_auswahl_liste_felder.Count - 1)
             SpalteId.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
          if (grid == "Aus")
             SpalteId.GridLine = false;
          else if (grid == "Spalte")
             SpalteId.GridLine = true;
          else if (grid == "Zeile")
             SpalteId.GridLine = false;
          else
             SpalteId.GridLine = true;
         // Enables gridFiles_CustomizeCell for this column's cells, which highlights model rows.
         SpalteId.CustomizeCells = true;
         gridFiles.CustomizeCell += new CustomizeCellHandler(gridFiles_CustomizeCell);
          gridFiles.Columns.Add(SpalteId);
       }

		   // Limits dsWaldortdaten to the current file so the Waldort lookup below searches only
		   // those records.
		   Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);

       Globals.theApp.dsVorbeldaten.MoveFirst();
       while (!Globals.theApp.dsVorbeldaten.Eof)
       {
          // Cell 0 holds the type marker and configured field i goes to cell i+1. MODELL = 1 wins
          // over ID_TYPE: such a row shows "*", otherwise ID_TYPE 1 shows "R" and anything else
          // "S".
          string[] cellData = new string[node_auswahl_liste_felder.Count + 1];
         if (theApp.ConvertToInt(Globals.theApp.dsVorbeldaten.Load("MODELL").lVal) == 1)
            cellData[0] = "*";
         else if (theApp.ConvertToInt(Globals.theApp.dsVorbeldaten.Load("ID_TYPE").lVal) == 1)
            cellData[0] = "R";
         else
            cellData[0] = "S";
         for (int index = 0; index < node_auswahl_liste_felder.Count; index++)
         {
            string Spalte = node_auswahl_liste_felder[index].SelectSingleNode("Name").InnerText;
            // Linear search for the record whose Identity equals WO_ID. On a match, WOString fills
            // Globals.tcWALDORT_SELECT and its first entry, minus its first five characters, is
            // shown. Without a match the cell stays null.
            if (Spalte == "Waldort")
            {
               Globals.theApp.dsWaldortdaten.MoveFirst();
               while (!Globals.theApp.dsWaldortdaten.Eof)
               {
                  if (Globals.theApp.dsWaldortdaten.Identity == Globals.theApp.dsVorbeldaten.Load("WO_ID").lVal)
                  {
                     Globals.theApp.WOString();
                     cellData[index + 1] += Globals.tcWALDORT_SELECT[0].Remove(0, 5);
                     break;
                  }
                  Globals.theApp.dsWaldortdaten.MoveNext();
               }
            }
            else
            {
               // This combined column shows LANG for ID_TYPE 1 and AHL for every other type.
               if (Spalte == "Länge+AHL")
                  if (theApp.ConvertToInt(Globals.theApp.dsVorbeldaten.Load("ID_TYPE").lVal) == 1)
                     Spalte = "LANG";
                  else
                     Spalte = "AHL";
               cellData[index + 1] = Globals.theApp.dsVorbeldaten.Load(Spalte).GetNoSpacesValue();
            }
         }
          Resco.Controls.SmartGrid.Row newRow = new Resco.Controls.SmartGrid.Row(cellData);
          newRow.Height = gridFiles.RowHeight;      
          gridFiles.Rows.Add(newRow);
          // Selects the row whose identity equals the id_Vorbel taken from SEL_VB.
          if (Globals.theApp.id_Vorbel == Globals.theApp.dsVorbeldaten.Identity)
             gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
          Globals.theApp.dsVorbeldaten.MoveNext();
       }
       gridFiles.Refresh();
       // With no stored selection (-1) the first row is selected, if there is one.
       if (Globals.theApp.id_Vorbel == -1)
          if (gridFiles.Rows.Count > 0)
             gridFiles.ActiveRowIndex = 0;
       gridFiles.Focus();
    }

     /// <summary>
     /// In bIsBenutzerfuerung mode, leaving with no rows clears AUTO_VB and stamps GEAENDERT_AM.
     /// The inherited Hilf value then picks the target form: 1 FormHolz, 2 FormMantel, 3
     /// FormHoeheBer, anything else FormSelFile.
     /// </summary>
     public override void btClose_Click(Object sender, EventArgs e)
     {
        if (Globals.theApp.bIsBenutzerfuerung)
        {
           if (Globals.theApp.dsVorbeldaten.RecordCount == 0)
           {
              Globals.theApp.dsKopfdaten.Read();
              Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
              Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
              Globals.theApp.dsKopfdaten.SaveDs();
           }
        }
        if (Hilf == 1)
          Globals.theApp.SwitchToForm("FormHolz");
				else if (Hilf == 2)
					Globals.theApp.SwitchToForm("FormMantel");
				else if (Hilf == 3)
					Globals.theApp.SwitchToForm("FormHoeheBer");
				else
					Globals.theApp.SwitchToForm("FormSelFile");
	     }

       /// <summary>
       /// Returns false when there are no rows or no active row. Otherwise it positions
       /// dsVorbeldaten on the grid's active row, stores that identity in id_Vorbel and in SEL_VB,
       /// and stamps GEAENDERT_AM with the UTC time as yyyyMMdd_HHmmss. dsKopfdaten.Read comes
       /// before the field writes so that SaveDs writes back the current header record. Callers
       /// rely on the dataset being positioned afterwards.
       /// </summary>
       private bool SetFile()
       {
          if (Globals.theApp.dsVorbeldaten.RecordCount > 0 && gridFiles.ActiveRowIndex > -1)
          {
             Globals.theApp.dsVorbeldaten.Index = gridFiles.ActiveRowIndex;
             Globals.theApp.id_Vorbel = Globals.theApp.dsVorbeldaten.Identity;
             Globals.theApp.dsKopfdaten.Read();
             Globals.theApp.dsKopfdaten.Field("SEL_VB").lVal = Globals.theApp.id_Vorbel;
             Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
             Globals.theApp.dsKopfdaten.SaveDs();
             return true;
          }
          else
             return false;
       }

       /// <summary>
       /// In bIsBenutzerfuerung mode, unless the grid registered a double-click, Enter continues
       /// the workflow. AUTO_VB becomes 1 if any rows exist and 0 otherwise, then the code goes to
       /// FormWaldort (WOWahl 7, id_Waldort -1) when dsWaldortdaten has no records, or to
       /// FormSelWaldort (WOWahl 1). Otherwise Enter opens the selected row, as btOpen does.
       /// </summary>
       public override void btEnter_Click(Object sender, EventArgs e)
       {
          if (Globals.theApp.bIsBenutzerfuerung && !gridFiles.bDblClick)
          {
             Globals.theApp.dsKopfdaten.Read();
             if (Globals.theApp.dsVorbeldaten.RecordCount == 0)
                 Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
             else
                 Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
             Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
             Globals.theApp.dsKopfdaten.SaveDs();
             Globals.theApp.formSelWaldort.InitDialog();
             if (Globals.theApp.dsWaldortdaten.RecordCount == 0)
             {
                Globals.theApp.WOWahl = 7;
                Globals.theApp.id_Waldort = -1;
                Globals.theApp.SwitchToForm("FormWaldort");
             }
             else
             {
                 Globals.theApp.WOWahl = 1;
                 Globals.theApp.SwitchToForm("FormSelWaldort");
             }
          }
          else
          {
             if (SetFile())
             {
								Globals.theApp.id_Waldort = -2;
                Globals.theApp.SwitchToForm("FormVorbel");
             }
          }
       }

		  /// <summary>
		  /// Differs from btNeuSchicht_Click only in setting id_Vorbel to -1 instead of -2. The
		  /// shared id_Waldort -2 is set the same way by every path that opens FormVorbel from
		  /// here.
		  /// </summary>
		  public void btNeu_Click(Object sender, EventArgs e)
		  {
			   Globals.theApp.id_Vorbel = -1;
         Globals.theApp.id_Waldort = -2;
         Globals.theApp.SwitchToForm("FormVorbel");
       }

		   /// <summary>
		   /// SetFile positions the dataset first, so DeleteDs removes the record behind the active
		   /// grid row. SEL_VB is written even when the user answers no. The grid row is removed in
		   /// place instead of being reloaded, and if that leaves no active row the last remaining
		   /// row is selected.
		   /// </summary>
		   private void btLoeschen_Click(Object sender, EventArgs e)
       {
          if (SetFile())
          {
             if (theApp.ShowMessageYesNo1(theApp.GetKonfigString("Vorbelauswahl", "Soll die gewählte Vorbelegung wirklich gelöscht werden?")) == DialogResult.Yes)
             {
                Globals.theApp.dsVorbeldaten.DeleteDs();
    		       	gridFiles.Rows.RemoveAt(gridFiles.ActiveRowIndex);
				       	gridFiles.Refresh();
				       	if (gridFiles.ActiveRowIndex == -1)
					       	if (gridFiles.Rows.Count > 0)
						       	gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
             }
	    	    gridFiles.Focus();
			    }
		   }

		/// <summary>
		/// The current AUTO_VB value selects which of the two yes/no dialog variants is shown. The
		/// answer is saved to dsKopfdaten and mirrored as "1" or "0" into the config node
		/// Daten/Holzdaten/Optionen/Auto-VB. Globals.SaveXml runs only when that text actually
		/// changed.
		/// </summary>
		private void btAuto_Click(System.Object sender, System.EventArgs e)
		{
			Globals.theApp.dsKopfdaten.Read();
			DialogResult ret;
			string status;
			if (Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal == 1)
        ret = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
      else
        ret = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
      if (ret == DialogResult.Yes)
				Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
			else
				Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
			Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
			Globals.theApp.dsKopfdaten.SaveDs();
			status = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText;
			if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
				Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
			else
				Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
			if (status != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText)
				Globals.SaveXml();
		}

		/// <summary>
		/// Keeps at most one MODELL = 1 row per ID_TYPE. If the selected row is already the model,
		/// every model of its type is cleared. Otherwise the other models of that type are cleared
		/// and the selected row is flagged. For example, with R1 as the model plus R2 and S1,
		/// choosing R2 clears R1, sets R2 and leaves S1 alone. InitDialog then redraws the "*"
		/// markers.
		/// </summary>
		private void btModell_Click(System.Object sender, System.EventArgs e)
		{
			if (SetFile())
			{
				Globals.theApp.dsVorbeldaten.Read();
        // Captured before the loops because they move the dataset cursor away from the selected
        // row.
        int id_type = theApp.ConvertToInt(Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal);
        if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
        {
          Globals.theApp.dsVorbeldaten.MoveFirst();
          while (!Globals.theApp.dsVorbeldaten.Eof)
          {
            Globals.theApp.dsVorbeldaten.Read();
            if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1 && Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal == id_type)
            {
              Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
              Globals.theApp.dsVorbeldaten.SaveDs();
            }
            Globals.theApp.dsVorbeldaten.MoveNext();
          }
          theApp.ShowMessageOk(theApp.GetKonfigString("Vorbelauswahl", "Modell-Vorbelegung wurde deaktiviert!"));
        }
        else
        {
          Globals.theApp.dsVorbeldaten.MoveFirst();
          while (!Globals.theApp.dsVorbeldaten.Eof)
			    {
			    	Globals.theApp.dsVorbeldaten.Read();
			    	if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1 && Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal == id_type)
			    	{
			    		Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
			    		Globals.theApp.dsVorbeldaten.SaveDs();
			    	}
			    	Globals.theApp.dsVorbeldaten.MoveNext();
			    }
				  // The loop has left the cursor at Eof, so SetFile is called again to reposition
				  // on the selected row before MODELL is set.
				  SetFile();
				  Globals.theApp.dsVorbeldaten.Read();
				  Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
				  Globals.theApp.dsVorbeldaten.SaveDs();
          theApp.ShowMessageOk(theApp.GetKonfigString("Vorbelauswahl", "Angewählte Vorbelegung wurde als Modell aktiviert!"));
        }
			  InitDialog();
			}
		}

		/// <summary>
		/// Pages up by the number of rows that fit in the grid's height (integer division). With a
		/// height of 360 and RowHeight 30, that is 12 rows, so from row 5 it clamps to row 0.
		/// </summary>
		private void btAnfang_Click(object sender, System.EventArgs e)
		{
			int index = gridFiles.Height / gridFiles.RowHeight;
			if (gridFiles.ActiveRowIndex - index < 0)
				gridFiles.ActiveRowIndex = 0;
			else
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex - index;
		}

		/// <summary>
		/// Pages down the same way, clamped to the last row. With 20 rows and 12 per page, row 5
		/// goes to 17 and row 10 goes to 19. An empty grid ends at -1.
		/// </summary>
		private void btEnde_Click(object sender, System.EventArgs e)
		{
			int index = gridFiles.Height / gridFiles.RowHeight;
			if (gridFiles.ActiveRowIndex + index < gridFiles.Rows.Count)
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex + index;
			else
				gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
		}

		public void btNeuSchicht_Click(Object sender, EventArgs e)
		{
			Globals.theApp.id_Vorbel = -2;
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.SwitchToForm("FormVorbel");
    }

    /// <summary>
    /// Routes the Del key to the same delete path as the button.
    /// </summary>
    protected override void btDel_Click(object sender, System.EventArgs e)
    {
       btLoeschen_Click(sender, e);
    }

    /// <summary>
    /// Opens only when SetFile finds an active row. FormVorbel then works on the identity that
    /// SetFile stored in id_Vorbel.
    /// </summary>
    public void btOpen_Click(Object sender, EventArgs e)
    {
       if (SetFile())
       {
          Globals.theApp.id_Waldort = -2;
          Globals.theApp.SwitchToForm("FormVorbel");
       }
    }

    /// <summary>
    /// Data cells of model rows, marked "*" in cell 0, get SummeStyle. Header cells are left
    /// unchanged.
    /// </summary>
    private void gridFiles_CustomizeCell(object sender, CustomizeCellEventArgs e)
    {
       if (!e.Cell.Header)
          if (e.Cell.Row.StringData[0] == "*")
             e.Cell.Style = gridFiles.SummeStyle;
    }

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
       if (disposing && components != null)
       {
          components.Dispose();
       }
       base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Verwenden Sie nicht den Codeeditor, um diese Methode zu bearbeiten.
    /// </summary>
    private void InitializeComponent()
    {
        Resco.Controls.OutlookControls.ImageMargin imageMargin1 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
        Resco.Controls.OutlookControls.ImageMargin imageMargin2 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
        Resco.Controls.OutlookControls.ImageMargin imageMargin3 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
        Resco.Controls.OutlookControls.ImageMargin imageMargin4 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
        Resco.Controls.OutlookControls.ImageMargin imageMargin5 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
        Resco.Controls.OutlookControls.ImageMargin imageMargin6 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
        this.btNeu = new Sense.MyButton();
        this.btLoeschen = new Sense.MyButton();
        this.lbListe = new Sense.MyLabel();
        this.gridFiles = new Sense.MyGrid();
        this.columnType = new Resco.Controls.SmartGrid.Column();
        this.columnHa = new Resco.Controls.SmartGrid.Column();
        this.columnHs = new Resco.Controls.SmartGrid.Column();
        this.columnGkl = new Resco.Controls.SmartGrid.Column();
        this.columnLaenge = new Resco.Controls.SmartGrid.Column();
        this.columnLos = new Resco.Controls.SmartGrid.Column();
        this.columnStkl = new Resco.Controls.SmartGrid.Column();
        this.columnPol = new Resco.Controls.SmartGrid.Column();
        this.columnEntr = new Resco.Controls.SmartGrid.Column();
        this.columnSchaden = new Resco.Controls.SmartGrid.Column();
        this.columnBem = new Resco.Controls.SmartGrid.Column();
        this.btAuto = new Sense.MyButton();
        this.btModell = new Sense.MyButton();
        this.btEnde = new Sense.ButtonKeyb();
        this.btAnfang = new Sense.ButtonKeyb();
        this.btNeuSchicht = new Sense.MyButton();
        this.btOpen = new Sense.MyButton();
        ((System.ComponentModel.ISupportInitialize)(this.btNeu)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbListe)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btAuto)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btModell)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btEnde)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btNeuSchicht)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btOpen)).BeginInit();
        this.SuspendLayout();
        // 
        // btNeu
        // 
        this.btNeu.BackgroundOpacity = 0.5F;
        this.btNeu.BorderColor = System.Drawing.Color.Transparent;
        this.btNeu.BorderCornerSize = 10;
        this.btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.Flat;
        this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
        this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
        this.btNeu.ImageMargin = imageMargin1;
        this.btNeu.Location = new System.Drawing.Point(327, 260);
        this.btNeu.Name = "btNeu";
        this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
        this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
        this.btNeu.Size = new System.Drawing.Size(71, 72);
        this.btNeu.StretchImage = true;
        this.btNeu.Style = Sense.MyButtonStyle.Vista;
        this.btNeu.TabIndex = 35;
        this.btNeu.Text = "Neu Rund";
        this.btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
        this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
        // 
        // btLoeschen
        // 
        this.btLoeschen.BackgroundOpacity = 0.5F;
        this.btLoeschen.BorderColor = System.Drawing.Color.Transparent;
        this.btLoeschen.BorderCornerSize = 10;
        this.btLoeschen.BorderStyle = Resco.Controls.RescoBorderStyle.Flat;
        this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btLoeschen.FocusedBorderColor = System.Drawing.Color.Transparent;
        this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btLoeschen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
        this.btLoeschen.ImageMargin = imageMargin2;
        this.btLoeschen.Location = new System.Drawing.Point(25, 260);
        this.btLoeschen.Name = "btLoeschen";
        this.btLoeschen.PressedBackColor = System.Drawing.Color.DimGray;
        this.btLoeschen.PressedBorderColor = System.Drawing.Color.Transparent;
        this.btLoeschen.Size = new System.Drawing.Size(71, 72);
        this.btLoeschen.StretchImage = true;
        this.btLoeschen.Style = Sense.MyButtonStyle.Vista;
        this.btLoeschen.TabIndex = 34;
        this.btLoeschen.Text = "Löschen";
        this.btLoeschen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
        this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
        // 
        // lbListe
        // 
        this.lbListe.Enabled = false;
        this.lbListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbListe.Location = new System.Drawing.Point(12, 12);
        this.lbListe.Name = "lbListe";
        this.lbListe.Size = new System.Drawing.Size(52, 13);
        this.lbListe.Style = Sense.MyLabel.LabelStyle.Label;
        this.lbListe.TabIndex = 33;
        this.lbListe.Text = "myLabel1";
        // 
        // gridFiles
        // 
        this.gridFiles.ActiveColumnIndex = -1;
        this.gridFiles.ActiveRowIndex = -1;
        this.gridFiles.AllowResize = false;
        this.gridFiles.BackgroundColor = System.Drawing.Color.DarkGray;
        this.gridFiles.Columns.Add(this.columnType);
        this.gridFiles.Columns.Add(this.columnHa);
        this.gridFiles.Columns.Add(this.columnHs);
        this.gridFiles.Columns.Add(this.columnGkl);
        this.gridFiles.Columns.Add(this.columnLaenge);
        this.gridFiles.Columns.Add(this.columnLos);
        this.gridFiles.Columns.Add(this.columnStkl);
        this.gridFiles.Columns.Add(this.columnPol);
        this.gridFiles.Columns.Add(this.columnEntr);
        this.gridFiles.Columns.Add(this.columnSchaden);
        this.gridFiles.Columns.Add(this.columnBem);
        this.gridFiles.FullRowSelect = true;
        this.gridFiles.HeaderVistaStyle = false;
        this.gridFiles.KeyNavigation = true;
        this.gridFiles.Location = new System.Drawing.Point(12, 57);
        this.gridFiles.Name = "gridFiles";
        this.gridFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.gridFiles.SelectionVistaStyle = false;
        this.gridFiles.Size = new System.Drawing.Size(445, 144);
        this.gridFiles.TabIndex = 36;
        this.gridFiles.TouchScrolling = true;
        // 
        // columnType
        // 
        this.columnType.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
        this.columnType.AlternatingStyle = "SummeStyle";
        this.columnType.Name = "columnType";
        this.columnType.Style = "SummeStyle";
        // 
        // columnHa
        // 
        this.columnHa.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
        this.columnHa.Name = "columnHa";
        // 
        // columnHs
        // 
        this.columnHs.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
        this.columnHs.Name = "columnHs";
        this.columnHs.Width = 5;
        // 
        // columnGkl
        // 
        this.columnGkl.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
        this.columnGkl.Name = "columnGkl";
        // 
        // columnLaenge
        // 
        this.columnLaenge.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
        this.columnLaenge.Name = "columnLaenge";
        // 
        // columnLos
        // 
        this.columnLos.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
        this.columnLos.Name = "columnLos";
        // 
        // columnStkl
        // 
        this.columnStkl.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
        this.columnStkl.Name = "columnStkl";
        // 
        // columnPol
        // 
        this.columnPol.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
        this.columnPol.Name = "columnPol";
        // 
        // columnEntr
        // 
        this.columnEntr.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
        this.columnEntr.Name = "columnEntr";
        // 
        // columnSchaden
        // 
        this.columnSchaden.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
        this.columnSchaden.Name = "columnSchaden";
        // 
        // columnBem
        // 
        this.columnBem.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
        this.columnBem.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
        this.columnBem.Name = "columnBem";
        this.columnBem.Width = 5;
        // 
        // btAuto
        // 
        this.btAuto.BackgroundOpacity = 0.5F;
        this.btAuto.BorderColor = System.Drawing.Color.Transparent;
        this.btAuto.BorderCornerSize = 10;
        this.btAuto.BorderStyle = Resco.Controls.RescoBorderStyle.Flat;
        this.btAuto.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btAuto.FocusedBorderColor = System.Drawing.Color.Transparent;
        this.btAuto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btAuto.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
        this.btAuto.ImageMargin = imageMargin3;
        this.btAuto.Location = new System.Drawing.Point(102, 260);
        this.btAuto.Name = "btAuto";
        this.btAuto.PressedBackColor = System.Drawing.Color.DimGray;
        this.btAuto.PressedBorderColor = System.Drawing.Color.Transparent;
        this.btAuto.Size = new System.Drawing.Size(71, 72);
        this.btAuto.StretchImage = true;
        this.btAuto.Style = Sense.MyButtonStyle.Vista;
        this.btAuto.TabIndex = 37;
        this.btAuto.Text = "Auto";
        this.btAuto.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
        this.btAuto.Click += new System.EventHandler(this.btAuto_Click);
        // 
        // btModell
        // 
        this.btModell.BackgroundOpacity = 0.5F;
        this.btModell.BorderColor = System.Drawing.Color.Transparent;
        this.btModell.BorderCornerSize = 10;
        this.btModell.BorderStyle = Resco.Controls.RescoBorderStyle.Flat;
        this.btModell.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btModell.FocusedBorderColor = System.Drawing.Color.Transparent;
        this.btModell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btModell.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
        this.btModell.ImageDefault = global::Rundholz.Properties.Resources.Modell;
        this.btModell.ImageMargin = imageMargin4;
        this.btModell.Location = new System.Drawing.Point(234, 260);
        this.btModell.Name = "btModell";
        this.btModell.PressedBackColor = System.Drawing.Color.DimGray;
        this.btModell.PressedBorderColor = System.Drawing.Color.Transparent;
        this.btModell.Size = new System.Drawing.Size(71, 72);
        this.btModell.StretchImage = true;
        this.btModell.Style = Sense.MyButtonStyle.Vista;
        this.btModell.TabIndex = 38;
        this.btModell.Text = "Modell";
        this.btModell.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
        this.btModell.Click += new System.EventHandler(this.btModell_Click);
        // 
        // btEnde
        // 
        this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btEnde.Location = new System.Drawing.Point(404, 356);
        this.btEnde.Name = "btEnde";
        this.btEnde.Size = new System.Drawing.Size(68, 35);
        this.btEnde.Style = Sense.ButtonKeyb.ButtonStyle.Small;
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
        this.btAnfang.Style = Sense.ButtonKeyb.ButtonStyle.Small;
        this.btAnfang.TabIndex = 84;
        this.btAnfang.Text = "Anfang";
        this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
        // 
        // btNeuSchicht
        // 
        this.btNeuSchicht.BackgroundOpacity = 0.5F;
        this.btNeuSchicht.BorderColor = System.Drawing.Color.Transparent;
        this.btNeuSchicht.BorderCornerSize = 10;
        this.btNeuSchicht.BorderStyle = Resco.Controls.RescoBorderStyle.Flat;
        this.btNeuSchicht.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btNeuSchicht.FocusedBorderColor = System.Drawing.Color.Transparent;
        this.btNeuSchicht.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btNeuSchicht.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
        this.btNeuSchicht.ImageMargin = imageMargin5;
        this.btNeuSchicht.Location = new System.Drawing.Point(404, 260);
        this.btNeuSchicht.Name = "btNeuSchicht";
        this.btNeuSchicht.PressedBackColor = System.Drawing.Color.DimGray;
        this.btNeuSchicht.PressedBorderColor = System.Drawing.Color.Transparent;
        this.btNeuSchicht.Size = new System.Drawing.Size(71, 72);
        this.btNeuSchicht.StretchImage = true;
        this.btNeuSchicht.Style = Sense.MyButtonStyle.Vista;
        this.btNeuSchicht.TabIndex = 86;
        this.btNeuSchicht.Text = "Neu Schicht";
        this.btNeuSchicht.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
        this.btNeuSchicht.Click += new System.EventHandler(this.btNeuSchicht_Click);
        // 
        // btOpen
        // 
        this.btOpen.BackgroundOpacity = 0.5F;
        this.btOpen.BorderColor = System.Drawing.Color.Transparent;
        this.btOpen.BorderCornerSize = 10;
        this.btOpen.BorderStyle = Resco.Controls.RescoBorderStyle.Flat;
        this.btOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btOpen.FocusedBorderColor = System.Drawing.Color.Transparent;
        this.btOpen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btOpen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
        this.btOpen.ImageMargin = imageMargin6;
        this.btOpen.Location = new System.Drawing.Point(169, 260);
        this.btOpen.Name = "btOpen";
        this.btOpen.PressedBackColor = System.Drawing.Color.DimGray;
        this.btOpen.PressedBorderColor = System.Drawing.Color.Transparent;
        this.btOpen.Size = new System.Drawing.Size(71, 72);
        this.btOpen.StretchImage = true;
        this.btOpen.Style = Sense.MyButtonStyle.Vista;
        this.btOpen.TabIndex = 87;
        this.btOpen.Text = "Öffnen";
        this.btOpen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
        this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
        // 
        // FormSelVorbel
        // 
        this.ClientSize = new System.Drawing.Size(502, 394);
        this.Controls.Add(this.btOpen);
        this.Controls.Add(this.btNeuSchicht);
        this.Controls.Add(this.btEnde);
        this.Controls.Add(this.btAnfang);
        this.Controls.Add(this.btModell);
        this.Controls.Add(this.btAuto);
        this.Controls.Add(this.gridFiles);
        this.Controls.Add(this.btNeu);
        this.Controls.Add(this.btLoeschen);
        this.Controls.Add(this.lbListe);
        this.Name = "FormSelVorbel";
        this.ShowCloseButton = true;
        ((System.ComponentModel.ISupportInitialize)(this.btNeu)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbListe)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btAuto)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btModell)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btNeuSchicht)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btOpen)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
  }
}
