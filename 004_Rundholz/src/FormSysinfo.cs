/*
 * Shows the device's system information: software version, license state of the main app and
 * optionally of GeoViewer, hardware ID, device serial number, battery charge, plus a button
 * leading to the settings form. The constructor only positions the labels for landscape or
 * portrait. InitDialog, which overrides the base form's hook, builds all label texts from
 * configuration strings and license values held in Globals.theApp. ClassDbAppBase.MySerialNumber
 * drives both steps: when it is null, the serial row is hidden and the rows below it move up.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Resco.Controls.OutlookControls;
using Sense;

namespace Rundholz
{
    /// <summary>
    /// Zusammenfassung für FormSysinfo.
    /// </summary>
    public partial class FormSysinfo : Sense.FormKeyb
    {
        #region Constructor

        //constructor
        public FormSysinfo(Sense.ClassAppBase app, int theme)
            : base(app, theme)
        {
            // The labels and button are created here, so every property assignment below must come
            // after this call.
            InitializeComponent();

            ShowCloseButton = Globals.theApp.bShowClose;


            // Init the buttons
            iconForm.BackgroundImage = Globals.theApp.bmpInfo;
            btAktivieren.ImageDefault = Globals.theApp.bmpKey;
            lbHeader.Text = Globals.theApp.GetKonfigString("Systeminfo", "Systeminfo");

            // Hintergrund aus dem Menü
            btAktivieren.ImageBackground = Globals.theApp.GetButtonBackground("Lizensierung");

            // y is the running top edge of the next row. Landscape example with a serial number:
            // software 50, license 100, serial 150, hardware 200, battery 250. Without one,
            // hardware lands on 150 over the hidden serial label, and battery on 200.
            int y;
            if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Landscape)
            {
                y = 50;
                lbSoftware.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                y += 50;
                lbLizenz.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                y += 50;
                lbSerial.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                // The step is skipped when there is no serial number, so the hardware row takes
                // the place of the hidden serial row.
                if (ClassDbAppBase.MySerialNumber != null) y += 50;
                lbHardware.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                y += 50;
                lbAkku.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                btAktivieren.Bounds = new System.Drawing.Rectangle(450, 400, 125, 125);            
            }
            else
            {
                // Portrait rows are 55 high and 80 apart because InitDialog splits each text over
                // two lines with "\r\n".
                y = 90;
                lbSoftware.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                y += 80;
                if (Globals.theApp.bGeoViewerOrig)
                {
                    // With GeoViewer, InitDialog appends a third line to the license text, so this
                    // row is taller and the next step is larger.
                    lbLizenz.Bounds = new System.Drawing.Rectangle(0, y, 1024, 82);
                    y += 107;
                }
                else
                {
                    lbLizenz.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                    y += 80;
                }
                lbSerial.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                if (ClassDbAppBase.MySerialNumber != null) y += 80;
                lbHardware.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                y += 80;
                lbAkku.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                btAktivieren.Bounds = new System.Drawing.Rectangle(230, 780, 140, 150);
            }

            // The serial label is never given text when there is no serial number; hiding it also
            // keeps it from covering the hardware label placed at the same spot.
            if (ClassDbAppBase.MySerialNumber == null) lbSerial.Visible = false;

            btAktivieren.Text = Globals.theApp.GetKonfigString("Systeminfo", "Lizenzierung");

        }

        #endregion

        public override void InitDialog()
        {
            base.InitDialog();

            //set keyboard buttons
            SetKeyboard(Globals.theApp.keyboards.keyb_empty);

            // Lizenz
            string text = "";
            // b notes a match with the alternative license key, which is checked only when a
            // device serial number exists. A LIC3 match with either key counts as a full version.
            bool b = false;
            if (ClassDbAppBase.MySerialNumber != null)
                if (Globals.theApp.ReadKonfig("LIC3") == ClassDbAppBase.GetLicenseKeyAlgiz())
                    b = true;
            if ((Globals.theApp.ReadKonfig("LIC3") == ClassDbAppBase.GetLicenseKey()) || b)
            {
                // Sonderlösung Bayern oder Hessen:
                if (Globals.theApp.ReadKonfig("LIC4") == "AELF Bayern")
                    text = "Vollversion AELF Bayern";
                else if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
                    text = "Lizenz ZenbeTra";
                else
                    text = Globals.theApp.GetKonfigString("Einstellungen", "Vollversion");
            }
            else
            {
                long days;
                // These two LIC3 values overwrite the shared iTrial with 30 or 15 days; any other
                // value keeps the current iTrial. The change stays in Globals.theApp after the
                // form closes.
                if (Globals.theApp.ReadKonfig("LIC3") == "473830") Globals.theApp.iTrial = 30;
                if (Globals.theApp.ReadKonfig("LIC3") == "47380") Globals.theApp.iTrial = 15;
                // Remaining demo days. Example: iTrial 30 and lDaysLeft 28 give 2, which uses the
                // plural text "Demoversion (2 Tage)"; 1 uses the singular text, and 0 or less
                // reports the demo period as expired.
                days = Globals.theApp.iTrial - Globals.theApp.lDaysLeft;

                if (days < 1) text = Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen");
                else if (days == 1) text = "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace("xxx", days.ToString());
                else text = "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace("xxx", days.ToString());
            }

            // GeoViewer
            string s = "";
            // s stays empty unless GeoViewer is in use. An error text without "Demoversion", or a
            // caption other than "basis" or "plus", also leaves it empty.
            if (Globals.theApp.bGeoViewerOrig)
            {
                if (Globals.geoviewererror != null)
                {
                    if (Globals.geoviewererror.Contains("Demoversion"))
                    {
                        if (Globals.geoviewererror == "Demoversion (Demo-Zeitraum abgelaufen)") 
                            s = Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen");
                        else
                        {
                            // The number is parsed only to pick singular or plural; the raw
                            // geoviewerdays string is what goes into the text.
                            if (Globals.theApp.ConvertToInt(Globals.geoviewerdays) == 1)
                                s = Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace("xxx", Globals.geoviewerdays);
                            else
                                s = Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace("xxx", Globals.geoviewerdays);
                        }
                    }
                }
                else
                {
                    // With no GeoViewer error, the caption of the GeoViewer form selects which
                    // full-version text is shown.
                    if (Globals.theApp.formGeoViewer.strCaption == "basis")
                    {
                        if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra") s = Globals.theApp.GetKonfigString("Einstellungen", "Lizenz ZenbeTra");
                        else s = Globals.theApp.GetKonfigString("Einstellungen", "Basis-Vollversion");
                    }
                    if (Globals.theApp.formGeoViewer.strCaption == "plus")
                    {
                        s = Globals.theApp.GetKonfigString("Einstellungen", "Plus-Vollversion");
                    }
                }                
            }
            
            // Landscape puts each caption and its value on one line, separated by a space;
            // portrait puts the value on a second line to fit the taller rows.
            if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Landscape)
            {
                lbSoftware.Text =
                Globals.theApp.GetKonfigString("Systeminfo", "Software:") + " "
                + Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + " "
                + Globals.theApp.GetAssemblyVersion();

                lbLizenz.Text =
                Globals.theApp.GetKonfigString("Systeminfo", "Lizenz:") + " "
                + Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + ": " + text;
                if (Globals.theApp.bGeoViewerOrig) lbLizenz.Text += ", GeoViewer: " + s;

                lbHardware.Text =
                Globals.theApp.GetKonfigString("Systeminfo", "Hardware-ID:") + " "
                + ClassDbAppBase.SerialNumber;
                // Without a serial number, lbSerial keeps its designer text, but it is hidden.
                if (ClassDbAppBase.MySerialNumber != null) lbSerial.Text =
                    Globals.theApp.GetKonfigString("Systeminfo", "Geräte S/N:") + " "
                    + ClassDbAppBase.MySerialNumber;

            }
            else
            {
                lbSoftware.Text =
                Globals.theApp.GetKonfigString("Systeminfo", "Software:") + "\r\n"
                + Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + " "
                + Globals.theApp.GetAssemblyVersion();

                lbLizenz.Text =
                Globals.theApp.GetKonfigString("Systeminfo", "Lizenz:") + "\r\n"
                + Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + ": " + text;
                if (Globals.theApp.bGeoViewerOrig) lbLizenz.Text += "\r\nGeoViewer: " + s;
                
                lbHardware.Text =
                Globals.theApp.GetKonfigString("Systeminfo", "Hardware-ID:") + "\r\n"
                + ClassDbAppBase.SerialNumber;
                if (ClassDbAppBase.MySerialNumber != null)
                    lbSerial.Text =
                        Globals.theApp.GetKonfigString("Systeminfo", "Geräte S/N:") + "\r\n"
                        + ClassDbAppBase.MySerialNumber;
            }

            // The battery text is the same in both orientations.
            lbAkku.Text =
                Globals.theApp.GetKonfigString("Systeminfo", "Akkuzustand:") + " "
                + GetBatteryPercent().ToString() + "%";

        }

        //Close the form
        public override void btClose_Click(System.Object sender, System.EventArgs e)
        {
            // Closing always returns to the main form.
            Globals.theApp.SwitchToForm("FormMain");
        }

        public void btAktivieren_Click(System.Object sender, System.EventArgs e)
        {
            // Licensing happens in the settings form, so the button switches there and passes 5 to
            // it.
            Globals.theApp.SwitchToForm("FormEinstellungen", 5);

        }

        /// <summary>
        /// Battery charge in percent (Windows: PowerStatus, else /sys/class/power_supply);
        /// 100 without a battery (mains power).
        /// </summary>
        private int GetBatteryPercent()
        {
            // On Windows, BatteryLifePercent is a fraction from 0 to 1, so 0.87 becomes 87. Any
            // value outside that range gives 100.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                float f = SystemInformation.PowerStatus.BatteryLifePercent;
                return f >= 0 && f <= 1 ? (int)Math.Round(f * 100) : 100;
            }
            // Elsewhere, the first BAT* entry under sysfs that has a capacity file is used; that
            // file already holds a percentage, so only whitespace is trimmed before parsing.
            if (System.IO.Directory.Exists("/sys/class/power_supply"))
                foreach (string dir in System.IO.Directory.GetDirectories("/sys/class/power_supply", "BAT*"))
                    if (System.IO.File.Exists(System.IO.Path.Combine(dir, "capacity")))
                        return Globals.theApp.ConvertToInt(System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "capacity")).Trim());
            // Reached when no battery is found, so mains-powered devices show 100%.
            return 100;
        }


    }

}
