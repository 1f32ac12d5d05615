/*
 * Builds the choice lists that the shared selection keyboard shows when the user enters a field on
 * the settings form, and for some fields opens another form or reloads pile data instead.
 * FieldEntered is the entry point: it branches on the form mode Hilf and the field name. Most
 * branches replace the global arrays Globals.tcAUSWAHL (values) and Globals.tcAUSWAHL_Lang
 * (display texts), point keyb_auswahl at them and at its target edit box, reset it to page 1 and
 * repaint. In the device mode (Hilf 18), camera names and resolutions come either from the Windows
 * media frame API through UwpGetCameras and UwpGetResolutions or from DirectShow through
 * _CameraChoice, chosen by IsWindows8OrNewer. The pile branches build database filters whose lot
 * numbers pass through SqlZahl, and fill Globals.tcPOLTER and Globals.iPOLTER for the two pile
 * range keyboards.
 */
using GeoViewer;
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Threading.Tasks;
using System.Collections.Generic;
using Sense;
using System.ComponentModel;
using System.Windows.Forms;
using UwpCapture;
using Windows.Media.Capture.Frames;
using Camera_NET;
using DirectShowLib;

namespace Rundholz
{
    public partial class FormEinstellungen : FormDb
    {
        /// <summary>
        /// Fills both global choice arrays with the display names of the media frame source groups
        /// the system reports, in enumeration order. It does not touch the keyboard; FieldEntered
        /// wires that up after this task completes.
        /// </summary>
        private async Task UwpGetCameras()
        {
            
            // Removes every child control of gpCameraControl before the camera names are read
            // again.
            gpCameraControl.Children.Clear();
            MediaFrameSourceGroup[] mediacapDevices = await MediaFrameSourceGroup.FindAllAsync();
            // Both arrays get one slot more than there are devices, and the loop fills only
            // indices 0 to Length-1. With 2 devices each array has 3 entries, and the last one
            // stays null.
            Globals.tcAUSWAHL_Lang = new string[mediacapDevices.Length + 1];
            Globals.tcAUSWAHL = new string[mediacapDevices.Length + 1];
            for (int i = 0; i < mediacapDevices.Length; i++)
            {
                // The nested condition saves this device's name as the KAMERA setting only while
                // that setting is still empty, so a camera chosen earlier is kept. Devices with
                // any other name are only listed.
                if (mediacapDevices[i].DisplayName == "10.1 TPC")
                    if (Globals.theApp.ReadKonfig("KAMERA") == "")
                        Globals.theApp.WriteKonfig("KAMERA", mediacapDevices[i].DisplayName);
                // Value and display text are the same name here.
                Globals.tcAUSWAHL[i] = mediacapDevices[i].DisplayName.ToString();
                Globals.tcAUSWAHL_Lang[i] = mediacapDevices[i].DisplayName.ToString();
            }
        }

        /// <summary>
        /// Opens the camera whose display name matches the text in tbAusdruckPfad and returns its
        /// MJPEG resolutions as width and height pairs, in the order the camera lists them.
        /// </summary>
        private async Task<List<Resolution>> UwpGetResolutions()
        {
            MediaFrameSourceGroup[] mediacapDevices = await MediaFrameSourceGroup.FindAllAsync();
            // Stays 0 when no name matches, so the first device is used. With several matches the
            // last one wins, because the loop does not stop at the first.
            int iCurrentIndex = 0;
            if (mediacapDevices.Length > 0)
            {
                for (int i = 0; i < mediacapDevices.Length; i++)
                {
                    if (mediacapDevices[i].DisplayName == this.tbAusdruckPfad.Text)
                    {
                        iCurrentIndex = i;
                    }
                }
            }
            // Waits for InitializeAsync, then spins until the camera reports VideoProfileSupported,
            // so the method does not return until then.
            await UwpVideoCamera.InitializeAsync(mediacapDevices[iCurrentIndex].Id);
            while (!UwpVideoCamera.Camera.VideoProfileSupported)
            {
                // wait until camera is initialized
            }
            List<Resolution> resolutions = new List<Resolution>();
            // Each entry of MjpegResolutionList is a tuple whose Item1 is the width and Item2 the
            // height.
            for (int i = 0; i < UwpVideoCamera.Camera.MjpegResolutionList.Count; i++)
            {
                int iWidth = UwpVideoCamera.Camera.MjpegResolutionList[i].Item1;
                int iHeight = UwpVideoCamera.Camera.MjpegResolutionList[i].Item2;
                resolutions.Add(new Resolution { Width = iWidth, Height = iHeight });
            }
            return resolutions;
        }

        /// <summary>
        /// Turns user text into a number literal for the filter strings below. The text is parsed
        /// as a 64-bit integer in invariant culture and written back in canonical form; anything
        /// else returns the keyword NULL. NumberStyles.Integer accepts surrounding blanks and a
        /// leading sign, so " 042" gives "42" and "-7" gives "-7". Inputs like "4a", "1.5" or a
        /// value beyond the long range give "NULL".
        /// </summary>
        private static string SqlZahl(string wert)
        {
            long zahl;
            return long.TryParse(wert, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out zahl)
                ? zahl.ToString(System.Globalization.CultureInfo.InvariantCulture)
                : "NULL";
        }

        /// <summary>
        /// Receives the name of the field just entered without its tb prefix, since the edit box
        /// names are built as "tb" plus this name. The method is async void, so callers cannot
        /// await it, and the camera lists are set only after the device queries finish. Device mode
        /// (Hilf 18) and the other modes give some field names different meanings, so the list
        /// shown depends on both values.
        /// </summary>
        public override async void FieldEntered(String lastfield)
        {
            if (Hilf == 18) // Einstellungen-Geräte
            {
                if (lastfield == "AusdruckPfad")
                {
                    // An exception from the device query or from building the list is caught below
                    // and ignored. The keyboard is then not pointed at a new list.
                    try
                    {
                        // Picks the camera source: the Windows media frame API on Windows 8 or
                        // newer, otherwise DirectShow device enumeration through _CameraChoice.
                        if (Globals.theApp.IsWindows8OrNewer)
                        {
                            await this.UwpGetCameras();
                        }
                        else
                        {
                            _CameraChoice.UpdateDeviceList();
                            // Unlike the UWP path, these arrays have exactly one slot per
                            // DirectShow device.
                            Globals.tcAUSWAHL_Lang = new string[_CameraChoice.Devices.Count];
                            Globals.tcAUSWAHL = new string[_CameraChoice.Devices.Count];
                            for (int i = 0; i < _CameraChoice.Devices.Count; i++)
                            {
                                if (_CameraChoice.Devices[i].Name == "10.1 TPC")
                                    if (Globals.theApp.ReadKonfig("KAMERA") == "")
                                        Globals.theApp.WriteKonfig("KAMERA", _CameraChoice.Devices[i].Name);
                                Globals.tcAUSWAHL[i] = _CameraChoice.Devices[i].Name;
                                Globals.tcAUSWAHL_Lang[i] = _CameraChoice.Devices[i].Name;
                            }
                        }
                        Globals.theApp.keyboards.keyb_auswahl.EditBox = "tbAusdruckPfad";
                        Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                        Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                        // The page count is a ceiling division done with integers: (Length - 1) /
                        // page_length + 1. With 4 entries and a page length of 4 this gives 3 / 4
                        // + 1 = 1 page; with 5 entries it gives 4 / 4 + 1 = 2 pages.
                        Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                        Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                        Invalidate();
                    }
                    catch
                    {
                    }
                }
                // In device mode this field offers 5, 10, 15 and 30. Outside device mode the same
                // field name offers baud rates instead.
                if (lastfield == "AusdruckBaud")
                {
                    Globals.tcAUSWAHL_Lang = new String[] { "5", "10", "15", "30" };
                    Globals.tcAUSWAHL = new String[] { "5", "10", "15", "30" };
                    Globals.theApp.keyboards.keyb_auswahl.EditBox = "tbAusdruckBaud";
                    Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                    Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                    Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                    Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                    Invalidate();
                }
                // In device mode this field lists the resolutions of the camera named in
                // tbAusdruckPfad, so the camera field should be filled first. If no name matches,
                // both paths fall back to the first device.
                if (lastfield == "AusdruckPort")
                {
                    try
                    {
                        List<Resolution> resolutions;
                        if (Globals.theApp.IsWindows8OrNewer)
                        {
                            resolutions = await UwpGetResolutions();
                        }
                        else
                        {
                            _CameraChoice.UpdateDeviceList();
                            // Starts from the first DirectShow device and replaces it with each
                            // device whose name equals the camera field, so the last match is
                            // used.
                            IMoniker moniker = _CameraChoice.Devices[0].Mon;
                            foreach (DsDevice cam in _CameraChoice.Devices)
                            {
                                if (cam.Name == this.tbAusdruckPfad.Text) moniker = cam.Mon;
                            }
                            resolutions = new List<Resolution>();
                            // GetResolutionList is called again for the loop bound and again for
                            // each width and height, so the camera's list is queried three times
                            // per entry.
                            for (int i = 0; i < Camera_NET.Camera.GetResolutionList(moniker).Count; i++)
                            {
                                int iWidth = Camera_NET.Camera.GetResolutionList(moniker)[i].Width;
                                int iHeight = Camera_NET.Camera.GetResolutionList(moniker)[i].Height;
                                resolutions.Add(new Resolution { Width = iWidth, Height = iHeight });
                            }
                        }
                        // Sort uses the ordering that Resolution defines. The list is then copied
                        // from its end backwards: with 3 entries, slot 1 takes index 2, slot 2
                        // takes index 1 and slot 3 takes index 0. The element Sort puts last
                        // therefore appears first after the extra entry.
                        resolutions.Sort();
                        Globals.tcAUSWAHL_Lang = new string[resolutions.Count + 1];
                        Globals.tcAUSWAHL = new string[resolutions.Count + 1];
                        // Slot 0 holds an extra entry "maximal" ahead of the concrete sizes, which
                        // is why both arrays are one longer than the list. Every other entry is
                        // width, "x", height, for example 1280x720.
                        Globals.tcAUSWAHL[0] = "maximal";
                        Globals.tcAUSWAHL_Lang[0] = "maximal";
                        for (int i = 1; i <= resolutions.Count; i++)
                        {
                            Globals.tcAUSWAHL[i] = resolutions[resolutions.Count - i].Width.ToString() + "x" + resolutions[resolutions.Count - i].Height.ToString();
                            Globals.tcAUSWAHL_Lang[i] = resolutions[resolutions.Count - i].Width.ToString() + "x" + resolutions[resolutions.Count - i].Height.ToString();
                        }
                        Globals.theApp.keyboards.keyb_auswahl.EditBox = "tbAusdruckPort";
                        Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                        Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                        Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                        Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                        Invalidate();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // Outside device mode, LISTE2 takes its choices from formKopf.FillAuswahl, after
                // id_Los has been reset to 0.
                if (lastfield == "LISTE2")
                {
                    Globals.theApp.id_Los = 0;
                    Globals.theApp.formKopf.FillAuswahl(lastfield, null);

                    // If the global array is then null or empty, the field gets the keyb_alpha
                    // keyboard instead of the selection keyboard.
                    if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length != 0)
                    {
                        Globals.theApp.keyboards.keyb_auswahl.EditBox = "tb" + lastfield;
                        // Unlike the other fields, this one also swaps the text box's own keyboard
                        // and activates it through SetKeyboard.
                        tbLISTE2.Keyboard = Globals.theApp.keyboards.keyb_auswahl;
                        Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                        Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                        Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                        Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                        SetKeyboard(tbLISTE2.Keyboard);
                        Invalidate();
                    }
                    else
                    {
                        tbLISTE2.Keyboard = Globals.theApp.keyboards.keyb_alpha;
                        SetKeyboard(tbLISTE2.Keyboard);
                    }
                }
                // Waldort does not fill a list. It moves focus to another field depending on Hilf
                // (4 or 6), sets WOWahl to 5 and switches to FormSelWaldort.
                if (lastfield=="Waldort")
                {
                    if (Hilf==4) tbUmbuchHnrVon.Focus();
                    // In mode 6 the focus move is skipped when tbUmbuchLosVon.Page equals 32768.
                    if (Hilf==6)
                        if (tbUmbuchLosVon.Page !=32768) tbUmbuchLosVon.Focus();
                    // WOWahl is assigned before SwitchToForm, so it already holds 5 when that form
                    // is activated.
                    Globals.theApp.WOWahl = 5;
                    Globals.theApp.SwitchToForm("FormSelWaldort");
                }
                if (lastfield == "AusdruckDrucker")
                {
                    Globals.tcAUSWAHL_Lang = new String[] { "RTF-Datei", "PDF-Datei" };
                    Globals.tcAUSWAHL = new String[] { "RTF-Datei", "PDF-Datei" };
                    Globals.theApp.keyboards.keyb_auswahl.EditBox = "tbAusdruckDrucker";
                    Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                    Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                    Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                    Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                    Invalidate();
                }
                // Both arrays hold the same texts, so the stored value is the full label, such as
                // "COM6 - Bluetooth", and not just the port name.
                if (lastfield == "AusdruckPort")
                {
                    Globals.tcAUSWAHL_Lang = new String[] { "USB", "COM1 - seriell","COM2 - seriell","COM3 - seriell","COM4 - seriell","COM5 - seriell", "COM6 - Bluetooth", "COM7 - Bluetooth", "COM8 - Bluetooth" };
                    Globals.tcAUSWAHL = new String[] { "USB", "COM1 - seriell", "COM2 - seriell", "COM3 - seriell", "COM4 - seriell", "COM5 - seriell", "COM6 - Bluetooth", "COM7 - Bluetooth", "COM8 - Bluetooth" };
                    Globals.theApp.keyboards.keyb_auswahl.EditBox = "tbAusdruckPort";
                    Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                    Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                    Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                    Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                    Invalidate();
                }
                if (lastfield == "AusdruckBaud")
                {
                    // Outside device mode AusdruckBaud offers baud rates; value and label strings
                    // are identical.
                    Globals.tcAUSWAHL_Lang = new String[] { "9600", "19200", "38400", "115200" };
                    Globals.tcAUSWAHL = new String[] { "9600", "19200", "38400", "115200" };
                    Globals.theApp.keyboards.keyb_auswahl.EditBox = "tbAusdruckBaud";
                    Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                    Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                    Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                    Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                    Invalidate();
                }
                if (lastfield == "AusdruckAnzeige")
                {
                    Globals.tcAUSWAHL_Lang = new String[] { "Ja", "Nein" };
                    Globals.tcAUSWAHL = new String[] { "Ja", "Nein" };
                    Globals.theApp.keyboards.keyb_auswahl.EditBox = "tbAusdruckAnzeige";
                    Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                    Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                    Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                    Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                    Invalidate();
                }
                if (lastfield == "AusdruckVariante")
                {
                    Globals.tcAUSWAHL_Lang = new String[] { "1", "2" };
                    Globals.tcAUSWAHL = new String[] { "1", "2" };
                    Globals.theApp.keyboards.keyb_auswahl.EditBox = "tbAusdruckVariante";
                    Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                    Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                    Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                    Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                    Invalidate();
                }
                if (lastfield == "AusdruckPolterdaten")
                {
                    // Three choices whose value and label are identical, so the stored text is the
                    // word itself.
                    Globals.tcAUSWAHL_Lang = new String[] { "Nein", "Frage", "Ja" };
                    Globals.tcAUSWAHL = new String[] { "Nein", "Frage", "Ja" };
                    Globals.theApp.keyboards.keyb_auswahl.EditBox = "tbAusdruckPolterdaten";
                    Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                    Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                    Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                    Globals.theApp.keyboards.keyb_auswahl.act_page = 1;
                    Invalidate();
                }
                // Pile handling runs only while Globals.bPolterListe is false.
                if (!Globals.bPolterListe)
                {
                    if (lastfield=="UmbuchPolterVon")
                    {
                        if (!tbUmbuchLosVon.DbField.IsEmpty)
                        {
                            // Reloads pile data for the file id_File and the lot typed in
                            // tbUmbuchLosVon, then runs FillPolter. An empty lot field leaves the
                            // pile data untouched. The lot text passes through SqlZahl, so
                            // non-numeric input becomes LOS = NULL in the filter.
                            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + SqlZahl(tbUmbuchLosVon.DbField.GetNoSpacesValue()));
                            Globals.theApp.FillPolter();
                        }
                    }
                    if (lastfield=="UmbuchPolterBis")
                    {
                        if (!tbUmbuchLosBis.DbField.IsEmpty)
                        {
                            // Same as for the start pile, but the lot comes from tbUmbuchLosBis.
                            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + SqlZahl(tbUmbuchLosBis.DbField.GetNoSpacesValue()));
                            Globals.theApp.FillPolter();
                        }
                    }
                    if (lastfield == "POLTER_VON" || lastfield == "POLTER_BIS")
                    {
                        // Only the listed MANTEL edit modes build the pile list. In any other
                        // mode, entering these fields does nothing here.
                        switch (Hilf)
                        {
                            case (int)FormKopf.enumEdit.MANTEL:
                            case (int)FormKopf.enumEdit.MANTEL_N_KM:
                            case (int)FormKopf.enumEdit.MANTEL_N_SORTE:
                            case (int)FormKopf.enumEdit.MANTEL_N_SORT_KM:
                            case (int)FormKopf.enumEdit.MANTEL_EDV:
                                if (!tbLOS.DbField.IsEmpty)
                                {
                                    // The first query selects records of ID_TYPE 3 in file
                                    // dsKopfdaten.Identity for this lot whose POLTER is negative.
                                    // Their count is saved before the pile query replaces
                                    // dsPolterdaten, which filters by id_File and keeps only piles
                                    // that have a GRUPPE.
                                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.dsKopfdaten.Identity.ToString() + " AND ID_TYPE = 3 AND LOS = " + SqlZahl(tbLOS.DbField.GetNoSpacesValue()) + " AND POLTER < 0");
                                    int iCountMinus = Globals.theApp.dsManteldaten.RecordCount;
                                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + SqlZahl(tbLOS.DbField.GetNoSpacesValue()) + " AND GRUPPE IS NOT NULL");
                                    // The list size is the sum of both counts. With 2 negative
                                    // records and 5 grouped piles, iCount is 7: slots 0 and 1 hold
                                    // the negative values and slots 2 to 6 hold the piles.
                                    int iCount = Globals.theApp.dsPolterdaten.RecordCount + iCountMinus;
                                    Globals.tcPOLTER = new String[iCount];
                                    Globals.iPOLTER = new Int64[iCount];
                                    // Negative entries are read from the last record backwards
                                    // with MovePrev, so they appear in reverse record order.
                                    Globals.theApp.dsManteldaten.MoveLast();
                                    for (int i = 0; i < iCountMinus; i++)
                                    {
                                        Globals.tcPOLTER[i] = Globals.theApp.dsManteldaten.Load("POLTER").GetNoSpacesValue();
                                        Globals.iPOLTER[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("POLTER").lVal);
                                        Globals.theApp.dsManteldaten.MovePrev();
                                    }
                                    Globals.theApp.dsPolterdaten.MoveFirst();
                                    for (int i = iCountMinus; i < iCount; i++)
                                    {
                                        string sPolter1 = Globals.theApp.dsPolterdaten.Load("POLTER1").GetFormatedValue();
                                        // The label is the pile number, a blank, and at most the
                                        // first 24 characters of the formatted POLTER1 text. A
                                        // 30-character text is cut to 24; a 10-character text is
                                        // used whole.
                                        Globals.tcPOLTER[i] = Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue() + " " + sPolter1.Substring(0, Math.Min(24, sPolter1.Length));
                                        // iPOLTER runs parallel to tcPOLTER and holds the numeric
                                        // pile value for the same index.
                                        Globals.iPOLTER[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal);
                                        Globals.theApp.dsPolterdaten.MoveNext();
                                    }
                                    // The von and bis pile keyboards share the same two arrays;
                                    // each is reset to page 1 and paged with its own page_length.
                                    Globals.theApp.keyboards.keyb_kritpoltervon.act_page = 1;
                                    Globals.theApp.keyboards.keyb_kritpoltervon.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_kritpoltervon.page_length + 1;
                                    Globals.theApp.keyboards.keyb_kritpoltervon.text_array = Globals.tcPOLTER;
                                    Globals.theApp.keyboards.keyb_kritpoltervon.value_long_array = Globals.iPOLTER;
                                    Globals.theApp.keyboards.keyb_kritpolterbis.act_page = 1;
                                    Globals.theApp.keyboards.keyb_kritpolterbis.tot_pages = (Globals.tcPOLTER.Length - 1) / Globals.theApp.keyboards.keyb_kritpolterbis.page_length + 1;
                                    Globals.theApp.keyboards.keyb_kritpolterbis.text_array = Globals.tcPOLTER;
                                    Globals.theApp.keyboards.keyb_kritpolterbis.value_long_array = Globals.iPOLTER;
                                }
                                else
                                {
                                    // Without a lot, pile data is reloaded for lot 0 of the
                                    // current file and FillPolter runs instead of building the
                                    // list.
                                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = 0");
                                    Globals.theApp.FillPolter();
                                }
                                // The keyboard was drawn before the refill: its keys show the new piles.
                                Invalidate();
                                break;
                        }
                    }
                }
            }
        }
    }
}
