using Sense;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Rundholz
{
    public partial class FormHoeheBer : FormDb
    {
        public bool bFavoriten = false;

        private byte m_bGruppe;

        private bool m_bVorbModell;

        private int m_iVorbModell;

        private bool bGpsEingabe = false;

        private bool bFomPressed = false;

        private bool bShowHeader = false;

        private bool bShowListenname = false;

        public bool m_bChanged;

        public bool m_bHochrechnung;

        private int iCalcType;

        private bool bPolterChange = false;

        private string strPolter1;

        private string strPolter2;

        private string strPolter3;

        private string strPolter4;

        private string strPolter5;

        private string strPolter6;

        private string strPolter7;

        private string strPolter8;

        private string strLatitude;

        private string strLongitude;

        private string strPolterGuid;

        private TextBoxDb field_before_gps;

        private bool bAbmessungenChanged = false;

        private bool bCalcMessage = false;

        private System.Xml.XmlNode node_rundholz_eingabezeilen;

        private int id_Seite;

        private long? lSEKT_LANG;

        public bool bBv = false;

        public bool bBh = false;

        public MyLabel lbNutz;

        private TextBoxDb tbNutz;

        public MyLabel lbKal;

        private TextBoxDb tbKal;

        public MyLabel lbLOS;

        private TextBoxDb tbLOS;

        public MyLabel lbPOLTER;

        private TextBoxDb tbPOLTER;

        public MyLabel lbFM;

        private TextBoxDb tbFM;

        public MyLabel lbSTUECK;

        private TextBoxDb tbSTUECK;

        public MyLabel lbGKL;

        private TextBoxDb tbGKL;

        public MyLabel lbGKL_Proz;

        private TextBoxDb tbGKL_Proz;

        public MyLabel lbGKL2;

        private TextBoxDb tbGKL2;

        public MyLabel lbGKL2_Proz;

        private TextBoxDb tbGKL2_Proz;

        public MyLabel lbGKL3;

        private TextBoxDb tbGKL3;

        public MyLabel lbGKL3_Proz;

        private TextBoxDb tbGKL3_Proz;

        public MyLabel lbHS;

        private TextBoxDb tbHS;

        public MyLabel lbHA;

        private TextBoxDb tbHA;

        public MyLabel lbHA_Proz;

        private TextBoxDb tbHA_Proz;

        public MyLabel lbHA2;

        private TextBoxDb tbHA2;

        public MyLabel lbHA2_Proz;

        private TextBoxDb tbHA2_Proz;

        public MyLabel lbHA3;

        private TextBoxDb tbHA3;

        public MyLabel lbHA3_Proz;

        private TextBoxDb tbHA3_Proz;

        public MyLabel lbENTR;

        private TextBoxDb tbENTR;

        public MyLabel lbAHL;

        private TextBoxDb tbAHL;

        public MyLabel lbUFakt;

        private TextBoxDb tbUFakt;

        public MyLabel lbRM;

        private TextBoxDb tbRM;

        public MyLabel lbLANG_v;

        private TextBoxDb tbLANG_v;

        public MyLabel lbRFakt;

        private TextBoxDb tbRFakt;

        public MyLabel lbBemerk;

        private TextBoxDb tbBemerk;

        public MyLabel lbFrei2;

        public TextBoxDb tbFrei2;

        public MyLabel lbFrei1;

        public TextBoxDb tbFrei1;

        public MyLabel lbFrei3;

        public TextBoxDb tbFrei3;

        private ButtonKeyb btWoWahl;

        private ButtonKeyb btVorbel;

        private TextBoxDb tbLONGITUDE;

        private TextBoxDb tbLATITUDE;

        public MyLabel lbLONGITUDE;

        public MyLabel lbLATITUDE;

        private TextBoxDb tbVORBEL_N;

        private ButtonKeyb btModellDel;

        private ButtonKeyb btModell;

        private ButtonKeyb btAuto;

        private ButtonKeyb btKopieren;

        public MyLabel lbLOSNAME;

        public TextBoxDb tbLOSNAME;

        public MyLabel lbWaldort;

        private TextBoxDb tbWaldort;

        private ButtonKeyb btEtc;

        private ButtonKeyb btWoNeu;

        private ButtonKeyb btWaldort;

        public MyLabel lbSEKT_LANG;

        private TextBoxDb tbSEKT_LANG;

        private ButtonKeyb btVorbelegUeber;

        private Timer timerPolter;

        private Timer timerLos;

        private ButtonKeyb btAutoAus;

        private ButtonKeyb btAutoEin;

        private TextBoxDb tbFav;

        private TextBoxDb tbHS_Fav;

        private TextBoxDb tbHA_Fav;

        public MyLabel lbFavoriten;

        private ButtonKeyb btFavoriten;

        private Timer timerGps;

        private ButtonKeyb btPolterUeber;

        private ButtonKeyb btLosUeber;

        private TextBoxDb tbGKL_Fav;

        private ButtonKeyb btFavGklDel;

        private ButtonKeyb btFavHsDel;

        private ButtonKeyb btFavHaDel;

        private ButtonKeyb btDatensicherung;

        private ButtonKeyb btFOM;

        public MyLabel lbLANG_h;

        private TextBoxDb tbLANG_h;

        private TextBoxDb tbVOL_A;

        public MyLabel lbVOL_A;

        private TextBoxDb tbVOL_B;

        public MyLabel lbVOL_B;

        private TextBoxDb tbVOL_C;

        public MyLabel lbVOL_C;

        private TextBoxDb tbVOL;

        public MyLabel lbVOL;

        private TextBoxDb tbLANG_Av;

        public MyLabel lbLANG_Av;

        private TextBoxDb tbLANG_Ah;

        public MyLabel lbLANG_Ah;

        private TextBoxDb tbLANG_A;

        public MyLabel lbLANG_A;

        private TextBoxDb tbLANG_B;

        public MyLabel lbLANG_B;

        private TextBoxDb tbLANG_Bh;

        public MyLabel lbLANG_Bh;

        private TextBoxDb tbLANG_Bv;

        public MyLabel lbLANG_Bv;

        private TextBoxDb tbHOHE_B;

        public MyLabel lbHOHE_B;

        private TextBoxDb tbHOHE_A;

        public MyLabel lbHOHE_A;

        private ButtonKeyb btLosPlus;

        private ButtonKeyb btPolterPlus;

        private ButtonKeyb btPolterMinus;

        public Timer timerSave;

        public Timer timerCalc;

        private IContainer components = null;

        public FormHoeheBer(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            base.ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Globals.theApp.bmpRechner;
            if (base.theApp.orientation == ClassAppBase.Orientation.landscape)
            {
                lbFavoriten.Bounds = new Rectangle(252, 80, 520, 35);
            }
            else
            {
                lbFavoriten.Bounds = new Rectangle(40, 80, 520, 50);
            }
            base.Dataset = Globals.theApp.dsSektionsdaten;
            tbLOS.SetProperties(base.Dataset.Field("LOS"), 393217u, Globals.theApp.keyboards.keyb_hoeheberlos, lbLOS, (TextBoxDb)null, 10);
            tbPOLTER.SetProperties(base.Dataset.Field("POLTER"), 393217u, Globals.theApp.keyboards.keyb_hoeheberpolter, lbPOLTER, (TextBoxDb)null, 1);
            tbHA.SetProperties(base.Dataset.Field("HA"), 393217u, Globals.theApp.keyboards.keyb_hoeheberha, lbHA, tbHA_Proz, 2);
            tbHA_Proz.SetProperties(base.Dataset.Field("HA_Proz"), 393217u, (ClassKeyboard)null, lbHA_Proz, (TextBoxDb)null, 2);
            tbHA2.SetProperties(base.Dataset.Field("HA2"), 393217u, Globals.theApp.keyboards.keyb_hoeheberha2, lbHA2, (TextBoxDb)null, 2);
            tbHA2_Proz.SetProperties(base.Dataset.Field("HA2_Proz"), 393217u, (ClassKeyboard)null, lbHA2_Proz, (TextBoxDb)null, 2);
            tbHA3.SetProperties(base.Dataset.Field("HA3"), 393217u, Globals.theApp.keyboards.keyb_hoeheberha3, lbHA3, (TextBoxDb)null, 2);
            tbHA3_Proz.SetProperties(base.Dataset.Field("HA3_Proz"), 393217u, (ClassKeyboard)null, lbHA3_Proz, (TextBoxDb)null, 2);
            tbHS.SetProperties(base.Dataset.Field("HS"), 393217u, Globals.theApp.keyboards.keyb_hoeheberhs, lbHS, (TextBoxDb)null, 3);
            tbGKL.SetProperties(base.Dataset.Field("GKL"), 393217u, Globals.theApp.keyboards.keyb_hoehebergkl, lbGKL, tbGKL_Proz, 4);
            tbGKL_Proz.SetProperties(base.Dataset.Field("GKL_Proz"), 393217u, (ClassKeyboard)null, lbGKL_Proz, (TextBoxDb)null, 4);
            tbGKL2.SetProperties(base.Dataset.Field("GKL2"), 393217u, Globals.theApp.keyboards.keyb_hoehebergkl2, lbGKL2, (TextBoxDb)null, 4);
            tbGKL2_Proz.SetProperties(base.Dataset.Field("GKL2_Proz"), 393217u, (ClassKeyboard)null, lbGKL2_Proz, (TextBoxDb)null, 4);
            tbGKL3.SetProperties(base.Dataset.Field("GKL3"), 393217u, Globals.theApp.keyboards.keyb_hoehebergkl3, lbGKL3, (TextBoxDb)null, 4);
            tbGKL3_Proz.SetProperties(base.Dataset.Field("GKL3_Proz"), 393217u, (ClassKeyboard)null, lbGKL3_Proz, (TextBoxDb)null, 4);
            tbENTR.SetProperties(base.Dataset.Field("ENTR"), 393217u, Globals.theApp.keyboards.keyb_hoeheberentr, lbENTR, (TextBoxDb)null, 7);
            tbSTUECK.SetProperties(base.Dataset.Field("STUECK"), 393217u, (ClassKeyboard)null, lbSTUECK, (TextBoxDb)null, 7);
            tbKal.SetProperties(base.Dataset.Field("Kal"), 393217u, Globals.theApp.keyboards.keyb_hoeheberschaden, lbKal, (TextBoxDb)null, 8);
            tbNutz.SetProperties(base.Dataset.Field("Nutz"), 393217u, Globals.theApp.keyboards.keyb_hoehebernutz, lbNutz, (TextBoxDb)null, 9);
            tbLATITUDE.SetProperties(base.Dataset.Field("LATITUDE"), 32768u, Globals.theApp.keyboards.keyb_alpha, lbLATITUDE, tbLONGITUDE, 0);
            tbLONGITUDE.SetProperties(base.Dataset.Field("LONGITUDE"), 32768u, Globals.theApp.keyboards.keyb_alpha, lbLONGITUDE, (TextBoxDb)null, 0);
            tbBemerk.SetProperties(base.Dataset.Field("Bemerk"), 2u, Globals.theApp.keyboards.keyb_alpha, lbBemerk, (TextBoxDb)null, 18);
            tbFrei1.SetProperties(base.Dataset.Field("Frei1"), 16u, Globals.theApp.keyboards.keyb_alpha, lbFrei1, (TextBoxDb)null, 20);
            tbFrei2.SetProperties(base.Dataset.Field("Frei2"), 16u, Globals.theApp.keyboards.keyb_alpha, lbFrei2, (TextBoxDb)null, 21);
            tbFrei3.SetProperties(base.Dataset.Field("Frei3"), 16u, Globals.theApp.keyboards.keyb_alpha, lbFrei3, (TextBoxDb)null, 22);
            tbAHL.SetProperties(base.Dataset.Field("AHL"), 393217u, (ClassKeyboard)null, lbAHL, (TextBoxDb)null, 12);
            tbLANG_v.SetProperties(base.Dataset.Field("LANG_v"), 393217u, (ClassKeyboard)null, lbLANG_v, (TextBoxDb)null, 11);
            tbLANG_h.SetProperties(base.Dataset.Field("LANG_h"), 393217u, (ClassKeyboard)null, lbLANG_h, (TextBoxDb)null, 11);
            tbSEKT_LANG.SetProperties(base.Dataset.Field("SEKT_LANG"), 393217u, (ClassKeyboard)null, lbSEKT_LANG, (TextBoxDb)null, 11);
            tbVOL_C.SetProperties(base.Dataset.Field("VOL_C"), 393217u, (ClassKeyboard)null, lbVOL_C, (TextBoxDb)null, 11);
            tbLANG_Av.SetProperties(base.Dataset.Field("LANG_Av"), 393217u, (ClassKeyboard)null, lbLANG_Av, (TextBoxDb)null, 11);
            tbLANG_Ah.SetProperties(base.Dataset.Field("LANG_Ah"), 393217u, (ClassKeyboard)null, lbLANG_Ah, (TextBoxDb)null, 11);
            tbLANG_A.SetProperties(base.Dataset.Field("LANG_A"), 393217u, (ClassKeyboard)null, lbLANG_A, (TextBoxDb)null, 11);
            tbLANG_Bv.SetProperties(base.Dataset.Field("LANG_Bv"), 393217u, (ClassKeyboard)null, lbLANG_Bv, (TextBoxDb)null, 11);
            tbLANG_Bh.SetProperties(base.Dataset.Field("LANG_Bh"), 393217u, (ClassKeyboard)null, lbLANG_Bh, (TextBoxDb)null, 11);
            tbLANG_B.SetProperties(base.Dataset.Field("LANG_B"), 393217u, (ClassKeyboard)null, lbLANG_B, (TextBoxDb)null, 11);
            tbHOHE_A.SetProperties(base.Dataset.Field("HOHE_A"), 393217u, (ClassKeyboard)null, lbHOHE_A, (TextBoxDb)null, 11);
            tbHOHE_B.SetProperties(base.Dataset.Field("HOHE_B"), 393217u, (ClassKeyboard)null, lbHOHE_B, (TextBoxDb)null, 11);
            tbVOL_A.SetProperties(base.Dataset.Field("VOL_A"), 393217u, (ClassKeyboard)null, lbVOL_A, (TextBoxDb)null, 11);
            tbVOL_B.SetProperties(base.Dataset.Field("VOL_B"), 393217u, (ClassKeyboard)null, lbVOL_B, (TextBoxDb)null, 11);
            tbVOL.SetProperties(base.Dataset.Field("VOL"), 393217u, (ClassKeyboard)null, lbVOL, (TextBoxDb)null, 11);
            tbRFakt.SetProperties(base.Dataset.Field("RFakt"), 393217u, (ClassKeyboard)null, lbRFakt, (TextBoxDb)null, 14);
            tbRM.SetProperties(base.Dataset.Field("RM"), 393217u, (ClassKeyboard)null, lbRM, (TextBoxDb)null, 15);
            tbUFakt.SetProperties(base.Dataset.Field("UFakt"), 393217u, (ClassKeyboard)null, lbUFakt, (TextBoxDb)null, 16);
            tbFM.SetProperties(base.Dataset.Field("FM"), 393217u, (ClassKeyboard)null, lbFM, (TextBoxDb)null, 17);
            ClassDbField fieldVorbel = new ClassDbField("VORBEL_N", ValidationType.Numeric, 1, 0, 0);
            tbVORBEL_N.SetProperties(fieldVorbel, 32768u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 0);
            ClassDbField fieldWaldort = new ClassDbField("Waldort", ValidationType.Text, 100, 0);
            tbWaldort.SetProperties(fieldWaldort, 32768u, (ClassKeyboard)null, lbWaldort, (TextBoxDb)null, 0);
            ClassDbField fieldLosname = new ClassDbField("LOSNAME", ValidationType.Text, 15, 0);
            tbLOSNAME.SetProperties(fieldLosname, 32768u, (ClassKeyboard)null, lbLOSNAME, (TextBoxDb)null, 0);
            ClassDbField fieldFav = new ClassDbField("RiAbzoKomma", ValidationType.Numeric, 2, 0, 0);
            tbFav.SetProperties(fieldFav, 16384u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 1);
            tbHA_Fav.SetProperties(base.Dataset.Field("HA"), 16384u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 2);
            tbHS_Fav.SetProperties(base.Dataset.Field("HS"), 16384u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 3);
            tbGKL_Fav.SetProperties(base.Dataset.Field("GKL"), 16384u, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 4);
            CentralField = null;
            tbFav.PreviewKeyDown += tbFav_PreviewKeyDown;
        }
    }
}
