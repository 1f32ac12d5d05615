/*
 * Drives the screen for header data: list data when Globals.theApp.id_Los is 0, lot data
 * otherwise, with labels and field links taken from the XML node node_kopfdaten_header. InitDialog
 * takes one of three paths, chosen by the form shown before (Globals.theApp.oldForm). Coming back
 * from the geo viewer, it leaves everything as it is. Coming back from the contacts form, it
 * copies the chosen contact row into the fields linked to strKontakte and moves the focus.
 * Otherwise it picks the dataset, builds the header text and icon for id_Kopf, and either loads
 * the record for id_File or id_Los or prepares a new one with a proposed number.
 */
using System.ComponentModel;
using System.Threading;
using System.Xml;
using Resco.Controls.CommonControls;
using Sense;
using Stammzahlerfassung;

namespace Rundholz
{
	// Bildschirmseiten »Listendaten« | »Losdaten«
	public partial class FormKopf : FormDb
	{
		/// <summary>
		/// Configuration tree read as Kopf, then Seite, then Feld elements, indexed as [id_Kopf -
		/// 1] and [id_Seite - 1]; it must be set before InitDialog runs, since every path except
		/// the geo-viewer return reads it.
		/// </summary>
		public XmlNode node_kopfdaten_header;

		bool bSucheMode = false;
		bool bChangeGps;
		string csLATITUDE;
		string csLONGITUDE;
		/// <summary>
		/// Name of the contact group chosen on the contacts form; it is compared with the first
		/// nine characters of a field's Kontakt text and picks which tbSuche box gets the focus.
		/// </summary>
		public string strKontakte;
		/// <summary>
		/// One-based page number within the current Kopf; the normal open path sets it back to 1.
		/// </summary>
		public int id_Seite = 1;
		/// <summary>
		/// Cleared at the start of every InitDialog call, before any early return.
		/// </summary>
		bool bGpsEingabe=false;
		/// <summary>
		/// Set when the form is re-entered from the contacts form.
		/// </summary>
		bool bCanKontakt = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
		TextBoxDb presetField; //Feld für das Formular
		TextBoxDb field_before_gps;

		// ======================================== Instanziierung ========================================

		public FormKopf(ClassAppBase app, int theme) : base(app, theme)
		{
			// Runs before the lines below, which set lbHeader and tbLISTE, so those controls must
			// already exist.
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			lbHeader.Text = "Listendaten";
			// Starts on the list dataset; InitDialog switches to the lot dataset when id_Los is
			// not 0.
			Dataset = Globals.theApp.dsKopfdaten;
			Keyboard = Globals.theApp.keyboards.keyb_alpha;
			tbLISTE.FirstSpaceEnabled = false;

		}

		// ======================================== Methoden ========================================

		public override void InitDialog()
		{
		    // The base class runs first, before any path below reads or changes the fields.
		    base.InitDialog();

            bGpsEingabe = false;

            // Returning from the geo viewer skips ClearFields and the dataset reload below, so the
            // values already on screen stay as they were.
            if (Globals.theApp.oldForm == Globals.theApp.formGeoViewer) return;

            if (Globals.theApp.oldForm == Globals.theApp.formKontakte)
            {
                bCanKontakt = true;

                TextBoxDb cantouch = null;
                if (Globals.theApp.formKontakte.strRow != null)
                {
                    // First pass over every page of the current Kopf. A field other than Suche
                    // whose Kontakt text starts with strKontakte gets a value from strRow. The
                    // text after index 10 is a one-based column number, so the text must be at
                    // least ten characters long. Example: Kontakt "Kontakte2 4" matches
                    // strKontakte "Kontakte2", ka becomes "4", kb is 4, and the value comes from
                    // strRow[3].
                    for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; i++)
                    {
                        for (int j = 0; j < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld").Count; j++)                       
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText != "Suche")
                                if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt") != null)
                                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt").InnerText != "")
                                        if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
                                        {
                                            string ka = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt").InnerText;
                                            ka = ka.Substring(10, ka.Length-10);                                           
                                            int kb = Globals.theApp.ConvertToInt(ka);

                                            string kc = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
                                            // Values longer than 40 characters are cut to their
                                            // first 40 characters. Shorter values are taken whole.
                                            if (Globals.theApp.formKontakte.strRow[kb - 1].Length > 40) Field(kc).strVal = Globals.theApp.formKontakte.strRow[kb - 1].Substring(0, 40);
                                            else Field(kc).strVal = Globals.theApp.formKontakte.strRow[kb - 1];
                                        }
                    }
                    // Runs once, after the first pass has set all matching fields.
                    FillEdit();

                    // Second pass, over the current page only. Once the Suche field for
                    // strKontakte has been passed, the first later field that is not linked to
                    // that contact group and is still empty becomes the focus target.
                    bool isSucheField = false;  

                    for (int n = 0; n < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld").Count; n++)
                    {
                        if (isSucheField)
                        {
                            bool bkontakt = false;
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[n].SelectSingleNode("Kontakt") != null)
                                if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[n].SelectSingleNode("Kontakt").InnerText != "")
                                    if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[n].SelectSingleNode("Kontakt").InnerText.Substring(0, 9)) bkontakt = true;
                            if (!bkontakt)
                            {
                                string csFeldname = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[n].SelectSingleNode("Feldname").InnerText;
                                MyLabel lb = null;
                                TextBoxDb tb = null;                                
                                // The field name is mapped through GetSucheName, using the
                                // zero-based Kopf, page and field index, before GetField finds its
                                // label and text box.
                                csFeldname = GetSucheName(csFeldname, Globals.theApp.id_Kopf - 1, id_Seite - 1, n);
                                GetField(ref lb, ref tb, csFeldname);
                                // Only an empty field is chosen; the break keeps the earliest one.
                                if (tb.DbField.IsEmpty)
                                {
                                    cantouch = tb;
                                    break;
                                }
                            }

                        }
                        else
                        {
                            // The Suche field's Kontakt node is read without a null check, so a
                            // Suche field must carry one.
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[n].SelectSingleNode("Feldname").InnerText == "Suche")
                                if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[n].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
                                {
                                    isSucheField = true;
                                }
                        }
                    }
                }
                // All five search boxes are cleared whether or not a contact row came back.
                tbSuche1.SetValue(null);
                tbSuche2.SetValue(null);
                tbSuche3.SetValue(null);
                tbSuche4.SetValue(null);
                tbSuche5.SetValue(null);
                // With no empty field found, or no contact row, the focus goes to the search box
                // for the group: Kontakte1 to Kontakte5 map to tbSuche1 to tbSuche5.
                if (cantouch == null)
                {
                    if (strKontakte == "Kontakte1") tbSuche1.Focus();
                    if (strKontakte == "Kontakte2") tbSuche2.Focus();
                    if (strKontakte == "Kontakte3") tbSuche3.Focus();
                    if (strKontakte == "Kontakte4") tbSuche4.Focus();
                    if (strKontakte == "Kontakte5") tbSuche5.Focus();
                }
                else cantouch.Focus();
                // Ends the contact-return path, so nothing in the normal load below runs.
                return;
            }

            // Set Dataset
            if (Globals.theApp.id_Los == 0) Dataset = Globals.theApp.dsKopfdaten;
            else
            {
                // Lot level: the lot dataset is limited to records whose ID_FILE is the current
                // list.
                Dataset = Globals.theApp.dsLosdaten;
                Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
            }

            // The page is set back to 1 before Konfig runs.
            id_Seite = 1;

			Konfig();

			// The header text is the Kopf's Text, resolved through GetKonfigString. For Kopf 2 to
			// 6 it is followed by six spaces, the UeberText of the first field of Kopf 1 page 1, a
			// space, and the LISTE value (list level) or LOS value (lot level). Example: id_Kopf 3
			// at list level gives Kopf[2] text, spaces, that UeberText, then the list number. An
			// id_Kopf outside 1 to 6 leaves the icon and header unchanged.
			switch (Globals.theApp.id_Kopf)
			{
				case 1:

					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btListendaten.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[0].SelectSingleNode("Text").InnerText);
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btLosdaten.ImageDefault;
						// For Kopf 1 at lot level, the list number is added in parentheses after
						// the text.
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[0].SelectSingleNode("Text").InnerText) + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
					}

					break;
				case 2:

					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf2.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[1].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf2.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[1].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}

					break;
				case 3:

					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf3.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[2].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf3.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[2].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}

					break;
				case 4:

					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf4.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[3].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf4.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[3].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}

					break;
				case 5:

					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf5.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[4].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf5.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[4].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}

					break;
				case 6:

					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf6.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[5].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf6.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[5].SelectSingleNode("Text").InnerText)
										+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}

					break;
			}

			// Fields are cleared and the cursor is put on the first record before either the
			// new-record path or the load path below.
			ClearFields();
		    Dataset.MoveFirst();

            if (Globals.theApp.id_Los == 0)
			{
				// An id_File of -1 means a new list. The loop finds the list whose LISTE equals
				// the configured MODELL name and keeps its Identity in iModell; -1 means none was
				// found.
				if (Globals.theApp.id_File == -1)
				{
				    Globals.theApp.iModell = -1;

					Globals.theApp.dsKopfdaten.MoveFirst();
					while (!Globals.theApp.dsKopfdaten.Eof)
					{
						if (Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString(@"Listenauswahl", "MODELL"))
						{
							Globals.theApp.iModell = Globals.theApp.dsKopfdaten.Identity;
							break;
						}

						Globals.theApp.dsKopfdaten.MoveNext();
					}
				    if (Globals.theApp.iModell != -1)
				    {
				        id_Seite = 1;
				        ShowFocused();
				        // The loop broke with the cursor on the model record, so on Yes, Read
				        // takes the model's values as presets. On No, iModell goes back to -1.
				        if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Kopfdaten", "Vorgaben aus MODELL übernehmen?")) == System.Windows.Forms.DialogResult.Yes) Globals.theApp.dsKopfdaten.Read();
				        else Globals.theApp.iModell = -1;
				    }

				    // The proposed list number stays empty when no source for it is found.
				    var strHabNr = "";
				    // In CALLANIX mode the next number comes from the stored counter, or from the
				    // HABNR configuration node if no counter is set, rather than from the last
				    // list.
				    if (Globals.theApp.CALLANIX)
				    {
				        strHabNr = Globals.theApp.ReadKonfig("Nummerierung");
				        if (string.IsNullOrWhiteSpace(strHabNr))
				            if (Globals.node_konfig.SelectSingleNode("HABNR") != null)
				                strHabNr = Globals.node_konfig.SelectSingleNode("HABNR").InnerText;

				        // The stored counter or HABNR value is stepped by IncNummer within the
				        // width allowed by tbLISTE.MaxLength.
				        if (!string.IsNullOrWhiteSpace(strHabNr)) strHabNr = Globals.theApp.IncNummer(strHabNr, tbLISTE.MaxLength);

				        // The cursor is moved past the last record before SetDatBuf, as in the
				        // other new-record paths.
				        Globals.theApp.dsKopfdaten.MoveLast();
				        if (!Globals.theApp.dsKopfdaten.Eof) Globals.theApp.dsKopfdaten.MoveNext();
					}
				    else
				    {
				        // Outside CALLANIX mode, the number follows the last list. If the last
				        // list is the MODELL record, the list before it is used instead, and
				        // MoveNext brings the cursor back onto the model. When Bof is set there,
				        // no number is proposed. An empty dataset also leaves the number empty and
				        // the cursor unmoved.
				        Globals.theApp.dsKopfdaten.MoveFirst();
				        if (!Globals.theApp.dsKopfdaten.Eof)
				        {
				            Globals.theApp.dsKopfdaten.MoveLast();
				            if (!Globals.theApp.dsKopfdaten.Eof)
				            {
				                if (Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() ==
				                    Globals.theApp.GetKonfigString(@"Listenauswahl", "MODELL"))
				                {
				                    if (!Globals.theApp.dsKopfdaten.Bof)
				                    {
				                        Globals.theApp.dsKopfdaten.MovePrev();
				                        strHabNr =
				                            Globals.theApp.IncNummer(
				                                Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue(),
				                                tbLISTE.MaxLength);
				                        Globals.theApp.dsKopfdaten.MoveNext();
				                    }
				                }
				                else
				                    strHabNr = Globals.theApp.IncNummer(
				                        Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue(), tbLISTE.MaxLength);
				            }

				            // Steps past the last record, so the new list is not written over an
				            // existing one.
				            Globals.theApp.dsKopfdaten.MoveNext();
				        }
				    }

				    // In CALLANIX mode the user name goes into LISTE5 of the new list.
				    if (Globals.theApp.CALLANIX) tbLISTE5.SetValue(Globals.netlogistikUsername);

				    SetDatBuf();
				    tbLISTE.SetValue(strHabNr);

				    if (Globals.theApp.CALLANIX)
				    {
				        // In CALLANIX mode the number can only be typed when no number could be
				        // derived.
				        if (Field("LISTE").IsEmpty) tbLISTE.Enabled = true;
				        else tbLISTE.Enabled = false;
				    }
				    else tbLISTE.Enabled = true;
				}
				else
				{
					// An existing list: the cursor steps forward until Identity equals id_File.
					// The loop has no end-of-data stop, so id_File must belong to a record in the
					// dataset.
					Globals.theApp.dsKopfdaten.Read();
					while (Globals.theApp.dsKopfdaten.Identity != Globals.theApp.id_File) Globals.theApp.dsKopfdaten.MoveNext();
					Read();

					// The MODELL list's number cannot be edited; other lists' numbers can.
					if (Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString(@"Listenauswahl", "MODELL")) tbLISTE.Enabled = false;
                    else tbLISTE.Enabled = true;
				}
			}
			else
			{
				// An id_Los of -1 means a new lot. The cursor moves past the last lot unless the
				// dataset is already at its end, and then SetDatBuf runs.
				if (Globals.theApp.id_Los == -1)
				{
					if (!Globals.theApp.dsLosdaten.Eof)
					{
						Globals.theApp.dsLosdaten.MoveLast();
						Globals.theApp.dsLosdaten.MoveNext();
					}
					SetDatBuf();
				}
				else
				{
					// An existing lot is found the same way as a list, by stepping until Identity
					// equals id_Los; that lot must exist among the ID_FILE-filtered records.
					Globals.theApp.dsLosdaten.Read();
					while (Globals.theApp.dsLosdaten.Identity != Globals.theApp.id_Los) Globals.theApp.dsLosdaten.MoveNext();
					Read();
				}

                // The lot number is locked when the lot data is opened from an entry mask (Hilf 1
                // to 3); opened from the lot list (Hilf 0), it can be typed.
                if (!(Hilf != 1 && Hilf != 2) || Hilf == 3) tbLOS.Enabled = false;
                else tbLOS.Enabled = true;
            }


			// Every normal open ends on page 1, and ShowFocused then shows that page.
			id_Seite = 1;
			ShowFocused();
		}
	}
}
