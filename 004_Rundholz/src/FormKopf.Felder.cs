/*
 * Drives the header entry form: it maps configured field names to the form's text boxes and
 * labels, picks the field that gets focus when a page is shown, fills a new record buffer with
 * defaults, and handles paging and closing. The page layout comes from node_kopfdaten_header,
 * whose Kopf, Seite and Feld nodes are indexed by Globals.theApp.id_Kopf and id_Seite, both
 * counted from 1. Globals.theApp.id_Los decides the record kind: 0 means a list header, any other
 * value means a Los record. MoveNext, MovePrev and btClose_Click change id_Seite and then call
 * ShowFocused, which resolves the field through GetSucheName and GetField. Closing on the first
 * page stores the selected file or Los and switches to another form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Sense;

namespace Rundholz
{
	public partial class FormKopf : FormDb
	{
		/// <summary>
		/// Resolves a configured field name to its text box and label. LISTEn and LOSn share one
		/// control pair, and the English and German GPS names map to the same coordinate controls.
		/// Both outputs are ref parameters, so a name with no matching case leaves field and label
		/// exactly as the caller passed them in.
		/// </summary>
		public void GetField(ref MyLabel label,ref TextBoxDb field,string name)
		{
			switch (name)
			{
				case "LISTE":
					field = tbLISTE;
					label = lbLISTE;
					break;
				case "LOS":
					field = tbLOS;
					label = lbLOS;
					break;
				case "DATUM":
					field = tbDATUM;
					label = lbDATUM;
					break;
				case "HNRSET":
					field = tbHNRSET;
					label = lbHNRSET;
					break;
				case "LISTE1":
				case "LOS1":
					field = tbLISTE1;
					label = lbLISTE1;
					break;
				case "LISTE2":
				case "LOS2":
					field = tbLISTE2;
					label = lbLISTE2;
					break;
				case "LISTE3":
				case "LOS3":
					field = tbLISTE3;
					label = lbLISTE3;
					break;
				case "LISTE4":
				case "LOS4":
					field = tbLISTE4;
					label = lbLISTE4;
					break;
				case "LISTE5":
				case "LOS5":
					field = tbLISTE5;
					label = lbLISTE5;
					break;
				case "LISTE6":
				case "LOS6":
					field = tbLISTE6;
					label = lbLISTE6;
					break;
				case "LISTE7":
				case "LOS7":
					field = tbLISTE7;
					label = lbLISTE7;
					break;
				case "LISTE8":
				case "LOS8":
					field = tbLISTE8;
					label = lbLISTE8;
					break;
				case "LISTE9":
				case "LOS9":
					field = tbLISTE9;
					label = lbLISTE9;
					break;
				case "LISTE10":
				case "LOS10":
					field = tbLISTE10;
					label = lbLISTE10;
					break;
				case "LISTE11":
				case "LOS11":
					field = tbLISTE11;
					label = lbLISTE11;
					break;
				case "LISTE12":
				case "LOS12":
					field = tbLISTE12;
					label = lbLISTE12;
					break;
				case "LISTE13":
				case "LOS13":
					field = tbLISTE13;
					label = lbLISTE13;
					break;
				case "LISTE14":
				case "LOS14":
					field = tbLISTE14;
					label = lbLISTE14;
					break;
				case "LISTE15":
				case "LOS15":
					field = tbLISTE15;
					label = lbLISTE15;
					break;
				case "LISTE16":
				case "LOS16":
					field = tbLISTE16;
					label = lbLISTE16;
					break;
				case "LISTE17":
				case "LOS17":
					field = tbLISTE17;
					label = lbLISTE17;
					break;
				case "LISTE18":
				case "LOS18":
					field = tbLISTE18;
					label = lbLISTE18;
					break;
				case "LISTE19":
				case "LOS19":
					field = tbLISTE19;
					label = lbLISTE19;
					break;
				case "LISTE20":
				case "LOS20":
					field = tbLISTE20;
					label = lbLISTE20;
					break;
				case "LISTE21":
				case "LOS21":
					field = tbLISTE21;
					label = lbLISTE21;
					break;
				case "LISTE22":
				case "LOS22":
					field = tbLISTE22;
					label = lbLISTE22;
					break;
				case "LISTE23":
				case "LOS23":
					field = tbLISTE23;
					label = lbLISTE23;
					break;
				case "LISTE24":
				case "LOS24":
					field = tbLISTE24;
					label = lbLISTE24;
					break;
				case "LISTE25":
				case "LOS25":
					field = tbLISTE25;
					label = lbLISTE25;
					break;
				case "LISTE26":
				case "LOS26":
					field = tbLISTE26;
					label = lbLISTE26;
					break;
				case "LISTE27":
				case "LOS27":
					field = tbLISTE27;
					label = lbLISTE27;
					break;
				case "LISTE28":
				case "LOS28":
					field = tbLISTE28;
					label = lbLISTE28;
					break;
				case "LISTE29":
				case "LOS29":
					field = tbLISTE29;
					label = lbLISTE29;
					break;
				case "LISTE30":
				case "LOS30":
					field = tbLISTE30;
					label = lbLISTE30;
					break;
				case "LISTE31":
				case "LOS31":
					field = tbLISTE31;
					label = lbLISTE31;
					break;
				case "LISTE32":
				case "LOS32":
					field = tbLISTE32;
					label = lbLISTE32;
					break;
				case "LISTE33":
				case "LOS33":
					field = tbLISTE33;
					label = lbLISTE33;
					break;
				case "LISTE34":
				case "LOS34":
					field = tbLISTE34;
					label = lbLISTE34;
					break;
				case "LISTE35":
				case "LOS35":
					field = tbLISTE35;
					label = lbLISTE35;
					break;
				case "LISTE36":
				case "LOS36":
					field = tbLISTE36;
					label = lbLISTE36;
					break;
				case "LISTE37":
				case "LOS37":
					field = tbLISTE37;
					label = lbLISTE37;
					break;
				case "LISTE38":
				case "LOS38":
					field = tbLISTE38;
					label = lbLISTE38;
					break;
				case "LISTE39":
				case "LOS39":
					field = tbLISTE39;
					label = lbLISTE39;
					break;
				case "LISTE40":
				case "LOS40":
					field = tbLISTE40;
					label = lbLISTE40;
					break;
				case "LONGITUDE":
				case "GPS-Länge":
					field = tbLONGITUDE;
					label = lbLONGITUDE;
					break;
				case "LATITUDE":
				case "GPS-Breite":
					field = tbLATITUDE;
					label = lbLATITUDE;
					break;
				case "Suche1":
					field = tbSuche1;
					label = lbSuche1;
					break;
				case "Suche2":
					field = tbSuche2;
					label = lbSuche2;
					break;
				case "Suche3":
					field = tbSuche3;
					label = lbSuche3;
					break;
				case "Suche4":
					field = tbSuche4;
					label = lbSuche4;
					break;
				case "Suche5":
					field = tbSuche5;
					label = lbSuche5;
					break;
			}
		}
		/// <summary>
		/// Turns the generic name "Suche" into one of Suche1 to Suche5, using the Kontakt child of
		/// the Feld at the given zero-based Kopf, Seite and Feld indices. A missing Kontakt, or any
		/// text other than Kontakte2 to Kontakte5, gives Suche1, while "Kontakte3" gives Suche3.
		/// Any name other than "Suche" is returned unchanged. The node lists are indexed directly,
		/// so the indices must exist.
		/// </summary>
		private string GetSucheName(string name,int kopf,int seite,int feld)
		{
			if (name == "Suche")
			{
				name = "Suche1";
				if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt") != null)
				{
					if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt").InnerText == "Kontakte2") name = "Suche2";
					if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt").InnerText == "Kontakte3") name = "Suche3";
					if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt").InnerText == "Kontakte4") name = "Suche4";
					if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt").InnerText == "Kontakte5") name = "Suche5";
				}
			}
			return name;
		}
		/// <summary>
		/// Redraws the current page and moves focus to the field the user should start on. MoveNext
		/// and MovePrev call it after every change of id_Seite, and at either end of the page
		/// range.
		/// </summary>
		private void ShowFocused()
		{
			if(Globals.theApp.id_Kopf==1)
			{
				// The page counter appears only when the first Kopf has more than one Seite. On
				// page 2 of 3 the header reads the Kopf text followed by " (2/3)". When a Los is
				// selected, the LISTE value of dsKopfdaten is appended in a second pair of
				// parentheses.
				if (node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite").Count > 1)
				{
					//Abruf zusätzlich noch aktuelles Los anzeigen
					if(Globals.theApp.id_Los == 0)
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[0].SelectSingleNode("Text").InnerText)
							+ " (" + id_Seite.ToString() + "/" +
							node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite").Count.ToString() + ")";
						else
					lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[0].SelectSingleNode("Text").InnerText)
							+ " (" + id_Seite.ToString() + "/" +
							node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite").Count.ToString() + ") ("
							+ Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";

				}
			}
			// bCanKontakt is cleared only while the form takes focus and Konfig runs, so code that
			// checks the flag during these two calls sees it as false.
			bCanKontakt = false;

			Focus();

			Konfig();

			bCanKontakt = true;

			//
			// Show the first field
			//
			string name;
			TextBoxDb field = null;
			MyLabel label = null;
			// id_Kopf and id_Seite count from 1 but the node lists count from 0, hence the -1.
			// Feld[0] is the first field configured on the page.
			name = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[0].SelectSingleNode("Feldname").InnerText;
			name = GetSucheName(name, Globals.theApp.id_Kopf - 1, id_Seite - 1, 0);
			GetField(ref label, ref field, name);
			//Schnellabruf
			if ((Globals.theApp.id_Los == 0) && field != null && field.DbField.Name == "LISTE" && (field.DbField.GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL")))
			{
				// When no Los is selected and the first field is LISTE already holding the value
				// configured under Listenauswahl/MODELL, the second configured Feld is used
				// instead. This requires at least two Feld nodes on the page.
				name = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[1].SelectSingleNode("Feldname").InnerText;
				name = GetSucheName(name, Globals.theApp.id_Kopf - 1, id_Seite - 1, 1);
				GetField(ref label, ref field, name);
			}

			//speziell bei Losauswahl hier wird auch bei nicht enabled  das naechste feld angezeigt
			if ((Globals.theApp.id_Los != 0) && field != null && !field.Enabled)
			{
				// With a Los selected, a disabled first field hands over to the second configured
				// Feld, which is used whether or not it is enabled.
				name = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[1].SelectSingleNode("Feldname").InnerText;
				name = GetSucheName(name, Globals.theApp.id_Kopf - 1, id_Seite - 1, 1);
				GetField(ref label, ref field, name);
			}

			// On the first page of the first Kopf with a current record, when tbLISTE1 sits on
			// page 1, this branch replaces the choice made above. Focus goes to the first enabled
			// field on that page other than LISTE, LOS and DATUM, and tbLISTE1 is the fallback
			// when none qualifies.
			if (!Dataset.Eof && Globals.theApp.id_Kopf == 1 && id_Seite == 1
				&& tbLISTE1.Page == 1)
			{
				// The page is set and drawn before Focus is called, so the chosen control is on
				// the visible page.
				Page = 1;
				ShowPage();
				TextBoxDb focusField = tbLISTE1;
				for (int ii = 0; ii < node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld").Count; ii++)
				{
					if (node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[ii].SelectSingleNode("Feldname").InnerText != "LISTE"
						&& node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[ii].SelectSingleNode("Feldname").InnerText != "LOS"
						&& node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[ii].SelectSingleNode("Feldname").InnerText != "DATUM"
						)
					{
						name = node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[ii].SelectSingleNode("Feldname").InnerText;
						// Inside this branch id_Kopf and id_Seite are both 1, so these indices
						// address the same Kopf[0]/Seite[0] nodes the loop reads.
						name = GetSucheName(name, Globals.theApp.id_Kopf - 1, id_Seite - 1, ii);
						GetField(ref label, ref field, name);
						// GetField leaves field untouched for an unmatched name, so field here can
						// still hold a control matched in an earlier pass or before the loop.
						if (field != null && field.Enabled)
						{
							focusField = field;
							break;
						}
					}
				}
				focusField.Focus();
				//
				// The Focus is set to the first field, it seams that there
				// is a xml-Bug and so the event FieldEntered is not fired correct
				// With this handling the event is fired allways.
				//
				if (LastFocused != null)
					if (focusField.DbField.Name == LastFocused.DbField.Name)
						FieldEntered(focusField.DbField.Name);

			}
			else if (field != null)
			{
				// The page holding the chosen field is made visible before it gets focus. If no
				// field was resolved, page and focus are not changed here.
				Page = field.Page;
				ShowPage();

				field.Focus();
				//
				// The Focus is set to the first field, it seams that there
				// is a xml-Bug and so the event FieldEntered is not fired correct
				// With this handling the event is fired allways.
				//
				if (LastFocused != null)
					if (field.DbField.Name == LastFocused.DbField.Name)
						FieldEntered(field.DbField.Name);
			}
		}
		/// <summary>
		/// Fills the dataset buffer with defaults for a new record and ends with FillEdit, which
		/// pushes the values into the edit controls. An id_Los of 0 prepares a list header; any
		/// other value prepares a Los under the current file.
		/// </summary>
		private void SetDatBuf()
		{
			if (Globals.theApp.id_Los == 0)
			{
				// When iModell is not -1, LISTE and the coordinates are cleared and AUTO_VB is
				// left as it is. When it is -1, AUTO_VB becomes 1 only if the optional
				// Daten/Holzdaten/Optionen/Auto-VB node exists and converts to 1; otherwise it is
				// 0.
				if (Globals.theApp.iModell != -1)
				{
					Dataset.Field("LISTE").strVal = null;
					tbLATITUDE.SetValue(null);
					tbLONGITUDE.SetValue(null);  // hier werden die Koordinaten gelöscht. Legt man ein neues WO an ist zwar die letzte Pos im Record aber nicht angezeit
				}
				else
				{
					Dataset.Field("AUTO_VB").lVal = 0;
					if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB") != null)
						if (Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText) == 1)
							Dataset.Field("AUTO_VB").lVal = 1;
				}
				// HNRSET gets the first entry of Globals.tcHNRSET and the counters start at zero.
				// PresetKopf runs afterwards, so any value it sets takes precedence.
				tbHNRSET.SetValue(Globals.tcHNRSET[0]);
				Dataset.Field("HNR_ON").lVal = 0;
				Dataset.Field("LAST_WO").lVal = 0;
				PresetKopf();
			}
			else
			{	
				// ID_FILE ties the new Los to the currently selected file, and the coordinates are
				// cleared before PresetLos runs.
				Dataset.Field("ID_FILE").lVal = Globals.theApp.id_File;
			
				tbLATITUDE.SetValue(null);
				tbLONGITUDE.SetValue(null);    // auch hier die Koordinaten löschen damit keine hängenbleiben
			
				PresetLos();
			}
			// These resets apply to both record kinds.
			Dataset.Field("DU_MARK").strVal = "";
			Dataset.Field("DU_ANZAHL").lVal = 0;
			Dataset.Field("DU_STAT").lVal = 0;
			Dataset.Field("HNR_LAST").lVal = 0;
			DateTime dt = DateTime.Now;
			// DATUM gets the local date as day.month.year, with day and month padded to two digits
			// and the year to four, so day 5 of month 3 begins "05.03.". UUID then gets a fresh
			// GUID for each new buffer.
			Dataset.Field("DATUM").strVal = String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", dt.Day, dt.Month, dt.Year);
			Dataset.Field("UUID").strVal = System.Guid.NewGuid().ToString();
			
			FillEdit();
		} //  EOF  public void SetDatBuf()

		/// <summary>
		/// In search mode, closing only leaves search mode: presetField is cleared, its field is
		/// entered again, and the form stays open. Otherwise it steps back one page, or on the
		/// first page stores the selection and switches forms.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			if (bSucheMode)
			{
				bSucheMode = false;
				presetField.SetValue(null);
				FieldEntered(presetField.DbField.Name);
			}
			else
			{
				// Focusing the form itself, with bCanKontakt cleared for the call, takes focus
				// away from the current field before any navigation.
				bCanKontakt = false;
				Focus();
				bCanKontakt = true;

				if (id_Seite > 1)
				{
					MovePrev();
				}
				else
				{
					// When no file is selected (-1) and there is a current record, that record's
					// identity becomes the selected file and is stored under SEL_FILE.
					if (Globals.theApp.id_File == -1)
					{
						if (!Dataset.Eof)
						{
							Globals.theApp.id_File = Dataset.Identity;
							Globals.theApp.WriteKonfig("SEL_FILE", Globals.theApp.id_File);
						}
					}
				// The same applies to a Los. dsKopfdaten is read again before SEL_LOS and
				// GEAENDERT_AM (UTC as yyyyMMdd_HHmmss) are written, and then it is saved. At Eof,
				// id_Los stays -1 and the non-zero branch below is taken.
				if (Globals.theApp.id_Los == -1)
					{
						if (!Dataset.Eof)
						{
							Globals.theApp.id_Los = Dataset.Identity;
							Globals.theApp.dsKopfdaten.Read();
							Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
							Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
							Globals.theApp.dsKopfdaten.SaveDs();
						}
					}
					// An id_Los of 0 returns to file selection. Any other value, -1 included, goes
					// to the form recorded in Hilf (1 FormHolz, 2 FormMantel, 3 FormHoeheBer) and
					// resets Hilf to 0, or goes to FormSelLos for any other Hilf value.
					if (Globals.theApp.id_Los == 0)
					{
						
							Globals.theApp.SwitchToForm("FormSelFile");
									
					}
					else
					{
						if (Hilf == 1)
						{
							Hilf = 0;
							Globals.theApp.SwitchToForm("FormHolz");
						}
						else if (Hilf == 2)
						{
							Hilf = 0;
							Globals.theApp.SwitchToForm("FormMantel");
						}
						else if (Hilf == 3)
						{
							Hilf = 0;
							Globals.theApp.SwitchToForm("FormHoeheBer");
						}
						else Globals.theApp.SwitchToForm("FormSelLos");
					}
				}
			}
		}//  EOF  public override void btClose_Click(object sender, EventArgs e)
 
		
		/// <summary>
		/// The page count is the number of Seite nodes under the current Kopf. Below that count
		/// id_Seite advances; on the last page PlayHard is called and the same page is redrawn, so
		/// with 3 pages id_Seite stays 3.
		/// </summary>
		public override void MoveNext()
		{
			int page = node_kopfdaten_header.SelectNodes("Kopf")[
				Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count;
			if (id_Seite < page)
			{
				id_Seite++;
				ShowFocused();
			}
			else
			{
				Globals.theApp.PlayHard();
				ShowFocused();
			}
		}

		/// <summary>
		/// Mirrors MoveNext: stepping back stops at page 1, where PlayHard is called and page 1 is
		/// redrawn.
		/// </summary>
		public override void MovePrev()
		{
			if (id_Seite > 1)
			{
				id_Seite--;
				ShowFocused();
			}
			else
			{
				Globals.theApp.PlayHard();
				ShowFocused();
			}
		}
		
	}
}
