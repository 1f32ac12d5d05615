/*
 * Builds the print menu screen and draws the column header rows for printed or RTF output. The
 * constructor fills in button captions from the configuration and positions the buttons for the
 * current screen orientation. InitDialog decides which buttons are visible from Hilf, the previous
 * form and STORA, then shows a mark or unmark image for each output section flag. PrintUeber,
 * PrintLf, StartPage and EndDoc share the vertical position y, the page counter iPage and the
 * header mode iUeber, and move output either into the RtfDocument or onto the PrintCE canvas,
 * depending on bAusdruckRtf.
 */
using Resco.Controls.OutlookControls;
using RtfWriter;
using Sense;
using PrintCENET;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Color = System.Drawing.Color;

namespace Rundholz
{
    public partial class FormAusdrMenu : FormKeyb
    {
        /// <summary>
        /// RTF document and its current paragraph and table; only the bAusdruckRtf branches touch
        /// these.
        /// </summary>
        private RtfDocument rtf;

        private RtfParagraph par;

        private RtfImage img;

        private RtfTable table;

        private FontDescriptor font;

        private ColorDescriptor grayline;

        private ColorDescriptor silver;

        private ColorDescriptor lightgray;

        private ColorDescriptor darkgray;

        private ColorDescriptor white;

        private ColorDescriptor black;

        private bool bGray;

        private XmlNode node_ausdruck;

        private XmlNode node_ausdruck_schriftart;

        private XmlNode node_ausdruck_marginleft;

        private XmlNode node_ausdruck_marginright;

        private XmlNode node_ausdruck_margintop;

        private XmlNode node_ausdruck_marginbottom;

        private XmlNode node_ausdruck_kopfzeile;

        private XmlNode node_ausdruck_kopfzeile_typ;

        private XmlNode node_ausdruck_kopfzeile_ausrichtung;

        private XmlNode node_ausdruck_kopfzeile_text;

        private XmlNode node_ausdruck_kopfzeile_hoehe;

        private XmlNode node_ausdruck_firmenkopf;

        private XmlNode node_ausdruck_firmenkopf_ausrichtung;

        private XmlNode node_ausdruck_firmenkopf_logohoehe;

        private XmlNode node_ausdruck_firmenkopf_text1;

        private XmlNode node_ausdruck_firmenkopf_text2;

        private XmlNode node_ausdruck_firmenkopf_text3;

        private XmlNode node_ausdruck_firmenkopf_text4;

        private XmlNode node_ausdruck_firmenkopf_text5;

        private XmlNode node_ausdruck_abschlusstext;

        private XmlNode node_ausdruck_abschlusstext_ausrichtung;

        private XmlNode node_ausdruck_abschlusstext_text1;

        private XmlNode node_ausdruck_abschlusstext_text2;

        private XmlNode node_ausdruck_abschlusstext_text3;

        private XmlNode node_einstellungen;

        private XmlNodeList node_ausdruck_aufnahmeliste_rundholz_felder;

        /// <summary>
        /// Width that the per-mille "Breite" values of the field nodes are scaled against. For
        /// example, 190 with a Breite of 150 gives a column 28.5 wide.
        /// </summary>
        private float fPaperWidth;

        private PrintInfo info;

        /// <summary>
        /// Current vertical drawing position on the printer page. PrintLf advances it and compares
        /// it with print1.PageHeight to decide on a page break.
        /// </summary>
        private double y;

        public bool bFirmenkopf = true;

        public bool bKopfdaten = true;

        public bool bAufnahmeliste = false;

        public bool bPolterAufnahmeliste = false;

        public bool bAbfuhrkarte = false;

        public bool bVerdichtung = false;

        public bool bPolter = false;

        public bool bRechnung = false;

        public bool bGutschrift = false;

        public bool bAbschlusstext = false;

        public bool bBriefkopf = true;

        /// <summary>
        /// Selects between the two output paths: true builds RtfDocument content, false draws on
        /// print1.
        /// </summary>
        public bool bAusdruckRtf;

        public bool bAusdruckPdf;

        private bool bAusdruckDrucker;

        private bool bZeilenVorKarte = false;

        public int iPage;

        private bool bBluetooth;

        private bool bBackground;

        private Image imageMark = Rundholz.Properties.Resources.Mark;

        private Image imageUnmark = Rundholz.Properties.Resources.Unmark;

        private MyButton btAusdruck;

        private MyButton btKopfdaten;

        private MyButton btAufnahmeliste;

        private MyButton btVerdichtung;

        private MyButton btPolter;

        private MyButton btRechnung;

        private MyButton btGutschrift;

        private MyButton btAbschlusstext;

        private MyButton btRechnungsnummer;

        private MyButton btLieferscheinsnummer;

        private MyButton btGutschriftsnummer;

        private MyButton btTexteingabe;

        private MyButton btZuUndAbschaege;

        private MyButton btFirmenkopfAendern;

        private MyButton btFirmenkopf;

        private MyButton btEinstellungen;

        public MyButton btBriefkopf;

        private float fTableWidth;

        /// <summary>
        /// Header row mode used by PrintUeber: 1 prints every field column and 2 prints a filtered
        /// set. StartPage reprints the header on each new page whenever this is not 0.
        /// </summary>
        private int iUeber;

        /// <summary>
        /// In mode 2, the value 1 or 3 drops the Raummeter column and 2 or 4 drops Stärkeklasse. In
        /// mode 1, the value 3 or 4 leaves the RTF title row unset.
        /// </summary>
        private int iType;

        private bool bPrintStarted;

        private bool bSumHa = false;

        private bool bSumHs = false;

        private bool bSumGkl = false;

        /// <summary>
        /// Printer canvas used by every non-RTF branch. It starts as null, so it must be assigned
        /// before printing with bAusdruckRtf false.
        /// </summary>
        private PrintCE print1 = null;

        /// <summary>
        /// Default labels for these quantities. PrintUeber replaces each one with the caption of
        /// the matching field column when that column is present.
        /// </summary>
        private string strSumFm = "FM";

        private string strSumStk = "Stk";

        private string strSumLae = "Lä";

        private string strSumDm = "Dm";

        private string strSumRm = "RM";

        private string strSumEur = "EUR";

        private long lPolterStk = 0L;

        private long lPolterFm = 0L;

        private bool bPrintSummePolter = false;

        private string strPrintSummePolter = "";

        public string strPdfFilename;

        private int iLine = 1;

        private IContainer components = null;

        /// <summary>
        /// Loads button images and localized captions, then lays the buttons out as a grid.
        /// Landscape uses 150×125 buttons in rows at y 40, 170 and 300. Portrait uses 120×150
        /// buttons in four columns at x 15, 165, 315 and 465. btPolter gets no bounds in either
        /// layout and is hidden in InitDialog.
        /// </summary>
        public FormAusdrMenu(ClassAppBase app, int theme) : base(app, theme)
        {
            InitializeComponent();
            base.ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Globals.theApp.bmpPrinter;
            btAusdruck.ImageDefault = Globals.theApp.bmpPrinter;
            btRechnungsnummer.ImageDefault = Globals.theApp.bmpInputField;
            btLieferscheinsnummer.ImageDefault = Globals.theApp.bmpInputField;
            btGutschriftsnummer.ImageDefault = Globals.theApp.bmpInputField;
            btTexteingabe.ImageDefault = Globals.theApp.bmpAbschlusstext;
            btZuUndAbschaege.ImageDefault = Globals.theApp.bmpInputField;
            btFirmenkopfAendern.ImageDefault = Globals.theApp.bmpFirmenkopf;
            btEinstellungen.ImageDefault = Globals.theApp.bmpConfig;
            // Captions come from the "Ausdruck" configuration section, with the German text as the
            // key.
            btFirmenkopf.Text = theApp.GetKonfigString("Ausdruck", "Firmenkopf");
            btKopfdaten.Text = theApp.GetKonfigString("Ausdruck", "Kopfdaten");
            btAufnahmeliste.Text = theApp.GetKonfigString("Ausdruck", "Aufnahmeliste");
            btVerdichtung.Text = theApp.GetKonfigString("Ausdruck", "Verdichtung");
            btPolter.Text = theApp.GetKonfigString("Ausdruck", "MV Polter- Übersicht");
            btRechnung.Text = theApp.GetKonfigString("Ausdruck", "Rechnung");
            btRechnungsnummer.Text = theApp.GetKonfigString("Ausdruck", "Rechnungs- nummer");
            btLieferscheinsnummer.Text = theApp.GetKonfigString("Ausdruck", "Lieferscheins- nummer");
            btGutschrift.Text = theApp.GetKonfigString("Ausdruck", "Gutschrift");
            btGutschriftsnummer.Text = theApp.GetKonfigString("Ausdruck", "Gutschrifts- nummer");
            btAbschlusstext.Text = theApp.GetKonfigString("Ausdruck", "Abschlusstext");
            btTexteingabe.Text = theApp.GetKonfigString("Ausdruck", "Abschlusstext ändern");
            btZuUndAbschaege.Text = theApp.GetKonfigString("Ausdruck", "Zu- und Abschläge");
            btFirmenkopfAendern.Text = theApp.GetKonfigString("Ausdruck", "Firmenkopf ändern");
            btBriefkopf.Text = theApp.GetKonfigString("Ausdruck", "Briefkopf");
            btAusdruck.Text = theApp.GetKonfigString("Ausdruck", "Drucken");
            btEinstellungen.Text = theApp.GetKonfigString("Ausdruck", "Einstellungen");
            btAusdruck.ImageBackground = Globals.theApp.GetButtonBackground("Ausdruck");
            btEinstellungen.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");
            // The three number buttons and the surcharge button share the "Einstellungen"
            // background, so they look like settings buttons rather than toggles.
            btRechnungsnummer.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");
            btLieferscheinsnummer.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");
            btZuUndAbschaege.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");
            btGutschriftsnummer.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");
            btFirmenkopfAendern.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
            btTexteingabe.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
            if (theApp.orientation == ClassAppBase.Orientation.landscape)
            {
                btFirmenkopf.Bounds = new Rectangle(50, 40, 150, 125);
                btKopfdaten.Bounds = new Rectangle(250, 40, 150, 125);
                btAufnahmeliste.Bounds = new Rectangle(450, 40, 150, 125);
                btVerdichtung.Bounds = new Rectangle(650, 40, 150, 125);
                btRechnung.Bounds = new Rectangle(50, 170, 150, 125);
                btRechnungsnummer.Bounds = new Rectangle(250, 170, 150, 125);
                btLieferscheinsnummer.Bounds = new Rectangle(450, 170, 150, 125);
                btGutschrift.Bounds = new Rectangle(650, 170, 150, 125);
                btGutschriftsnummer.Bounds = new Rectangle(850, 170, 150, 125);
                btAbschlusstext.Bounds = new Rectangle(50, 300, 150, 125);
                btTexteingabe.Bounds = new Rectangle(250, 300, 150, 125);
                btZuUndAbschaege.Bounds = new Rectangle(450, 300, 150, 125);
                btFirmenkopfAendern.Bounds = new Rectangle(650, 300, 150, 125);
                btBriefkopf.Bounds = new Rectangle(850, 300, 150, 125);
                // The bottom buttons move up by Globals.iFixHeight. For example, an iFixHeight of
                // 35 places them at y 400 instead of 435.
                btEinstellungen.Bounds = new Rectangle(50, 435-Globals.iFixHeight, 125, 125);
                btAusdruck.Bounds = new Rectangle(850, 435 - Globals.iFixHeight, 125, 125);
            }
            else
            {
                // Portrait layout: four columns at a 150 pixel pitch with rows at y 100, 250, 400
                // and 550. Slots 165 and 315 in the last grid row are left empty.
                btFirmenkopf.Bounds = new Rectangle(15, 100, 120, 150);
                btKopfdaten.Bounds = new Rectangle(165, 100, 120, 150);
                btAufnahmeliste.Bounds = new Rectangle(315, 100, 120, 150);
                btVerdichtung.Bounds = new Rectangle(465, 100, 120, 150);
                btRechnung.Bounds = new Rectangle(15, 250, 120, 150);
                btRechnungsnummer.Bounds = new Rectangle(165, 250, 120, 150);
                btLieferscheinsnummer.Bounds = new Rectangle(315, 250, 120, 150);
                btGutschrift.Bounds = new Rectangle(465, 250, 120, 150);
                btGutschriftsnummer.Bounds = new Rectangle(15, 400, 120, 150);
                btAbschlusstext.Bounds = new Rectangle(165, 400, 120, 150);
                btTexteingabe.Bounds = new Rectangle(315, 400, 120, 150);
                btZuUndAbschaege.Bounds = new Rectangle(465, 400, 120, 150);
                btFirmenkopfAendern.Bounds = new Rectangle(15, 550, 120, 150);
                btBriefkopf.Bounds = new Rectangle(465, 550, 120, 150);
                btEinstellungen.Bounds = new Rectangle(15, 815 - Globals.iFixHeight, 120, 150);
                btAusdruck.Bounds = new Rectangle(465, 815 - Globals.iFixHeight, 120, 150);
            }
        }

        /// <summary>
        /// Runs each time the menu is shown. Visibility is set in a fixed order: the Hilf branch
        /// first, then the STORA override, then btPolter is always hidden. The order matters
        /// because later steps overwrite earlier ones.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            SetKeyboard(Globals.theApp.keyboards.keyb_empty);
            // The list value is appended to the header only in landscape and only when Hilf is 0.
            // For example, it reads "Ausdruckmenü (1234)" if LISTE holds "1234".
            if (theApp.orientation == ClassAppBase.Orientation.landscape && base.Hilf == 0)
                lbHeader.Text = theApp.GetKonfigString("Ausdruck", "Ausdruckmenü")+" (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
            else
                lbHeader.Text = theApp.GetKonfigString("Ausdruck", "Ausdruckmenü");
            // A Hilf value of 1 is the mode entered from the file selection screen. btClose_Click
            // returns there in this mode.
            if (base.Hilf == 1)
            {
                // Coming straight from formSelFile resets the section flags on
                // Globals.theApp.formAusdrMenu to their defaults: only Firmenkopf and Kopfdaten
                // stay selected.
                if (theApp.oldForm == Globals.theApp.formSelFile)
                {
                    Globals.theApp.formAusdrMenu.bFirmenkopf = true;
                    Globals.theApp.formAusdrMenu.bKopfdaten = true;
                    Globals.theApp.formAusdrMenu.bAufnahmeliste = false;
                    Globals.theApp.formAusdrMenu.bPolterAufnahmeliste = false;
                    Globals.theApp.formAusdrMenu.bVerdichtung = false;
                    Globals.theApp.formAusdrMenu.bPolter = false;
                    Globals.theApp.formAusdrMenu.bRechnung = false;
                    Globals.theApp.formAusdrMenu.bGutschrift = false;
                    Globals.theApp.formAusdrMenu.bAbschlusstext = false;
                    Globals.theApp.formAusdrMenu.bBriefkopf = false;
                    Globals.theApp.formAusdrMenu.btBriefkopf.Visible = false;
                }
                // The chained assignment sets all seven invoice, credit note, number and
                // letterhead buttons to hidden with a single false.
                btZuUndAbschaege.Visible = (btBriefkopf.Visible = (btGutschriftsnummer.Visible = (btLieferscheinsnummer.Visible = (btRechnungsnummer.Visible = (btGutschrift.Visible = (btRechnung.Visible = false))))));
            }
            else
            {
                // btBriefkopf is not part of this chain, so outside Hilf mode it keeps whatever
                // visibility it had before.
                btZuUndAbschaege.Visible = (btGutschriftsnummer.Visible = (btLieferscheinsnummer.Visible = (btRechnungsnummer.Visible = (btGutschrift.Visible = (btRechnung.Visible = true)))));
            }
            // STORA hides these buttons regardless of the Hilf branch above, including
            // btFirmenkopfAendern, which no other branch hides.
            if (Globals.theApp.STORA)
            {
                btRechnung.Visible = false;
                btRechnungsnummer.Visible = false;
                btLieferscheinsnummer.Visible = false;
                btGutschrift.Visible = false;
                btGutschriftsnummer.Visible = false;
                btZuUndAbschaege.Visible = false;
                btFirmenkopfAendern.Visible = false;
                btBriefkopf.Visible = false;
            }
            btPolter.Visible = false;
            // Each toggle button shows imageMark when its section flag is set and imageUnmark
            // otherwise. The images are refreshed here so they match flags changed elsewhere.
            if (bFirmenkopf) btFirmenkopf.ImageDefault = imageMark;
            else btFirmenkopf.ImageDefault = imageUnmark;
            if (bKopfdaten) btKopfdaten.ImageDefault = imageMark;
            else btKopfdaten.ImageDefault = imageUnmark;
            if (bAufnahmeliste) btAufnahmeliste.ImageDefault = imageMark;
            else btAufnahmeliste.ImageDefault = imageUnmark;
            if (bVerdichtung) btVerdichtung.ImageDefault = imageMark;
            else btVerdichtung.ImageDefault = imageUnmark;
            if (bPolter) btPolter.ImageDefault = imageMark;
            else btPolter.ImageDefault = imageUnmark;
            if (bRechnung) btRechnung.ImageDefault = imageMark;
            else btRechnung.ImageDefault = imageUnmark;
            if (bGutschrift) btGutschrift.ImageDefault = imageMark;
            else btGutschrift.ImageDefault = imageUnmark;
            if (bAbschlusstext) btAbschlusstext.ImageDefault = imageMark;
            else btAbschlusstext.ImageDefault = imageUnmark;
            if (bBriefkopf) btBriefkopf.ImageDefault = imageMark;
            else btBriefkopf.ImageDefault = imageUnmark;
            bBluetooth = false;
        }

        private void SetBluetooth(bool on)
        {
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (bBluetooth)
                SetBluetooth(on: false);
            // Returns to the screen that opened the menu in this mode: file selection for Hilf 1,
            // otherwise the evaluation display.
            if(base.Hilf == 1)
                Globals.theApp.SwitchToForm("FormSelFile");
            else
                Globals.theApp.SwitchToForm("FormEvalDisp");
        }

        /// <summary>
        /// Draws the column header row for the field list, either as a one-row RTF table or as bold
        /// 10-point text on print1. Mode 1 prints all fields; mode 2 skips one field chosen by
        /// iType and records the price caption.
        /// </summary>
        private void PrintUeber()
        {
            int i;

            // Header breaks need 3.5 text heights of room, compared with 2.5 in PrintLf. With H =
            // 5 and PageHeight = 280, the header breaks at y ≥ 262.5, while PrintLf breaks at y ≥
            // 267.5.
            if (!bAusdruckRtf)
            {
                // StartPage itself calls PrintUeber on the new page when iUeber is set, so
                // returning here keeps the header from being drawn twice.
                if (y >= print1.PageHeight - 3.5 * print1.GetTextHeight("H"))
                {
                    StartPage();
                    return;
                }
            }
            if (iUeber == 1)
            {
                // The first pass adds up the full row width, which is needed for the background
                // rectangle before any caption is drawn.
                fTableWidth = 0f;
                for (i = 0; i < node_ausdruck_aufnahmeliste_rundholz_felder.Count; i++)
                    fTableWidth += fPaperWidth * (Globals.theApp.ConvertToInt(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Breite").InnerText)) / 1000;
                if (bAusdruckRtf)
                {
                    table = rtf.addTable(1, node_ausdruck_aufnahmeliste_rundholz_felder.Count, rtf.DefaultCharFormat.FontSize);                 
                    // For iType 3 and 4 the table gets no title row, so its single row is treated
                    // as an ordinary row.
                    if (iType != 3 && iType != 4)
                    {
                        table.TitleRowCount = 1;
                    }
                }
                else
                {
                    // With bBackground set, a black bar one text height tall spans the total
                    // width. The fill and line colors are then set back to white.
                    if (bBackground)
                    {
                        print1.FillColor = Color.Black;
                        print1.LineColor = Color.Black;
                        print1.DrawRect((double)(0f), (double)y, (double)fTableWidth,  (double)y + print1.GetTextHeight("H"));
                        print1.FillColor = Color.White;
                        print1.LineColor = Color.White;
                    }
                }
                // fTableWidth is reused as the running left edge of the current column. With
                // widths 20 and 30, the captions are centered at 10 and 35, and the value ends at
                // the total of 50.
                fTableWidth = 0f;
                for (i = 0; i < node_ausdruck_aufnahmeliste_rundholz_felder.Count; i++)
                {
                    float fTableCellWidth = fPaperWidth * (Globals.theApp.ConvertToInt(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Breite").InnerText)) / 1000;
                    if (bAusdruckRtf)
                    {
                        table.setColWidth(i, fTableCellWidth);
                        table.cell(0, i).Alignment = Align.Center;
                        table.cell(0, i).AlignmentVertical = AlignVertical.Middle;
                        if (bBackground)
                            table.cell(0, i).BackgroundColour = black;

                        par = table.cell(0, i).addParagraph();
                        par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
                        par.Alignment = Align.Center;
                        par.setText(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText);
                    }
                    else
                    {
                        print1.FontSize = 10;
                        print1.FontBold = true;
                        // White text on the black bar. The color is reset to black after every
                        // caption so that later drawing is not affected.
                        if (bBackground)
                            print1.TextColor = Color.White;
                        print1.DrawAlignedText(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText, (float)(fTableWidth + fTableCellWidth / 2f), y, TextHorAlign.hCenter, TextVertAlign.vTop);
                        print1.TextColor = Color.Black;
                    }
                    fTableWidth += fTableCellWidth;

                    // A caption found here replaces the default quantity label. If the list has no
                    // such field, the earlier value remains.
                    if (node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Raummeter")
                        strSumRm = node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText;
                    if (node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Festmeter")
                        strSumFm = node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText;
                    if (node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Stück")
                        strSumStk = node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText;
                    if (node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Länge")
                        strSumLae = node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText;
                    if (node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Durchmesser")
                        strSumDm = node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText;
                }
                // Only the printer path needs a line feed. The RTF table is already a block of its
                // own.
                if (!bAusdruckRtf)
                    PrintLf();
            }
            // Filtered header: each field is kept or dropped by the same test in both passes, so
            // the width sum and the drawn columns agree. An iType other than 1 to 4 keeps no
            // field.
            if (iUeber == 2)
            {
                int iCount = node_ausdruck_aufnahmeliste_rundholz_felder.Count;
                int iKept = 0;
                fTableWidth = 0f;
                // The first pass adds the widths of kept fields only, and counts them in iKept for
                // the RTF column count.
                for (i = 0; i < iCount; i++)
                {
                    if (((iType == 1 || iType == 3) && node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText != "Raummeter") || ((iType == 2 || iType == 4) && node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText != "Stärkeklasse"))
                    {
                        fTableWidth += fPaperWidth * (Globals.theApp.ConvertToInt(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Breite").InnerText)) / 1000;
                        iKept++;
                    }
                }
                if (bAusdruckRtf)
                {
                    // The column count is the number of kept fields counted above, so it lines up
                    // with iTable. If no field is kept, iCount minus 1 is used.
                    table = rtf.addTable(1, iKept > 0 ? iKept : iCount-1, rtf.DefaultCharFormat.FontSize);
                    table.TitleRowCount = 1;
                }
                else
                {
                    if (bBackground)
                    {
                        print1.FillColor = Color.Black;
                        print1.LineColor = Color.Black;
                        print1.DrawRect((double)(0f), (double)y, (double)fTableWidth, (double)y + print1.GetTextHeight("H"));
                        print1.FillColor = Color.White;
                        print1.LineColor = Color.White;
                    }
                }
                // iTable numbers only the kept columns. For fields Stück, Raummeter, Preis and
                // iType 1, Stück becomes column 0 and Preis column 1, while Raummeter is skipped.
                int iTable = 0;
                fTableWidth = 0f;
                for (i = 0; i < iCount; i++)
                {
                    if (((iType == 1 || iType == 3) && node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText != "Raummeter") || ((iType == 2 || iType == 4) && node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText != "Stärkeklasse"))
                    {
                        float fTableCellWidth = fPaperWidth * (Globals.theApp.ConvertToInt(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Breite").InnerText)) / 1000;
                        if (bAusdruckRtf)
                        {
                            table.setColWidth(iTable, fTableCellWidth);
                            table.cell(0, iTable).Alignment = Align.Center;
                            table.cell(0, iTable).AlignmentVertical = AlignVertical.Middle;
                            if (bBackground)
                                table.cell(0, iTable).BackgroundColour = black;

                            par = table.cell(0, iTable).addParagraph();
                            par.DefaultCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
                            par.Alignment = Align.Center;
                            par.setText(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText);
                        }
                        else
                        {
                            print1.FontSize = 10;
                            print1.FontBold = true;
                            if (bBackground)
                                print1.TextColor = Color.White;
                            print1.DrawAlignedText(node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText, (float)(fTableWidth + fTableCellWidth / 2f), y, TextHorAlign.hCenter, TextVertAlign.vTop);
                            print1.TextColor = Color.Black;
                        }
                        fTableWidth += fTableCellWidth;

                        // The price caption is recorded only when the Preis field is kept by the
                        // filter.
                        if (node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Feldname").InnerText == "Preis")
                            strSumEur = node_ausdruck_aufnahmeliste_rundholz_felder[i].SelectSingleNode("Text").InnerText;
                        iTable++;
                    }
                }
                if (!bAusdruckRtf)
                    PrintLf();
            }
        }

        /// <summary>
        /// Ends the current line. In RTF it starts a new left-aligned paragraph. On the printer it
        /// moves y down one text height and starts a new page past the threshold.
        /// </summary>
        private void PrintLf()
        {
            if (bAusdruckRtf)
            {
                par = rtf.addParagraph();
                par.Alignment = Align.Left;
            }
            else
            {
                // Font size and weight are reset before measuring, so the line height is always
                // that of 10-point normal text.
                print1.FontSize = 10;
                print1.FontBold = false;
                y += print1.GetTextHeight("H");
                if (y >= print1.PageHeight - 2.5 * print1.GetTextHeight("H"))
                {
                    StartPage();
                }
            }
        }

        /// <summary>
        /// Ends the current page with HeaderFooter(1), increments iPage, then starts the next page
        /// with HeaderFooter(0), so the new page sees the new number. The column header is repeated
        /// when iUeber is set.
        /// </summary>
        private void StartPage()
        {
            HeaderFooter(1);
            iPage++;
            HeaderFooter(0);
            if (iUeber != 0)
                PrintUeber();
        }

        private int EndDoc()
        {
            // The closing HeaderFooter(1) runs with a 10-point normal font, matching the setting
            // PrintLf uses.
            print1.FontSize = 10;
            print1.FontBold = false;
            HeaderFooter(1);
            // Returns the result of print1.EndDoc unchanged.
            return print1.EndDoc();
        }
    }
}
