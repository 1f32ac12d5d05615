// Stand-in for the map program GeoViewer (host program, not present): shows the positions it is handed as text.
using System;
using System.IO;
using System.Xml;
using Sense;

namespace Rundholz
{
    /// <summary>
    /// Map view (GeoViewer). The map program (GeoViewer.dll, Esri) is not present:
    /// this form shows the given positions as text and loads no maps. Opened from a GPS field,
    /// "Übernehmen" hands the first position shown back to that form, as FormGps's OK does, and
    /// "Eingabe" lets the user type it there, as FormGps's Eingabe does (no map to pick a point on).
    /// The map module's demo days are counted as FormFom counts those of the Stammzahlerfassung.
    /// </summary>
    public class FormGeoViewer : FormKeyb
    {
        /// <summary>Licence level of the map module: "basis", "plus" or empty (no licence).</summary>
        public string strCaption = "";
        /// <summary>Folder of the map printouts (US#&lt;Liste&gt;.jpg, EZ#&lt;Liste&gt;#*.jpg).</summary>
        public string strPrintPfad;
        private System.Windows.Forms.Label lbPosition;
        private MyButton btUebernehmen;
        private MyButton btEingabe;
        private string strLat, strLong;
        private bool bGpsFeld;

        public FormGeoViewer(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = true;
            lbHeader.Text = theApp.GetKonfigString("GeoViewer", "Karte");
            strPrintPfad = Path.Combine(Globals.temppath ?? Globals.programpath, "GeoViewer");
            btUebernehmen.ImageDefault = btEingabe.ImageDefault = theApp.bmpKarte;
            btUebernehmen.ImageBackground = btEingabe.ImageBackground = theApp.GetButtonBackground("GeoViewer");
            btUebernehmen.Text = theApp.GetKonfigString("GeoViewer", "Übernehmen");
            btEingabe.Text = theApp.GetKonfigString("Allgemein", "Eingabe");
        }

        private void InitializeComponent()
        {
            this.lbPosition = new System.Windows.Forms.Label();
            this.btUebernehmen = new MyButton();
            this.btEingabe = new MyButton();
            this.SuspendLayout();
            // 
            // lbPosition
            // 
            this.lbPosition.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbPosition.Location = new System.Drawing.Point(10, 100);
            this.lbPosition.Name = "lbPosition";
            this.lbPosition.Size = new System.Drawing.Size(580, 200);
            this.lbPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btUebernehmen
            // 
            this.btUebernehmen.Active = true;
            this.btUebernehmen.BorderCornerSize = 10;
            this.btUebernehmen.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btUebernehmen.Location = new System.Drawing.Point(90, 320);
            this.btUebernehmen.Name = "btUebernehmen";
            this.btUebernehmen.Size = new System.Drawing.Size(200, 80);
            this.btUebernehmen.StretchImage = true;
            this.btUebernehmen.TabStop = false;
            this.btUebernehmen.Text = "Übernehmen";
            this.btUebernehmen.Click += new System.EventHandler(this.btUebernehmen_Click);
            // 
            // btEingabe
            // 
            this.btEingabe.Active = true;
            this.btEingabe.BorderCornerSize = 10;
            this.btEingabe.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btEingabe.Location = new System.Drawing.Point(310, 320);
            this.btEingabe.Name = "btEingabe";
            this.btEingabe.Size = new System.Drawing.Size(200, 80);
            this.btEingabe.StretchImage = true;
            this.btEingabe.TabStop = false;
            this.btEingabe.Text = "Eingabe";
            this.btEingabe.Click += new System.EventHandler(this.btEingabe_Click);
            // 
            // FormGeoViewer
            // 
            this.Controls.Add(this.lbPosition);
            this.Controls.Add(this.btUebernehmen);
            this.Controls.Add(this.btEingabe);
            this.Name = "FormGeoViewer";
            this.Text = "GeoViewer";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the maps: the stand-in has none to load, the map page is ready at once.
        /// </summary>
        public bool InitMaps()
        {
            return true;
        }

        public void ErstinitialisierungEnde()
        {
            Globals.iErstinitialisierung = 2;
        }

        /// <summary>
        /// Demo state of the map module, counted in the registry as FormFom.Lizenzierung counts it for the
        /// Stammzahlerfassung: LIC0 = day of the last start, LIC1 = days used (encoded). No licence key is made
        /// or accepted here, so strCaption stays empty; the codes "473830"/"47380" in LIC_GV (FormEinstellungen)
        /// give 60/30 days without reminder.
        /// </summary>
        public void Lizenzierung()
        {
            long heute = (DateTime.Now - DateTime.MinValue).Days, tage = heute, dtd = FormFom.Crypt(1);
            var rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Ixrira\MRNG\GeoViewer" + ClassAppBase.GetSwVersion().Substring(1, 4));
            try
            {
                tage = long.Parse((string)rk.GetValue("LIC0"));
                dtd = long.Parse((string)rk.GetValue("LIC1"));
            }
            catch
            {
                // first start: today, one day used
            }
            if (tage != heute)
            {
                Globals.showdemoonceadaygeoviewer = true;
                long l = FormFom.Decrypt(dtd);
                dtd = l == long.MaxValue ? l : FormFom.Crypt(l + 1);
            }
            rk.SetValue("LIC0", heute.ToString());
            rk.SetValue("LIC1", dtd.ToString());
            rk.Close();
            string lic = theApp.ReadKonfig("LIC_GV");
            long dc = lic == "473830" ? 60 : lic == "47380" ? 30 : 15;
            long dl = dc - FormFom.Decrypt(dtd);
            strCaption = "";
            Globals.geoviewerdays = Math.Max(dl, 0).ToString();
            if (dl < 1) Globals.geoviewererror = "Demoversion (Demo-Zeitraum abgelaufen)";
            else if (dc != 15) Globals.geoviewererror = "Demoversion";
            else Globals.geoviewererror = dl == 1 ? "Demoversion (1 Tag)" : "Demoversion (" + dl + " Tage)";
        }

        /// <summary>
        /// Shows the position(s) from &lt;GeoViewer&gt;&lt;Position0&gt;&lt;Polter/&gt;&lt;Longitude/&gt;&lt;Latitude/&gt;...
        /// </summary>
        public void ShowPosition(string xml, PositionMsg msg)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            string text = msg == PositionMsg.NOPOSITION ? theApp.GetKonfigString("GeoViewer", "Keine aktuelle Position") + "\r\n" : "";
            strLat = strLong = null;
            foreach (XmlNode pos in doc.DocumentElement.ChildNodes)
                if (pos.SelectSingleNode("Latitude") != null && pos.SelectSingleNode("Longitude") != null)
                {
                    if (strLat == null)
                    {
                        strLat = pos.SelectSingleNode("Latitude").InnerText;
                        strLong = pos.SelectSingleNode("Longitude").InnerText;
                    }
                    text += (pos.SelectSingleNode("Polter") != null ? pos.SelectSingleNode("Polter").InnerText + ":  " : "")
                        + "N: " + pos.SelectSingleNode("Latitude").InnerText + "  O: " + pos.SelectSingleNode("Longitude").InnerText + "\r\n";
                }
            lbPosition.Text = text;
            // Only a GPS field's request (FormGps.Karte, formGps set) takes a position back.
            bGpsFeld = theApp.formGps != null;
            btUebernehmen.Visible = bGpsFeld && strLat != null;
            btEingabe.Visible = bGpsFeld;
            // Mono's modal loop (FormGps.ShowDialog, whose "Karte" opens this page) disables every form, hidden
            // ones too, where Windows disables the visible ones only: this page takes input again.
            if (bGpsFeld && theApp.formGps.Modal)
            {
                Enabled = false;
                Enabled = true;
            }
        }

        private void btUebernehmen_Click(object sender, EventArgs e)
        {
            // As FormGps's OK: the position shown is the accepted one and goes to the form that asked for it.
            theApp.strLat = theApp.strOldLat = strLat;
            theApp.strLong = theApp.strOldLong = strLong;
            theApp.SwitchToForm(theApp.oldForm);
            theApp.activeForm.ModalAction(1);
        }

        private void btEingabe_Click(object sender, EventArgs e)
        {
            theApp.SwitchToForm(theApp.oldForm);
            theApp.activeForm.ModalAction(2);
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            theApp.SwitchToForm(theApp.oldForm);
            // A GPS field's request ends as FormGps's Abbruch ends it.
            if (bGpsFeld) theApp.activeForm.ModalAction(0);
        }
    }
}
