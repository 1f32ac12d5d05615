/*
 * Links the named data-entry fields of the timber form to their text boxes and labels, and updates
 * the on-screen keyboard and field visibility whenever a page is shown. ShowPageEx first writes
 * the active field's label onto the keyboard's field-name key. It then reads row and field names
 * from the XML input-row configuration and resolves each name to its controls through GetField.
 * Rows that the current page leaves empty are filled from the other pages, and each such field is
 * shown only if it fits above the keyboard.
 */
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Sense;


namespace Rundholz
{
	public partial class FormHolz: Sense.FormDb
	{
		/// <summary>
		/// Resolves a configured field name to its text box and label through the ref parameters.
		/// An unmatched name leaves both arguments as they were, so callers that start from null
		/// get null back.
		/// </summary>
		public void GetField(ref Sense.MyLabel label, ref Sense.TextBoxDb field, string name)
		{
			switch(name)
			{
				case "Holznummer":
					field = tbHNr; label = lbHNr;
					break;
				case "Klammerstamm":
					field = tbKLST_A; label = lbKLST_A;
					break;
				case "Holzart":
					field = tbHA;  label = lbHA;
					break;
				case "Holzsorte":
					field = tbHS; label = lbHS;
					break;
				case "Güte":
					field = tbGKL;  label = lbGKL;
					break;
				case "Länge":
					field = tbLANG;  label = lbLANG;
					break;
				case "Durchmesser":
					field = tbDM;  label = lbDM;
					break;
				case "Raummeter":
					field = tbRM;  label = lbRM;
					break;
				case "Umrechnungsfaktor":
					field = tbUFakt;
					label = lbUFakt;
					break;
				case "Stärkeklasse":
					field = tbSTKL; label = lbSTKL;
					break;
				case "Festmeter":
					field = tbFM; label = lbFM;
					break;
				case "Los":
					// The same configured name "Los" maps to one of two different control pairs,
					// depending on the application-wide STORA setting.
					if(Globals.theApp.STORA)
					{
						field = tbLOSNAME; label = lbLOSNAME;
					}
					else 
					{
						field = tbLOS; label = lbLOS;
					}
					break;
				case "NF":
					field = tbNF; 
					label = lbNF;
					break;
				case "Polter":
					field = tbPOLTER; label = lbPOLTER;
					break;
				case "Stück":
					field = tbSTUECK; label = lbSTUECK;
					break;
				case "AHL":
					field = tbAHL; label = lbAHL;
					break;
				case "Entrindung":
					field = tbENTR; label = lbENTR;
					break;
				case "Rindenabzug":
					field = tbRiAb; label = lbRiAb;
					break;
				case "RiAbz-oKomma":
					field = tbRiAbzoKomma; label = lbRiAbzoKomma;
					break;
				case "Entr-Einheit":
					field = tbRiAbArt; label = lbRiAbArt;
					break;
				case "Kalamität":
					field = tbKal; label = lbKal;
					break;
				case "Nutzungsart":
					field = tbNutz; label = lbNutz;
					break;
				case "Bemerkung":
					field = tbBemerk; label = lbBemerk;
					break;
				case "Einzelpreis":
					field = tbPreis; label = lbPreis;
					break;
				case "Frei1":
					field = tbFrei1; label = lbFrei1;
					break;
				case "Frei2":
					field = tbFrei2; label = lbFrei2;
					break;
				case "Frei3":
					field = tbFrei3; label = lbFrei3;
					break;
				// Only the text box is assigned here, so the caller's label keeps its incoming
				// value.
				case "CalcFlag":
					field = tbBem_Flag; break;
				case "GPS-Breite":
					field = tbLATITUDE; label = lbLATITUDE;
					break;
				case "GPS-Länge":
					field = tbLONGITUDE; label = lbLONGITUDE;
					break;
				case "Waldort":
					field = tbWaldort; label = lbWaldort;
					break;
			}
		}
		
		/// <summary>
		/// Hands the keyboard to the base form first, then adjusts the field-name key and the
		/// visibility of borrowed rows. In favourites mode it stops right after the base call.
		/// </summary>
		public override void ShowPageEx(Sense.ClassKeyboard keyb)
		{
			base.ShowPageEx(keyb);
			if(bFavoriten)
				return;
			
			//Feldname auf Tastatur
			for(int i = 0; keyb != null && i < keyb.keys.Length; i++)
			{
				if(keyb.keys[i].Jump == "Feldname")
				{
					if(ActField.Label != null)
					{
						keyb.keys[i].Text1 = ActField.Label.Text;
						keyb.keys[i].Text2 = ActField.Label.Text;
						
						// Strips one trailing colon from each key caption, so a label such as
						// "Länge:" shows as "Länge".
						if(keyb.keys[i].Text1.Length > 0)
							if(keyb.keys[i].Text1[keyb.keys[i].Text1.Length - 1] == ':')
								keyb.keys[i].Text1 = keyb.keys[i].Text1.Remove(keyb.keys[i].Text1.Length - 1, 1);

						if(keyb.keys[i].Text2.Length > 0)
							if(keyb.keys[i].Text2[keyb.keys[i].Text2.Length - 1] == ':')
								keyb.keys[i].Text2 = keyb.keys[i].Text2.Remove(keyb.keys[i].Text2.Length - 1, 1);
					}
					// For the LOS, POLTER and NF fields, the field-name key is bound to the
					// matching overview button.
					if(ActField.DbField.Name == "LOS")
						keyb.keys[i].Control = "btLosUeber";
					if(ActField.DbField.Name == "POLTER")
						keyb.keys[i].Control = "btPolterUeber";
					if(ActField.DbField.Name == "NF")
						keyb.keys[i].Control = "btNfUeber";

					keyb.Refresh(i, this);
				}
			}	
			
			if(node_rundholz_eingabezeilen != null)
			{
				for (int s= 1; s <= 4; s++)
				{
					string seite = "1";
					if (s == 2)
						seite = "2";
					if (s == 3)
						seite = "3";
					if (s == 4)
						seite = "4";
						
					// Converts the single-bit Page value to the page number used in the XML: 1, 2,
					// 4 and 8 become "1" to "4". Any other value stays null, so no row ever counts
					// as present and all four pages are processed.
					string zax = null;
					if(Page == 1)
						zax = "1";
					if(Page == 2)
						zax = "2";
					if(Page == 4)
						zax = "3";
					if(Page == 8)
						zax = "4";
					// Only pages other than the one being shown are scanned. For Page == 2, pages
					// "1", "3" and "4" are checked.
					if(zax != seite)
					{
						for (int z= 1; z <= 6; z++)
						{
							bool inXML = false;
							// Marks row position z as taken if the current page's configuration
							// already defines a row there.
							for (int x= 0; x < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; x++)
							{
								if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[x].SelectSingleNode("Anzeigeebene").InnerText == zax)
								{
									if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[x].SelectSingleNode("Position").InnerText == z.ToString())
									{
										inXML = true;
									}
								}
							}
							// A free position borrows the same-numbered row from page seite. For
							// example, if page 2 has no row 3, page 1's row 3 fields can appear.
							if (!inXML){
								for (int i= 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
								{
									if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Anzeigeebene").InnerText == seite)
									{
										if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Position").InnerText == z.ToString())
										{
											XmlNodeList list= node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld");
											for (int j= 0; j < list.Count; j++)
											{
												Sense.TextBoxDb field= null;
												Sense.MyLabel label= null;
												string name= list[j].SelectSingleNode("Feldname").InnerText;
												//Label und Text finden
												GetField(ref label, ref field, name);
												//Label und Text sichtbar
												bool sichtbar = false;
												// A field counts as visible only if its bottom edge
												// lies above the keyboard's top, scaled by the
												// vertical factor. Without a keyboard, the field
												// stays hidden.
												if(keyb != null)
													if(field.Bottom <= keyb.Top * Globals.theApp.fFactorY)
														sichtbar = true;
												field.Visible = sichtbar;
												if(label != null)
													label.Visible = sichtbar;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
