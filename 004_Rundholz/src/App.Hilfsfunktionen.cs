/*
 * Helpers of the application object shared by its forms. They build reduced "favourite" keyboards
 * from base keyboards and feed GPS-device and Windows location positions into the GPS form. They
 * also convert coordinates between degree strings and doubles, look up unit prices in the XML
 * configuration, read a value from CSV tables, and switch between lazily created forms. Settings
 * are stored row by row in the dsEinstellungen dataset through WriteKonfig and ReadKonfig;
 * ProgrammBeenden clears ACTIVE_FORM there before the null form switch saves via Sichern. Most
 * helpers reach shared state through Globals.theApp and Globals.node_konfig, so the configuration
 * must already be loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sense;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Reflection;
using System.ComponentModel.Design;
using System.Device.Location;
using TorveLin;
using TorveLin.IO;
using System.Drawing;
using SkiaSharp;
using System.Drawing.Imaging;

namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {

        /// <summary>
        /// Fills the four ref parameters with new keyboards. favkeyb keeps only those keys of
        /// basekeyb that are bound to the tbHA, tbHS or tbGKL fields or jump to them. The three
        /// selection keyboards keep only indexed entries and paging keys of their sources. Each new
        /// keyboard starts at x = 0 with iDefaultWidth and takes its top and height from its
        /// source.
        /// </summary>
        private void KonfigKeyboardFav(ClassKeyboard basekeyb, ref ClassKeyboard favkeyb, ClassKeyboard basekeybauswha, ref ClassKeyboard favkeybauswha, ClassKeyboard basekeybauswhs, ref ClassKeyboard favkeybauswhs, ClassKeyboard basekeybauswgkl, ref ClassKeyboard favkeybauswgkl)
        {
            // First pass only counts, so that the key array can be sized exactly before it is
            // filled.
            int j = 0;
            for (int i = 0; i < basekeyb.keys.Length; i++)
            {
                // A key whose Control and Jump both hit is counted only once, matching the
                // else-if chain of the second pass.
                if (basekeyb.keys[i].Control == "tbHA" || basekeyb.keys[i].Control == "tbHS" || basekeyb.keys[i].Control == "tbGKL")
                    j++;
                else if (basekeyb.keys[i].Jump == "tbHA" || basekeyb.keys[i].Jump == "tbHS" || basekeyb.keys[i].Jump == "tbGKL")
                    j++;
            }
            // The second pass must test exactly the same conditions in the same order as the
            // counting pass. Otherwise it would write past the end of the array or leave null
            // slots in it.
            ClassKey[] key = new ClassKey[j];

            j = 0;
            // Separate running counters give each favourite field its own IndexText sequence. For
            // example, the third tbHA key gets IndexText 2, however many tbHS or tbGKL keys came
            // between.
            int ha = 0, hs = 0, ghkl = 0;
            for (int i = 0; i < basekeyb.keys.Length; i++)
            {
                if (basekeyb.keys[i].Control == "tbHA")
                {
                    // The key is cloned so that renaming Control to the _Fav field leaves the base
                    // keyboard's keys unchanged.
                    key[j] = (ClassKey)basekeyb.keys[i].Clone();
                    key[j].Control = "tbHA_Fav";
                    key[j].IndexText = ha++;
                    j++;
                }
                else if (basekeyb.keys[i].Control == "tbHS")
                {
                    key[j] = (ClassKey)basekeyb.keys[i].Clone();
                    key[j].Control = "tbHS_Fav";
                    key[j].IndexText = hs++;
                    j++;
                }
                else if (basekeyb.keys[i].Control == "tbGKL")
                {
                    key[j] = (ClassKey)basekeyb.keys[i].Clone();
                    key[j].Control = "tbGKL_Fav";
                    key[j].IndexText = ghkl++;
                    j++;
                }
                else if (basekeyb.keys[i].Jump == "tbHA")
                {
                    // A key that only jumps into a field becomes the delete button for that
                    // favourite field. Jump is cleared so that pressing the button no longer moves
                    // focus.
                    key[j] = (ClassKey)basekeyb.keys[i].Clone();
                    key[j].Control = "btFavHaDel";
                    key[j].Jump = null;
                    j++;
                }
                else if (basekeyb.keys[i].Jump == "tbHS")
                {
                    key[j] = (ClassKey)basekeyb.keys[i].Clone();
                    key[j].Control = "btFavHsDel";
                    key[j].Jump = null;
                    j++;
                }
                else if (basekeyb.keys[i].Jump == "tbGKL")
                {
                    key[j] = (ClassKey)basekeyb.keys[i].Clone();
                    key[j].Control = "btFavGklDel";
                    key[j].Jump = null;
                    j++;
                }
            }
            favkeyb = new ClassKeyboard(this, 0, basekeyb.Top, iDefaultWidth, basekeyb.Height, key, Globals.theApp.keyboards.keyb_empty);


            // Selection keyboards use the same count-then-copy scheme. A key survives when its
            // Index is above -1 (a selectable entry) or when it is the page_up or page_down
            // control.
            int n = 0;
            for (int i = 0; i < basekeybauswha.keys.Length; i++)
                if (basekeybauswha.keys[i].Index > -1 || basekeybauswha.keys[i].Control == "page_up" || basekeybauswha.keys[i].Control == "page_down")
                    n++;
            ClassKey[] key1 = new ClassKey[n];
            n = 0;
            for (int i = 0; i < basekeybauswha.keys.Length; i++)
            {
                if (basekeybauswha.keys[i].Index > -1 || basekeybauswha.keys[i].Control == "page_up" || basekeybauswha.keys[i].Control == "page_down")
                {
                    key1[n] = (ClassKey)basekeybauswha.keys[i].Clone();
                    n++;
                }
            }
            // The copy reuses the source's text arrays, page_length and tot_pages, so its paging
            // matches the original keyboard. Its target field is tbHA.
            favkeybauswha = new ClassKeyboard(this, 0, basekeybauswha.Top, iDefaultWidth, basekeybauswha.Height, key1, basekeybauswha.text_array, basekeybauswha.value_text_array, "tbHA", basekeybauswha.page_length, basekeybauswha.tot_pages, Globals.theApp.keyboards.keyb_empty);

            n = 0;
            for (int i = 0; i < basekeybauswhs.keys.Length; i++)
                if (basekeybauswhs.keys[i].Index > -1 || basekeybauswhs.keys[i].Control == "page_up" || basekeybauswhs.keys[i].Control == "page_down")
                    n++;
            ClassKey[] key2 = new ClassKey[n];
            n = 0;
            for (int i = 0; i < basekeybauswhs.keys.Length; i++)
            {
                if (basekeybauswhs.keys[i].Index > -1 || basekeybauswhs.keys[i].Control == "page_up" || basekeybauswhs.keys[i].Control == "page_down")
                {
                    key2[n] = (ClassKey)basekeybauswhs.keys[i].Clone();
                    n++;
                }
            }
            favkeybauswhs = new ClassKeyboard(this, 0, basekeybauswhs.Top, iDefaultWidth, basekeybauswhs.Height, key2, basekeybauswhs.text_array, basekeybauswhs.value_text_array, "tbHS", basekeybauswhs.page_length, basekeybauswhs.tot_pages, Globals.theApp.keyboards.keyb_empty);

            n = 0;
            for (int i = 0; i < basekeybauswgkl.keys.Length; i++)
                if (basekeybauswgkl.keys[i].Index > -1 || basekeybauswgkl.keys[i].Control == "page_up" || basekeybauswgkl.keys[i].Control == "page_down")
                    n++;
            ClassKey[] key3 = new ClassKey[n];
            n = 0;
            for (int i = 0; i < basekeybauswgkl.keys.Length; i++)
            {
                if (basekeybauswgkl.keys[i].Index > -1 || basekeybauswgkl.keys[i].Control == "page_up" || basekeybauswgkl.keys[i].Control == "page_down")
                {
                    key3[n] = (ClassKey)basekeybauswgkl.keys[i].Clone();
                    n++;
                }
            }
            // Unlike the tbHA and tbHS copies, this keyboard takes both text arrays from
            // Globals.tcGKL instead of from its source keyboard.
            favkeybauswgkl = new ClassKeyboard(this, 0, basekeybauswgkl.Top, iDefaultWidth, basekeybauswgkl.Height, key3, Globals.tcGKL, Globals.tcGKL, "tbGKL", basekeybauswgkl.page_length, basekeybauswgkl.tot_pages, Globals.theApp.keyboards.keyb_empty);
        }


        public static void StopWebLine()
        {
        }

        /// <summary>
        /// Marks the GPS device as detected. It starts the device only when iGPS is 1, and a
        /// failing Start sets bGpsPortNotSet instead of letting the exception escape the event.
        /// </summary>
        private static void Devices_DeviceDetected(object sender, DeviceEventArgs e)
        {
            Globals.theApp.bGpsDetected = true;
            if (Globals.theApp.iGPS == 1)
            {
                try
                {
                    Globals.theApp.GpsDevice.Start();
                }
                catch (Exception)
                {
                    Globals.theApp.bGpsPortNotSet = true;
                }
            }
        }

        /// <summary>
        /// Positions are forwarded only while the GPS form exists, and only when they are valid.
        /// </summary>
        private void GpsDevice_PositionReceived(object sender, PositionEventArgs e)
        {
            if (Globals.theApp.formGps != null)
                if (!e.Position.IsInvalid)
                    Globals.theApp.formGps.PositionReceived(e);
        }

        /// <summary>
        /// On NoData, the watcher's current location is still pushed to the GPS form, with
        /// iSatellites set to int.MaxValue. The timer path uses a different value for that field.
        /// The Ready status needs no action here.
        /// </summary>
        void watcher_StatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            if (e.Status == GeoPositionStatus.NoData)
            {
                if (Globals.theApp.formGps != null)
                {
                    PositionEventArgs pos = new PositionEventArgs(new Position((Longitude)watcher.Position.Location.Longitude, (Latitude)watcher.Position.Location.Latitude));
                    Globals.theApp.formGps.iSatellites = int.MaxValue;
                    Globals.theApp.formGps.PositionReceived(pos);
                }
            }
            if (e.Status == GeoPositionStatus.Ready)
            {
                // alles ok
            }
        }

        /// <summary>
        /// The timer is enabled together with the watcher so that ticks start polling. Start(true)
        /// suppresses the location permission prompt.
        /// </summary>
        public void StartWatcher()
        {
            timerLocationSensor.Enabled = true;
            watcher.Start(true);
        }

        public void StopWatcher()
        {
            timerLocationSensor.Enabled = false;
            watcher.Stop();
        }

        /// <summary>
        /// Polls the watcher while it is Ready and the GPS form is open. lastrec holds whole
        /// seconds (Ticks / 10,000,000). If more than 5 s passed since the last handled tick, the
        /// watcher is replaced and the tick is skipped. Example: lastrec 1000 and now 1006 gives
        /// 1006 &gt; 1005, so the watcher restarts; now 1005 is not greater, so the position is
        /// delivered.
        /// </summary>
        private void timerLocationSensor_Tick(object sender, EventArgs e)
        {
            if (Globals.theApp.formGps != null)
            {
                if (watcher.Status == GeoPositionStatus.Ready)
                {
                    long actuallrec = DateTime.Now.Ticks / 10000000;
                    if (lastrec != 0)
                    {
                        if (actuallrec > lastrec + 5)
                        {
                            StopWatcher();
                            // The handler is detached before Dispose so the old watcher keeps no
                            // reference to it. The new watcher is subscribed before it starts, so
                            // its first status change is not missed.
                            watcher.StatusChanged -= watcher_StatusChanged;
                            watcher.Dispose();
                            watcher = new GeoCoordinateWatcher();
                            watcher.StatusChanged += watcher_StatusChanged;
                            StartWatcher();
                            // Resetting to 0 makes the next tick only record the time, so the gap
                            // is not measured against the dropped watcher.
                            lastrec = 0;
                            return;
                        }
                    }
                    lastrec = actuallrec;

                    PositionEventArgs pos = new PositionEventArgs(new Position((Longitude)watcher.Position.Location.Longitude, (Latitude)watcher.Position.Location.Latitude));
                    // The watcher's HorizontalAccuracy, cast to int, is stored in the form's
                    // iSatellites field.
                    Globals.theApp.formGps.iSatellites = (int)watcher.Position.Location.HorizontalAccuracy;
                    Globals.theApp.formGps.PositionReceived(pos);
                }
            }
        }
        // /////////////////////////////////////
        // KoordinateToDouble
        //
        // Parameter:		-		gültiger (und gerundeter) Koordinatenstring
        // /////////////////////////////////////
        public double KoordinateToDouble(string strKoordinate)
        {
            // Expects the fixed layout "DD MM SS.SS": degrees at 0–1, minutes at 3–4 and seconds
            // at 6–10. A shorter string makes Substring throw. Example: "48 30 15.00" gives 48 +
            // 30/60 + 15/3600 ≈ 48.504167.
            double xxx = Globals.theApp.ConvertToDouble(strKoordinate.Substring(0, 2));
            double yyy = Globals.theApp.ConvertToDouble(strKoordinate.Substring(3, 2));
            double zzz = Globals.theApp.ConvertToDouble(strKoordinate.Substring(6, 5));

            return xxx + yyy / 60 + zzz / 3600;
        }
        // /////////////////////////////////////
        // DoubleToKoordinate
        //
        // Parameter:		-		double Wert
        // /////////////////////////////////////
        public string DoubleToKoordinate(double dKoordinate)
        {
            // Inverse of KoordinateToDouble. The int casts truncate each part before the rest is
            // scaled by 60. Example: 48.504167 gives "48 ", then 0.504167 × 60 ≈ 30.25 gives "30
            // ", then 0.25 × 60 = 15 gives "15.00". The format pads the seconds to width 5 with an
            // invariant decimal point, which matches Substring(6, 5) when reading back.
            string strKoordinate = ((int)dKoordinate).ToString("00") + " ";
            dKoordinate -= (int)dKoordinate;
            dKoordinate *= 60;
            strKoordinate += ((int)dKoordinate).ToString("00") + " ";
            dKoordinate -= (int)dKoordinate;
            dKoordinate *= 60;
            strKoordinate += string.Format(CultureInfo.InvariantCulture, "{0,5:00.00}", dKoordinate);
            return strKoordinate;
        }

        public void GetEinzelpreis(string ha, string hs, string gkl, string stkl, int type, ref double preis, ref string einheit)
        {
            // Defaults used when no price entry matches: price 0, and "/" plus the configured
            // print text for "fm".
            preis = 0;
            einheit = "/" + GetKonfigString("Ausdruck","fm");

            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Preise") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Preise").SelectNodes("Preis") != null)
                {
                    XmlNodeList nl = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Preise").SelectNodes("Preis");
                    // Every Preis entry is tested, and a later match overwrites an earlier one, so
                    // the last match wins. An empty field acts as a wildcard. Stkl_von and
                    // Stkl_bis are compared by position in Globals.tcSTKL_KB via TextOffset, not
                    // by string order. For example, a range from the 2nd to the 4th list entry
                    // matches any stkl located between them in that list.
                    for (int i = 0; i < nl.Count; i++)
                    {
                        if ((nl[i].SelectSingleNode("Holzart").InnerText == "" || nl[i].SelectSingleNode("Holzart").InnerText == ha.Trim()) &&
                           (nl[i].SelectSingleNode("Holzsorte").InnerText == "" || nl[i].SelectSingleNode("Holzsorte").InnerText == hs.Trim()) &&
                           (nl[i].SelectSingleNode("Gueteklasse").InnerText == "" || nl[i].SelectSingleNode("Gueteklasse").InnerText == gkl.Trim()) &&
                           (nl[i].SelectSingleNode("Stkl_von").InnerText == "" || TextOffset(Globals.tcSTKL_KB, nl[i].SelectSingleNode("Stkl_von").InnerText) <= TextOffset(Globals.tcSTKL_KB, stkl)) &&
                           (nl[i].SelectSingleNode("Stkl_bis").InnerText == "" || TextOffset(Globals.tcSTKL_KB, nl[i].SelectSingleNode("Stkl_bis").InnerText) >= TextOffset(Globals.tcSTKL_KB, stkl)))
                        {
                            preis = Globals.theApp.ConvertToDouble(nl[i].SelectSingleNode("Preis").InnerText);
                            einheit = nl[i].SelectSingleNode("Einheit").InnerText;
                        }
                    }
                }
            }
            // For types 2 and 4, when there is no price or the unit is "/einh", the unit comes
            // from tcHS_Einheit for the matching Holzsorte. The last non-empty match wins, and the
            // price stays as it was.
            if ((preis == 0 || einheit == "/einh") && (type == 2 || type == 4))
            {
                for (int i = 0; i < Globals.tcHS.Length; i++)
                    if (Globals.tcHS[i].Trim() == hs.Trim())
                        if(Globals.tcHS_Einheit[i] != "")
                            einheit = "/" + Globals.tcHS_Einheit[i]; 
            }
        }

        public bool CheckDatum(int years, int anzahl)
        {
            return false;
        }

        public bool CheckDatum(int years)
        {
            return CheckDatum(years, 0);
        }

        /// <summary>
        /// CALLANIX mode: lists with the Netlogistik web service (ini USEWEBSERVICE), list number
        /// from the numbering/HABNR, user as LISTE5, presets from the server.
        /// </summary>
        public bool CALLANIX
        {
            get { return Globals.usewebservice; }
        }

        /// <summary>
        /// ACTIVE_FORM is cleared first so the stored setting no longer names a form. Switching to
        /// null then triggers the "_Auto_Ende" save. "shutdown /s /t 0" powers the machine off
        /// immediately, and only when herunterfahren1 is set.
        /// </summary>
        public void ProgrammBeenden()
        {
            WriteKonfig("ACTIVE_FORM", "");
            SwitchToForm((FormBase)null);
            if(Globals.herunterfahren1)
                System.Diagnostics.Process.Start("shutdown", "/s /t 0");
        }

        /// <summary>
        /// A null form means the program is leaving its forms, so the data is saved with
        /// "_Auto_Ende" before the base switch.
        /// </summary>
        public override void SwitchToForm(FormBase form)
        {
            if (form == null)
                Globals.theApp.Sichern(true, "_Auto_Ende");
            base.SwitchToForm(form);
        }

        /// <summary>
        /// Also saves on a null name, because the two-argument overload calls base.SwitchToForm
        /// directly and skips the override's save.
        /// </summary>
        public void SwitchToForm(string formname)
        {
            if (formname == null)
                Globals.theApp.Sichern(true, "_Auto_Ende");
            SwitchToForm(formname, null);
        }

        /// <summary>
        /// Maps a form name to its field, creating each form on first request and reusing it
        /// afterwards, so form state survives switches. A name not listed leaves obj null, and that
        /// null reaches base.SwitchToForm. Hilf is set only when a value is passed.
        /// </summary>
        public void SwitchToForm(string formname, int? hilf)
        {
            FormBase obj = null;
            switch (formname)
            {
                case "FormSelFile":
                    if (formSelFile == null)
                        formSelFile = new FormSelFile(this, 0);
                    obj = formSelFile;
                    break;
                case "FormSelLos":
                    if (formSelLos == null)
                        formSelLos = new FormSelLos(this, 0);
                    obj = formSelLos;
                    break;
                case "FormMain":
                    if (formMain == null)
                        formMain = new FormMain(this, 0);
                    obj = formMain;
                    break;
                case "FormFoto":
                    if (formFoto == null)
                        formFoto = new FormFoto(this, 0);
                    obj = formFoto;
                    break;
                case "FormFom":
                    if (formFom == null)
                        formFom = new FormFom(this, 0);
                    obj = formFom;
                    break;
                case "FormKopf":
                    if (formKopf == null)
                        formKopf = new FormKopf(this, 0);
                    obj = formKopf;
                    break;
                case "FormHolz":
                    if (formHolz == null)
                        formHolz = new FormHolz(this, 0);
                    obj = formHolz;
                    break;
                case "FormSelMantel":
                    if (formSelMantel == null)
                        formSelMantel = new FormSelMantel(this, 0);
                    obj = formSelMantel;
                    break;
                case "FormMantel":
                    if (formMantel == null)
                        formMantel = new FormMantel(this, 0);
                    obj = formMantel;
                    break;
                case "FormMantelBer":
                    if (formMantelBer == null)
                        formMantelBer = new FormMantelBer(this, 0);
                    obj = formMantelBer;
                    break;
                case "FormSelHoehe":
                    if (formSelHoehe == null)
                        formSelHoehe = new FormSelHoehe(this, 0);
                    obj = formSelHoehe;
                    break;
                case "FormSelStammzahl":
                    if (formSelStammzahl == null)
                        formSelStammzahl = new FormSelStammzahl(this, 0);
                    obj = formSelStammzahl;
                    break;
                case "FormHoehe":
                    if (formHoehe == null)
                        formHoehe = new FormHoehe(this, 0);
                    obj = formHoehe;
                    break;
                case "FormHoeheBer":
                    if (formHoeheBer == null)
                        formHoeheBer = new FormHoeheBer(this, 0);
                    obj = formHoeheBer;
                    break;
                case "FormEvalDisp":
                    if (formEvalDisp == null)
                        formEvalDisp = new FormEvalDisp(this, 0);
                    obj = formEvalDisp;
                    break;
                 case "FormUebersicht":
                    if (formUebersicht == null)
                        formUebersicht = new FormUebersicht(this, 0);
                    obj = formUebersicht;
                    break;
                case "FormSelVorbel":
                    if (formSelVorbel == null)
                        formSelVorbel = new FormSelVorbel(this, 0);
                    obj = formSelVorbel;
                    break;
                case "FormSelPolter":
                    if (formSelPolter == null)
                        formSelPolter = new FormSelPolter(this, 0);
                    obj = formSelPolter;
                    break;
                case "FormSelNf":
                    if (formSelNf == null)
                        formSelNf = new FormSelNf(this, 0);
                    obj = formSelNf;
                    break;
                case "FormPolter":
                    if (formPolter == null)
                        formPolter = new FormPolter(this, 0);
                    obj = formPolter;
                    break;
                case "FormNf":
                    if (formNf == null)
                        formNf = new FormNf(this, 0);
                    obj = formNf;
                    break;
                case "FormSelWaldort":
                    if (formSelWaldort == null)
                        formSelWaldort = new FormSelWaldort(this, 0);
                    obj = formSelWaldort;
                    break;
                case "FormWaldort":
                    if (formWaldort == null)
                        formWaldort = new FormWaldort(this, 0);
                    obj = formWaldort;
                    break;
                case "FormVorbel":
                    if (formVorbel == null)
                        formVorbel = new FormVorbel(this, 0);
                    obj = formVorbel;
                    break;
                case "FormEinstellungen":
                    if (formEinstellungen == null)
                        formEinstellungen = new FormEinstellungen(this, 0);
                    obj = formEinstellungen;
                    break;
                case "FormSysinfo":
                    if (formSysinfo == null)
                        formSysinfo = new FormSysinfo(this, 0);
                    obj = formSysinfo;
                    break;
                case "FormFmenu":
                    if (formFmenu == null)
                        formFmenu = new FormFmenu(this, 0);
                    obj = formFmenu;
                    break;
                case "FormAusdrMenu":
                    if (formAusdrMenu == null)
                        formAusdrMenu = new FormAusdrMenu(this, 0);
                    obj = formAusdrMenu;
                    break;
                 case "FormPreise":
                    if (formPreise == null)
                        formPreise = new FormPreise(this, 0);
                    obj = formPreise;
                    break;
                case "FormKontakte":
                    if (formKontakte == null)
                        formKontakte = new FormKontakte(this, 0);
                    obj = formKontakte;
                    break;
            }
            if (hilf != null)
                obj.Hilf = (int)hilf;
            base.SwitchToForm(obj);
        }

        /// <summary>
        /// Looks up a value in CSV tables in the Kubatur folder next to the executable. A file is
        /// used when its name before the first '.' contains holzart, compared case-insensitively;
        /// other files are still tried when one yields no match. m_iZDM records how far the lookup
        /// got: 1 no file, 2 file found, 3 length row found, 0 value found. With no match the
        /// method returns 0.
        /// </summary>
        public long CalcZDM(string holzart, long laenge, long dm)
        {
            long zdm = 0;

            // Zero length or diameter returns 0 and leaves m_iZDM at 1.
            m_iZDM = 1; 

            if (laenge == 0 || dm == 0)
                return 0;

            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\Kubatur";
            if (!Directory.Exists(path))
                return 0;

            DirectoryInfo di = new DirectoryInfo(path);
            foreach (FileInfo fi in di.GetFiles("*.csv"))
            {
                if (fi.Name.Substring(0, fi.Name.IndexOf('.')).ToUpper().Contains(holzart.ToUpper()))
                {
                    m_iZDM = 2; 

                    string line;
                    using (TextReader reader = new StreamReader(fi.FullName, Encoding.Default))
                    {
                        int linenr = 0;
                        // The header supplies up to 200 diameters. Column k of a data row is
                        // matched against durchmesser[k].
                        long[] durchmesser = new long[200];
                        while ((line = reader.ReadLine()) != null)
                        {
                            linenr++;
                            if (linenr == 1)
                            {
                                int k = 0;
                                // The header's first column is dropped so that k = 0 refers to the
                                // first diameter column, aligned with the data cells after each
                                // row's length column.
                                int pos = line.IndexOf(';');
                                if (pos >= 0)
                                    line = line.Remove(0, pos + 1);

                                while ((pos = line.IndexOf(';')) >= 0)
                                {
                                    durchmesser[k++] = Globals.theApp.ConvertToLong(line.Substring(0, pos));
                                    line = line.Remove(0, pos + 1);
                                }
                                if (line != "")
                                    durchmesser[k] = Globals.theApp.ConvertToLong(line);
                            }
                            else
                            {
                                int pos = line.IndexOf(';');
                                long len = 0;
                                if (pos >= 0)
                                {
                                    // Commas become dots before parsing. The header's diameters
                                    // get no such replacement and go through ConvertToLong.
                                    line = line.Replace(",", ".");
                                    // The length is scaled by 10 and rounded. Example: a cell read
                                    // as 4.49999 gives 44.9999 + 0.5 = 45.4999, which truncates to
                                    // 45 and is then compared with laenge.
                                    len = (long)(Globals.theApp.ConvertToDouble(line.Substring(0, pos)) * 10 + 0.5); // gerundet
                                    line = line.Remove(0, pos + 1);
                                }
                                if (len == laenge)
                                {
                                    m_iZDM = 3;
                                    int k = 0;
                                    long calc;
                                    while ((pos = line.IndexOf(';')) >= 0)
                                    {
                                        // Table values are scaled by 100 and rounded. Example:
                                        // 0.37 gives 37.
                                        calc = (long)(Globals.theApp.ConvertToDouble(line.Substring(0, pos)) * 100 + 0.5); // gerundet
                                        line = line.Remove(0, pos + 1);
                                        if (durchmesser[k] == dm)
                                        {
                                            zdm = calc;
                                            m_iZDM = 0;
                                            reader.Close(); // waere sonst gesperrt
                                            return zdm;
                                        }
                                        k++;
                                    }
                                    // The last cell has no trailing ';', so it is checked after
                                    // the loop using the current k.
                                    if (line != "")
                                    {
                                        if (durchmesser[k] == dm)
                                        {
                                            calc = (long)(Globals.theApp.ConvertToDouble(line) * 100 + 0.5); // gerundet
                                            zdm = calc;
                                            m_iZDM = 0;
                                            reader.Close(); // waere sonst gesperrt
                                            return zdm;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return zdm;
        }

        /// <summary>
        /// Each line removes at most the first matching direct child of xmlnode; deeper descendants
        /// are not touched. HS_HAUPT is tested twice, so up to two of those are removed.
        /// </summary>
        public void RemoveXmlTags(ref XmlNode xmlnode)
        {
            if (xmlnode.SelectSingleNode("SORT_STAT") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SORT_STAT"));
            if (xmlnode.SelectSingleNode("ABZUG_CM") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("ABZUG_CM"));
            if (xmlnode.SelectSingleNode("ABZUG_PER") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("ABZUG_PER"));
            if (xmlnode.SelectSingleNode("ABZUG_TYPE") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("ABZUG_TYPE"));
            if (xmlnode.SelectSingleNode("HS_HAUPT") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HS_HAUPT"));
            if (xmlnode.SelectSingleNode("Schaetz") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("Schaetz"));
            if (xmlnode.SelectSingleNode("HS_HAUPT") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HS_HAUPT"));
            if (xmlnode.SelectSingleNode("DU_MARK") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("DU_MARK"));
            if (xmlnode.SelectSingleNode("HNRSET") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HNRSET"));
            if (xmlnode.SelectSingleNode("HNR_LAST") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HNR_LAST"));
            if (xmlnode.SelectSingleNode("HNR_ON") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HNR_ON"));
            if (xmlnode.SelectSingleNode("AUTO_VB") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("AUTO_VB"));
            if (xmlnode.SelectSingleNode("SEL_LOS") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_LOS"));
            if (xmlnode.SelectSingleNode("SEL_POL") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_POL"));
            if (xmlnode.SelectSingleNode("SEL_WO") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_WO"));
            if (xmlnode.SelectSingleNode("SEL_VB") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_VB"));
            if (xmlnode.SelectSingleNode("SEL_MV") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_MV"));
            if (xmlnode.SelectSingleNode("SEL_HV") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_HV"));
            if (xmlnode.SelectSingleNode("RECHNUNG") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("RECHNUNG"));
            if (xmlnode.SelectSingleNode("LIEFERSCHEIN") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("LIEFERSCHEIN"));
            if (xmlnode.SelectSingleNode("GUTSCHRIFT") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("GUTSCHRIFT"));
        }

        /// <summary>
        /// GetElementsByTagName returns a live list, so removing nlist[0] shrinks it. Looping until
        /// Count is 0 removes every element with that name at any depth.
        /// </summary>
        private void RemoveXmlTag(ref XmlDocument xmldoc, string tag)
        {
            XmlNodeList nlist = xmldoc.GetElementsByTagName(tag);

            while (nlist.Count > 0)
            {
                nlist[0].ParentNode.RemoveChild(nlist[0]);
            }
        }

        /// <summary>
        /// Unlike the node overload, this removes every occurrence anywhere in the document, and it
        /// also covers SEL_NF.
        /// </summary>
        public void RemoveXmlTags(ref XmlDocument xmldoc)
        {
            RemoveXmlTag(ref xmldoc, "SORT_STAT");
            RemoveXmlTag(ref xmldoc, "ABZUG_CM");
            RemoveXmlTag(ref xmldoc, "ABZUG_PER");
            RemoveXmlTag(ref xmldoc, "ABZUG_TYPE");
            RemoveXmlTag(ref xmldoc, "HS_HAUPT");
            RemoveXmlTag(ref xmldoc, "Schaetz");
            RemoveXmlTag(ref xmldoc, "HS_HAUPT");
            RemoveXmlTag(ref xmldoc, "DU_MARK");
            RemoveXmlTag(ref xmldoc, "HNRSET");
            RemoveXmlTag(ref xmldoc, "HNR_LAST");
            RemoveXmlTag(ref xmldoc, "HNR_ON");
            RemoveXmlTag(ref xmldoc, "AUTO_VB");
            RemoveXmlTag(ref xmldoc, "SEL_LOS");
            RemoveXmlTag(ref xmldoc, "SEL_POL");
            RemoveXmlTag(ref xmldoc, "SEL_NF");
            RemoveXmlTag(ref xmldoc, "SEL_WO");
            RemoveXmlTag(ref xmldoc, "SEL_VB");
            RemoveXmlTag(ref xmldoc, "SEL_MV");
            RemoveXmlTag(ref xmldoc, "SEL_HV");
            RemoveXmlTag(ref xmldoc, "RECHNUNG");
            RemoveXmlTag(ref xmldoc, "LIEFERSCHEIN");
            RemoveXmlTag(ref xmldoc, "GUTSCHRIFT");
        }

        /// <summary>
        /// Scans dsEinstellungen for the first row whose NAME, read through GetNoSpacesValue,
        /// equals name, then updates its WERT and saves. When the scan reaches Eof without a match,
        /// NAME and WERT are filled and saved with SaveDs, which is how a setting gets its first
        /// row.
        /// </summary>
        public void WriteKonfig(string name, string wert)
        {
            dsEinstellungen.MoveFirst();
            while (!dsEinstellungen.Eof)
            {
                if (dsEinstellungen.Load("NAME").GetNoSpacesValue() == name)
                {
                    dsEinstellungen.Read();
                    dsEinstellungen.Field("WERT").strVal = wert;
                    dsEinstellungen.SaveDs();
                    return;
                }
                dsEinstellungen.MoveNext();
            }
            dsEinstellungen.Field("NAME").strVal = name;
            dsEinstellungen.Field("WERT").strVal = wert;
            dsEinstellungen.SaveDs();
        }

        /// <summary>
        /// Same lookup and save as the string overload. A null value is stored as an empty string,
        /// and any other value as its decimal text.
        /// </summary>
        public void WriteKonfig(string name, long? wert)
        {
            dsEinstellungen.MoveFirst();
            while (!dsEinstellungen.Eof)
            {
                if (dsEinstellungen.Load("NAME").GetNoSpacesValue() == name)
                {
                    dsEinstellungen.Read();
                    if (wert == null)
                        dsEinstellungen.Field("WERT").strVal = "";
                    else
                        dsEinstellungen.Field("WERT").strVal = wert.ToString();
                    dsEinstellungen.SaveDs();
                    return;
                }
                dsEinstellungen.MoveNext();
            }
            dsEinstellungen.Field("NAME").strVal = name;
            if (wert == null)
                dsEinstellungen.Field("WERT").strVal = "";
            else
                dsEinstellungen.Field("WERT").strVal = wert.ToString();
            dsEinstellungen.SaveDs();
        }

        /// <summary>
        /// Returns WERT of the first row named name. An unknown name is written with an empty value
        /// so the row exists next time, and "" is returned. Any exception is swallowed, and "" is
        /// returned as well.
        /// </summary>
        public string ReadKonfig(string name)
        {
            try
            {
                dsEinstellungen.MoveFirst();
                while (!dsEinstellungen.Eof)
                {
                    if (dsEinstellungen.Load("NAME").GetNoSpacesValue() == name)
                    {
                        return dsEinstellungen.Load("WERT").GetNoSpacesValue();
                    }
                    dsEinstellungen.MoveNext();
                }
                WriteKonfig(name, "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Reads the colour text from Oberflaeche/Allgemein/Farben/Buttons/&lt;node&gt;. Any
        /// missing node on that path throws a NullReferenceException.
        /// </summary>
        public Color GetButtonBackground(string node)
        {
            XmlNode nodeOberflaeche = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Farben");
            return GetColor(nodeOberflaeche.SelectSingleNode("Buttons").SelectSingleNode(node).InnerText);
        }

        /// <summary>
        /// Every dataset is released before the base class closes the connection.
        /// </summary>
        public void CloseConnection()
        {
            dsKonfigAllgemein.Release();
            dsEinstellungen.Release();
            dsKopfdaten.Release();
            dsLosdaten.Release();
            dsWaldortdaten.Release();
            dsPolterdaten.Release();
            dsNFdaten.Release();
            dsVorbeldaten.Release();
            dsHolzdaten.Release();
            dsManteldaten.Release();
            dsHoehedaten.Release();
            dsSektionsdaten.Release();
            dsPreisdaten.Release();
            dsGeoobjekte.Release();

            base.CloseConnection();
        }

        /// <summary>
        /// Works on Globals.backuppath. It removes the first provider.Length characters and then
        /// one leading '/'. Example: provider "abc" and a backup path of "abc/data" give "data".
        /// </summary>
        public string ExtractDir(string provider, string path)
        {
            path = Globals.backuppath.Replace('\\', '/');
            path = Globals.backuppath.Remove(0, provider.Length);
            if (path != "")
                if (path[0] == '/')
                    path = path.Remove(0, 1);

            return path;
        }

        /// <summary>
        /// Only a backup path on D:\ while D:\ does not exist triggers the question. On Yes, the
        /// path is cut to its part after the last strSlash, the Datensicherung line of the ini file
        /// is rewritten, and the directory is created under inipath.
        /// </summary>
        public void CheckIfSdCardExists()
        {
            bool del = false;
            if (Globals.backuppath.ToUpper().Contains(@"D:\"))
                if (!Directory.Exists(@"D:\"))
                    del = true;
            if (del)
                if (ShowMessageYesNo1(GetKonfigString("Allgemein", "Keine Speicherkarte gefunden, Sicherungsort auf Programmverzeichnis ändern?")) == DialogResult.Yes)
                {
                    int ende;
                    if ((ende = Globals.backuppath.LastIndexOf(Globals.strSlash)) != -1)
                    {
                        Globals.backuppath = Globals.backuppath.Remove(0, ende + 1);

                        string datei_tmp = Globals.inidatei + ".tmp";

                        // The ini file is copied line by line into a temporary file. That file
                        // then replaces the original once both streams are closed.
                        StreamReader sr = new StreamReader(Globals.inidatei);
                        StreamWriter sw = new StreamWriter(datei_tmp, false, Encoding.UTF8);

                        String line = sr.ReadLine();
                        while (line != null)
                        {
                            // Padding with spaces keeps Substring(0, 15) from throwing on short
                            // lines. TrimEnd strips the padding again when the line is written.
                            line += "                              ";
                            if (line.Substring(0, 15) == "Datensicherung=")
                                line = "Datensicherung=" + Globals.backuppath;
                            sw.Write(line.TrimEnd() + "\r\n");
                            line = sr.ReadLine();
                        }
                        sw.Close();
                        sr.Close();
                        File.Delete(Globals.inidatei);
                        FileMove(datei_tmp, Globals.inidatei);
                        File.Delete(datei_tmp);

                        // The remaining last path part is combined with inipath, so backups move
                        // under the ini file's directory.
                        Globals.backuppath = Path.Combine(Globals.inipath, Globals.backuppath);
                        try
                        {
                            Directory.CreateDirectory(Globals.backuppath);
                        }
                        catch (Exception e1)
                        {
                            // A failed creation is logged and shown to the user, not rethrown.
                            // Globals.backuppath keeps the new value either way.
                            Globals.WriteLog(e1.Message);
                            Globals.theApp.ShowMessageOk(GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.backuppath));
                        }
                    }
                }
        }

        public void CopyFileToSmb(string src, string destpath)
        {
        }
    }
}
