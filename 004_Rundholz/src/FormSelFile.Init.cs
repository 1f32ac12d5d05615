/*
 * Shows the header records of dsKopfdaten as rows of the gridFiles grid, with columns, widths and
 * alignment taken from an XML field list. The form also shows tabbed pages of buttons, whose
 * buttons are configured by XML tab nodes. InitDialog rebuilds the grid and reselects the record
 * whose identity is stored under SEL_FILE. SetFile guards most actions: it reads the grid's active
 * row into dsKopfdaten and into the shared Globals.theApp state (id_File, lHolznummer, lHnrOn)
 * before another form is opened. bSelectionsmodus switches between a marking mode, which uses
 * m_bArray and leads to FormAusdrMenu, and the normal mode, which opens or deletes one list.
 */
using Resco.Controls.SmartGrid;
using Sense;
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace Rundholz
{
  public partial class FormSelFile : FormKeyb
  {
    /// <summary>
    /// Rebuilds the grid's columns and rows from scratch on each call. It also redraws the current
    /// button page, so it runs again after the selection mode is left.
    /// </summary>
    public override void InitDialog()
    {
      base.InitDialog();
      // When control returns from the geo viewer, the grid and keyboard are kept as they were.
      if (Globals.theApp.oldForm == Globals.theApp.formGeoViewer)
        return;
      if (this.bSelectionsmodus)
        this.SetKeyboard(Globals.theApp.keyboards.keyb_empty_selektion);
      else
        this.SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);
      // Reads the last selected record identity. The loop below compares it with each record's
      // Identity to pick the active row.
      Globals.theApp.id_File = new long?(Globals.theApp.ConvertToLong((object) Globals.theApp.ReadKonfig("SEL_FILE")));
      Globals.theApp.bIsBenutzerfuerung = false;
      string grid_lines = null;
      string header = null;
      // Selector 1 makes KonfigGrid fill the field node list, the grid-line mode and the header
      // text that lbHeader shows later.
      Globals.theApp.KonfigGrid(1, this.gridFiles, ref this.node_auswahl_liste_felder, ref grid_lines, ref header);
      this.label = header;
      if (this.bSelectionsmodus)
      {
        // One mark flag per header record. This matches the grid rows, because one row is added
        // per record in dataset order.
        this.m_bArray = new bool[Globals.theApp.dsKopfdaten.RecordCount];
        for (int index = 0; index < this.m_bArray.GetLength(0); ++index)
          this.m_bArray[index] = false;
        // The row that was active before the rebuild starts out as marked.
        if (this.bSelectionsmodus && this.gridFiles.ActiveRowIndex != -1)
          this.m_bArray[this.gridFiles.ActiveRowIndex] = true;
      }
      this.gridFiles.Rows.Clear();
      this.gridFiles.Columns.Clear();
      int left = 0;
      for (int index = 0; index < this.node_auswahl_liste_felder.Count; ++index)
      {
        Column column = new Column();
        column.HeaderText = Globals.theApp.GetKonfigString((string) null, this.node_auswahl_liste_felder[index].SelectSingleNode("Ueberschrift").InnerText);
        column.HeaderStyle = "HeaderStyle";
        // Breite is given in thousandths of the grid width, and adding 0.5 rounds to the nearest
        // pixel. Example: width 480 and Breite 333 give 159.84 + 0.5, truncated to 160.
        int width = (int) ((double) this.gridFiles.Width * Globals.theApp.ConvertToDouble((object) this.node_auswahl_liste_felder[index].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
        column.MinimumWidth = width;
        column.Width = width;
        column.Alignment = Alignment.Center;
        // An empty or unknown Ausrichtung keeps the Center default set just above.
        if (this.node_auswahl_liste_felder[index].SelectSingleNode("Ausrichtung").InnerText != "")
        {
          if (this.node_auswahl_liste_felder[index].SelectSingleNode("Ausrichtung").InnerText == "links")
            column.Alignment = Alignment.Left;
          else if (this.node_auswahl_liste_felder[index].SelectSingleNode("Ausrichtung").InnerText == "rechts")
            column.Alignment = Alignment.Right;
          else if (this.node_auswahl_liste_felder[index].SelectSingleNode("Ausrichtung").InnerText == "mittig")
            column.Alignment = Alignment.Center;
        }
        // The last column fills whatever width is left over.
        if (index == this.node_auswahl_liste_felder.Count - 1)
          column.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
        // "Aus" and "Zeile" turn column grid lines off. "Spalte" and any other value turn them on.
        if (grid_lines == "Aus")
          column.GridLine = false;
        else if (grid_lines == "Spalte")
          column.GridLine = true;
        else if (grid_lines == "Zeile")
          column.GridLine = false;
        else
          column.GridLine = true;
        column.CustomizeCells = true;
        // A GPS column with an empty header stores its x offset and width. left holds the summed
        // widths of all preceding columns.
        if (this.node_auswahl_liste_felder[index].SelectSingleNode("Name").InnerText == "GPS-Flag" && column.HeaderText == "")
        {
          this.iLeftGps = left;
          this.iWidthGps = column.Width;
        }
        left += column.Width;
        this.gridFiles.Columns.Add(column);
      }
      // Temporary dataset whose table SV_TEMP receives the results of the volume sum queries. Each
      // result is read back from GlobalsDb.mydataset.
      SektionsdatenDataset sektionsdatenDataset = new SektionsdatenDataset();
      sektionsdatenDataset.TableName = "SV_TEMP";
      // The grid stays hidden while rows are added, and is shown again after the loop.
      this.gridFiles.Visible = false;
      Globals.theApp.dsKopfdaten.MoveFirst();
      while (!Globals.theApp.dsKopfdaten.Eof)
      {
        string[] str = new string[this.node_auswahl_liste_felder.Count];
        for (int index = 0; index < this.node_auswahl_liste_felder.Count; ++index)
        {
          if (this.node_auswahl_liste_felder[index].SelectSingleNode("Name").InnerText == "GPS-Flag")
          {
            // The GPS cell shows a check mark only when the record has a LATITUDE value.
            if (Globals.theApp.dsKopfdaten.Load("LATITUDE").IsEmpty)
              str[index] = "";
            else
              str[index] = "✓";
          }
          else if (this.node_auswahl_liste_felder[index].SelectSingleNode("Name").InnerText == "DU_MARK")
          {
            // "N" and "A" both show a check mark. Any other non-empty mark leaves the cell null,
            // so the DU_ANZAHL fallback below does not apply to it.
            switch (Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue())
            {
              case "":
                str[index] = "";
                break;
              case "N":
                str[index] = "✓";
                break;
              case "A":
                str[index] = "✓";
                break;
            }
            // An empty mark with a positive DU_ANZAHL shows that count instead.
            if (str[index] == "" && Globals.theApp.dsKopfdaten.Load("DU_ANZAHL").lVal.GetValueOrDefault() > 0L)
              str[index] = Globals.theApp.dsKopfdaten.Load("DU_ANZAHL").GetNoSpacesValue();
          }
          else if (this.node_auswahl_liste_felder[index].SelectSingleNode("Name").InnerText == "Festmeter")
          {
            // Without bKubaturListenauswahl, the Festmeter cell stays null.
            if (Globals.theApp.bKubaturListenauswahl)
            {
              // Sums the volume of three tables for the current record. Each table is read only if
              // it exists, and each sum is divided by 100.
              double a = 0.0;
              if (Globals.theApp.dsHolzdaten.TableExists())
              {
                SektionsdatenDataset datenset = sektionsdatenDataset;
                string[] strArray = new string[5]
                {
                  "select sum(FM) as FM from ",
                  Globals.theApp.dsHolzdaten.TableName,
                  " where ID_FILE = ",
                  null,
                  null
                };
                // Identity of the current header record, used as the ID_FILE filter.
                long? nullable = Globals.theApp.dsKopfdaten.Identity;
                strArray[3] = nullable.ToString();
                strArray[4] = "";
                string sql = string.Concat(strArray);
                datenset.ExecSql(sql);
                // The sum is read from the first row of SV_TEMP. Example: raw sums 1234, 500 and 0
                // give 12.34 + 5.00 + 0 = 17.34.
                a += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[sektionsdatenDataset.TableName].Rows[0]["FM"]) / 100.0;
                // The temp table is dropped so the next query can create it again.
                if (GlobalsDb.mydataset.Tables.Contains(sektionsdatenDataset.TableName))
                  GlobalsDb.mydataset.Tables.Remove(sektionsdatenDataset.TableName);
              }
              if (Globals.theApp.dsManteldaten.TableExists())
              {
                SektionsdatenDataset datenset = sektionsdatenDataset;
                // Only ID_TYPE 3 rows count here, and FM_GES is aliased to FM so the same
                // read-back works.
                string[] strArray = new string[5]
                {
                  "select sum(FM_GES) as FM from ",
                  Globals.theApp.dsManteldaten.TableName,
                  " where ID_TYPE = 3 AND ID_FILE = ",
                  null,
                  null
                };
                long? nullable = Globals.theApp.dsKopfdaten.Identity;
                strArray[3] = nullable.ToString();
                strArray[4] = "";
                string sql = string.Concat(strArray);
                datenset.ExecSql(sql);
                a += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[sektionsdatenDataset.TableName].Rows[0]["FM"]) / 100.0;
                if (GlobalsDb.mydataset.Tables.Contains(sektionsdatenDataset.TableName))
                  GlobalsDb.mydataset.Tables.Remove(sektionsdatenDataset.TableName);
              }
              if (Globals.theApp.dsSektionsdaten.TableExists())
              {
                SektionsdatenDataset datenset = sektionsdatenDataset;
                // Only ID_TYPE 2 rows of the Sektionsdaten table are counted.
                string[] strArray = new string[5]
                {
                  "select sum(FM) as FM from ",
                  Globals.theApp.dsSektionsdaten.TableName,
                  " where ID_TYPE = 2 AND ID_FILE = ",
                  null,
                  null
                };
                long? nullable = Globals.theApp.dsKopfdaten.Identity;
                strArray[3] = nullable.ToString();
                strArray[4] = "";
                string sql = string.Concat(strArray);
                datenset.ExecSql(sql);
                a += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[sektionsdatenDataset.TableName].Rows[0]["FM"]) / 100.0;
              }
              // Two decimals, right-aligned to at least 4 characters. Example: 5.5 becomes "5.50"
              // and 0 becomes "0.00".
              str[index] = string.Format("{0,4:0.00}", (object) a);
            }
          }
          else
            str[index] = Globals.theApp.dsKopfdaten.Load(this.node_auswahl_liste_felder[index].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
        }
        // Drops the SV_TEMP table left by the third query before the next record runs its sums.
        if (GlobalsDb.mydataset.Tables.Contains("SV_TEMP"))
          GlobalsDb.mydataset.Tables.Remove("SV_TEMP");
        this.gridFiles.Rows.Add(new Row((IList) str)
        {
          Height = this.gridFiles.RowHeight
        });
        // In normal mode, the row whose Identity equals the stored id_File becomes active. Two
        // null values also count as equal.
        if (!this.bSelectionsmodus)
        {
          long? id_File = Globals.theApp.id_File;
          long? identity = Globals.theApp.dsKopfdaten.Identity;
          if (id_File.GetValueOrDefault() == identity.GetValueOrDefault() && id_File.HasValue == identity.HasValue)
            this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
        }
        Globals.theApp.dsKopfdaten.MoveNext();
      }
      this.gridFiles.Visible = true;
      this.gridFiles.Refresh();
      // An id_File of -1, as set by btNeu_Click, selects the first row if there is one.
      if (!this.bSelectionsmodus)
      {
        long? id_File = Globals.theApp.id_File;
        long noFile = -1;
        if (id_File.GetValueOrDefault() == noFile && id_File.HasValue && this.gridFiles.Rows.Count > 0)
          this.gridFiles.ActiveRowIndex = 0;
      }
      this.gridFiles.Focus();
      // The header shows the configured label followed by the record count in parentheses.
      this.lbHeader.Text = this.label + " (" + Globals.theApp.dsKopfdaten.RecordCount.ToString() + ")";
      this.ShowPage(this.iPage);
    }

    /// <summary>
    /// In selection mode, leaves that mode, shrinks the grid back by iHeightDiff and rebuilds it;
    /// otherwise returns to FormMain.
    /// </summary>
    public override void btClose_Click(object sender, EventArgs e)
    {
      if (this.bSelectionsmodus)
      {
        this.bSelectionsmodus = false;
        this.gridFiles.Height -= this.iHeightDiff;
        this.InitDialog();
      }
      else
        Globals.theApp.SwitchToForm("FormMain");
    }

    /// <summary>
    /// In selection mode, at least one marked row is needed before FormAusdrMenu opens with page 1.
    /// In normal mode, the selected record opens FormKopf on page 1.
    /// </summary>
    public override void btEnter_Click(object sender, EventArgs e)
    {
      if (this.bSelectionsmodus)
      {
        bool flag = true;
        for (int index = 0; index < this.m_bArray.GetLength(0); ++index)
        {
          if (this.m_bArray[index])
            flag = false;
        }
        if (flag)
        {
          Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Funktion nicht möglich, da keine Liste markiert!"));
        }
        else
        {
          this.bSelectionsmodus = false;
          this.gridFiles.Height -= this.iHeightDiff;
          Globals.theApp.SwitchToForm("FormAusdrMenu", new int?(1));
        }
      }
      else
      {
        if (!this.SetFile())
          return;
        // A zero id_Los means no lot is selected when FormKopf opens.
        Globals.theApp.id_Los = new long?(0L);
        Globals.theApp.id_Kopf = 1;
        Globals.theApp.SwitchToForm("FormKopf");
      }
    }

    /// <summary>
    /// Returns true only when there are records and an active row. It then positions dsKopfdaten on
    /// that row and copies its identity and numbering state into Globals.theApp.
    /// </summary>
    private bool SetFile()
    {
      if (Globals.theApp.dsKopfdaten.RecordCount > 0 && this.gridFiles.ActiveRowIndex > -1)
      {
        // The grid row index equals the dataset index, because InitDialog added rows in dataset
        // order starting from MoveFirst.
        Globals.theApp.dsKopfdaten.Index = this.gridFiles.ActiveRowIndex;
        Globals.theApp.dsKopfdaten.Read();
        Globals.theApp.id_File = Globals.theApp.dsKopfdaten.Identity;
        // Storing the identity lets the next InitDialog reselect this record.
        Globals.theApp.WriteKonfig("SEL_FILE", Globals.theApp.id_File);
        // With HNRSET "Durch", the wood number continues from the configuration value HNR_LAST.
        // With "Los" it starts at 0. Otherwise it comes from the record's own HNR_LAST field.
        if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Durch")
          Globals.theApp.lHolznummer = new long?(Globals.theApp.ConvertToLong((object) Globals.theApp.ReadKonfig("HNR_LAST")));
        else if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Los")
          Globals.theApp.lHolznummer = new long?(0L);
        else
          Globals.theApp.lHolznummer = new long?(Globals.theApp.ConvertToLong((object) Globals.theApp.dsKopfdaten.Load("HNR_LAST").lVal));
        Globals.theApp.lHnrOn = new long?((long) Globals.theApp.ConvertToInt((object) Globals.theApp.dsKopfdaten.Field("HNR_ON").lVal));
        return true;
      }
      // With no records, the user is offered a new list. With records but no active row, only a
      // message is shown. Both cases return false.
      if (Globals.theApp.dsKopfdaten.RecordCount == 0)
      {
        if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Listenauswahl", "Es wird nun eine neue Liste angelegt!"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
          this.btNeu_Click((object) null, (EventArgs) null);
      }
      else
        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Funktion nicht möglich, da keine Liste markiert!"));
      return false;
    }

    /// <summary>
    /// Hides every function button so that ShowPage can show only the buttons configured for the
    /// chosen tab.
    /// </summary>
    private void HideButtons()
    {
      this.btSumme.Visible = this.btLoeschen.Visible = this.btLoeschenFilter.Visible = this.btModell.Visible = this.btNeu.Visible = false;
      this.btListendaten.Visible = this.btKopf2.Visible = this.btKopf3.Visible = this.btKopf4.Visible = this.btKopf5.Visible = this.btKopf6.Visible = false;
      this.btHolzdaten.Visible = this.btSchichtholz.Visible = this.btMantel.Visible = this.btHoehen.Visible = this.btStammzahl.Visible = false;
      this.btLose.Visible = this.btPolter.Visible = this.btNummernfolgen.Visible = this.btWaldorte.Visible = this.btVorbel.Visible = false;
      this.btAusdruck.Visible = this.btAusdruckAuswahl.Visible = this.btGps.Visible = this.btPreis.Visible = false;
      this.btSenden.Visible = this.btEmpfangen.Visible = this.btDueMark.Visible = this.btEmail.Visible = this.btEmailZip.Visible = false;
      this.btGisAlle.Visible = this.btGisEinzel.Visible = this.btGisAbfuhrkarte.Visible = false;
      this.btBackup.Visible = this.btRestore.Visible = false;
      this.btKonfig.Visible = this.btKontakte.Visible = this.btSync.Visible = false;
      foreach (Control listButton in this.list_buttons)
        listButton.Visible = false;
    }

    /// <summary>
    /// Lays out every configured page once, then resets iPage to 0 without redrawing.
    /// </summary>
    public void KonfigButtons()
    {
      for (int page = 0; page < this.node_kartenreiter_liste_tab.Count; ++page)
        this.ShowPage(page);
      this.iPage = 0;
    }

    /// <summary>
    /// Shows the buttons configured for one tab page. A page number beyond the configured tabs
    /// wraps to page 0.
    /// </summary>
    private void ShowPage(int page)
    {
      if (page >= this.node_kartenreiter_liste_tab.Count)
        page = 0;
      if (this.iPage != page)
        this.iPage = page;
      this.HideButtons();
      // Exactly one of the nine tab buttons is shown as selected.
      Globals.theApp.ChangeState(this.btTab1, page == 0);
      Globals.theApp.ChangeState(this.btTab2, page == 1);
      Globals.theApp.ChangeState(this.btTab3, page == 2);
      Globals.theApp.ChangeState(this.btTab4, page == 3);
      Globals.theApp.ChangeState(this.btTab5, page == 4);
      Globals.theApp.ChangeState(this.btTab6, page == 5);
      Globals.theApp.ChangeState(this.btTab7, page == 6);
      Globals.theApp.ChangeState(this.btTab8, page == 7);
      Globals.theApp.ChangeState(this.btTab9, page == 8);
      // Each Taste node gives a button's function, position, width and text.
      XmlNodeList xmlNodeList = this.node_kartenreiter_liste_tab[this.iPage].SelectNodes("Taste");
      for (int index = 0; index < xmlNodeList.Count; ++index)
      {
        MyButton button = this.GetButton(xmlNodeList[index].SelectSingleNode("Funktion").InnerText);
        // Buttons are looked up by Funktion, and inactive or unknown ones stay hidden.
        if (button != null && button.Active)
        {
          button.Visible = true;
          if (Globals.theApp.orientation == ClassAppBase.Orientation.landscape)
          {
            // Top and height are reference values scaled by fFactorY. The top is reduced by
            // iFixHeight, and portrait mode uses a lower position and a taller button.
            button.Top = (int) ((double) (435 - Globals.iFixHeight) * (double) Globals.theApp.fFactorY);
            button.Height = (int) (125.0 * (double) Globals.theApp.fFactorY);
          }
          else
          {
            button.Top = (int) ((double) (835 - Globals.iFixHeight) * (double) Globals.theApp.fFactorY);
            button.Height = (int) (150.0 * (double) Globals.theApp.fFactorY);
          }
          // Position and Breite are thousandths of iDefaultWidth scaled by fFactorX. Example:
          // width 480, factor 1 and Position 500 give x = 240; Breite 250 gives width 120.
          button.Bounds = new Rectangle((int) ((double) Globals.theApp.iDefaultWidth * (double) Globals.theApp.fFactorX * Globals.theApp.ConvertToDouble((object) xmlNodeList[index].SelectSingleNode("Position").InnerText) / 1000.0), button.Top, (int) ((double) Globals.theApp.iDefaultWidth * (double) Globals.theApp.fFactorX * Globals.theApp.ConvertToDouble((object) xmlNodeList[index].SelectSingleNode("Breite").InnerText) / 1000.0), button.Height);
          string konfigString = Globals.theApp.GetKonfigString((string) null, xmlNodeList[index].SelectSingleNode("Text").InnerText);
          // The last space becomes a line break, and text without a space gets a trailing break,
          // so every caption has two lines. Example: "A B C" becomes "A B" and "C".
          if (konfigString.IndexOf(" ") > -1)
          {
            int index1 = konfigString.LastIndexOf(" ");
            konfigString = konfigString.Remove(index1, 1);
            konfigString = konfigString.Insert(index1, "\r\n");
          }
          else
            konfigString += "\r\n";
          button.Text = konfigString;
        }
      }
      this.gridFiles.Focus();
    }

    private void btTab1_Click(object sender, EventArgs e)
    {
      this.ShowPage(0);
    }

    private void btTab2_Click(object sender, EventArgs e)
    {
      this.ShowPage(1);
    }

    private void btTab3_Click(object sender, EventArgs e)
    {
      this.ShowPage(2);
    }

    private void btTab4_Click(object sender, EventArgs e)
    {
      this.ShowPage(3);
    }

    private void btTab5_Click(object sender, EventArgs e)
    {
      this.ShowPage(4);
    }

    private void btTab6_Click(object sender, EventArgs e)
    {
      this.ShowPage(5);
    }

    private void btTab7_Click(object sender, EventArgs e)
    {
      this.ShowPage(6);
    }

    private void btTab8_Click(object sender, EventArgs e)
    {
      this.ShowPage(7);
    }

    private void btTab9_Click(object sender, EventArgs e)
    {
      this.ShowPage(8);
    }

    /// <summary>
    /// Above 100 records, a warning is shown but a new list is still started. An id_File of -1
    /// tells FormKopf and InitDialog that no existing record is meant.
    /// </summary>
    public void btNeu_Click(object sender, EventArgs e)
    {
      if (Globals.theApp.dsKopfdaten.RecordCount > 100)
        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Es sind über 100 Listen vorhanden, bitte unnötige Listen löschen!"));
      Globals.theApp.id_Kopf = 1;
      Globals.theApp.id_File = new long?(-1L);
      Globals.theApp.id_Los = new long?(0L);
      Globals.theApp.id_Polter = new long?(0L);
      Globals.theApp.lPolter = new long?(0L);
      Globals.theApp.SwitchToForm("FormKopf");
    }

    /// <summary>
    /// Opens FormEinstellungen with 21, but only when there are records.
    /// </summary>
    private void btLoeschenFilter_Click(object sender, EventArgs e)
    {
      if (Globals.theApp.dsKopfdaten.RecordCount <= 0)
        return;
      Globals.theApp.SwitchToForm("FormEinstellungen", new int?(21));
    }

    /// <summary>
    /// SetFile positions dsKopfdaten and sets id_File, both of which DeleteFileData relies on.
    /// </summary>
    private void btLoeschen_Click(object sender, EventArgs e)
    {
      if (!this.SetFile())
        return;
      if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Listenauswahl", "Soll die angewählte Liste wirklich gelöscht werden?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
      {
        Globals.theApp.ShowWaitCursor(true, (string) null);
        // LISTE is read before the deletion, because DeleteFileData removes this header record.
        // The value names the print images deleted below.
        string noSpacesValue = Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
        Globals.theApp.Sichern(true, "_Auto_Liste");
        this.DeleteFileData();
        // Removes the grid row at the active index, so the grid stays in step with the dataset
        // without a rebuild.
        this.gridFiles.Rows.RemoveAt(this.gridFiles.ActiveRowIndex);
        this.gridFiles.Refresh();
        // If no row is active after the removal, the last row is selected.
        if (this.gridFiles.ActiveRowIndex == -1 && this.gridFiles.Rows.Count > 0)
          this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
        if (Directory.Exists(Globals.theApp.formGeoViewer.strPrintPfad))
        {
          // Print images are matched by LISTE as "EZ#LISTE#*.jpg" and "US#LISTE.jpg".
          foreach (FileSystemInfo file in new DirectoryInfo(Globals.theApp.formGeoViewer.strPrintPfad).GetFiles("EZ#" + noSpacesValue + "#*.jpg"))
            file.Delete();
          foreach (FileSystemInfo file in new DirectoryInfo(Globals.theApp.formGeoViewer.strPrintPfad).GetFiles("US#" + noSpacesValue + ".jpg"))
            file.Delete();
        }
        Globals.theApp.ShowWaitCursor(false, (string) null);
      }
      // The count is refreshed even when the user cancels.
      this.lbHeader.Text = this.label + " (" + Globals.theApp.dsKopfdaten.RecordCount.ToString() + ")";
      this.gridFiles.Focus();
    }

    /// <summary>
    /// Deletes every row with this ID_FILE from the dependent datasets, plus the list's photo
    /// folder, then deletes the current header record. It needs id_File and the dsKopfdaten
    /// position set by SetFile.
    /// </summary>
    public void DeleteFileData()
    {
      Globals.theApp.dsLosdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      Globals.theApp.dsWaldortdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      // The polter rows are walked for their UUIDs before the folder is deleted. They are cleared
      // only afterwards, because their photos are matched by UUID.
      Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
      DirectoryInfo directoryInfo = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
      if (directoryInfo.Exists)
      {
        while (!Globals.theApp.dsPolterdaten.Eof)
        {
          foreach (FileSystemInfo file in directoryInfo.GetFiles("*#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() + "#*.jpg"))
            file.Delete();
          Globals.theApp.dsPolterdaten.MoveNext();
        }
        // Removes the list's photo folder recursively, including any files left in it.
        directoryInfo.Delete(true);
      }
      Globals.theApp.dsPolterdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      Globals.theApp.dsNFdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      Globals.theApp.dsVorbeldaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      Globals.theApp.dsHolzdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      Globals.theApp.dsManteldaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      Globals.theApp.dsHoehedaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      Globals.theApp.dsSektionsdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      Globals.theApp.dsPreisdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      Globals.theApp.dsGeoobjekte.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString());
      // The header record is deleted last, because LISTE was still needed above.
      Globals.theApp.dsKopfdaten.DeleteDs();
      // The Hoehedaten table is dropped when no rows remain in it after this deletion.
      if (!Globals.theApp.dsHoehedaten.TableExists())
        return;
      Globals.theApp.dsHoehedaten.Reset((string) null);
      if (Globals.theApp.dsHoehedaten.RecordCount != 0)
        return;
      Globals.theApp.dsHoehedaten.DeleteTable();
    }

    /// <summary>
    /// Same as the enter button, but FormKopf opens on page 2.
    /// </summary>
    public void btKopf2_Click(object sender, EventArgs e)
    {
      if (!this.SetFile())
        return;
      Globals.theApp.id_Los = new long?(0L);
      Globals.theApp.id_Kopf = 2;
      Globals.theApp.SwitchToForm("FormKopf");
    }

    public void btKopf3_Click(object sender, EventArgs e)
    {
      if (!this.SetFile())
        return;
      Globals.theApp.id_Los = new long?(0L);
      Globals.theApp.id_Kopf = 3;
      Globals.theApp.SwitchToForm("FormKopf");
    }

    public void btKopf4_Click(object sender, EventArgs e)
    {
      if (!this.SetFile())
        return;
      Globals.theApp.id_Los = new long?(0L);
      Globals.theApp.id_Kopf = 4;
      Globals.theApp.SwitchToForm("FormKopf");
    }

    public void btKopf5_Click(object sender, EventArgs e)
    {
      if (!this.SetFile())
        return;
      Globals.theApp.id_Los = new long?(0L);
      Globals.theApp.id_Kopf = 5;
      Globals.theApp.SwitchToForm("FormKopf");
    }

    public void btKopf6_Click(object sender, EventArgs e)
    {
      if (!this.SetFile())
        return;
      Globals.theApp.id_Los = new long?(0L);
      Globals.theApp.id_Kopf = 6;
      Globals.theApp.SwitchToForm("FormKopf");
    }

    /// <summary>
    /// An id_Los of -1 makes FormSelLos start with no lot chosen.
    /// </summary>
    public void btLose_Click(object sender, EventArgs e)
    {
      if (!this.SetFile())
        return;
      Globals.theApp.id_Los = new long?(-1L);
      Globals.theApp.SwitchToForm("FormSelLos");
    }
  }
}
