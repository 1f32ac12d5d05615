/*
 * Runs a dialog that starts a position source, shows the incoming coordinates and lets the user
 * accept them, enter a position by hand, open a map or cancel. SetApp must be called first: it
 * checks the port configuration, starts either the location watcher or the GPS device when iGPS is
 * 2, localizes and lays out the controls, hooks the button handlers and creates timerGps.
 * PositionReceived may arrive off the UI thread and is marshalled onto it. It writes the formatted
 * coordinates into Globals.theApp.strLat and strLong, counts satellites and enables the timer,
 * whose ticks refresh the text or fall back to the waiting message. Every button path runs
 * CloseDialog before handing a result code to activeForm.ModalAction or switching to the geo
 * viewer through Karte.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Device.Location;
using TorveLin;
using TorveLin.IO;
using System.Globalization;
using Sense;

namespace Rundholz
{
    public partial class FormGps : Form
    {
        /// <summary>
        /// Chooses the initial focus in SetApp, so it must be set before that call: 1 focuses
        /// btYes, 2 focuses btNo, and any other value focuses the zero-sized btDummy so that
        /// neither visible button starts focused.
        /// </summary>
        public int bFocus = 0;

        private ClassAppBase theapp;
        private FormBase theform;

        /// <summary>
        /// In GPS-device mode this holds the number of satellites that are fixed or have a
        /// signal-to-noise ratio of at least 20. In location-sensor mode it is shown as the maximum
        /// deviation, and values above 20000 mean there is no usable position yet.
        /// </summary>
        public int iSatellites = 0;
        /// <summary>
        /// Tick count from DateTime.Now at the last accepted position, which timerGps_Tick uses to
        /// measure how stale the display is.
        /// </summary>
        public long lElapsed = 0;

        public Timer timerGps;

        /// <summary>
        /// Set by CloseDialog so that positions arriving after the dialog ends are ignored by
        /// PositionReceived; SetApp clears it again.
        /// </summary>
        private bool bClosing = false;

        /// <summary>
        /// Lets PositionReceived call itself again through Invoke on the thread that owns lbText.
        /// </summary>
        private delegate void SetTextCallback(PositionEventArgs e);

        public FormGps()
        {
            InitializeComponent();

            this.ShowIcon = false;

            ShowInTaskbar = false;
        }

        /// <summary>
        /// Returns false after showing a message when no GPS port is configured or the device fails
        /// to start. In that case the labels, handlers and timerGps are not set up, so timerGps
        /// stays null unless an earlier call created it.
        /// </summary>
        public bool SetApp(ClassAppBase app)
        {
            this.theApp = app;

            bClosing = false;

            // The port is checked before any source is started, so this early false return leaves
            // nothing running.
            if (Globals.theApp.bGpsPortNotSet == true)
            {
                theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Fehler: kein GPS-Programm-Port im System konfiguriert!"));
                return false;
            }

            // GPS-Server starten
            if (Globals.bLocationSensor == true)
            {
                // A source is only started when iGPS is 2; with any other value setup continues
                // without one.
                if (Globals.theApp.iGPS == 2)
                {
                    Globals.theApp.StartWatcher();
                }
            }

            if (Globals.bLocationSensor == false)
            {
                if ((Globals.theApp.bGpsDetected == true) &&
                    (Globals.theApp.iGPS == 2))
                {
                    // A failing device start is reported with the same port-configuration message
                    // as a missing port.
                    try
                    {
                        Globals.theApp.GpsDevice.Start();
                    }
                    catch (System.Exception)
                    {
                        theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Fehler: kein GPS-Programm-Port im System konfiguriert!"));
                        return false;
                    }
                }
            }

            this.Text = "GPS";

            if (Globals.bLocationSensor == true)
            {
                if (Globals.theApp.watcher.Permission == GeoPositionPermission.Granted)
                    lbText.Text = "\n" + theApp.GetKonfigString("Allgemein", "Positionsdienst läuft, dieser liefert aber noch keine Position. Bitte warten...");
                else
                    lbText.Text = "\n" + theApp.GetKonfigString("Allgemein", "Positionsdienst kann nicht angesprochen werden, bitte Windows-Einstellungen kontrollieren!");
            }
            else
                lbText.Text = "\n" + theApp.GetKonfigString("Allgemein", "Empfange GPS-Daten, aber noch keine Position fixiert. Bitte warten...");

            // The caption matters later, because btYes_Click compares it with the "Eingabe" string
            // to tell manual entry apart from confirming a shown position, which ShowLocation
            // relabels "OK".
            if (Globals.theApp.bGeoViewer == true)
                btYes.Text = theApp.GetKonfigString("Allgemein", "Karte");
            else
                btYes.Text = theApp.GetKonfigString("Allgemein", "Eingabe");

            btNo.Text = theApp.GetKonfigString("Allgemein", "Abbruch");

            if (theApp.bFullScreen == true)
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            this.BackColor = Color.White;

            lbText.Font = new Font(theApp.FontGeneral, theApp.FontSizeLabel[0], theApp.FontStyleLabel[0]);
            btYes.Font = new Font(theApp.FontGeneral, theApp.FontSizeButton[3], theApp.FontStyleButton[3]);
            btYes.ForeColor = Color.White;
            btNo.Font = new Font(theApp.FontGeneral, theApp.FontSizeButton[3], theApp.FontStyleButton[3]);
            btNo.ForeColor = Color.White;

            btYes.BorderStyle = Resco.Controls.RescoBorderStyle.None;
            btYes.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Custom;
            btYes.BackColor = theApp.BackColorKey;

            btNo.BorderStyle = Resco.Controls.RescoBorderStyle.None;
            btNo.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Custom;
            btNo.BackColor = theApp.BackColorKey;

            // In full-screen mode the label is pushed down by the header height, because
            // FormGps_Paint draws a header bar across the top.
            int yOffset = 0;
            if (theApp.bFullScreen == true)
                yOffset = theApp.PanelTopHeight;

            // Sizes are base units scaled by fFactorX and fFactorY. The buttons are placed from
            // ClientSize.Height, so ClientSize must be assigned first. With both factors at 1 and
            // no offset, landscape gives a 510x250 client with 50-high buttons at y=190, and
            // portrait gives 510x275 with 75-high buttons, also at y=190.
            if (theApp.orientation == ClassAppBase.Orientation.LANDSCAPE)
            {
                this.ClientSize = new Size((int)(510 * theApp.fFactorX), (int)((250 + yOffset) * theApp.fFactorY));
                lbText.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(30 * theApp.fFactorY) + (int)(yOffset * theApp.fFactorY), (int)(490 * theApp.fFactorX), (int)(140 * theApp.fFactorY));
                btYes.Bounds = new Rectangle((int)(50 * theApp.fFactorX), (int)(ClientSize.Height - 60 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
                btNo.Bounds = new Rectangle((int)(280 * theApp.fFactorX), (int)(ClientSize.Height - 60 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
            }
            else
            {
                this.ClientSize = new Size((int)(510 * theApp.fFactorX), (int)((275 + yOffset) * theApp.fFactorY));
                lbText.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(30 * theApp.fFactorY) + (int)(yOffset * theApp.fFactorY), (int)(490 * theApp.fFactorX), (int)(140 * theApp.fFactorY));
                btYes.Bounds = new Rectangle((int)(50 * theApp.fFactorX), (int)(ClientSize.Height - 85 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(75 * theApp.fFactorY));
                btNo.Bounds = new Rectangle((int)(280 * theApp.fFactorX), (int)(ClientSize.Height - 85 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(75 * theApp.fFactorY));
            }

            StartPosition = FormStartPosition.CenterParent;

            // A zero-sized btDummy stays focusable but invisible, and serves as the focus target
            // when no button should look selected.
            btDummy.Bounds = new Rectangle(0, 0, 0, 0);

            // The tab indices are reordered so that the button chosen to take focus comes first in
            // the tab order.
            if (bFocus == 1)
            {
                btDummy.Enabled = false;

                btYes.TabIndex = 0;
                btNo.TabIndex = 1;


                btYes.Focus();
            }
            else if (bFocus == 2)
            {
                btDummy.Enabled = false;

                btYes.TabIndex = 1;
                btNo.TabIndex = 0;

                btNo.Focus();
            }
            else
            {
                btDummy.TabIndex = 0;
                btYes.TabIndex = 1;
                btNo.TabIndex = 2;

                btDummy.Focus();
            }

            // Handlers are added on each SetApp call and removed only by CloseDialog, so every
            // SetApp must be followed by CloseDialog before it is called again.
            btNo.Click += new System.EventHandler(this.btNo_Click);
            btNo.KeyDown += new KeyEventHandler(btNo_KeyDown);

            btYes.Click += new System.EventHandler(this.btYes_Click);
            btYes.KeyDown += new KeyEventHandler(btYes_KeyDown);

            // A fresh timer is created on every call. It is not started here; PositionReceived
            // enables it when the first position arrives.
            timerGps = new Timer();
            timerGps.Tick += new EventHandler(timerGps_Tick);
            timerGps.Interval = 2000;

            return true;
        }

        /// <summary>
        /// Left and Right move focus between the two buttons when the form handles the key; the
        /// button-level handlers below cover the case where a button itself receives the key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                btYes.Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Right)
            {
                btNo.Focus();
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }

        void btYes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                btNo.Focus();
                e.Handled = true;
            }
        }

        void btNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                btYes.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Undoes SetApp under the same conditions: it unhooks the handlers, stops the timer, marks
        /// the dialog as closing and stops whichever source was started. It does not hide the form;
        /// callers pass the result on afterwards.
        /// </summary>
        private void CloseDialog()
        {
            btNo.Click -= new System.EventHandler(this.btNo_Click);
            btNo.KeyDown -= new KeyEventHandler(btNo_KeyDown);

            btYes.Click -= new System.EventHandler(this.btYes_Click);
            btYes.KeyDown -= new KeyEventHandler(btYes_KeyDown);

            timerGps.Enabled = false;

            bClosing = true;

            if (Globals.bLocationSensor == true)
            {
                if (Globals.theApp.iGPS == 2)
                {
                    Globals.theApp.StopWatcher();
                }
            }

            if (Globals.bLocationSensor == false)
            {
                if ((Globals.theApp.bGpsDetected == true) &&
                   (Globals.theApp.iGPS == 2))
                    Globals.theApp.GpsDevice.Stop();
            }
        }

        /// <summary>
        /// Has three outcomes. In geo-viewer mode it opens the map. While the caption is still
        /// "Eingabe" it reports 2 for manual entry. Otherwise it reports 1, but only when both
        /// coordinates are present, after saving them as the old position. If either coordinate is
        /// null the click does nothing and the dialog stays open.
        /// </summary>
        private void btYes_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.bGeoViewer == true)
            {
                CloseDialog();

                Enabled = false;
                Karte();
            }
            else
            {
                if (btYes.Text == theApp.GetKonfigString("Allgemein", "Eingabe"))
                {
                    CloseDialog();

                    Globals.theApp.activeForm.ModalAction(2);
                }
                else
                {
                    if ((Globals.theApp.strLat != null) &&
                        (Globals.theApp.strLong != null))
                    {
                        CloseDialog();

                        Globals.theApp.strOldLat = Globals.theApp.strLat;
                        Globals.theApp.strOldLong = Globals.theApp.strLong;

                        Globals.theApp.activeForm.ModalAction(1);
                    }
                }
            }
        }

        /// <summary>
        /// Cancel always closes the dialog and reports result code 0.
        /// </summary>
        private void btNo_Click(object sender, EventArgs e)
        {
            CloseDialog();

            Globals.theApp.activeForm.ModalAction(0);
        }

        /// <summary>
        /// Only in full-screen mode: fills a header strip of PanelTopHeight scaled by fFactorY with
        /// the panel colour and writes the form's Text in the active form's header font and colour.
        /// It then frames the rest with a 10-unit scaled pen, and on every paint brings the form to
        /// the front and hides the taskbar.
        /// </summary>
        private void FormGps_Paint(object sender, PaintEventArgs e)
        {
            if (theApp.bFullScreen == true)
            {
                SolidBrush myBrush1 = new SolidBrush(theApp.BackColorPanel);
                SolidBrush myBrush2 = new SolidBrush(theApp.activeForm.lbHeader.ForeColor);
                Font f = theApp.activeForm.lbHeader.Font;
                Rectangle r = new Rectangle(0, 0, Width, (int)(theApp.PanelTopHeight * theApp.fFactorY));

                e.Graphics.FillRectangle(myBrush1, r);

                StringFormat sfmt = new StringFormat();
                sfmt.Alignment = StringAlignment.Near;
                sfmt.LineAlignment = StringAlignment.Center;

                e.Graphics.DrawString(" " + Text, f, myBrush2, r, sfmt);

                e.Graphics.DrawRectangle(new Pen(theApp.BackColorPanel, 10 * theApp.fFactorX), 0, r.Height, Width, Height - r.Height);

                BringToFront();

                TaskbarHide.Taskbar.Hide();
            }
        }

        /// <summary>
        /// In sensor mode, a deviation above 20000 shows only a waiting message and leaves the
        /// btYes caption unchanged. Otherwise it shows the N and O lines plus the satellite count
        /// or deviation, and relabels btYes "OK" so a click confirms the position. DoEvents makes
        /// the label repaint straight away.
        /// </summary>
        public void ShowLocation()
        {         
            if (Globals.bLocationSensor == true)
            {
                if (iSatellites > 20000) // unendlich
                {
                    lbText.Text = "\n" + theApp.GetKonfigString("Allgemein", "Positionsdienst liefert noch keine genaue Position. Bitte warten...");
                    Application.DoEvents();

                    return;
                }
            }

            lbText.Text = "\n" + theApp.GetKonfigString("Allgemein", "N:") + " " + Globals.theApp.strLat + "\n" + theApp.GetKonfigString("Allgemein", "O:") + " " + Globals.theApp.strLong + "\n";

            if (Globals.bLocationSensor == false)
                lbText.Text += theApp.GetKonfigString("Allgemein", "Satelliten:") + " " + iSatellites.ToString();
            else
                lbText.Text += theApp.GetKonfigString("Allgemein", "max. Abweichung:") + " " + iSatellites.ToString();

            btYes.Text = theApp.GetKonfigString("Allgemein", "OK");

            Application.DoEvents();
        }

        /// <summary>
        /// Positions that arrive after CloseDialog, or before SetApp has created timerGps, are
        /// dropped.
        /// </summary>
        public void PositionReceived(PositionEventArgs e)
        {
            if (lbText.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(PositionReceived);
                this.Invoke(d, new object[] { e });
            }
            else
            {
                if (bClosing == true)
                    return;

                if (timerGps == null)
                    return;

                if (timerGps.Enabled == false)
                    timerGps.Enabled = true;
                lElapsed = DateTime.Now.Ticks;

                // InvariantCulture keeps a dot as the decimal separator. For example, 48 hours, 7
                // minutes and 3.456 seconds formats as "48 07 03.46".
                Globals.theApp.strLat = string.Format(CultureInfo.InvariantCulture, "{0,2:00} {1,2:00} {2,5:00.00}", e.Position.Latitude.Hours, e.Position.Latitude.Minutes, e.Position.Latitude.Seconds);
                Globals.theApp.strLong = string.Format(CultureInfo.InvariantCulture, "{0,2:00} {1,2:00} {2,5:00.00}", e.Position.Longitude.Hours, e.Position.Longitude.Minutes, e.Position.Longitude.Seconds);

                if (Globals.bLocationSensor == false)
                {
                    // When the device reports no satellites, iSatellites keeps its previous value
                    // instead of dropping to zero.
                    if (Globals.theApp.GpsDevice.Satellites.Count > 0)
                    {
                        iSatellites = 0;
                        for (int i = 0; i < Globals.theApp.GpsDevice.Satellites.Count; i++)
                        {
                            if ((Globals.theApp.GpsDevice.Satellites[i].IsFixed != false) ||
                                (Globals.theApp.GpsDevice.Satellites[i].SignalToNoiseRatio.Value >= 20))
                                iSatellites++;
                        }
                    }
                }

                // Clearing the shared coordinates makes btYes_Click and Karte treat an imprecise
                // sensor position as no position.
                if (Globals.bLocationSensor == true)
                {
                    if (iSatellites > 20000) // unendlich
                    {
                        Globals.theApp.strLat = null;
                        Globals.theApp.strLong = null;
                    }
                }

                ShowLocation();

                btYes.Enabled = true;
            }
        }

        /// <summary>
        /// Acts only in GPS-device mode. It converts the tick difference to whole seconds; for
        /// example, 50,000,000 ticks since the last position is 5 seconds. More than 13 seconds
        /// restores the waiting text and the "Eingabe" caption, so btYes means manual entry again.
        /// From 4 to 13 seconds the satellite count is shown as 0. Up to 3 seconds the current
        /// values are redisplayed.
        /// </summary>
        private void timerGps_Tick(object sender, EventArgs e)
        {
            if (Globals.bLocationSensor == false)
            {
                long lNow = (long)(DateTime.Now.Ticks - lElapsed) / 10000000;

                if (lNow > 13)
                {
                    lbText.Text = "\n" + theApp.GetKonfigString("Allgemein", "Empfange GPS-Daten, aber noch keine Position fixiert. Bitte warten...");
                    btYes.Text = theApp.GetKonfigString("Allgemein", "Eingabe");
                }
                else if (lNow > 3)
                {
                    iSatellites = 0;
                    ShowLocation();
                }
                else
                    ShowLocation();
            }
        }

        /// <summary>
        /// Builds a GeoViewer XML document with a Position0 element that holds Longitude and
        /// Latitude, taken from the current coordinates or else from the saved old ones; if neither
        /// exists the root is left empty. Only current coordinates are sent as POSITION. A fallback
        /// to old coordinates is sent with NOPOSITION, and then the geo viewer form is activated.
        /// </summary>
        public static void Karte()
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlNode GeoViewer, strStammdaten;
            bool bGPS;
            bool bPositionAdded = false;

            if ((Globals.theApp.strLong != null) &&
                (Globals.theApp.strLat != null))
                bGPS = true;
            else
                bGPS = false;

            xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("GeoViewer");
            xmlDoc.AppendChild(xmlElement);
            GeoViewer = xmlDoc.SelectSingleNode("GeoViewer");

            if (bGPS == true)
            {
                xmlElement = xmlDoc.CreateElement("Position0"); GeoViewer.AppendChild(xmlElement);
                strStammdaten = GeoViewer.SelectSingleNode("Position0");
                xmlElement = xmlDoc.CreateElement("Longitude"); xmlElement.InnerText = Globals.theApp.strLong; strStammdaten.AppendChild(xmlElement);
                xmlElement = xmlDoc.CreateElement("Latitude"); xmlElement.InnerText = Globals.theApp.strLat; strStammdaten.AppendChild(xmlElement);

                bPositionAdded = true;
            }

            if (bPositionAdded == false)
            {
                if ((Globals.theApp.strOldLat != null) &&
                    (Globals.theApp.strOldLong != null))
                {
                    xmlElement = xmlDoc.CreateElement("Position0"); GeoViewer.AppendChild(xmlElement);
                    strStammdaten = GeoViewer.SelectSingleNode("Position0");
                    xmlElement = xmlDoc.CreateElement("Longitude"); xmlElement.InnerText = Globals.theApp.strOldLong; strStammdaten.AppendChild(xmlElement);
                    xmlElement = xmlDoc.CreateElement("Latitude"); xmlElement.InnerText = Globals.theApp.strOldLat; strStammdaten.AppendChild(xmlElement);

                    bPositionAdded = true;
                }
            }

            if (bGPS == true)
                Globals.theApp.formGeoViewer.ShowPosition(xmlDoc.InnerXml, PositionMsg.POSITION);
            else
                Globals.theApp.formGeoViewer.ShowPosition(xmlDoc.InnerXml, PositionMsg.NOPOSITION);

            Globals.theApp.SwitchToForm(Globals.theApp.formGeoViewer);
        }

        /// <summary>
        /// Set by SetApp and read by the layout, text and paint code for configuration strings,
        /// fonts, colours and scale factors.
        /// </summary>
        public ClassAppBase theApp
        {
            get { return this.theapp; }
            set { this.theapp = value; }
        }

        public FormBase theForm
        {
            get { return this.theform; }
            set { this.theform = value; }
        }
    }
}
