/*
 * Handles the Enter action of the settings dialog, which serves many tasks selected by the integer
 * Hilf; each case checks its own fields, then saves, filters, rebooks or deletes before switching
 * to another form. Shared state runs through Globals and Globals.theApp: the data sets
 * (dsHolzdaten, dsLosdaten, dsPolterdaten, dsKopfdaten), the loaded XML settings document saved by
 * Globals.SaveXml, and the filter fields of this form. Most cases end with SwitchToForm; one ends
 * the program and one restarts it. SaveCredentials rewrites the INI file for the service login and
 * is called by the credentials case.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Text;
using System.Globalization;


using Sense;

namespace Rundholz
{
  public partial class FormEinstellungen : FormDb
  {

    /// <summary>
    /// Dispatches on Hilf; a failed check shows a message, focuses the offending box and returns
    /// without switching forms. A Hilf value with no case does nothing beyond taking focus.
    /// </summary>
    public override void btEnter_Click(object sender, EventArgs e)
    {
      string strSynDate;
      string strCheckedIn, strCheckedOut;
      int i;
      string strLoc;
      int i1;
      DateTime da, db;

      Focus();

      switch (Hilf)
      {

        case 1:

        case 2:

        case 3:

        case 14:

          // An empty lot field skips the check. Otherwise the lot list is scanned from the start
          // for a matching LOS, and reaching Eof means no match.
          if (!Globals.theApp.dsHolzdaten.Field("LOS").IsEmpty)
          {
            Globals.theApp.dsLosdaten.MoveFirst();
            while (!Globals.theApp.dsLosdaten.Eof)
            {
              if (
              Globals.theApp.dsHolzdaten.Field("LOS").lVal
              ==
              Globals.theApp.dsLosdaten.Load("LOS").lVal)
                break;
              Globals.theApp.dsLosdaten.MoveNext();
            }
            if (Globals.theApp.dsLosdaten.Eof)
            {
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Vorschau", "Los existiert nicht!"));
              tbLOS.Focus();
              return;
            }
          }

          // CheckDatum(2) picks the next form: true switches to no form (null), false opens
          // FormEvalDisp.
          if (Globals.theApp.CheckDatum(2))
            Globals.theApp.SwitchToForm(null);
          else
            Globals.theApp.SwitchToForm("FormEvalDisp");

          return;

        case 19:

          // Same lot check as cases 1 to 3 and 14, repeated before the overview filter is built.
          if (!Globals.theApp.dsHolzdaten.Field("LOS").IsEmpty)
          {
            Globals.theApp.dsLosdaten.MoveFirst();
            while (!Globals.theApp.dsLosdaten.Eof)
            {
              if (
              Globals.theApp.dsHolzdaten.Field("LOS").lVal
              ==
              Globals.theApp.dsLosdaten.Load("LOS").lVal)
                break;
              Globals.theApp.dsLosdaten.MoveNext();
            }
            if (Globals.theApp.dsLosdaten.Eof)
            {
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Vorschau", "Los existiert nicht!"));
              tbLOS.Focus();
              return;
            }
          }

          // The overview type comes from the wood form's idType when that form came before this
          // one, otherwise from the overview's current Hilf.
          if (Globals.theApp.oldForm == Globals.theApp.formHolz)
            i = Globals.theApp.formHolz.idType;
          else
            i = Globals.theApp.formUebersicht.Hilf;

          // The filter fields are copied from the input boxes here, and FormUebersicht reads them
          // after the switch, so they must be set before SwitchToForm.
          filterLos = tbLOS.DbField.lVal;


          filterPolterVon = tbPOLTER_VON.DbField.lVal;
          filterPolterBis = tbPOLTER_BIS.DbField.lVal;

          filterHnrVon = tbHNR_VON.DbField.lVal;
          filterHnrBis = tbHNR_BIS.DbField.lVal;

          filterLaeVon = tbLAENGE_VON.DbField.lVal;
          filterLaeBis = tbLAENGE_BIS.DbField.lVal;

          filterWoId = fieldWoId.lVal;
          filterWo = tbWaldort.DbField.GetNoSpacesValue();
          filterHa = tbHA.DbField.GetFormatedValue();
          filterHs = tbHS.DbField.GetFormatedValue();
          filterGu = tbGKL.DbField.GetFormatedValue();
          filterStkl = tbSTKL.DbField.GetFormatedValue();

          Globals.theApp.SwitchToForm("FormUebersicht", i);

          return;

        case 20:

          // Coming from the header form forces overview type 3; any other source keeps the
          // overview's current Hilf.
          if (Globals.theApp.oldForm == Globals.theApp.formMantel)
            i = 3;
          else
            i = Globals.theApp.formUebersicht.Hilf;

          // This filter ignores lot, pile and number ranges, so these are cleared; only length,
          // location and classification filters carry over.
          filterLos = null;
          filterPolterVon = null;
          filterPolterBis = null;
          filterHnrVon = null;
          filterHnrBis = null;

          filterLaeVon = tbLAENGE_VON.DbField.lVal;
          filterLaeBis = tbLAENGE_BIS.DbField.lVal;

          filterWoId = fieldWoId.lVal;
          filterWo = tbWaldort.DbField.GetNoSpacesValue();
          filterHa = tbHA.DbField.GetFormatedValue();
          filterHs = tbHS.DbField.GetFormatedValue();
          filterGu = tbGKL.DbField.GetFormatedValue();
          filterStkl = tbSTKL.DbField.GetFormatedValue();

          Globals.theApp.SwitchToForm("FormUebersicht", i);

          return;

        case 4:

        case 6:

          // Without pile-list mode, three incomplete combinations are rejected: a source pile with
          // no source lot, a target lot with no target pile, and a target pile with no target lot.
          if (!Globals.bPolterListe)
            if (tbUmbuchLosVon.DbField.IsEmpty && !tbUmbuchPolterVon.DbField.IsEmpty ||
                !tbUmbuchLosBis.DbField.IsEmpty && tbUmbuchPolterBis.DbField.IsEmpty ||
              tbUmbuchLosBis.DbField.IsEmpty && !tbUmbuchPolterBis.DbField.IsEmpty)
            {
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Umbuchung", "Angaben zu ungenau, Umbuchung nicht möglich!"));

              // The source lot box is focused only when it sits on an overlay page rather than the
              // main page.
              if (tbUmbuchLosVon.Page != OverlayPage.MainPage)
                tbUmbuchLosVon.Focus();
              return;
            }

          // The target lot, if given, must already exist in the lot list; the scan works like the
          // lot check above.
          if (!tbUmbuchLosBis.DbField.IsEmpty)
          {
            Globals.theApp.dsLosdaten.MoveFirst();
            while (!Globals.theApp.dsLosdaten.Eof)
            {
              if (
              tbUmbuchLosBis.DbField.lVal
              ==
              Globals.theApp.dsLosdaten.Load("LOS").lVal)
                break;
              Globals.theApp.dsLosdaten.MoveNext();
            }
            if (Globals.theApp.dsLosdaten.Eof)
            {
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Umbuchung", "Los nicht vorhanden, Umbuchung nicht möglich!"));
              tbUmbuchLosBis.Focus();
              return;
            }
          }

          // Without pile-list mode the pile set is first reset to the piles of the current file
          // and the target lot, so the scan finds only piles of that lot. In pile-list mode the
          // set is scanned as it stands.
          if (!tbUmbuchPolterBis.DbField.IsEmpty)
          {
            if (!Globals.bPolterListe)
            {
              Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString()
                + " AND LOS = " + tbUmbuchLosBis.DbField.GetNoSpacesValue());
            }
            Globals.theApp.dsPolterdaten.MoveFirst();
            while (!Globals.theApp.dsPolterdaten.Eof)
            {
              if (
              tbUmbuchPolterBis.DbField.lVal
              ==
              Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
                break;
              Globals.theApp.dsPolterdaten.MoveNext();
            }
            // A missing target pile can be created on request; answering No or a failed NewPolter
            // stops the rebooking.
            if (Globals.theApp.dsPolterdaten.Eof)
            {

              if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Umbuchung", "Polter unter 'Ändern auf' existiert nicht! Polter nun neu anlegen?")) == DialogResult.No)
              {
                tbUmbuchPolterBis.Focus();
                return;
              }
              else
              {

                if (!NewPolter())
                  return;
              }

            }

            // After the scan the pile cursor rests on the matching record, so GRUPPE is read from
            // the target pile. A group that is set and differs from the first entry of
            // Globals.tcGRUPPE blocks the rebooking.
            if (!Globals.theApp.dsPolterdaten.Load("GRUPPE").IsEmpty
              && Globals.theApp.dsPolterdaten.Load("GRUPPE").strVal != Globals.tcGRUPPE[0])
            {
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Umbuchung", "Polter wird in anderer Erfassungsart verwendet, Umbuchung nicht möglich!"));
              tbUmbuchPolterBis.Focus();
              return;
            }
          }

          // All checks passed; Umbuchung carries out the rebooking.
          Umbuchung();

          return;
        case 13:
        case 5:
          {

            // The main product key is handled only for Hilf 5; case 13 goes straight to the add-on
            // keys below.
            if (Hilf == 5)
            {
              // When bGeoViewerOrig is set, every message here gets the configured product name as
              // a prefix.
              string spre = "";
              if (Globals.theApp.bGeoViewerOrig)
                spre = Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + ": ";

              if (tbPRODUCTKEY.Enabled)
              {
                if (!tbPRODUCTKEY.DbField.IsEmpty)
                {
                  // The typed key is compared in upper case with the generated license key, then
                  // with the second generated key. A match stores it as LIC3 and writes the
                  // registry license.
                  if (tbPRODUCTKEY.DbField.GetNoSpacesValue().ToUpper() == ClassDbAppBase.GetLicenseKey())
                  {
                    Globals.theApp.WriteKonfig("LIC3", tbPRODUCTKEY.DbField.GetNoSpacesValue().ToUpper());
                    Globals.theApp.ShowMessageOk(spre + Globals.theApp.GetKonfigString("Einstellungen", "Korrekte Lizenz."));
                    Globals.theApp.WriteRegistryLicense();
                  }
                  else
                    if (tbPRODUCTKEY.DbField.GetNoSpacesValue().ToUpper() == ClassDbAppBase.GetLicenseKeyAlgiz())
                  {
                    Globals.theApp.WriteKonfig("LIC3", tbPRODUCTKEY.DbField.GetNoSpacesValue().ToUpper());
                    Globals.theApp.ShowMessageOk(spre + Globals.theApp.GetKonfigString("Einstellungen", "Korrekte Lizenz."));
                    Globals.theApp.WriteRegistryLicense();
                  }
                  else
                      if (tbPRODUCTKEY.DbField.GetNoSpacesValue() == "473830" ||
                          tbPRODUCTKEY.DbField.GetNoSpacesValue() == "47380")
                  {
                    Globals.theApp.WriteKonfig("LIC3", tbPRODUCTKEY.DbField.GetNoSpacesValue());
                    // The typed GeoViewer key is kept in a local and written back after
                    // InitDialog, so the GeoViewer check further down still sees it.
                    string strProductKeyGeo = tbPRODUCTKEYGEO.DbField.GetNoSpacesValue();
                    InitDialog();
                    tbPRODUCTKEYGEO.SetValue(strProductKeyGeo);
                    Globals.theApp.ShowMessageOk(spre + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Hinweis wird bis Ablauf nicht angezeigt."));
                    Globals.theApp.WriteRegistryLicense();

                  }
                  else
                  {
                    Globals.theApp.ShowMessageOk(spre + Globals.theApp.GetKonfigString("Einstellungen", "Lizenz ungültig!"));
                    tbPRODUCTKEY.Focus();
                    return;
                  }
                }
              }
            }

            // FOM
            if (!tbPRODUCTKEYFOM.DbField.IsEmpty
                && tbPRODUCTKEYFOM.Enabled
                && tbPRODUCTKEYFOM.DbField.strVal != Globals.fomlicensereg)
            {
              // Either accepted full key clears fomerror; the demo codes set it to "Demoversion".
              if (tbPRODUCTKEYFOM.DbField.GetNoSpacesValue().ToUpper() == Globals.fomlicense ||
                  tbPRODUCTKEYFOM.DbField.GetNoSpacesValue().ToUpper() == Globals.fomlicenseAlgiz)
              {

                Globals.theApp.ShowMessageOk("Stammzahlerfassung: " + Globals.theApp.GetKonfigString("Einstellungen", "Korrekte Lizenz."));
                Globals.fomerror = null;
              }
              else
                  if (tbPRODUCTKEYFOM.DbField.GetNoSpacesValue() == "473830" ||
                      tbPRODUCTKEYFOM.DbField.GetNoSpacesValue() == "47380")
              {

                Globals.theApp.ShowMessageOk("Stammzahlerfassung: " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Hinweis wird bis Ablauf nicht angezeigt."));
                Globals.fomerror = "Demoversion";
              }
              else
              {
                Globals.theApp.ShowMessageOk("Stammzahlerfassung: " + Globals.theApp.GetKonfigString("Einstellungen", "Lizenz ungültig!"));
                tbPRODUCTKEYFOM.Focus();
                return;
              }

              // The trimmed box text is stored, not the no-spaces value used in the comparisons.
              Globals.theApp.WriteKonfig("LIC_FOM", tbPRODUCTKEYFOM.Text.Trim());

              // The key is also written under the current user's SOFTWARE branch, in a subkey of
              // "FOM" plus four characters from index 1 of the software version. For a version
              // string "X2.105" this gives "FOM2.10". Each opened key is closed, innermost first.
              Microsoft.Win32.RegistryKey rkSoftware = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE");

              Microsoft.Win32.RegistryKey rkIxrira = rkSoftware.CreateSubKey("Ixrira");
              Microsoft.Win32.RegistryKey rkMRNG = rkIxrira.CreateSubKey("MRNG");
              Microsoft.Win32.RegistryKey newrkGeoViewer = rkMRNG.CreateSubKey("FOM" + ClassAppBase.GetSwVersion().Substring(1, 4));
              newrkGeoViewer.SetValue("LIC3", tbPRODUCTKEYFOM.Text.Trim(), Microsoft.Win32.RegistryValueKind.String);
              newrkGeoViewer.Close();
              rkMRNG.Close();
              rkIxrira.Close();
              rkSoftware.Close();

            }

            // GeoViewer
            if (!tbPRODUCTKEYGEO.DbField.IsEmpty
                    && tbPRODUCTKEYGEO.Enabled
                    && tbPRODUCTKEYGEO.DbField.strVal != Globals.geoviewerlicensereg)
            {
              // Four keys are accepted as full GeoViewer licenses; both these and the demo codes
              // clear geoviewererror.
              if (tbPRODUCTKEYGEO.DbField.GetNoSpacesValue().ToUpper() == Globals.geoviewerlicense ||
                  tbPRODUCTKEYGEO.DbField.GetNoSpacesValue().ToUpper() == Globals.geoviewerlicenseplus ||
                  tbPRODUCTKEYGEO.DbField.GetNoSpacesValue().ToUpper() == Globals.geoviewerlicenseAlgiz ||
                  tbPRODUCTKEYGEO.DbField.GetNoSpacesValue().ToUpper() == Globals.geoviewerlicenseplusAlgiz)
              {

                Globals.theApp.ShowMessageOk("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Korrekte Lizenz."));
                Globals.geoviewererror = null;
              }
              else
                  if (tbPRODUCTKEYGEO.DbField.GetNoSpacesValue() == "473830" ||
                      tbPRODUCTKEYGEO.DbField.GetNoSpacesValue() == "47380")
              {

                Globals.theApp.ShowMessageOk("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Hinweis wird bis Ablauf nicht angezeigt."));
                Globals.geoviewererror = null;

              }
              else
              {
                Globals.theApp.ShowMessageOk("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Lizenz ungültig!"));
                tbPRODUCTKEYGEO.Focus();
                return;
              }

              // A changed GeoViewer key takes effect only after a restart, so the key is saved and
              // the program is ended here.
              Globals.theApp.WriteKonfig("LIC_GV", tbPRODUCTKEYGEO.Text.Trim());

              Globals.theApp.ShowMessageOk("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Zur Übernahme der Einstellungen wird Programm nun beendet, bitte neu starten!"));

              Globals.theApp.ProgrammBeenden();

            }
            else
              Globals.theApp.SwitchToForm(Globals.theApp.oldForm);

          }

          return;

        case 7:

        case 8:

        case 9:

          // Focus moves to the form before the header record is saved, and the saved data set is
          // dsKopfdaten.
          Focus();

          Globals.theApp.dsKopfdaten.SaveDs();

          Globals.theApp.SwitchToForm("FormAusdrMenu");

          return;

        case 10:

        case 11:

          Focus();

          // Hilf 10 fills the three closing text lines; Hilf 11 fills the five company header
          // lines. Both write into XML nodes that SaveXml then writes out.
          if (Hilf == 10)
          {
            node_ausdruck_abschlusstext_text1.InnerText = tbZeile1.DbField.GetNoSpacesValue();
            node_ausdruck_abschlusstext_text2.InnerText = tbZeile2.DbField.GetNoSpacesValue();
            node_ausdruck_abschlusstext_text3.InnerText = tbZeile3.DbField.GetNoSpacesValue();
          }

          if (Hilf == 11)
          {
            node_ausdruck_firmenkopf_text1.InnerText = tbZeile1.DbField.GetNoSpacesValue();
            node_ausdruck_firmenkopf_text2.InnerText = tbZeile2.DbField.GetNoSpacesValue();
            node_ausdruck_firmenkopf_text3.InnerText = tbZeile3.DbField.GetNoSpacesValue();
            node_ausdruck_firmenkopf_text4.InnerText = tbZeile4.DbField.GetNoSpacesValue();
            node_ausdruck_firmenkopf_text5.InnerText = tbZeile5.DbField.GetNoSpacesValue();
          }

          Globals.SaveXml();

          Globals.theApp.SwitchToForm("FormAusdrMenu");

          return;

        case 12:
          {
            Focus();

            // Updates the surcharge entry at index iZuAbschlag. Aktiv is stored as the text "True"
            // or "False", then the XML is saved and MoveNext steps on to the next entry.
            node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Aktiv").InnerText = chbZuAbAktiv.Checked ? "True" : "False";
            node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Name").InnerText = tbZuAbName.DbField.GetNoSpacesValue();
            node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Wert").InnerText = tbZuAbWert.DbField.GetNoSpacesValue();

            Globals.SaveXml();

            MoveNext();
          }
          return;

        case 16:
        case 15:
          {

            // Each printer setting follows the same pattern: an empty box leaves the stored value
            // unchanged, and a filled box creates the element under the settings node if it is
            // missing, then sets its text.
            if (!tbAusdruckDrucker.DbField.IsEmpty)
            {
              if (node_einstellungen.SelectSingleNode("Ausdruck-Drucker") == null)
              {
                var xmlNode = Globals.doc.CreateElement("Ausdruck-Drucker");
                node_einstellungen.AppendChild(xmlNode);
              }
              node_einstellungen.SelectSingleNode("Ausdruck-Drucker").InnerText = tbAusdruckDrucker.DbField.GetNoSpacesValue();
            }

            if (!tbAusdruckPort.DbField.IsEmpty)
            {
              if (node_einstellungen.SelectSingleNode("Ausdruck-Port") == null)
              {
                var xmlNode = Globals.doc.CreateElement("Ausdruck-Port");
                node_einstellungen.AppendChild(xmlNode);
              }
              node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText = tbAusdruckPort.DbField.GetNoSpacesValue();
            }

            if (!tbAusdruckBaud.DbField.IsEmpty)
            {
              if (node_einstellungen.SelectSingleNode("Ausdruck-Baud") == null)
              {
                var xmlNode = Globals.doc.CreateElement("Ausdruck-Baud");
                node_einstellungen.AppendChild(xmlNode);
              }
              node_einstellungen.SelectSingleNode("Ausdruck-Baud").InnerText = tbAusdruckBaud.DbField.GetNoSpacesValue();
            }

            if (!tbAusdruckAnzeige.DbField.IsEmpty)
            {
              if (node_einstellungen.SelectSingleNode("Ausdruck_anzeigen") == null)
              {
                var xmlNode = Globals.doc.CreateElement("Ausdruck_anzeigen");
                node_einstellungen.AppendChild(xmlNode);
              }

              node_einstellungen.SelectSingleNode("Ausdruck_anzeigen").InnerText = tbAusdruckAnzeige.DbField.GetNoSpacesValue();
              // The runtime flag is true only for the exact text "Ja"; any other text turns the
              // preview off.
              Globals.theApp.bAusdruckAnzeigen = node_einstellungen.SelectSingleNode("Ausdruck_anzeigen").InnerText == "Ja";
            }

            if (!tbAusdruckVariante.DbField.IsEmpty)
            {
              if (node_einstellungen.SelectSingleNode("Ausdruck-Variante") == null)
              {
                var xmlNode = Globals.doc.CreateElement("Ausdruck-Variante");
                node_einstellungen.AppendChild(xmlNode);
              }
              node_einstellungen.SelectSingleNode("Ausdruck-Variante").InnerText = tbAusdruckVariante.DbField.GetNoSpacesValue();
            }

            if (!tbAusdruckPolterdaten.DbField.IsEmpty)
            {
              if (node_einstellungen.SelectSingleNode("Ausdruck-Polterdaten") == null)
              {
                var xmlNode = Globals.doc.CreateElement("Ausdruck-Polterdaten");
                node_einstellungen.AppendChild(xmlNode);
              }
              node_einstellungen.SelectSingleNode("Ausdruck-Polterdaten").InnerText = tbAusdruckPolterdaten.DbField.GetNoSpacesValue();
            }

            Globals.SaveXml();
          }

          // Hilf selects the return target: 15 goes to FormFmenu, 16 to FormAusdrMenu.
          if (Hilf == 15)
            Globals.theApp.SwitchToForm("FormFmenu");

          if (Hilf == 16)
            Globals.theApp.SwitchToForm("FormAusdrMenu");

          return;

        case 17:

          strLoc = null;
          if (!tbLISTE2.DbField.IsEmpty)
          {
            strLoc = tbLISTE2.DbField.GetNoSpacesValue();
          }

          DateTime? dtMin;
          DateTime? dtMax;
          dtMin = null;
          dtMax = null;

          // Each date, if filled, is checked and normalised by CheckDatum through ref. The
          // normalised text is written back to the box before it is parsed, and an empty box
          // leaves its bound null.
          strSynDate = tbDATUM_VON.DbField.GetNoSpacesValue();
          if (strSynDate != "")
          {
            if (!(Globals.theApp.CheckDatum(ref strSynDate)))
            {
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Datum! (TT.MM.JJJJ)"));
              tbDATUM_VON.Focus();
              return;
            }
            else
            {
              tbDATUM_VON.SetValue(strSynDate);
              dtMin = DateTime.Parse(tbDATUM_VON.DbField.GetNoSpacesValue());
            }
          }
          strSynDate = tbDATUM_BIS.DbField.GetNoSpacesValue();
          if (strSynDate != "")
          {
            if (!(Globals.theApp.CheckDatum(ref strSynDate)))
            {
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Datum! (TT.MM.JJJJ)"));
              tbDATUM_BIS.Focus();
              return;
            }
            else
            {
              tbDATUM_BIS.SetValue(strSynDate);
              dtMax = DateTime.Parse(tbDATUM_BIS.DbField.GetNoSpacesValue());
            }
          }

          // Errors raised while opening the pile selection are caught; the wait cursor is reset
          // before the message so it does not stay on.
          try
          {
            Globals.theApp.SwitchToForm("FormSelPolter");
          }
          catch (Exception ex)
          {
            Globals.theApp.ShowWaitCursor(false);
            Globals.theApp.ShowMessageOk("Netlogistik-Fehler:\n" + ex.Message);
          }

          return;

        case 18:

          // The camera dialog reuses the printer boxes: the port box holds the photo resolution
          // and the baud box holds the frame rate.
          Globals.theApp.WriteKonfig("KAMERA", tbAusdruckPfad.DbField.GetNoSpacesValue());

          strCheckedOut = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText;
          // The resolution is saved and parsed only when it changed. Text "1280x720" gives an 'x'
          // at index 4, width 1280 from "1280" and height 720 from the 3 characters after it. Text
          // other than "maximal" with no 'x' becomes "maximal" in memory only.
          if (tbAusdruckPort.DbField.GetNoSpacesValue() != strCheckedOut)
          {

            Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText = tbAusdruckPort.DbField.GetNoSpacesValue();
            Globals.SaveXml();

            Globals.theApp.strFotoAufloesung = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText;
            if (Globals.theApp.strFotoAufloesung != "maximal")
            {
              i1 = Globals.theApp.strFotoAufloesung.ToLower().IndexOf('x');
              if (i1 > -1)
              {
                Globals.theApp.iFotoWidth = Globals.theApp.ConvertToInt(Globals.theApp.strFotoAufloesung.Substring(0, i1));
                Globals.theApp.iFotoHeight = Globals.theApp.ConvertToInt(
                  Globals.theApp.strFotoAufloesung.Substring(i1 + 1, Globals.theApp.strFotoAufloesung.Length - i1 - 1));
              }
              else
                Globals.theApp.strFotoAufloesung = "maximal";
            }
          }

          strCheckedIn = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Framerate").InnerText;
          // The frame rate is saved to the XML and copied to the runtime value only when it
          // differs from the stored one.
          if (tbAusdruckBaud.DbField.GetNoSpacesValue() != strCheckedIn)
          {

            Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Framerate").InnerText = tbAusdruckBaud.DbField.GetNoSpacesValue();
            Globals.SaveXml();

            Globals.theApp.strFotoFramerate = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Framerate").InnerText;

          }

          // The resolution text is also written to the configuration on every Enter, changed or
          // not.
          Globals.theApp.WriteKonfig("KAMERA-AUFLÖSUNG", tbAusdruckPort.DbField.GetNoSpacesValue());

          Globals.theApp.SwitchToForm("FormFmenu");

          return;

        case 21:
          {
            // Both dates are required and are parsed with German culture, so day comes before
            // month.
            if (tbDATUM_VON.DbField.IsEmpty)
            {
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
              tbDATUM_VON.Focus();
              return;
            }
            if (tbDATUM_BIS.DbField.IsEmpty)
            {
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
              tbDATUM_BIS.Focus();
              return;
            }

            int iZaehler = 0;

            da = DateTime.Parse(tbDATUM_VON.DbField.GetNoSpacesValue(), CultureInfo.GetCultureInfo("de-DE"));
            db = DateTime.Parse(tbDATUM_BIS.DbField.GetNoSpacesValue(), CultureInfo.GetCultureInfo("de-DE"));


            // First pass counts header records whose DATUM lies in the range; both bounds are
            // inclusive, so a list dated on either bound counts.
            Globals.theApp.dsKopfdaten.MoveFirst();
            while (!Globals.theApp.dsKopfdaten.Eof)
            {
              DateTime dtWert = DateTime.Parse(Globals.theApp.dsKopfdaten.Load("DATUM").GetFormatedValue(), CultureInfo.GetCultureInfo("de-DE"));
              if (
                dtWert >= da && dtWert <= db)
                iZaehler++;

              Globals.theApp.dsKopfdaten.MoveNext();
            }

            if (iZaehler > 0)
            {
              if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", iZaehler.ToString() + " Listen löschen?")) == DialogResult.Yes)
              {
                // Second pass deletes the matches. The cursor moves on only for records that are
                // kept; after a deletion the loop reads whatever record DeleteFileData leaves
                // current.
                Globals.theApp.dsKopfdaten.MoveFirst();
                while (!Globals.theApp.dsKopfdaten.Eof)
                {
                  DateTime dtWert = DateTime.Parse(Globals.theApp.dsKopfdaten.Load("DATUM").GetFormatedValue(), CultureInfo.GetCultureInfo("de-DE"));
                  if (
                      dtWert >= da && dtWert <= db
                    )
                    Globals.theApp.formSelFile.DeleteFileData();
                  else
                    Globals.theApp.dsKopfdaten.MoveNext();

                }
              }

              // The file list is opened after the count found matches, whether or not the user
              // confirmed the deletion.
              Globals.theApp.SwitchToForm("FormSelFile");

            }
            else
              Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Keine Listen gefunden!"));
          }
          return;

        case 30:

          // The user name and password are cleared before SaveCredentials, so the INI gets the
          // current server with empty login data. The new values are then copied into Globals for
          // the configuration and receive calls that follow, and the app restarts.
          Globals.theApp.formSelFile.Due(false, false, true);
          Globals.theApp.oldForm = null;

          Globals.netlogistikUsername = "";
          Globals.netlogistikPassword = "";

          SaveCredentials();

          Globals.netlogistikServer = tbService.DbField.GetNoSpacesValue();
          Globals.netlogistikUsername = tbUsername.DbField.GetNoSpacesValue();
          Globals.netlogistikPassword = tbPassword.DbField.GetNoSpacesValue();

          Globals.theApp.formSelFile.Konfig(true);
          Globals.theApp.formSelFile.Empfangen(true);

          Globals.theApp.formSelFile.RestartApp();

          return;


      }

    }


    /// <summary>
    /// Rewrites the INI file through a temporary copy. Every line that starts with the section
    /// header or one of the three keys is dropped, wherever it appears, and a fresh section is
    /// appended at the end. Kept lines lose trailing blanks and get CRLF endings in UTF-8.
    /// </summary>
    public void SaveCredentials()
    {

      string sFilename = Globals.inidatei + ".tmp";
      StreamReader srReadFile = new StreamReader(Globals.inidatei);
      StreamWriter swNewFile = new StreamWriter(sFilename, false, System.Text.Encoding.UTF8);
      string line = srReadFile.ReadLine();
      while (line != null)
      {
        // Each line is padded with 30 blanks so the fixed-length Substring calls work on short or
        // empty lines. "User=x" pads to at least 5 characters and is dropped; an empty line pads
        // to 30 blanks and is kept.
        if ((line + "                              ").Substring(0, 13) != "[Netlogistik]"
          && (line + "                              ").Substring(0, 5) != "Link="
          && (line + "                              ").Substring(0, 5) != "User="
          && (line + "                              ").Substring(0, 9) != "Passwort=")
          swNewFile.Write(line.TrimEnd() + "\r\n");

        line = srReadFile.ReadLine();
      }

      swNewFile.Write("[Netlogistik]\r\n");
      swNewFile.Write("Link=" + Globals.netlogistikServer + "\r\n");
      swNewFile.Write("User=" + Globals.netlogistikUsername + "\r\n");

      // When the password-in-hash flag is "1" the INI password stays empty; either way the
      // password is also stored encrypted in the configuration as PWD.
      if (Globals.netlogistikPasswordInHash == "1")
        swNewFile.Write("Passwort=\r\n");
      else
        swNewFile.Write("Passwort=" + Globals.netlogistikPassword + "\r\n");

      Globals.theApp.WriteKonfig("PWD", Globals.Crypt(Globals.netlogistikPassword));

      // Both streams are closed before the original is deleted and the temporary file is moved
      // into its place.
      swNewFile.Close();

      srReadFile.Close();

      File.Delete(Globals.inidatei);
      ClassAppBase.FileMove(sFilename, Globals.inidatei);
      File.Delete(sFilename);

    }


  }
}
