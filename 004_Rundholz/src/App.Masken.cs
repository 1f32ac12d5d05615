/*
 * Creates the application's forms at startup and styles them from the XML configuration held in
 * Globals.node_konfig. InitForms builds each form and advances the init screen's progress bar once
 * per form. GetBitmap turns icon names from the configuration into bitmaps, and KonfigKopf uses
 * them to switch on and fill up to six header buttons on formSelFile and formSelLos. KonfigGrid
 * applies the shared grid settings to a grid and, for a view type, hands back that view's Feld
 * list and mask name. The three Save…Fav methods write the current tcHA_Haupt, tcHS_Haupt or
 * tcGKL_Haupt arrays into per-type nodes under Favoriten and save the document. KonfigKopf reaches
 * the forms through Globals.theApp, so they must exist before it runs.
 */
namespace Rundholz
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Xml;
    using System.Windows.Forms;
    using System.ServiceModel;

    using System.Security.Cryptography;


    using Resco.Controls.OutlookControls;
    using Resco.Controls.CommonControls;
    using Resco.Controls.SmartGrid;
    using SkiaSharp;

    using Sense;

    using static Rundholz.Properties.Resources;

    public partial class App : Sense.ClassDbAppBase
    {
        /// <summary>
        /// Creates every form once, passing this app and 0 to each constructor, and calls
        /// formInit.Inc after each one. The form fields set here are what KonfigKopf and other code
        /// reach through Globals.theApp.
        /// </summary>
        public void InitForms()
        {
            formInit.lbProgress.Text = Globals.theApp.GetKonfigString("Allgemein", "Initialisierung...");
            // 32 equals the number of forms created below, one Inc each, so the bar reaches its
            // maximum just as the last form exists. Adding or removing a form means changing this
            // number too.
            formInit.progressBar1.Maximum = 32;
            // Starting from 0 gives exactly 32 steps up to the maximum.
            formInit.progressBar1.Value = 0;
            // On a first call, any form field not yet assigned further down this list is still
            // null while earlier constructors run. For example, formMain is created after
            // formFoto.
            formSelFile = new FormSelFile(this, 0); formInit.Inc();
            formSelLos = new FormSelLos(this, 0); formInit.Inc();
            formKopf = new FormKopf(this, 0); formInit.Inc();
            formPolter = new FormPolter(this, 0); formInit.Inc();
            formNf = new FormNf(this, 0); formInit.Inc();
            formHolz = new FormHolz(this, 0); formInit.Inc();
            formVorbel = new FormVorbel(this, 0); formInit.Inc();
            formGeoViewer = new FormGeoViewer(this, 0); formInit.Inc();
            formFom = new FormFom(this, 0); formInit.Inc();
            formStklVerteilung = new FormStklVerteilung(this, 0); formInit.Inc();
            formFoto = new FormFoto(this, 0); formInit.Inc();
            formMain = new FormMain(this, 0); formInit.Inc();
            formSelMantel = new FormSelMantel(this, 0); formInit.Inc();
            formMantel = new FormMantel(this, 0); formInit.Inc();
            formMantelBer = new FormMantelBer(this, 0); formInit.Inc();
            formSelHoehe = new FormSelHoehe(this, 0); formInit.Inc();
            formSelStammzahl = new FormSelStammzahl(this, 0); formInit.Inc();
            formHoehe = new FormHoehe(this, 0); formInit.Inc();
            formHoeheBer = new FormHoeheBer(this, 0); formInit.Inc();
            formEvalDisp = new FormEvalDisp(this, 0); formInit.Inc();
            formUebersicht = new FormUebersicht(this, 0); formInit.Inc();
            formSelVorbel = new FormSelVorbel(this, 0); formInit.Inc();
            formSelPolter = new FormSelPolter(this, 0); formInit.Inc();
            formSelNf = new FormSelNf(this, 0); formInit.Inc();
            formSelWaldort = new FormSelWaldort(this, 0); formInit.Inc();
            formWaldort = new FormWaldort(this, 0); formInit.Inc();
            formEinstellungen = new FormEinstellungen(this, 0); formInit.Inc();
            formSysinfo = new FormSysinfo(this, 0); formInit.Inc();
            formFmenu = new FormFmenu(this, 0); formInit.Inc();
            formAusdrMenu = new FormAusdrMenu(this, 0); formInit.Inc();
            formPreise = new FormPreise(this, 0); formInit.Inc();
            formKontakte = new FormKontakte(this, 0); formInit.Inc();
        }

        /// <summary>
        /// Matches the icon name exactly and case-sensitively. Add, Exchange, Modell and Truck come
        /// from Properties.Resources. All other names return bitmap fields of Globals.theApp as
        /// they currently stand.
        /// </summary>
        public Bitmap GetBitmap(string strIcon)
        {
            // Some names use umlauts, such as 'Käufer' and 'Verkäufer', so the configuration text
            // must use the same characters to match.
            switch (strIcon)
            {
                case "Add":
                    return Properties.Resources.Add;
                case "Address":
                    return Globals.theApp.bmpAddress;
                case "Käufer":
                    return Globals.theApp.bmpKaeufer;
                case "Verkäufer":
                    return Globals.theApp.bmpVerkaeufer;
                case "Auswahl":
                    return Globals.theApp.bmpAuswahl;
                case "Config":
                    return Globals.theApp.bmpConfig;
                case "Contract":
                    return Globals.theApp.bmpContract;
                case "Vorbelegung":
                    return Globals.theApp.bmpVorbelegung;
                case "Delete":
                    return Globals.theApp.bmpDelete;
                case "Download":
                    return Globals.theApp.bmpDownload;
                case "Exchange":
                    return Properties.Resources.Exchange;
                case "Gps":
                    return Globals.theApp.bmpGps;
                case "Info":
                    return Globals.theApp.bmpInfo;
                case "Key":
                    return Globals.theApp.bmpKey;
                case "Mark_transfer":
                    return Globals.theApp.bmpMark_transfer;
                case "Modell":
                    return Properties.Resources.Modell;
                case "New":
                    return Globals.theApp.bmpNew;
                case "Ok":
                    return Globals.theApp.bmpOk;
                case "Listendaten":
                    return Globals.theApp.bmpListendaten;
                case "Open":
                    return Globals.theApp.bmpOpen;
                case "Preiseingabe":
                    return Globals.theApp.bmpPreiseingabe;
                case "Printer":
                    return Globals.theApp.bmpPrinter;
                case "Rechner":
                    return Globals.theApp.bmpRechner;
                case "Search":
                    return Globals.theApp.bmpSearch;
                case "Upload":
                    return Globals.theApp.bmpUpload;
                case "Truck":
                    return Properties.Resources.Truck;
                case "Rundholz":
                    return Globals.theApp.bmpRundholz;
                case "Schichtholz":
                    return Globals.theApp.bmpSchichtholz;
                case "Mantelvermessung":
                    return Globals.theApp.bmpMantelvermessung;
                case "Sektionsvermessung":
                    return Globals.theApp.bmpSektionsvermessung;
                case "Listenkopf":
                    return Globals.theApp.bmpListenkopf;

            }
            // Unknown names end here, and so does a null strIcon, because a null string matches no
            // case. A caller that assigns the result to a button then sets no image.
            return null;
        }

        /// <summary>
        /// Rebuilds the header buttons of formSelFile and formSelLos from the Kopf children of
        /// node_kopfdaten_liste and node_kopfdaten_lose. Each section first switches off all six
        /// buttons, then switches one back on per Kopf node, by position. Removing a Kopf from the
        /// configuration therefore hides its button on the next call. Nodes past the sixth match no
        /// switch case and get no button.
        /// </summary>
        public void KonfigKopf()
        {
            // Switching off first is what hides buttons left active by an earlier, longer Kopf
            // list.
            Globals.theApp.formSelFile.btListendaten.Active = false;
            Globals.theApp.formSelFile.btKopf2.Active = false;
            Globals.theApp.formSelFile.btKopf3.Active = false;
            Globals.theApp.formSelFile.btKopf4.Active = false;
            Globals.theApp.formSelFile.btKopf5.Active = false;
            Globals.theApp.formSelFile.btKopf6.Active = false;
            // SelectNodes runs again on every pass and inside the body. Example: with three Kopf
            // nodes, i runs from 0 to 2, btListendaten, btKopf2 and btKopf3 become active, and
            // btKopf4 to btKopf6 stay off.
            for (int i = 0; i < Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf").Count; i++)
            {
                // Every Kopf node needs an Icon child, even past the sixth, because this line runs
                // before the switch; a missing Icon makes SelectSingleNode return null and reading
                // InnerText throw. An unknown icon name gives a null bitmap, yet the button is
                // still switched on.
                Bitmap bitmap = GetBitmap(Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf")[i].SelectSingleNode("Icon").InnerText);
                switch (i)
                {
                    // Unlike the formSelLos section below, this section sets no button texts, so
                    // formSelFile buttons keep whatever text they already have.
                    case 0:
                        {
                            Globals.theApp.formSelFile.btListendaten.Active = true;
                            Globals.theApp.formSelFile.btListendaten.ImageDefault = bitmap;
                            // Only position 0 gets the 'Listendaten' background; positions 1 to 5
                            // all use the 'Kontakte' background.
                            Globals.theApp.formSelFile.btListendaten.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
                            break;
                        }
                    case 1:
                        {
                            Globals.theApp.formSelFile.btKopf2.Active = true;
                            Globals.theApp.formSelFile.btKopf2.ImageDefault = bitmap;
                            Globals.theApp.formSelFile.btKopf2.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                    case 2:
                        {
                            Globals.theApp.formSelFile.btKopf3.Active = true;
                            Globals.theApp.formSelFile.btKopf3.ImageDefault = bitmap;
                            Globals.theApp.formSelFile.btKopf3.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                    case 3:
                        {
                            Globals.theApp.formSelFile.btKopf4.Active = true;
                            Globals.theApp.formSelFile.btKopf4.ImageDefault = bitmap;
                            Globals.theApp.formSelFile.btKopf4.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                    case 4:
                        {
                            Globals.theApp.formSelFile.btKopf5.Active = true;
                            Globals.theApp.formSelFile.btKopf5.ImageDefault = bitmap;
                            Globals.theApp.formSelFile.btKopf5.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                    case 5:
                        {
                            Globals.theApp.formSelFile.btKopf6.Active = true;
                            Globals.theApp.formSelFile.btKopf6.ImageDefault = bitmap;
                            Globals.theApp.formSelFile.btKopf6.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                }
            }

            Globals.theApp.formSelLos.btLosdaten.Active = false;
            Globals.theApp.formSelLos.btKopf2.Active = false;
            Globals.theApp.formSelLos.btKopf3.Active = false;
            Globals.theApp.formSelLos.btKopf4.Active = false;
            Globals.theApp.formSelLos.btKopf5.Active = false;
            Globals.theApp.formSelLos.btKopf6.Active = false;
            // Same scheme for formSelLos, except that each Kopf here must also have a Text child,
            // whose content becomes the button caption.
            for (int i = 0; i < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf").Count; i++)
            {
                Bitmap bitmap = GetBitmap(Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Icon").InnerText);
                switch (i)
                {
                    case 0:
                        {
                            Globals.theApp.formSelLos.btLosdaten.Active = true;
                            // The caption is the raw InnerText of the Text child and does not pass
                            // through GetKonfigString.
                            Globals.theApp.formSelLos.btLosdaten.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                            Globals.theApp.formSelLos.btLosdaten.ImageDefault = bitmap;
                            Globals.theApp.formSelLos.btLosdaten.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
                            break;
                        }
                    case 1:
                        {
                            Globals.theApp.formSelLos.btKopf2.Active = true;
                            Globals.theApp.formSelLos.btKopf2.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                            Globals.theApp.formSelLos.btKopf2.ImageDefault = bitmap;
                            Globals.theApp.formSelLos.btKopf2.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                    case 2:
                        {
                            Globals.theApp.formSelLos.btKopf3.Active = true;
                            Globals.theApp.formSelLos.btKopf3.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                            Globals.theApp.formSelLos.btKopf3.ImageDefault = bitmap;
                            Globals.theApp.formSelLos.btKopf3.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                    case 3:
                        {
                            Globals.theApp.formSelLos.btKopf4.Active = true;
                            Globals.theApp.formSelLos.btKopf4.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                            Globals.theApp.formSelLos.btKopf4.ImageDefault = bitmap;
                            Globals.theApp.formSelLos.btKopf4.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                    case 4:
                        {
                            Globals.theApp.formSelLos.btKopf5.Active = true;
                            Globals.theApp.formSelLos.btKopf5.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                            Globals.theApp.formSelLos.btKopf5.ImageDefault = bitmap;
                            Globals.theApp.formSelLos.btKopf5.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                    case 5:
                        {
                            Globals.theApp.formSelLos.btKopf6.Active = true;
                            Globals.theApp.formSelLos.btKopf6.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                            Globals.theApp.formSelLos.btKopf6.ImageDefault = bitmap;
                            Globals.theApp.formSelLos.btKopf6.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte");
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Applies the Oberflaeche/Auswahl/Grid settings to gridPrev. When idType is not 0, it also
        /// selects the view's configuration node and returns that node's Feld list and mask name
        /// through the ref parameters. Every configuration node read here must exist; a missing one
        /// yields null, and the next InnerText or SelectSingleNode call throws. The row height is
        /// also written to Globals.theApp.GridRowHeight, so the grid configured last sets that
        /// shared value.
        /// </summary>
        public void KonfigGrid(int idType, MyGrid gridPrev, ref XmlNodeList node_auswahl_liste_felder, ref string gridlines, ref string maskenname)
        {
            //MyGrid der Auswahlformulare und der Listenblatt-Uebersichten entsprechend der Xml-Konfiguration anpassen.
            XmlNode node_konfig_oberflaeche = Globals.node_konfig.SelectSingleNode("Oberflaeche");
            XmlNode node_konfig_auswahl = node_konfig_oberflaeche.SelectSingleNode("Auswahl");
            XmlNode node_konfig_grid = node_konfig_auswahl.SelectSingleNode("Grid");
            //Ueberschriften
            XmlNode node_konfig_ueberschriften = node_konfig_grid.SelectSingleNode("Ueberschriften");
            XmlNode node_konfig_ueberschriften_hoehe = node_konfig_ueberschriften.SelectSingleNode("Hoehe");
            XmlNode node_konfig_ueberschriften_schriftgroesse = node_konfig_ueberschriften.SelectSingleNode("Schriftgroesse");
            XmlNode node_konfig_ueberschriften_schriftfarbe = node_konfig_ueberschriften.SelectSingleNode("Schriftfarbe");
            XmlNode node_konfig_ueberschriften_hintergrundfarbe = node_konfig_ueberschriften.SelectSingleNode("Hintergrundfarbe");
            //Zeilen
            XmlNode node_konfig_zeilen = node_konfig_grid.SelectSingleNode("Zeilen");
            XmlNode node_konfig_zeilen_anzahl = node_konfig_zeilen.SelectSingleNode("Anzahl");
            XmlNode node_konfig_zeilen_hoehe = node_konfig_zeilen.SelectSingleNode("Hoehe");
            XmlNode node_konfig_zeilen_schriftgroesse = node_konfig_zeilen.SelectSingleNode("Schriftgroesse");
            XmlNode node_konfig_zeilen_schriftfarbe = node_konfig_zeilen.SelectSingleNode("Schriftfarbe");
            XmlNode node_konfig_zeilen_hintergrundfarbe = node_konfig_zeilen.SelectSingleNode("Hintergrundfarbe");
            XmlNode node_konfig_zeilen_gitter_anzeige = node_konfig_zeilen.SelectSingleNode("Gitter-Anzeige");
            XmlNode node_konfig_zeilen_markierbalkenfarbe = node_konfig_zeilen.SelectSingleNode("Markierbalkenfarbe");
            XmlNode node_konfig_zeilen_markierschriftfarbe = node_konfig_zeilen.SelectSingleNode("Markierschriftfarbe");
            gridPrev.SelectionBackColor = ClassAppBase.GetColor(node_konfig_zeilen_markierbalkenfarbe.InnerText);
            gridPrev.SelectionForeColor = ClassAppBase.GetColor(node_konfig_zeilen_markierschriftfarbe.InnerText);
            // Heights are stored as per mille of iDefaultHeight and then scaled by fFactorY.
            // Example: iDefaultHeight 800 and Hoehe '50' give 800 * 50 / 1000 = 40, and fFactorY
            // 1.5 then gives 60. The product is computed in double before dividing, but each cast
            // to int truncates, so fractions are dropped twice.
            gridPrev.ColumnHeaderHeight = (int)(iDefaultHeight * Globals.theApp.ConvertToDouble(node_konfig_ueberschriften_hoehe.InnerText) / 1000);
            gridPrev.ColumnHeaderHeight = (int)(gridPrev.ColumnHeaderHeight * Globals.theApp.fFactorY);
            // Font sizes are read as whole numbers and scaled by fFactorFont. For example, '10'
            // with a factor of 1.2 gives a 12-point bold header font.
            float fFontSize = Globals.theApp.ConvertToInt(node_konfig_ueberschriften_schriftgroesse.InnerText) * Globals.theApp.fFactorFont;
            gridPrev.HeaderStyle.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            gridPrev.HeaderStyle.ForeColor = ClassAppBase.GetColor(node_konfig_ueberschriften_schriftfarbe.InnerText);
            gridPrev.HeaderStyle.BackColor = ClassAppBase.GetColor(node_konfig_ueberschriften_hintergrundfarbe.InnerText);
            // Header grid lines reuse the header font colour rather than a setting of their own.
            gridPrev.HeaderGridLineColor = ClassAppBase.GetColor(node_konfig_ueberschriften_schriftfarbe.InnerText);
            // The value stays on the shared app object after this call, then is copied to this
            // grid's RowHeight.
            Globals.theApp.GridRowHeight = (int)(iDefaultHeight * Globals.theApp.ConvertToDouble(node_konfig_zeilen_hoehe.InnerText) / 1000);
            Globals.theApp.GridRowHeight = (int)(Globals.theApp.GridRowHeight * Globals.theApp.fFactorY);
            gridPrev.RowHeight = Globals.theApp.GridRowHeight;
            // fFontSize is reused from here on, so the row font and every special style below get
            // the same bold size.
            fFontSize = Globals.theApp.ConvertToInt(node_konfig_zeilen_schriftgroesse.InnerText) * Globals.theApp.fFactorFont;
            gridPrev.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            gridPrev.ForeColor = ClassAppBase.GetColor(node_konfig_zeilen_schriftfarbe.InnerText);
            // Alternating colours get the same values as the normal ones, so rows are not striped.
            gridPrev.AlternatingForeColor = ClassAppBase.GetColor(node_konfig_zeilen_schriftfarbe.InnerText);
            gridPrev.BackColor = ClassAppBase.GetColor(node_konfig_zeilen_hintergrundfarbe.InnerText);
            gridPrev.AlternatingBackColor = ClassAppBase.GetColor(node_konfig_zeilen_hintergrundfarbe.InnerText);
            // LosblattStyle, RedStyle, the five Summe styles and SelektionStyle all receive new
            // Font objects of the row size, so their text is as tall as ordinary rows.
            gridPrev.LosblattStyle.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            gridPrev.RedStyle.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            gridPrev.SummeStyle.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            gridPrev.SummeStyle1.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            gridPrev.SummeStyle2.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            gridPrev.SummeStyle3.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            gridPrev.SummeStyle4.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            gridPrev.SelektionStyle.Font = new Font(Globals.theApp.FontGeneral, fFontSize, FontStyle.Bold);
            // There are three modes, matched exactly. 'Aus' turns GridLines off and colours the
            // lines like the background. 'Spalte' also turns GridLines off but colours the lines
            // with the font colour. Any other text turns GridLines on in the font colour.
            if (node_konfig_zeilen_gitter_anzeige.InnerText == "Aus")
            {
                gridPrev.GridLineColor = ClassAppBase.GetColor(node_konfig_zeilen_hintergrundfarbe.InnerText);
                gridPrev.GridLines = false;
            }
            else
            if (node_konfig_zeilen_gitter_anzeige.InnerText == "Spalte")
            {
                gridPrev.GridLineColor = ClassAppBase.GetColor(node_konfig_zeilen_schriftfarbe.InnerText);
                gridPrev.GridLines = false;
            }
            else
            {
                gridPrev.GridLineColor = ClassAppBase.GetColor(node_konfig_zeilen_schriftfarbe.InnerText);
                gridPrev.GridLines = true;
            }
            // The raw mode text is handed back because GridLines alone cannot tell 'Aus' from
            // 'Spalte'; both leave it false.
            gridlines = node_konfig_zeilen_gitter_anzeige.InnerText;
            // With idType 0 only the appearance is set, and the caller's node_auswahl_liste_felder
            // and maskenname stay as they were.
            if (idType != 0)
            {
                // This selects again the same Auswahl node that was read at the top of the method.
                XmlNode node_konfig_auswahl_2 = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl");
                XmlNode currentNode = null;
                // idType picks one child of Auswahl. Values 1 to 7, 9 and 10 read an existing
                // node. Any value outside 1 to 10 leaves currentNode null, and the SelectNodes
                // call below then throws a NullReferenceException.
                if (idType == 1) currentNode = node_konfig_auswahl_2.SelectSingleNode("Listen-Auswahl");
                if (idType == 2) currentNode = node_konfig_auswahl_2.SelectSingleNode("Los-Uebersicht");
                if (idType == 3) currentNode = node_konfig_auswahl_2.SelectSingleNode("Polter-Uebersicht");
                if (idType == 4) currentNode = node_konfig_auswahl_2.SelectSingleNode("Waldort-Uebersicht");
                if (idType == 5) currentNode = node_konfig_auswahl_2.SelectSingleNode("Mantel-Uebersicht");
                if (idType == 6) currentNode = node_konfig_auswahl_2.SelectSingleNode("Sektions-Uebersicht");
                if (idType == 7) currentNode = node_konfig_auswahl_2.SelectSingleNode("Vorbel-Uebersicht");
                // Only the Download-Auswahl view is created on demand. A missing node is added,
                // and if it has no Maskenname child it gets one with the text 'Download-Auswahl'.
                // These changes stay in Globals.doc in memory, because this method never calls
                // SaveXml.
                if (idType == 8)
                {
                    if (node_konfig_auswahl_2.SelectSingleNode("Download-Auswahl") == null)
                    {
                        // The element is created from Globals.doc, which must be the document that
                        // owns node_konfig, since AppendChild rejects a node from a different
                        // document.
                        XmlElement elem = Globals.doc.CreateElement("Download-Auswahl");
                        node_konfig_auswahl_2.AppendChild(elem);
                    }
                    currentNode = node_konfig_auswahl_2.SelectSingleNode("Download-Auswahl");
                    if (currentNode.SelectSingleNode("Maskenname") == null)
                    {
                        XmlElement elem = Globals.doc.CreateElement("Maskenname");
                        elem.InnerText = "Download-Auswahl";
                        currentNode.AppendChild(elem);
                    }

                }
                if (idType == 9) currentNode = node_konfig_auswahl_2.SelectSingleNode("NF-Uebersicht");
                if (idType == 10) currentNode = node_konfig_auswahl_2.SelectSingleNode("SZE-Uebersicht");
                // For a freshly created Download-Auswahl node this list is empty, so the caller
                // receives zero fields.
                node_auswahl_liste_felder = currentNode.SelectNodes("Feld");
                // maskenname is overwritten only when the node has a Maskenname child; its text is
                // looked up through GetKonfigString with a null first argument.
                if (currentNode.SelectSingleNode("Maskenname") != null) maskenname = Globals.theApp.GetKonfigString(null, currentNode.SelectSingleNode("Maskenname").InnerText);
            }
        }
        /// <summary>
        /// Writes the current Globals.tcHA_Haupt entries, in order, as Holzart elements under
        /// Favoriten and one child picked by iType: 1 Rund_HA, 2 Schicht_HA, 3 Mantel_HA, 4
        /// Hoehe_HA. Both containers are created when missing, and the method ends with
        /// Globals.SaveXml. An iType outside 1 to 4 leaves node_konfig_fav null, so HasChildNodes
        /// throws, possibly after Favoriten has already been added.
        /// </summary>
        public void SaveHaFav(int iType)
        {
            // Favoriten is added to node_konfig when missing, so the first save also works on a
            // configuration without it.
            if (Globals.node_konfig.SelectSingleNode("Favoriten") == null)
            {
                XmlElement elem = Globals.doc.CreateElement("Favoriten");
                Globals.node_konfig.AppendChild(elem);
            }
            XmlNode node_konfig_fav = null;
            if (iType == 1)
            {
                // SelectSingleNode is called again rather than kept in a variable. After the
                // append just above, it finds the new element and does not return null.
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Rund_HA");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA");
            }
            // These are separate if blocks rather than else-if, but the values exclude one
            // another, so at most one runs.
            if (iType == 2)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Schicht_HA");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA");
            }
            if (iType == 3)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Mantel_HA");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA");
            }
            if (iType == 4)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Hoehe_HA");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA");
            }

            // On the first save there is one "Holzart" element for each entry. Later saves
            // overwrite by position and append elements for new entries; surplus old entries stay
            // unchanged.
            if (!node_konfig_fav.HasChildNodes)
            {
                // HasChildNodes counts any child node, text included. A container holding only
                // text therefore goes to the else branch, where the Holzart count is 0 and every
                // entry is appended.
                for (int i = 0; i < Globals.tcHA_Haupt.Length; i++)
                {
                    XmlElement elem = Globals.doc.CreateElement("Holzart");
                    elem.InnerText = Globals.tcHA_Haupt[i];
                    node_konfig_fav.AppendChild(elem);
                }
            }
            else
            {
                for (int i = 0; i < Globals.tcHA_Haupt.Length; i++)
                {
                    // SelectNodes runs again on each pass, so after an append the count has grown
                    // by one and the next index appends too. Example: 2 stored elements and 4
                    // entries overwrite indexes 0 and 1, then append 2 and 3.
                    if (i < node_konfig_fav.SelectNodes("Holzart").Count)
                        node_konfig_fav.SelectNodes("Holzart")[i].InnerText = Globals.tcHA_Haupt[i];
                    else
                    {
                        XmlElement elem = Globals.doc.CreateElement("Holzart");
                        elem.InnerText = Globals.tcHA_Haupt[i];
                        node_konfig_fav.AppendChild(elem);
                    }
                }

            }
            // The save happens on every call, even when no text actually changed.
            Globals.SaveXml();
        }
        /// <summary>
        /// Same scheme as SaveHaFav, for Globals.tcHS_Haupt. It writes Holzsorte elements into
        /// Rund_HS, Schicht_HS, Mantel_HS or Hoehe_HS under Favoriten, with the same iType range of
        /// 1 to 4.
        /// </summary>
        public void SaveHsFav(int iType)
        {
            if (Globals.node_konfig.SelectSingleNode("Favoriten") == null)
            {
                XmlElement elem = Globals.doc.CreateElement("Favoriten");
                Globals.node_konfig.AppendChild(elem);
            }
            XmlNode node_konfig_fav = null;
            if (iType == 1)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Rund_HS");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS");
            }
            if (iType == 2)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Schicht_HS");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS");
            }
            if (iType == 3)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Mantel_HS");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS");
            }
            if (iType == 4)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Hoehe_HS");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS");
            }

            if (!node_konfig_fav.HasChildNodes)
            {
                // One Holzsorte is appended per entry, in array order, so the stored order is the
                // array order.
                for (int i = 0; i < Globals.tcHS_Haupt.Length; i++)
                {
                    XmlElement elem = Globals.doc.CreateElement("Holzsorte");
                    elem.InnerText = Globals.tcHS_Haupt[i];
                    node_konfig_fav.AppendChild(elem);
                }
            }
            else
            {
                for (int i = 0; i < Globals.tcHS_Haupt.Length; i++)
                {
                    // Entry i replaces the text of the i-th stored Holzsorte. Example: 3 stored
                    // and 3 entries only change texts and add nothing. 5 stored and 3 entries
                    // leave the last two old texts in place.
                    if (i < node_konfig_fav.SelectNodes("Holzsorte").Count)
                        node_konfig_fav.SelectNodes("Holzsorte")[i].InnerText = Globals.tcHS_Haupt[i];
                    else
                    {
                        XmlElement elem = Globals.doc.CreateElement("Holzsorte");
                        elem.InnerText = Globals.tcHS_Haupt[i];
                        node_konfig_fav.AppendChild(elem);
                    }
                }

            }
            Globals.SaveXml();
        }
        /// <summary>
        /// Same scheme for Globals.tcGKL_Haupt, stored as Gueteklasse elements in Rund_Gkl,
        /// Schicht_Gkl, Mantel_Gkl or Hoehe_Gkl, with iType again limited to 1 to 4.
        /// </summary>
        public void SaveGklFav(int iType)
        {
            if (Globals.node_konfig.SelectSingleNode("Favoriten") == null)
            {
                XmlElement elem = Globals.doc.CreateElement("Favoriten");
                Globals.node_konfig.AppendChild(elem);
            }
            XmlNode node_konfig_fav = null;
            if (iType == 1)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Rund_Gkl");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl");
            }
            if (iType == 2)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Schicht_Gkl");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl");
            }
            if (iType == 3)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Mantel_Gkl");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl");
            }
            if (iType == 4)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl") == null)
                {
                    XmlElement elem = Globals.doc.CreateElement("Hoehe_Gkl");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(elem);
                }
                node_konfig_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl");
            }

            if (!node_konfig_fav.HasChildNodes)
            {
                // An empty tcGKL_Haupt adds nothing here, so the container stays without children
                // and the next call takes this branch again.
                for (int i = 0; i < Globals.tcGKL_Haupt.Length; i++)
                {
                    XmlElement elem = Globals.doc.CreateElement("Gueteklasse");
                    elem.InnerText = Globals.tcGKL_Haupt[i];
                    node_konfig_fav.AppendChild(elem);
                }
            }
            else
            {
                // Stored grades are overwritten by position; entries beyond the stored elements
                // are appended.
                for (int i = 0; i < Globals.tcGKL_Haupt.Length; i++)
                {
                    // Elements are located by name and position only. A non-Gueteklasse child in
                    // the container does not count toward the index, but it still stops the first
                    // branch from being taken.
                    if (i < node_konfig_fav.SelectNodes("Gueteklasse").Count)
                        node_konfig_fav.SelectNodes("Gueteklasse")[i].InnerText = Globals.tcGKL_Haupt[i];
                    else
                    {
                        XmlElement elem = Globals.doc.CreateElement("Gueteklasse");
                        elem.InnerText = Globals.tcGKL_Haupt[i];
                        node_konfig_fav.AppendChild(elem);
                    }
                }

            }
            // The document is saved even when the array was empty and nothing was written.
            Globals.SaveXml();
        }
    }
}
