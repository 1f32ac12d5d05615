/*
 * Prints one row of the round-wood list, either into an RTF table or straight through print1
 * depending on bAusdruckRtf, and handles the menu buttons that choose what the printout contains.
 * Each toggle handler flips a shared bool flag and swaps the button image between imageMark and
 * imageUnmark. Verdichtung, Rechnung and Gutschrift clear one another, and they and Aufnahmeliste
 * end by calling ShowBriefkopf, which shows or hides the letterhead option. CheckPreise must pass
 * before Rechnung or Gutschrift can be switched on, InsertHoeheProz merges rows into the shared
 * dataset table, and PrintPolterSumme prints and resets the pile totals. PrintRund, CheckPreise
 * and PrintPolterSumme share the iType field; when CheckPreise runs its loop, iType is left at 5.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Sense;
using RtfWriter;
using System.Data;

namespace Rundholz
{
	using static Globals;

	public partial class FormAusdrMenu : Sense.FormKeyb
	{
        /// <summary>
        /// str is indexed like the configured field list, with str[9] feeding the %Anteil column,
        /// and str[1] to str[4] must exist because they choose the shading. type 1 prints bold,
        /// type 2 prints bold with a rule above, and einheit is appended only in the Einzelpreis
        /// column.
        /// </summary>
        void PrintRund(string[] str, int type, string einheit)
        {      

			// Every "fm" in the unit text is replaced with the text configured for "fm" in the
			// Ausdruck section.
			einheit = einheit.Replace("fm", theApp.GetKonfigString("Ausdruck", "fm"));

            RtfWriter.ColorDescriptor c = white;
            System.Drawing.Color c2 = System.Drawing.Color.White;

			if (bAusdruckRtf)
			{
				// The shading marks subtotal levels: an empty str[2] gives the darkest shade,
				// otherwise an empty str[3] the middle one and an empty str[4] the lightest. An
				// empty str[1] then overrides all of them with white. Example: str = {"", "A", "",
				// ...} gives darkgray.
				if(iType == 1 || iType == 3)
				{
					if(str[2] == "") c = darkgray;
					else if(str[3] == "") c = silver;
					else if(str[4] == "") c = lightgray;
					if(str[1] == "") c = white;
				}
				// For iType 2 and 4 the lightest shade is used only when the row is printed with
				// type 1.
				if(iType == 2 || iType == 4)
				{
					if(str[2] == "") c = darkgray;
					else if(str[3] == "") c = silver;
					else if(str[4] == "" && type == 1) c = lightgray;
					if(str[1] == "") c = white;
				}
			}
			else
			{
				// Direct printing follows the same rules with System.Drawing colors, one step
				// darker: Gray, DarkGray, Silver.
				if(iType == 1 || iType == 3)
				{
					if(str[2] == "") c2 = System.Drawing.Color.Gray;
					else if(str[3] == "") c2 = System.Drawing.Color.DarkGray;
					else if(str[4] == "") c2 = System.Drawing.Color.Silver;
					if(str[1] == "") c2 = System.Drawing.Color.White;
				}
				if(iType == 2 || iType == 4)
				{
					if(str[2] == "") c2 = System.Drawing.Color.Gray;
					else if(str[3] == "") c2 = System.Drawing.Color.DarkGray;
					else if(str[4] == "" && type == 1) c2 = System.Drawing.Color.Silver;
					if(str[1] == "") c2 = System.Drawing.Color.White;
				}
			}

			// The RTF table has one column for each field printed below, which leaves out Raummeter
			// or Stärkeklasse depending on the type, as the header in PrintUeber does. If no field
			// is printed, it has iCols - 1 columns.
			int iCols = node_ausdruck_aufnahmeliste_rundholz_felder.Count;
			// Example: six configured fields with one of them Raummeter and iType 1 gives iKept =
			// 5.
			int iKept = 0;
			for(int i = 0; i < iCols; i++)
				if(((iType == 1 || iType == 3) && node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText != "Raummeter") || ((iType == 2 || iType == 4) && node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText != "Stärkeklasse")) iKept++;
			if(bAusdruckRtf)
			{
                table = rtf.addTable(1, iKept > 0 ? iKept : iCols - 1, rtf.DefaultCharFormat.FontSize);
            }
			else
			{
				if(bBackground)
				{
					print1.FillColor = c2;
					print1.LineColor = c2;
					print1.DrawRect(0,y, fTableWidth , y+print1.GetTextHeight("H"));
					print1.FillColor = System.Drawing.Color.White;
					print1.LineColor = System.Drawing.Color.White;
				}
			}

			int iCnt = 0;
			fTableWidth = 0;
			for(int i = 0; i < iCols; i++)
			{
				// For an iType outside 1 to 4 every column is skipped, nothing is printed and
				// fTableWidth stays 0.
				if(iType < 1 || iType > 4) continue;
				if((iType == 1 || iType == 3) && node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Raummeter") continue;
				if((iType == 2 || iType == 4) && node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Stärkeklasse") continue;
				// Breite is read as thousandths of the paper width; for example, Breite 150 on a
				// paper width of 190 gives a column width of 28.5.
				float w = fPaperWidth * theApp.ConvertToInt((node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Breite").InnerText)) / 1000f;
				if(bAusdruckRtf)
				{
					// iCnt counts printed columns only, so the table column index stays dense
					// while i also counts skipped fields.
					table.setColWidth(iCnt, w);
					table.cell(0,iCnt).Alignment = RtfWriter.Align.Centered;
					table.cell(0,iCnt).AlignmentVertical = AlignVertical.Centered;
					par = table.cell(0,iCnt).addParagraph();
					if(type == 1)par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
					if(type == 2)
					{
						table.cell(0,iCnt).Borders[Direction.TopAndBottom].Width = 1;
						table.cell(0,iCnt).Borders[Direction.TopAndBottom].Style  = BorderStyle.Single;
						par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
					}
					if(bBackground) table.cell(0,iCnt).BackgroundColour = c;
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links") par.Alignment = RtfWriter.Align.Left;
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Ausrichtung").InnerText == "mittig") par.Alignment = RtfWriter.Align.Centered;
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts") par.Alignment = RtfWriter.Align.Right;
					string st = str[i];
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "%Anteil") st = str[9];					
					// A value of exactly "0,00" is printed as if it were empty.
					if(st == "0,00") st = "";
					if(st == "") 
					{
						// An empty RTF cell gets a "-" drawn in the cell's background color, so
						// the cell is not empty but the dash does not show.
						par.DefaultCharFormat.FgColor = table.cell(0,iCnt).BackgroundColour;
						st = "-";
					}
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Einzelpreis") 
					{
						// The ø sign goes before the price only in shaded rows, and never before
						// the hidden "-" placeholder.
						if(c != white && st != "-") st = "ø" + st;
						par.setText(st + einheit);
					}
					else par.setText(st);
				}
				else
				{
					// Font size and bold are set again for each column, because a previous row may
					// have left them changed.
					print1.FontSize = 10;
					print1.FontBold = false;
					if(type == 1) 
					{
						print1.FontBold = true;
					}
					if(type == 2)
					{
						print1.FontBold = true;
						print1.LineColor = System.Drawing.Color.Black;
						// The rule runs from the left edge to the start of the current column,
						// because fTableWidth has so far only summed the earlier columns.
						print1.DrawLine(0,y,fTableWidth, y);
						print1.LineColor = System.Drawing.Color.White;
					}
					PrintCENET.TextHorAlign horAlign = PrintCENET.TextHorAlign.hLeft;
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links") horAlign = PrintCENET.TextHorAlign.hLeft;
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Ausrichtung").InnerText == "mittig") horAlign = PrintCENET.TextHorAlign.hCenter;
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts") horAlign = PrintCENET.TextHorAlign.hRight;
					string st = str[i];
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "%Anteil") st = str[9];					
					if(st == "0,00") st = "";
					if(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Einzelpreis") 
					{
						// Direct printing has no "-" placeholder, so here an empty string is what
						// stops the ø prefix.
						if(c2 != System.Drawing.Color.White && st != "") st = "ø" + st;
						// Text is placed at the column's centre, fTableWidth + w / 2, with
						// horAlign applied at that point.
						print1.DrawAlignedText((st + einheit), fTableWidth + w / 2, y, horAlign, PrintCENET.TextVertAlign.vTop);
					}
					else	print1.DrawAlignedText(st, fTableWidth + w / 2, y, horAlign, PrintCENET.TextVertAlign.vTop);
				}
				// After the loop fTableWidth holds the row's full width, which the next call uses
				// for its background band.
				fTableWidth += w;
				iCnt++;
			}			
			
			// Only direct printing moves down a line; in RTF each row is its own new table.
			if(!bAusdruckRtf) PrintLf();
		}

		private void btFirmenkopf_Click(object sender, EventArgs e)
		{
			bFirmenkopf = !bFirmenkopf;
			if(bFirmenkopf)btFirmenkopf.ImageDefault = imageMark;
			else btFirmenkopf.ImageDefault = imageUnmark;
		}

		private void btKopfdaten_Click(object sender, EventArgs e)
		{
			bKopfdaten = !bKopfdaten;
			if(bKopfdaten)btKopfdaten.ImageDefault = imageMark;
			else btKopfdaten.ImageDefault = imageUnmark;
		}

		private void btBriefkopf_Click(object sender, EventArgs e)
		{
			bBriefkopf = !bBriefkopf;
			if(bBriefkopf)btBriefkopf.ImageDefault = imageMark;
			else btBriefkopf.ImageDefault = imageUnmark;
		}

		/// <summary>
		/// Does nothing when Hilf is 1. The letterhead button is offered when at least one of the
		/// four document sections is chosen, unless theApp.STORA is set. With no section chosen, it
		/// is hidden and its flag and image are cleared, so a hidden option cannot stay active.
		/// </summary>
		void ShowBriefkopf()
		{
			if(Hilf == 1) return;
			if(bAufnahmeliste || bVerdichtung || bRechnung || bGutschrift)
			{
				if(! theApp.STORA)btBriefkopf.Visible = true;
            }
			else 
			{
				btBriefkopf.Visible = false;
				bBriefkopf = false;
				btBriefkopf.ImageDefault = imageUnmark;
			}
		}
		private void btAufnahmeliste_Click(object sender, EventArgs e)
		{
			bAufnahmeliste = !bAufnahmeliste;
			if(bAufnahmeliste)btAufnahmeliste.ImageDefault = imageMark;
			else btAufnahmeliste.ImageDefault = imageUnmark;
			// Turning Aufnahmeliste on decides whether pile data is printed as well; turning it
			// off leaves bPolterAufnahmeliste and bAbfuhrkarte as they are.
			if(bAufnahmeliste)
			{
				bPolterAufnahmeliste = false;
				bool bPolter;
				// With Hilf 0 only the current file's records count; otherwise all records do.
				if(Hilf == 0) theApp.dsPolterdaten.Reset("ID_FILE = " + theApp.id_File);
				else theApp.dsPolterdaten.Reset(null);
				bPolter = theApp.dsPolterdaten.RecordCount > 0;
				// Pile data is also present when Manteldaten holds records with a negative POLTER
				// value.
				if(!bPolter)
				{
					if(Hilf == 0) theApp.dsManteldaten.Reset("ID_FILE = " + theApp.id_File + " AND POLTER < 0");
					else theApp.dsManteldaten.Reset("POLTER < 0");
					bPolter = theApp.dsManteldaten.RecordCount > 0;
				}
				if(bPolter) 
				{
					bool bAsk = true;
					node_einstellungen = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen" );
					// The setting Ausdruck-Polterdaten decides without asking when it is exactly
					// "Ja" or "Nein"; if it is missing or holds any other value, the user is
					// asked.
					if(node_einstellungen.SelectSingleNode("Ausdruck-Polterdaten") != null)
					{
						if(node_einstellungen.SelectSingleNode("Ausdruck-Polterdaten").InnerText == "Nein")
						{
							bPolterAufnahmeliste = false;
							bAsk = false;
						}
						if(node_einstellungen.SelectSingleNode("Ausdruck-Polterdaten").InnerText == "Ja")
						{
							bPolterAufnahmeliste = true;
							bAsk = false;
						}
					}
					if(bAsk)if(theApp.ShowMessageYesNo(theApp.GetKonfigString("Ausdruck", "Polterdaten drucken?")) == System.Windows.Forms.DialogResult.Yes) bPolterAufnahmeliste = true;
					// The map question appears only if a file "US#" plus the LISTE value without
					// spaces, with extension .jpg, exists in the GeoViewer print path.
					if(File.Exists(Path.Combine(theApp.formGeoViewer.strPrintPfad, "US#" + theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ".jpg")))
						if(theApp.ShowMessageYesNo(theApp.GetKonfigString("Ausdruck", "Abfuhrkarte drucken?")) == System.Windows.Forms.DialogResult.Yes) bAbfuhrkarte = true;
				}
			}
			ShowBriefkopf();
        }
		private void btVerdichtung_Click(object sender, EventArgs e)
		{
			bVerdichtung = !bVerdichtung;
			if(bVerdichtung)btVerdichtung.ImageDefault = imageMark;
			else btVerdichtung.ImageDefault = imageUnmark;
			bRechnung = false;
			btRechnung.ImageDefault = imageUnmark;
			bGutschrift = false;
			btGutschrift.ImageDefault = imageUnmark;
			ShowBriefkopf();
		}
		
		private void btPolter_Click(object sender, EventArgs e)
		{
            Globals.theApp.NotAvailable();
		}

		private void btRechnung_Click(object sender, EventArgs e)
		{
			// Only switching on is checked. When prices are missing, the price entry is opened and
			// the flag stays off; switching off needs no check.
			if(!bRechnung)
			{
				if(!CheckPreise())
				{
					theApp.ShowMessageOk(theApp.GetKonfigString("Ausdruck", "Bitte zuerst fehlende Preise erfassen!"));
					theApp.formEvalDisp.btPreiseingabe_Click(sender, e);
					return;
				}
			}

			bRechnung = !bRechnung;
			if(bRechnung)btRechnung.ImageDefault = imageMark;
			else btRechnung.ImageDefault = imageUnmark;
			bVerdichtung = false;
			btVerdichtung.ImageDefault = imageUnmark;
			bGutschrift = false;
			btGutschrift.ImageDefault = imageUnmark;
			ShowBriefkopf();
		}

        private void btGutschrift_Click(object sender, EventArgs e)
		{
			if(!bGutschrift)
			{
				if(!CheckPreise())
				{
					theApp.ShowMessageOk(theApp.GetKonfigString("Ausdruck", "Bitte zuerst fehlende Preise erfassen!"));
					theApp.formEvalDisp.btPreiseingabe_Click(sender, e);
					return;
				}
			}

			bGutschrift = !bGutschrift;
			if(bGutschrift)btGutschrift.ImageDefault = imageMark;
			else btGutschrift.ImageDefault = imageUnmark;
			bVerdichtung = false;
			btVerdichtung.ImageDefault = imageUnmark;
			bRechnung = false;
			btRechnung.ImageDefault = imageUnmark;
			ShowBriefkopf();
		}

        private void btAbschlusstext_Click(object sender, EventArgs e)
		{
			bAbschlusstext = !bAbschlusstext;
			if(bAbschlusstext)btAbschlusstext.ImageDefault = imageMark;
			else btAbschlusstext.ImageDefault = imageUnmark;
		}

		/// <summary>
		/// This and the other settings handlers below turn Bluetooth off before switching to
		/// FormEinstellungen at the given page number.
		/// </summary>
		private void btRechnungsnummer_Click(object sender, EventArgs e)
		{
			if(bBluetooth) SetBluetooth(false);
			theApp.SwitchToForm("FormEinstellungen", 7);
		}
		
		private void btLieferscheinsnummer_Click(object sender, EventArgs e)
		{
			if(bBluetooth) SetBluetooth(false);
			theApp.SwitchToForm("FormEinstellungen", 8);
		}
		
		private void btGutschriftsnummer_Click(object sender, EventArgs e)
		{
			if(bBluetooth) SetBluetooth(false);
			theApp.SwitchToForm("FormEinstellungen", 9);
		}
		
		private void btTexteingabe_Click(object sender, EventArgs e)
		{
			if(bBluetooth) SetBluetooth(false);
			theApp.SwitchToForm("FormEinstellungen", 10);
		}

		private void btZuUndAbschaege_Click(object sender, EventArgs e)
		{
			// Opens the page only when the configuration holds a ZuAbschlaege node with at least
			// one ZuAbschlag entry.
			if(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("ZuAbschlaege") == null || Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("ZuAbschlaege").SelectNodes("ZuAbschlag").Count == 0)
			{
				theApp.ShowMessageOk(theApp.GetKonfigString("Ausdruck", "Keine Zu-/Abschläge vorhanden."));
				return;
			}
			if(bBluetooth) SetBluetooth(false);
			theApp.SwitchToForm("FormEinstellungen", 12);
		}
		
		private void btFirmenkopfAendern_Click(object sender, EventArgs e)
		{
			if(bBluetooth) SetBluetooth(false);
			theApp.SwitchToForm("FormEinstellungen", 11);
		}
		
		/// <summary>
		/// Enter starts the printout, just as the print button does.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			btAusdruck_Click(sender, e);
		}
		
		/// <summary>
		/// For each of the four types a grouped query is run through dsHolzdaten, so its result
		/// always lands in that dataset table, even for Mantel and Sektion data. Each group must
		/// match a price record with equal HA, HS, GKL and STKL and a price above 0; Einht_RM plays
		/// no part in the match. With Hilf 1 the check is skipped and passes.
		/// </summary>
		private bool CheckPreise()
		{
			if(Hilf == 1) return true;
			
			bool bAusdr = true;
			for(iType = 1; iType <= 4; iType++)
			{
				// Types 1 and 2 only look at rows with no price of their own; type 1 counts only
				// pieces with KLST_N below 2 or null.
				if(iType == 1) theApp.dsHolzdaten.ExecSql("select sum(case when (KLST_N < 2) or (KLST_N is NULL) then 1 else 0 end * STUECK) as STK, HA, HS, GKL, STKL, sum(0) as RM, sum(FM) as FM from " 
					+ theApp.dsHolzdaten.TableName + " where ID_FILE = " + theApp.id_File 
					+ " and ID_TYPE = 1 and Preis is null" + theApp.formEvalDisp.strWhereRund
					+ " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
				if(iType == 2) theApp.dsHolzdaten.ExecSql("select sum(STUECK) as STK, HA, HS, GKL, STKL, Einht_RM, sum(RM) as RM, sum(FM) as FM from " 
					+ theApp.dsHolzdaten.TableName + " where ID_FILE = " + theApp.id_File 
					+ " and ID_TYPE = 2 and Preis is null" + theApp.formEvalDisp.strWhereSchicht
					+ " group by HA, HS, GKL, STKL, Einht_RM order by HA, HS, GKL, STKL, Einht_RM");				
				// Types 3 and 4 have no Preis filter, so every group found in the Mantel or
				// Sektion data needs a matching price record.
				if(iType == 3) theApp.dsHolzdaten.ExecSql("select sum(STUECK_GES) as STK, HA, HS, GKL, STKL, sum(0) as RM, sum(FM_GES) as FM from " 
					+ theApp.dsManteldaten.TableName + " where ID_FILE = " + theApp.id_File 
					+ " and ID_TYPE = 2" + theApp.formEvalDisp.strWhereMantel
					+ " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
				if(iType == 4) theApp.dsHolzdaten.ExecSql("select sum(STUECK) as STK, HA, HS, GKL, STKL, Einht_RM, sum(RM) as RM, sum(FM) as FM from " 
					+ theApp.dsSektionsdaten.TableName + " where ID_FILE = " + theApp.id_File 
					+ " and ID_TYPE = 2" + theApp.formEvalDisp.strWhereHoehe
					+ " group by HA, HS, GKL, STKL, Einht_RM order by HA, HS, GKL, STKL, Einht_RM");				
				if(! theApp.dsHolzdaten.Eof)
				{
					for(int i=0; i<Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows.Count; i++)
					{
						// The price data is scanned from its first record for every group row,
						// which takes time proportional to groups times prices.
						theApp.dsPreisdaten.MoveFirst();
						while(! theApp.dsPreisdaten.Eof)
						{
							if(theApp.dsPreisdaten.Load("HA").GetNoSpacesValue() == Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim()
								&& theApp.dsPreisdaten.Load("HS").GetNoSpacesValue() == Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim()
								&& theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue() == Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim()
								&& theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue() == Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString().Trim()
								&& theApp.ConvertToLong(theApp.dsPreisdaten.Load("Preis").lVal) > 0
								)
							{
								break;
							}
							theApp.dsPreisdaten.MoveNext();
						}
						// Eof here means the scan ran to the end without a break, so that group
						// has no usable price; the loop still goes on, but the result is already
						// false.
						if(theApp.dsPreisdaten.Eof)bAusdr = false;
					}
				}
			}
			
			return bAusdr;
		}
		
		private void btEinstellungen_Click(object sender, EventArgs e)
		{
			if(bBluetooth) SetBluetooth(false);
			theApp.SwitchToForm("FormEinstellungen", 16);
		}
		
		/// <summary>
		/// When a row with equal trimmed HA, HS, GKL, STKL and Einht_RM exists, its STK, RM and FM
		/// are increased by the row's values through ConvertToLong. Otherwise the row is inserted
		/// before the first row whose key sorts higher, so a table already in key order stays in
		/// order.
		/// </summary>
		private void InsertHoeheProz(DataRow row)
		{
			bool inserted = false; //If in List
			for(int i=0; i<Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows.Count; i++)
			{
				if(row["HA"].ToString().Trim() == Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim()
					&& row["HS"].ToString().Trim() == Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim()
					&& row["GKL"].ToString().Trim() == Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim()
					&& row["STKL"].ToString().Trim() == Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString().Trim()
					&& row["Einht_RM"].ToString().Trim() == Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["Einht_RM"].ToString().Trim())
				{
					Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["STK"] = theApp.ConvertToLong(Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["STK"]) + theApp.ConvertToLong(row["STK"]);
					Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["RM"] = theApp.ConvertToLong(Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["RM"]) + theApp.ConvertToLong(row["RM"]);
					Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["FM"] = theApp.ConvertToLong(Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["FM"]) + theApp.ConvertToLong(row["FM"]);
					inserted = true;
					break;
				}
			}
			if(! inserted)
			{
				// The sort key pads each untrimmed field on the right to three characters. For
				// example, HA "FI", HS "L", GKL "2", STKL "b" and an empty Einht_RM give "FI L  2
				// b     ". A field longer than three characters shifts the fields that follow it.
				string sKey1 = string.Format("{0,-3}{1,-3}{2,-3}{3,-3}{4,-3}", row["HA"].ToString(), row["HS"].ToString(), row["GKL"].ToString(), row["STKL"].ToString(), row["Einht_RM"].ToString());
				for(int i=0; i<Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows.Count; i++)
				{
					string sKey2 = string.Format("{0,-3}{1,-3}{2,-3}{3,-3}{4,-3}", Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(), Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(), Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString(), Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows[i]["Einht_RM"].ToString());
					if(sKey1.CompareTo(sKey2) < 0)
					{
						Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows.InsertAt(row, i);
						inserted = true;
						break;
					}
				}
				// A row whose key sorts after every existing row is added at the end.
				if(! inserted) Sense.GlobalsDb.mydataset.Tables[theApp.dsHolzdaten.TableName].Rows.Add(row);
			}
		}

		/// <summary>
		/// Only iType 1 has pile totals. lPolterFm is kept in hundredths, so 1234 prints as 12.34
		/// with the current culture's decimal separator. The totals and bPrintSummePolter are reset
		/// whether or not a line was printed.
		/// </summary>
		public void PrintPolterSumme(string polter)
		{
			if(iType == 1)
			{
				if(bPrintSummePolter)
				{
					string s = theApp.GetKonfigString("Ausdruck", "Summe:").TrimEnd(':') + " " + strPrintSummePolter + ":     "
						+ string.Format("{0,4:0.00}", lPolterFm/100.0) + " " + strSumFm + "     " + string.Format("{0}", lPolterStk) + " " + strSumStk;
					if(bAusdruckRtf)
					{
						// In RTF the sum is a single cell across the full paper width, with lines
						// above and below.
						table = rtf.addTable(1, 1, rtf.DefaultCharFormat.FontSize);
						table.setColWidth(0, fPaperWidth);
						table.cell(0,0).Alignment = RtfWriter.Align.Left;
						table.cell(0,0).AlignmentVertical = AlignVertical.Centered;
						table.cell(0,0).Borders[Direction.TopAndBottom].Width = 1;
						table.cell(0,0).Borders[Direction.TopAndBottom].Style  = BorderStyle.Single;
						par = table.cell(0,0).addParagraph();
						par.Alignment = RtfWriter.Align.Left;
						par.setText(s);
					}
					else
					{
						print1.FontSize = 10;
						print1.FontBold = false;
						print1.LineColor = System.Drawing.Color.Black;
						print1.DrawLine(0.0 , y, fPaperWidth , y);
						print1.LineColor = System.Drawing.Color.White;
						print1.DrawText(s, 0, y);
						PrintLf();
					}
					if(! bAusdruckRtf) 
                    {
                        PrintLf();
                    }
				}
				lPolterStk = 0;
				lPolterFm = 0;
				bPrintSummePolter = false;
			}
            // For iType 1 and 2 a line feed follows every pile, whether the output goes to RTF or
            // direct printing.
            if (iType == 1 || iType == 2) PrintLf();
		}

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, while the base class is always
            // called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
