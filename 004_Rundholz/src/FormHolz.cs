/*
 * Data-entry form whose constructor lays out three message labels for the current screen
 * orientation, binds each input box to a field of Globals.theApp.dsHolzdaten or to a standalone
 * field, and starts a background thread. A static pipeline takes byte notifications from a
 * Bluetooth GATT characteristic and decodes them as UTF-16 text split on semicolons. On the thread
 * that owns formHolz, it writes the first four positions into the HA, GKL, LANG and DM boxes of
 * whichever of formHolz or formMantel is active. Calc runs after each value, and the diameter also
 * triggers the Enter handler.
 */
using Sense;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;
using Timer = System.Windows.Forms.Timer;

namespace Rundholz
{
	public partial class FormHolz : FormDb
	{
		private long m_HA_Offset;

		private long m_HS_Offset;

		private byte m_bType;

		private byte m_bGruppe;

		private bool m_bVorbModell;

		private int m_iVorbModell;

		private int m_STKL_P_Offset;

		private int m_STKL_H_Offset;

		private int m_ENTR_Offset;

		private byte m_bSchaetz;

		private bool bKlst = false;

		private bool bKlstManu = false;

		public bool bSuche = false;

		public bool bFavoriten = false;

		public int idType;

		private Color backHnr;

		private Color backFm;

		private Color backDm;

		private Color backStkl;

		private Color backGkl;

		private Color backRiAb;

		private Color foreHnr;

		private Color foreFm;

		private Color foreDm;

		private Color foreStkl;

		private Color foreGkl;

		private Color foreRiAb;

		private bool bGpsEingabe = false;

		private bool bStklEnabled;

		private bool bStueckEnabled;

		private bool bGklEnabled;

		private bool bRiAbEnabled;

		private bool bShowHeader = false;

		private bool bShowListenname = false;

		private bool bFirstSetDatBuf;

		/// <summary>
		/// Static, so every new FormHolz replaces this reference with the thread its own
		/// constructor started.
		/// </summary>
		public static Thread thread;

		private MyGrid[] gridPrev;

		private string[] gridlines;

		private bool bZopf;

		private int iCounter;

		private TextBoxDb field_before_gps;

		private int iSummeIndex;

		public XmlNode node_rundholz_eingabezeilen;

		public MyLabel lbLANG;

		private TextBoxDb tbLANG;

		public MyLabel lbDM;

		private TextBoxFi tbDM;

		private TextBoxDb tbSTUECK;

		public MyLabel lbENTR;

		private TextBoxDb tbENTR;

		private TextBoxDb tbRiAb;

		private TextBoxDb tbRiAbArt;

		public MyLabel lbKLST_A;

		private TextBoxDb tbKLST_A;

		public MyLabel lbHA;

		private TextBoxDb tbHA;

		public MyLabel lbHS;

		private TextBoxDb tbHS;

		public MyLabel lbGKL;

		private TextBoxDb tbGKL;

		public MyLabel lbSTKL;

		private TextBoxDb tbSTKL;

		public MyLabel lbFM;

		private TextBoxDb tbFM;

		public MyLabel lbLOS;

		public TextBoxDb tbLOS;

		public MyLabel lbKal;

		public TextBoxDb tbKal;

		public MyLabel lbNutz;

		public TextBoxDb tbNutz;

		private TextBoxDb tbBem_Flag;

		public MyLabel lbHNr;

		private TextBoxDb tbHNr;

		public MyLabel lbPOLTER;

		public TextBoxDb tbPOLTER;

		public MyLabel lbNF;

		private TextBoxDb tbNF;

		public MyLabel lbBemerk;

		private TextBoxDb tbBemerk;

		public MyLabel lbPreis;

		private TextBoxDb tbPreis;

		public MyLabel lbFrei2;

		public TextBoxDb tbFrei2;

		public MyLabel lbFrei1;

		public TextBoxDb tbFrei1;

		public MyLabel lbFrei3;

		public TextBoxDb tbFrei3;

		private ButtonKeyb btEval;

		private ButtonKeyb btListenSumme;

		private ButtonKeyb btLosSumme;

		private ButtonKeyb btPolterSumme;

		public MyLabel lbSTUECK;

		public MyLabel lbRM;

		private TextBoxDb tbRM;

		public MyLabel lbUFakt;

		private TextBoxDb tbUFakt;

		public MyLabel lbAHL;

		private TextBoxDb tbAHL;

		private ButtonKeyb btEtc;

		private ButtonKeyb btVorbel;

		private ButtonKeyb btWoWahl;

		private ButtonKeyb btLoeschen;

		private ButtonKeyb btAnfang;

		private ButtonKeyb btEnde;

		private ButtonKeyb btTastatur;

		private Timer timerHNr;

		private Timer timerLos;

		private Timer timerPolter;

		private Timer timerNf;

		public Timer timer2;

		private TextBoxDb tbLONGITUDE;

		private TextBoxDb tbLATITUDE;

		public MyLabel lbLONGITUDE;

		public MyLabel lbLATITUDE;

		private TextBoxDb tbVORBEL_N;

		private ButtonKeyb btKopieren;

		private ButtonKeyb btAuto;

		private ButtonKeyb btModell;

		private ButtonKeyb btModellDel;

		public MyLabel lbLOSNAME;

		public TextBoxDb tbLOSNAME;

		public MyLabel lbWaldort;

		public TextBoxDb tbWaldort;

		/// <summary>
		/// Bound to the standalone Kluppe field; the constructor shrinks it to a 1×1 box at the
		/// top-left corner.
		/// </summary>
		private TextBoxDb tbKluppe;

		private ButtonKeyb btWaldort;

		private ButtonKeyb btWoNeu;

		private ButtonKeyb btLosPlus;

		private ButtonKeyb btPolterPlus;

		private ButtonKeyb btPolterMinus;

		private ButtonKeyb btListenkopf1;

		private ButtonKeyb btVorbelegUeber;

		private ButtonKeyb btKlst;

		public MyLabel lbRiAb;

		public MyLabel lbRiAbArt;

		private ButtonKeyb btRundholz;

		private ButtonKeyb btSchichtholz;

		private ButtonKeyb btMantelNeu;

		private ButtonKeyb btMantelUeber;

		private ButtonKeyb btHoehenUeber;

		private ButtonKeyb btHoehenNeu;

		private ButtonKeyb btListenkopf2;

		private ButtonKeyb btListenkopf3;

		private ButtonKeyb btListenkopf4;

		private ButtonKeyb btListenkopf5;

		private ButtonKeyb btListenkopf6;

		private ButtonKeyb btHnrEinAus;

		private ButtonKeyb btKluppeEinAus;

		private ButtonKeyb btKluppeEin;

		private ButtonKeyb btKluppeAus;

		public MyLabel lbRiAbzoKomma;

		private TextBoxDb tbRiAbzoKomma;

		private ButtonKeyb btSuchen;

		public MyLabel lbSuchen;

		private ButtonKeyb btUmbuchung;

		private ButtonKeyb btUebersicht;

		public MyLabel lbZehner;

		private ButtonKeyb btAutoEin;

		private ButtonKeyb btAutoAus;

		private ButtonKeyb btHnrAus;

		private ButtonKeyb btHnrEin;

		private ButtonKeyb btFavoriten;

		public MyLabel lbFavoriten;

		/// <summary>
		/// tbHA_Fav, tbHS_Fav and tbGKL_Fav bind to the same dataset fields as tbHA, tbHS and
		/// tbGKL, but with flag word 16384 instead of 1572871.
		/// </summary>
		private TextBoxDb tbHA_Fav;

		private TextBoxDb tbHS_Fav;

		private TextBoxDb tbGKL_Fav;

		/// <summary>
		/// Shares the very same RiAbzoKomma field object (field5) with tbRiAbzoKomma rather than a
		/// separate instance.
		/// </summary>
		private TextBoxDb tbFav;

		private Timer timerGps;

		private ButtonKeyb btLosUeber;

		private ButtonKeyb btPolterUeber;

		private ButtonKeyb btNfUeber;

		private ButtonKeyb btFavHaDel;

		private ButtonKeyb btFavHsDel;

		private ButtonKeyb btFavGklDel;

		private ButtonKeyb btDatensicherung;

		private ButtonKeyb bt10er;

		private IContainer components = null;

		public FormHolz(ClassAppBase app, int theme)
			: base(app, theme)
		{
			InitializeComponent();
			base.ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Globals.theApp.bmpRundholz;
			// Both branches keep the three labels centred on one vertical axis: in panorama
			// 362+300/2, 292+440/2 and 252+520/2 all give x=512; otherwise 150+150, 80+220 and
			// 40+260 all give x=300.
			if (theApp.orientation == ClassAppBase.Orientation.Panorama)
			{
				lbSuchen.Bounds = new Rectangle(362, 80, 300, 35);
				lbZehner.Bounds = new Rectangle(292, 80, 440, 70);
				lbFavoriten.Bounds = new Rectangle(252, 80, 520, 35);
			}
			else
			{
				lbSuchen.Bounds = new Rectangle(150, 80, 300, 50);
				lbZehner.Bounds = new Rectangle(80, 80, 440, 70);
				lbFavoriten.Bounds = new Rectangle(40, 80, 520, 50);
			}
			lbSuchen.Text = Globals.theApp.GetKonfigString("Holzdaten", "*** Suchen ***");
			// Must be assigned before the SetProperties calls below, since each of them reads its
			// field through base.Dataset.Field.
			base.Dataset = Globals.theApp.dsHolzdaten;
			tbHNr.SetProperties(base.Dataset.Field("HNr"), 1572871u, null, lbHNr, null, 0);
			tbKLST_A.SetProperties(base.Dataset.Field("KLST_A"), 1572871u, null, lbKLST_A, null, 1);
			tbHA.SetProperties(base.Dataset.Field("HA"), 1572871u, Globals.theApp.keyboards.keyb_rundha, lbHA, null, 2);
			tbHS.SetProperties(base.Dataset.Field("HS"), 1572871u, Globals.theApp.keyboards.keyb_rundhs, lbHS, null, 3);
			tbGKL.SetProperties(base.Dataset.Field("GKL"), 1572871u, Globals.theApp.keyboards.keyb_rundgkl, lbGKL, null, 4);
			tbLANG.SetProperties(base.Dataset.Field("LANG"), 1572865u, null, lbLANG, null, 5);
			// Unlike the other boxes, tbDM receives two related boxes, tbSTUECK and tbLANG, in the
			// slot where the others pass one box or null.
			tbDM.SetProperties(base.Dataset.Field("DM"), 1572865u, null, lbDM, tbSTUECK, tbLANG, 6);
			tbRM.SetProperties(base.Dataset.Field("RM"), 1572866u, null, lbRM, null, 5);
			tbUFakt.SetProperties(base.Dataset.Field("UFakt"), 1572870u, null, lbUFakt, null, 6);
			tbSTKL.SetProperties(base.Dataset.Field("STKL"), 1572871u, Globals.theApp.keyboards.keyb_rundstkl, lbSTKL, null, 7);
			tbFM.SetProperties(base.Dataset.Field("FM"), 1572871u, null, lbFM, null, 8);
			tbNF.SetProperties(base.Dataset.Field("NF"), 1572871u, Globals.theApp.keyboards.keyb_rundnf, lbNF, null, 9);
			tbLOS.SetProperties(base.Dataset.Field("LOS"), 1572871u, Globals.theApp.keyboards.keyb_rundlos, lbLOS, null, 9);
			tbPOLTER.SetProperties(base.Dataset.Field("POLTER"), 1572871u, Globals.theApp.keyboards.keyb_rundpolter, lbPOLTER, null, 10);
			tbSTUECK.SetProperties(base.Dataset.Field("STUECK"), 3u, null, lbSTUECK, null, 11);
			tbENTR.SetProperties(base.Dataset.Field("ENTR"), 7u, Globals.theApp.keyboards.keyb_rundentr, lbENTR, null, 12);
			tbRiAb.SetProperties(base.Dataset.Field("RiAb"), 1u, null, lbRiAb, null, 13);
			tbRiAbArt.SetProperties(base.Dataset.Field("RiAbArt"), 1u, null, lbRiAbArt, null, 14);
			tbAHL.SetProperties(base.Dataset.Field("AHL"), 2u, null, lbAHL, null, 13);
			tbKal.SetProperties(base.Dataset.Field("Kal"), 7u, Globals.theApp.keyboards.keyb_rundschaden, lbKal, null, 15);
			tbNutz.SetProperties(base.Dataset.Field("Nutz"), 7u, Globals.theApp.keyboards.keyb_rundnutz, lbNutz, null, 16);
			tbBem_Flag.SetProperties(base.Dataset.Field("Bem_Flag"), 7u, null, null, null, 17);
			tbBemerk.SetProperties(base.Dataset.Field("Bemerk"), 8u, Globals.theApp.keyboards.keyb_alpha, lbBemerk, null, 18);
			tbPreis.SetProperties(base.Dataset.Field("Preis"), 16u, Globals.theApp.keyboards.keyb_alpha, lbPreis, null, 19);
			tbFrei1.SetProperties(base.Dataset.Field("Frei1"), 16u, Globals.theApp.keyboards.keyb_alpha, lbFrei1, null, 20);
			tbFrei2.SetProperties(base.Dataset.Field("Frei2"), 16u, Globals.theApp.keyboards.keyb_alpha, lbFrei2, null, 21);
			tbFrei3.SetProperties(base.Dataset.Field("Frei3"), 16u, Globals.theApp.keyboards.keyb_alpha, lbFrei3, null, 22);
			// tbLATITUDE is given tbLONGITUDE as its related box; tbLONGITUDE itself gets none.
			tbLATITUDE.SetProperties(base.Dataset.Field("LATITUDE"), 32768u, Globals.theApp.keyboards.keyb_alpha, lbLATITUDE, tbLONGITUDE, 0);
			tbLONGITUDE.SetProperties(base.Dataset.Field("LONGITUDE"), 32768u, Globals.theApp.keyboards.keyb_alpha, lbLONGITUDE, null, 0);
			// The next fields are created locally instead of being taken from the dataset, so
			// these boxes are not tied to columns of dsHolzdaten.
			ClassDbField field = new ClassDbField("VORBEL_N", Sense.ValidationType.Integer, 1, 0, 0);
			tbVORBEL_N.SetProperties(field, 32768u, null, null, null, 0);
			ClassDbField field2 = new ClassDbField("Waldort", Sense.ValidationType.Text, 100, 0);
			tbWaldort.SetProperties(field2, 32768u, null, lbWaldort, null, 0);
			ClassDbField field3 = new ClassDbField("LOSNAME", Sense.ValidationType.Text, 15, 0);
			tbLOSNAME.SetProperties(field3, 32768u, null, lbLOSNAME, null, 0);
			ClassDbField field4 = new ClassDbField("Kluppe", Sense.ValidationType.Text, 100, 0);
			tbKluppe.SetProperties(field4, 98304u, null, null, null, 0);
			tbKluppe.Top = 0;
			tbKluppe.Left = 0;
			tbKluppe.Width = 1;
			tbKluppe.Height = 1;
			ClassDbField field5 = new ClassDbField("RiAbzoKomma", Sense.ValidationType.Integer, 2, 0, 0);
			tbRiAbzoKomma.SetProperties(field5, 32768u, null, lbRiAbzoKomma, null, 0);
			tbFav.SetProperties(field5, 16384u, null, null, null, 1);
			tbHA_Fav.SetProperties(base.Dataset.Field("HA"), 16384u, null, null, null, 2);
			tbHS_Fav.SetProperties(base.Dataset.Field("HS"), 16384u, null, null, null, 3);
			tbGKL_Fav.SetProperties(base.Dataset.Field("GKL"), 16384u, null, null, null, 4);
			// tbDM becomes the form's central field, the same box that ProcessBuffer fills last
			// before triggering Enter.
			base.CentralField = tbDM;
			tbFav.PreviewKeyDown += tbFav_PreviewKeyDown;
			// Started once per constructed form, running App.VerschiebeTask alongside the UI
			// thread.
			thread = new Thread(App.VerschiebeTask);
			thread.Start();
		}

		/// <summary>
		/// GATT notification handler: sizes a byte array from the reader's UnconsumedBufferLength,
		/// copies the whole characteristic value into it and hands all bytes to ProcessBuffer.
		/// </summary>
		private static void Ch_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
		{
			DataReader dataReader = DataReader.FromBuffer(args.CharacteristicValue);
			byte[] array = new byte[(int)dataReader.UnconsumedBufferLength];
			dataReader.ReadBytes(array);
			ProcessBuffer(array, array.Length);
		}

		/// <summary>
		/// Parses one notification. The bytes are read as UTF-16 little-endian text, then fields
		/// are consumed left to right by position: 0 is HA, 1 is GKL, 2 is LANG and 3 is DM. Any
		/// further positions are split off but match no case. For example, "12;3;4.25;31" sets HA
		/// to "12", GKL to "3", LANG to about 43 and DM to 31, then presses Enter.
		/// </summary>
		public static void ProcessBuffer(byte[] buffer, int len)
		{
			string @string = Encoding.Unicode.GetString(buffer, 0, len);
			// An empty string, or any text that contains this particular character, is dropped as
			// a whole before any field is touched.
			if (!(@string == "") && !@string.Contains("\u2072"))
			{
				// Readings are discarded unless formHolz or formMantel is the active form.
				if (Globals.theApp.activeForm != Globals.theApp.formHolz && Globals.theApp.activeForm != Globals.theApp.formMantel)
				{
					return;
				}
				// Position counter that selects the switch case; it advances once per
				// semicolon-separated piece, even when a piece is empty or skipped.
				int num = 0;
				while (@string != "")
				{
					// Takes the text up to the first ';', or all remaining text if there is none.
					// The next line removes that piece plus its separator. A trailing ";"
					// therefore ends the loop without an extra empty piece, while ";;" yields one.
					string text = ((@string.IndexOf(';') <= -1) ? @string : @string.Substring(0, @string.IndexOf(';')));
					@string = ((@string.IndexOf(';') <= -1) ? "" : @string.Remove(0, @string.IndexOf(';') + 1));
					// Each case declares its own copy of text and value inside the loop, so every
					// delegate writes the value of its own position.
					switch (num)
					{
					case 0:
						if (text != "" && text != "-")
						{
							// Every update is marshalled through formHolz.Invoke even when
							// formMantel is active, so formHolz needs a created window handle. The
							// active form is checked again inside the delegate because it may have
							// changed before the delegate ran. A "-" in position 0 leaves HA
							// unchanged.
							Globals.theApp.formHolz.Invoke((MethodInvoker)delegate
							{
								if (Globals.theApp.activeForm == Globals.theApp.formHolz)
								{
									Globals.theApp.formHolz.tbHA.SetValue(text);
									Globals.theApp.formHolz.Calc("HA");
								}
								if (Globals.theApp.activeForm == Globals.theApp.formMantel)
								{
									Globals.theApp.formMantel.tbHA.SetValue(text);
									Globals.theApp.formMantel.Calc("HA");
								}
							});
						}
						break;
					case 1:
						// Only an empty piece is skipped for GKL; unlike HA, "-" would be written.
						if (text != "")
						{
							Globals.theApp.formHolz.Invoke((MethodInvoker)delegate
							{
								if (Globals.theApp.activeForm == Globals.theApp.formHolz)
								{
									Globals.theApp.formHolz.tbGKL.SetValue(text);
									Globals.theApp.formHolz.Calc("GKL");
								}
								if (Globals.theApp.activeForm == Globals.theApp.formMantel)
								{
									Globals.theApp.formMantel.tbGKL.SetValue(text);
									Globals.theApp.formMantel.Calc("GKL");
								}
							});
						}
						break;
					case 2:
					{
						// The length is stored in tenths, rounded half up. If ConvertToDouble
						// returns 4.25, then 42.5 + 0.5 = 43.0, which is truncated to 43.
						int num2 = (int)(Globals.theApp.ConvertToDouble(text) * 10.0 + 0.5);
						// An empty field and the literal "0" are skipped; "0.0" passes this
						// test and writes the converted value into the length field.
						if (text != "" && text != "0")
						{
							Globals.theApp.formHolz.Invoke((MethodInvoker)delegate
							{
								if (Globals.theApp.activeForm == Globals.theApp.formHolz)
								{
									Globals.theApp.formHolz.tbLANG.SetValue((long)num2);
									Globals.theApp.formHolz.Calc("LANG");
								}
								if (Globals.theApp.activeForm == Globals.theApp.formMantel)
								{
									Globals.theApp.formMantel.tbLANG.SetValue((long)num2);
									Globals.theApp.formMantel.Calc("LANG");
								}
							});
						}
						break;
					}
					case 3:
					{
						// The diameter is rounded to a whole number: 30.6 gives 31.1, which
						// truncates to 31, while 0.4 gives 0.9, which truncates to 0 and is
						// rejected below.
						int num3 = (int)(Globals.theApp.ConvertToDouble(text) + 0.5);
						// An empty field or a diameter that rounds to zero is ignored.
						if (text != "" && num3 != 0)
						{
							Globals.theApp.formHolz.Invoke((MethodInvoker)delegate
							{
								if (Globals.theApp.activeForm == Globals.theApp.formHolz)
								{
									Globals.theApp.formHolz.tbDM.SetValue((long)num3);
									Globals.theApp.formHolz.Calc("DM");
									// Calls the Enter button's handler with null sender and args.
									// Invoke is synchronous and pieces are handled in order, so
									// HA, GKL and LANG from the same message have already been
									// applied when this runs.
									Globals.theApp.formHolz.btEnter_Click(null, null);
								}
								if (Globals.theApp.activeForm == Globals.theApp.formMantel)
								{
									Globals.theApp.formMantel.tbDM.SetValue((long)num3);
									Globals.theApp.formMantel.Calc("DM");
									Globals.theApp.formMantel.btEnter_Click(null, null);
								}
							});
						}
						break;
					}
					}
					// Increments for every piece, so an empty or skipped field still shifts the
					// following ones to their correct positions.
					num++;
				}
			}
		}
	}
}
