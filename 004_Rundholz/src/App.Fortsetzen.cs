/*
 * Saves which screen was open when the application closes and rebuilds that screen on the next
 * start. It also picks the best-matching template row for a wood record, expands %Token%
 * placeholders in paths, and moves matching files from the temp folder to the backup folder.
 * CloseButtonPressed writes the active form's name under ACTIVE_FORM plus up to three numbers
 * under ACTIVE_FORM_INFO1..3. RestoreDialog reads those entries back and replays the same button
 * clicks a user would make to reach that form, so the selection lists and datasets are filled the
 * normal way. The meaning of each INFO value depends on the form name, so both methods must be
 * changed together.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Resources;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Sense;

namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {

	/// <summary>
	/// Always starts from FormSelFile and then replays clicks chosen by the saved form name. A name
	/// that matches no case, such as the empty string written when no form was active, leaves the
	/// user on FormSelFile.
	/// </summary>
	private void RestoreDialog()
	{
	    SwitchToForm("FormSelFile");
            // INFO3 holds FormSelFile's page only when FormSelFile itself was saved. Several forms
            // overwrite INFO3 on close with other values, so for them the buttons are rebuilt with
            // KonfigButtons instead.
            if (ReadKonfig("ACTIVE_FORM") == "FormSelFile") formSelFile.iPage = Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO3")); else formSelFile.KonfigButtons();
	    switch (ReadKonfig("ACTIVE_FORM"))
	    {
		case "FormMain":
			SwitchToForm("FormMain");
			break;
		// FormFmenu and FormSysinfo have no saved data of their own; they are reached from
		// FormMain through its settings and info buttons.
		case "FormFmenu":
			SwitchToForm("FormMain");
			formMain.btEinstellungen_Click(null, null);
			break;
		case "FormSysinfo":
			SwitchToForm("FormMain");
			formMain.btInfo_Click(null, null);
			break;
		// Selection lists only need the matching button on FormSelFile, which loads and shows the
		// list.
		case "FormSelLos":
			formSelFile.btLose_Click(null, null);
			break;
		case "FormSelPolter":
			formSelFile.btPolter_Click(null, null);
			break;
		case "FormSelNf":
			formSelFile.btNummernfolgen_Click(null, null);
			break;
		case "FormSelWaldort":
			formSelFile.btWaldorte_Click(null, null);
			break;
		case "FormSelVorbel":
			formSelFile.btVorbel_Click(null, null);
			break;
		case "FormSelMantel":
			formSelFile.btMantel_Click(null, null);
			break;
		case "FormSelHoehe":
			formSelFile.btHoehen_Click(null, null);
			break;
		case "FormSelStammzahl":
			formSelFile.btStammzahl_Click(null, null);
			break;
		// Uses the values written by CloseButtonPressed for FormKopf: INFO1 = id_Los, INFO2 =
		// id_Kopf, INFO3 = id_File. An INFO1 of 0 means a file-level header, otherwise a lot-level
		// one. Example: INFO1 0, INFO3 5, INFO2 3 calls formSelFile.btKopf3_Click.
		case "FormKopf":
		    if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"))==0) 
		    {
			if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO3")) == -1) { formSelFile.btNeu_Click(null, null); }
			else
			{
			    // Header numbers outside 1..6 open nothing, so the user stays on FormSelFile.
			    switch (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO2")))
			    {
				case 1:
				    formSelFile.btListendaten_Click(null, null);
				    break;
				case 2:
				    formSelFile.btKopf2_Click(null, null);
				    break;
				case 3:
				    formSelFile.btKopf3_Click(null, null);
				    break;
				case 4:
				    formSelFile.btKopf4_Click(null, null);
				    break;
				case 5:
				    formSelFile.btKopf5_Click(null, null);
				    break;
				case 6:
				    formSelFile.btKopf6_Click(null, null);
				    break;
			    }
			}
		    } 
		    else 
		    {
			// For a lot header, the lot list must be open first because the following clicks go to
			// formSelLos. An INFO1 of -1 starts a new lot.
			formSelFile.btLose_Click(null, null);
			if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"))==-1) { formSelLos.btNeu_Click(null, null); }
			else 
			{
			    switch (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO2")))
			    {
				case 1:
				    formSelLos.btLosdaten_Click(null, null);
				    break;
				case 2:
				    formSelLos.btKopf2_Click(null, null);
				    break;
				case 3:
				    formSelLos.btKopf3_Click(null, null);
				    break;
				case 4:
				    formSelLos.btKopf4_Click(null, null);
				    break;
				case 5:
				    formSelLos.btKopf5_Click(null, null);
				    break;
				case 6:
				    formSelLos.btKopf6_Click(null, null);
				    break;
			    }
			}
		    }
		    break;
		// For the detail forms, the list is opened first. An INFO1 of -1 then triggers the list's
		// new-record button, and any other value triggers its open button.
		case "FormWaldort":
		    formSelFile.btWaldorte_Click(null, null);
		    if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"))==-1) { formSelWaldort.btNeu_Click(null, null); } else { formSelWaldort.btOpen_Click(null, null); }
		    break;
		case "FormPolter":
		    formSelFile.btPolter_Click(null, null);
		    if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"))==-1) { formSelPolter.btNeu_Click(null, null); } else { formSelPolter.btOpen_Click(null, null); }
		    break;
		case "FormNf":
		    formSelFile.btNummernfolgen_Click(null, null);
		    if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"))==-1) { formSelNf.btNeu_Click(null, null); } else { formSelNf.btOpen_Click(null, null); }
		    break;
		case "FormVorbel":
		    formSelFile.btVorbel_Click(null, null);
		    // FormVorbel has a second new-record variant: -2 calls btNeuSchicht_Click.
		    if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"))==-1) { formSelVorbel.btNeu_Click(null, null); } else if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"))==-2) { formSelVorbel.btNeuSchicht_Click(null, null); } else { formSelVorbel.btOpen_Click(null, null); }
		    break;
		case "FormHolz":
		    // INFO1 holds formHolz.idType at close. Only 1 opens Holzdaten; any other value opens
		    // Schichtholz.
		    if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"))==1) { formSelFile.btHolzdaten_Click(null, null); } else { formSelFile.btSchichtholz_Click(null, null); }
		    break;
		// The Polter dataset is filtered to the current id_File, and lPolter is taken from INFO1
		// before SwitchToForm, so both are in place when the form is shown. An INFO2 of 1 restores
		// the unsaved-changes flag.
		case "FormMantel":
		    formSelFile.btMantel_Click(null, null);
		    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
		    Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));
		    Globals.theApp.SwitchToForm("FormMantel");
		    Globals.theApp.formMantel.m_bChanged = (Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1);
		    break;
		// Same as FormMantel, followed by a click on Hochrechnung to show the calculation view
		// again.
		case "FormMantelBer":
		    formSelFile.btMantel_Click(null, null);
		    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
		    Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));
		    Globals.theApp.SwitchToForm("FormMantel");
		    Globals.theApp.formMantel.m_bChanged = (Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1);
		    formMantel.btHochrechnung_Click(null, null);
		    break;
		case "FormHoehe":
		    formSelFile.btHoehen_Click(null, null);
		    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
		    Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));
		    // When iSV_zuerst is 1, FormHoeheBer is shown instead. In that case m_bRestore and the
		    // changed flag are still set on formHoehe, and the save timer on formHoeheBer is
		    // started.
		    if (Globals.theApp.iSV_zuerst == 1)
		    {
			Globals.theApp.SwitchToForm("FormHoeheBer");
			Globals.theApp.formHoehe.m_bRestore = true;
			Globals.theApp.formHoehe.m_bChanged = (Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1);
	                Globals.theApp.formHoeheBer.timerSave.Enabled = true;
		    } 
		    else 
		    { 
			Globals.theApp.SwitchToForm("FormHoehe");
			Globals.theApp.formHoehe.m_bChanged = (Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1);
		    }
		    break;
		// INFO3 here holds the SEKTION value saved at close, and only 1 takes the Stammzahl path.
		// INFO2 is 1 when dsSektionsdaten was at Eof at close, and then a new entry is started
		// with btNeu instead of reopening lPolter.
		case "FormHoeheBer":
		    if (Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO3")) == 1) 
		    {
			formSelFile.btStammzahl_Click(null, null);
			if (Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 0) 
			{
			    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			    Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));
			    Globals.theApp.SwitchToForm("FormHoeheBer");
			} 
			else 
			{
			    formSelStammzahl.btNeu_Click(null, null);
			}
		    } 
		    else 
		    {
			// On the height path, iSV_zuerst decides again. If it is 1, FormHoeheBer is reopened
			// or started new as above. Otherwise FormHoehe is shown and Hochrechnung is clicked.
			formSelFile.btHoehen_Click(null, null);
			if (Globals.theApp.iSV_zuerst == 1)
			{
			    if (Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 0) 
			    {
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			        Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));
				Globals.theApp.SwitchToForm("FormHoeheBer");
			    }
			    else
			    {
				formSelHoehe.btNeu_Click(null, null); 
			    }
			} 
			else 
			{ 
			    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			    Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));
			    Globals.theApp.SwitchToForm("FormHoehe");
			    Globals.theApp.formHoehe.m_bChanged = (Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1);
			    formHoehe.btHochrechnung_Click(null, null); 
			}
		    }
		    break;
		case "FormEinstellungen":
		    // A fresh FormEinstellungen is created so its Hilf value, read from INFO1, can choose
		    // the route. Values 1..3 lead through printing, 4 through timber data and Umbuchung,
		    // and 5 through the main menu and Aktivieren. Any other value leaves only the new
		    // instance and FormSelFile.
		    formEinstellungen = new FormEinstellungen(this, 0);
		    formEinstellungen.Hilf = Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"));
		    switch (formEinstellungen.Hilf)
		    {
			case 1:
			case 2:
			case 3:
			    formSelFile.btAusdruck_Click(null, null);
			    break;
			case 4:
			    formSelFile.btHolzdaten_Click(null, null);
			    formHolz.btUmbuchung_Click(null, null);
			    break;
			case 5:
			    SwitchToForm("FormMain");
			    formMain.btEinstellungen_Click(null, null);
			    formFmenu.btAktivieren_Click(null, null);
			    break;
		    }
		    break;
		// The overview is reached through the timber data screen.
		case "FormUebersicht":
			formSelFile.btHolzdaten_Click(null, null);
			formHolz.btUebersicht_Click(null, null);
			break;
	    }
	}

	/// <summary>
	/// Runs only once, because bClosing is set at the end and later calls skip everything. It
	/// writes the navigation state that RestoreDialog reads on the next start.
	/// </summary>
	public override void CloseButtonPressed(bool userclosing)
	{
	    if (!bClosing)
	    {
	        if (activeForm == null)
		    WriteKonfig("ACTIVE_FORM", "");
	        else
	        {
		    // The page is written before the form-specific values, so forms that also write INFO3
		    // replace it.
		    WriteKonfig("ACTIVE_FORM_INFO3", Globals.theApp.formSelFile.iPage);
		    WriteKonfig("ACTIVE_FORM", activeForm.Name);
		    // When Globals.bPolterListe is false, FormSelFile is stored whatever form is active.
		    // The restore then only reopens FormSelFile at the saved page.
		    if (!Globals.bPolterListe)
		    {
		        WriteKonfig("ACTIVE_FORM", "FormSelFile");
		    }
		    else
		    {
		        switch (activeForm.Name)
		        {
			    case "FormKopf":
			        // With a lot selected, Hilf values 1..3 store the follow-up screen (FormHolz,
			        // FormMantel or FormHoeheBer) instead of FormKopf. Only the FormHolz branch
			        // also writes INFO1.
			        if (Globals.theApp.id_Los != 0 && formKopf.Hilf == 1)
			        {
							    WriteKonfig("ACTIVE_FORM", "FormHolz");
							    WriteKonfig("ACTIVE_FORM_INFO1", formHolz.idType);
			        }
			        else if (Globals.theApp.id_Los != 0 && formKopf.Hilf == 2)
							    WriteKonfig("ACTIVE_FORM", "FormMantel");
							else if (Globals.theApp.id_Los != 0 && formKopf.Hilf == 3)
							    WriteKonfig("ACTIVE_FORM", "FormHoeheBer");
			        else
			        {
			        // These three values feed RestoreDialog's FormKopf case: INFO1 chooses lot or
			        // file level, INFO2 chooses the header button, and INFO3 of -1 chooses a new
			        // header.
			        WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Los);
			        WriteKonfig("ACTIVE_FORM_INFO2", Globals.theApp.id_Kopf);
			        WriteKonfig("ACTIVE_FORM_INFO3", Globals.theApp.id_File);
			        }
			        break;
			    case "FormPolter":
			        // Hilf 3 stores FormHoehe here, while FormKopf stores FormHoeheBer for the
			        // same value.
			        if (formPolter.Hilf == 1)
			        {
							    WriteKonfig("ACTIVE_FORM", "FormHolz");
							    WriteKonfig("ACTIVE_FORM_INFO1", formHolz.idType);
			        }
			        else if (formPolter.Hilf == 2)
							    WriteKonfig("ACTIVE_FORM", "FormMantel");
							else if (formPolter.Hilf == 3)
							    WriteKonfig("ACTIVE_FORM", "FormHoehe");
			        else
			            WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Polter);
			        break;
			    case "FormNf":
			        if (formNf.Hilf == 1)
			        {
							    WriteKonfig("ACTIVE_FORM", "FormHolz");
							    WriteKonfig("ACTIVE_FORM_INFO1", formHolz.idType);
			        }
			        else
			            WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Nummernfolge);
			        break;
			    case "FormVorbel":
			        WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Vorbel);
			        break;
			    case "FormSelWaldort":
			    case "FormWaldort":
			        // WOWahl chooses what is stored. A value of 0 keeps the form name and saves
			        // id_Waldort, while 1..5 store another screen instead. For FormSelWaldort with
			        // 0, the restore only reopens the list. Values outside 0..5 keep the name
			        // without writing INFO1.
			        if (WOWahl == 0)
			            WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Waldort);
				    if (WOWahl == 1)
				    {
					WriteKonfig("ACTIVE_FORM", "FormHolz");
					WriteKonfig("ACTIVE_FORM_INFO1", formHolz.idType);
				    }
				    if (WOWahl == 2)
					WriteKonfig("ACTIVE_FORM", "FormMantel");
				    if (WOWahl == 3)
					WriteKonfig("ACTIVE_FORM", "FormHoeheBer");
				    if (WOWahl == 4)
					WriteKonfig("ACTIVE_FORM", "FormVorbel");
				    if (WOWahl == 5)
				    {
					WriteKonfig("ACTIVE_FORM", "FormEinstellungen");
	                                // The Hilf value is stored so the settings branch of
	                                // RestoreDialog can follow the same route.
	                                WriteKonfig("ACTIVE_FORM_INFO1", formEinstellungen.Hilf);
				    }
			        break;
			    case "FormHolz":
			        WriteKonfig("ACTIVE_FORM_INFO1", formHolz.idType);
			        break;
			    case "FormMantel":
			    case "FormMantelBer":
			        // lPolter and the changed flag (1 or 0) are what the restore needs to reopen
			        // the same pile with the same unsaved state.
			        WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.lPolter);
			        WriteKonfig("ACTIVE_FORM_INFO2", formMantel.m_bChanged ? 1 : 0);
			        break;
			    case "FormHoehe":
			        WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.lPolter);
			        WriteKonfig("ACTIVE_FORM_INFO2", formHoehe.m_bChanged ? 1 : 0);
				break;
			    case "FormHoeheBer":
			        WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.lPolter);
				// The Eof flag tells the restore to start a new entry. The current section number
				// goes into INFO3.
				WriteKonfig("ACTIVE_FORM_INFO2", Globals.theApp.dsSektionsdaten.Eof ? 1 : 0);
			        WriteKonfig("ACTIVE_FORM_INFO3", Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal);
				break;
			    case "FormEinstellungen":
			        WriteKonfig("ACTIVE_FORM_INFO1", formEinstellungen.Hilf);
				break;
			    case "FormEvalDisp":
				// FormEvalDisp is not rebuilt; the selection screen is stored instead.
				WriteKonfig("ACTIVE_FORM", "FormSelFile");
				break;
		        }
		    }
	        }
	        // Only a close started by the user with Globals.herunterfahren2 set runs the Windows
	        // command shutdown /s /t 0, which shuts the machine down with no delay.
	        if (userclosing)
		    if (Globals.herunterfahren2)
		        System.Diagnostics.Process.Start("shutdown", "/s /t 0");
	        bClosing = true;
	    }
	}

	/// <summary>
	/// Scores every row of dsVorbeldaten against the given fields and returns the 1-based position
	/// and LOS value of the row with the highest score. Six criteria each add at most 1, so scores
	/// range from 0 to 6. If no row scores above 0, iIndex and lLos stay 0. When idType is 1 the
	/// age-range checks are skipped, and when it is 2 the length-range checks are skipped.
	/// </summary>
	public void GetAutoVorbel(int idType, ClassDbField fHA, ClassDbField fHS, ClassDbField fGKL, ClassDbField fAHL, ClassDbField fLANG, ClassDbField fSTKL,
			out int iIndex, out long? lLos)
        {
            // i counts rows from 1, so an iIndex of 0 means no match.
            int i = 0, iBest = 0;

	    iIndex = 0;
	    lLos = 0;
	    // The loop leaves the dataset cursor at Eof.
	    dsVorbeldaten.MoveFirst();
	    while (!dsVorbeldaten.Eof)
	    {
	      i++;
	      int iBewertung = 0;
	      // The STKL texts are mapped through TextOffset with Globals.tcSTKL_KB to integers, so
	      // the class range can be checked with <= and >=.
	      int VON = TextOffset(Globals.tcSTKL_KB, dsVorbeldaten.Load("STKL_VON").GetFormatedValue());
	      int BIS = TextOffset(Globals.tcSTKL_KB, dsVorbeldaten.Load("STKL_BIS").GetFormatedValue());
	      int VL = TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue());
	      long VONAHL = Globals.theApp.ConvertToLong(dsVorbeldaten.Load("AHL").lVal);
	      // An empty AHL_BIS makes the range a single value. For example, AHL 3 with AHL_BIS empty
	      // accepts only an input AHL of 3. LANG_BIS works the same way.
	      long BISAHL = dsVorbeldaten.Load("AHL_BIS").IsEmpty ? Globals.theApp.ConvertToLong(dsVorbeldaten.Load("AHL").lVal) : Globals.theApp.ConvertToLong(dsVorbeldaten.Load("AHL_BIS").lVal);
	      long AHL = Globals.theApp.ConvertToLong(fAHL.lVal);
	      long VONLANG = Globals.theApp.ConvertToLong(dsVorbeldaten.Load("LANG").lVal);
	      long BISLANG = dsVorbeldaten.Load("LANG_BIS").IsEmpty ? Globals.theApp.ConvertToLong(dsVorbeldaten.Load("LANG").lVal) : Globals.theApp.ConvertToLong(dsVorbeldaten.Load("LANG_BIS").lVal);
	      long LANG = Globals.theApp.ConvertToLong(fLANG.lVal);

	      // HA criterion: counts only when the input HA is set and equals the row's HA exactly. An
	      // empty HS or GKL on the row acts as a wildcard, and the age, length and class ranges
	      // must hold or be empty.
	      if (!fHA.IsEmpty && dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue())
	      {
		if ((dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || dsVorbeldaten.Load("HS").IsEmpty))
		{
		    if ((dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || dsVorbeldaten.Load("GKL").IsEmpty))
		    {
			if ((VONAHL <= AHL && BISAHL >= AHL) || dsVorbeldaten.Load("AHL").IsEmpty || idType == 1)
			{
			    if ((VONLANG <= LANG && BISLANG >= LANG) || dsVorbeldaten.Load("LANG").IsEmpty || idType == 2)
			    {
				if ((VON <= VL && BIS >= VL) || dsVorbeldaten.Load("STKL_VON").IsEmpty)
				    iBewertung++;
			    }
			}
		    }
		}
	      }

	      // HS criterion: the row's HA may match or be empty, but HS must match exactly.
	      if (!fHS.IsEmpty && (dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || dsVorbeldaten.Load("HA").IsEmpty))
	      {
		if (dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue())
		{
		    if ((dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || dsVorbeldaten.Load("GKL").IsEmpty))
		    {
			if ((VONAHL <= AHL && BISAHL >= AHL) || dsVorbeldaten.Load("AHL").IsEmpty || idType == 1)
			{
			    if ((VONLANG <= LANG && BISLANG >= LANG) || dsVorbeldaten.Load("LANG").IsEmpty || idType == 2)
			    {
				if ((VON <= VL && BIS >= VL) || dsVorbeldaten.Load("STKL_VON").IsEmpty)
				    iBewertung++;
			    }
			}
		    }
		}
	      }

	      // GKL criterion: HA and HS must match or be empty on the row, and GKL must match
	      // exactly.
	      if (!fGKL.IsEmpty && (dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || dsVorbeldaten.Load("HA").IsEmpty) && 
		(dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || dsVorbeldaten.Load("HS").IsEmpty))
	      {
		if (dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue())
		{
		    if ((VONAHL <= AHL && BISAHL >= AHL) || dsVorbeldaten.Load("AHL").IsEmpty || idType == 1)
		    {
			if ((VONLANG <= LANG && BISLANG >= LANG) || dsVorbeldaten.Load("LANG").IsEmpty || idType == 2)
			{
			    if ((VON <= VL && BIS >= VL) || dsVorbeldaten.Load("STKL_VON").IsEmpty)
				iBewertung++;
			}
		    }
		}
	      }

	      // STKL criterion: unlike the other blocks, an empty STKL_VON is not accepted here, so
	      // the class range itself must contain the input.
	      if (!fSTKL.IsEmpty && (dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || dsVorbeldaten.Load("HA").IsEmpty) && 
		(dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || dsVorbeldaten.Load("HS").IsEmpty) && 
		(dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || dsVorbeldaten.Load("GKL").IsEmpty))
	      {
		if ((VONAHL <= AHL && BISAHL >= AHL) || dsVorbeldaten.Load("AHL").IsEmpty || idType == 1)
		{
		    if ((VONLANG <= LANG && BISLANG >= LANG) || dsVorbeldaten.Load("LANG").IsEmpty || idType == 2)
		    {
			if ((VON <= VL && BIS >= VL))
			    iBewertung++;
		    }
		}
	      }

	      if (!fAHL.IsEmpty && (dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || dsVorbeldaten.Load("HA").IsEmpty) && 
		(dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || dsVorbeldaten.Load("HS").IsEmpty) && 
		(dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || dsVorbeldaten.Load("GKL").IsEmpty))
	      {
		// AHL criterion: the formatted AHL must equal the input's and the range must hold, unless
		// idType is 1. An empty row AHL is not a wildcard here.
		if (dsVorbeldaten.Load("AHL").GetFormatedValue() == fAHL.GetFormatedValue() || idType == 1)
		{
		    if ((VONAHL <= AHL && BISAHL >= AHL) || idType == 1)
		    {
			if ((VONLANG <= LANG && BISLANG >= LANG) || dsVorbeldaten.Load("LANG").IsEmpty || idType == 2)
			{
			    if ((VON <= VL && BIS >= VL) || dsVorbeldaten.Load("STKL_VON").IsEmpty)
				iBewertung++;
			}
		    }
		}
	      }

	      if (!fLANG.IsEmpty && (dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || dsVorbeldaten.Load("HA").IsEmpty) && 
	        (dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || dsVorbeldaten.Load("HS").IsEmpty) && 
	        (dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || dsVorbeldaten.Load("GKL").IsEmpty))
	      {
		if ((VONAHL <= AHL && BISAHL >= AHL) || dsVorbeldaten.Load("AHL").IsEmpty || idType == 1)
		{
		    // LANG criterion: the length range must hold unless idType is 2. An empty row LANG is
		    // not a wildcard here.
		    if ((VONLANG <= LANG && BISLANG >= LANG) || idType == 2)
		    {
			if ((VON <= VL && BIS >= VL) || dsVorbeldaten.Load("STKL_VON").IsEmpty)
			    iBewertung++;
		    }
		}
	      }

	      // The strict comparison keeps the first row on ties. For example, if rows 2 and 5 both
	      // score 3, iIndex stays 2.
	      if (iBewertung > iBest)
	      {
		iBest = iBewertung;
		iIndex = i;
		lLos = dsVorbeldaten.Load("LOS").lVal;
	      }
	      dsVorbeldaten.MoveNext();
	    }
	}

	/// <summary>
	/// Replaces each known %Token% with the matching special folder or the user name. The checks
	/// are case-sensitive, and unknown tokens are left as they are.
	/// </summary>
	private string GetPath(string path)
	{
	    var pathf = path;
	    // The drive is taken as the first two characters of the system folder, so
	    // C:\Windows\system32 gives C:.
	    if (pathf.Contains("%SystemDrive%")) pathf = pathf.Replace("%SystemDrive%", Environment.GetFolderPath(Environment.SpecialFolder.System).Substring(0, 2));
	    if (pathf.Contains("%ApplicationData%")) pathf = pathf.Replace("%ApplicationData%", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
	    if (pathf.Contains("%CommonApplicationData%")) pathf = pathf.Replace("%CommonApplicationData%", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
	    if (pathf.Contains("%CommonProgramFiles%")) pathf = pathf.Replace("%CommonProgramFiles%", Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles));
	    if (pathf.Contains("%Cookies%")) pathf = pathf.Replace("%Cookies%", Environment.GetFolderPath(Environment.SpecialFolder.Cookies));
	    if (pathf.Contains("%Desktop%")) pathf = pathf.Replace("%Desktop%", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
	    // %Desktop% with its closing percent sign does not occur inside %DesktopDirectory%, so
	    // checking it first does not break the longer token. The same holds for %System% and
	    // %SystemDrive%, and for %Programs% and %ProgramFiles%.
	    if (pathf.Contains("%DesktopDirectory%")) pathf = pathf.Replace("%DesktopDirectory%", Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
	    if (pathf.Contains("%Favorites%")) pathf = pathf.Replace("%Favorites%", Environment.GetFolderPath(Environment.SpecialFolder.Favorites));
	    if (pathf.Contains("%History%")) pathf = pathf.Replace("%History%", Environment.GetFolderPath(Environment.SpecialFolder.History));
	    if (pathf.Contains("%InternetCache%")) pathf = pathf.Replace("%InternetCache%", Environment.GetFolderPath(Environment.SpecialFolder.InternetCache));
	    if (pathf.Contains("%LocalApplicationData%")) pathf = pathf.Replace("%LocalApplicationData%", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
	    if (pathf.Contains("%MyComputer%")) pathf = pathf.Replace("%MyComputer%", Environment.GetFolderPath(Environment.SpecialFolder.MyComputer));
	    // %MyDocuments% and %Personal% both map to the Personal folder.
	    if (pathf.Contains("%MyDocuments%")) pathf = pathf.Replace("%MyDocuments%", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
	    if (pathf.Contains("%MyMusic%")) pathf = pathf.Replace("%MyMusic%", Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
	    if (pathf.Contains("%MyPictures%")) pathf = pathf.Replace("%MyPictures%", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
	    if (pathf.Contains("%Personal%")) pathf = pathf.Replace("%Personal%", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
	    if (pathf.Contains("%ProgramFiles%")) pathf = pathf.Replace("%ProgramFiles%", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
	    if (pathf.Contains("%Programs%")) pathf = pathf.Replace("%Programs%", Environment.GetFolderPath(Environment.SpecialFolder.Programs));
	    if (pathf.Contains("%Recent%")) pathf = pathf.Replace("%Recent%", Environment.GetFolderPath(Environment.SpecialFolder.Recent));
	    if (pathf.Contains("%SendTo%")) pathf = pathf.Replace("%SendTo%", Environment.GetFolderPath(Environment.SpecialFolder.SendTo));
	    if (pathf.Contains("%StartMenu%")) pathf = pathf.Replace("%StartMenu%", Environment.GetFolderPath(Environment.SpecialFolder.StartMenu));
	    if (pathf.Contains("%Startup%")) pathf = pathf.Replace("%Startup%", Environment.GetFolderPath(Environment.SpecialFolder.Startup));
	    if (pathf.Contains("%System%")) pathf = pathf.Replace("%System%", Environment.GetFolderPath(Environment.SpecialFolder.System));
	    if (pathf.Contains("%Templates%")) pathf = pathf.Replace("%Templates%", Environment.GetFolderPath(Environment.SpecialFolder.Templates));
	    if (pathf.Contains("%UserProfile%")) pathf = pathf.Replace("%UserProfile%", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
	    // %UserName% is the account name, not a folder.
	    if (pathf.Contains("%UserName%")) pathf = pathf.Replace("%UserName%", Environment.UserName);
	    return pathf;
	}



	/// <summary>
	/// This moves temporary database files whose names match four characters, an underscore and the
	/// database extension into the backup folder. IsVerschiebeTaskAktiv is true while it runs.
	/// </summary>
	public static void VerschiebeTask()
	{
	    // The flag is set before the try so it stays true while the files are moved.
	    IsVerschiebeTaskAktiv = true;
	    try
	    {
		var tmpPath = Globals.temppath;
		var SourceDir = new DirectoryInfo(tmpPath);

		// Only the top level of Globals.temppath is searched, with the pattern built from
		// Globals.dbext.
		var Files = SourceDir.GetFiles("????_*" + Globals.dbext);
		foreach (var filenName in Files)
		{
		    // Any file of the same name in the backup folder is deleted first, so the move does
		    // not meet an existing target.
		    File.Delete(Path.Combine(Globals.backuppath, filenName.Name));
		    FileMove(filenName.FullName, Path.Combine(Globals.backuppath, filenName.Name));
		}
	    }
	    catch { IsVerschiebeTaskAktivError = true; }
	    // This runs after the catch, so the active flag is cleared on failure too. An exception
	    // stops the remaining moves and sets IsVerschiebeTaskAktivError, which this method never
	    // clears.
	    IsVerschiebeTaskAktiv = false;
	}
    }
}
