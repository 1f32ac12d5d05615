/*
 * Prepares one reused form for many tasks, chosen by the integer Hilf: filters, rebooking,
 * licensing, print texts, printer, camera, date range and login. InitDialog first resets controls
 * that only some tasks switch on. A switch on Hilf then fills labels from configuration strings
 * and puts each input control on a page number. It loads values from the XML configuration, the
 * app's datasets or Globals, sets the form's Page, calls ShowPage and moves focus. The filter and
 * rebooking tasks return early when the app's id_Waldort is -1 or more, refreshing only the
 * forest-location field. Controls given page 32768 carry a page number that no task here sets as
 * the form's Page.
 */
namespace Rundholz
{
   #region Using directives

   using System;
   using System.Drawing;
   using System.Threading.Tasks;
   using System.Windows.Forms;
   using System.Xml;
   using Resco.Controls.CommonControls;
   using Sense;
   using Windows.Devices.Enumeration;

   #endregion //Using directives

   /// <summary>Dialogklasse FormEinstellungen.</summary>
   public partial class FormEinstellungen : FormDb
   {
      #region Public Methods
      /// <summary>
      /// Reads oldForm and Hilf to pick its branch, so both must be set before the dialog is
      /// initialised.
      /// </summary>
      public override void InitDialog()
      {
         base.InitDialog();

         // Coming from the Polter form skips the Hilf switch entirely. oldForm is redirected to
         // formHolz first, so a later call does not land here again unless oldForm is set back to
         // formPolter, and Umbuchung then does the setup.
         if (Globals.theApp.oldForm == Globals.theApp.formPolter)
         {
            Globals.theApp.oldForm = Globals.theApp.formHolz;
            Umbuchung();
         }
         else
         {
            // Some cases switch these on: case 18 enables tbAusdruckPfad, and the licensing case
            // shows the GeoViewer key line and btDeaktivieren. The reset on every call keeps one
            // task's setting from carrying over into the next on this reused form.
            tbAusdruckPfad.Enabled = false;
            lbStatus.Visible = false;
            lbPRODUCTKEYGEO.Visible = false;
            tbPRODUCTKEYGEO.Visible = false;
            btQR.Visible = false;
            btLogin.Visible = false;
            btDeaktivieren.Visible = false;

            // Evaluated for every Hilf. Hilf 12 shows the surcharge checkbox, Hilf 4 or 6 shows
            // the two rebooking captions, and any other value hides all four.
            lbZuAbAktiv.Visible = Hilf == 12;
            chbZuAbAktiv.Visible = Hilf == 12;
            lbUmbuchBereich.Visible = Hilf == 4 || Hilf == 6;
            lbAendernAuf.Visible = Hilf == 4 || Hilf == 6;
            // Case 20 moves the Polter range to page 32768, so resetting it to page 1 here lets
            // Hilf 1-3, 14 or 19 show it again.
            tbPOLTER_VON.Page = 1;
            tbPOLTER_BIS.Page = 1;

            // A Hilf value without a case keeps only the resets above: no page is chosen, ShowPage
            // is not called and focus is not moved.
            switch (Hilf)
            {
               // Preview and overview filter. When id_Waldort is -1 or more, only the Waldort
               // field is refreshed and the case ends. Below -1, the full filter mask is built.
               case 1:
               case 2:
               case 3:
               case 14:
               case 19:
               case 20:
                  tbWaldort.Page = 1;
                  // At -1 the short path only focuses tbLOS and leaves every other field as it
                  // was. At 0 or more the value is taken as the new forest-location id first.
                  if (Globals.theApp.id_Waldort >= -1)
                  {
                     if (Globals.theApp.id_Waldort >= 0)
                     {
                        fieldWoId.lVal = Globals.theApp.id_Waldort;
                        // The global is set back to -1 as soon as it is copied, so the id is used
                        // once. It becomes non-negative again only for id 0 or when a matching
                        // record is found below.
                        Globals.theApp.id_Waldort = -1;
                        // Id 0 needs no lookup: the selection string is set to the bare prefix and
                        // id_Waldort goes back to 0.
                        if (Globals.theApp.ConvertToInt(fieldWoId.lVal) == 0)
                        {
                           Globals.tcWALDORT_SELECT[0] = @"WO : ";
                           Globals.theApp.id_Waldort = 0;
                        }
                        else
                        {
                           // Scans dsWaldortdaten from the first record. On the record whose
                           // Identity equals the id, WOString is called with the cursor still
                           // there, and the loop stops. Example: id 42 with a record 42 ends with
                           // id_Waldort 42; without such a record the scan reaches Eof and
                           // id_Waldort stays -1.
                           Globals.theApp.dsWaldortdaten.MoveFirst();
                           while (!Globals.theApp.dsWaldortdaten.Eof)
                           {
                              if (Globals.theApp.dsWaldortdaten.Identity == fieldWoId.lVal)
                              {
                                 Globals.theApp.WOString();
                                 Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
                                 break;
                              }
                              Globals.theApp.dsWaldortdaten.MoveNext();
                           }
                        }
                        // Remove(0, 5) drops the first five characters, the length of the "WO : "
                        // prefix written for id 0, and the rest goes into the text box. The
                        // selection string must have at least five characters or Remove throws.
                        tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0, 5));
                     }
                     tbLOS.Focus();
                     break;
                  }
                  // Full setup, reached only when id_Waldort is below -1.
                  Konfig();
                  iconForm.BackgroundImage = Globals.theApp.bmpPrint_preview;
                  // Hilf 19 and 20 take the Übersichts-Filter header from the Holzdaten section,
                  // while 1-3 and 14 take the Vorschau-Filter header.
                  if (Hilf == 19 || Hilf == 20)
                     lbHeader.Text = Globals.theApp.GetKonfigString(@"Holzdaten", @"Übersichts-Filter");
                  else
                     lbHeader.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"Vorschau-Filter");
                  lbLOS.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"Los");
                  lbPOLTER_VON.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"PNr");
                  lbHNR_VON.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"HNr");
                  lbLAENGE_VON.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"Länge");
                  lbHA.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"HA");
                  lbHS.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"HS");
                  lbGKL.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"Gkl");
                  lbSTKL.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"Stkl");
                  lbWaldort.Text = Globals.theApp.GetKonfigString(@"Vorschau", @"WO");
                  // The filter values are wiped unless the dialog is reopened from formEvalDisp or
                  // formUebersicht, where the previous filter stays in the fields. fieldWoId is
                  // set to -1, not null, alongside the cleared Waldort text.
                  if (Globals.theApp.oldForm != Globals.theApp.formEvalDisp && Globals.theApp.oldForm != Globals.theApp.formUebersicht)
                  {
                     tbLOS.DbField.lVal = null;
                     tbPOLTER_VON.DbField.lVal = null;
                     tbPOLTER_BIS.DbField.lVal = null;
                     tbHNR_VON.DbField.lVal = null;
                     tbHNR_BIS.DbField.lVal = null;
                     tbLAENGE_VON.DbField.lVal = null;
                     tbLAENGE_BIS.DbField.lVal = null;
                     tbHA.DbField.strVal = null;
                     tbHS.DbField.strVal = null;
                     tbGKL.DbField.strVal = null;
                     tbSTKL.DbField.strVal = null;
                     fieldWoId.lVal = -1;
                     tbWaldort.DbField.strVal = null;
                  }
                  // Both ends of the Polter range take the POLTER value of the current Manteldaten
                  // record, so POLTER 12 gives the range 12 to 12. At Eof the range stays null,
                  // because formSelMantel is not one of the two forms that skip the clearing
                  // above.
                  if (Globals.theApp.oldForm == Globals.theApp.formSelMantel)
                  {
                     if (!Globals.theApp.dsManteldaten.Eof)
                     {
                        tbPOLTER_VON.DbField.lVal = Globals.theApp.dsManteldaten.Load(@"POLTER").lVal;
                        tbPOLTER_BIS.DbField.lVal = Globals.theApp.dsManteldaten.Load(@"POLTER").lVal;
                     }
                  }
                  // Copies each source entry into the _KB array by index, up to the source length.
                  // The _KB arrays must be at least as long, and any entries past that length keep
                  // their old values.
                  for (Int32 i = 0; i < Globals.tcHS.Length; i++)
                     Globals.tcHS_KB[i] = Globals.tcHS[i];
                  for (Int32 i = 0; i < Globals.tcGKL.Length; i++)
                     Globals.tcGKL_KB[i] = Globals.tcGKL[i];
                  for (Int32 i = 0; i < Globals.tcSTKL.Length; i++)
                     Globals.tcSTKL_KB[i] = Globals.tcSTKL[i];
                  // For Hilf 19 and 20, Los, Waldort, the HNr and Länge ranges, Gkl and Stkl all
                  // start on page 32768. Each returns to page 1 only if its Feldname appears in
                  // the chosen input mask. The Polter range keeps page 1 from the reset at the
                  // top.
                  if (Hilf == 19 || Hilf == 20)
                  {
                     tbLOS.Page = 32768;
                     tbWaldort.Page = 32768;
                     tbHNR_VON.Page = 32768;
                     tbHNR_BIS.Page = 32768;
                     tbLAENGE_VON.Page = 32768;
                     tbLAENGE_BIS.Page = 32768;
                     tbGKL.Page = 32768;
                     tbSTKL.Page = 32768;
                     XmlNode nodeMaske = null;
                     // Hilf 20 reads the Mantelvermessung mask. Otherwise formHolz.idType 1
                     // selects Rundholz and any other idType selects Schichtholz, all under
                     // Oberflaeche in node_konfig.
                     if (Hilf == 20)
                        nodeMaske = Globals.node_konfig.SelectSingleNode(@"Oberflaeche").SelectSingleNode(@"Mantelvermessung");
                     else if (Globals.theApp.formHolz.idType == 1)
                        nodeMaske = Globals.node_konfig.SelectSingleNode(@"Oberflaeche").SelectSingleNode(@"Rundholz");
                     else
                        nodeMaske = Globals.node_konfig.SelectSingleNode(@"Oberflaeche").SelectSingleNode(@"Schichtholz");
                     // Walks every Feld of every Zeile under Eingabezeilen and compares Feldname
                     // exactly, so another spelling or case leaves the control on page 32768.
                     // Holznummer and Länge each bring back both ends of their range.
                     XmlNode nodeZeilen = nodeMaske.SelectSingleNode(@"Eingabezeilen");
                     for (Int32 i = 0; i < nodeZeilen.SelectNodes(@"Zeile").Count; i++)
                     {
                        XmlNode nodeZeile = nodeZeilen.SelectNodes(@"Zeile")[i];
                        for (Int32 j = 0; j < nodeZeile.SelectNodes(@"Feld").Count; j++)
                        {
                           String strFeldname = nodeZeile.SelectNodes(@"Feld")[j].SelectSingleNode(@"Feldname").InnerText;
                           if (strFeldname == "Los")
                              tbLOS.Page = 1;
                           if (strFeldname == "Waldort")
                              tbWaldort.Page = 1;
                           if (strFeldname == "Holznummer")
                           {
                              tbHNR_VON.Page = 1;
                              tbHNR_BIS.Page = 1;
                           }
                           if (strFeldname == "Länge")
                           {
                              tbLAENGE_VON.Page = 1;
                              tbLAENGE_BIS.Page = 1;
                           }
                           if (strFeldname == "Güte")
                              tbGKL.Page = 1;
                           if (strFeldname == "Stärkeklasse")
                              tbSTKL.Page = 1;
                        }
                     }
                     // After the mask is applied, Hilf 20 moves Los, the Polter range and the HNr
                     // range to page 32768 whatever the mask lists.
                     if (Hilf == 20)
                     {
                        tbLOS.Page = 32768;
                        tbPOLTER_VON.Page = 32768;
                        tbPOLTER_BIS.Page = 32768;
                        tbHNR_VON.Page = 32768;
                        tbHNR_BIS.Page = 32768;
                     }
                  }
                  else
                  {
                     // For Hilf 1-3 and 14, the HNr, Länge, Gkl and Stkl fields are always on page
                     // 1. Only Los and Waldort depend on the mask, and that mask is always
                     // Rundholz whatever formHolz.idType is.
                     tbLOS.Page = 32768;
                     tbWaldort.Page = 32768;
                     tbHNR_VON.Page = 1;
                     tbHNR_BIS.Page = 1;
                     tbLAENGE_VON.Page = 1;
                     tbLAENGE_BIS.Page = 1;
                     tbGKL.Page = 1;
                     tbSTKL.Page = 1;
                     XmlNode nodeRundholz = Globals.node_konfig.SelectSingleNode(@"Oberflaeche").SelectSingleNode(@"Rundholz");
                     XmlNode nodeZeilen = nodeRundholz.SelectSingleNode(@"Eingabezeilen");
                     for (Int32 i = 0; i < nodeZeilen.SelectNodes(@"Zeile").Count; i++)
                     {
                        XmlNode nodeZeile = nodeZeilen.SelectNodes(@"Zeile")[i];
                        for (Int32 j = 0; j < nodeZeile.SelectNodes(@"Feld").Count; j++)
                        {
                           String strFeldname = nodeZeile.SelectNodes(@"Feld")[j].SelectSingleNode(@"Feldname").InnerText;
                           if (strFeldname == "Los")
                              tbLOS.Page = 1;
                           if (strFeldname == "Waldort")
                              tbWaldort.Page = 1;
                        }
                     }
                  }
                  // FillEdit runs once all page numbers are final, then page 1 is shown.
                  FillEdit();
                  Page = 1;
                  ShowPage();
                  // Both datasets are refiltered to the current file before FillLose and
                  // FillPolter run. With id_File 7 the filter text is "ID_FILE = 7".
                  Globals.theApp.dsLosdaten.Reset(@"ID_FILE = " + Globals.theApp.id_File);
                  Globals.theApp.dsPolterdaten.Reset(@"ID_FILE = " + Globals.theApp.id_File);
                  Globals.theApp.FillLose();
                  Globals.theApp.FillPolter();
                  // Focus goes to Los if it is on page 1, else to the Polter start, else to
                  // tbLAENGE_VON. That fallback is always on page 1 for Hilf 1-3 and 14, but for
                  // 19 and 20 only when the mask lists Länge.
                  if (tbLOS.Page == 1)
                     tbLOS.Focus();
                  else if (tbPOLTER_VON.Page == 1)
                     tbPOLTER_VON.Focus();
                  else
                     tbLAENGE_VON.Focus();
                  break;
               // Rebooking dialog, HNr-based for Hilf 4 and Los-based for 6. The same id_Waldort
               // short path as in the filter case applies. Before leaving, it also reloads Lose
               // and Polter for the current file and sets the focus again.
               case 4:
               case 6:
                  // Waldort starts on the rebooking page 8. The full setup below moves it to 32768
                  // when formHolz.tbWaldort is on 32768.
                  tbWaldort.Page = 8;
                  if (Globals.theApp.id_Waldort >= -1)
                  {
                     if (Globals.theApp.id_Waldort >= 0)
                     {
                        fieldWoId.lVal = Globals.theApp.id_Waldort;
                        Globals.theApp.id_Waldort = -1;
                        if (Globals.theApp.ConvertToInt(fieldWoId.lVal) == 0)
                        {
                           Globals.tcWALDORT_SELECT[0] = @"WO : ";
                           Globals.theApp.id_Waldort = 0;
                        }
                        else
                        {
                           Globals.theApp.dsWaldortdaten.MoveFirst();
                           while (!Globals.theApp.dsWaldortdaten.Eof)
                           {
                              if (Globals.theApp.dsWaldortdaten.Identity == fieldWoId.lVal)
                              {
                                 Globals.theApp.WOString();
                                 Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
                                 break;
                              }
                              Globals.theApp.dsWaldortdaten.MoveNext();
                           }
                        }
                        tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0, 5));
                     }

                     Globals.theApp.dsLosdaten.Reset(@"ID_FILE = " + Globals.theApp.id_File);
                     Globals.theApp.dsPolterdaten.Reset(@"ID_FILE = " + Globals.theApp.id_File);
                     Globals.theApp.FillLose();
                     Globals.theApp.FillPolter();

                     // With Hilf 6, focus is set only when the Los field is not on page 32768;
                     // otherwise no control is focused here.
                     if (Hilf == 4)
                        tbUmbuchHnrVon.Focus();
                     if (Hilf == 6)
                        if (tbUmbuchLosVon.Page != 32768)
                           tbUmbuchLosVon.Focus();
                     break;
                  }
                  // Full setup, reached only when id_Waldort is below -1.
                  Konfig();
                  iconForm.BackgroundImage = Properties.Resources.Exchange;
                  lbHeader.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"Umbuchung");
                  lbUmbuchBereich.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"*** Umbuch-Bereich ***");
                  lbAendernAuf.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"*** Ändern auf ***");
                  lbUmbuchHnrVon.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"HNr");
                  // The HNr end label is a fixed dash rather than a configured string.
                  lbUmbuchHnrBis.Text = @"-";
                  lbUmbuchLosVon.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"Los");
                  lbUmbuchLosBis.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"Los");
                  lbUmbuchPolterVon.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"PNr");
                  lbUmbuchPolterBis.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"PNr");
                  lbWaldort.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"WO");
                  lbUmbuchKalVon.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"Kal");
                  lbUmbuchKalBis.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"Kal");
                  lbUmbuchNutzVon.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"Nutz");
                  lbUmbuchNutzBis.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"Nutz");
                  lbUmbuchFrei1Von.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"Frei1");
                  lbUmbuchFrei1Bis.Text = Globals.theApp.GetKonfigString(@"Umbuchung", @"Frei1");
                  // Each rebooking field mirrors the matching formHolz field: it goes to page
                  // 32768 whenever that field is on 32768. formHolz must therefore have its pages
                  // set before this runs.
                  if (Globals.theApp.formHolz.tbLOS.Page == 32768)
                  {
                     tbUmbuchLosVon.Page = 32768;
                     tbUmbuchLosBis.Page = 32768;
                  }
                  else
                  {
                     tbUmbuchLosVon.Page = 8;
                     tbUmbuchLosBis.Page = 8;
                  }
                  if (Globals.theApp.formHolz.tbWaldort.Page == 32768)
                     tbWaldort.Page = 32768;
                  else
                     tbWaldort.Page = 8;
                  // Hilf 4 adds the HNr range and, following formHolz.tbPOLTER, the Polter range.
                  // Without bPolterListe the Polter fields keep their page but are disabled and
                  // grey.
                  if (Hilf == 4)
                  {
                     tbUmbuchHnrVon.Page = 8;
                     tbUmbuchHnrBis.Page = 8;
                     if (Globals.theApp.formHolz.tbPOLTER.Page == 32768)
                     {
                        tbUmbuchPolterVon.Page = 32768;
                        tbUmbuchPolterBis.Page = 32768;
                     }
                     else
                     {
                        tbUmbuchPolterVon.Page = 8;
                        tbUmbuchPolterBis.Page = 8;
                     }
                     if (!Globals.bPolterListe)
                     {
                        tbUmbuchPolterVon.Enabled = false;
                        tbUmbuchPolterVon.BackColor = Color.LightGray;
                        tbUmbuchPolterBis.Enabled = false;
                        tbUmbuchPolterBis.BackColor = Color.LightGray;
                     }
                  }
                  // Hilf 6 moves HNr and Polter to page 32768 in every case, so Los is its only
                  // range besides the optional Kal, Nutz and Frei1.
                  if (Hilf == 6)
                  {
                     tbUmbuchHnrVon.Page = 32768;
                     tbUmbuchHnrBis.Page = 32768;
                     tbUmbuchPolterVon.Page = 32768;
                     tbUmbuchPolterBis.Page = 32768;
                  }
                  // Kal, Nutz and Frei1 are only ever moved to 32768 here; when formHolz shows
                  // them, their page is left as it was.
                  if (Globals.theApp.formHolz.tbKal.Page == 32768)
                  {
                     tbUmbuchKalVon.Page = 32768;
                     tbUmbuchKalBis.Page = 32768;
                  }
                  if (Globals.theApp.formHolz.tbNutz.Page == 32768)
                  {
                     tbUmbuchNutzVon.Page = 32768;
                     tbUmbuchNutzBis.Page = 32768;
                  }
                  if (Globals.theApp.formHolz.tbFrei1.Page == 32768)
                  {
                     tbUmbuchFrei1Von.Page = 32768;
                     tbUmbuchFrei1Bis.Page = 32768;
                  }
                  // Every full setup starts with empty range inputs and an empty Waldort target,
                  // with fieldWoId at -1 as in the filter case. FillEdit and ShowPage follow once
                  // values and pages are final.
                  tbUmbuchHnrVon.DbField.lVal = null;
                  tbUmbuchHnrBis.DbField.lVal = null;
                  tbUmbuchLosVon.DbField.lVal = null;
                  tbUmbuchLosBis.DbField.lVal = null;
                  tbUmbuchPolterVon.DbField.lVal = null;
                  tbUmbuchPolterBis.DbField.lVal = null;
                  fieldWoId.lVal = -1;
                  tbWaldort.DbField.strVal = null;
                  FillEdit();
                  Page = 8;
                  ShowPage();
                  if (Hilf == 4)
                     tbUmbuchHnrVon.Focus();
                  if (Hilf == 6)
                     if (tbUmbuchLosVon.Page != 32768)
                        tbUmbuchLosVon.Focus();
                  break;
               // Licensing page 16. The main key line is always set up. A GeoViewer key line is
               // added only when bGeoViewerOrig is set, and the Stammzahlerfassung line is placed
               // beside it or in its place.
               case 5:  //Lizenzierung
               case 13:
                  Konfig();
                  iconForm.BackgroundImage = Globals.theApp.bmpKey;
                  lbHeader.Text = Globals.theApp.GetKonfigString(@"Einstellungen", @"Lizenzierung");
                  Page = 16;
                  ShowPage();
                  lbPRODUCTKEY.Text = Globals.theApp.GetKonfigString(@"Einstellungen", @"Lizenz:");
                  if (Globals.theApp.bGeoViewerOrig)
                  {
                     lbPRODUCTKEY.Text = Globals.theApp.GetKonfigString(@"Hauptmenue", "Mobile Rundholz-NG") + @":";
                     lbPRODUCTKEYGEO.Visible = true;
                     tbPRODUCTKEYGEO.Visible = true;
                     // The GeoViewer and Stammzahlerfassung lines share the GeoViewer rows side by side,
                     // half width each, above the keyboard.
                     lbPRODUCTKEYGEO.Width = tbPRODUCTKEYGEO.Width = panelTop.Width / 2;
                     // The FOM label and box take the GeoViewer ones' top, height and halved width
                     // and start at their right edge. With panelTop 480 wide, each line is 240
                     // wide and the FOM line begins 240 right of the GeoViewer line's left edge.
                     lbPRODUCTKEYFOM.Bounds = new System.Drawing.Rectangle(lbPRODUCTKEYGEO.Right, lbPRODUCTKEYGEO.Top, lbPRODUCTKEYGEO.Width, lbPRODUCTKEYGEO.Height);
                     tbPRODUCTKEYFOM.Bounds = new System.Drawing.Rectangle(tbPRODUCTKEYGEO.Right, tbPRODUCTKEYGEO.Top, tbPRODUCTKEYGEO.Width, tbPRODUCTKEYGEO.Height);
                     lbPRODUCTKEYGEO.Text = @"GeoViewer:";
                     tbPRODUCTKEYGEO.SetValue(Globals.geoviewerlicensereg);
                     // A geoviewererror containing "Demoversion" marks a demo. The exact expired
                     // text gets the expired suffix, and any other demo text gets the day count
                     // from geoviewerdays, singular when it converts to 1. A demo clears and
                     // enables the key box; any other error disables it.
                     if (Globals.geoviewererror != null)
                     {
                        if (Globals.geoviewererror.Contains("Demoversion"))
                        {
                           if (Globals.geoviewererror == "Demoversion (Demo-Zeitraum abgelaufen)")
                           {
                              lbPRODUCTKEYGEO.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen");
                           }
                           else
                           {
                              if (Globals.theApp.ConvertToInt(Globals.geoviewerdays) == 1)
                                 lbPRODUCTKEYGEO.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace("xxx", Globals.geoviewerdays);
                              else
                                 lbPRODUCTKEYGEO.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace("xxx", Globals.geoviewerdays);
                           }
                           tbPRODUCTKEYGEO.SetValue(@"");
                           tbPRODUCTKEYGEO.Enabled = true;
                        }
                        else
                           tbPRODUCTKEYGEO.Enabled = false;
                     }
                     else
                     {
                        // With no error, caption "basis" adds the basic full-version label, or the
                        // ZenbeTra label when LIC4 says so, and keeps the box enabled. Caption
                        // "plus" adds the plus label and disables the box. Any other caption adds
                        // nothing and leaves Enabled untouched.
                        if (Globals.theApp.formGeoViewer.strCaption == @"basis")
                        {
                           if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
                              lbPRODUCTKEYGEO.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Lizenz ZenbeTra");
                           else
                              lbPRODUCTKEYGEO.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Basis-Vollversion");
                           tbPRODUCTKEYGEO.Enabled = true;
                        }
                        if (Globals.theApp.formGeoViewer.strCaption == @"plus")
                        {
                           lbPRODUCTKEYGEO.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Plus-Vollversion");
                           tbPRODUCTKEYGEO.Enabled = false;
                        }
                     }
                  }
                  else
                  {
                     lbPRODUCTKEYGEO.Visible = false;
                     tbPRODUCTKEYGEO.Visible = false;
                     tbPRODUCTKEYGEO.Enabled = false;
                     // The Stammzahlerfassung line moves up into the free GeoViewer rows, above the keyboard.
                     lbPRODUCTKEYFOM.Bounds = lbPRODUCTKEYGEO.Bounds;
                     tbPRODUCTKEYFOM.Bounds = tbPRODUCTKEYGEO.Bounds;
                  }
                  // The main licence counts as full when LIC3 equals GetLicenseKey, or when a
                  // serial number exists and LIC3 equals GetLicenseKeyAlgiz. The single |
                  // evaluates both operands, so GetLicenseKey is called even when bNeu is true;
                  // the result is the same as with ||.
                  Boolean bNeu = false;
                  if (Sense.ClassDbAppBase.MySerialNumber != null)
                     if (Globals.theApp.ReadKonfig("LIC3") == Sense.ClassDbAppBase.GetLicenseKeyAlgiz())
                        bNeu = true;
                  if (Globals.theApp.ReadKonfig("LIC3") == Sense.ClassDbAppBase.GetLicenseKey() | bNeu)
                  {
                     // LIC4 only picks the suffix text. The stored key is shown in a disabled box,
                     // btDeaktivieren appears and the empty keyboard layout is set.
                     if (Globals.theApp.ReadKonfig("LIC4") == "AELF Bayern")
                        lbPRODUCTKEY.Text += @"  Vollversion AELF Bayern";
                     else if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
                        lbPRODUCTKEY.Text += @"  Lizenz ZenbeTra";
                     else
                        lbPRODUCTKEY.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Vollversion");

                     tbPRODUCTKEY.SetValue(Globals.theApp.ReadKonfig("LIC3"));
                     tbPRODUCTKEY.Enabled = false;

                     btDeaktivieren.Visible = true;
                     SetKeyboard(Globals.theApp.keyboards.keyb_empty);
                  }
                  else
                  {
                     // Two fixed LIC3 values set iTrial to 30 or 15 before the day count is
                     // computed; any other value keeps iTrial as it was.
                     if (Globals.theApp.ReadKonfig("LIC3") == "473830")
                        Globals.theApp.iTrial = 30;
                     if (Globals.theApp.ReadKonfig("LIC3") == "47380")
                        Globals.theApp.iTrial = 15;

                     // iday = iTrial - lDaysLeft picks the text. With iTrial 30 and lDaysLeft 28,
                     // iday is 2 and the plural form reads "2". lDaysLeft 29 gives 1 and the
                     // singular form, and 30 or more gives 0 or less and the expired text. Every
                     // demo outcome clears and enables the key box.
                     long iday = Globals.theApp.iTrial - Globals.theApp.lDaysLeft;
                     if (iday < 1)
                     {
                        lbPRODUCTKEY.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen");
                     }
                     else if (iday == 1)
                        lbPRODUCTKEY.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace(@"xxx", iday.ToString());
                     else
                        lbPRODUCTKEY.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace(@"xxx", iday.ToString());
                     tbPRODUCTKEY.SetValue(@"");
                     tbPRODUCTKEY.Enabled = true;
                  }
                  lbSerial.Text = Globals.theApp.GetKonfigString("Einstellungen", "Geräte S/N:");
                  lbHardware.Text = Globals.theApp.GetKonfigString("Einstellungen", "Hardware-ID:");
                  // Hilf 13 locks the main key box and focuses the GeoViewer key. Otherwise focus
                  // goes to the main key when it is enabled, else to tbHardware.
                  if (Hilf == 13)
                  {
                     tbPRODUCTKEY.Enabled = false;
                     tbPRODUCTKEYGEO.Focus();
                  }
                  else if (tbPRODUCTKEY.Enabled)
                     tbPRODUCTKEY.Focus();
                  else
                     tbHardware.Focus();


                  // The FOM line is shown in this case whatever bGeoViewerOrig is. It follows the
                  // same demo and expired rules as the GeoViewer line, driven by fomerror and
                  // fomdays, and a null fomerror means full version with a disabled box.
                  lbPRODUCTKEYFOM.Visible = true;
                  tbPRODUCTKEYFOM.Visible = true;
                  lbPRODUCTKEYFOM.Text = @"Stammzahlerfassung:";
                  tbPRODUCTKEYFOM.SetValue(Globals.fomlicensereg);
                  if (Globals.fomerror != null)
                  {
                     if (Globals.fomerror.Contains("Demoversion"))
                     {
                        if (Globals.fomerror == "Demoversion (Demo-Zeitraum abgelaufen)")
                        {
                           lbPRODUCTKEYFOM.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen");
                        }
                        else
                        {
                           if (Globals.theApp.ConvertToInt(Globals.fomdays) == 1)
                              lbPRODUCTKEYFOM.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace("xxx", Globals.fomdays);
                           else
                              lbPRODUCTKEYFOM.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace("xxx", Globals.fomdays);
                        }
                        tbPRODUCTKEYFOM.SetValue(@"");
                        tbPRODUCTKEYFOM.Enabled = true;
                     }
                     else
                        tbPRODUCTKEYFOM.Enabled = false;
                  }
                  else
                  {
                     lbPRODUCTKEYFOM.Text += "  " + Globals.theApp.GetKonfigString("Einstellungen", "Vollversion");
                     tbPRODUCTKEYFOM.Enabled = false;
                  }

                  // For LIC4 "AELF Bayern" or "ZenbeTra", all three key boxes are hidden and focus
                  // moves to tbHardware, overriding the focus chosen above.
                  if (Globals.theApp.ReadKonfig("LIC4") == "AELF Bayern")
                  {
                     tbPRODUCTKEY.Visible = false;
                     tbPRODUCTKEYGEO.Visible = false;
                     tbPRODUCTKEYFOM.Visible = false;
                     tbHardware.Focus();
                  }
                  if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
                  {
                     tbPRODUCTKEY.Visible = false;
                     tbPRODUCTKEYGEO.Visible = false;
                     tbPRODUCTKEYFOM.Visible = false;
                     tbHardware.Focus();
                  }
                  break;
               // Document numbers. dsKopfdaten.Read is called before tbZeile1 is bound to its
               // RECHNUNG, LIEFERSCHEIN or GUTSCHRIFT field, and the box shows that field's
               // GetNoSpacesValue.
               case 7:  //Ausdruck Rechnung Nr.
               case 8:  //Ausdruck Lieferschein Nr.
               case 9:  //Ausdruck Gutschrift Nr.
                  Konfig();
                  iconForm.BackgroundImage = Globals.theApp.bmpPrinter;
                  Globals.theApp.dsKopfdaten.Read();
                  if (Hilf == 7)
                  {
                     lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Rechnung Nr.");
                     tbZeile1.DbField = Globals.theApp.dsKopfdaten.Field("RECHNUNG");
                  }
                  if (Hilf == 8)
                  {
                     lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Lieferschein Nr.");
                     tbZeile1.DbField = Globals.theApp.dsKopfdaten.Field("LIEFERSCHEIN");
                  }
                  if (Hilf == 9)
                  {
                     lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Gutschrift Nr.");
                     tbZeile1.DbField = Globals.theApp.dsKopfdaten.Field("GUTSCHRIFT");
                  }
                  tbZeile1.SetValue(tbZeile1.DbField.GetNoSpacesValue());
                  tbZeile1.Page = 32;
                  tbZeile2.Page = 32768;
                  tbZeile3.Page = 32768;
                  tbZeile4.Page = 32768;
                  tbZeile5.Page = 32768;
                  Page = 32;
                  ShowPage();
                  tbZeile1.Focus();
                  break;
               case 10:  //Ausdruck Abschlusstext
               case 11:  //Ausdruck Firmenkopf
                  Konfig();
                  iconForm.BackgroundImage = Globals.theApp.bmpPrinter;
                  // Each line gets a new ClassDbField, replacing any dsKopfdaten field bound to
                  // tbZeile1 by cases 7-9.
                  ClassDbField w1 = new ClassDbField("Zeile1", Sense.ValidationType.Arbitrary, 100, 0);
                  ClassDbField w2 = new ClassDbField("Zeile1", Sense.ValidationType.Arbitrary, 100, 0);
                  ClassDbField w3 = new ClassDbField("Zeile1", Sense.ValidationType.Arbitrary, 100, 0);
                  ClassDbField w4 = new ClassDbField("Zeile1", Sense.ValidationType.Arbitrary, 100, 0);
                  ClassDbField w5 = new ClassDbField("Zeile1", Sense.ValidationType.Arbitrary, 100, 0);
                  tbZeile1.DbField = w1;
                  tbZeile2.DbField = w2;
                  tbZeile3.DbField = w3;
                  tbZeile4.DbField = w4;
                  tbZeile5.DbField = w5;
                  // Abschlusstext uses three lines and Firmenkopf five; unused lines go to page
                  // 32768.
                  if (Hilf == 10)
                  {
                     lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Abschlusstext");
                     tbZeile1.Page = 32;
                     tbZeile2.Page = 32;
                     tbZeile3.Page = 32;
                     tbZeile4.Page = 32768;
                     tbZeile5.Page = 32768;
                  }
                  if (Hilf == 11)
                  {
                     lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Firmenkopf");
                     tbZeile1.Page = 32;
                     tbZeile2.Page = 32;
                     tbZeile3.Page = 32;
                     tbZeile4.Page = 32;
                     tbZeile5.Page = 32;
                  }
                  node_ausdruck = Globals.node_konfig.SelectSingleNode(@"Ausdruck");
                  node_ausdruck_firmenkopf = node_ausdruck.SelectSingleNode(@"Firmenkopf");
                  if (Hilf == 10)
                  {
                     node_ausdruck_abschlusstext = node_ausdruck.SelectSingleNode(@"Abschlusstext");
                     node_ausdruck_abschlusstext_text1 = node_ausdruck_abschlusstext.SelectSingleNode(@"Text1");
                     node_ausdruck_abschlusstext_text2 = node_ausdruck_abschlusstext.SelectSingleNode(@"Text2");
                     node_ausdruck_abschlusstext_text3 = node_ausdruck_abschlusstext.SelectSingleNode(@"Text3");
                     tbZeile1.SetValue(node_ausdruck_abschlusstext_text1.InnerText);
                     tbZeile2.SetValue(node_ausdruck_abschlusstext_text2.InnerText);
                     tbZeile3.SetValue(node_ausdruck_abschlusstext_text3.InnerText);
                  }
                  if (Hilf == 11)
                  {
                     node_ausdruck_firmenkopf = node_ausdruck.SelectSingleNode(@"Firmenkopf");
                     node_ausdruck_firmenkopf_text1 = node_ausdruck_firmenkopf.SelectSingleNode(@"Text1");
                     node_ausdruck_firmenkopf_text2 = node_ausdruck_firmenkopf.SelectSingleNode(@"Text2");
                     node_ausdruck_firmenkopf_text3 = node_ausdruck_firmenkopf.SelectSingleNode(@"Text3");
                     node_ausdruck_firmenkopf_text4 = node_ausdruck_firmenkopf.SelectSingleNode(@"Text4");
                     node_ausdruck_firmenkopf_text5 = node_ausdruck_firmenkopf.SelectSingleNode(@"Text5");
                     tbZeile1.SetValue(node_ausdruck_firmenkopf_text1.InnerText);
                     tbZeile2.SetValue(node_ausdruck_firmenkopf_text2.InnerText);
                     tbZeile3.SetValue(node_ausdruck_firmenkopf_text3.InnerText);
                     tbZeile4.SetValue(node_ausdruck_firmenkopf_text4.InnerText);
                     tbZeile5.SetValue(node_ausdruck_firmenkopf_text5.InnerText);
                  }
                  Page = 32;
                  ShowPage();
                  tbZeile1.Focus();
                  break;
               // Zu- und Abschläge. The ZuAbschlag node list is loaded and iZuAbschlag reset to 0,
               // then page 64 is shown before ReadZuAbschlag is called.
               case 12:  //Ausdruck Zu- und Abschläge
                  Konfig();
                  iconForm.BackgroundImage = Globals.theApp.bmpPrinter;
                  lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Zu- und Abschläge");
                  node_zuabschlaege = Globals.node_konfig.SelectSingleNode(@"Daten").SelectSingleNode(@"Holzdaten").SelectSingleNode(@"ZuAbschlaege");
                  node_zuabschlaege_list = node_zuabschlaege.SelectNodes(@"ZuAbschlag");
                  iZuAbschlag = 0;
                  Page = 64;
                  ShowPage();
                  ReadZuAbschlag();
                  break;
               case 15:  //Einstellungen Ausdruck
               case 16:
                  Konfig();
                  iconForm.BackgroundImage = Globals.theApp.bmpPrinter;
                  lbHeader.Text = Globals.theApp.GetKonfigString("Einstellungen", "Ausdruck-Einstellungen");
                  lbAusdruckDrucker.Text = "" + Globals.theApp.GetKonfigString("Einstellungen", "Drucker:");
                  lbAusdruckPfad.Text = Globals.theApp.GetKonfigString("Einstellungen", "Pfad:");
                  lbAusdruckPort.Text = "" + Globals.theApp.GetKonfigString("Einstellungen", "Port:");
                  lbAusdruckBaud.Text = "" + Globals.theApp.GetKonfigString("Einstellungen", "Baud:");
                  lbAusdruckAnzeige.Text = "" + Globals.theApp.GetKonfigString("Einstellungen", "Anzeige:");
                  lbAusdruckVariante.Text = "" + Globals.theApp.GetKonfigString("Einstellungen", "Variante:");
                  lbAusdruckPolterdaten.Text = "" + Globals.theApp.GetKonfigString("Einstellungen", "Polterdaten drucken:");
                  // Each printer setting is read from Daten/Einstellungen when its node exists. A
                  // missing node gives a default: "RTF-Datei" for the printer, "Frage" for
                  // Polterdaten and empty text otherwise. The path comes from
                  // Globals.ausdruckpath, and its box stays disabled from the reset at the top.
                  node_einstellungen = Globals.node_konfig.SelectSingleNode(@"Daten").SelectSingleNode(@"Einstellungen");
                  if (node_einstellungen.SelectSingleNode(@"Ausdruck-Drucker") != null)
                  {
                     tbAusdruckDrucker.SetValue(node_einstellungen.SelectSingleNode(@"Ausdruck-Drucker").InnerText);
                  }
                  else
                     tbAusdruckDrucker.SetValue("RTF-Datei");
                  tbAusdruckPfad.SetValue(Globals.ausdruckpath);
                  if (node_einstellungen.SelectSingleNode(@"Ausdruck-Port") != null)
                     tbAusdruckPort.SetValue(node_einstellungen.SelectSingleNode(@"Ausdruck-Port").InnerText);
                  else
                     tbAusdruckPort.SetValue("");
                  if (node_einstellungen.SelectSingleNode(@"Ausdruck-Baud") != null)
                     tbAusdruckBaud.SetValue(node_einstellungen.SelectSingleNode(@"Ausdruck-Baud").InnerText);
                  else
                     tbAusdruckBaud.SetValue("");
                  if (node_einstellungen.SelectSingleNode(@"Ausdruck_anzeigen") != null)
                     tbAusdruckAnzeige.SetValue(node_einstellungen.SelectSingleNode(@"Ausdruck_anzeigen").InnerText);
                  else
                     tbAusdruckAnzeige.SetValue("");
                  if (node_einstellungen.SelectSingleNode(@"Ausdruck-Variante") != null)
                     tbAusdruckVariante.SetValue(node_einstellungen.SelectSingleNode(@"Ausdruck-Variante").InnerText);
                  else
                     tbAusdruckVariante.SetValue("");
                  if (node_einstellungen.SelectSingleNode(@"Ausdruck-Polterdaten") != null)
                     tbAusdruckPolterdaten.SetValue(node_einstellungen.SelectSingleNode(@"Ausdruck-Polterdaten").InnerText);
                  else
                     tbAusdruckPolterdaten.SetValue("Frage");
                  // KonfigAusdruck is called only after all values are set and page 128 is shown.
                  Page = 128;
                  ShowPage();
                  KonfigAusdruck();
                  tbAusdruckDrucker.Focus();
                  break;
               // Date range. Today's date is filled in only when tbDATUM_VON is not on page 32768
               // and is still empty, so an earlier range survives reopening. The format pads day
               // and month to two digits and the year to four, so day 5 and month 3 become "05"
               // and "03", joined by dots.
               case 17:
               case 21:
                  Konfig();
                  iconForm.BackgroundImage = Globals.theApp.bmpDownload;
                  if (tbDATUM_VON.Page != 32768 && tbDATUM_VON.DbField.strVal == null)
                  {
                     DateTime now = DateTime.Now;
                     tbDATUM_VON.SetValue(String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", now.Day, now.Month, now.Year));
                     tbDATUM_BIS.SetValue(String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", now.Day, now.Month, now.Year));
                  }
                  Page = 256;
                  ShowPage();
                  // Focus goes to dfFocus rather than to an input box.
                  dfFocus.Focus();

                  break;
               // Camera settings reuse the printer-settings controls: the path box, enabled here,
               // holds the camera name, the port box the resolution and the baud box the frame
               // rate.
               case 18:
                  Konfig();
                  iconForm.BackgroundImage = Globals.theApp.bmpCamera;
                  tbAusdruckPfad.Enabled = true;
                  lbHeader.Text = Globals.theApp.GetKonfigString(@"Einstellungen", @"Kamera-Einstellungen");
                  lbAusdruckPfad.Text = Globals.theApp.GetKonfigString(@"Einstellungen", @"Kamera:");
                  lbAusdruckPort.Text = Globals.theApp.GetKonfigString(@"Einstellungen", @"Auflösung:");
                  lbAusdruckBaud.Text = Globals.theApp.GetKonfigString(@"Einstellungen", @"Framerate:");
                  // With no KAMERA entry yet, the first video capture device is stored, then
                  // replaced by any device named exactly "10.1 TPC". A later match overwrites an
                  // earlier one.
                  if (Globals.theApp.ReadKonfig(@"KAMERA") == "")
                  {
                     if (Globals.theApp.IsWindows8OrNewer)
                     {
                        // On Windows 8 or newer, devices come from the Windows Runtime
                        // DeviceInformation API. Task.Run moves the async work to the thread pool,
                        // and Wait blocks until it ends, so the await continuation never needs the
                        // thread blocked in Wait.
                        Task task = Task.Run(async () =>
                        {
                           DeviceInformationCollection t = await DeviceInformation.FindAllAsync(DeviceClass.VideoCapture);
                           Globals.theApp.WriteKonfig(@"KAMERA", t[0].Name);
                           for (Int32 i = 0; i < t.Count; i++)
                              if (t[i].Name == "10.1 TPC")
                                 Globals.theApp.WriteKonfig(@"KAMERA", t[i].Name);

                        });
                        task.Wait();
                     }
                     else
                     {
                        // Older systems take the device list from _CameraChoice instead, with the
                        // same choice rule.
                        _CameraChoice.UpdateDeviceList();
                        Globals.theApp.WriteKonfig(@"KAMERA", _CameraChoice.Devices[0].Name);
                        for (Int32 i = 0; i < _CameraChoice.Devices.Count; i++)
                           if (_CameraChoice.Devices[i].Name == "10.1 TPC")
                              Globals.theApp.WriteKonfig(@"KAMERA", _CameraChoice.Devices[i].Name);
                     }
                     tbAusdruckPfad.SetValue(Globals.theApp.ReadKonfig(@"KAMERA"));
                  }
                  else
                     tbAusdruckPfad.SetValue(Globals.theApp.ReadKonfig(@"KAMERA"));


                  // The camera name, resolution and frame rate boxes share page 512. Resolution
                  // and frame rate come from strFotoAufloesung and strFotoFramerate.
                  tbAusdruckPfad.Page = 512;
                  tbAusdruckBaud.Page = 512;
                  tbAusdruckBaud.SetValue(Globals.theApp.strFotoFramerate);
                  tbAusdruckPort.SetValue(Globals.theApp.strFotoAufloesung);                  
                  tbAusdruckPort.Page = 512;
                  Page = 512;
                  ShowPage();
                  tbAusdruckPort.Focus();
                  break;
               // Login page 1024 is filled from the netlogistik globals. The server box is
               // editable and white only while no server is stored; otherwise it is read-only and
               // grey.
               case 30:  //Login
                  lbHeader.Text = @"Login";
                  Konfig();
                  iconForm.BackgroundImage = Globals.theApp.bmpConfig;
                  tbUsername.SetValue(Globals.netlogistikUsername);
                  tbPassword.SetValue(Globals.netlogistikPassword);
                  tbService.SetValue(Globals.netlogistikServer);

                  if (string.IsNullOrEmpty(Globals.netlogistikServer))
                  {
                     tbService.ReadOnly = false;
                     tbService.BackColor = Color.White;
                  }
                  else
                  {
                     tbService.ReadOnly = true;
                     tbService.BackColor = Color.LightGray;
                  }


                  Page = 1024;
                  ShowPage();
                  tbUsername.Focus();
                  break;
            }
         }
      }
      #endregion Public Methods
   }
}
