/*
 * Sets up the file-selection form. After the designer layout exists, the constructor gives each
 * toolbar button an icon and a background image from the shared application object. It then places
 * the grid, a row of tab buttons and a row of action buttons, using one of two fixed coordinate
 * sets chosen by the application's orientation, and finally calls KonfigTabs. Several action
 * buttons get the same rectangle, so they occupy one slot; this constructor sets no visibility, so
 * which of them is seen is not decided here. Most fields are only declared here, and the
 * constructor reads none of the plain state fields.
 */
using Microsoft.VisualBasic.CompilerServices;
using Resco.Controls.SmartGrid;
using Sense;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

using PointCoord = System.ValueTuple<double?, double?>;

namespace Rundholz
{
	public partial class FormSelFile : FormKeyb
	{
	    private MyGrid gridFiles;
		private MyButton btSumme;
		private MyButton btLoeschen;
		private MyButton btLoeschenFilter;
        private Column columnDue;
        private Column columnDatum;
        private Column columnZusatz;
        private MyButton btModell;
		private MyButton btNeu;
        private MyButton btTab1;
	    private MyButton btTab2;
	    private MyButton btTab3;
	    private MyButton btTab4;
	    private MyButton btTab5;
	    private MyButton btTab6;
	    private MyButton btLose;
		private MyButton btPolter;
		private MyButton btNummernfolgen;
		private MyButton btWaldorte;
		private MyButton btVorbel;
	    public MyButton btAusdruck;
	    public MyButton btAusdruckAuswahl;
		private MyButton btGps;
	    private MyButton btPreis;
		private MyButton btSenden;
		private MyButton btEmpfangen;
		private MyButton btDueMark;
		public MyButton btKopf2;
	    public MyButton btKopf3;
	    public MyButton btKopf4;
	    public MyButton btKopf5;
	    public MyButton btKopf6;
		public Column columnListe;
		private ButtonKeyb btEnde;
		private ButtonKeyb btAnfang;
		/// <summary>
		/// These state fields keep their initial values through construction; no code in this
		/// constructor reads or writes them, and it does not fill the two lists below.
		/// </summary>
		private bool bSelectionsmodus = false;
		private int iLeftGps = -1;
		public int iPage = 0;
		private bool bFirst = true;	
		private List<string> list_addons = new List<string>();
		private List<MyButton> list_buttons = new List<MyButton>();
		/// <summary>
		/// Both XML node lists start null and the constructor does not assign them, so code reading
		/// them cannot rely on them being set right after construction.
		/// </summary>
		private XmlNodeList node_auswahl_liste_felder;
		public Timer timer1;
        public MyButton btListendaten;
        private MyButton btTab7;
        private MyButton btTab8;
        private MyButton btTab9;
        public bool[] m_bArray;
        public MyButton btHolzdaten;
		public MyButton btMantel;
		public MyButton btHoehen;
		public MyButton btStammzahl;
		public MyButton btSchichtholz;
        private MyButton btGisAlle;
		private MyButton btGisEinzel;
		private MyButton btGisAbfuhrkarte;
		private int iHeightDiff;
		private int iWidthGps;
		private string label;
        public XmlNodeList node_kartenreiter_liste_tab;
        private long?[,] wo_konv;
        private MyButton btBackup;
        private MyButton btRestore;
        private MyButton btKonfig;
        private MyButton btKontakte;
		private MyButton btEmail;
		private MyButton btEmailZip;
		private MyButton btSync;
        private IContainer components = null;

		/// <summary>
		/// app and theme are passed straight to the FormKeyb base constructor, which runs before
		/// this body.
		/// </summary>
		public FormSelFile(ClassAppBase app, int theme) : base(app, theme)
		{
			// The control fields have no initializers in this class body, so they are null until
			// created. InitializeComponent is the only call before the first property assignment,
			// and every later line dereferences those fields.
			InitializeComponent();
			// Whether the close button shows comes from the global application flag, not from a
			// constructor parameter.
			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Globals.theApp.bmpOpen;
			// Icons are bitmaps held on Globals.theApp, and some are shared: bmpRundholz goes on
			// both btHolzdaten and btNummernfolgen, and bmpUpload on btSenden, btEmail and
			// btEmailZip. btModell, btKopf4 and the tab buttons get no icon here.
			btHoehen.ImageDefault = Globals.theApp.bmpSektionsvermessung;
			btStammzahl.ImageDefault = Globals.theApp.bmpStammzahl;
			btMantel.ImageDefault = Globals.theApp.bmpMantelvermessung;
			btHolzdaten.ImageDefault = Globals.theApp.bmpRundholz;
		    btSchichtholz.ImageDefault = Globals.theApp.bmpSchichtholz;
            btSumme.ImageDefault = Globals.theApp.bmpSumme;
			btNeu.ImageDefault = Globals.theApp.bmpNew;
			btListendaten.ImageDefault = Globals.theApp.bmpOpen;
			btVorbel.ImageDefault = Globals.theApp.bmpVorbelegung;
			btWaldorte.ImageDefault = Globals.theApp.bmpWaldort;
			btPolter.ImageDefault = Globals.theApp.bmpPolter;
			btNummernfolgen.ImageDefault = Globals.theApp.bmpRundholz;
			btLose.ImageDefault = Globals.theApp.bmpLose;
			btLoeschen.ImageDefault = Globals.theApp.bmpDelete;
			btLoeschenFilter.ImageDefault = Globals.theApp.bmpDelete;
			btKopf2.ImageDefault = Globals.theApp.bmpAddress;
		    btKopf3.ImageDefault = Globals.theApp.bmpAddress;
		    btKopf5.ImageDefault = Globals.theApp.bmpAuswahl;
		    btKopf6.ImageDefault = Globals.theApp.bmpContract;
		    btAusdruck.ImageDefault = Globals.theApp.bmpPrint_preview;
		    btAusdruckAuswahl.ImageDefault = Globals.theApp.bmpPrinter;
		    btGisAlle.ImageDefault = Globals.theApp.bmpKarte;
		    btGisEinzel.ImageDefault = Globals.theApp.bmpKarte;
		    btGisAbfuhrkarte.ImageDefault = Globals.theApp.bmpKarte;
		    btPreis.ImageDefault = Globals.theApp.bmpPreiseingabe;
		    btBackup.ImageDefault = Globals.theApp.bmpBackup;
            btRestore.ImageDefault = Globals.theApp.bmpRestore;
		    btKonfig.ImageDefault = Globals.theApp.bmpKonfigEmpfangen;
		    btKontakte.ImageDefault = Globals.theApp.bmpKontakteEmpfangen;
		    btGps.ImageDefault = Globals.theApp.bmpGps;
		    btDueMark.ImageDefault = Globals.theApp.bmpMark_transfer;
            btSenden.ImageDefault = Globals.theApp.bmpUpload;
		    btEmpfangen.ImageDefault = Globals.theApp.bmpDownload;
		    btEmail.ImageDefault = Globals.theApp.bmpUpload;
		    btEmailZip.ImageDefault = Globals.theApp.bmpUpload;
		    btSync.ImageDefault = Globals.theApp.bmpExchange;
		    // Buttons Farben
		    btSumme.ImageBackground = Globals.theApp.GetButtonBackground("Summe");
		    // Backgrounds are looked up by string key, so each key must match exactly, including
		    // umlauts as in "Löschen" and "Daten_rücksichern". Some keys are reused: "Löschen" for
		    // both delete buttons, "Email" for both e-mail buttons, "Sektionsvermessung" for
		    // btHoehen and btStammzahl, and "GeoViewer" for all three map buttons.
		    btLoeschen.ImageBackground= Globals.theApp.GetButtonBackground("Löschen");
		    btLoeschenFilter.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
		    btModell.ImageBackground = Globals.theApp.GetButtonBackground("Modell");
            btNeu.ImageBackground = Globals.theApp.GetButtonBackground("Neu");
            btLose.ImageBackground = Globals.theApp.GetButtonBackground("Lose");
            btPolter.ImageBackground = Globals.theApp.GetButtonBackground("Polter");
            btNummernfolgen.ImageBackground = Globals.theApp.GetButtonBackground("Nummernfolgen");
            btWaldorte.ImageBackground = Globals.theApp.GetButtonBackground("Waldorte");
            btVorbel.ImageBackground = Globals.theApp.GetButtonBackground("Vorbelegungen");
            btAusdruck.ImageBackground = Globals.theApp.GetButtonBackground("Vorschau");
            btAusdruckAuswahl.ImageBackground = Globals.theApp.GetButtonBackground("Ausdruck");
            btSenden.ImageBackground = Globals.theApp.GetButtonBackground("Senden");
            btEmpfangen.ImageBackground = Globals.theApp.GetButtonBackground("Empfangen");
            btDueMark.ImageBackground = Globals.theApp.GetButtonBackground("DU_markieren");
            btHolzdaten.ImageBackground = Globals.theApp.GetButtonBackground("Rundholz");
            btSchichtholz.ImageBackground= Globals.theApp.GetButtonBackground("Schichtholz");
            btMantel.ImageBackground = Globals.theApp.GetButtonBackground("Mantelvermessung");
            btHoehen.ImageBackground = Globals.theApp.GetButtonBackground("Sektionsvermessung");
            btStammzahl.ImageBackground = Globals.theApp.GetButtonBackground("Sektionsvermessung");
            btEmail.ImageBackground = Globals.theApp.GetButtonBackground("Email");
            btEmailZip.ImageBackground = Globals.theApp.GetButtonBackground("Email");
            btPreis.ImageBackground = Globals.theApp.GetButtonBackground("Preise");
            btKonfig.ImageBackground = Globals.theApp.GetButtonBackground("Konfig_laden");
            btKontakte.ImageBackground = Globals.theApp.GetButtonBackground("Kontakte_laden");
            btGisAlle.ImageBackground = Globals.theApp.GetButtonBackground("GeoViewer");
		    btGisEinzel.ImageBackground = Globals.theApp.GetButtonBackground("GeoViewer");
		    btGisAbfuhrkarte.ImageBackground = Globals.theApp.GetButtonBackground("GeoViewer");
            btBackup.ImageBackground = Globals.theApp.GetButtonBackground("Daten_sichern");
            btRestore.ImageBackground = Globals.theApp.GetButtonBackground("Daten_rücksichern");
            // btListendaten, btGps, the btKopf buttons and the tab buttons get no background in
            // this constructor.
            btSync.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");

            // Orientation is read from the inherited theApp, while icons and backgrounds come from
            // Globals.theApp. Value 1 selects the wide coordinate set, whose grid is 1004 pixels
            // across; any other value selects the 590-pixel-wide set below.
            if (theApp.orientation == (Sense.ClassAppBase.Orientation) 1)
			{
				// Every vertical position in this branch subtracts Globals.iFixHeight, so the grid
				// shrinks by that amount and the tab and action rows move up by the same amount,
				// keeping their gaps. With iFixHeight 0 the grid spans y 45 to 365, tabs 375 to
				// 430 and action buttons 435 to 560; with 40 these become 45 to 325, 335 to 390
				// and 395 to 520.
				gridFiles.Bounds = new Rectangle(10, 45, 1004, 320 - Globals.iFixHeight);
			    // Tabs step 168 pixels from x 10 (163 wide plus a 5-pixel gap): 10, 178, 346, 514,
			    // 682, 850. Tab 6 therefore ends at 1013, just inside the grid's right edge at
			    // 1014.
			    btTab1.Bounds = new Rectangle(10, 375 - Globals.iFixHeight, 163, 55);
			    btTab2.Bounds = new Rectangle(178, 375 - Globals.iFixHeight, 163, 55);
			    btTab3.Bounds = new Rectangle(346, 375 - Globals.iFixHeight, 163, 55);
			    btTab4.Bounds = new Rectangle(514, 375 - Globals.iFixHeight, 163, 55);
			    btTab5.Bounds = new Rectangle(682, 375 - Globals.iFixHeight, 163, 55);
			    btTab6.Bounds = new Rectangle(850, 375 - Globals.iFixHeight, 163, 55);
			    // btTab7 to btTab9 reuse tab 6's rectangle, so only six tab positions exist and
			    // the stacked tabs cover one another.
			    btTab7.Bounds = new Rectangle(850, 375 - Globals.iFixHeight, 163, 55);
			    btTab8.Bounds = new Rectangle(850, 375 - Globals.iFixHeight, 163, 55);
			    btTab9.Bounds= new Rectangle(850, 375 - Globals.iFixHeight, 163, 55);
                // Action slots are 168 apart from x 30 (30, 198, 366, 534, 702, 870), each 125
                // pixels square. Buttons of different groups reuse the same slots; for example
                // btNeu, btListendaten, btHolzdaten, btLose, btAusdruck, btSenden and btGisEinzel
                // all sit at x 30.
                btNeu.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btModell.Bounds =new Rectangle(198, 435 - Globals.iFixHeight , 125, 125);
				btLoeschen.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				// In both layouts the two delete buttons share one rectangle, as do btPolter and
				// btNummernfolgen, btAusdruck and btAusdruckAuswahl, and btGisAlle and
				// btGisAbfuhrkarte.
				btLoeschenFilter.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btSumme.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
				btListendaten.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btKopf2.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btKopf3.Bounds= new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btKopf4.Bounds= new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
                btKopf5.Bounds = new Rectangle(702, 435 - Globals.iFixHeight, 125, 125);
                btKopf6.Bounds = new Rectangle(870, 435 - Globals.iFixHeight, 125, 125);
				btHolzdaten.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btSchichtholz.Bounds = new Rectangle(198, 435 - Globals.iFixHeight,125,125);
				btMantel.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btHoehen.Bounds=new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
				btStammzahl.Bounds=new Rectangle(702, 435 - Globals.iFixHeight, 125, 125);
				btLose.Bounds= new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btPolter.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btNummernfolgen.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btWaldorte.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btVorbel.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
				btAusdruck.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btAusdruckAuswahl.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btGps.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btPreis.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btSenden.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btEmpfangen.Bounds = new Rectangle(198, 435 - Globals.iFixHeight,125, 125);
				btDueMark.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btGisEinzel.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btGisAlle.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
                btGisAbfuhrkarte.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
            }
			else
			{
                // This layout uses absolute positions with no iFixHeight adjustment: the grid runs
                // y 55 to 675, tabs y 685 to 772 and action buttons y 775 to 925.
                gridFiles.Bounds = new Rectangle(5, 55, 590, 620);
                // Tabs step 98 pixels from x 10 (90 wide plus an 8-pixel gap): 10, 108, 206, 304,
                // 402, 500. Tabs 7 to 9 again stack on tab 6.
                btTab1.Bounds = new Rectangle(10, 685, 90, 87);

                btTab2.Bounds = new Rectangle(108, 685, 90, 87);
                btTab3.Bounds = new Rectangle(206, 685, 90, 87);
                btTab4.Bounds = new Rectangle(304, 685, 90, 87);
                btTab5.Bounds = new Rectangle(402, 685, 90, 87);
                btTab6.Bounds = new Rectangle(500, 685, 90, 87);
                btTab7.Bounds = new Rectangle(500, 685, 90, 87);
                btTab8.Bounds = new Rectangle(500, 685, 90, 87);
                btTab9.Bounds = new Rectangle(500, 685, 90, 87);
                // Action slots here are 120 wide and flush at x 0, 120, 240, 360 and 480, five
                // slots covering 600 pixels. Slot order differs from the wide layout: btSumme is
                // first here but fourth there, and btNeu is fourth here but first there.
                btSumme.Bounds = new Rectangle(0, 775, 120, 150);
				btLoeschen.Bounds = new Rectangle(120, 775, 120, 150);
			    btLoeschenFilter.Bounds = new Rectangle(120, 775, 120, 150);
                btModell.Bounds = new Rectangle(240, 775, 120, 150);
				btNeu.Bounds = new Rectangle(360, 775, 120, 150);				
				btListendaten.Bounds = new Rectangle(0, 775, 120, 150);
				btKopf2.Bounds = new Rectangle(0, 775, 120, 150);
				btKopf3.Bounds = new Rectangle(120, 775, 120, 150);
				btKopf4.Bounds = new Rectangle(240, 775, 120, 150);
			    btKopf5.Bounds = new Rectangle(360, 775, 120, 150);
			    btKopf6.Bounds = new Rectangle(480, 775, 120, 150);					
				btHolzdaten.Bounds = new Rectangle(0, 775, 120, 150);
				// Slot sharing is not the same across layouts. Here btSchichtholz shares x 0 with
				// btHolzdaten and btStammzahl shares x 480 with btHoehen, while the wide layout
				// gives each its own slot.
				btSchichtholz.Bounds = new Rectangle(0, 775, 120, 150);
				btMantel.Bounds = new Rectangle(240, 775, 120, 150);
				btHoehen.Bounds = new Rectangle(480, 775, 120, 150);
				btStammzahl.Bounds = new Rectangle(480, 775, 120, 150);
				btLose.Bounds = new Rectangle(0, 775, 120, 150);
				btPolter.Bounds = new Rectangle(120, 775, 120, 150);
			    btNummernfolgen.Bounds= new Rectangle(120, 775, 120, 150);
				btWaldorte.Bounds = new Rectangle(240, 775, 120, 150);
				btVorbel.Bounds = new Rectangle(360, 775, 120, 150);
				btAusdruck.Bounds = new Rectangle(0, 775, 120, 150);
			    btAusdruckAuswahl.Bounds = new Rectangle(0, 775, 120, 150);
			    btGps.Bounds = new Rectangle(120, 775, 120, 150);
			    btPreis.Bounds = new Rectangle(240, 775, 120, 150);
                btSenden.Bounds = new Rectangle(0, 775, 120, 150);
				btEmpfangen.Bounds = new Rectangle(120, 775, 120, 150);
				btDueMark.Bounds = new Rectangle(480, 775, 120, 150);
				btGisEinzel.Bounds = new Rectangle(0, 775, 120, 150);
				btGisAlle.Bounds = new Rectangle(120, 775, 120, 150);
                btGisAbfuhrkarte.Bounds = new Rectangle(120, 775, 120, 150);
            }

		    // KonfigTabs runs last, after every icon, background and rectangle above has been
		    // assigned.
		    KonfigTabs();
		}
	}
}
