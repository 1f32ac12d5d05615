// Stand-in for the map program GeoViewer (host program, not present): shows the position as text.
using System;
using System.IO;
using System.Xml;
using Sense;

namespace Rundholz
{
    /// <summary>
    /// Map view (GeoViewer). The map program (GeoViewer.dll, Esri) is not present:
    /// this form shows the given position as text, loads no maps (InitMaps returns false)
    /// and has no licence.
    /// </summary>
    public class FormGeoViewer : FormKeyb
    {
        /// <summary>Licence level of the map module: "basis", "plus" or empty (no licence).</summary>
        public string strCaption = "";
        /// <summary>Folder of the map printouts (US#&lt;Liste&gt;.jpg, EZ#&lt;Liste&gt;#*.jpg).</summary>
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
        /// Loads the maps; not possible without the map program (false: start without GIS).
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
        /// Checks the map module's licence: without the map program there is no valid licence.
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
        /// Shows the position(s) from &lt;GeoViewer&gt;&lt;Position0&gt;&lt;Longitude/&gt;&lt;Latitude/&gt;...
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
