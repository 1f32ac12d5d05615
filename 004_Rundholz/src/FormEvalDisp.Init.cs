/*
 * Sets up an evaluation preview form according to the form that opened it, closes back to that
 * form, and switches between its summary and detail tabs. InitDialog stores the caller as a code
 * in iOrigin, and btClose_Click later reads that code to choose the form to switch back to. A
 * caller code of 3 gets the full tabbed view, with a lot navigator and a criteria line built from
 * the filter fields of formEinstellungen. Every other caller gets only the summary grid:
 * InitDialog first writes that caller's Los and Polter values into those filter fields and clears
 * the rest. ShowPage maps page numbers 0–4 to the tabs and fills a detail grid the first time it
 * is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Resco.Controls.OutlookControls;

using Sense;

namespace Rundholz
{
public partial class FormEvalDisp:FormKeyb
  {
    /// <summary>
    /// Runs every time the form is shown. It sets the keyboard, and when the form is not re-entered
    /// from formAusdrMenu it classifies the caller, sets the labels, sets the formEinstellungen
    /// filter fields and the visibility of the controls, and then calls NewInit.
    /// </summary>
    public override
    void InitDialog()
    {
      base.InitDialog();

      // The keyboard is set before the early return below, so coming back from the print menu also
      // resets it to the empty keyboard.
      this.SetKeyboard(Globals.theApp.keyboards.keyb_empty);

      // Returning from formAusdrMenu leaves iOrigin, iPage, the filters and all control states
      // exactly as they were before the print menu opened.
      if (Globals.theApp.oldForm == Globals.theApp.formAusdrMenu) return;

      // The wait cursor is switched off again at the end of InitDialog, after all branches have
      // been set up.
      Globals.theApp.ShowWaitCursor(true);

      // Caller codes: 0 file selection (also when that form is the active one), 1 lot list, 2
      // Polter search, 4 editor (formHolz), and 3 for any other caller. btClose_Click maps the
      // same codes back to forms, so the two methods must stay in step.
      if (Globals.theApp.oldForm == Globals.theApp.formSelFile
          || Globals.theApp.activeForm == Globals.theApp.formSelFile
         ) iOrigin = 0;
      else if (Globals.theApp.oldForm == Globals.theApp.formSelLos
          ) iOrigin = 1;
      else if (Globals.theApp.oldForm == Globals.theApp.formSelPolter
          ) iOrigin = 2;
          else if (Globals.theApp.oldForm == Globals.theApp.formHolz
          ) iOrigin = 4;
      else iOrigin = 3;


      // Full preview with tabs, lot navigation and criteria line; the user reached this from the
      // print/form menu or from the settings form.
      if (iOrigin == 3)    // Vorschau von FormAusdrMenu/Formular-Menu aufgerufen
      {
        lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Vorschau") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";

        // All tab buttons, detail grids, the print and price buttons and the navigator start
        // visible; the filter checks below may hide the navigator again.
        btTabMantelvermessung.Visible = btTabHoehenvermessung.Visible = btTabSchichtholz.Visible = btTabRundholz.Visible = btTabGesamtsumme.Visible = btAusdruck.Visible = btPreiseingabe.Visible = gridRundholz.Visible = gridSchichtholz.Visible = gridHoehenvermessung.Visible = gridMantelvermessung.Visible = btPrev.Visible = btNext.Visible = lbLos.Visible = lbUeber.Visible = lbKriterien.Visible = true;

        lbListe.Visible = false;
        gridGesamtsumme.Visible = true;

        // The prefix label is sized to its own text so that btPrev can be placed directly after
        // it. The navigator row reads lbUeber, btPrev, lbLos, btNext, lbKriterien from left to
        // right.
        lbUeber.Width      = (int)this.CreateGraphics().MeasureString(lbUeber.Text, lbUeber.Font).Width;
        btPrev.Left        = lbUeber.Left + lbUeber.Width;

        lbLos.Left         = btPrev.Right;

        // btNext is placed after the measured width of the longest lot caption ("Lose=alle"), so
        // lbLos has room for that text between the two arrow buttons.
        btNext.Left        = lbLos.Left + (int)this.CreateGraphics().MeasureString(Globals.theApp.GetKonfigString("Vorschau", "Lose") + "=" + Globals.theApp.GetKonfigString("Vorschau", "alle"), lbLos.Font).Width;

        lbKriterien.Left   = btNext.Right;



        // Loads all lots of the current file, sorted by lot number. RecordCount is tested below,
        // and the search loop after the branches walks this result set.
        Globals.theApp.dsLosdaten.ExecSql("SELECT * FROM " + Globals.theApp.dsLosdaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File.ToString() + " ORDER BY LOS");

        // All eleven filter fields are empty, so the preview covers the whole file; lLos = 0
        // stands for "all lots".
        if (Globals.theApp.formEinstellungen.tbHA.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbHS.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbGKL.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbSTKL.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbLOS.DbField.IsEmpty)    // Kriterien-Suche 4 all
        {
          // When the file has no lots, the arrows are hidden and the criteria label moves into
          // their place, stretched to the grid width, to show the "none" text.
          if (Globals.theApp.dsLosdaten.RecordCount == 0) // Keine Lose auf den Daten
          {
            btPrev.Visible = btNext.Visible = lbLos.Visible = false;
            lbKriterien.Visible = true;
            lbKriterien.Left = btPrev.Left; lbKriterien.Width = gridGesamtsumme.Width;
            lbKriterien.Text = " " + Globals.theApp.GetKonfigString("Vorschau", "keine");
          }
          else
          {
            btPrev.Visible = btNext.Visible = lbLos.Visible = true;
            lbKriterien.Visible = false;
            // lbLos fills exactly the gap between the two arrow buttons, and its text is centred
            // within it.
            lbLos.Left = btPrev.Right; lbLos.Width = btNext.Left - btPrev.Right;
            lLos = 0;
            lbLos.TextAlignment = Alignment.MiddleCenter;
          }
        }
        else
        {
          // Here only the lot field is filled (the outer test failed and these ten fields are
          // empty), so navigation starts at that lot.
          if (Globals.theApp.formEinstellungen.tbHA.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbHS.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbGKL.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbSTKL.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty
              && Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty)    // Losnr/Losnr_neu-basierte Suche
          {
            btPrev.Visible = btNext.Visible = lbLos.Visible = true;
            lbKriterien.Visible = false;
            lbLos.Left = btPrev.Right; lbLos.Width = btNext.Left - btPrev.Right;
            lLos = Globals.theApp.formEinstellungen.tbLOS.DbField.lVal;
            lbLos.TextAlignment = Alignment.MiddleCenter;
          }
          else     // Kriterien-Suche
          {
            // At least one of the range or class criteria is set. The navigator is shown only when
            // the file has lots, and the criteria label sits after btNext, or in the arrows' place
            // when there are none.
            if (Globals.theApp.dsLosdaten.RecordCount == 0) // Keine Lose auf den Daten
            {
              btPrev.Visible = btNext.Visible = lbLos.Visible = false;
              lbKriterien.Left = btPrev.Left;
            }
            else
            {
              btPrev.Visible = btNext.Visible = lbLos.Visible = true;
              lbLos.Left = btPrev.Right; lbLos.Width = btNext.Left - btPrev.Right;
              lbKriterien.Left = btNext.Right;
            }

            // An empty lot field again means 0, that is, all lots.
            if (Globals.theApp.formEinstellungen.tbLOS.DbField.IsEmpty
                ) lLos = 0;
            else lLos = Globals.theApp.formEinstellungen.tbLOS.DbField.lVal;

            lbKriterien.Visible = true;
            // Each criterion below appends ", name=value". Open range ends are written as "...",
            // for example PNr=...-12 or PNr=5-....
            lbKriterien.Text = " ";
            if (!Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty ||
                !Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty)
            {
              lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "PNr") + "=";
              if (Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty
                  ) lbKriterien.Text += "...-";
              else lbKriterien.Text += Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.GetNoSpacesValue() + "-";
              if (Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty
                 ) lbKriterien.Text += "...";
              else lbKriterien.Text += Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.GetNoSpacesValue();
            }
            // Tree number range, built in the same way as the Polter range above.
            if (!Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty ||
                !Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty)
            {
              lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "HNr") + "=";
              if (Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty
                  ) lbKriterien.Text += "...-";
              else lbKriterien.Text += Globals.theApp.formEinstellungen.tbHNR_VON.DbField.GetNoSpacesValue() + "-";
              if (Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty
                 ) lbKriterien.Text += "...";
              else lbKriterien.Text += Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.GetNoSpacesValue();
            }
            // Length range, built in the same way.
            if (!Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty ||
                !Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty)
            {
              lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "Länge") + "=";
              if (Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty
                  ) lbKriterien.Text += "...-";
              else lbKriterien.Text += Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.GetNoSpacesValue() + "-";
              if (Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty
                 ) lbKriterien.Text += "...";
              else lbKriterien.Text += Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.GetNoSpacesValue();
            }
            // The remaining four criteria are single values, not ranges.
            if (!Globals.theApp.formEinstellungen.tbHA.DbField.IsEmpty)
            {
              lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "HA") + "=" + Globals.theApp.formEinstellungen.tbHA.DbField.GetNoSpacesValue();
            }
            if (!Globals.theApp.formEinstellungen.tbHS.DbField.IsEmpty)
            {
              lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "HS") + "=" + Globals.theApp.formEinstellungen.tbHS.DbField.GetNoSpacesValue();
            }
            if (!Globals.theApp.formEinstellungen.tbGKL.DbField.IsEmpty)
            {
              lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "Gkl") + "=" + Globals.theApp.formEinstellungen.tbGKL.DbField.GetNoSpacesValue();
            }
            if (!Globals.theApp.formEinstellungen.tbSTKL.DbField.IsEmpty)
            {
              lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "Stkl") + "=" + Globals.theApp.formEinstellungen.tbSTKL.DbField.GetNoSpacesValue();
            }

            // The label starts with " " and the first criterion adds ", ", which gives " ,
            // PNr=5-..."; this replacement removes that leading comma and leaves " PNr=5-...".
            lbKriterien.Text = lbKriterien.Text.Replace(" , ", " ");
          }
        }


        // Moves the lot cursor to the record whose LOS equals lLos. If no record matches, for
        // example with lLos = 0 and no lot numbered 0, the loop ends with the cursor at Eof.
        Globals.theApp.dsLosdaten.MoveFirst();
        while (!Globals.theApp.dsLosdaten.Eof)
        {
          if (lLos == Globals.theApp.dsLosdaten.Load("LOS").lVal) break;
          Globals.theApp.dsLosdaten.MoveNext();
        }

        // The preview always opens on the summary page (page 0).
        iPage = 0;
        // The print menu is created on first use. Its section flags are set here so that only the
        // company header and the header data are selected, and the letterhead button is hidden.
        if (Globals.theApp.formAusdrMenu == null) Globals.theApp.formAusdrMenu = new FormAusdrMenu(Globals.theApp, 0);
        Globals.theApp.formAusdrMenu.bFirmenkopf = true;
        Globals.theApp.formAusdrMenu.bKopfdaten = true;
        Globals.theApp.formAusdrMenu.bAufnahmeliste = false;
        Globals.theApp.formAusdrMenu.bPolterAufnahmeliste = false;
        Globals.theApp.formAusdrMenu.bVerdichtung = false;
        Globals.theApp.formAusdrMenu.bPolter = false;
        Globals.theApp.formAusdrMenu.bRechnung = false;
        Globals.theApp.formAusdrMenu.bGutschrift = false;
        Globals.theApp.formAusdrMenu.bAbschlusstext = false;
        Globals.theApp.formAusdrMenu.bBriefkopf = false;
        Globals.theApp.formAusdrMenu.btBriefkopf.Visible = false; // Briefkopf/Kundenadresse
        // NewInit is called only after the lot cursor and the print flags above have been set.
        NewInit();
      }
      else
      {
        // Summary-only view for callers 0, 1, 2 and 4. formEinstellungen is created here if
        // needed, because its filter fields are written below even when that form was never
        // opened.
        if (Globals.theApp.formEinstellungen == null) Globals.theApp.formEinstellungen = new FormEinstellungen(Globals.theApp, 0);


        if (iOrigin == 0)
        {
          // Vorschau von dispokarte gestartet
          lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Summe");
          // The caption text comes from the UeberText element of the header configuration XML,
          // followed by the list number.
          lbListe.Text = Globals.theApp.node_kopfdaten_liste.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
          // Clearing the lot and Polter filters makes the sum cover the whole list.
          Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
          Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = null;
          Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = null;
        }
        if (iOrigin == 1)
        {
          // Vorschau von Losliste (Dispokarte Lose) gestartet
          lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Los-Summe");
          lbListe.Text = Globals.theApp.node_kopfdaten_lose.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue();
          // The lot filter takes the lot of the record currently selected in dsLosdaten, so that
          // record must be positioned when this form opens.
          Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = Globals.theApp.dsLosdaten.Load("LOS").lVal;
          Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = null;
          Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = null;
        }
        if (iOrigin == 2)
        {
          // Vorschau von Poltersuche gestartet
          lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Polter-Summe");
          // Without the Polter-list flag the caption shows lot and Polter, and the lot filter
          // comes from the Polter record. With the flag set, the lot filter is cleared and only
          // the Polter number restricts the sum.
          if (!Globals.bPolterListe)
          {
            lbListe.Text = Globals.theApp.node_kopfdaten_lose.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue();
            lbListe.Text += " / ";
            lbListe.Text += Globals.theApp.node_kopfdaten_polter.SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue();
            Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = Globals.theApp.dsPolterdaten.Load("LOS").lVal;
          }
          else
          {
            lbListe.Text = Globals.theApp.node_kopfdaten_polter.SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue();
            Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
          }
          // Setting both range ends to the same Polter number limits the sum to that single
          // Polter.
          Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = Globals.theApp.dsPolterdaten.Load("POLTER").lVal;
          Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = Globals.theApp.dsPolterdaten.Load("POLTER").lVal;
        }
        if (iOrigin == 4)
        {
          // Vorschau von Editor gestartet
          if (!Globals.theApp.dsHolzdaten.Field("LOS").IsEmpty)
          {
            lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Los-Summe");
            lbListe.Text = Globals.theApp.node_kopfdaten_lose.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsHolzdaten.Field("LOS").GetNoSpacesValue();
            Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = Globals.theApp.dsHolzdaten.Field("LOS").lVal;
            Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = null;
            Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = null;
          }
          else if (!Globals.theApp.dsHolzdaten.Field("POLTER").IsEmpty)
          {
            lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Polter-Summe");
            lbListe.Text = Globals.theApp.node_kopfdaten_polter.SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsHolzdaten.Field("POLTER").GetNoSpacesValue();
            Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
            Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = Globals.theApp.dsHolzdaten.Field("POLTER").lVal;
            Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = Globals.theApp.dsHolzdaten.Field("POLTER").lVal;
          }
          else
          {
            lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Listen-Summe");
            lbListe.Text = Globals.theApp.node_kopfdaten_liste.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
            Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
            Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = null;
            Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = null;
          }
        }
        // The remaining criteria are always cleared for these callers, so values left over from an
        // earlier criteria search cannot narrow this sum.
        Globals.theApp.formEinstellungen.tbHNR_VON.DbField.lVal = null;
        Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.lVal = null;
        Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.lVal = null;
        Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.lVal = null;
        Globals.theApp.formEinstellungen.tbHA.DbField.strVal = null;
        Globals.theApp.formEinstellungen.tbHS.DbField.strVal = null;
        Globals.theApp.formEinstellungen.tbGKL.DbField.strVal = null;
        Globals.theApp.formEinstellungen.tbSTKL.DbField.strVal = null;
        NewInit();

        // Only the summary grid and the caption stay visible; there are no tabs, no print or price
        // buttons and no lot navigation.
        btTabMantelvermessung.Visible = btTabHoehenvermessung.Visible = btTabSchichtholz.Visible = btTabRundholz.Visible = btTabGesamtsumme.Visible = btAusdruck.Visible = btPreiseingabe.Visible = gridRundholz.Visible = gridSchichtholz.Visible = gridHoehenvermessung.Visible = gridMantelvermessung.Visible = btPrev.Visible = btNext.Visible = lbLos.Visible = lbUeber.Visible = false;
        lbKriterien.Visible = false;
        lbListe.Visible = true;
        gridGesamtsumme.Visible = true;
      }

      Globals.theApp.ShowWaitCursor(false);
    }


    public override
    void btClose_Click(Object sender, EventArgs e)
    {
      // Returns to the form that iOrigin recorded in InitDialog; code 3 and any other value fall
      // through to the settings form.
      if (iOrigin == 0) Globals.theApp.SwitchToForm("FormSelFile");
      else if (iOrigin == 1) Globals.theApp.SwitchToForm("FormSelLos");
      else if (iOrigin == 2) Globals.theApp.SwitchToForm("FormSelPolter");
      else if (iOrigin == 4) Globals.theApp.SwitchToForm("FormHolz");
      else
      {
        // id_Waldort is set before the switch so that FormEinstellungen sees the value when it
        // opens.
        Globals.theApp.id_Waldort = -2;    // Bodenabzug abholen
        Globals.theApp.SwitchToForm("FormEinstellungen", Hilf);
      }
    }


    /// <summary>
    /// Shows page 0 (summary), 1 (Rundholz), 2 (Schichtholz), 3 (Hoehenvermessung) or 4
    /// (Mantelvermessung). A request for a page whose tab button is hidden falls back to the
    /// summary; for example, ShowPage(2) with btTabSchichtholz hidden shows page 0.
    /// </summary>
    private
    void ShowPage(int page)
    {
      if (page == 1 && !btTabRundholz.Visible) page = 0;
      if (page == 2 && !btTabSchichtholz.Visible) page = 0;
      if (page == 3 && !btTabHoehenvermessung.Visible) page = 0;
      if (page == 4 && !btTabMantelvermessung.Visible) page = 0;

      // The summary page uses the empty keyboard, and every detail page uses the preview keyboard.
      if (iPage != page) iPage = page;
      if (iPage == 0) this.SetKeyboard(Globals.theApp.keyboards.keyb_empty);
      else this.SetKeyboard(Globals.theApp.keyboards.keyb_empty_vorschau);

      // Exactly one tab button is put into the selected state, the one matching the page after
      // fallback.
      Globals.theApp.ChangeState(btTabGesamtsumme, page == 0);
      Globals.theApp.ChangeState(btTabRundholz, page == 1);
      Globals.theApp.ChangeState(btTabSchichtholz, page == 2);
      Globals.theApp.ChangeState(btTabHoehenvermessung, page == 3);
      Globals.theApp.ChangeState(btTabMantelvermessung, page == 4);

      // The price input and print buttons belong to the summary page and are hidden on every
      // detail page.
      gridGesamtsumme.Visible = page == 0; btPreiseingabe.Visible = page == 0; btAusdruck.Visible = page == 0;
      gridRundholz.Visible = page == 1;
      gridSchichtholz.Visible = page == 2;
      gridHoehenvermessung.Visible = page == 3;
      gridMantelvermessung.Visible = page == 4;

      if (page == 1)
      {
        // The long-wood grid is filled by InsertLang only while m_bInsertLang is false, so that
        // work is done when the tab is opened and not in InitDialog; focus then goes to the grid.
        if (!m_bInsertLang) InsertLang();
        gridRundholz.Focus();
      }

      if (page == 2)
      {
        // Same on-demand filling for the Schichtholz grid, guarded by m_bInsertSchicht.
        if (!m_bInsertSchicht) InsertSchicht();
        gridSchichtholz.Focus();
      }

      if (page == 3)
      {
        // Same for the height measurement grid, guarded by m_bInsertHoehe.
        if (!m_bInsertHoehe) InsertHoehe();
        gridHoehenvermessung.Focus();
      }
      if (page == 4)
      {
        // Same for the Mantel measurement grid, guarded by m_bInsertMantel.
        if (!m_bInsertMantel) InsertMantel();
        gridMantelvermessung.Focus();
      }



    }



  }
}
