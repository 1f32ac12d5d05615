using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Data;
using System.Reflection;

using Microsoft.Win32;
using RtfWriter;
using Sense;
using PrintCENET;
using System.Drawing.Imaging;
using Color = System.Drawing.Color;
using BorderStyle = RtfWriter.BorderStyle;

namespace Rundholz
{
	public partial class FormAusdrMenu : FormKeyb
	{
		/// <summary>
		/// When due is true, the Yes/No prompts for choosing the letter-head contact and for an
		/// empty letter head are skipped, and the file name gets a DUE_ prefix. The four-button
		/// dialog for header-data contacts is not affected by due. Every early return happens
		/// before any output file is saved.
		/// </summary>
		private void Ausdruck(bool due = false)
		{
			// A slash plus the configured text for "fm". Price units read from the price table are
			// compared with this string to decide whether a price applies to FM or to RM, and it
			// is printed as the unit of average prices.
			string strListSort = "/" + Globals.theApp.GetKonfigString("Ausdruck", "fm");
			// Contact tag whose fields go into the letter head. A field qualifies when its Kontakt
			// text contains this tag and its Brief flag is "True".
			string strContact = "Kontakte1";
			// Contact tag whose fields the header-data block suppresses. "xxx" matches no tag, so
			// by default nothing is suppressed; "Kontakte" matches both Kontakte1 and Kontakte2
			// through Contains.
			string strStart = "xxx";
			// Set to true once any letter-head field of the chosen contact holds a value. It
			// decides whether the letter head prints addresses or only blank lines.
			bool bOneValueExists;
			
			// An invoice always uses Kontakte1 for the letter head and a credit note always uses
			// Kontakte2. Otherwise the field definitions decide, and the user is asked if both
			// groups are possible.
			if (bBriefkopf)
			{
				if (bRechnung) strContact = "Kontakte1";
				else if (bGutschrift) strContact = "Kontakte2";
				else
				{
					// These flags record whether any header field is tagged for the buyer group
					// (Kontakte1) or the seller group (Kontakte2) and marked for the letter head.
					// Only the configuration is checked here, not whether the fields hold values.
					bool bContactBuyerExists = false;
					bool bContactSellerExists = false;
					
					// lLos is compared with null as well as with zero, so lot-level header
					// definitions are scanned only when a lot number greater than zero is active.
					if (Globals.theApp.formEvalDisp.lLos != null && Globals.theApp.formEvalDisp.lLos > 0)
					{
						XmlNode node1;
						XmlNode node2;
						XmlNodeList nodelist;
						int iKopf;
						int iSeite;
						int iFeld;
						string strDbField;

						// Header definitions are nested Kopf, then Seite, then Feld nodes, and
						// every Feld must carry a Feldname child. SelectNodes runs again on each
						// loop test, which re-reads the XML but returns the same nodes.
						for (iKopf = 0; iKopf < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf").Count; iKopf++)
						{
							node1 = (XmlNode)Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[iKopf];
							for (iSeite = 0; iSeite < node1.SelectNodes("Seite").Count; iSeite++)
							{
								node2 = (XmlNode)node1.SelectNodes("Seite")[iSeite];
								nodelist = (XmlNodeList)node2.SelectNodes("Feld");
								for (iFeld = 0; iFeld < nodelist.Count; iFeld++)
								{
									strDbField = nodelist[iFeld].SelectSingleNode("Feldname").InnerText;
									// The GPS display names are mapped to their LONGITUDE and
									// LATITUDE columns in the same way in every scan of this
									// method, so the names stay comparable with the data-set
									// columns.
									if (strDbField == "GPS-Länge") strDbField = "LONGITUDE";
									if (strDbField == "GPS-Breite") strDbField = "LATITUDE";
									// Feld entries named "Suche" are never treated as data fields
									// in any of the scans.
									if (strDbField != "Suche")
									{
										// The chained ifs stop at the first missing child node. A
										// field counts for the buyer only if it has both a Kontakt
										// node containing Kontakte1 and a Brief node whose text is
										// exactly "True".
										if (nodelist[iFeld].SelectSingleNode("Kontakt") != null) if (nodelist[iFeld].SelectSingleNode("Kontakt").InnerText.Contains("Kontakte1")) if (nodelist[iFeld].SelectSingleNode("Brief") != null) if (nodelist[iFeld].SelectSingleNode("Brief").InnerText == "True") bContactBuyerExists = true;
										if (nodelist[iFeld].SelectSingleNode("Kontakt") != null) if (nodelist[iFeld].SelectSingleNode("Kontakt").InnerText.Contains("Kontakte2")) if (nodelist[iFeld].SelectSingleNode("Brief") != null) if (nodelist[iFeld].SelectSingleNode("Brief").InnerText == "True") bContactSellerExists = true;
									}
								}
							}
						}
					}
					// The list-level header is scanned only when the lot-level scan found no
					// tagged field at all. Lot definitions therefore take priority.
					if (!bContactBuyerExists && !bContactSellerExists)
					{
						for (int iListe = 0; iListe < Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf").Count; iListe++)
						{
							XmlNode node1 = (XmlNode)Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf")[iListe];
							for (int iPage = 0; iPage < node1.SelectNodes("Seite").Count; iPage++)
							{
								XmlNode node2 = (XmlNode)node1.SelectNodes("Seite")[iPage];
								XmlNodeList nodelist = (XmlNodeList)node2.SelectNodes("Feld");
								for (int iField = 0; iField < nodelist.Count; iField++)
								{
									string strDbField = nodelist[iField].SelectSingleNode("Feldname").InnerText;
									if (strDbField == "GPS-Länge") strDbField = "LONGITUDE";
									if (strDbField == "GPS-Breite") strDbField = "LATITUDE";
									if (strDbField != "Suche")
									{
										if (nodelist[iField].SelectSingleNode("Kontakt") != null) if (nodelist[iField].SelectSingleNode("Kontakt").InnerText.Contains("Kontakte1")) if (nodelist[iField].SelectSingleNode("Brief") != null) if (nodelist[iField].SelectSingleNode("Brief").InnerText == "True") bContactBuyerExists = true;
										if (nodelist[iField].SelectSingleNode("Kontakt") != null) if (nodelist[iField].SelectSingleNode("Kontakt").InnerText.Contains("Kontakte2")) if (nodelist[iField].SelectSingleNode("Brief") != null) if (nodelist[iField].SelectSingleNode("Brief").InnerText == "True") bContactSellerExists = true;
									}
								}
							}
						}
					}

					// The user is asked only when both groups are tagged and due is false; Yes is
					// taken as Käufer. With due set, or when only the buyer is tagged, Kontakte1
					// is used. When no field is tagged, Kontakte2 is used.
					if (bContactBuyerExists && bContactSellerExists && !due)
					{
						if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Ausdruck", "Für Briefkopf 'Käufer' oder 'Verkäufer' verwenden?"), Globals.theApp.GetKonfigString("Ausdruck", "Käufer"), Globals.theApp.GetKonfigString("Ausdruck", "Verkäufer")) == DialogResult.Yes) strContact = "Kontakte1";
						else strContact = "Kontakte2";
					}
					else if (bContactBuyerExists) strContact = "Kontakte1";
					else strContact = "Kontakte2";
				}
			}

			// Second pass: find out whether at least one qualifying letter-head field of
			// strContact actually holds data, first in the lot data and then in the list data.
			bOneValueExists = false;
			if (bBriefkopf)
			{
				// Lot values are read from dsLosdaten. Load is assumed to return a field object
				// whose IsEmpty says whether the current record has a value.
				if (Globals.theApp.formEvalDisp.lLos != null && Globals.theApp.formEvalDisp.lLos > 0)
				{
					XmlNode node1; XmlNode node2; XmlNodeList nodelist;

					for (int iKopf = 0; iKopf < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf").Count; iKopf++)
					{
						node1 = (XmlNode)Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[iKopf];
						for (int iSeite = 0; iSeite < node1.SelectNodes("Seite").Count; iSeite++)
						{
							node2 = (XmlNode)node1.SelectNodes("Seite")[iSeite];
							nodelist = (XmlNodeList)node2.SelectNodes("Feld");
							for (int iFeld = 0; iFeld < nodelist.Count; iFeld++)
							{
								string strDbField = nodelist[iFeld].SelectSingleNode("Feldname").InnerText;
								if (strDbField == "GPS-Länge") strDbField = "LONGITUDE";
								if (strDbField == "GPS-Breite") strDbField = "LATITUDE";
								if (strDbField != "Suche")
								{
									// A field qualifies when its Kontakt text contains strContact.
									// A Brief node with any text other than "True" disqualifies
									// it, but a missing Brief node does not. This differs from the
									// first scan, which required the Brief node.
									bool bIsOK = false;
									if (nodelist[iFeld].SelectSingleNode("Kontakt") != null) if (nodelist[iFeld].SelectSingleNode("Kontakt").InnerText.Contains(strContact)) bIsOK = true;
									if (nodelist[iFeld].SelectSingleNode("Brief") != null) if (nodelist[iFeld].SelectSingleNode("Brief").InnerText != "True") bIsOK = false;
									if (!Globals.theApp.dsLosdaten.Load(strDbField).IsEmpty && bIsOK) bOneValueExists = true;
								}
							}
						}
					}
				}
				
				// List-level values in dsKopfdaten are checked only when no lot value was found.
				if (!bOneValueExists)
				{
					for (int iListe = 0; iListe < Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf").Count; iListe++)
					{
						XmlNode node1;
						XmlNode node2;
						XmlNodeList nodelist;

						node1 = (XmlNode)Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf")[iListe];
						for (int iSeite = 0; iSeite < node1.SelectNodes("Seite").Count; iSeite++)
						{
							node2 = (XmlNode)node1.SelectNodes("Seite")[iSeite];
							nodelist = (XmlNodeList)node2.SelectNodes("Feld");
							for (int iFeld = 0; iFeld < nodelist.Count; iFeld++)
							{
								string strDbField = nodelist[iFeld].SelectSingleNode("Feldname").InnerText;
								if (strDbField == "GPS-Länge") strDbField = "LONGITUDE";
								if (strDbField == "GPS-Breite") strDbField = "LATITUDE";
								if (strDbField != "Suche")
								{
									bool bIsOK = false;
									if (nodelist[iFeld].SelectSingleNode("Kontakt") != null) if (nodelist[iFeld].SelectSingleNode("Kontakt").InnerText.Contains(strContact)) bIsOK = true;
									if (nodelist[iFeld].SelectSingleNode("Brief") != null) if (nodelist[iFeld].SelectSingleNode("Brief").InnerText != "True") bIsOK = false;
									if (!Globals.theApp.dsKopfdaten.Load(strDbField).IsEmpty && bIsOK) bOneValueExists = true;
								}
							}
						}
					}
				}

				// Without any letter-head value, the user may cancel. No ends the method before
				// any document or file is created; with due set, printing continues silently.
				if (!bOneValueExists && !due) if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Ausdruck", "Briefkopf enthält keine Daten, trotzdem fortsetzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No) return;
			}

			// Choose strStart, the contact group that the header-data block leaves out. An invoice
			// hides Kontakte2 and a credit note hides Kontakte1, which mirrors the letter-head
			// choice above.
			if (bKopfdaten)
			{
				if (bRechnung) strStart = "Kontakte2";
				else if (bGutschrift) strStart = "Kontakte1";
				else
				{
					// "Exists" means some field definition carries that contact tag at all;
					// "NotEmpty" means one of those fields holds a value. Unlike the letter-head
					// scans, the Brief flag is ignored here.
					bool bBuyerValueExists = false;
					bool bBuyerValueNotEmpty = false;
					bool bSellerValueExists = false;
					bool bSellerValueNotEmpty = false;

					// The lot header is checked against dsLosdaten only when a lot is active. The
					// list header below is always checked as well, against dsKopfdaten.
					if (Globals.theApp.formEvalDisp.lLos != null && Globals.theApp.formEvalDisp.lLos > 0)
					{
						XmlNode node1; XmlNode node2; XmlNodeList nodelist;
						for (int iKopf = 0; iKopf < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf").Count; iKopf++)
						{
							node1 = (XmlNode)Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[iKopf];
							for (int iSeite = 0; iSeite < node1.SelectNodes("Seite").Count; iSeite++)
							{
								node2 = (XmlNode)node1.SelectNodes("Seite")[iSeite];
								nodelist = (XmlNodeList)node2.SelectNodes("Feld");
								for (int iFeld = 0; iFeld < nodelist.Count; iFeld++)
								{
									string strDbField = nodelist[iFeld].SelectSingleNode("Feldname").InnerText;
									if (strDbField == "GPS-Länge") strDbField = "LONGITUDE";
									if (strDbField == "GPS-Breite") strDbField = "LATITUDE";
									if (strDbField != "Suche")
									{
										if (nodelist[iFeld].SelectSingleNode("Kontakt") != null)
										{
											// A Kontakt text containing both tags counts for both
											// groups, because these are two separate ifs and not
											// an else-if.
											if (nodelist[iFeld].SelectSingleNode("Kontakt").InnerText.Contains("Kontakte1"))
											{
												bBuyerValueExists = true;
												if (!Globals.theApp.dsLosdaten.Load(strDbField).IsEmpty) bBuyerValueNotEmpty = true;
											}
											if (nodelist[iFeld].SelectSingleNode("Kontakt").InnerText.Contains("Kontakte2"))
											{
												bSellerValueExists = true;
												if (!Globals.theApp.dsLosdaten.Load(strDbField).IsEmpty) bSellerValueNotEmpty = true;
											}
										}
									}
								}
							}
						}
					}

					// Unlike the letter-head scan, the list-level definitions are always scanned
					// here, so flags from lot and list fields add up.
					for (int iListe = 0; iListe < Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf").Count; iListe++)
					{
						XmlNode node1; XmlNode node2; XmlNodeList nodelist;
						node1 = (XmlNode)Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf")[iListe];
						for (int iSeite = 0; iSeite < node1.SelectNodes("Seite").Count; iSeite++)
						{
							node2 = (XmlNode)node1.SelectNodes("Seite")[iSeite];
							nodelist = (XmlNodeList)node2.SelectNodes("Feld");
							for (int iFeld = 0; iFeld < nodelist.Count; iFeld++)
							{
								string strDbField = nodelist[iFeld].SelectSingleNode("Feldname").InnerText;
								if (strDbField == "GPS-Länge") strDbField = "LONGITUDE";
								if (strDbField == "GPS-Breite") strDbField = "LATITUDE";
								if (strDbField != "Suche")
								{
									if (nodelist[iFeld].SelectSingleNode("Kontakt") != null)
									{
										if (nodelist[iFeld].SelectSingleNode("Kontakt").InnerText.Contains("Kontakte1"))
										{
											bBuyerValueExists = true;
											if (!Globals.theApp.dsKopfdaten.Load(strDbField).IsEmpty) bBuyerValueNotEmpty = true;
										}
										if (nodelist[iFeld].SelectSingleNode("Kontakt").InnerText.Contains("Kontakte2"))
										{
											bSellerValueExists = true;
											if (!Globals.theApp.dsKopfdaten.Load(strDbField).IsEmpty) bSellerValueNotEmpty = true;
										}
									}
								}
							}
						}
					}

					// With Hilf equal to 1, no contact fields are suppressed and no dialog is
					// shown.
					if (Hilf == 1)
					{
						strStart = "xxx";
					}
					else if (bBuyerValueExists && bSellerValueExists && (bBuyerValueNotEmpty || bSellerValueNotEmpty))
					{
						// The question is asked only when both groups are configured and at least
						// one of them has a value. STORA mode skips the dialog and hides both
						// groups.
						if (!Globals.theApp.STORA)
						{
							// The code treats the four buttons, in the order given (Käufer,
							// Verkäufer, Alle, Keine), as Yes, No, Ignore and Cancel. Any other
							// result leaves strStart at "xxx".
							DialogResult rDialog = Globals.theApp.ShowMessage4Buttons(Globals.theApp.GetKonfigString("Ausdruck", "Welche Kontakt-Angaben sollen gedruckt werden?"), Globals.theApp.GetKonfigString("Ausdruck", "Käufer"), Globals.theApp.GetKonfigString("Ausdruck", "Verkäufer"), Globals.theApp.GetKonfigString("Ausdruck", "Alle"), Globals.theApp.GetKonfigString("Ausdruck", "Keine"), 4);
							// Käufer: the seller group (Kontakte2) is hidden. If the buyer fields
							// are all empty, the user may still abort, which returns before output
							// starts.
							if (rDialog == DialogResult.Yes)
							{
								if (!bBuyerValueNotEmpty) if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Ausdruck", "Käufer-Angaben fehlen, trotzdem fortsetzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No) return;
								strStart = "Kontakte2";
							}
							// Verkäufer: the buyer group (Kontakte1) is hidden, after an optional
							// abort when the seller fields are all empty.
							if (rDialog == DialogResult.No)
							{
								if (!bSellerValueNotEmpty) if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Ausdruck", "Verkäufer-Angaben fehlen, trotzdem fortsetzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No) return;
								strStart = "Kontakte1";
							}
							// Alle: nothing is hidden ("xxx" matches no tag). Each group that has
							// no value gets its own continue-or-abort prompt.
							if (rDialog == DialogResult.Ignore)
							{
								if (!bBuyerValueNotEmpty) if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Ausdruck", "Käufer-Angaben fehlen, trotzdem fortsetzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No) return;
								if (!bSellerValueNotEmpty) if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Ausdruck", "Verkäufer-Angaben fehlen, trotzdem fortsetzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No) return;
								strStart = "xxx";
							}
							// Keine: "Kontakte" is contained in both Kontakte1 and Kontakte2, so
							// every contact-tagged field is hidden.
							if (rDialog == DialogResult.Cancel) strStart = "Kontakte";
						}
						else
						{
							// In STORA mode both contact groups are always hidden, without asking.
							strStart = "Kontakte";
						}
					}
				}
			}

			// In STORA mode, dsVorbeldaten is reset with the filter ID_FILE = -1 before drawing.
			// The Los-name lookup in the record lists scans this data set.
			if (Globals.theApp.STORA) Globals.theApp.dsVorbeldaten.Reset("ID_FILE = -1");
			// The Ausdruck and Schriftart nodes must exist, because their InnerText is read
			// without a null check. The four margin nodes are optional and keep the 50-point
			// defaults when missing.
			node_ausdruck = (XmlNode)Globals.node_konfig.SelectSingleNode("Ausdruck");
			node_ausdruck_schriftart = (XmlNode)node_ausdruck.SelectSingleNode("Schriftart");
			node_ausdruck_marginleft = (XmlNode)node_ausdruck.SelectSingleNode("MarginLeft");
			node_ausdruck_marginright = (XmlNode)node_ausdruck.SelectSingleNode("MarginRight");
			node_ausdruck_margintop = (XmlNode)node_ausdruck.SelectSingleNode("MarginTop");
			node_ausdruck_marginbottom = (XmlNode)node_ausdruck.SelectSingleNode("MarginBottom");
			node_einstellungen = (XmlNode)Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen");
			// The file name is the LISTE value, then "-" and the lot number if a lot is active,
			// then _RE for an invoice or _GS for a credit note.
			string strAddFilename = "";
			if (bRechnung) strAddFilename = "_RE";
			if (bGutschrift) strAddFilename = "_GS";
			string strPfadDatei;
			// For example, LISTE "A12" with lot 3 and an invoice gives "A12-3_RE", and with due
			// set "DUE_A12-3_RE". The extension is added later, .pdf at printer setup or .rtf at
			// saving.
			if (Globals.theApp.formEvalDisp.lLos == 0) strPfadDatei = Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + strAddFilename; else strPfadDatei = Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "-" + Globals.theApp.formEvalDisp.lLos + strAddFilename;
			if (due) strPfadDatei = "DUE_" + strPfadDatei;
			if (Globals.theApp.formEvalDisp.lLos == 0) strPfadDatei = Path.Combine(Globals.temppath, strPfadDatei); else strPfadDatei = Path.Combine(Globals.temppath, strPfadDatei);
			// RTF output is the default. It is switched off only when Ausdruck-Drucker names
			// something other than "RTF-Datei" or an empty string.
			bAusdruckRtf = true;
			bAusdruckPdf = false;
			bAusdruckDrucker = false;
			print1 = null;
			iPage = 1;
			// Background fills for alternating rows and header cells are on unless the setting
			// Ausdruck-Variante is "2".
			bBackground = true;
			if (node_einstellungen.SelectSingleNode("Ausdruck-Variante") != null) if (node_einstellungen.SelectSingleNode("Ausdruck-Variante").InnerText == "2") bBackground = false;

			// PrintCE initialisieren
			if (node_einstellungen.SelectSingleNode("Ausdruck-Drucker") != null)
			{
				// Any printer setting other than "RTF-Datei" or empty sends output through
				// PrintCE.
				if (node_einstellungen.SelectSingleNode("Ausdruck-Drucker").InnerText != "RTF-Datei" && node_einstellungen.SelectSingleNode("Ausdruck-Drucker").InnerText != "")
				{
					// RTF-Format ist nicht gewählt
					bAusdruckRtf = false;
					// The serial settings are written to the current user's registry key of the
					// print engine before PrintCE is created. Any registry failure is swallowed so
					// that printing continues.
					try
					{
						if (node_einstellungen.SelectSingleNode("Ausdruck-Baud") != null)
						{
							string speed;
							speed = node_einstellungen.SelectSingleNode("Ausdruck-Baud").InnerText;
							// Only the four listed speed texts write SerialSpeed. Any other text
							// writes nothing and leaves the stored value as it was.
							switch (speed)
							{
								case "9600":
									Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("IneSoft").CreateSubKey("PrintCE").SetValue("SerialSpeed", 1);
									break;
								case "19200":
									Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("IneSoft").CreateSubKey("PrintCE").SetValue("SerialSpeed", 2);
									break;
								case "38400":
									Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("IneSoft").CreateSubKey("PrintCE").SetValue("SerialSpeed", 3);
									break;
								case "115200":
									Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("IneSoft").CreateSubKey("PrintCE").SetValue("SerialSpeed", 5);
									break;
							}
							// The buffer, handshake, byte-size, stop-bit and parity values are
							// written every time a baud setting exists, whatever the speed text
							// says.
							Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("IneSoft").CreateSubKey("PrintCE").SetValue("SerialBuffer", 15000);
							Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("IneSoft").CreateSubKey("PrintCE").SetValue("SerialHandshake", 2);
							Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("IneSoft").CreateSubKey("PrintCE").SetValue("SerialByteSize", 0);
							Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("IneSoft").CreateSubKey("PrintCE").SetValue("SerialStopBits", 0);
							Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("IneSoft").CreateSubKey("PrintCE").SetValue("SerialParity", 0);
						}
					}
					catch
					{ }

					info = new PrintCENET.PrintInfo();
					// The configured printer text selects the PrintInfo printer code. Texts not
					// listed leave the code that the new PrintInfo was created with.
					switch (node_einstellungen.SelectSingleNode("Ausdruck-Drucker").InnerText)
					{
						case "PDF-Datei":
							info.printer = 9;
							info.port = 9;
							bAusdruckPdf = true;
							break;
						case "HP PCL":
							info.printer = 0;
							break;
						case "Epson ESC/P2":
							info.printer = 1;
							break;
						case "Epson LX":
							info.printer = 8;
							break;
						case "Canon IP100":
							info.printer = 14;
							break;
					}
					// A port is chosen only for real printers; unknown port texts leave info.port
					// unchanged.
					if (node_einstellungen.SelectSingleNode("Ausdruck-Drucker").InnerText != "PDF-Datei")
					{
						if (node_einstellungen.SelectSingleNode("Ausdruck-Port") != null)
						{
							switch (node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText)
							{
								case "USB":
									info.port = 18;
									break;
								case "COM1 - seriell":
									info.port = 1;
									break;
								case "COM2 - seriell":
									info.port = 2;
									break;
								case "COM3 - seriell":
									info.port = 3;
									break;
								case "COM4 - seriell":
									info.port = 4;
									break;
								case "COM5 - seriell":
									info.port = 5;
									break;
								case "COM6 - Bluetooth":
									info.port = 6;
									break;
								case "COM7 - Bluetooth":
									info.port = 7;
									break;
								case "COM8 - Bluetooth":
									info.port = 8;
									break;
							}
						}
					}

					// Printer and port are then set to 9 and the PDF flag is raised, so from here
					// on the PrintCE path writes the PDF file named below and the colour-mode
					// branch takes its code-9 case.
					info.printer = 9;
					info.port = 9;
					bAusdruckPdf = true;
					info.portrait = true;
					info.draft_mode = false;
					// Code 9 gets colour mode 2, code 8 gets colour mode 0 with draft mode, and
					// every other code gets colour mode 1.
					if (info.printer == 9) info.color_mode = 2;
					else if (info.printer == 8)
					{
						info.color_mode = 0;
						info.draft_mode = true;
					}
					else info.color_mode = 1;
					info.paper = 0;
					info.paper_width = 0;
					info.paper_height = 0;
					info.start_page = info.end_page = -1;
					info.left_margin = info.right_margin = info.top_margin = info.bottom_margin = 0;

					// MeasureUnit is set to points, so all later positions, margins, widths and y
					// offsets for print1 are in points.
					print1 = new PrintCENET.PrintCE();
					print1.Init("XXXX-XXXX-XXXX-XXXX");
					print1.MeasureUnit = PrintCENET.MeasureUnit.kPoints;

					// The .pdf extension and the PDFFile target have to be set before
					// SilentPrintSetup, which receives the PrintInfo set up above.
					strPfadDatei += ".pdf";
					print1.PDFFile = strPfadDatei;

					// Drucker einstellen
					if (!print1.SilentPrintSetup(this.Handle, info))
					{
						// If setup fails, the engine is released and the method returns before any
						// page is started, so no file is produced.
						print1.UnInit();
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Ausdruck", "Fehler beim Initialisieren des Druckers!"));
						return;
					}
					// SilentMode is switched on only after setup succeeds.
					print1.SilentMode = true;
				}
			}

			// RTF-Dokument initialisieren
			iLine = 1;
			// RTF layout: the default font name and size must be set on DefaultValue before the
			// document is created, and widths below are computed from the A4 width less the
			// margins.
			if (bAusdruckRtf)
			{
				RtfWriter.DefaultValue.Font = node_ausdruck_schriftart.InnerText;
				RtfWriter.DefaultValue.FontSize = 10;
				rtf = new RtfDocument(PaperSize.A4, PaperOrientation.Portrait, Lcid.German);
				// Each side starts at 50 points; a configured margin node replaces that value
				// through ConvertToInt.
				rtf.Margins[Direction.Top] = 50;
				rtf.Margins[Direction.Right] = 50;
				rtf.Margins[Direction.Bottom] = 50;
				rtf.Margins[Direction.Left] = 50;
				if (node_ausdruck_marginleft != null) rtf.Margins[Direction.Left] = Globals.theApp.ConvertToInt(node_ausdruck_marginleft.InnerText);
				if (node_ausdruck_marginright != null) rtf.Margins[Direction.Right] = Globals.theApp.ConvertToInt(node_ausdruck_marginright.InnerText);
				if (node_ausdruck_margintop != null) rtf.Margins[Direction.Top] = Globals.theApp.ConvertToInt(node_ausdruck_margintop.InnerText);
				if (node_ausdruck_marginbottom != null) rtf.Margins[Direction.Bottom] = Globals.theApp.ConvertToInt(node_ausdruck_marginbottom.InnerText);
				// fPaperWidth is the usable line width that every column width, image width and
				// wrap test uses. With the default margins it is the A4 portrait width minus 100
				// points.
				fPaperWidth = RtfWriter.RtfUtility.paperWidthInPt(PaperSize.A4, PaperOrientation.Portrait) - rtf.Margins[Direction.Left] - rtf.Margins[Direction.Right];
				// der Font muss vorher angelegt werden
				font = rtf.createFont(node_ausdruck_schriftart.InnerText);
				// der neue Standardfont wird gesetzt
				rtf.DefaultCharFormat.Font = font;
				rtf.DefaultCharFormat.FontSize = 10;
				// grayline is the very light fill for alternating rows; it is also the text colour
				// that hides "-" placeholders on grey rows. white hides them on white rows, and
				// black fills the legend cells of the section tables.
				grayline = rtf.createColor(new RtfWriter.Color(Color.FromArgb(235, 235, 235)));
				darkgray = rtf.createColor(new RtfWriter.Color(Color.DarkGray));
				lightgray = rtf.createColor(new RtfWriter.Color(Color.LightGray));
				silver = rtf.createColor(new RtfWriter.Color(Color.Silver));
				white = rtf.createColor(new RtfWriter.Color(Color.White));
				black = rtf.createColor(new RtfWriter.Color(0, 0, 1));
			}
			else
			{
				// The PrintCE margins get the same 50-point defaults and overrides as the RTF
				// margins.
				print1.LeftMargin = 50;
				print1.RightMargin = 50;
				print1.TopMargin = 50;
				print1.BottomMargin = 50;
				if (node_ausdruck_marginleft != null) print1.LeftMargin = Globals.theApp.ConvertToInt(node_ausdruck_marginleft.InnerText);
				if (node_ausdruck_marginright != null) print1.RightMargin = Globals.theApp.ConvertToInt(node_ausdruck_marginright.InnerText);
				if (node_ausdruck_margintop != null) print1.TopMargin = Globals.theApp.ConvertToInt(node_ausdruck_margintop.InnerText);
				if (node_ausdruck_marginbottom != null) print1.BottomMargin = Globals.theApp.ConvertToInt(node_ausdruck_marginbottom.InnerText);
				print1.FontName = node_ausdruck_schriftart.InnerText;
				// In the PrintCE path, the engine's page width serves as the usable width for all
				// layout calculations.
				fPaperWidth = (float)print1.PageWidth;
				// StartDoc has to come before HeaderFooter(0) and any drawing on print1.
				print1.StartDoc();
				HeaderFooter(0);
			}

			// Kopfdaten
			string strOut = "";
			// Reset the running table width and the column-header mode before any section uses
			// them.
			fTableWidth = 0;
			iUeber = 0;

			// Header und Footer nur beim ersten Mal
			bPrintStarted = false;
			// In the RTF path, header and footer are added once here, after the document exists;
			// the PrintCE path already called HeaderFooter(0) after StartDoc.
			if (bAusdruckRtf)
			{
				HeaderFooter(0);
				HeaderFooter(1);
			}

			// Firmenkopf
			if (bFirmenkopf)
			{
				// Ausrichtung and Text1 to Text5 must exist under Firmenkopf because their
				// InnerText is read directly. Logo-Höhe is optional.
				node_ausdruck_firmenkopf = (XmlNode)node_ausdruck.SelectSingleNode("Firmenkopf");
				node_ausdruck_firmenkopf_ausrichtung = (XmlNode)node_ausdruck_firmenkopf.SelectSingleNode("Ausrichtung");
				node_ausdruck_firmenkopf_text1 = (XmlNode)node_ausdruck_firmenkopf.SelectSingleNode("Text1");
				node_ausdruck_firmenkopf_text2 = (XmlNode)node_ausdruck_firmenkopf.SelectSingleNode("Text2");
				node_ausdruck_firmenkopf_text3 = (XmlNode)node_ausdruck_firmenkopf.SelectSingleNode("Text3");
				node_ausdruck_firmenkopf_text4 = (XmlNode)node_ausdruck_firmenkopf.SelectSingleNode("Text4");
				node_ausdruck_firmenkopf_text5 = (XmlNode)node_ausdruck_firmenkopf.SelectSingleNode("Text5");
				node_ausdruck_firmenkopf_logohoehe = (XmlNode)node_ausdruck_firmenkopf.SelectSingleNode("Logo-Höhe");
				// Despite its name, iLogoWidth is the target logo height in pixels (default 100).
				// The width follows from the image's aspect ratio.
				int iLogoWidth = 100;
				if (node_ausdruck_firmenkopf_logohoehe != null) iLogoWidth = Globals.theApp.ConvertToInt(node_ausdruck_firmenkopf_logohoehe.InnerText);

				// diverse alte Ausrichtungen ersetzen
				if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "links") node_ausdruck_firmenkopf_ausrichtung.InnerText = "ohne Logo, Text links";
				// These lines rewrite old alignment values in the loaded configuration node
				// itself, so every later comparison sees the new names. Note that "rechts" also
				// becomes the centred text-only variant.
				if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "mittig") node_ausdruck_firmenkopf_ausrichtung.InnerText = "ohne Logo, Text mittig";
				if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "rechts") node_ausdruck_firmenkopf_ausrichtung.InnerText = "ohne Logo, Text mittig";

				// Any value other than "keiner" marks output as started, even a value that matches
				// none of the layouts below; in that case no table is created.
				if (node_ausdruck_firmenkopf_ausrichtung.InnerText != "keiner")
				{
					bPrintStarted = true;
					if (bAusdruckRtf)
					{
						// Logo prüfen
						// und neue Bitmap mit entsprechender Breite generieren
						string fileName = Globals.logodatei;
						// iLogoTemp keeps the scaled logo width in pixels. The side-by-side layout
						// converts it to points with 72/96.
						int iLogoTemp = 0;
						bool bLogoOk = true;
						if (File.Exists(fileName))
						{
							var originalImage = new Bitmap(fileName);
							// Example: a 400×200 logo with height 100 becomes 100 / 200 × 400 =
							// 200 pixels wide, and a 24-bit bitmap of 200×100 receives the scaled
							// drawing.
							iLogoTemp = (int)(iLogoWidth / (float)originalImage.Height * originalImage.Width);
							var newImage = new Bitmap((int)(iLogoWidth / (float)originalImage.Height * originalImage.Width), iLogoWidth, PixelFormat.Format24bppRgb);
							var sourceRectangle = new Rectangle(0, 0, originalImage.Width, originalImage.Height);
							var destinationRectangle = new Rectangle(0, 0, newImage.Width, newImage.Height);
							var graphics = Graphics.FromImage(newImage);
							graphics.DrawImage(originalImage, destinationRectangle, sourceRectangle, GraphicsUnit.Pixel);
							// The scaled logo is written as tempkopf.jpg in the temp folder only
							// if that file does not exist yet; an existing tempkopf.jpg is used as
							// it is.
							fileName = Path.Combine(Globals.temppath, "tempkopf.jpg");
							if (!File.Exists(fileName)) newImage.Save(fileName, ImageFormat.Jpeg);
						}
						else bLogoOk = false;

						// Tabelle und Paragraphs vorbereiten
						bool bCellTextTrue = false;
						bool bCellLogoTrue = false;
						RtfTableCell paTextCell = null;
						RtfTableCell paLogoCell = null;
						float fTextWidth = 0;
						float fLogoWidth = 0;
						Align AlignText = Align.Left;
						Align AlignLogo = Align.Left;

						// Each layout builds a table of a different shape: 1×1 for text only or
						// logo only, 2×1 with the logo above the text, or 1×2 with text left and
						// logo right. The matching cell references are kept for the filling code
						// below.
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "ohne Logo, Text links")
						{
							AlignText = Align.Left;
							bCellTextTrue = true;
							bCellLogoTrue = false;
							fTextWidth = fPaperWidth;
							table = rtf.addTable(1, 1, RtfWriter.DefaultValue.FontSize);
							paTextCell = table.cell(0, 0);
						}
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "ohne Logo, Text mittig")
						{
							AlignText = Align.Center;
							bCellTextTrue = true;
							bCellLogoTrue = false;
							fTextWidth = fPaperWidth;
							table = rtf.addTable(1, 1, RtfWriter.DefaultValue.FontSize);
							paTextCell = table.cell(0, 0);
						}
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "mit Logo mittig, Text mittig darunter")
						{
							AlignText = Align.Center;
							AlignLogo = Align.Center;
							bCellTextTrue = true;
							bCellLogoTrue = true;
							fTextWidth = fPaperWidth;
							fLogoWidth = fPaperWidth;
							table = rtf.addTable(2, 1, RtfWriter.DefaultValue.FontSize);
							paLogoCell = table.cell(0, 0);
							paTextCell = table.cell(1, 0);
						}
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "mit Logo rechts, Text links nebenbei")
						{
							AlignText = Align.Left;
							AlignLogo = Align.Right;
							bCellTextTrue = true;
							bCellLogoTrue = true;
							// With a 200-pixel logo, the logo column gets 200 × 72 / 96 = 150
							// points in integer arithmetic, and the text column gets the rest of
							// fPaperWidth.
							fTextWidth = fPaperWidth - iLogoTemp * 72 / 96;
							fLogoWidth = iLogoTemp * 72 / 96;
							table = rtf.addTable(1, 2, RtfWriter.DefaultValue.FontSize);
							paLogoCell = table.cell(0, 1);
							paTextCell = table.cell(0, 0);
						}

						// Logo mittig, aber kein Text
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "mit Logo mittig, ohne Text")
						{
							AlignLogo = Align.Center;
							bCellTextTrue = false;
							bCellLogoTrue = true;
							fLogoWidth = fPaperWidth;
							table = rtf.addTable(1, 1, RtfWriter.DefaultValue.FontSize);
							paLogoCell = table.cell(0, 0);
						}

						// Logo rechts, aber kein Text
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "mit Logo rechts, ohne Text")
						{
							AlignLogo = Align.Right;
							bCellTextTrue = false;
							bCellLogoTrue = true;
							fLogoWidth = fPaperWidth;
							table = rtf.addTable(1, 1, RtfWriter.DefaultValue.FontSize);
							paLogoCell = table.cell(0, 0);
						}

						// Logo
						if (bCellLogoTrue && bLogoOk)
						{
							// The logo goes into its cell only when the layout has one and the
							// logo file was found. iLine counts it as one line for the letter-head
							// positioning below.
							paLogoCell.Width = fLogoWidth;
							paLogoCell.Alignment = AlignLogo;
							paLogoCell.AlignmentVertical = AlignVertical.Middle;
							paLogoCell.addImage(fileName, ImageFileType.Jpg);
							iLine++;
						}
						// A layout that needs a logo but has no logo file shows a message, and the
						// text part is still printed.
						if (bCellLogoTrue && !bLogoOk) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Datei 'xxx' nicht gefunden!").Replace("xxx", Globals.logodatei));

						// Texte
						if (bCellTextTrue)
						{
							paTextCell.Width = fTextWidth;
							paTextCell.Alignment = AlignText;
							paTextCell.AlignmentVertical = AlignVertical.Middle;
							// Empty texts are skipped. Text1 is printed at 14 pt bold and Text2 at
							// 12 pt bold, while Text3 to Text5 use 10 pt; every printed text adds
							// one to iLine.
							if (node_ausdruck_firmenkopf_text1.InnerText != "")
							{
								par = paTextCell.addParagraph();
								par.Alignment = AlignText;
								par.DefaultCharFormat.FontSize = (float)14.0;
								par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
								par.setText(node_ausdruck_firmenkopf_text1.InnerText);
								iLine++;
							}
							if (node_ausdruck_firmenkopf_text2.InnerText != "")
							{
								par = paTextCell.addParagraph();
								par.Alignment = AlignText;
								par.DefaultCharFormat.FontSize = (float)12.0;
								par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
								par.setText(node_ausdruck_firmenkopf_text2.InnerText);
								iLine++;
							}
							if (node_ausdruck_firmenkopf_text3.InnerText != "")
							{
								par = paTextCell.addParagraph();
								par.Alignment = AlignText;
								par.DefaultCharFormat.FontSize = (float)10.0;
								par.setText(node_ausdruck_firmenkopf_text3.InnerText);
								iLine++;
							}
							if (node_ausdruck_firmenkopf_text4.InnerText != "")
							{
								par = paTextCell.addParagraph();
								par.Alignment = AlignText;
								par.DefaultCharFormat.FontSize = (float)10.0;
								par.setText(node_ausdruck_firmenkopf_text4.InnerText);
								iLine++;
							}
							if (node_ausdruck_firmenkopf_text5.InnerText != "")
							{
								par = paTextCell.addParagraph();
								par.Alignment = AlignText;
								par.DefaultCharFormat.FontSize = (float)10.0;
								par.setText(node_ausdruck_firmenkopf_text5.InnerText);
								iLine++;
							}
						}
					}
					else
					{
						// Logo prüfen, wenn vorhanden
						double dImageRealWidth = 0;
						// PrintCE reports the picture size, which is then scaled to the configured
						// height and converted with 0.75. For example, 400×200 with height 100
						// gives 100 / 200 × 400 × 0.75 = 150 by 75 points.
						double dImageRealHeight = 0;
						string fileName = Globals.logodatei;
						bool bLogoOk = true;
						if (File.Exists(fileName))
						{
							print1.GetPictureSize(fileName, out dImageRealWidth, out dImageRealHeight);
							dImageRealWidth = iLogoWidth / dImageRealHeight * dImageRealWidth * 0.75;
							dImageRealHeight = iLogoWidth * 0.75;
						}
						else bLogoOk = false;

						bool bCellTextTrue = false;
						bool bCellLogoTrue = false;
						double dXText = 0;
						double dXLogo = 0;
						double dYLogo = 0;
						// Despite its name, AlignLogo is the vertical text alignment passed to
						// DrawAlignedText; every layout sets it to vTop.
						TextHorAlign AlignText = TextHorAlign.hCenter;
						TextVertAlign AlignLogo = TextVertAlign.vTop;

						// kein Logo, Text links
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "ohne Logo, Text links")
						{
							bCellTextTrue = true;
							bCellLogoTrue = false;
							dXText = 0;
							AlignText = TextHorAlign.hLeft;
							AlignLogo = TextVertAlign.vTop;
						}

						// kein Logo, Text mittig
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "ohne Logo, Text mittig")
						{
							bCellTextTrue = true;
							bCellLogoTrue = false;
							// Centred text is drawn around the page middle. With hCenter alignment
							// the x value is the centre point and not the left edge.
							dXText = print1.PageWidth / 2;
							AlignText = TextHorAlign.hCenter;
							AlignLogo = TextVertAlign.vTop;
						}

						// Logo mittig, Text unter dem Logo
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "mit Logo mittig, Text mittig darunter")
						{
							bCellTextTrue = true;
							bCellLogoTrue = true;
							dXText = print1.PageWidth / 2;
							// The logo is centred horizontally. dYLogo is the logo height, so the
							// text starts below the logo.
							dXLogo = (print1.PageWidth - dImageRealWidth) / 2;
							dYLogo = dImageRealHeight;
							AlignText = TextHorAlign.hCenter;
							AlignLogo = TextVertAlign.vTop;
						}

						// Logo rechts, Text links daneben
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "mit Logo rechts, Text links nebenbei")
						{
							bCellTextTrue = true;
							bCellLogoTrue = true;
							// With dYLogo 0, the text starts at the same y as the logo and runs
							// down the left side beside it.
							dYLogo = 0;
							dXText = 0;
							dXLogo = print1.PageWidth - dImageRealWidth;
							AlignText = TextHorAlign.hLeft;
							AlignLogo = TextVertAlign.vTop;
						}

						// Logo mittig, kein Text
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "mit Logo mittig, ohne Text")
						{
							bCellTextTrue = false;
							bCellLogoTrue = true;
							dYLogo = dImageRealHeight;
							dXLogo = (print1.PageWidth - dImageRealWidth) / 2;
						}

						// Logo rechts, kein Text
						if (node_ausdruck_firmenkopf_ausrichtung.InnerText == "mit Logo rechts, ohne Text")
						{
							bCellTextTrue = false;
							bCellLogoTrue = true;
							dYLogo = dImageRealHeight;
							dXLogo = print1.PageWidth - dImageRealWidth;
						}

						// Logo
						if (bCellLogoTrue && bLogoOk)
						{
							// The logo is drawn at the current y; y then moves by dYLogo, which is
							// zero when the text sits beside the logo.
							print1.DrawPicture(fileName, dXLogo, y, dImageRealWidth, dImageRealHeight, false);
							y += dYLogo;
						}
						if (bCellLogoTrue && !bLogoOk) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Datei 'xxx' nicht gefunden!").Replace("xxx", Globals.logodatei));

						// Texte
						if (bCellTextTrue)
						{
							if (node_ausdruck_firmenkopf_text1.InnerText != "")
							{
								print1.FontSize = 14;
								print1.FontBold = true;
								print1.DrawAlignedText(node_ausdruck_firmenkopf_text1.InnerText, dXText, y, AlignText, AlignLogo);
								// The two bold lines advance y by the height of "H" in their own
								// font size; the three 10-point lines advance through PrintLf.
								y += print1.GetTextHeight("H");
								iLine++;
							}
							if (node_ausdruck_firmenkopf_text2.InnerText != "")
							{
								print1.FontSize = 12;
								print1.FontBold = true;
								print1.DrawAlignedText(node_ausdruck_firmenkopf_text2.InnerText, dXText, y, AlignText, AlignLogo);
								y += print1.GetTextHeight("H");
								iLine++;
							}
							if (node_ausdruck_firmenkopf_text3.InnerText != "")
							{
								print1.FontSize = 10;
								print1.FontBold = false;
								print1.DrawAlignedText(node_ausdruck_firmenkopf_text3.InnerText, dXText, y, AlignText, AlignLogo);
								PrintLf();
								iLine++;
							}
							if (node_ausdruck_firmenkopf_text4.InnerText != "")
							{
								print1.FontSize = 10;
								print1.FontBold = false;
								print1.DrawAlignedText(node_ausdruck_firmenkopf_text4.InnerText, dXText, y, AlignText, AlignLogo);
								PrintLf();
								iLine++;
							}
							if (node_ausdruck_firmenkopf_text5.InnerText != "")
							{
								print1.FontSize = 10;
								print1.FontBold = false;
								print1.DrawAlignedText(node_ausdruck_firmenkopf_text5.InnerText, dXText, y, AlignText, AlignLogo);
								PrintLf();
								iLine++;
							}
						}
					}

					// One blank line after the company head, counted in iLine.
					PrintLf();
					iLine++;
				}
			}
			
			// Briefkopf
			if (bBriefkopf)
			{
				// iLine holds the number of lines the company head used. The following loop adds
				// blank lines until the line number configured in Briefkopf/Oben is reached, which
				// places the address at a fixed position.
				bPrintStarted = true;

				// Zeilen bis zum Fenster drucken
				for (int i = iLine; i < Globals.theApp.ConvertToInt(node_ausdruck.SelectSingleNode("Briefkopf").SelectSingleNode("Oben").InnerText); i++) PrintLf();

				// erforderliche Leerstellen erstellen
				string strBlank = "";
				// strBlank holds as many spaces as Briefkopf/Links says. Each address line is
				// indented by these spaces and not by a margin.
				for (int i = 0; i < Globals.theApp.ConvertToInt(node_ausdruck.SelectSingleNode("Briefkopf").SelectSingleNode("Links").InnerText); i++) strBlank += " ";
				
				// entsprechende ID_FILE wählen, und die Paketdaten durchlaufen
				if (bOneValueExists)
				{
					// List data is the default source. Lot data replaces it only when a lot is
					// active and at least one qualifying letter-head field has a value in
					// dsLosdaten.
					XmlNode node1 = Globals.theApp.node_kopfdaten_liste;
					XmlNode node; XmlNode node2; XmlNodeList nodelist;
					bool bLosValueExists = false;
					if (Globals.theApp.formEvalDisp.lLos != null && Globals.theApp.formEvalDisp.lLos > 0)
					{
						for (int iLos = 0; iLos < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf").Count; iLos++)
						{
							node = (XmlNode)Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[iLos];
							for (int iSeite = 0; iSeite < node.SelectNodes("Seite").Count; iSeite++)
							{
								node2 = (XmlNode)node.SelectNodes("Seite")[iSeite];
								nodelist = (XmlNodeList)node2.SelectNodes("Feld");
								for (int iField = 0; iField < nodelist.Count; iField++)
								{
									string strDbField = nodelist[iField].SelectSingleNode("Feldname").InnerText;
									if (strDbField == "GPS-Länge") strDbField = "LONGITUDE";
									if (strDbField == "GPS-Breite") strDbField = "LATITUDE";
									if (strDbField != "Suche")
									{
										bool bIsOK = false;
										if (nodelist[iField].SelectSingleNode("Kontakt") != null) if (nodelist[iField].SelectSingleNode("Kontakt").InnerText.Contains(strContact)) bIsOK = true;
										if (nodelist[iField].SelectSingleNode("Brief") != null) if (nodelist[iField].SelectSingleNode("Brief").InnerText != "True") bIsOK = false;
										if (!Globals.theApp.dsLosdaten.Load(strDbField).IsEmpty && bIsOK) bLosValueExists = true;
									}
								}
							}
						}
						// From here node1 and ds both point to the lot definitions and dsLosdaten,
						// so lot and list values are never mixed in one address.
						if (bLosValueExists) node1 = Globals.theApp.node_kopfdaten_lose;
					}

					for (int iKopf = 0; iKopf < node1.SelectNodes("Kopf").Count; iKopf++)
					{
						node = (XmlNode)node1.SelectNodes("Kopf")[iKopf];
						for (int iSeite = 0; iSeite < node.SelectNodes("Seite").Count; iSeite++)
						{
							node2 = (XmlNode)node.SelectNodes("Seite")[iSeite];
							nodelist = (XmlNodeList)node2.SelectNodes("Feld");
							for (int iKopfDaten = 0; iKopfDaten < nodelist.Count; iKopfDaten++)
							{
								string strVal;
								strVal = nodelist[iKopfDaten].SelectSingleNode("Feldname").InnerText;
								if (strVal == "GPS-Länge") strVal = "LONGITUDE";
								if (strVal == "GPS-Breite") strVal = "LATITUDE";
								if (strVal != "Suche")
								{
									bool bIsOK = false;
									if (nodelist[iKopfDaten].SelectSingleNode("Kontakt") != null) if (nodelist[iKopfDaten].SelectSingleNode("Kontakt").InnerText.Contains(strContact)) bIsOK = true;
									if (nodelist[iKopfDaten].SelectSingleNode("Brief") != null) if (nodelist[iKopfDaten].SelectSingleNode("Brief").InnerText != "True") bIsOK = false;
									ClassDbDataset ds;
									// The same rule as in the checks above decides which fields
									// appear: tag contains strContact, no Brief node other than
									// "True", and a value that is not empty.
									if (bLosValueExists) ds = Globals.theApp.dsLosdaten; else ds = Globals.theApp.dsKopfdaten;
									if (!ds.Load(strVal).IsEmpty && bIsOK)
									{
										if (bAusdruckRtf)
										{
											// In RTF, each address line is a separate one-cell
											// table, left aligned.
											table = rtf.addTable(1, 1, DefaultValue.FontSize);
											table.cell(0, 0).Alignment = Align.Left;
											table.cell(0, 0).AlignmentVertical = AlignVertical.Middle;
											par = table.cell(0, 0).addParagraph();
											par.Alignment = Align.Left;
											par.setText(strBlank + ds.Load(strVal).GetNoSpacesValue());
										}
										else
										{
											print1.FontSize = 10;
											print1.FontBold = false;
											print1.DrawText(strBlank + ds.Load(strVal).GetNoSpacesValue(), 0, y);
											PrintLf();
										}
									}
								}
							}
						}
					}
				}
				else
				{
					// Without any address value, three blank lines stand in for it. In both cases
					// seven more blank lines follow before the body text.
					PrintLf();
					PrintLf();
					PrintLf();
				}

				// restliche Zeilen bis zum Text-Start drucken
				for (int i = 0; i < 7; i++) PrintLf();
			}
			
			// Kopfdaten
			if (bKopfdaten)
			{
				// In the header-data list, each field is printed as a label and value line.
				for (int iListe = 0; iListe < Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf").Count; iListe++)
				{
					// If something was printed before, one blank line separates the first printed
					// field of each Kopf block. bWithLf is cleared after that line so it appears
					// only once.
					bool bWithLf = true;
					if (!bPrintStarted) bWithLf = false;
					bPrintStarted = true;
					XmlNode node1 = (XmlNode)Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf")[iListe];
					for (int iSeite = 0; iSeite < node1.SelectNodes("Seite").Count; iSeite++)
					{
						XmlNode node2 = (XmlNode)node1.SelectNodes("Seite")[iSeite];
						XmlNodeList nodelist = (XmlNodeList)node2.SelectNodes("Feld");
						for (int iKopfDaten = 0; iKopfDaten < nodelist.Count; iKopfDaten++)
						{
							string strVal;
							strVal = nodelist[iKopfDaten].SelectSingleNode("Feldname").InnerText;
							if (strVal == "GPS-Länge") strVal = "LONGITUDE";
							if (strVal == "GPS-Breite") strVal = "LATITUDE";
							if (strVal != "Suche")
							{
								bool bIsOK = false;
								// When a letter head is printed, the fields already shown there
								// (those tagged with strContact and Brief "True") are suppressed
								// here.
								if (bBriefkopf)
								{
									if (nodelist[iKopfDaten].SelectSingleNode("Kontakt") != null) if (nodelist[iKopfDaten].SelectSingleNode("Kontakt").InnerText.Contains(strContact)) bIsOK = true;
									if (nodelist[iKopfDaten].SelectSingleNode("Brief") != null) if (nodelist[iKopfDaten].SelectSingleNode("Brief").InnerText != "True") bIsOK = false;
								}
								// Fields tagged with the strStart group are suppressed as well;
								// with "xxx" no tag matches.
								if (nodelist[iKopfDaten].SelectSingleNode("Kontakt") != null) if (nodelist[iKopfDaten].SelectSingleNode("Kontakt").InnerText.Contains(strStart)) bIsOK = true;
								// With a lot active, only the LISTE field is taken from the list
								// header and the rest come from the lot data below. The LISTE
								// field is always printed, even if it would otherwise be
								// suppressed.
								if ((!bIsOK && Globals.theApp.formEvalDisp.lLos == 0) || strVal == "LISTE")
								{
									if (!Globals.theApp.dsKopfdaten.Load(strVal).IsEmpty)
									{
										if (bWithLf)
										{
											PrintLf();
											bWithLf = false;
										}
										if (bAusdruckRtf)
										{
											// In RTF, each line is a one-row, two-column table
											// with a 100-point label column (UeberText) and the
											// value in the second column.
											table = rtf.addTable(1, 2, DefaultValue.FontSize);
											table.cell(0, 0).Width = 100;
											table.cell(0, 0).Alignment = Align.Left;
											table.cell(0, 0).AlignmentVertical = AlignVertical.Middle;
											par = table.cell(0, 0).addParagraph();
											par.Alignment = Align.Left;
											par.setText(nodelist[iKopfDaten].SelectSingleNode("UeberText").InnerText);
											table.cell(0, 1).Alignment = Align.Left;
											table.cell(0, 1).AlignmentVertical = AlignVertical.Middle;
											par = table.cell(0, 1).addParagraph();
											par.Alignment = Align.Left;
											par.setText(Globals.theApp.dsKopfdaten.Load(strVal).GetNoSpacesValue());
										}
										else
										{
											print1.FontSize = 10;
											print1.FontBold = false;
											// In PrintCE, the label is drawn at x 0 and the value
											// at x 100 points, matching the RTF label width.
											print1.DrawText(nodelist[iKopfDaten].SelectSingleNode("UeberText").InnerText, 0, y);
											print1.DrawText(Globals.theApp.dsKopfdaten.Load(strVal).GetNoSpacesValue(), 100, y);
											PrintLf();
										}
									}
								}
							}
						}
					}
				}

				// entsprechende ID_FILE wählen, und die Paketdaten durchlaufen
				if (Globals.theApp.formEvalDisp.lLos != null && Globals.theApp.formEvalDisp.lLos > 0)
				{
					// Lot header fields come from dsLosdaten and follow the same suppression rule.
					// Because bWithLf starts false, no blank line separates them from the list
					// fields.
					for (int iLos = 0; iLos < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf").Count; iLos++)
					{
						bool bWithLf = false;
						XmlNode node1 = (XmlNode)Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[iLos];
						for (int iSeite = 0; iSeite < node1.SelectNodes("Seite").Count; iSeite++)
						{
							XmlNode node2 = (XmlNode)node1.SelectNodes("Seite")[iSeite];
							XmlNodeList nodelist = (XmlNodeList)node2.SelectNodes("Feld");
							for (int iKopfDaten = 0; iKopfDaten < nodelist.Count; iKopfDaten++)
							{
								string strVal;
								strVal = nodelist[iKopfDaten].SelectSingleNode("Feldname").InnerText;
								if (strVal == "GPS-Länge") strVal = "LONGITUDE";
								if (strVal == "GPS-Breite") strVal = "LATITUDE";
								if (strVal != "Suche")
								{
									bool bIsOK = false;
									if (bBriefkopf)
									{
										if (nodelist[iKopfDaten].SelectSingleNode("Kontakt") != null) if (nodelist[iKopfDaten].SelectSingleNode("Kontakt").InnerText.Contains(strContact)) bIsOK = true;
										if (nodelist[iKopfDaten].SelectSingleNode("Brief") != null) if (nodelist[iKopfDaten].SelectSingleNode("Brief").InnerText != "True") bIsOK = false;
									}
									if (nodelist[iKopfDaten].SelectSingleNode("Kontakt") != null) if (nodelist[iKopfDaten].SelectSingleNode("Kontakt").InnerText.Contains(strStart)) bIsOK = true;
									// Unlike the list loop above, lot fields have no LISTE
									// exception; only suppressed fields are skipped.
									if (!bIsOK)
									{
										if (!Globals.theApp.dsLosdaten.Load(strVal).IsEmpty)
										{
											if (bWithLf)
											{
												PrintLf();
												bWithLf = false;
											}
											if (bAusdruckRtf)
											{
												table = rtf.addTable(1, 2, DefaultValue.FontSize);
												table.cell(0, 0).Width = 100;
												table.cell(0, 0).Alignment = Align.Left;
												table.cell(0, 0).AlignmentVertical = AlignVertical.Middle;
												par = table.cell(0, 0).addParagraph();
												par.Alignment = Align.Left;
												par.setText(nodelist[iKopfDaten].SelectSingleNode("UeberText").InnerText);
												table.cell(0, 1).Alignment = Align.Left;
												table.cell(0, 1).AlignmentVertical = AlignVertical.Middle;
												par = table.cell(0, 1).addParagraph();
												par.Alignment = Align.Left;
												par.setText(Globals.theApp.dsLosdaten.Load(strVal).GetNoSpacesValue());
											}
											else
											{
												print1.FontSize = 10;
												print1.FontBold = false;
												print1.DrawText(nodelist[iKopfDaten].SelectSingleNode("UeberText").InnerText, 0, y);
												print1.DrawText(Globals.theApp.dsLosdaten.Load(strVal).GetNoSpacesValue(), 100, y);
												PrintLf();
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// Abfuhrkarte
			if (bAbfuhrkarte)
			{
				// Pfad der Karte:
				string strPfad = Path.Combine(Globals.theApp.formGeoViewer.strPrintPfad, "US#" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ".jpg");
				// The overview map is the file "US#" plus the LISTE value plus ".jpg" in the map
				// viewer's print folder. It is printed after one blank line under a bold caption.
				PrintLf();
				if (bAusdruckRtf)
				{
					par = rtf.addParagraph();
					par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
					par.Alignment = Align.Left;
					par.setText("Übersichtskarte:");
					// The RTF image is stretched to the full usable width with its aspect ratio
					// kept.
					img = (RtfImage)rtf.addImage(strPfad, ImageFileType.Jpg);
					img.Alignment = Align.Left;
					img.KeepAspectRatio = true;
					img.Width = fPaperWidth;
				}
				else
				{
					print1.FontSize = 10;
					print1.FontBold = true;
					print1.DrawText("Übersichtskarte:", 0, y);
					PrintLf();

					double dw = 0, dh = 0;
					print1.GetPictureSize(strPfad, out dw, out dh);
					// The picture is scaled to the usable width. For example, 990×600 at a width
					// of 495 gives scale 2, so it is drawn 495×300 and y moves down by 300.
					double scale = dw / fPaperWidth;
					dw = fPaperWidth;
					dh = dh / scale;
					print1.DrawPicture(strPfad, 0, y, dw, dh, false);
					y += dh;
				}
			}

			// Listendarstellung
			if (bAufnahmeliste)
			{
				// Waldort records of the current file are loaded once, so the Waldort column can
				// look them up by identity for every row.
				Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				iType = 1;
				// The record lists run through types 1 to 4: Rundholz, Schichtholz,
				// Mantelvermessung and Sektionsvermessung. Each type has its own column layout
				// node and query.
				while (iType <= 4)
				{
					ClassDbDataset ds = null;
					XmlNode xmlNode = null;

					if (iType == 1)
					{
						// The polter view orders by POLTER so that polter headers and sums can be
						// printed at each change. Otherwise the data set is reset with the plain
						// filter. Note that the Rundholz polter query appends strWhereMantel,
						// while the reset uses strWhereRund.
						xmlNode = (XmlNode)Globals.node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Rundholz");
						if (bPolterAufnahmeliste)
						{
							Globals.theApp.dsHolzdaten.ExecSql("SELECT * FROM " + Globals.theApp.dsHolzdaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + Globals.theApp.formEvalDisp.strWhereMantel + " ORDER BY POLTER, identity_id");
						}
						else
						{
							Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + Globals.theApp.formEvalDisp.strWhereRund);
						}
						ds = Globals.theApp.dsHolzdaten;
					}
					if (iType == 2)
					{
						xmlNode = (XmlNode)Globals.node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Schichtholz");
						if (bPolterAufnahmeliste)
						{
							Globals.theApp.dsHolzdaten.ExecSql("SELECT * FROM " + Globals.theApp.dsHolzdaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereSchicht + " ORDER BY POLTER, identity_id");
						}
						else
						{
							Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereSchicht);
						}
						ds = Globals.theApp.dsHolzdaten;
					}
					if (iType == 3)
					{
						xmlNode = (XmlNode)Globals.node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Mantelvermessung");
						// For Mantelvermessung, ordering follows Globals.bPolterListe instead of
						// the report flag: by POLTER alone, or by LOS then POLTER. This matches
						// the change test used for Mantel groups further down.
						if (Globals.bPolterListe)
						{
							Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + Globals.theApp.formEvalDisp.strWhereMantel + " ORDER BY POLTER, identity_id");
						}
						else
						{
							Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + Globals.theApp.formEvalDisp.strWhereMantel + " ORDER BY LOS, POLTER, identity_id");
						}
						ds = Globals.theApp.dsManteldaten;
					}
					if (iType == 4)
					{
						xmlNode = (XmlNode)Globals.node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Sektionsvermessung");
						if (bPolterAufnahmeliste)
						{
							// Sektionsvermessung lists the ID_TYPE 2 records. Their ID_TYPE 1
							// heights and ID_TYPE 3 strength classes are loaded per record below.
							Globals.theApp.dsSektionsdaten.ExecSql("SELECT * FROM " + Globals.theApp.dsSektionsdaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereHoehe + " ORDER BY POLTER, identity_id");
						}
						else
						{
							Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereHoehe);
						}
						ds = Globals.theApp.dsSektionsdaten;
					}
					// The column layout list is shared with PrintUeber and is replaced per row for
					// type 4, whose layout has several Zeile nodes.
					node_ausdruck_aufnahmeliste_rundholz_felder = (XmlNodeList)xmlNode.SelectNodes("Feld");
					fTableWidth = 0;
					// Types without records print nothing, not even a caption.
					if (!ds.Eof)
					{
						// The polter view gets an extra blank line before each type caption, in
						// addition to the one every type gets once output has started.
						if (bPolterAufnahmeliste)
						{
							if (bPrintStarted) PrintLf();
						}
						if (bPrintStarted) PrintLf();
						bPrintStarted = true;
						strOut = "";
						if (iType == 1) strOut = Globals.theApp.GetKonfigString("Ausdruck", "Aufnahmeliste") + " " + Globals.theApp.GetKonfigString("Ausdruck", "Rundholz") + ":";
						if (iType == 2) strOut = Globals.theApp.GetKonfigString("Ausdruck", "Aufnahmeliste") + " " + Globals.theApp.GetKonfigString("Ausdruck", "Schichtholz") + ":";
						if (iType == 3) strOut = Globals.theApp.GetKonfigString("Ausdruck", "Aufnahmeliste") + " " + Globals.theApp.GetKonfigString("Ausdruck", "Mantelvermessung") + ":";
						if (iType == 4) strOut = Globals.theApp.GetKonfigString("Ausdruck", "Aufnahmeliste") + " " + Globals.theApp.GetKonfigString("Ausdruck", "Sektionsvermessung") + ":";
						// bZeilenVorKarte makes sure the blank lines before a polter photo are
						// added for every polter except the first one that has a photo.
						bZeilenVorKarte = false;
						if (bAusdruckRtf)
						{
							par = rtf.addParagraph();
							par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
							par.Alignment = Align.Left;
							par.setText(strOut);
						}
						else
						{
							print1.FontSize = 10;
							print1.FontBold = true;
							print1.DrawText(strOut, 0, y);
							PrintLf();
						}
						if (bPolterAufnahmeliste)
						{
							PrintLf();
						}
						// In the plain view, the column headers for types 1 and 2 are printed once
						// here. The polter view prints them after each polter head, and types 3
						// and 4 print them per group or record.
						if (!bPolterAufnahmeliste)
						{
							if (iType == 1 || iType == 2)
							{
								iUeber = 1;
								PrintUeber();
							}
						}
						// lPolterFm and lPolterStk are form fields. They are zeroed here so polter
						// totals start fresh for each type.
						long lFmSum = 0;
						long lRmSum = 0;
						bGray = false;
						lPolterFm = 0;
						lPolterStk = 0;
						// -1 marks that no polter has been seen yet. The first record therefore
						// always counts as a change, and no sum is printed for the nonexistent
						// previous polter.
						long lPolterSave = -1;
						long lLosSave = -1;
						long lSektSavePolter = 0;
						long lSektSaveLos = 0;
						long lSektMantelFm = 0;
						long lSektMantelStk = 0;
						string strSektEinht_RM = "";
						while (!ds.Eof)
						{
							Console.WriteLine("+++++  record nr. " + ds.Index);

							// For Sektionsvermessung, every record after the first is separated by
							// a blank line, because each record prints a block of its own.
							if (iType == 4 && Globals.theApp.dsSektionsdaten.Index != 0)
							{
								PrintLf();
							}
							// Every other type prints one table row per record. Type 4 prints one
							// row per configured Zeile node.
							int ColsCount = 1;
							if (iType == 4) ColsCount = xmlNode.SelectNodes("Zeile").Count;
							for (int iZeile = 0; iZeile < ColsCount; iZeile++)
							{
								bool bFormEmptyTrue = true;
								bool bFormBemerkTrue = false;
								float fLastRowWidth = 0;
								if (iType == 4)
								{
									node_ausdruck_aufnahmeliste_rundholz_felder = (XmlNodeList)xmlNode.SelectNodes("Zeile")[iZeile].SelectNodes("Feld");
									// A type-4 row whose only field is Bemerkung is skipped
									// entirely when the record has no remark.
									if (node_ausdruck_aufnahmeliste_rundholz_felder.Count == 1) if (node_ausdruck_aufnahmeliste_rundholz_felder[0].SelectSingleNode("Feldname").InnerText == "Bemerkung") if (ds.Load("Bemerk").IsEmpty) bFormEmptyTrue = false;
								}
								if (bFormEmptyTrue)
								{
									if (bPolterAufnahmeliste)
									{
										// Polter heads are printed for every record of types 1, 2
										// and 4, but for Mantel only when no sample stems have
										// been added up in the current group (lSektMantelStk is
										// 0).
										if (iType == 1 || iType == 2 || (iType == 3 && lSektMantelStk == 0) || iType == 4)
										{
											// With the polter-only setting, a change of POLTER
											// starts a new polter; otherwise a change of POLTER or
											// LOS does. The values are compared as longs after
											// ConvertToLong.
											if ((Globals.bPolterListe && Globals.theApp.ConvertToLong(ds.Load("POLTER").lVal) != lPolterSave) || (!Globals.bPolterListe && (Globals.theApp.ConvertToLong(ds.Load("POLTER").lVal) != lPolterSave || Globals.theApp.ConvertToLong(ds.Load("LOS").lVal) != lLosSave)))
											{
												// Polterdaten suchen
												Globals.theApp.dsPolterdaten.MoveFirst();
												// dsPolterdaten is searched linearly from the first
												// record for the matching polter (and lot). Its
												// cursor stays on the match so the fields below read
												// that record.
												if (Globals.bPolterListe)
												{
													// nur nach Poltern aufsteigend
													while (!Globals.theApp.dsPolterdaten.Eof)
													{
														if (Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal) == Globals.theApp.ConvertToLong(ds.Load("POLTER").lVal)) break;
														Globals.theApp.dsPolterdaten.MoveNext();
													}
												}
												else
												{
													// nach Los/Polter aufsteigend
													while (!Globals.theApp.dsPolterdaten.Eof)
													{
														if (Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal) == Globals.theApp.ConvertToLong(ds.Load("POLTER").lVal) && Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("LOS").lVal) == Globals.theApp.ConvertToLong(ds.Load("LOS").lVal)) break;
														Globals.theApp.dsPolterdaten.MoveNext();
													}
												}
												// When no record matches, the fields are cleared.
												// For Mantel data in lot mode with a negative polter
												// number, LOS and POLTER are copied in, so the head
												// still shows them.
												if (Globals.theApp.dsPolterdaten.Eof)
												{
													Globals.theApp.dsPolterdaten.ClearFields();
													if (!Globals.bPolterListe && iType == 3 && ds.Load("POLTER").lVal < 0)
													{
														Globals.theApp.dsPolterdaten.Field("LOS").lVal = ds.Load("LOS").lVal;
														Globals.theApp.dsPolterdaten.Field("POLTER").lVal = ds.Load("POLTER").lVal;
													}
												}
												else Globals.theApp.dsPolterdaten.Read();

												// Summenzeile der Polter drucken
												if (lPolterSave != -1 && iType != 3 && iType != 4) PrintPolterSumme(lPolterSave.ToString());
												// The line above prints the sum of the previous
												// polter; types 3 and 4 print their own sums
												// elsewhere. Then the current polter and lot are
												// remembered for the next change test.
												lPolterSave = Globals.theApp.ConvertToLong(ds.Load("POLTER").lVal);
												lLosSave = Globals.theApp.ConvertToLong(ds.Load("LOS").lVal);

												// Foto-Drucken 
												if (bAbfuhrkarte)
												{
													// A polter photo is a file "EZ#" + LISTE + "#" +
													// polter + "#*.jpg" in the map print folder. Only
													// exactly one match counts; with none or several, no
													// photo is printed.
													if (Directory.Exists(Globals.theApp.formGeoViewer.strPrintPfad))
													{
														DirectoryInfo di = new DirectoryInfo(Globals.theApp.formGeoViewer.strPrintPfad);
														FileInfo[] fi = di.GetFiles("EZ#" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + lPolterSave + "#*.jpg");
														if (fi.Length == 1)
														{
															if (!bZeilenVorKarte)
															{
																bZeilenVorKarte = true;
															}
															else
															{
																PrintLf();
																PrintLf();
																PrintLf();
															}
														}
													}
												}
												// In RTF, the whole polter head is built as text
												// runs in a single full-width cell; the fields below
												// append to par.Text.
												if (bAusdruckRtf)
												{
													table = rtf.addTable(1, 1, DefaultValue.FontSize);
													table.setColWidth(0, fPaperWidth);
													table.cell(0, 0).Alignment = Align.Left;
													table.cell(0, 0).AlignmentVertical = AlignVertical.Middle;
													par = table.cell(0, 0).addParagraph();
													par.Alignment = Align.Left;
												}
												// arg, a non-breaking space, joins each label to its
												// value, and bigarg (four of them) joins the two
												// halves of a GPS pair. This keeps them from being
												// split across lines.
												char arg = '\u00A0';
												string bigarg = "\u00A0\u00A0\u00A0\u00A0";
												// iFormCenterTextStyle is 1 on the first field of a
												// GPS-Länge/GPS-Breite run and 2 on the next
												// consecutive one; any other field resets it to 0.
												int iFormCenterTextStyle = 0;
												double dTextWithNoPrint = 0;
												bool bGPSEnabled = false;
												// When any (CH) or (DG) coordinate field is
												// configured, the raw LATITUDE and LONGITUDE fields
												// are left out of the polter head.
												for (int iKopf = 0; iKopf < Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count; iKopf++)
												{
													XmlNode node1 = (XmlNode)Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[iKopf];
													XmlNodeList nodelist = (XmlNodeList)node1.SelectNodes("Feld");
													for (int iField = 0; iField < nodelist.Count; iField++)
													{
														string strVal = nodelist[iField].SelectSingleNode("Feldname").InnerText;
														if (strVal == "GPS-Länge(CH)" || strVal == "GPS-Breite(CH)") bGPSEnabled = true;
														if (strVal == "GPS-Länge(DG)" || strVal == "GPS-Breite(DG)") bGPSEnabled = true;
													}
												}
												for (int iKopf = 0; iKopf < Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count; iKopf++)
												{
													XmlNode node1 = (XmlNode)Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[iKopf];
													XmlNodeList nodelist = (XmlNodeList)node1.SelectNodes("Feld");
													for (int iField = 0; iField < nodelist.Count; iField++)
													{
														string strVal = nodelist[iField].SelectSingleNode("Feldname").InnerText;
														// The display name "Stück" is mapped to the column
														// STUECK.
														if (strVal == "Stück") strVal = "STUECK";

														// GPS-Felder
														if (strVal == "GPS-Länge")
														{
															strVal = "LONGITUDE";
															if (iFormCenterTextStyle == 0) iFormCenterTextStyle = 1;
															else if (iFormCenterTextStyle == 1) iFormCenterTextStyle = 2;
														}
														else if (strVal == "GPS-Breite")
														{
															strVal = "LATITUDE";
															if (iFormCenterTextStyle == 0) iFormCenterTextStyle = 1;
															else if (iFormCenterTextStyle == 1) iFormCenterTextStyle = 2;
														}
														else iFormCenterTextStyle = 0;
														// The label of the POLTER field without its trailing
														// colon, plus the polter number, is kept in
														// strPrintSummePolter for the polter sum line.
														if (strVal == "POLTER") strPrintSummePolter = nodelist[iField].SelectSingleNode("UeberText").InnerText.TrimEnd(':') + " " + Globals.theApp.dsPolterdaten.Field(strVal).GetNoSpacesValue();

														// This placeholder field is used for names that do
														// not map to a Polterdaten column. The coordinate
														// branches overwrite it, and names in the exclusion
														// list keep it.
														ClassDbField dbField = new ClassDbField(strVal, Sense.ValidationType.TypeInt, 7, 0, 2);
														if (strVal == "GPS-Länge(CH)" || strVal == "GPS-Breite(CH)")
														{
															dbField = new ClassDbField(strVal, Sense.ValidationType.TypeInt, 7, 0, 2);

															// The coordinate text is split at fixed positions
															// into degrees (characters 0-1), minutes (3-4) and
															// seconds (6-10), converted to arc-seconds, shifted
															// by fixed offsets and divided by 10000. These
															// auxiliary values feed the two polynomials below.
															string strGPSLatLong = Globals.theApp.dsPolterdaten.Field("LATITUDE").GetFormatedValue();
															int iGPS_Grad1 = Globals.theApp.ConvertToInt(strGPSLatLong.Substring(0, 2));
															int iGPS_Min1 = Globals.theApp.ConvertToInt(strGPSLatLong.Substring(3, 2));
															double iGPS_Sek1 = Globals.theApp.ConvertToDouble(strGPSLatLong.Substring(6, 5));
															double GPS_BREITE1 = (((double)iGPS_Grad1 * 3600) + ((double)iGPS_Min1 * 60) + (iGPS_Sek1) - 169028.66) / 10000;

															strGPSLatLong = Globals.theApp.dsPolterdaten.Field("LONGITUDE").GetFormatedValue();
															int iGPS_Grad2 = Globals.theApp.ConvertToInt(strGPSLatLong.Substring(0, 2));
															int iGPS_Min2 = Globals.theApp.ConvertToInt(strGPSLatLong.Substring(3, 2));
															double iGPS_Sek2 = Globals.theApp.ConvertToDouble(strGPSLatLong.Substring(6, 5));
															double GPS_LAENGE1 = (((double)iGPS_Grad2 * 3600) + ((double)iGPS_Min2 * 60) + (iGPS_Sek2) - 26782.5) / 10000;

															// GPS_Höhe comes from the longitude-based polynomial
															// and feeds GPS-Länge(CH). GPS_Rechtswert comes from
															// the latitude-based polynomial and feeds
															// GPS-Breite(CH). The names are used as they stand.
															double GPS_Höhe = 2600072.37 + 211455.93 * GPS_LAENGE1 - 10938.51 * GPS_LAENGE1 * GPS_BREITE1 - 0.36 * GPS_LAENGE1 * GPS_BREITE1 * GPS_BREITE1 - 44.54 * GPS_LAENGE1 * GPS_LAENGE1 * GPS_LAENGE1;
															double GPS_RECHTS = GPS_Höhe - 2000000;

															double GPS_Rechtswert = 1200147.07 + 308807.95 * GPS_BREITE1 + 3745.25 * GPS_LAENGE1 * GPS_LAENGE1 + 76.63 * GPS_BREITE1 * GPS_BREITE1 - 194.56 * GPS_LAENGE1 * GPS_LAENGE1 * GPS_BREITE1 + 119.79 * GPS_BREITE1 * GPS_BREITE1 * GPS_BREITE1;
															double GPS_HOCH = GPS_Rechtswert - 1000000;

															// The polynomial result minus the offset is rounded
															// through ConvertToInt and the offset added back,
															// which gives a whole number. An empty source
															// coordinate gives a null value, which skips the
															// field through the IsEmpty test below.
															if (strVal == "GPS-Breite(CH)") if (!Globals.theApp.dsPolterdaten.Field("LATITUDE").IsEmpty) dbField.lVal = Globals.theApp.ConvertToInt(GPS_HOCH) + 1000000; else dbField.lVal = null;
															if (strVal == "GPS-Länge(CH)") if (!Globals.theApp.dsPolterdaten.Field("LONGITUDE").IsEmpty) dbField.lVal = Globals.theApp.ConvertToInt(GPS_RECHTS) + 2000000; else dbField.lVal = null;
														}

														// GPS Dezimalgrad-Informationen
														else if (strVal == "GPS-Länge(DG)")
														{
															// Decimal degrees are stored as an integer in
															// millionths. For example, degrees "48", minutes
															// "30" and seconds "36.00" give 48 + 0.5 + 0.01 =
															// 48.51, stored as 48510000.
															dbField = new ClassDbField(strVal, Sense.ValidationType.TypeInt, 2, 6, 2);
															if (!Globals.theApp.dsPolterdaten.Field("LONGITUDE").IsEmpty)
															{
																string strGPSLatLong = Globals.theApp.dsPolterdaten.Field("LONGITUDE").GetFormatedValue();
																int iGPS_Grad = Globals.theApp.ConvertToInt(strGPSLatLong.Substring(0, 2));
																int iGPS_Min = Globals.theApp.ConvertToInt(strGPSLatLong.Substring(3, 2));
																double iGPS_Sek = Globals.theApp.ConvertToDouble(strGPSLatLong.Substring(6, 5));
																dbField.lVal = (int)((double)(iGPS_Grad + ((double)iGPS_Min / 60) + ((double)iGPS_Sek / 3600)) * 1000000);
															}
														}
														else if (strVal == "GPS-Breite(DG)")
														{
															dbField = new ClassDbField(strVal, Sense.ValidationType.TypeInt, 2, 6, 2);
															if (!Globals.theApp.dsPolterdaten.Field("LATITUDE").IsEmpty)
															{
																string strGPSLatLong = Globals.theApp.dsPolterdaten.Field("LATITUDE").GetFormatedValue();
																int iGPS_Grad = Globals.theApp.ConvertToInt(strGPSLatLong.Substring(0, 2));
																int iGPS_Min = Globals.theApp.ConvertToInt(strGPSLatLong.Substring(3, 2));
																double iGPS_Sek = Globals.theApp.ConvertToDouble(strGPSLatLong.Substring(6, 5));
																dbField.lVal = (int)((double)(iGPS_Grad + ((double)iGPS_Min / 60) + ((double)iGPS_Sek / 3600)) * 1000000);
															}
														}
														else if (strVal != "Foto" && strVal != "Holzart" && strVal != "Holzsorte" && strVal != "Güte" && strVal != "AHL" && strVal != "Entrindung" && strVal != "Raummeter" && strVal != "Umrechnungsfaktor" && strVal != "Festmeter" && strVal != "dDM" && strVal != "dFM") dbField = Globals.theApp.dsPolterdaten.Field(strVal);

														// The placeholder field is used for the names in the
														// exclusion list above, and every other name is read
														// from dsPolterdaten. A field is printed when it
														// exists, is not Foto, is not a raw coordinate
														// hidden by bGPSEnabled, and has a value; POLTER is
														// printed even when empty.
														if (dbField != null && strVal != "Foto" && (!bGPSEnabled || (strVal != "LATITUDE" && strVal != "LONGITUDE")) && (!dbField.IsEmpty || strVal == "POLTER"))
														{
															if (bAusdruckRtf)
															{
																// Between fields, four ordinary spaces are used, or
																// four non-breaking spaces before the second half of
																// a GPS pair, so the RTF line can wrap only between
																// fields.
																if (par.Text.Length > 0) if (iFormCenterTextStyle == 2) par.Text.Append(bigarg); else par.Text.Append("    ");
																int startpos = par.Text.Length;
																par.Text.Append(nodelist[iField].SelectSingleNode("UeberText").InnerText);
																// Only the label characters, from startpos to the
																// current end, are formatted bold; the value after
																// the non-breaking space stays in the default style.
																par.addCharFormat(startpos, par.Text.Length - 1).FontStyle.addStyle(FontStyleFlag.Bold);
																par.Text.Append(arg);

																string strOutField = dbField.GetNoSpacesValue();
																if (dbField.IsEmpty) strOutField = "-";
																// Spaces inside formatted coordinates become
																// non-breaking, so a coordinate never wraps in the
																// middle.
																if (strVal == "LONGITUDE" || strVal == "LATITUDE") strOutField = strOutField.Replace(' ', arg);
																par.Text.Append(strOutField);
															}
															else
															{
																print1.FontSize = 10;
																print1.FontBold = true;
																string ssa;
																// dTextWithNoPrint is the x position reached on the
																// current PrintCE line. The four-space separator is
																// used only after the first field of a line.
																if (dTextWithNoPrint == 0) ssa = ""; else ssa = "    ";
																// Ordinary fields start a new line when label and
																// value would pass fPaperWidth. For example, at x
																// 400 on a width of 495, a 120-point field wraps and
																// is drawn at x 0.
																if (iFormCenterTextStyle == 0) if (dTextWithNoPrint + print1.GetTextWidth(ssa + nodelist[iField].SelectSingleNode("UeberText").InnerText + " " + dbField.GetNoSpacesValue()) > fPaperWidth)
																	{
																		PrintLf();
																		dTextWithNoPrint = 0;
																		ssa = "";
																	}
																// The first half of a GPS pair is checked against
																// twice its own width, so both halves fit on the
																// line together. The second half is never checked.
																if (iFormCenterTextStyle == 1) if (dTextWithNoPrint + 2 * print1.GetTextWidth(ssa + nodelist[iField].SelectSingleNode("UeberText").InnerText + " " + dbField.GetNoSpacesValue()) > fPaperWidth)
																	{
																		PrintLf();
																		dTextWithNoPrint = 0;
																		ssa = "";
																	}
																print1.FontBold = false;
																// Separator, bold label and plain value are drawn
																// one after another; x advances by each piece's
																// measured width.
																print1.DrawText(ssa, dTextWithNoPrint, y);
																dTextWithNoPrint += print1.GetTextWidth(ssa);
																print1.FontBold = true;
																print1.DrawText(nodelist[iField].SelectSingleNode("UeberText").InnerText + " ", dTextWithNoPrint, y);
																dTextWithNoPrint += print1.GetTextWidth(nodelist[iField].SelectSingleNode("UeberText").InnerText + " ");
																print1.FontBold = false;

																string strOutField = dbField.GetNoSpacesValue();
																if (dbField.IsEmpty) strOutField = "-";
																print1.DrawText(strOutField, dTextWithNoPrint, y);
																dTextWithNoPrint += print1.GetTextWidth(strOutField);
															}
														}
													}
												}
												// Zeile abschließen
												if (!bAusdruckRtf)
												{
													// The PrintCE polter head ends its current line
													// here. The RTF text already sits in its own cell.
													PrintLf();
												}

												// Foto-Drucken
												if (bAbfuhrkarte)
												{
													// The single matching photo is printed below the
													// polter head, at full usable width with its aspect
													// ratio kept, followed by a blank line.
													if (Directory.Exists(Globals.theApp.formGeoViewer.strPrintPfad))
													{
														DirectoryInfo di = new DirectoryInfo(Globals.theApp.formGeoViewer.strPrintPfad);
														FileInfo[] fi = di.GetFiles("EZ#" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + lPolterSave + "#*.jpg");
														if (fi.Length == 1)
														{
															string strPath = fi[0].FullName;
															if (bAusdruckRtf)
															{
																// Image
																rtf.addParagraph();
																img = (RtfImage)rtf.addImage(strPath, ImageFileType.Jpg);
																img.Alignment = Align.Left;
																img.KeepAspectRatio = true;
																img.Width = fPaperWidth;
															}
															else
															{
																PrintLf();
																double dw = 0, dh = 0;
																print1.GetPictureSize(strPath, out dw, out dh);
																double scale = dw / fPaperWidth;
																dw = fPaperWidth;
																dh = dh / scale;
																print1.DrawPicture(strPath, 0, y, dw, dh, false);
																y += dh;
															}
															PrintLf();
														}
													}
												}

												// ID-Typ
												if (iType == 1 || iType == 2)
												{
													// In the polter view of types 1 and 2, column
													// headers follow every polter head, and the
													// grey/white row alternation starts again with
													// white.
													iUeber = 1;
													PrintUeber();
													iUeber = 0;
													bGray = false;
												}
											}
										}
									}

									// ID-Typ
									if ((iType == 3 && lSektMantelStk == 0) || iType == 4)
									{
										// Mantel groups (at the start of a sample-stem group) and
										// every type-4 record get their column headers here, with
										// alternation reset to white.
										iUeber = 1;
										PrintUeber();
										iUeber = 0;
										bGray = false;
									}

									// In a first pass, the row width is added up for the grey
									// PrintCE background. Breite is in thousandths of fPaperWidth:
									// 120 on 495 points gives 59.4 points.
									fTableWidth = 0;
									for (int iSpalte = 0; iSpalte < node_ausdruck_aufnahmeliste_rundholz_felder.Count; iSpalte++) fTableWidth += fPaperWidth * Globals.theApp.ConvertToInt(node_ausdruck_aufnahmeliste_rundholz_felder[iSpalte].SelectSingleNode("Breite").InnerText) / 1000;

									if (bAusdruckRtf)
									{
										// In RTF, each record row is a one-row table with one
										// column per configured field.
										table = rtf.addTable(1, node_ausdruck_aufnahmeliste_rundholz_felder.Count, DefaultValue.FontSize);
									}
									else
									{
										// In PrintCE, the grey row background is a silver
										// rectangle as tall as "H" and drawn before the text. Fill
										// and line colours are then set back to white.
										if (bGray && bBackground)
										{
											print1.FillColor = Color.Silver;
											print1.LineColor = Color.Silver;
											print1.DrawRect(0, y, fTableWidth, y + print1.GetTextHeight("H"));
											print1.FillColor = Color.White;
											print1.LineColor = Color.White;
										}
									}
									// fTableWidth is reset and grows again column by column, so it
									// serves as the x position of the current column during
									// drawing.
									fTableWidth = 0;
									for (int iSpalte = 0; iSpalte < node_ausdruck_aufnahmeliste_rundholz_felder.Count; iSpalte++)
									{
										float fTabelleBreite = fPaperWidth * Globals.theApp.ConvertToInt(node_ausdruck_aufnahmeliste_rundholz_felder[iSpalte].SelectSingleNode("Breite").InnerText) / 1000;
										if (bAusdruckRtf)
										{
											table.setColWidth(iSpalte, fTabelleBreite);
											table.cell(0, iSpalte).Alignment = Align.Center;
											table.cell(0, iSpalte).AlignmentVertical = AlignVertical.Middle;
											if (bGray && bBackground) table.cell(0, iSpalte).BackgroundColour = grayline;
											par = table.cell(0, iSpalte).addParagraph();
											if (node_ausdruck_aufnahmeliste_rundholz_felder[iSpalte].SelectSingleNode("Ausrichtung").InnerText == "links") par.Alignment = Align.Left;
											if (node_ausdruck_aufnahmeliste_rundholz_felder[iSpalte].SelectSingleNode("Ausrichtung").InnerText == "mittig") par.Alignment = Align.Center;
											if (node_ausdruck_aufnahmeliste_rundholz_felder[iSpalte].SelectSingleNode("Ausrichtung").InnerText == "rechts") par.Alignment = Align.Right;
										}

										// Datenfeld aufsuchen
										TextBoxDb textdb = null;
										MyLabel textlabel = null;
										string strFieldTrue = node_ausdruck_aufnahmeliste_rundholz_felder[iSpalte].SelectSingleNode("Feldname").InnerText;
										// The field name is resolved to its data column through
										// the input form of the type: Holz for types 1 and 2,
										// Mantel for 3, HoeheBer for 4. The returned textdb gives
										// DbField.Name.
										if (iType == 1) Globals.theApp.formHolz.GetField(ref textlabel, ref textdb, strFieldTrue);
										if (iType == 2) Globals.theApp.formHolz.GetField(ref textlabel, ref textdb, strFieldTrue);
										if (iType == 3) Globals.theApp.formMantel.GetField(ref textlabel, ref textdb, strFieldTrue);
										if (iType == 4) Globals.theApp.formHoeheBer.GetField(ref textlabel, ref textdb, strFieldTrue);
										// If a column of the layout is the remark itself, the
										// separate remark row below is not printed.
										if (textdb.DbField.Name == "Bemerk") bFormBemerkTrue = true;

										// Text auch schon direkt durchleiten
										var strOutTable = "";
										// The value is read only when the data-set table has that
										// column; otherwise the cell stays empty and becomes "-"
										// in RTF.
										if (Sense.GlobalsDb.mydataset.Tables[ds.TableName].Columns.Contains(textdb.DbField.Name)) strOutTable = ds.Load(textdb.DbField.Name).GetNoSpacesValueCulture();

										if (Globals.theApp.STORA)
										{
											// Vorbelegung des Los-Namen durchsuchen
											if (strFieldTrue == "Los")
											{
												// In STORA mode the Los column shows a lot name from
												// dsVorbeldaten. All records are scanned with no
												// break, so the last match wins; without a match the
												// lot number is shown.
												Globals.theApp.dsVorbeldaten.MoveFirst();
												bool bVorbFound = false;
												while (!Globals.theApp.dsVorbeldaten.Eof)
												{
													if (Globals.theApp.dsVorbeldaten.Load("LOS").lVal == ds.Load("LOS").lVal)
													{
														strOutTable = Globals.theApp.dsVorbeldaten.Load("LOSNAME").strVal;
														bVorbFound = true;
													}
													Globals.theApp.dsVorbeldaten.MoveNext();
												}
												if (!bVorbFound) strOutTable = ds.Load("LOS").GetNoSpacesValue();
											}
										}

										// Waldort durchsuchen
										if (strFieldTrue == "Waldort")
										{
											// The Waldort column is replaced by WOString() for the
											// Waldort record whose identity equals the row's
											// WO_ID. Without a match, the raw column value stays.
											Globals.theApp.dsWaldortdaten.MoveFirst();
											if (!Globals.theApp.dsWaldortdaten.Eof)
											{
												while (!Globals.theApp.dsWaldortdaten.Eof)
												{
													if (Globals.theApp.dsWaldortdaten.Identity == ds.Load("WO_ID").lVal)
													{
														strOutTable = Globals.theApp.WOString();
														break;
													}
													Globals.theApp.dsWaldortdaten.MoveNext();
												}
											}
										}

										if (bAusdruckRtf)
										{
											// Empty RTF cells get a "-" whose colour matches the
											// row background, so the cell has content but nothing
											// visible.
											if (strOutTable == "")
											{
												if (bGray && bBackground) par.DefaultCharFormat.FgColor = grayline;
												else par.DefaultCharFormat.FgColor = white;
												strOutTable = "-";
											}
										}

										if (bAusdruckRtf)
										{
											// The text is shortened one character at a time until
											// the measured width fits the cell width. An empty
											// string ends the loop.
											using (Font f = new Font(node_ausdruck_schriftart.InnerText, (float)DefaultValue.FontSize, GraphicsUnit.Pixel))
											using (Graphics g = this.CreateGraphics())
												while (g.MeasureString(strOutTable, f).Width > table.cell(0, iSpalte).Width)
												{
													if (strOutTable.Length > 0) strOutTable = strOutTable.Remove(strOutTable.Length - 1, 1);
													else break;
												}
											par.setText(strOutTable);
										}
										else
										{
											print1.FontSize = 10;
											print1.FontBold = false;
											// PrintCE aligns left at the column start, centred at
											// the column middle, or right at the column end. Any
											// other Ausrichtung text draws nothing.
											if (node_ausdruck_aufnahmeliste_rundholz_felder[iSpalte].SelectSingleNode("Ausrichtung").InnerText == "links") print1.DrawAlignedText(strOutTable, fTableWidth, y, TextHorAlign.hLeft, TextVertAlign.vTop);
											if (node_ausdruck_aufnahmeliste_rundholz_felder[iSpalte].SelectSingleNode("Ausrichtung").InnerText == "mittig") print1.DrawAlignedText(strOutTable, fTableWidth + (fTabelleBreite / 2), y, TextHorAlign.hCenter, TextVertAlign.vTop);
											if (node_ausdruck_aufnahmeliste_rundholz_felder[iSpalte].SelectSingleNode("Ausrichtung").InnerText == "rechts") print1.DrawAlignedText(strOutTable, fTableWidth + (fTabelleBreite), y, TextHorAlign.hRight, TextVertAlign.vTop);
										}
										fTableWidth += fTabelleBreite;
									}

									if (!bAusdruckRtf)
									{
										PrintLf();
									}

									// Abschnittsspezifische Zeilen
									if (iType != 4 && !bFormBemerkTrue && !ds.Load("Bemerk").IsEmpty)
									{
										// A non-empty remark that is not already a column gets its
										// own row (not for type 4). In RTF, an empty first column
										// as wide as the first data column indents it, and the
										// second column spans the rest of the row width.
										if (bAusdruckRtf)
										{
											fLastRowWidth = table.cell(0, 0).Width;
											table = rtf.addTable(1, 2, DefaultValue.FontSize);
											table.setColWidth(0, fLastRowWidth);
											table.setColWidth(1, fTableWidth - fLastRowWidth);
											table.cell(0, 1).Alignment = Align.Left;
											table.cell(0, 1).AlignmentVertical = AlignVertical.Middle;
											if (bGray && bBackground)
											{
												table.cell(0, 0).BackgroundColour = grayline;
												table.cell(0, 1).BackgroundColour = grayline;
											}
											par = table.cell(0, 1).addParagraph();
											par.Alignment = Align.Left;
											par.setText(ds.Load("Bemerk").GetNoSpacesValue());
										}
										else
										{
											print1.FontSize = 10;
											print1.FontBold = false;
											if (bGray && bBackground)
											{
												print1.FillColor = Color.Silver;
												print1.LineColor = Color.Silver;
												print1.DrawRect(0, y, fTableWidth, y + print1.GetTextHeight("H"));
												print1.FillColor = Color.White;
												print1.LineColor = Color.White;
											}
											// In PrintCE, the remark row is indented by four
											// spaces and gets the same grey background as its
											// record.
											print1.DrawText("    " + ds.Load("Bemerk").GetNoSpacesValue(), 0, y);
											PrintLf();
										}
									}
								}
							}

							// Mantelvermessung aktiv, berechne Probestämme
							if (iType == 3)
							{
								// Mantel sample stems: FM and STUECK are added up per polter group
								// for the "Summe Probestämme" line. The first record also sets the
								// group keys.
								lSektMantelFm += Globals.theApp.ConvertToLong(ds.Load("FM").lVal);
								lSektMantelStk += Globals.theApp.ConvertToLong(ds.Load("STUECK").lVal);
								if (ds.Index == 0)
								{
									lSektSavePolter = Globals.theApp.ConvertToLong(ds.Load("POLTER").lVal);
									lSektSaveLos = Globals.theApp.ConvertToLong(ds.Load("LOS").lVal);
								}
							}

							// The RM unit text of the last type-4 record is kept as the label of
							// the strength-class table.
							if (iType == 4) strSektEinht_RM = ds.Load("Einht_RM").GetNoSpacesValue();

							if (iType == 4)
							{
								// dsSektionsdaten is both the outer loop's data set and the source
								// of the section tables. Its index is saved here and restored
								// after the two Resets below.
								int iSektIndexSave = Globals.theApp.dsSektionsdaten.Index;
								Globals.theApp.lPolter = Globals.theApp.ConvertToLong(Globals.theApp.dsSektionsdaten.Load("POLTER").lVal);

								// Höhenvermessung aktiv, stelle Sektion dar
								Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + " AND POLTER = " + Globals.theApp.lPolter);
								// Among the polter's ID_TYPE 1 height records, those whose TEIL
								// starts with "B" set bB. Every other record raises iMaxSek to the
								// highest SEKTION number.
								int iMaxSek = 0;
								bool bB = false;
								while (!Globals.theApp.dsSektionsdaten.Eof)
								{
									string strSektion = Globals.theApp.dsSektionsdaten.Load("TEIL").GetFormatedValue();
									if (strSektion[0] == 'B') bB = true;
									else
									{
										if (Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("SEKTION").lVal) > iMaxSek) iMaxSek = Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("SEKTION").lVal);
									}
									Globals.theApp.dsSektionsdaten.MoveNext();
								}
								bool bH = false;
								Globals.theApp.dsSektionsdaten.MoveFirst();
								while (!Globals.theApp.dsSektionsdaten.Eof)
								{
									string strSektion = Globals.theApp.dsSektionsdaten.Load("TEIL").GetFormatedValue();
									// A TEIL with "h" at position 2 or "z" at position 3 means a
									// rear height exists, which adds the "Höhe hinten" row to each
									// block.
									if (strSektion[2] == 'h' || strSektion[3] == 'z') bH = true;
									Globals.theApp.dsSektionsdaten.MoveNext();
								}
								int iRowCount = 3;
								if (!bH) iRowCount = 2;
								int iSekt = iMaxSek;
								if (bB) iSekt++;
								// Sections are laid out in blocks of 14 columns. For example, 20
								// sections plus B make 21, so (21-1)/14+1 = 2 blocks; with rear
								// heights each block has 3 rows, giving 6 rows.
								iRowCount = ((iSekt - 1) / 14 + 1);
								int iRowOffset = 2;
								if (bH) iRowOffset = 3;
								iRowCount *= iRowOffset;
								if (bAusdruckRtf)
								{
									// Column 0 (70 points) holds the legend, and columns 1 to 14
									// (30 points each) hold one section each.
									table = rtf.addTable(iRowCount, 15, DefaultValue.FontSize);
									table.setColWidth(0, 70);
									int iSektFound = 1;
									int iRowNo = 1;
									int j = 0;
									for (j = 0; j < iRowCount; j += iRowOffset)
									{
										// Legende aufmalen
										table.cell(j, 0).Alignment = Align.Center;
										table.cell(j, 0).AlignmentVertical = AlignVertical.Middle;
										if (bBackground) table.cell(j, 0).BackgroundColour = black;
										par = table.cell(j, 0).addParagraph();
										par.Alignment = Align.Left;
										par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
										if (Globals.theApp.STORA) par.setText("Sekce:"); else par.setText(Globals.theApp.GetKonfigString("Ausdruck", "Sektion:"));
										table.cell(j + 1, 0).Alignment = Align.Center;
										table.cell(j + 1, 0).AlignmentVertical = AlignVertical.Middle;
										par = table.cell(j + 1, 0).addParagraph();
										par.Alignment = Align.Left;
										if (Globals.theApp.STORA) par.setText("Výšky př.:"); else par.setText(Globals.theApp.GetKonfigString("Ausdruck", "Höhe vorne:"));
										if (bH)
										{
											table.cell(j + 2, 0).Alignment = Align.Center;
											table.cell(j + 2, 0).AlignmentVertical = AlignVertical.Middle;
											par = table.cell(j + 2, 0).addParagraph();
											par.Alignment = Align.Left;
											if (Globals.theApp.STORA) par.setText("Výšky zad.:"); else par.setText(Globals.theApp.GetKonfigString("Ausdruck", "Höhe hinten:"));
										}
										// The header row of each block is numbered 1A, 2A and so
										// on up to iMaxSek. The loop breaks at the first unused
										// column, and iRowNo keeps that position.
										for (iRowNo = 1; iRowNo <= 14; iRowNo++)
										{
											if (iSektFound <= iMaxSek)
											{
												table.setColWidth(iRowNo, 30);
												table.cell(j, iRowNo).Alignment = Align.Center;
												table.cell(j, iRowNo).AlignmentVertical = AlignVertical.Middle;
												if (bBackground) table.cell(j, iRowNo).BackgroundColour = black;
												par = table.cell(j, iRowNo).addParagraph();
												par.Alignment = Align.Right;
												par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
												par.setText(iSektFound + "A");
												iSektFound++;
											}
											else break;
										}
									}
									// After the loops, j has run past the last block, so j -
									// iRowOffset is that block's header row. "B" goes into the
									// first free column, at iRowNo.
									if (bB)
									{
										table.setColWidth(iRowNo, 30);
										table.cell(j - iRowOffset, iRowNo).Alignment = Align.Center;
										table.cell(j - iRowOffset, iRowNo).AlignmentVertical = AlignVertical.Middle;
										if (bBackground) table.cell(j - iRowOffset, iRowNo).BackgroundColour = black;
										par = table.cell(j - iRowOffset, iRowNo).addParagraph();
										par.Alignment = Align.Right;
										par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
										par.setText("B");
									}
								}
								else
								{
									int iRowNo = 1;
									int iSektFound = 1;
									int j = 0;
									// The PrintCE version draws the same grid by offsets: block j
									// starts j lines below y, the legend is 70 points wide and
									// each section column is 30 points.
									double Y = y;
									for (j = 0; j < iRowCount; j += iRowOffset)
									{
										print1.FontSize = 10;
										print1.FontBold = true;
										Y = y + j * print1.GetTextHeight("H");
										if (bBackground)
										{
											print1.FillColor = Color.Black;
											print1.LineColor = Color.Black;
											print1.DrawRect(0, Y, 70, Y + print1.GetTextHeight("H"));
											print1.FillColor = Color.White;
											print1.LineColor = Color.White;
											print1.TextColor = Color.White;
										}
										if (Globals.theApp.STORA) print1.DrawAlignedText("Sekce:", 0, Y, TextHorAlign.hLeft, TextVertAlign.vTop); else print1.DrawAlignedText(Globals.theApp.GetKonfigString("Ausdruck", "Sektion:"), 0, Y, TextHorAlign.hLeft, TextVertAlign.vTop);
										print1.TextColor = Color.Black;
										print1.FontBold = false;
										if (Globals.theApp.STORA) print1.DrawAlignedText("Výšky př.:", 0, Y + print1.GetTextHeight("H"), TextHorAlign.hLeft, TextVertAlign.vTop); else print1.DrawAlignedText(Globals.theApp.GetKonfigString("Ausdruck", "Höhe vorne:"), 0, Y + print1.GetTextHeight("H"), TextHorAlign.hLeft, TextVertAlign.vTop);
										if (bH) if (Globals.theApp.STORA) print1.DrawAlignedText("Výšky zad.:", 0, Y + 2 * print1.GetTextHeight("H"), TextHorAlign.hLeft, TextVertAlign.vTop); else print1.DrawAlignedText(Globals.theApp.GetKonfigString("Ausdruck", "Höhe hinten:"), 0, Y + 2 * print1.GetTextHeight("H"), TextHorAlign.hLeft, TextVertAlign.vTop);
										for (iRowNo = 1; iRowNo <= 14; iRowNo++)
										{
											if (iSektFound <= iMaxSek)
											{
												print1.FontBold = true;
												if (bBackground)
												{
													print1.FillColor = Color.Black;
													print1.LineColor = Color.Black;
													print1.DrawRect(70 + (iRowNo - 1) * 30, Y, 70 + (iRowNo - 1) * 30 + 30, Y + print1.GetTextHeight("H"));
													print1.FillColor = Color.White;
													print1.LineColor = Color.White;
													print1.TextColor = Color.White;
												}
												// Section labels are right-aligned at the right edge
												// of their column, 70 + iRowNo × 30.
												print1.DrawAlignedText(iSektFound + "A", 70 + iRowNo * 30, Y, TextHorAlign.hRight, TextVertAlign.vTop);
												iSektFound++;
											}
											else break;
										}
									}
									if (bB)
									{
										print1.FontBold = true;
										if (bBackground)
										{
											print1.FillColor = Color.Black;
											print1.LineColor = Color.Black;
											print1.DrawRect(70 + (iRowNo - 1) * 30, Y, 70 + (iRowNo - 1) * 30 + 30, Y + print1.GetTextHeight("H"));
											print1.FillColor = Color.White;
											print1.LineColor = Color.White;
											print1.TextColor = Color.White;
										}
										print1.DrawAlignedText("B", 70 + iRowNo * 30, Y, TextHorAlign.hRight, TextVertAlign.vTop);
									}
								}
								Globals.theApp.dsSektionsdaten.MoveFirst();
								while (!Globals.theApp.dsSektionsdaten.Eof)
								{
									string tmp = Globals.theApp.dsSektionsdaten.Load("TEIL").GetFormatedValue();
									int iSektIndex = Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("SEKTION").lVal);
									if (tmp[0] == 'B') iSektIndex = iMaxSek + 1;
									// Each height goes to its block and column. For example,
									// section 17 with row offset 3 lands in row (16/14)×3+1 = 4
									// and column 16%14+1 = 3; a rear height moves down one row, to
									// 5.
									int iNumOfRow = ((iSektIndex - 1) / 14) * iRowOffset + 1;
									if (tmp[2] == 'h' || tmp[3] == 'z') iNumOfRow++;
									int iCol = ((iSektIndex - 1) % 14) + 1;
									if (bAusdruckRtf)
									{
										table.cell(iNumOfRow, iCol).Alignment = Align.Center;
										table.cell(iNumOfRow, iCol).AlignmentVertical = AlignVertical.Middle;
										par = table.cell(iNumOfRow, iCol).addParagraph();
										par.Alignment = Align.Right;
										par.setText(Globals.theApp.dsSektionsdaten.Load("HOEHE").GetNoSpacesValueCulture());
									}
									else
									{
										print1.TextColor = Color.Black;
										print1.FontBold = false;
										double Y = y + iNumOfRow * print1.GetTextHeight("H");
										print1.DrawAlignedText(Globals.theApp.dsSektionsdaten.Load("HOEHE").GetNoSpacesValueCulture(), 70 + iCol * 30, Y, TextHorAlign.hRight, TextVertAlign.vTop);
									}
									Globals.theApp.dsSektionsdaten.MoveNext();
								}
								if (!bAusdruckRtf)
								{
									// Unlike PrintLf, PrintCE advances y by the whole grid at
									// once, one "H" line per table row.
									y += iRowCount * print1.GetTextHeight("H");
								}

								// Mantel-Daten durchsuchen und Stk.-klassen drucken
								Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3" + " AND POLTER = " + Globals.theApp.lPolter);
								// The strength-class table is printed only if the polter has
								// ID_TYPE 3 records. The choice between Stück and Prozent depends
								// on the first record's STUECK.
								if (!Globals.theApp.dsSektionsdaten.Eof)
								{
									if (bAusdruckRtf)
									{
										// Four rows (class names, count or percent, RM, FM) and
										// one column per strength class plus an 80-point legend
										// column.
										table = rtf.addTable(4, Globals.iStklCount + 1, DefaultValue.FontSize);
										table.setColWidth(0, 80);
										// Legende aufmalen
										table.cell(0, 0).Alignment = Align.Center;
										table.cell(0, 0).AlignmentVertical = AlignVertical.Middle;
										if (bBackground) table.cell(0, 0).BackgroundColour = black;
										par = table.cell(0, 0).addParagraph();
										par.Alignment = Align.Left;
										par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
										par.setText("Stärkeklassen:");
										table.cell(1, 0).Alignment = Align.Center;
										table.cell(1, 0).AlignmentVertical = AlignVertical.Middle;
										par = table.cell(1, 0).addParagraph();
										par.Alignment = Align.Left;
										if (Globals.theApp.dsSektionsdaten.Load("STUECK").IsEmpty) par.setText("Prozent:"); else par.setText("Stück:");
										table.cell(2, 0).Alignment = Align.Center;
										table.cell(2, 0).AlignmentVertical = AlignVertical.Middle;
										par = table.cell(2, 0).addParagraph();
										par.Alignment = Align.Left;
										par.setText(strSektEinht_RM);
										table.cell(3, 0).Alignment = Align.Center;
										table.cell(3, 0).AlignmentVertical = AlignVertical.Middle;
										par = table.cell(3, 0).addParagraph();
										par.Alignment = Align.Left;
										par.setText("FM:");
										// The remaining width is shared equally. For example, 495
										// points and 5 classes give (495 - 80) / 5 = 83 points per
										// class.
										float iTableCellwidth = (fPaperWidth - 80) / Globals.iStklCount;
										for (int i = 1; i <= Globals.iStklCount; i++)
										{
											table.setColWidth(i, iTableCellwidth);
											table.cell(0, i).Alignment = Align.Center;
											table.cell(0, i).AlignmentVertical = AlignVertical.Middle;
											if (bBackground) table.cell(0, i).BackgroundColour = black;
											par = table.cell(0, i).addParagraph();
											par.Alignment = Align.Center;
											par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
											par.setText(Globals.tcSTKL_Schicht[i - 1]);
										}
										while (!Globals.theApp.dsSektionsdaten.Eof)
										{
											for (int i = 1; i <= Globals.iStklCount; i++)
											{
												// Each record is placed in the column whose class
												// label equals its STKL text; a record with an
												// unknown class is not shown.
												if (Globals.tcSTKL_Schicht[i - 1] == Globals.theApp.dsSektionsdaten.Load("STKL").GetNoSpacesValue())
												{
													table.cell(1, i).Alignment = Align.Center;
													table.cell(1, i).AlignmentVertical = AlignVertical.Middle;
													par = table.cell(1, i).addParagraph();
													par.Alignment = Align.Center;
													if (Globals.theApp.dsSektionsdaten.Load("STUECK").IsEmpty) par.setText(Globals.theApp.dsSektionsdaten.Load("PROZENT").GetNoSpacesValue()); else par.setText(Globals.theApp.dsSektionsdaten.Load("STUECK").GetNoSpacesValue());
													table.cell(2, i).Alignment = Align.Center;
													table.cell(2, i).AlignmentVertical = AlignVertical.Middle;
													par = table.cell(2, i).addParagraph();
													par.Alignment = Align.Center;
													par.setText(Globals.theApp.dsSektionsdaten.Load("RM").GetNoSpacesValue());
													table.cell(3, i).Alignment = Align.Center;
													table.cell(3, i).AlignmentVertical = AlignVertical.Middle;
													par = table.cell(3, i).addParagraph();
													par.Alignment = Align.Center;
													par.setText(Globals.theApp.dsSektionsdaten.Load("FM").GetNoSpacesValue());
												}
											}
											Globals.theApp.dsSektionsdaten.MoveNext();
										}
									}
									else
									{
										// Legende aufmalen
										print1.FontSize = 10;
										print1.FontBold = true;
										if (bBackground)
										{
											print1.FillColor = Color.Black;
											print1.LineColor = Color.Black;
											print1.DrawRect(0, y, 80, y + print1.GetTextHeight("H"));
											print1.FillColor = Color.White;
											print1.LineColor = Color.White;
											print1.TextColor = Color.White;
										}
										print1.DrawAlignedText("Stärkeklassen:", 0, y, TextHorAlign.hLeft, TextVertAlign.vTop);
										print1.TextColor = Color.Black;
										print1.FontBold = false;
										if (Globals.theApp.dsSektionsdaten.Load("STUECK").IsEmpty) print1.DrawAlignedText("Prozent:", 0, y + (1 * print1.GetTextHeight("H")), TextHorAlign.hLeft, TextVertAlign.vTop); else print1.DrawAlignedText("Stück:", 0, y + (1 * print1.GetTextHeight("H")), TextHorAlign.hLeft, TextVertAlign.vTop);
										print1.TextColor = Color.Black;
										print1.FontBold = false;
										print1.DrawAlignedText(strSektEinht_RM, 0, y + (2 * print1.GetTextHeight("H")), TextHorAlign.hLeft, TextVertAlign.vTop);
										print1.TextColor = Color.Black;
										print1.FontBold = false;
										print1.DrawAlignedText("FM:", 0, y + (3 * print1.GetTextHeight("H")), TextHorAlign.hLeft, TextVertAlign.vTop);
										float iTableCellwidth = (fPaperWidth - 80) / Globals.iStklCount;
										for (int i = 1; i <= Globals.iStklCount; i++)
										{
											print1.FontBold = true;
											if (bBackground)
											{
												print1.FillColor = Color.Black;
												print1.LineColor = Color.Black;
												print1.DrawRect(80 + (i - 1) * iTableCellwidth, y, 80 + (i - 1) * iTableCellwidth + iTableCellwidth, y + print1.GetTextHeight("H"));
												print1.FillColor = Color.White;
												print1.LineColor = Color.White;
												print1.TextColor = Color.White;
											}
											print1.DrawAlignedText(Globals.tcSTKL_Schicht[i - 1], 80 + (i - 1) * iTableCellwidth + iTableCellwidth / 2, y, TextHorAlign.hCenter, TextVertAlign.vTop);
										}
										print1.TextColor = Color.Black;
										print1.FontBold = false;
										while (!Globals.theApp.dsSektionsdaten.Eof)
										{
											for (int i = 1; i <= Globals.iStklCount; i++)
											{
												if (Globals.tcSTKL_Schicht[i - 1] == Globals.theApp.dsSektionsdaten.Load("STKL").GetNoSpacesValue())
												{
													if (Globals.theApp.dsSektionsdaten.Load("STUECK").IsEmpty) print1.DrawAlignedText(Globals.theApp.dsSektionsdaten.Load("PROZENT").GetNoSpacesValueCulture(), 80 + (i - 1) * iTableCellwidth + iTableCellwidth / 2, y + (1 * print1.GetTextHeight("H")), TextHorAlign.hCenter, TextVertAlign.vTop);
													else print1.DrawAlignedText(Globals.theApp.dsSektionsdaten.Load("STUECK").GetNoSpacesValueCulture(), 80 + (i - 1) * iTableCellwidth + iTableCellwidth / 2, y + (1 * print1.GetTextHeight("H")), TextHorAlign.hCenter, TextVertAlign.vTop);
													print1.DrawAlignedText(Globals.theApp.dsSektionsdaten.Load("RM").GetNoSpacesValueCulture(), 80 + (i - 1) * iTableCellwidth + iTableCellwidth / 2, y + (2 * print1.GetTextHeight("H")), TextHorAlign.hCenter, TextVertAlign.vTop);
													print1.DrawAlignedText(Globals.theApp.dsSektionsdaten.Load("FM").GetNoSpacesValueCulture(), 80 + (i - 1) * iTableCellwidth + iTableCellwidth / 2, y + (3 * print1.GetTextHeight("H")), TextHorAlign.hCenter, TextVertAlign.vTop);
												}
											}
											Globals.theApp.dsSektionsdaten.MoveNext();
										}
									}
									if (!bAusdruckRtf)
									{
										y += 4 * print1.GetTextHeight("H");
									}
								}

								// Polter-Hoehenvermessung-Daten durchsuchen und wiederherstellen
								if (bPolterAufnahmeliste)
								{
									// The outer type-4 list is loaded again with the same query as
									// at the start, and the saved index puts the cursor back on
									// the record being printed.
									Globals.theApp.dsSektionsdaten.ExecSql("SELECT * FROM " + Globals.theApp.dsSektionsdaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereHoehe + " ORDER BY POLTER, identity_id");
								}
								else
								{
									Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereHoehe);
								}
								Globals.theApp.dsSektionsdaten.Index = iSektIndexSave;
								// The polter sum line is printed after every type-4 record, with
								// the polter last remembered by the head logic.
								PrintPolterSumme(lPolterSave.ToString());
							}

							if (iType == 1)
							{
								// For Rundholz, the polter counters are summed per record; the
								// flag is raised once an earlier record has already added volume.
								if (lPolterFm > 0) bPrintSummePolter = true;
								lPolterStk += Globals.theApp.ConvertToLong(ds.Load("STUECK").lVal);
								lPolterFm += Globals.theApp.ConvertToLong(ds.Load("FM").lVal);
							}
							lFmSum += Globals.theApp.ConvertToLong(ds.Load("FM").lVal);
							if (iType == 4) lRmSum += Globals.theApp.ConvertToLong(ds.Load("RM").lVal);

							// Alternation flips after every record, so consecutive records (and
							// each record's remark row) get alternate backgrounds.
							bGray = !bGray;
							ds.MoveNext();
							if (iType == 3)
							{
								// After MoveNext, the Mantel group ends at the end of data, or
								// when the polter changes (and, in lot mode, when the lot
								// changes). A saved key of 0 means no key yet. Note that && binds
								// tighter than || here.
								if ((Globals.bPolterListe && (ds.Eof || Globals.theApp.ConvertToLong(ds.Load("POLTER").lVal) != lSektSavePolter && lSektSavePolter != 0)) || (!Globals.bPolterListe && (ds.Eof || !(Globals.theApp.ConvertToLong(ds.Load("POLTER").lVal) == lSektSavePolter || lSektSavePolter == 0) || Globals.theApp.ConvertToLong(ds.Load("LOS").lVal) != lSektSaveLos && lSektSaveLos != 0)))
								{
									long lPolterMantelFm = 0;
									long lPolterMantelStk = 0;
									// dsManteldaten is the outer loop's data set. Its index is
									// saved before the Reset to the ID_TYPE 2 totals and restored
									// after the list is loaded again.
									int j = Globals.theApp.dsManteldaten.Index;
									if (Globals.bPolterListe)
									{
										Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + lSektSavePolter + Globals.theApp.formEvalDisp.strWhereMantel);
									}
									else
									{
										Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + lSektSavePolter + " AND LOS = " + lSektSaveLos + Globals.theApp.formEvalDisp.strWhereMantel);
									}
									while (!Globals.theApp.dsManteldaten.Eof)
									{
										// The polter totals come from FM_GES and STUECK_GES of the
										// ID_TYPE 2 records of that polter (and lot).
										lPolterMantelFm += Globals.theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("FM_GES").lVal);
										lPolterMantelStk += Globals.theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("STUECK_GES").lVal);
										Globals.theApp.dsManteldaten.MoveNext();
									}
									if (Globals.bPolterListe)
									{
										Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + Globals.theApp.formEvalDisp.strWhereMantel + " ORDER BY POLTER, identity_id");
									}
									else
									{
										Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + Globals.theApp.formEvalDisp.strWhereMantel + " ORDER BY LOS, POLTER, identity_id");
									}
									Globals.theApp.dsManteldaten.Index = j;
									// FM is stored in hundredths, so dividing by 100 shows cubic
									// metres with two decimals. For example, 1234 prints as 12.34.
									strOut = Globals.theApp.GetKonfigString("Ausdruck", "Summe Probestämme:") + "     " + string.Format("{0, 4:0.00}", (double)lSektMantelFm / 100) + " " + strSumFm + "     " + lSektMantelStk + " " + strSumStk + "          " + Globals.theApp.GetKonfigString("Ausdruck", "Summe Polter:") + "     " + string.Format("{0, 4:0.00}", (double)lPolterMantelFm / 100) + " " + strSumFm + "     " + lPolterMantelStk + " " + strSumStk;
									if (bAusdruckRtf)
									{
										table = rtf.addTable(1, 1, DefaultValue.FontSize);
										table.setColWidth(0, fPaperWidth);
										table.cell(0, 0).Alignment = Align.Left;
										table.cell(0, 0).AlignmentVertical = AlignVertical.Middle;
										table.cell(0, 0).Borders[Direction.Top].Width = 1;
										table.cell(0, 0).Borders[Direction.Top].Style = BorderStyle.Single;
										par = table.cell(0, 0).addParagraph();
										par.Alignment = Align.Left;
										par.setText(strOut);
										// In RTF, when records remain, a new one-cell table is
										// started here before the next group's rows.
										if (!ds.Eof) table = rtf.addTable(1, 1, DefaultValue.FontSize);
									}
									else
									{
										print1.FontSize = 10;
										print1.FontBold = false;
										print1.LineColor = Color.Black;
										print1.DrawLine(0, y, fPaperWidth, y);
										print1.LineColor = Color.White;
										print1.DrawText(strOut, 0, y);
										PrintLf();
									}
									PrintPolterSumme(lPolterSave.ToString());
									// After a group sum, bGray is true; the next record still
									// starts white, because its group header resets bGray first.
									bGray = true;
									lSektMantelFm = 0;
									lSektMantelStk = 0;
								}
								// The keys of the record now under the cursor become the current
								// group, for the next end-of-group test.
								if (!ds.Eof)
								{
									lSektSavePolter = Globals.theApp.ConvertToLong(ds.Load("POLTER").lVal);
									lSektSaveLos = Globals.theApp.ConvertToLong(ds.Load("LOS").lVal);
								}
							}
						}
						iUeber = 0;

						if (iType == 1 || iType == 2)
						{
							// Summenzeile ausgeben
							if (bPolterAufnahmeliste) PrintPolterSumme(lPolterSave.ToString());
							// The Rundholz totals come from formEvalDisp. Average length is length
							// over stems, average diameter is √(4·V·10000/L/3.1416), and average
							// volume is volume over stems. For example, V 10 and L 500 give
							// √(400000/500/3.1416) ≈ 15.96.
							if (iType == 1) strOut = Globals.theApp.GetKonfigString("Ausdruck", "Summe Rundholz:") + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dFmRund) + " " + strSumFm + "     " + string.Format("{0}", Globals.theApp.formEvalDisp.lStkRund) + " " + strSumStk + "          " + string.Format("{0,3:0.0}", Globals.theApp.formEvalDisp.dLaeRund / Globals.theApp.formEvalDisp.lStkRund) + " ø" + strSumLae + "     " + string.Format("{0,4:0.00}", (Globals.theApp.formEvalDisp.dLaeRund > 0) ? Math.Sqrt((4 * Globals.theApp.formEvalDisp.dFmRund * 10000) / Globals.theApp.formEvalDisp.dLaeRund / 3.1416) : 0) + " ø" + strSumDm + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dFmRund / Globals.theApp.formEvalDisp.lStkRund) + " ø" + strSumFm;
							// Schichtholz totals show RM and FM, also taken from formEvalDisp.
							if (iType == 2) strOut = Globals.theApp.GetKonfigString("Ausdruck", "Summe Schichtholz:") + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dRmSchicht) + " " + strSumRm + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dFmSchicht) + " " + strSumFm;
							if (bAusdruckRtf)
							{
								table = rtf.addTable(1, 1, DefaultValue.FontSize);
								table.setColWidth(0, fPaperWidth);
								table.cell(0, 0).Alignment = Align.Left;
								table.cell(0, 0).AlignmentVertical = AlignVertical.Middle;
								table.cell(0, 0).Borders[Direction.Top].Width = 1;
								table.cell(0, 0).Borders[Direction.Top].Style = BorderStyle.Single;
								par = table.cell(0, 0).addParagraph();
								par.Alignment = Align.Left;
								par.setText(strOut);
							}
							else
							{
								print1.FontSize = 10;
								print1.FontBold = false;
								print1.LineColor = Color.Black;
								print1.DrawLine(0, y, fPaperWidth, y);
								print1.LineColor = Color.White;
								print1.DrawText(strOut, 0, y);
								PrintLf();
							}
						}
					}
					iType++;
				}
			}

			//Rechnungsdaten
			if (bRechnung || bVerdichtung || bGutschrift)
			{
				// Two blank lines separate the billing part from earlier output.
				if (bPrintStarted) { PrintLf(); PrintLf(); }
				bPrintStarted = true;

				// Rechnungsnummer
				if (bRechnung)
				{
					if (!Globals.theApp.dsKopfdaten.Load("RECHNUNG").IsEmpty)
					{
						strOut = Globals.theApp.GetKonfigString("Ausdruck", "Rechnung Nr.") + ": " + Globals.theApp.dsKopfdaten.Load("RECHNUNG").GetNoSpacesValue();
						if (bAusdruckRtf)
						{
							par = rtf.addParagraph();
							par.Alignment = Align.Left;
							par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
							par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Underline);
							par.setText(strOut);
						}
						else
						{
							print1.FontSize = 10;
							print1.FontBold = true;
							print1.FontUnderline = true;
							print1.DrawText(strOut, 0, y);
							print1.FontUnderline = false;
							PrintLf();
						}
						// If there is no delivery-note number, the blank line after the invoice
						// number is added here instead of after the delivery note.
						if (Globals.theApp.dsKopfdaten.Load("LIEFERSCHEIN").IsEmpty) PrintLf();
					}

					if (!Globals.theApp.dsKopfdaten.Load("LIEFERSCHEIN").IsEmpty)
					{
						strOut = Globals.theApp.GetKonfigString("Ausdruck", "Lieferschein Nr.") + ": " + Globals.theApp.dsKopfdaten.Load("LIEFERSCHEIN").GetNoSpacesValue();
						if (bAusdruckRtf)
						{
							par = rtf.addParagraph();
							par.Alignment = Align.Left;
							par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
							par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Underline);
							par.setText(strOut);
						}
						else
						{
							print1.FontSize = 10;
							print1.FontBold = true;
							print1.FontUnderline = true;
							print1.DrawText(strOut, 0, y);
							print1.FontUnderline = false;
							PrintLf();
						}
						PrintLf();
					}
				}
				if (bGutschrift)
				{
					if (!Globals.theApp.dsKopfdaten.Load("GUTSCHRIFT").IsEmpty)
					{
						strOut = Globals.theApp.GetKonfigString("Ausdruck", "Gutschrift Nr.") + ": " + Globals.theApp.dsKopfdaten.Load("GUTSCHRIFT").GetNoSpacesValue();
						if (bAusdruckRtf)
						{
							par = rtf.addParagraph();
							par.Alignment = Align.Left;
							par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
							par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Underline);
							par.setText(strOut);
						}
						else
						{
							print1.FontSize = 10;
							print1.FontBold = true;
							print1.FontUnderline = true;
							print1.DrawText(strOut, 0, y);
							print1.FontUnderline = false;
							PrintLf();
						}
						PrintLf();
					}
				}

				string strRgType;
				// Invoices and credit notes both use the Rechnung layout node; only the condensed
				// list uses Verdichtung.
				if (bVerdichtung) strRgType = "Verdichtung"; else strRgType = "Rechnung";

				// Rechnungs- oder Verdichtungsdatensatz
				XmlNode node = (XmlNode)node_ausdruck.SelectSingleNode(strRgType);
				node_ausdruck_aufnahmeliste_rundholz_felder = (XmlNodeList)node.SelectNodes("Feld");

				// dSum collects the priced totals of all types and is the base of the surcharge
				// block. dSumFm collects the printed FM in cubic metres for "/fm" surcharges.
				double dSum = 0;
				double dSumFm = 0;
				double dItemFm = 0;

				iType = 1;
				while (iType <= 4)
				{
					// dItemFm is the type's total volume, used to divide each row for the share
					// column.
					switch (iType)
					{
						case 1:
							dItemFm = Globals.theApp.formEvalDisp.dFmRund;
							break;
						case 2:
							dItemFm = Globals.theApp.formEvalDisp.dFmSchicht;
							break;
						case 3:
							dItemFm = Globals.theApp.formEvalDisp.dFmMantel;
							break;
						case 4:
							dItemFm = Globals.theApp.formEvalDisp.dFmHoehe;
							break;
					}

					if (iType == 1)
					{
						if (bVerdichtung)
						{
							// The condensed Rundholz list groups by HA, HS, GKL and STKL. Stems
							// are counted only where KLST_N is below 2 or null, while FM is added
							// for every row.
							Globals.theApp.dsHolzdaten.ExecSql("select sum(case when (KLST_N < 2) or (KLST_N is NULL) then 1 else 0 end * STUECK) as STK, HA, HS, GKL, STKL, sum(0) as RM, sum(FM) as FM from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 1" + Globals.theApp.formEvalDisp.strWhereRund + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
						}
						else
						{
							// Unpriced rows are grouped as in the condensed list; HNr is 0 for
							// them.
							Globals.theApp.dsHolzdaten.ExecSql("select sum(0) as HNr, sum(case when (KLST_N < 2) or (KLST_N is NULL) then 1 else 0 end * STUECK) as STK, HA, HS, GKL, STKL, sum(0) as RM, sum(FM) as FM, Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 1 and Preis is null" + Globals.theApp.formEvalDisp.strWhereRund + " group by HA, HS, GKL, STKL, Preis order by HA, HS, GKL, STKL, Preis");
							// Individually priced rows are loaded one by one into the table of
							// dsManteldaten, from the Holzdaten table, and then appended as extra
							// rows to the Holzdaten result.
							Globals.theApp.dsManteldaten.ExecSql("select HNr, STUECK, HA, HS, GKL, STKL, FM, Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 1 and Preis is not null" + Globals.theApp.formEvalDisp.strWhereRund);
							for (int i = 0; i < Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count; i++)
							{
								DataRow row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
								row["HNr"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HNr"];
								row["STK"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STUECK"];
								row["HA"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"];
								row["HS"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"];
								row["GKL"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"];
								row["STKL"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"];
								row["FM"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"];
								row["Preis"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["Preis"];
								Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(row);
							}
							// The merged rows are sorted by HA, HS, GKL and STKL through the
							// default view. The table is then refilled in that order, copying
							// values by position, so the group-change checks below see
							// neighbouring rows.
							Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.Sort = "HA asc, HS asc, GKL asc, STKL asc";
							DataTable table = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.ToTable();
							Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Clear();
							for (int ai = 0; ai < table.Rows.Count; ai++)
							{
								DataRow row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
								for (int aj = 0; aj < row.ItemArray.Length; aj++) row[aj] = table.Rows[ai].ItemArray[aj];
								Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(row);
							}
						}
					}
					if (iType == 2)
					{
						if (bVerdichtung)
						{
							Globals.theApp.dsHolzdaten.ExecSql("select sum(STUECK) as STK, HA, HS, GKL, STKL, Einht_RM, sum(RM) as RM, sum(FM) as FM from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereSchicht + " group by HA, HS, GKL, STKL, Einht_RM order by HA, HS, GKL, STKL, Einht_RM");
						}
						else
						{
							// For Schichtholz, POLTER takes the place of HNr. Grouping and sorting
							// also include the RM unit, and priced polters are merged in the same
							// way.
							Globals.theApp.dsHolzdaten.ExecSql("select sum(0) as POLTER, sum(STUECK) as STK, HA, HS, GKL, STKL, Einht_RM, sum(RM) as RM, sum(FM) as FM, Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2 and Preis is null" + Globals.theApp.formEvalDisp.strWhereSchicht + " group by HA, HS, GKL, STKL, Einht_RM, Preis order by HA, HS, GKL, STKL, Einht_RM, Preis");
							Globals.theApp.dsManteldaten.ExecSql("select POLTER, STUECK, HA, HS, GKL, STKL, Einht_RM, RM, FM, Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2 and Preis is not null" + Globals.theApp.formEvalDisp.strWhereSchicht);
							for (int i = 0; i < Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count; i++)
							{
								DataRow row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
								row["POLTER"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["POLTER"];
								row["STK"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STUECK"];
								row["HA"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"];
								row["HS"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"];
								row["GKL"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"];
								row["STKL"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"];
								row["Einht_RM"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["Einht_RM"];
								row["RM"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["RM"];
								row["FM"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"];
								row["Preis"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["Preis"];
								Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(row);
							}
							Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.Sort = "HA asc, HS asc, GKL asc, STKL asc, Einht_RM asc";
							DataTable table = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.ToTable();
							Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Clear();
							for (int ai = 0; ai < table.Rows.Count; ai++)
							{
								DataRow row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
								for (int aj = 0; aj < row.ItemArray.Length; aj++) row[aj] = table.Rows[ai].ItemArray[aj];
								Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(row);
							}
						}
					}

					if (iType == 3)
					{
						// Mantel totals come from the ID_TYPE 2 records, using STUECK_GES and
						// FM_GES.
						Globals.theApp.dsHolzdaten.ExecSql("select sum(STUECK_GES) as STK, HA, HS, GKL, STKL, sum(0) as RM, sum(FM_GES) as FM from " + Globals.theApp.dsManteldaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereMantel + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
					}

					if (iType == 4)
					{
						// Type-4 records with split percentages are loaded into the temporary
						// table SV_TEMP. Records that are 100 % in one sort and one class are
						// added up directly by SQL.
						SektionsdatenDataset ds = new SektionsdatenDataset();
						ds.TableName = "SV_TEMP";
						ds.ExecSql("select * from Sektionsdaten where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereHoehe + " AND (HA_Proz <> 100 OR GKL_Proz <> 100) order by identity_id");
						Globals.theApp.dsHolzdaten.ExecSql("select sum(STUECK) as STK, HA, HS, GKL, STKL, Einht_RM, sum(RM) as RM, sum(FM) as FM from " + Globals.theApp.dsSektionsdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereHoehe + " AND HA_Proz = 100 AND GKL_Proz = 100 group by HA, HS, GKL, STKL, Einht_RM order by HA, HS, GKL, STKL, Einht_RM");
						DataRow row;
						while (!ds.Eof)
						{
							long lSumStk = 0;
							long lSumFm = 0;
							long lSumRm = 0;
							int iStk, iRm, iFm;
							// Each split portion takes quantity × sort share × class share /
							// 10000, truncated to an integer. For example, 100 stems at HA 80 %
							// and GKL2 30 % give 24.
							if (Globals.theApp.ConvertToInt(ds.Load("GKL2_Proz").lVal) > 0)
							{
								row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
								row["HA"] = ds.Load("HA").GetNoSpacesValue();
								row["HS"] = ds.Load("HS").GetNoSpacesValue();
								row["GKL"] = ds.Load("GKL2").GetNoSpacesValue();
								row["STKL"] = ds.Load("STKL").GetNoSpacesValue();
								row["Einht_RM"] = ds.Load("Einht_RM").GetNoSpacesValue();
								iStk = (int)(Globals.theApp.ConvertToDouble(ds.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL2_Proz").lVal) / 10000);
								row["STK"] = iStk;
								lSumStk += iStk;
								iRm = (int)(Globals.theApp.ConvertToDouble(ds.Load("RM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL2_Proz").lVal) / 10000);
								row["RM"] = iRm;
								lSumRm += iRm;
								iFm = (int)(Globals.theApp.ConvertToDouble(ds.Load("FM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL2_Proz").lVal) / 10000);
								row["FM"] = iFm;
								lSumFm += iFm;
								InsertHoeheProz(row);
							}
							if (Globals.theApp.ConvertToInt(ds.Load("GKL3_Proz").lVal) > 0)
							{
								row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
								row["HA"] = ds.Load("HA").GetNoSpacesValue();
								row["HS"] = ds.Load("HS").GetNoSpacesValue();
								row["GKL"] = ds.Load("GKL3").GetNoSpacesValue();
								row["STKL"] = ds.Load("STKL").GetNoSpacesValue();
								row["Einht_RM"] = ds.Load("Einht_RM").GetNoSpacesValue();
								iStk = (int)(Globals.theApp.ConvertToDouble(ds.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL3_Proz").lVal) / 10000);
								row["STK"] = iStk;
								lSumStk += iStk;
								iRm = (int)(Globals.theApp.ConvertToDouble(ds.Load("RM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL3_Proz").lVal) / 10000);
								row["RM"] = iRm;
								lSumRm += iRm;
								iFm = (int)(Globals.theApp.ConvertToDouble(ds.Load("FM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL3_Proz").lVal) / 10000);
								row["FM"] = iFm;
								lSumFm += iFm;
								InsertHoeheProz(row);
							}
							// Portions for a second and third sort use that sort's share with the
							// main class share, then with the second and third class shares.
							if (Globals.theApp.ConvertToInt(ds.Load("HA2_Proz").lVal) > 0)
							{
								row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
								row["HA"] = ds.Load("HA2").GetNoSpacesValue();
								row["HS"] = ds.Load("HS").GetNoSpacesValue();
								row["GKL"] = ds.Load("GKL").GetNoSpacesValue();
								row["STKL"] = ds.Load("STKL").GetNoSpacesValue();
								row["Einht_RM"] = ds.Load("Einht_RM").GetNoSpacesValue();
								iStk = (int)(Globals.theApp.ConvertToDouble(ds.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL_Proz").lVal) / 10000);
								row["STK"] = iStk;
								lSumStk += iStk;
								iRm = (int)(Globals.theApp.ConvertToDouble(ds.Load("RM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL_Proz").lVal) / 10000);
								row["RM"] = iRm;
								lSumRm += iRm;
								iFm = (int)(Globals.theApp.ConvertToDouble(ds.Load("FM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL_Proz").lVal) / 10000);
								row["FM"] = iFm;
								lSumFm += iFm;
								InsertHoeheProz(row);
								if (Globals.theApp.ConvertToInt(ds.Load("GKL2_Proz").lVal) > 0)
								{
									row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
									row["HA"] = ds.Load("HA2").GetNoSpacesValue();
									row["HS"] = ds.Load("HS").GetNoSpacesValue();
									row["GKL"] = ds.Load("GKL2").GetNoSpacesValue();
									row["STKL"] = ds.Load("STKL").GetNoSpacesValue();
									row["Einht_RM"] = ds.Load("Einht_RM").GetNoSpacesValue();
									iStk = (int)(Globals.theApp.ConvertToDouble(ds.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL2_Proz").lVal) / 10000);
									row["STK"] = iStk;
									lSumStk += iStk;
									iRm = (int)(Globals.theApp.ConvertToDouble(ds.Load("RM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL2_Proz").lVal) / 10000);
									row["RM"] = iRm;
									lSumRm += iRm;
									iFm = (int)(Globals.theApp.ConvertToDouble(ds.Load("FM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL2_Proz").lVal) / 10000);
									row["FM"] = iFm;
									lSumFm += iFm;
									InsertHoeheProz(row);
								}
								if (Globals.theApp.ConvertToInt(ds.Load("GKL3_Proz").lVal) > 0)
								{
									row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
									row["HA"] = ds.Load("HA2").GetNoSpacesValue();
									row["HS"] = ds.Load("HS").GetNoSpacesValue();
									row["GKL"] = ds.Load("GKL3").GetNoSpacesValue();
									row["STKL"] = ds.Load("STKL").GetNoSpacesValue();
									row["Einht_RM"] = ds.Load("Einht_RM").GetNoSpacesValue();
									iStk = (int)(Globals.theApp.ConvertToDouble(ds.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL3_Proz").lVal) / 10000);
									row["STK"] = iStk;
									lSumStk += iStk;
									iRm = (int)(Globals.theApp.ConvertToDouble(ds.Load("RM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL3_Proz").lVal) / 10000);
									row["RM"] = iRm;
									lSumRm += iRm;
									iFm = (int)(Globals.theApp.ConvertToDouble(ds.Load("FM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL3_Proz").lVal) / 10000);
									row["FM"] = iFm;
									lSumFm += iFm;
									InsertHoeheProz(row);
								}
							}
							if (Globals.theApp.ConvertToInt(ds.Load("HA3_Proz").lVal) > 0)
							{
								row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
								row["HA"] = ds.Load("HA3").GetNoSpacesValue();
								row["HS"] = ds.Load("HS").GetNoSpacesValue();
								row["GKL"] = ds.Load("GKL").GetNoSpacesValue();
								row["STKL"] = ds.Load("STKL").GetNoSpacesValue();
								row["Einht_RM"] = ds.Load("Einht_RM").GetNoSpacesValue();
								iStk = (int)(Globals.theApp.ConvertToDouble(ds.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL_Proz").lVal) / 10000);
								row["STK"] = iStk;
								lSumStk += iStk;
								iRm = (int)(Globals.theApp.ConvertToDouble(ds.Load("RM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL_Proz").lVal) / 10000);
								row["RM"] = iRm;
								lSumRm += iRm;
								iFm = (int)(Globals.theApp.ConvertToDouble(ds.Load("FM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL_Proz").lVal) / 10000);
								row["FM"] = iFm;
								lSumFm += iFm;
								InsertHoeheProz(row);
								if (Globals.theApp.ConvertToInt(ds.Load("GKL2_Proz").lVal) > 0)
								{
									row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
									row["HA"] = ds.Load("HA3").GetNoSpacesValue();
									row["HS"] = ds.Load("HS").GetNoSpacesValue();
									row["GKL"] = ds.Load("GKL2").GetNoSpacesValue();
									row["STKL"] = ds.Load("STKL").GetNoSpacesValue();
									row["Einht_RM"] = ds.Load("Einht_RM").GetNoSpacesValue();
									iStk = (int)(Globals.theApp.ConvertToDouble(ds.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL2_Proz").lVal) / 10000);
									row["STK"] = iStk;
									lSumStk += iStk;
									iRm = (int)(Globals.theApp.ConvertToDouble(ds.Load("RM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL2_Proz").lVal) / 10000);
									row["RM"] = iRm;
									lSumRm += iRm;
									iFm = (int)(Globals.theApp.ConvertToDouble(ds.Load("FM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL2_Proz").lVal) / 10000);
									row["FM"] = iFm;
									lSumFm += iFm;
									InsertHoeheProz(row);
								}
								if (Globals.theApp.ConvertToInt(ds.Load("GKL3_Proz").lVal) > 0)
								{
									row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
									row["HA"] = ds.Load("HA3").GetNoSpacesValue();
									row["HS"] = ds.Load("HS").GetNoSpacesValue();
									row["GKL"] = ds.Load("GKL3").GetNoSpacesValue();
									row["STKL"] = ds.Load("STKL").GetNoSpacesValue();
									row["Einht_RM"] = ds.Load("Einht_RM").GetNoSpacesValue();
									iStk = (int)(Globals.theApp.ConvertToDouble(ds.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL3_Proz").lVal) / 10000);
									row["STK"] = iStk;
									lSumStk += iStk;
									iRm = (int)(Globals.theApp.ConvertToDouble(ds.Load("RM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL3_Proz").lVal) / 10000);
									row["RM"] = iRm;
									lSumRm += iRm;
									iFm = (int)(Globals.theApp.ConvertToDouble(ds.Load("FM").lVal) * Globals.theApp.ConvertToDouble(ds.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(ds.Load("GKL3_Proz").lVal) / 10000);
									row["FM"] = iFm;
									lSumFm += iFm;
									InsertHoeheProz(row);
								}
							}
							// Restmenge in der Hauptsorte
							row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
							// The main sort and class get whatever is left. For example, 100 stems
							// with HA 80, GKL 70, GKL2 30 and HA2 20 give portions of 24, 14 and
							// 6, leaving 56; rounding remainders end up here too.
							row["HA"] = ds.Load("HA").GetNoSpacesValue();
							row["HS"] = ds.Load("HS").GetNoSpacesValue();
							row["GKL"] = ds.Load("GKL").GetNoSpacesValue();
							row["STKL"] = ds.Load("STKL").GetNoSpacesValue();
							row["Einht_RM"] = ds.Load("Einht_RM").GetNoSpacesValue();
							row["STK"] = Globals.theApp.ConvertToLong(ds.Load("STUECK").lVal) - lSumStk;
							row["RM"] = Globals.theApp.ConvertToLong(ds.Load("RM").lVal) - lSumRm;
							row["FM"] = Globals.theApp.ConvertToLong(ds.Load("FM").lVal) - lSumFm;
							InsertHoeheProz(row);
							ds.MoveNext();
						}
						// The temporary table is removed from the shared DataSet once all split
						// records are processed.
						Sense.GlobalsDb.mydataset.Tables.Remove("SV_TEMP");
					}

					// A type section is printed only when its query or merge produced rows.
					if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count > 0)
					{
						// Überschrift ausgeben ID
						string strHead = "";
						if (bVerdichtung) strHead = Globals.theApp.GetKonfigString("Ausdruck", "Verdichtung") + " ";
						if (bRechnung) strHead = Globals.theApp.GetKonfigString("Ausdruck", "Rechnung") + " ";
						if (bGutschrift) strHead = Globals.theApp.GetKonfigString("Ausdruck", "Gutschrift") + " ";
						if (iType == 1) strOut = strHead + Globals.theApp.GetKonfigString("Ausdruck", "Rundholz") + ":";
						if (iType == 2) strOut = strHead + Globals.theApp.GetKonfigString("Ausdruck", "Schichtholz") + ":";
						if (iType == 3) strOut = strHead + Globals.theApp.GetKonfigString("Ausdruck", "Mantelvermessung") + ":";
						if (iType == 4) strOut = strHead + Globals.theApp.GetKonfigString("Ausdruck", "Sektionsvermessung") + ":";
						// After a previous type has added volume, a blank line separates the
						// sections.
						if (dSumFm > 0) PrintLf();
						if (bAusdruckRtf)
						{
							par = rtf.addParagraph();
							par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
							par.Alignment = Align.Left;
							par.setText(strOut);
						}
						else
						{
							print1.FontSize = 10;
							print1.FontBold = true;
							print1.DrawText(strOut, 0, y);
							PrintLf();
						}

						// iUeber 2 makes PrintUeber print the headers of the billing table.
						iUeber = 2;
						PrintUeber();

						// Variablen vorbelegen und die zusammengefasste Liste durchlaufen
						long lGklStkSum = 0;
						long lHsStkSum = 0;
						long lHaStkSum = 0;
						long lTotalStkSum = 0;
						double dGklFmSum = 0;
						double dHsFmSum = 0;
						double dHaFmSum = 0;
						double dTotalFmSum = 0;
						double dGklRmSum = 0;
						double dHsRmSum = 0;
						double dHaRmSum = 0;
						double dTotalRmSum = 0;
						double dGklSumPrice = 0;
						double dHsSumPrice = 0;
						double dHaSumPrice = 0;
						double dTotalSumPrice = 0;
						bGray = false;
						for (int i = 0; i < Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count; i++)
						{
							bSumHa = false;
							bSumHs = false;
							bSumGkl = false;
							double dItemPrice = 0;
							// The unit defaults to strListSort. Individually priced Schichtholz
							// rows use their own RM unit, and price-table matches use the unit
							// stored there.
							string strEinheit = strListSort;
							string strItem = "";
							if (iType == 1 || iType == 2)
							{
								if (bRechnung || bGutschrift)
								{
									// In invoices and credit notes, a row with its own price
									// (stored in cents, so 8500 becomes 85.00) is labelled with
									// its log or polter number instead of the stem count.
									if (Globals.theApp.ConvertToLong(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) > 0)
									{
										dItemPrice = Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) / 100;
										if (iType == 1) strItem = "Nr: " + Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HNr"].ToString();
										else
										{
											strItem = "PNr: " + Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["POLTER"].ToString();
											strEinheit = "/" + Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Einht_RM"].ToString();
										}
									}
								}
							}
							// Without an individual price, the first price-table record matching
							// HA, HS, GKL and STKL gives price and unit. Without any match, the
							// price stays 0.
							if (dItemPrice == 0)
							{
								Globals.theApp.dsPreisdaten.MoveFirst();
								while (!Globals.theApp.dsPreisdaten.Eof)
								{
									if (Globals.theApp.dsPreisdaten.Load("HA").GetNoSpacesValue() == Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() && Globals.theApp.dsPreisdaten.Load("HS").GetNoSpacesValue() == Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim() && Globals.theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue() == Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() && Globals.theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue() == Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString().Trim())
									{
										dItemPrice = Globals.theApp.ConvertToDouble(Globals.theApp.dsPreisdaten.Load("Preis").lVal) / 100;
										strEinheit = Globals.theApp.dsPreisdaten.Load("Einheit").GetNoSpacesValue();
										break;
									}
									Globals.theApp.dsPreisdaten.MoveNext();
								}
								strItem = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"].ToString();
							}
							double dItemPreis;
							// Schichtholz and Sektion prices whose unit differs from strListSort
							// apply to RM, all others to FM; both are stored in hundredths. For
							// example, 40.00 per RM × 1200 / 100 = 480.00.
							if ((iType == 2 || iType == 4) && strEinheit != strListSort)
								dItemPreis = dItemPrice * Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]) / 100;
							else
								dItemPreis = dItemPrice * Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]) / 100;
							// The columns are number, HA, HS, GKL, STKL, RM, FM, unit price,
							// amount and share. The share is the raw FM over dItemFm: 250 on a
							// dItemFm of 10.0 gives 25.00.
							string[] tableValues = { strItem, Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString(), string.Format("{0, 4:0.00}", (Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]) / 100)), string.Format("{0, 4:0.00}", (Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]) / 100)), string.Format("{0, 4:0.00}", dItemPrice), string.Format("{0, 4:0.00}", dItemPreis), string.Format("{0, 4:0.00}", (Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]) / dItemFm)) };
							PrintRund(tableValues, 0, strEinheit);
							lGklStkSum += Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
							dGklRmSum += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
							dGklFmSum += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
							dGklSumPrice += dItemPreis;
							lHsStkSum += Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
							dHsRmSum += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
							dHsFmSum += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
							dHsSumPrice += dItemPreis;
							lHaStkSum += Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
							dHaRmSum += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
							dHaFmSum += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
							dHaSumPrice += dItemPreis;
							lTotalStkSum += Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
							dTotalRmSum += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
							dTotalFmSum += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
							dTotalSumPrice += dItemPreis;

							// Summenausdruck je HA HS GKL
							// Prüfen, ob Gkl gewechselt hat
							if (i < Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count - 1)
							{
								// Because the rows are sorted, a change to the next row's HA
								// closes all three levels, a change of HS closes HS and GKL, and a
								// change of GKL closes GKL. The last row closes all of them.
								if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() != Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HA"].ToString().Trim()) bSumGkl = bSumHs = bSumHa = true;
								if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim() != Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HS"].ToString().Trim()) bSumGkl = bSumHs = true;
								if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() != Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["GKL"].ToString().Trim()) bSumGkl = true;
							}
							else bSumGkl = bSumHs = bSumHa = true;

							if (bSumGkl)
							{
								// Rundholz and Mantel always print a class subtotal. Schichtholz
								// and Sektion print it only when the group's FM differs from the
								// single row, which hides one-row groups.
								if ((iType == 1 || iType == 3) || dGklFmSum != Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]))
								{
									string str1 = "";
									string str2 = "";
									if (iType == 1 || iType == 3)
									{
										// The average price is the summed amount over the summed
										// raw FM × 100. For example, 212.50 on 250 gives 85.00 per
										// unit.
										str1 = string.Format("{0, 4:0.00}", (dGklSumPrice / dGklFmSum * 100));
										str2 = strListSort;
									}
									tableValues = new string[] { lGklStkSum.ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(), "", string.Format("{0, 4:0.00}", (dGklRmSum / 100)), string.Format("{0, 4:0.00}", (dGklFmSum / 100)), str1, string.Format("{0, 4:0.00}", dGklSumPrice), string.Format("{0, 4:0.00}", (dGklFmSum / dItemFm)) };
									PrintRund(tableValues, 1, str2);
								}
							}

							// Prüfen, ob Hs gewechselt hat
							if (bSumHs)
							{
								// Schichtholz and Sektion always print the HS subtotal. Rundholz
								// and Mantel print it only when it differs from the class subtotal
								// just printed.
								if ((iType == 2 || iType == 4) || dHsFmSum != dGklFmSum)
								{
									string str1 = "";
									string str2 = "";
									if (iType == 1 || iType == 3)
									{
										str1 = string.Format("{0, 4:0.00}", (dHsSumPrice / dHsFmSum * 100));
										str2 = strListSort;
									}
									tableValues = new string[] { lHsStkSum.ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(), "", "", string.Format("{0, 4:0.00}", (dHsRmSum / 100)), string.Format("{0, 4:0.00}", (dHsFmSum / 100)), str1, string.Format("{0, 4:0.00}", dHsSumPrice), string.Format("{0, 4:0.00}", (dHsFmSum / dItemFm)) };
									PrintRund(tableValues, 1, str2);
								}
							}

							// Prüfen, ob Ha gewechselt hat
							if (bSumHa)
							{
								// The HA subtotal appears only when its volume differs from the HS
								// subtotal, that is when the sort type covered more than one HS.
								if (dHaFmSum != dHsFmSum)
								{
									string str1 = "";
									string str2 = "";
									if (iType == 1 || iType == 3)
									{
										str1 = string.Format("{0, 4:0.00}", (dHaSumPrice / dHaFmSum * 100));
										str2 = strListSort;
									}
									tableValues = new string[] { lHaStkSum.ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
									"", "", "", string.Format("{0, 4:0.00}", (dHaRmSum / 100)), string.Format("{0, 4:0.00}", (dHaFmSum / 100)),
									str1, string.Format("{0, 4:0.00}", dHaSumPrice), string.Format("{0, 4:0.0}", (dHaFmSum / dItemFm)) };
									PrintRund(tableValues, 1, str2);
								}
							}

							// Closed levels are zeroed after printing. A closed HS also zeroes GKL
							// and a closed HA zeroes all three, so the next group starts from
							// zero.
							if (bSumGkl)
							{
								lGklStkSum = 0;
								dGklRmSum = 0;
								dGklFmSum = 0;
								dGklSumPrice = 0;
							}
							if (bSumHs)
							{
								lHsStkSum = lGklStkSum = 0;
								dHsRmSum = dGklRmSum = 0;
								dHsFmSum = dGklFmSum = 0;
								dHsSumPrice = dGklSumPrice = 0;
							}
							if (bSumHa)
							{
								lHaStkSum = lHsStkSum = lGklStkSum = 0;
								dHaRmSum = dHsRmSum = dGklRmSum = 0;
								dHaFmSum = dHsFmSum = dGklFmSum = 0;
								dHaSumPrice = dHsSumPrice = dGklSumPrice = 0;
							}
						}
						iUeber = 0;

						// Summenzeile ausgeben
						string strFPF = "";
						// For invoices and credit notes, the summary line also shows the total
						// amount.
						if (bRechnung || bGutschrift) strFPF = string.Format("     {0, 4:0.00} {1}", dTotalSumPrice, strSumEur);

						if (iType == 1)
						{
							// Units in the summary line are the Text values of the matching
							// columns in the type's list layout. These strings are form fields, so
							// later lines reuse them.
							XmlNodeList nl = ((XmlNode)Globals.node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Rundholz")).SelectNodes("Feld");
							for (int i = 0; i < nl.Count; i++)
							{
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Festmeter") strSumFm = nl[i].SelectSingleNode("Text").InnerText;
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Stück") strSumStk = nl[i].SelectSingleNode("Text").InnerText;
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Länge") strSumLae = nl[i].SelectSingleNode("Text").InnerText;
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Durchmesser") strSumDm = nl[i].SelectSingleNode("Text").InnerText;
							}
							strOut = Globals.theApp.GetKonfigString("Ausdruck", "Summe:") + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dFmRund) + " " + strSumFm + "     " + string.Format("{0}", Globals.theApp.formEvalDisp.lStkRund) + " " + strSumStk + strFPF + "          " + string.Format("{0,3:0.0}", Globals.theApp.formEvalDisp.dLaeRund / Globals.theApp.formEvalDisp.lStkRund) + " ø" + strSumLae + "     " + string.Format("{0,4:0.00}", (Globals.theApp.formEvalDisp.dLaeRund > 0) ? Math.Sqrt((4 * Globals.theApp.formEvalDisp.dFmRund * 10000) / Globals.theApp.formEvalDisp.dLaeRund / 3.1416) : 0) + " ø" + strSumDm + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dFmRund / Globals.theApp.formEvalDisp.lStkRund) + " ø" + strSumFm;
						}
						if (iType == 2)
						{
							XmlNodeList nl = ((XmlNode)Globals.node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Schichtholz")).SelectNodes("Feld");
							for (int i = 0; i < nl.Count; i++)
							{
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Raummeter") strSumRm = nl[i].SelectSingleNode("Text").InnerText;
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Festmeter") strSumFm = nl[i].SelectSingleNode("Text").InnerText;
							}
							strOut = Globals.theApp.GetKonfigString("Ausdruck", "Summe:") + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dRmSchicht) + " " + strSumRm + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dFmSchicht) + " " + strSumFm + strFPF;
						}
						if (iType == 3)
						{
							XmlNodeList nl = ((XmlNode)Globals.node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Mantelvermessung")).SelectNodes("Feld");
							for (int i = 0; i < nl.Count; i++)
							{
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Festmeter") strSumFm = nl[i].SelectSingleNode("Text").InnerText;
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Stück") strSumStk = nl[i].SelectSingleNode("Text").InnerText;
							}
							strOut = Globals.theApp.GetKonfigString("Ausdruck", "Summe:") + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dFmMantel) + " " + strSumFm + "     " + string.Format("{0}", Globals.theApp.formEvalDisp.lStkMantel) + " " + strSumStk + strFPF;
						}
						if (iType == 4)
						{
							XmlNodeList nl = ((XmlNode)Globals.node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Sektionsvermessung")).SelectNodes("Feld");
							for (int i = 0; i < nl.Count; i++)
							{
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Raummeter") strSumRm = nl[i].SelectSingleNode("Text").InnerText;
								if (nl[i].SelectSingleNode("Feldname").InnerText == "Festmeter") strSumFm = nl[i].SelectSingleNode("Text").InnerText;
							}
							strOut = Globals.theApp.GetKonfigString("Ausdruck", "Summe:") + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dRmHoehe) + " " + strSumRm + "     " + string.Format("{0,4:0.00}", Globals.theApp.formEvalDisp.dFmHoehe) + " " + strSumFm + strFPF;
						}
						if (bAusdruckRtf)
						{
							table = rtf.addTable(1, 1, DefaultValue.FontSize);
							// The Rundholz summary cell is at least 80 % of the usable width;
							// other types use the width of the last table row.
							if (iType == 1)
								if (fTableWidth > fPaperWidth * 0.8) table.setColWidth(0, fTableWidth);
								else table.setColWidth(0, fPaperWidth * 0.8f);
							else table.setColWidth(0, fTableWidth);
							table.cell(0, 0).Alignment = Align.Left;
							table.cell(0, 0).AlignmentVertical = AlignVertical.Middle;
							table.cell(0, 0).Borders[Direction.Top].Width = 1;
							table.cell(0, 0).Borders[Direction.Top].Style = BorderStyle.Single;
							par = table.cell(0, 0).addParagraph();
							par.Alignment = Align.Left;
							par.setText(strOut);
						}
						else
						{
							print1.FontSize = 10;
							print1.FontBold = false;
							print1.LineColor = Color.Black;
							print1.DrawLine(0, y, fTableWidth, y);
							print1.LineColor = Color.White;
							print1.DrawText(strOut, 0, y);
							PrintLf();
						}

						// Totals in FM move from hundredths to cubic metres before they are added
						// to dSumFm.
						dSumFm += dTotalFmSum / 100;
						dSum += dTotalSumPrice;
					}
					iType++;
				}

				// The grand total adds up volume and stems of all four types from formEvalDisp.
				// After the loop iType is 5, so the cell takes fTableWidth.
				strOut = Globals.theApp.GetKonfigString("Vorschau", "Gesamtsumme") + ":    " + String.Format("{0,8:0.00} ", (Globals.theApp.formEvalDisp.dFmRund + Globals.theApp.formEvalDisp.dFmSchicht + Globals.theApp.formEvalDisp.dFmMantel + Globals.theApp.formEvalDisp.dFmHoehe)) + strSumFm + "     " + String.Format("{0} ", (Globals.theApp.formEvalDisp.lStkRund + Globals.theApp.formEvalDisp.lStkSchicht + Globals.theApp.formEvalDisp.lStkMantel + Globals.theApp.formEvalDisp.lStkHoehe)) + strSumStk;
				if (bAusdruckRtf)
				{
					table = rtf.addTable(1, 1, DefaultValue.FontSize);
					if (iType == 1)
						if (fTableWidth > fPaperWidth * 0.8) table.setColWidth(0, fTableWidth);
						else table.setColWidth(0, fPaperWidth * 0.8f);
					else table.setColWidth(0, fTableWidth);
					table.cell(0, 0).Alignment = Align.Left;
					table.cell(0, 0).AlignmentVertical = AlignVertical.Middle;
					table.cell(0, 0).Borders[Direction.Top].Width = 1;
					table.cell(0, 0).Borders[Direction.Top].Style = BorderStyle.Single;
					par = table.cell(0, 0).addParagraph();
					par.Alignment = Align.Left;
					par.setText(strOut);
				}
				else
				{
					print1.FontSize = 10;
					print1.FontBold = false;
					print1.LineColor = Color.Black;
					print1.DrawLine(0, y, fTableWidth, y);
					print1.LineColor = Color.White;
					print1.DrawText(strOut, 0, y);
					PrintLf();
				}

				// Zu- und Abschläge Druckausgabe
				if (bRechnung || bGutschrift)
				{
					// Slot 0 holds the net total. Slot j+1 stores the result of surcharge entry j,
					// so the ten slots serve the net total and entries 0 to 8.
					double[] dRefValue = { dSum, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
					bool foundVisibleZUAB = false;
					if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("ZuAbschlaege") != null)
					{
						if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("ZuAbschlaege").SelectNodes("ZuAbschlag") != null)
						{
							XmlNodeList nl = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("ZuAbschlaege").SelectNodes("ZuAbschlag");
							int iCount = 0;
							// Only active entries count. Types S and G take two rows (value plus
							// subtotal, or name plus a blank row), all other types take one.
							for (int i = 0; i < nl.Count; i++)
								if (nl[i].SelectSingleNode("Aktiv").InnerText == "True")
									if (nl[i].SelectSingleNode("Ausdruck").InnerText == "S" || nl[i].SelectSingleNode("Ausdruck").InnerText == "G") iCount += 2;
									else iCount++;
							if (iCount > 0)
							{
								PrintLf();
								PrintLf();
								if (bAusdruckRtf)
								{
									// Five columns in thousandths of the usable width: sign 200,
									// value 100, method 60, name 440 and amount 200, which add up
									// to the full width.
									table = rtf.addTable(iCount, 5, DefaultValue.FontSize);
									table.setColWidth(0, fPaperWidth * 200 / 1000);
									table.setColWidth(1, fPaperWidth * 100 / 1000);
									table.setColWidth(2, fPaperWidth * 60 / 1000);
									table.setColWidth(3, fPaperWidth * 440 / 1000);
									table.setColWidth(4, fPaperWidth * 200 / 1000);
									for (int i = 0; i < iCount; i++)
									{
										table.cell(i, 0).Alignment = Align.Right;
										table.cell(i, 0).AlignmentVertical = AlignVertical.Middle;
										table.cell(i, 1).Alignment = Align.Right;
										table.cell(i, 1).AlignmentVertical = AlignVertical.Middle;
										table.cell(i, 2).Alignment = Align.Left;
										table.cell(i, 2).AlignmentVertical = AlignVertical.Middle;
										table.cell(i, 3).Alignment = Align.Left;
										table.cell(i, 3).AlignmentVertical = AlignVertical.Middle;
										table.cell(i, 4).Alignment = Align.Right;
										table.cell(i, 4).AlignmentVertical = AlignVertical.Middle;
									}
								}
								else
								{
									// In PrintCE, a new page starts when the whole block would not
									// fit above the page bottom. The PrintCE rows are drawn at
									// offsets from y and not through PrintLf.
									if (y > print1.PageHeight - (iCount + 0.5) * print1.GetTextHeight("H"))
									{
										StartPage();
									}
								}
								// iCount is reused as the row index while drawing.
								iCount = 0;
								for (int j = 0; j < nl.Count; j++)
								{
									if (nl[j].SelectSingleNode("Aktiv").InnerText == "True")
									{
										long lRefValue = j + 2;
										if (nl[j].SelectSingleNode("Ausdruck").InnerText == "B" || nl[j].SelectSingleNode("Ausdruck").InnerText == "S" || nl[j].SelectSingleNode("Ausdruck").InnerText == "Z")
										{
											long lVorzeichen;
											// PlusMinus "-" turns the computed amount negative;
											// any other text keeps it positive.
											if (nl[j].SelectSingleNode("PlusMinus").InnerText == "-") lVorzeichen = -1; else lVorzeichen = 1;

											string strBerechnung = nl[j].SelectSingleNode("Berechnung").InnerText;
											// "%Steuer" is shown as "%" but computed by the tax
											// rule below, which reads the raw text.
											if (strBerechnung == "%Steuer") strBerechnung = "%";
											// B and S rows always show sign, value, method and
											// name. Z rows show them only with a non-empty name,
											// and value and method only when the value is not
											// zero.
											if (nl[j].SelectSingleNode("Ausdruck").InnerText != "Z")
											{
												if (bAusdruckRtf)
												{
													par = table.cell(iCount, 0).addParagraph();
													par.Alignment = Align.Right;
													par.setText(nl[j].SelectSingleNode("PlusMinus").InnerText);
													par = table.cell(iCount, 1).addParagraph();
													par.Alignment = Align.Right;
													par.setText(nl[j].SelectSingleNode("Wert").InnerText);
													par = table.cell(iCount, 2).addParagraph();
													par.Alignment = Align.Left;
													par.setText(strBerechnung);
													par = table.cell(iCount, 3).addParagraph();
													par.Alignment = Align.Left;
													par.setText(nl[j].SelectSingleNode("Name").InnerText);
												}
												else
												{
													print1.FontSize = 10;
													print1.FontBold = false;
													print1.DrawAlignedText(nl[j].SelectSingleNode("PlusMinus").InnerText, fPaperWidth * 200 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hRight, TextVertAlign.vTop);
													print1.DrawAlignedText(nl[j].SelectSingleNode("Wert").InnerText, fPaperWidth * 300 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hRight, TextVertAlign.vTop);
													print1.DrawAlignedText(strBerechnung, fPaperWidth * 300 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hLeft, TextVertAlign.vTop);
													print1.DrawAlignedText(nl[j].SelectSingleNode("Name").InnerText, fPaperWidth * 360 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hLeft, TextVertAlign.vTop);
												}
											}
											else
											{
												if (nl[j].SelectSingleNode("Name").InnerText != "")
												{
													if (Globals.theApp.ConvertToDouble(nl[j].SelectSingleNode("Wert").InnerText) != 0)
													{
														if (bAusdruckRtf)
														{
															par = table.cell(iCount, 0).addParagraph();
															par.Alignment = Align.Right;
															par.setText(nl[j].SelectSingleNode("PlusMinus").InnerText);
															par = table.cell(iCount, 1).addParagraph();
															par.Alignment = Align.Right;
															par.setText(nl[j].SelectSingleNode("Wert").InnerText);
															par = table.cell(iCount, 2).addParagraph();
															par.Alignment = Align.Left;
															par.setText(strBerechnung);
														}
														else
														{
															print1.FontSize = 10;
															print1.FontBold = false;
															print1.DrawAlignedText(nl[j].SelectSingleNode("PlusMinus").InnerText, fPaperWidth * 200 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hRight, TextVertAlign.vTop);
															print1.DrawAlignedText(nl[j].SelectSingleNode("Wert").InnerText, fPaperWidth * 300 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hRight, TextVertAlign.vTop);
															print1.DrawAlignedText(strBerechnung, fPaperWidth * 300 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hLeft, TextVertAlign.vTop);
														}
													}
													if (bAusdruckRtf)
													{
														par = table.cell(iCount, 3).addParagraph();
														par.Alignment = Align.Left;
														par.setText(nl[j].SelectSingleNode("Name").InnerText);
													}
													else
													{
														print1.FontSize = 10;
														print1.FontBold = false;
														print1.DrawAlignedText(nl[j].SelectSingleNode("Name").InnerText, fPaperWidth * 360 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hLeft, TextVertAlign.vTop);
													}
												}
											}

											double dWert = Globals.theApp.ConvertToDouble(nl[j].SelectSingleNode("Wert").InnerText);
											long lRefItem = Globals.theApp.ConvertToLong(nl[j].SelectSingleNode("Quelle").InnerText);
											// Quelle is a zero-based reference: 0 is the net
											// total, n is the result stored by entry n-1, and 99
											// is the running total dSum.
											if (lRefItem != 99) lRefItem++;
											if (nl[j].SelectSingleNode("Berechnung").InnerText == "%")
											{
												double dRef;
												if (lRefItem != 99) dRef = dRefValue[lRefItem - 1]; else dRef = dSum;
												// A percentage of the reference. For example,
												// reference 1000, value 5 and sign "-" store 50 and
												// subtract 50, so dSum becomes 950.
												dWert = dRef * dWert / 100;
												dRefValue[lRefValue - 1] = dWert;
												dWert = dWert * lVorzeichen;
											}
											if (nl[j].SelectSingleNode("Berechnung").InnerText == "%Steuer")
											{
												double dRef;
												if (lRefItem != 99) dRef = dRefValue[lRefItem - 1]; else dRef = dSum;
												// Takes out the tax contained in a gross reference.
												// Value 19 gives 19 / 119 × 100 ≈ 15.97 %, so a
												// reference of 1190 gives 190.00.
												dWert = dWert / (100 + dWert) * 100;
												dWert = dRef * dWert / 100;
												dRefValue[lRefValue - 1] = dWert;
												dWert = dWert * lVorzeichen;
											}
											if (nl[j].SelectSingleNode("Berechnung").InnerText == "/fm")
											{
												double dRef;
												dRef = dWert;
												// An amount per cubic metre times the billed volume.
												// For example, 2.50 × 120 gives 300.00.
												dWert = dSumFm * dRef;
												dRefValue[lRefValue - 1] = dWert;
												dWert = dWert * lVorzeichen;
											}
											if (nl[j].SelectSingleNode("Berechnung").InnerText == "fix")
											{
												// A fixed amount is stored unsigned and applied with
												// the sign.
												double dRef;
												dRef = dWert;
												dRefValue[lRefValue - 1] = dRef;
												dWert = dRef * lVorzeichen;
											}
											if (nl[j].SelectSingleNode("Ausdruck").InnerText == "Z")
											{
												// A Z entry shows the running total plus its own
												// amount and stores that, but it does not change
												// dSum. Its row is taken only when it has a name.
												dWert = dWert + dSum;
												dRefValue[lRefValue - 1] = dWert;
												if (nl[j].SelectSingleNode("Name").InnerText != "")
												{
													if (bAusdruckRtf)
													{
														par = table.cell(iCount, 4).addParagraph();
														par.Alignment = Align.Right;
														par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
														par.setText(string.Format("{0, 4:0.00}", dWert));
													}
													else
													{
														print1.FontSize = 10;
														print1.FontBold = true;
														print1.DrawAlignedText(string.Format("{0, 4:0.00}", dWert), fPaperWidth * 1000 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hRight, TextVertAlign.vTop);
													}
													iCount++;
												}
											}
											else
											{
												// Other entries change the running total, and the
												// signed amount goes into the amount column; only B
												// and S amounts are not bold.
												dSum = dSum + dWert;
												if (bAusdruckRtf)
												{
													par = table.cell(iCount, 4).addParagraph();
													par.Alignment = Align.Right;
													if (nl[j].SelectSingleNode("Ausdruck").InnerText != "B" && nl[j].SelectSingleNode("Ausdruck").InnerText != "S")
														par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
													par.setText(string.Format("{0, 4:0.00}", dWert));
												}
												else
												{
													print1.FontSize = 10;
													print1.FontBold = false;
													if (nl[j].SelectSingleNode("Ausdruck").InnerText != "B" && nl[j].SelectSingleNode("Ausdruck").InnerText != "S") print1.FontBold = true;
													print1.DrawAlignedText(string.Format("{0, 4:0.00}", dWert), fPaperWidth * 1000 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hRight, TextVertAlign.vTop);
												}
												iCount++;
											}
											// An S entry prints the updated total, in bold, on an
											// extra row.
											if (nl[j].SelectSingleNode("Ausdruck").InnerText == "S")
											{
												if (bAusdruckRtf)
												{
													par = table.cell(iCount, 4).addParagraph();
													par.Alignment = Align.Right;
													par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
													par.setText(string.Format("{0, 4:0.00}", dSum));
												}
												else
												{
													print1.FontSize = 10;
													print1.FontBold = true;
													print1.DrawAlignedText(string.Format("{0, 4:0.00}", dSum), fPaperWidth * 1000 / 1000, y + (iCount * print1.GetTextHeight("H")), TextHorAlign.hRight, TextVertAlign.vTop);
												}
												iCount++;
											}
										}
										// A G entry stores and prints the running total next to
										// its name, underlined in RTF or with a line below in
										// PrintCE, and takes two rows.
										if (nl[j].SelectSingleNode("Ausdruck").InnerText == "G")
										{
											foundVisibleZUAB = true;
											dRefValue[lRefValue - 1] = dSum;
											if (bAusdruckRtf)
											{
												table.cell(iCount, 3).Borders[Direction.Bottom].Width = 1;
												table.cell(iCount, 3).Borders[Direction.Bottom].Style = BorderStyle.Single;
												par = table.cell(iCount, 3).addParagraph();
												par.Alignment = Align.Left;
												par.setText(nl[j].SelectSingleNode("Name").InnerText);
												table.cell(iCount, 4).Borders[Direction.Bottom].Width = 1;
												table.cell(iCount, 4).Borders[Direction.Bottom].Style = BorderStyle.Single;
												par = table.cell(iCount, 4).addParagraph();
												par.Alignment = Align.Right;
												par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
												par.setText(string.Format("{0, 4:0.00}", dSum));
											}
											else
											{
												print1.LineColor = Color.Black;
												print1.DrawLine(fPaperWidth * 360 / 1000, y + ((iCount + 1) * print1.GetTextHeight("H")), fPaperWidth * 1000 / 1000, y + ((iCount + 1) * print1.GetTextHeight("H")));
												print1.LineColor = Color.White;
												print1.FontSize = 10;
												print1.FontBold = false;
												print1.DrawAlignedText(nl[j].SelectSingleNode("Name").InnerText, fPaperWidth * 360 / 1000, y + iCount * print1.GetTextHeight("H"), TextHorAlign.hLeft, TextVertAlign.vTop);
												print1.FontSize = 10;
												print1.FontBold = true;
												print1.DrawAlignedText(string.Format("{0, 4:0.00}", dSum), fPaperWidth * 1000 / 1000, y + iCount * print1.GetTextHeight("H"), TextHorAlign.hRight, TextVertAlign.vTop);
											}
											iCount += 2;
										}
									}
								}
								// In PrintCE, y moves past all rows drawn in the block.
								if (!bAusdruckRtf) y = y + (iCount * print1.GetTextHeight("H"));
							}
						}
					}
				}
			}

			// Abschlusstext
			if (bAbschlusstext)
			{
				// Two blank lines come before the closing text. Texts 1 to 3 share one alignment
				// and empty texts are skipped.
				PrintLf();
				PrintLf();
				node_ausdruck_abschlusstext = (XmlNode)node_ausdruck.SelectSingleNode("Abschlusstext");
				node_ausdruck_abschlusstext_ausrichtung = (XmlNode)node_ausdruck_abschlusstext.SelectSingleNode("Ausrichtung");
				node_ausdruck_abschlusstext_text1 = (XmlNode)node_ausdruck_abschlusstext.SelectSingleNode("Text1");
				node_ausdruck_abschlusstext_text2 = (XmlNode)node_ausdruck_abschlusstext.SelectSingleNode("Text2");
				node_ausdruck_abschlusstext_text3 = (XmlNode)node_ausdruck_abschlusstext.SelectSingleNode("Text3");
				if (bAusdruckRtf)
				{
					// In RTF, an unknown Ausrichtung value falls back to left alignment. In
					// PrintCE it draws nothing.
					Align Align1 = Align.Left;
					if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "links") Align1 = Align.Left;
					if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "mittig") Align1 = Align.Center;
					if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "rechts") Align1 = Align.Right;

					if (node_ausdruck_abschlusstext_text1.InnerText != "")
					{
						par = rtf.addParagraph();
						par.Alignment = Align1;
						par.setText(node_ausdruck_abschlusstext_text1.InnerText);
					}
					if (node_ausdruck_abschlusstext_text2.InnerText != "")
					{
						par = rtf.addParagraph();
						par.Alignment = Align1;
						par.setText(node_ausdruck_abschlusstext_text2.InnerText);
					}
					if (node_ausdruck_abschlusstext_text3.InnerText != "")
					{
						par = rtf.addParagraph();
						par.Alignment = Align1;
						par.setText(node_ausdruck_abschlusstext_text3.InnerText);
					}
				}
				else
				{
					if (node_ausdruck_abschlusstext_text1.InnerText != "")
					{
						print1.FontSize = 10;
						print1.FontBold = false;
						// Left text starts at 0, centred text is drawn around the page middle, and
						// right text ends at the page width.
						if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "links") print1.DrawAlignedText(node_ausdruck_abschlusstext_text1.InnerText, 0, y, TextHorAlign.hLeft, TextVertAlign.vTop);
						if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "mittig") print1.DrawAlignedText(node_ausdruck_abschlusstext_text1.InnerText, print1.PageWidth / 2, y, TextHorAlign.hCenter, TextVertAlign.vTop);
						if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "rechts") print1.DrawAlignedText(node_ausdruck_abschlusstext_text1.InnerText, print1.PageWidth, y, TextHorAlign.hRight, TextVertAlign.vTop);
						PrintLf();
					}
					if (node_ausdruck_abschlusstext_text2.InnerText != "")
					{
						print1.FontSize = 10;
						print1.FontBold = false;
						if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "links") print1.DrawAlignedText(node_ausdruck_abschlusstext_text2.InnerText, 0, y, TextHorAlign.hLeft, TextVertAlign.vTop);
						if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "mittig") print1.DrawAlignedText(node_ausdruck_abschlusstext_text2.InnerText, print1.PageWidth / 2, y, TextHorAlign.hCenter, TextVertAlign.vTop);
						if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "rechts") print1.DrawAlignedText(node_ausdruck_abschlusstext_text2.InnerText, print1.PageWidth, y, TextHorAlign.hRight, TextVertAlign.vTop);
						PrintLf();
					}
					if (node_ausdruck_abschlusstext_text3.InnerText != "")
					{
						print1.FontSize = 10;
						print1.FontBold = false;
						if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "links") print1.DrawAlignedText(node_ausdruck_abschlusstext_text3.InnerText, 0, y, TextHorAlign.hLeft, TextVertAlign.vTop);
						if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "mittig") print1.DrawAlignedText(node_ausdruck_abschlusstext_text3.InnerText, print1.PageWidth / 2, y, TextHorAlign.hCenter, TextVertAlign.vTop);
						if (node_ausdruck_abschlusstext_ausrichtung.InnerText == "rechts") print1.DrawAlignedText(node_ausdruck_abschlusstext_text3.InnerText, print1.PageWidth, y, TextHorAlign.hRight, TextVertAlign.vTop);
						PrintLf();
					}
				}
			}

			// Output and errors from here on: any exception shows its message with "xxx" replaced
			// by the file path.
			try
			{
				if (bAusdruckRtf)
				{
					// The RTF is saved in the temp folder, copied to the output path and then
					// deleted, and the path is updated to the copy.
					strPfadDatei += ".rtf";
					rtf.save(strPfadDatei);
					try
					{
						if (!Globals.ausdruckpath.ToLower().Contains("smb://"))
						{
							Directory.CreateDirectory(Globals.ausdruckpath);
						}
					}
					catch
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.ausdruckpath));
						return;
					}
					if (Globals.ausdruckpath.ToLower().Contains("smb://")) Globals.theApp.CopyFileToSmb(strPfadDatei, Globals.ausdruckpath);
					else ClassAppBase.FileCopy(strPfadDatei, Path.Combine(Globals.ausdruckpath, Path.GetFileName(strPfadDatei)), true);
					File.Delete(strPfadDatei);
					strPfadDatei = Path.Combine(Globals.ausdruckpath, Path.GetFileName(strPfadDatei));
				}
				else
				{
					// A non-zero EndDoc result counts as failure: the engine is released and the
					// method returns with an error message.
					if (EndDoc() != 0)
					{
						print1.UnInit();
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Ausdruck", "Fehler beim Initialisieren des Druckers!"));
						return;
					}

					print1.UnInit();

					// The finished PDF is moved from the temp folder into the output path in the
					// same way as the RTF.
					if (bAusdruckPdf)
					{
						try
						{
							Directory.CreateDirectory(Globals.ausdruckpath);
						}
						catch
						{
							Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.ausdruckpath));
							return;
						}
						ClassAppBase.FileCopy(strPfadDatei, Path.Combine(Globals.ausdruckpath, Path.GetFileName(strPfadDatei)), true);
						File.Delete(strPfadDatei);
						strPfadDatei = Path.Combine(Globals.ausdruckpath, Path.GetFileName(strPfadDatei));
					}
				}

				// If display is enabled, the file opens with its associated program. Otherwise,
				// when Hilf is 0, a completion message is shown.
				if (Globals.theApp.bAusdruckAnzeigen && (bAusdruckRtf || bAusdruckPdf))
				{
					System.Diagnostics.Process.Start(strPfadDatei, "");
				}
				else if (Hilf == 0) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Ausdruck", "Ausdruck fertiggestellt."));
			}
			catch (Exception e)
			{
				// Error messages containing "xxx" get the output file path put in, which names the
				// file in the message.
				string strError = e.Message;
				strError = strError.Replace("xxx", strPfadDatei);
				Globals.theApp.ShowMessageOk(strError);
			}
			return;
		}
	}
}
