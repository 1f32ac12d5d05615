/*
 * Declares the fields of one part of the partial settings form, which derives from FormDb; no
 * methods appear here. Most inputs pair a public MyLabel with a TextBoxDb. Filter values are kept
 * as nullable longs and strings, and cached System.Xml node references start as null. Product-key,
 * hardware and serial text boxes, the check box and the buttons are private, while their labels
 * stay public.
 */
using Sense;
namespace Rundholz
{
	public partial class FormEinstellungen : FormDb
	{
		/// <summary>
		/// Each Umbuch range has a Von and a Bis label and text box, one pair per bound.
		/// </summary>
		public MyLabel lbUmbuchKalVon;

		public TextBoxDb tbUmbuchKalVon;

		public MyLabel lbUmbuchKalBis;

		public TextBoxDb tbUmbuchKalBis;

		public MyLabel lbUmbuchNutzVon;

		public TextBoxDb tbUmbuchNutzVon;

		public MyLabel lbUmbuchNutzBis;

		public TextBoxDb tbUmbuchNutzBis;

		public MyLabel lbUmbuchFrei1Von;

		public TextBoxDb tbUmbuchFrei1Von;

		public MyLabel lbUmbuchFrei1Bis;

		public TextBoxDb tbUmbuchFrei1Bis;

		/// <summary>
		/// Starts as null, so it holds no ClassDbField until something assigns one.
		/// </summary>
		public ClassDbField fieldWoId = null;

		/// <summary>
		/// These nullable longs start as null, which C# keeps distinct from 0, so "no bound set"
		/// and a bound of zero stay apart.
		/// </summary>
		public long? filterLos = null;

		public long? filterPolterVon = null;

		public long? filterPolterBis = null;

		public long? filterHnrVon = null;

		public long? filterHnrBis = null;

		public long? filterLaeVon = null;

		public long? filterLaeBis = null;

		public long? filterWoId = null;

		/// <summary>
		/// These string filters start as empty strings rather than null, so string methods called
		/// on them before any assignment do not throw.
		/// </summary>
		public string filterWo = "";

		public string filterHa = "";

		public string filterHs = "";

		public string filterGu = "";

		public string filterStkl = "";

		/// <summary>
		/// All of these XmlNode and XmlNodeList references start as null and point at nothing until
		/// they are assigned.
		/// </summary>
		private System.Xml.XmlNode node_ausdruck = null;

		private System.Xml.XmlNode node_ausdruck_firmenkopf = null;

		private System.Xml.XmlNode node_ausdruck_firmenkopf_text1 = null;

		private System.Xml.XmlNode node_ausdruck_firmenkopf_text2 = null;

		private System.Xml.XmlNode node_ausdruck_firmenkopf_text3 = null;

		private System.Xml.XmlNode node_ausdruck_firmenkopf_text4 = null;

		private System.Xml.XmlNode node_ausdruck_firmenkopf_text5 = null;

		private System.Xml.XmlNode node_ausdruck_abschlusstext = null;

		private System.Xml.XmlNode node_ausdruck_abschlusstext_text1 = null;

		private System.Xml.XmlNode node_ausdruck_abschlusstext_text2 = null;

		private System.Xml.XmlNode node_ausdruck_abschlusstext_text3 = null;

		private System.Xml.XmlNode node_zuabschlaege = null;

		private System.Xml.XmlNodeList node_zuabschlaege_list = null;

		/// <summary>
		/// Starts at 0, and no initializer here changes it.
		/// </summary>
		private int iZuAbschlag = 0;

		private System.Xml.XmlNode node_einstellungen = null;

		/// <summary>
		/// Has no initializer, so as a reference-type field it defaults to null.
		/// </summary>
		private TextBoxDb dfFocus;

		public MyLabel lbPRODUCTKEY;

		/// <summary>
		/// The text box is private although its label above is public, so only the other parts of
		/// this class can reach it.
		/// </summary>
		private TextBoxDb tbPRODUCTKEY;

		public MyLabel lbPRODUCTKEYGEO;

		private TextBoxDb tbPRODUCTKEYGEO;

		public MyLabel lbPRODUCTKEYFOM;

		private TextBoxDb tbPRODUCTKEYFOM;

		public MyLabel lbHardware;

		public MyLabel lbSerial;

		public MyLabel lbStatus;

		public MyLabel lbSTKL;

		public MyLabel lbGKL;

		public MyLabel lbHS;

		public MyLabel lbHA;

		public MyLabel lbLOS;

		public MyLabel lbPOLTER_VON;

		public MyLabel lbPOLTER_BIS;

		public TextBoxDb tbSTKL;

		public TextBoxDb tbGKL;

		public TextBoxDb tbHS;

		public TextBoxDb tbHA;

		public TextBoxDb tbLOS;

		public TextBoxDb tbPOLTER_VON;

		public TextBoxDb tbPOLTER_BIS;

		public MyLabel lbHNR_BIS;

		public TextBoxDb tbHNR_BIS;

		public MyLabel lbHNR_VON;

		public TextBoxDb tbHNR_VON;

		public MyLabel lbLAENGE_BIS;

		public TextBoxDb tbLAENGE_BIS;

		public MyLabel lbLAENGE_VON;

		public TextBoxDb tbLAENGE_VON;

		public MyLabel lbLISTE2;

		public TextBoxDb tbLISTE2;

		public MyLabel lbDATUM_BIS;

		public TextBoxDb tbDATUM_BIS;

		public MyLabel lbDATUM_VON;

		public TextBoxDb tbDATUM_VON;

		public MyLabel lbUmbuchBereich;

		public MyLabel lbAendernAuf;

		public MyLabel lbUmbuchHnrBis;

		public TextBoxDb tbUmbuchHnrBis;

		public MyLabel lbUmbuchHnrVon;

		public TextBoxDb tbUmbuchHnrVon;

		public MyLabel lbUmbuchLosVon;

		public TextBoxDb tbUmbuchLosVon;

		public MyLabel lbUmbuchPolterVon;

		public TextBoxDb tbUmbuchPolterVon;

		public MyLabel lbUmbuchLosBis;

		public TextBoxDb tbUmbuchLosBis;

		public MyLabel lbUmbuchPolterBis;

		public TextBoxDb tbUmbuchPolterBis;

		public MyLabel lbWaldort;

		public TextBoxDb tbWaldort;

		/// <summary>
		/// tbHardware and tbSerial are private, while lbHardware and lbSerial above are public.
		/// </summary>
		private TextBoxDb tbHardware;

		private TextBoxDb tbSerial;

		public TextBoxDb tbZeile1;

		public TextBoxDb tbZeile2;

		public TextBoxDb tbZeile3;

		public TextBoxDb tbZeile4;

		public TextBoxDb tbZeile5;

		public MyLabel lbZuAbNummer;

		public TextBoxDb tbZuAbNummer;

		public MyLabel lbZuAbName;

		public TextBoxDb tbZuAbName;

		public MyLabel lbZuAbWert;

		public TextBoxDb tbZuAbVorzeichen;

		public TextBoxDb tbZuAbWert;

		public MyLabel lbZuAbAktiv;

		/// <summary>
		/// This check box is a Resco TouchCheckBox, not a TextBoxDb, so its state is not stored as
		/// text.
		/// </summary>
		private Resco.Controls.CommonControls.TouchCheckBox chbZuAbAktiv;

		public TextBoxDb tbZuAbBerechnung;

		/// <summary>
		/// btLosPlus, btPolterPlus and btPolterMinus are private ButtonKeyb controls, so only other
		/// parts of this class can reach them.
		/// </summary>
		private ButtonKeyb btLosPlus;

		private ButtonKeyb btPolterPlus;

		private ButtonKeyb btPolterMinus;

		public TextBoxDb tbAusdruckDrucker;

		public MyLabel lbAusdruckDrucker;

		public TextBoxDb tbAusdruckPfad;

		public MyLabel lbAusdruckPfad;

		public TextBoxDb tbAusdruckPort;

		public MyLabel lbAusdruckPort;

		public TextBoxDb tbAusdruckBaud;

		public MyLabel lbAusdruckBaud;

		public TextBoxDb tbAusdruckAnzeige;

		public MyLabel lbAusdruckAnzeige;

		public TextBoxDb tbAusdruckVariante;

		public MyLabel lbAusdruckVariante;

		public TextBoxDb tbAusdruckPolterdaten;

		public MyLabel lbAusdruckPolterdaten;

		public TextBoxDb tbService;

		public MyLabel lbService;

		public TextBoxDb tbUsername;

		public MyLabel lbUsername;

		public TextBoxDb tbPassword;

		public MyLabel lbPassword;

		/// <summary>
		/// btQR, btLogin and btDeaktivieren are private MyButton fields, unlike the public label
		/// and text box pairs above them.
		/// </summary>
		private MyButton btQR;

		private MyButton btLogin;

		private MyButton btDeaktivieren;
	}
}
