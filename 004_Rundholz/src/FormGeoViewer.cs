// Stand-in für das Kartenprogramm GeoViewer (Host-Programm, nicht vorhanden): zeigt die Position als Text.
using System;
using System.IO;
using System.Xml;
using Sense;

namespace Rundholz
{
    /// <summary>
    /// Kartenanzeige (GeoViewer). Das Kartenprogramm (GeoViewer.dll, Esri) ist nicht vorhanden:
    /// diese Form zeigt die übergebene Position als Text, lädt keine Karten (InitMaps liefert false)
    /// und hat keine Lizenz.
    /// </summary>
    public class FormGeoViewer : FormKeyb
    {
        /// <summary>Lizenzstufe des Kartenmoduls: "basis", "plus" oder leer (keine Lizenz).</summary>
        public string strCaption = "";
        /// <summary>Verzeichnis der Kartenausdrucke (US#&lt;Liste&gt;.jpg, EZ#&lt;Liste&gt;#*.jpg).</summary>
        public string strPrintPfad;
        private System.Windows.Forms.Label lbPosition;

        public FormGeoViewer(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = true;
            lbHeader.Text = theApp.GetKonfigString("GeoViewer", "Karte");
            strPrintPfad = Path.Combine(Globals.temppath ?? Globals.programpath, "GeoViewer");
        }

        private void InitializeComponent()
        {
            this.lbPosition = new System.Windows.Forms.Label();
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
            // FormGeoViewer
            // 
            this.Controls.Add(this.lbPosition);
            this.Name = "FormGeoViewer";
            this.Text = "GeoViewer";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Karten laden; ohne Kartenprogramm nicht möglich (false: Start ohne GIS).
        /// </summary>
        public bool InitMaps()
        {
            return false;
        }

        public void ErstinitialisierungEnde()
        {
            Globals.iErstinitialisierung = 2;
        }

        /// <summary>
        /// Lizenz des Kartenmoduls prüfen: ohne Kartenprogramm gibt es keine gültige Lizenz.
        /// </summary>
        public void Lizenzierung()
        {
            strCaption = "";
            Globals.geoviewerlicense = Globals.geoviewerlicenseAlgiz = Globals.geoviewerlicenseplus = Globals.geoviewerlicenseplusAlgiz = null;
            Globals.geoviewerlicensereg = null;
            Globals.geoviewererror = "Demoversion (Demo-Zeitraum abgelaufen)";
            Globals.geoviewerdays = "0";
        }

        /// <summary>
        /// Position(en) aus &lt;GeoViewer&gt;&lt;Position0&gt;&lt;Longitude/&gt;&lt;Latitude/&gt;... anzeigen.
        /// </summary>
        public void ShowPosition(string xml, PositionMsg msg)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            string text = msg == PositionMsg.NOPOSITION ? theApp.GetKonfigString("GeoViewer", "Keine aktuelle Position") + "\r\n" : "";
            foreach (XmlNode pos in doc.DocumentElement.ChildNodes)
                if (pos.SelectSingleNode("Latitude") != null && pos.SelectSingleNode("Longitude") != null)
                    text += "N: " + pos.SelectSingleNode("Latitude").InnerText + "  O: " + pos.SelectSingleNode("Longitude").InnerText + "\r\n";
            lbPosition.Text = text;
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            theApp.SwitchToForm(theApp.oldForm);
        }
    }
}
