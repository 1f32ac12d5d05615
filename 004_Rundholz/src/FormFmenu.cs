/*
 * Builds and drives the settings menu: the constructor sets images and fallback bounds, then
 * KonfigTabs reads the Kartenreiter tab layout from the configuration XML and places the tab
 * buttons and every configured function button, sizing them in thousandths of the screen.
 * InitDialog and the tab clicks call ShowPage, which hides all function buttons and shows only
 * those listed under the selected Tab node. KonfigTabs must run before ShowPage, because ShowPage
 * indexes the node list it stores. Most click handlers toggle one value in Globals.node_konfig,
 * call Globals.SaveXml when the value changed and copy it into a matching runtime field on
 * Globals.theApp.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Rundholz
{
    public partial class FormFmenu : Sense.FormKeyb
    {
        /// <summary>
        /// Tab nodes under Oberflaeche/Auswahl/Einstellungen/Kartenreiter, filled by KonfigTabs in
        /// the constructor and indexed by ShowPage with the page number; it stays null until
        /// KonfigTabs has run.
        /// </summary>
        private XmlNodeList node_kartenreiter_liste_tab;

        /// <summary>
        /// Index of the shown tab page, 0 to 2. It is kept in the field so that InitDialog reopens
        /// the page last chosen rather than always the first.
        /// </summary>
        private int iPage = 0;
        /// <summary>
        /// The fixed bounds set per orientation below are only a starting point: KonfigTabs runs
        /// last and overwrites the bounds of each tab that has a Tab node and of each button named
        /// in a Taste node. Only the heights of the tab buttons survive, because KonfigTabs reuses
        /// btTab.Bounds.Height.
        /// </summary>
        public FormFmenu(Sense.ClassAppBase app, int theme) : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Globals.theApp.bmpConfig;
            btAktivieren.ImageDefault = Globals.theApp.bmpKey;
            btGeoViewer.ImageDefault = Globals.theApp.bmpKarte;
            btAusdruck.ImageDefault = Globals.theApp.bmpPrinter;
            btBackup.ImageDefault = Globals.theApp.bmpBackup;
            btRestore.ImageDefault = Globals.theApp.bmpRestore;
            btAutoBackup.ImageDefault = Globals.theApp.bmpBackup;
            btKonfig.ImageDefault = Globals.theApp.bmpKonfigEmpfangen;
            btKontakte.ImageDefault = Globals.theApp.bmpKontakteEmpfangen;
            btKamera.ImageDefault = Globals.theApp.bmpCamera;
            btGPS.ImageDefault = Globals.theApp.bmpGps;
            btKluppeEinAus.ImageDefault = Globals.theApp.bmpKluppe;
            btSummeListe.ImageDefault = Globals.theApp.bmpConfig;
            btLoeschenFilter.ImageDefault = Globals.theApp.bmpDelete;
            btStklVerteilung.ImageDefault = Globals.theApp.bmpConfig;
            btLogin.ImageDefault = Globals.theApp.bmpConfig;
            btSync.ImageDefault = Globals.theApp.bmpExchange;
            // The header and the button labels used later all come through GetKonfigString with a
            // section name and a text, the same lookup the dialogs in this form use.
            lbHeader.Text = Globals.theApp.GetKonfigString("Einstellungen", "Funktionen/Einstellungen");
            btAktivieren.ImageBackground = Globals.theApp.GetButtonBackground("Lizensierung");
            btPiepser.ImageBackground = Globals.theApp.GetButtonBackground("Sounds"); 
            btBackup.ImageBackground = Globals.theApp.GetButtonBackground("Daten_sichern"); 
            btRestore.ImageBackground = Globals.theApp.GetButtonBackground("Daten_rücksichern"); 
            btDeleteDb.ImageBackground = Globals.theApp.GetButtonBackground("Datenbank_löschen");
            btGPS.ImageBackground = Globals.theApp.GetButtonBackground("GPS"); 
            btAutoBackup.ImageBackground = Globals.theApp.GetButtonBackground("Automatische_Sicherung"); 
            bt10er.ImageBackground = Globals.theApp.GetButtonBackground("Signal_10");
            btGeoViewer.ImageBackground = Globals.theApp.GetButtonBackground("GeoViewer"); 
            btKluppeEinAus.ImageBackground = Globals.theApp.GetButtonBackground("Kluppe");
            btAusdruck.ImageBackground = Globals.theApp.GetButtonBackground("Ausdruck"); 
            btKonfig.ImageBackground = Globals.theApp.GetButtonBackground("Konfig_laden"); 
            btKontakte.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte_laden"); 
            btKamera.ImageBackground = Globals.theApp.GetButtonBackground("Kamera"); 
            btSummeListe.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen"); 
            btSummeListe.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen"); 
            btLoeschenFilter.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
            btStklVerteilung.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");
            btLogin.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen"); 
            btSync.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");
            btDuePdf.ImageBackground = Globals.theApp.GetButtonBackground("Daten_rücksichern");
            // Landscape gets short, wide tab buttons (height 55), portrait taller ones (height
            // 87). KonfigTabs later reads these heights both for the tab bounds and for the row
            // step when tabs wrap.
            if (this.theApp.orientation == Sense.ClassAppBase.Orientation.Landscape)
            {
                btTab1.Bounds = new Rectangle(10, 40, 330, 55);
                btTab2.Bounds = new Rectangle(347, 40, 330, 55);
                btTab3.Bounds = new Rectangle(684, 40, 330, 55);
                btAktivieren.Bounds = new Rectangle(30, 150, 125, 125);
                btPiepser.Bounds = new Rectangle(30, 150, 125, 125);
                btGPS.Bounds = new Rectangle(30, 150, 125, 125);
                bt10er.Bounds = new Rectangle(30, 150, 125, 125);
                btAutoBackup.Bounds = new Rectangle(30, 150, 125, 125);
            }
            else
            {
                btTab1.Bounds = new Rectangle(10, 55, 330, 87);
                btTab2.Bounds = new Rectangle(347, 55, 330, 87);
                btTab3.Bounds = new Rectangle(684, 55, 330, 87);
                btAktivieren.Bounds = new Rectangle(30, 150, 120, 150);
                btPiepser.Bounds = new Rectangle(30, 150, 120, 150);
                btGPS.Bounds = new Rectangle(30, 150, 120, 150);
                bt10er.Bounds = new Rectangle(30, 150, 120, 150);
                btAutoBackup.Bounds = new Rectangle(30, 150, 120, 150);
            }
            // Must stay after InitializeComponent and after the orientation bounds, because it
            // reads the tab heights set above and replaces the positions and texts given here.
            KonfigTabs();
        }

        /// <summary>
        /// Runs each time the form is shown: the base setup first, then an empty keyboard, then the
        /// stored page, so the user returns to the tab used last.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            base.SetKeyboard(Globals.theApp.keyboards.keyb_empty);
            ShowPage(iPage);
        }

        /// <summary>
        /// Precondition: page must be below the number of Tab nodes KonfigTabs found, because the
        /// node at iPage is dereferenced without a check. The tab click handlers pass 0, 1 or 2,
        /// and with fewer Tab nodes those buttons are not laid out by KonfigTabs.
        /// </summary>
        private void ShowPage(int page)
        {
            // Stores the page so that a later InitDialog shows it again.
            if (iPage != page) iPage = page;
            // Each tab button is passed true only when it belongs to the requested page, so
            // exactly one of the three is marked as current.
            Globals.theApp.ChangeState(btTab1,page == 0);
            Globals.theApp.ChangeState(btTab2, page == 1);
            Globals.theApp.ChangeState(btTab3, page == 2);
            // Every function button is hidden first. Buttons from the previously shown tab would
            // otherwise stay visible, because the loop below only switches buttons on. A new
            // button must be added to these lines as well as to GetButton.
            btReset.Visible = btDeleteDb.Visible = btRestore.Visible = btAutoBackup.Visible = btBackup.Visible = false;
            btAktivieren.Visible = btPiepser.Visible = btGPS.Visible = bt10er.Visible = btGeoViewer.Visible = btKluppeEinAus.Visible = btAusdruck.Visible = false;
            btKonfig.Visible = btKontakte.Visible = btKamera.Visible = btSummeListe.Visible = btLoeschenFilter.Visible = btStklVerteilung.Visible = btLogin.Visible = btSync.Visible = btDuePdf.Visible = false;
            var node_tab = node_kartenreiter_liste_tab[iPage];
            // Taste children of the selected tab. Each one names a function whose button is shown
            // on this page.
            var node_taste = node_kartenreiter_liste_tab[iPage].SelectNodes("Taste");
            for (int i = 0; i < node_taste.Count; i++)
            {
                // GetButton turns the Funktion text into a button. Unknown texts give null and are
                // skipped, so a misspelt entry in the XML shows nothing and raises no error.
                var btTaste = GetButton(node_taste[i].SelectSingleNode("Funktion").InnerText);
                // Buttons whose Active flag is false stay hidden even when the tab lists them.
                if (btTaste != null)
                    if (btTaste.Active)
                    {
                        btTaste.Visible = true;
                        string strText = node_taste[i].SelectSingleNode("Text").InnerText;
                        // The last space becomes a line break so long labels use two lines. For
                        // example "Datenbank löschen" becomes "Datenbank" and "löschen" on two
                        // lines, and "Kubatur in Listen-Auswahl" breaks only before
                        // "Listen-Auswahl". A label without a space gets a trailing break
                        // appended.
                        if (strText.IndexOf(" ") > -1)
                        {
                            int iPos = strText.LastIndexOf(" ");
                            strText = strText.Remove(iPos, 1);
                            strText = strText.Insert(iPos, "\r\n");
                        }
                        else
                            strText += "\r\n";
                        // This replaces the unbroken text that KonfigTabs set from the same Text
                        // node.
                        btTaste.Text = strText;
                    }
            }
            // Focus goes to btEnter, which is inherited from the base form and not one of the menu
            // buttons.
            btEnter.Focus();
        }
        /// <summary>
        /// Closing this menu switches back to FormMain instead of closing the form.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormMain");
        }

        /// <summary>
        /// The three tab buttons map to pages 0, 1 and 2, the same order KonfigTabs uses when it
        /// assigns Tab nodes to btTab1, btTab2 and btTab3.
        /// </summary>
        public void btTab1_Click(object sender, EventArgs e)
        {
            ShowPage(0);
        }

        public void btTab2_Click(object sender, EventArgs e)
        {
            ShowPage(1);
        }
               
        public void btTab3_Click(object sender, EventArgs e)
        {
            ShowPage(2);
        }
        
        /// <summary>
        /// Opens FormEinstellungen with the value 5. btAusdruck, btKamera and btLoeschenFilter open
        /// the same form with 15, 18 and 21.
        /// </summary>
        public void btAktivieren_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormEinstellungen", 5);
        }
         
        private void btPiepser_Click(object sender, EventArgs e)
        {
            //bei Klick auf btPiepser SoundsSchalter wird ein- oder ausgeschaltet je nachdem was der letzte Wert war
            string strOldSound = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText;
            // Which of the two dialog variants is shown depends on whether the stored value is
            // "Ein". The stored value only decides the variant; the answer alone decides the new
            // value.
            DialogResult res;
            if (strOldSound == "Ein")
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Sounds beim Tippen:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            else
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Sounds beim Tippen:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            // Any answer other than Yes stores "Aus", so closing the dialog some other way also
            // switches sounds off.
            if (res == DialogResult.Yes)
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText = "Ein";
            else
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText = "Aus";
            // Writes the file only when the value changed. For example, stored "Aus" and answer
            // Yes gives "Ein", which differs, so SaveXml runs.
            if (strOldSound != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText)
                Globals.SaveXml();
            // The runtime flag is refreshed on every call, whether or not the file was written, so
            // it always matches the XML.
            theApp.Sounds = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText == "Ein";
        }

        /// <summary>
        /// Maps the Funktion strings of the configuration to the buttons of this form by exact,
        /// case-sensitive match and returns null for any other text. Both KonfigTabs and ShowPage
        /// depend on it, so a new function needs a case here, a designer field and a line in
        /// ShowPage's hide list.
        /// </summary>
        private Sense.MyButton GetButton(string strTaste)
        {
            switch (strTaste)
            {
                case "Datensicherung": return btBackup;
                case "Datensich. autom.": return btAutoBackup;
                case "Datenwiederherstellung": return btRestore;
                case "Datenbank löschen": return btDeleteDb;
                case "Reset": return btReset;
                case "Lizenz": return btAktivieren;
                case "Sounds": return btPiepser;
                case "GPS": return btGPS;
                case "10-er Signal": return bt10er;
                case "GeoViewer": return btGeoViewer;
                case "Kluppe ein/aus": return btKluppeEinAus;
                case "Ausdruck": return btAusdruck;
                case "Konfiguration-Empfangen": return btKonfig;
                case "Kontakte-Empfangen": return btKontakte;
                case "Kamera": return btKamera;
                case "Kubatur in Listen-Auswahl": return btSummeListe;
                case "Löschen-Filter": return btLoeschenFilter;
                case "Stkl-Verteilung": return btStklVerteilung;
                case "Login": return btLogin;
                case "Webservicesync": return btSync;
                case "DÜ-PDF": return btDuePdf;
            }
            return null;
        }
        /// <summary>
        /// Lays out the tabs and their buttons from the configuration. Every size is in
        /// thousandths: widths and X positions scale iDefaultWidth, heights and Y positions scale
        /// iDefaultHeight. The switch below covers only indexes 0 to 2, matching the three tab
        /// buttons. The path Oberflaeche/Auswahl/Einstellungen/Kartenreiter must exist, because
        /// each step is dereferenced directly.
        /// </summary>
        private void KonfigTabs()
        {
            // Tabs start hidden, so a tab without a Tab node stays invisible and a single Tab node
            // is never shown as a tab.
            btTab1.Visible = btTab2.Visible = btTab3.Visible = false;
            XmlNode node_Oberflaeche = Globals.node_konfig.SelectSingleNode("Oberflaeche");
            XmlNode node_TastReiter = node_Oberflaeche.SelectSingleNode("Auswahl").SelectSingleNode("Einstellungen");
            XmlNode node_Kartenreiter = node_TastReiter.SelectSingleNode("Kartenreiter");
            node_kartenreiter_liste_tab = node_Kartenreiter.SelectNodes("Tab");
            // Tabs fill a row from the left edge starting at PanelTopHeight. x is the next free
            // horizontal position.
            int x = 0;
            int y = Globals.theApp.PanelTopHeight;
            for (int i = 0; i < node_kartenreiter_liste_tab.Count; i++)
            {
                Sense.MyButton btTab = null;
                switch (i)
                {
                    case 0: btTab = btTab1; break;
                    case 1: btTab = btTab2; break;
                    case 2: btTab = btTab3; break;
                }
                // Tab width is Breite thousandths of iDefaultWidth. With width 480 and Breite
                // "333", round(159.84) gives 160. If the tab would pass the right edge, x returns
                // to 0 and y drops by one tab height, so the next row is placed above the previous
                // one.
                if (x + (int)Math.Round(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000) > Globals.theApp.iDefaultWidth)
                {
                    x = 0;
                    y -= btTab.Height;
                }
                // With exactly one Tab node its button stays hidden. The button still gets its
                // text and bounds, and its Taste buttons are still placed.
                if (node_kartenreiter_liste_tab.Count != 1) btTab.Visible = true;
                btTab.Text = node_kartenreiter_liste_tab[i].SelectSingleNode("Text").InnerText;
                // Only x, y and the width come from the XML. The height is kept from the current
                // bounds, which the constructor set per orientation.
                btTab.Bounds = new Rectangle(x, y, (int)Math.Round(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000), btTab.Bounds.Height);
                // Advances by the same rounded width, so the next tab starts flush against this
                // one. For example, three tabs of 333 on width 480 land at x 0, 160 and 320.
                x += (int)Math.Round(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000);
                // Buttons of every tab are placed here, not only those of the shown page. A button
                // named in two tabs keeps the bounds of the last one.
                var node_taste = node_kartenreiter_liste_tab[i].SelectNodes("Taste");
                for (int j = 0; j < node_taste.Count; j++)
                {
                    // The btTab variable is reused for the function button. Texts that GetButton
                    // does not know are skipped.
                    btTab = GetButton(node_taste[j].SelectSingleNode("Funktion").InnerText);
                    if (btTab != null)
                    {
                        // Position-X 50 and Breite 250 on width 480 give x 24 and width 120.
                        // Position-Y 250 on height 640 gives y 160. Each value is rounded on its
                        // own.
                        btTab.Bounds = new Rectangle((int)Math.Round(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_taste[j].SelectSingleNode("Position-X").InnerText) / 1000),
                                                    (int)Math.Round(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_taste[j].SelectSingleNode("Position-Y").InnerText) / 1000),
                                                    (int)Math.Round(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_taste[j].SelectSingleNode("Breite").InnerText) / 1000),
                                                    (int)Math.Round(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_taste[j].SelectSingleNode("Hoehe").InnerText) / 1000));
                        // Plain text without a line break. ShowPage replaces it with the wrapped
                        // version when the page is shown.
                        btTab.Text = node_taste[j].SelectSingleNode("Text").InnerText;
                    }
                }
            }
        }

        //Datensicherung = Kopie einer Datenbank ab ins SD-Card-Verzeichnis
        private void btBackup_Click(object sender, EventArgs e)
        {
            //Abfrage ob manuelle Datensicherung durchgeführt werden soll, wenn ja dann darauf gehts los
            if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                Globals.theApp.Sichern(false,"");
        }

        //DELETE-Datenbank löscht alle Rundholzdaten in der Datenbank
        private void btDeleteDb_Click(object sender, EventArgs e)
        {
            // Deletion runs only after an explicit Yes in the confirmation dialog.
            if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Achtung, hiermit werden alle Holzdaten gelöscht!"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                // A backup with the suffix "_Auto_Delete" is made before any table is emptied.
                // Moving it below the deletes would back up empty tables.
                Globals.theApp.Sichern(true,"_Auto_Delete");
                // The head data table is emptied and its dataset is also reset. The other tables
                // below are only emptied.
                Globals.theApp.dsKopfdaten.DeleteTable();
                Globals.theApp.dsKopfdaten.Reset(null);
                Globals.theApp.dsLosdaten.DeleteTable();
                Globals.theApp.dsWaldortdaten.DeleteTable();
                Globals.theApp.dsPolterdaten.DeleteTable();
                Globals.theApp.dsNFdaten.DeleteTable();
                Globals.theApp.dsVorbeldaten.DeleteTable();
                Globals.theApp.dsHolzdaten.DeleteTable();
                Globals.theApp.dsManteldaten.DeleteTable();
                Globals.theApp.dsHoehedaten.DeleteTable();
                Globals.theApp.dsSektionsdaten.DeleteTable();
                Globals.theApp.dsPreisdaten.DeleteTable();
                // The last stored coordinates are cleared together with the timber data.
                Globals.theApp.WriteKonfig("LONGITUDE_LAST", "");
                Globals.theApp.WriteKonfig("LATITUDE_LAST", "");
            }
        }

        //Datenwiederherstellung
        private void btRestore_Click(object sender, EventArgs e)
        {
            // CheckRestore can stop the restore before the selection dialog opens.
            if (!Globals.theApp.CheckRestore()) return;
            FormRestore dialog = new FormRestore(Globals.theApp.GetKonfigString("Einstellungen", "Auswahl Datensicherungen"));
            // The dialog is shown only when SetApp returns true. Otherwise the handler ends
            // silently.
            if (dialog.SetApp(Globals.theApp))
                dialog.ShowDialog();
        }

        //GPS-Receiver ständig/bei Bedarf/aus        
        private void btGPS_Click(object sender, EventArgs e)
        {
            //welche Einstellung ist momentan aktiv ("Ständig" oder "Bedarf")?
            int iAktiv = 0;
            // iAktiv is 1 for "Ständig", 2 for "Bedarf" and 3 for "Aus", and stays 0 for any other
            // stored text. It is passed to the three-button dialog along with the button labels.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Ständig") iAktiv = 1;
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Bedarf") iAktiv = 2;
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Aus") iAktiv = 3;
            //Frage was GPS sein soll - Button "Ständig" / Button "Bedarf" / Button "Aus"
            DialogResult res = Globals.theApp.ShowMessage3Buttons(Globals.theApp.GetKonfigString("Einstellungen", "GPS-Empfang 'Ständig' oder bei 'Bedarf' oder 'Aus'?"), Globals.theApp.GetKonfigString("Einstellungen", "Ständig"), Globals.theApp.GetKonfigString("Einstellungen", "Bedarf"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"), iAktiv);
            // Yes means "Ständig". Choosing the current mode returns at once without saving.
            // Leaving "Aus" calls InitGps first, but a stored value that matched none of the three
            // (iAktiv 0) does not.
            if (res == DialogResult.Yes)
            {
                if (iAktiv == 1) return;
                if (iAktiv == 3) Globals.theApp.InitGps();
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText = "Ständig";
                Globals.theApp.iGPS = 1;
                // With a location sensor the watcher is started. Otherwise the GPS device is
                // started only if it was detected and is not already running.
                if (Globals.bLocationSensor)
                {
                    Globals.theApp.StartWatcher();
                }
                if (!Globals.bLocationSensor)
                {
                    if (Globals.theApp.bGpsDetected)
                        if (Globals.theApp.GpsDevice.State != TorveLin.Gps.ExecutionState.Running)
                        {
                            // A failed start shows an error, and bGpsPortNotSet records it for the
                            // device exception path at program end, as the inline comment notes.
                            try
                            {
                                Globals.theApp.GpsDevice.Start();
                            }
                            catch (Exception )
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Fehler: kein GPS-Programm-Port im System konfiguriert!"));
                                Globals.theApp.bGpsPortNotSet = true;  //um basta.ShowMessage nicht erneut aufzurufen aus GpsDevice_DeviceException beim Programmende
                            }
                        }
                }
            }
            // No means "Bedarf": a sensor watcher is stopped, or a running device is stopped.
            if (res == DialogResult.No) //Bedarf
            {
                if (iAktiv == 2) return;
                if (iAktiv == 3) Globals.theApp.InitGps();
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText = "Bedarf";
                Globals.theApp.iGPS = 2;
                if (Globals.bLocationSensor)
                {
                    Globals.theApp.StopWatcher();
                }
                if (!Globals.bLocationSensor)
                {
                    if (Globals.theApp.bGpsDetected)
                        if (Globals.theApp.GpsDevice.State == TorveLin.Gps.ExecutionState.Running)
                            Globals.theApp.GpsDevice.Stop();
                    // This short start and stop runs whenever there is no location sensor, even if
                    // bGpsDetected is false, unlike the start in the "Ständig" branch.
                    try  //hier dumme Verbindung zum GPS-Port erstellen, da ja Holznummer eingibt, da wird schon der GPS-Puffer befüllt ohne Wissen der Holzler
                    {
                        Globals.theApp.GpsDevice.Start();
                        Globals.theApp.GpsDevice.Stop();
                    }
                    catch (Exception)
                    {
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Fehler: kein GPS-Programm-Port im System konfiguriert!"));
                        Globals.theApp.bGpsPortNotSet = true;  //um basta.ShowMessage nicht erneut aufzurufen aus GpsDevice_DeviceException beim Programmende
                    }
                }
            }
            // Cancel means "Aus": the watcher or the running device is stopped, and InitGps is not
            // called.
            if (res == DialogResult.Cancel)
            {
                if (iAktiv == 3) return;
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText = "Aus";
                Globals.theApp.iGPS = 3;
                if (Globals.bLocationSensor)
                {
                    Globals.theApp.StopWatcher();
                }
                if (!Globals.bLocationSensor)
                {
                    if (Globals.theApp.bGpsDetected)
                        if (Globals.theApp.GpsDevice.State == TorveLin.Gps.ExecutionState.Running)
                            Globals.theApp.GpsDevice.Stop();
                }
            }
            // Reached when no early return fired, so the file is written even if none of the three
            // branches ran.
            Globals.SaveXml();
        }

        //Automatische Datensicherung beim Stämme sichern
        private void btAutoBackup_Click(object sender, EventArgs e)
        {
            //bei Klick auf btAutoBackup Datensicherungsschalter wird ein- oder ausgeschaltet je nachdem was der letzte Wert war
            string strDatensicherung = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText;
            // Same toggle pattern as the sound setting, with the values "Ja" and "Nein". Any
            // answer other than Yes stores "Nein".
            DialogResult res;
            if (strDatensicherung == "Ja")
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Automatische Datensicherung aktivieren?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            else
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Automatische Datensicherung aktivieren?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            if (res == DialogResult.Yes)
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText = "Ja";
            else
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText = "Nein";
            if (strDatensicherung != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText)
                Globals.SaveXml();
            // The previous runtime flag is kept so the SD card check runs only when automatic
            // backup goes from off to on, not on every confirmation.
            bool oldautobackup = Globals.theApp.bAutoBackup;
            Globals.theApp.bAutoBackup = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText == "Ja";
            if (!oldautobackup && Globals.theApp.bAutoBackup)
                Globals.theApp.CheckIfSdCardExists();
        }

        //Signal nach jeder 10-en Holznummer
        private void bt10er_Click(object sender, EventArgs e)
        {
            //bei Klick auf bt10er 10er-Schalter wird ein- oder ausgeschaltet je nachdem was der letzte Wert war
            string str10er = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText;
            // Same toggle with "1" and "0" in Holzdaten/Optionen/Zehner, parsed into i10er with
            // ConvertToInt.
            DialogResult res;
            if (str10er == "1")
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Signal bei 10ter Holznummer:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            else
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Signal bei 10ter Holznummer:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            if (res == DialogResult.Yes)
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText = "1";
            else
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText = "0";
            if (str10er != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText)
                Globals.SaveXml();
            Globals.theApp.i10er = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText);
        }

        //GeoViewer ein- oder ausschalten
        private void btGeoViewer_Click(object sender, EventArgs e)
        {
            // The dialog variant follows bGeoViewerOrig, the GeoViewer state the program started
            // with, not the ini file's current text.
            DialogResult res;
            if (Globals.theApp.bGeoViewerOrig)
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "GeoViewer aktivieren?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            else
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "GeoViewer aktivieren?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            // Set when the ini file was rewritten. It triggers the restart message and program end
            // below, because the new setting is read from the ini file only at start.
            bool bWechsel = false;
            // Switching on rewrites the ini file into a temporary file line by line. Old
            // "GIS=GeoViewer", ";GIS=GeoViewer" and ";[GIS]" lines are dropped, and a fresh
            // "GIS=GeoViewer" follows each "[GIS]" line. For example, a file with only ";[GIS]"
            // and ";GIS=GeoViewer" loses both and gets "[GIS]" and "GIS=GeoViewer" appended at the
            // end.
            if (res == DialogResult.Yes && !Globals.theApp.bGeoViewerOrig) //bisher Arcview, nun neu GeoViewer
            {
                string sNewDatei = Path.Combine(Globals.programpath, "CALRIRO.Rundholz.tmp");
                StreamReader oldFile=new StreamReader(Globals.inidatei);
                StreamWriter newFile=new StreamWriter(sNewDatei,false,Encoding.UTF8);
                string sLine = oldFile.ReadLine();
                bool bGisEintrag=false;
                while (sLine != null)
                {
                    // Lines are compared after Trim, but the original line is copied unchanged.
                    // Every line is written with a CRLF ending in UTF-8.
                    if (sLine.Trim()!="GIS=GeoViewer" && sLine.Trim() != ";GIS=GeoViewer" && sLine.Trim() != ";[GIS]") //alten Eintrag übergehen da ersetzen :["GIS=GeoViewer" oder ";GIS=GeoViewer"
                        newFile.Write(sLine + "\r\n");
                    if(sLine.Trim()=="[GIS]")
                    {
                        newFile.Write("GIS=GeoViewer\r\n");
                        bGisEintrag=true;
                    }
                    sLine = oldFile.ReadLine();
                }
                if (!bGisEintrag) //war nie da, dann erstellen
                {
                    newFile.Write("[GIS]\r\n");
                    newFile.Write("GIS=GeoViewer\r\n");
                }
                // Both files are closed before the original is deleted and the temporary file is
                // moved into its name.
                newFile.Close();
                oldFile.Close();
                File.Delete(Globals.inidatei); 
                Sense.ClassAppBase.FileMove(sNewDatei, Globals.inidatei); 
                File.Delete(sNewDatei); 
                bWechsel = true;
            }
            // Switching off keeps every line and turns each "GIS=GeoViewer" into the commented
            // ";GIS=GeoViewer", which the switch-on branch later removes again.
            if (res == DialogResult.No && Globals.theApp.bGeoViewerOrig) //bisher GeoViewer, nun neu ArcView - GisName ist noch GeoViewer und wird erst bei Programm-Neustart neu aus ini-Datei geholt
            {
                string sNewDatei = Path.Combine(Globals.programpath, "CALRIRO.Rundholz.tmp");
                StreamReader oldFile=new StreamReader(Globals.inidatei);
                StreamWriter newFile=new StreamWriter(sNewDatei,false,Encoding.UTF8);
                string sLine = oldFile.ReadLine();
                while (sLine != null)
                {
                    if (sLine.Trim() == "GIS=GeoViewer")
                        newFile.Write(";GIS=GeoViewer\r\n"); //auskommentieren
                    else
                        newFile.Write(sLine + "\r\n");  //kopieren, nochmaliges Schreiben nicht nötig, da von alter zu neuer Datei bis genau zum Ende des Lesens kopiert wird
                    sLine = oldFile.ReadLine();
                }
                newFile.Close();
                oldFile.Close();
                File.Delete(Globals.inidatei); 
                Sense.ClassAppBase.FileMove(sNewDatei, Globals.inidatei); 
                File.Delete(sNewDatei); 
                bWechsel = true;
            }
            // An answer that matches the current state changes no file, so the program keeps
            // running.
            if(bWechsel)
            {
                Globals.theApp.ShowMessageOk("GeoViewer: "+Globals.theApp.GetKonfigString("Einstellungen", "Zur Übernahme der Einstellungen wird Programm nun beendet, bitte neu starten!"));
                Globals.theApp.ProgrammBeenden();
            }
        }

        /// <summary>
        /// Toggles KLUPPE. Zero becomes 1, and any other value becomes 0. The value is then read
        /// back to choose between the off and on messages.
        /// </summary>
        private void btKluppeEinAus_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) Globals.theApp.WriteKonfig("KLUPPE", 1L); else Globals.theApp.WriteKonfig("KLUPPE", 0L);
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Kluppen-Modus ausgeschaltet!"));
            else Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Kluppen-Modus aktiviert!"));
        }


        //Ausdruck einrichten für Etiketten
        private void btAusdruck_Click(object sender, EventArgs e)
        {
            // Opens FormEinstellungen with the value 15.
            Globals.theApp.SwitchToForm("FormEinstellungen", 15);
        }

        //Konfiguration laden
        private void btKonfig_Click(object sender, EventArgs e)
        {
            // Delegates to the handler on formSelFile and passes on this form's sender and
            // arguments.
            Globals.theApp.formSelFile.btKonfig_Click(sender, e);
        }

        //Kontakte laden
        private void btKontakte_Click(object sender, EventArgs e)
        {
            // Same delegation for the contacts handler on formSelFile.
            Globals.theApp.formSelFile.btKontakte_Click(sender, e);
        }

        //Kamera
        private void btKamera_Click(object sender, EventArgs e)
        {
            // Opens FormEinstellungen with the value 18.
            Globals.theApp.SwitchToForm("FormEinstellungen", 18);
        }

        //Summe Kubikmeter in Liste anzeigen in Stämme lokal und Forstpartie lokal 
        private void btSummeListe_Click(object sender, EventArgs e)
        {
            //Knoten anlegen falls nicht vorhanden
            if(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("KubaturListenauswahl") == null)
            {
                // A missing KubaturListenauswahl node is created with "Ja". It reaches the file in
                // this handler only if the answer then changes the value.
                XmlElement xmlF = Globals.doc.CreateElement("KubaturListenauswahl");
                xmlF.InnerText = "Ja";
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").AppendChild(xmlF);
            }
            //bei Klick auf Schalter wird ein- oder ausgeschaltet je nachdem was der letzte Wert war
            string strKubListAuswahl = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("KubaturListenauswahl").InnerText;
            // Same toggle pattern with "Ja" and "Nein". bKubaturListenauswahl is refreshed on
            // every call.
            DialogResult res;
            if (strKubListAuswahl == "Ja")
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Kubatur in Listen-Auswahl anzeigen?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            else
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Kubatur in Listen-Auswahl anzeigen?"), Globals.theApp.GetKonfigString("Einstellungen", "JA"), Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            if (res == DialogResult.Yes)
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("KubaturListenauswahl").InnerText = "Ja";
            else
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("KubaturListenauswahl").InnerText = "Nein";
            if (strKubListAuswahl != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("KubaturListenauswahl").InnerText)
                Globals.SaveXml();
            Globals.theApp.bKubaturListenauswahl = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("KubaturListenauswahl").InnerText == "Ja";
        }
        //aktuellen Lösch-Filter zeigen
        private void btLoeschenFilter_Click(object sender, EventArgs e)
        {
            // With no head data records the button does nothing and shows no message.
            if (Globals.theApp.dsKopfdaten.RecordCount > 0) //wenn keine Stämme/Parti geladen/angelegt sind dann nichts anzeigen
                Globals.theApp.SwitchToForm("FormEinstellungen", 21);
        }
        //Stkl-Verteilung bei Zählung und Sektion einschalten oder ausschalten
        private void btStklVerteilung_Click(object sender, EventArgs e)
        {
            //bei Klick auf Schalter wird ein- oder ausgeschaltet je nachdem was der letzte Wert war
            string strStklVerteilung = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_Stkl").InnerText;
            // Same toggle with "1" and "0" in Holzdaten/Optionen/SV_Stkl, parsed into iSV_stkl.
            DialogResult res;
            if (strStklVerteilung == "1")
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Stkl-Verteilung:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            else
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Stkl-Verteilung:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            if (res == DialogResult.Yes)
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_Stkl").InnerText = "1";
            else
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_Stkl").InnerText = "0";
            if (strStklVerteilung != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_Stkl").InnerText)
                Globals.SaveXml();
            Globals.theApp.iSV_stkl= Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_Stkl").InnerText);
        }
        /// <summary>
        /// Sets Hilf to 30 on the shared settings form before switching, using the instance
        /// overload instead of the name and number form used elsewhere.
        /// </summary>
        private void btLogin_Click(object sender, EventArgs e)
        {
            // Must be set before the switch, so the form sees the value when it is shown.
            Globals.theApp.formEinstellungen.Hilf = 30;
            Globals.theApp.SwitchToForm(Globals.theApp.formEinstellungen);
        }

        public void btSync_Click(object sender, EventArgs e)
        {
            // The follow-up steps run only when Due returns true.
            if (Globals.theApp.formSelFile.Due(false, false,true))
            {
                // The order is configuration, then receiving, then the restart, which comes last.
                Globals.theApp.formSelFile.Konfig(false);
                Globals.theApp.formSelFile.Empfangen(true); 
                Globals.theApp.formSelFile.RestartApp();
            }
        }
        
        /// <summary>
        /// Uses the same selection dialog as restore but with the PDF title and without the
        /// CheckRestore gate.
        /// </summary>
        private void btDuePdf_Click(object sender, EventArgs e)
        {
            FormRestore dialog = new FormRestore(Globals.theApp.GetKonfigString("Einstellungen", "Auswahl PDF"));
            if (dialog.SetApp(Globals.theApp))
                dialog.ShowDialog();
        }
    }
}
