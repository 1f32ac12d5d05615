using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rundholz
{
    public partial class FormMantel : Sense.FormDb
    {
        /// <summary>
        /// All text boxes start hidden; the three Kluppe buttons overlap and share one handler.
        /// </summary>
        private void InitializeComponent()
        {
        this.components = new System.ComponentModel.Container();
        this.lbBemerk = new Sense.MyLabel();
        this.tbBemerk = new Sense.TextBoxDb();
        this.lbFrei2 = new Sense.MyLabel();
        this.tbFrei2 = new Sense.TextBoxDb();
        this.lbFrei1 = new Sense.MyLabel();
        this.tbFrei1 = new Sense.TextBoxDb();
        this.lbFrei3 = new Sense.MyLabel();
        this.tbFrei3 = new Sense.TextBoxDb();
        this.lbPOLTER = new Sense.MyLabel();
        this.tbPOLTER = new Sense.TextBoxDb();
        this.lbLOS = new Sense.MyLabel();
        this.tbLOS = new Sense.TextBoxDb();
        this.lbFM = new Sense.MyLabel();
        this.tbFM = new Sense.TextBoxDb();
        this.lbSTKL = new Sense.MyLabel();
        this.tbSTKL = new Sense.TextBoxDb();
        this.lbGKL = new Sense.MyLabel();
        this.tbGKL = new Sense.TextBoxDb();
        this.lbHS = new Sense.MyLabel();
        this.tbHS = new Sense.TextBoxDb();
        this.lbHA = new Sense.MyLabel();
        this.tbHA = new Sense.TextBoxDb();
        this.tbRiAbArt = new Sense.TextBoxDb();
        this.tbRiAb = new Sense.TextBoxDb();
        this.lbENTR = new Sense.MyLabel();
        this.tbENTR = new Sense.TextBoxDb();
        this.lbSTUECK = new Sense.MyLabel();
        this.tbSTUECK = new Sense.TextBoxDb();
        this.lbDM = new Sense.MyLabel();
        this.tbDM = new Sense.TextBoxFi();
        this.lbLANG = new Sense.MyLabel();
        this.tbLANG = new Sense.TextBoxDb();
        this.btVorbel = new Sense.ButtonKeyb();
        this.btEtc = new Sense.ButtonKeyb();
        this.btEval = new Sense.ButtonKeyb();
        this.btLosPlus = new Sense.ButtonKeyb();
        this.btPolterPlus = new Sense.ButtonKeyb();
        this.btPolterMinus = new Sense.ButtonKeyb();
        this.btWoWahl = new Sense.ButtonKeyb();
        this.btLoeschen = new Sense.ButtonKeyb();
        this.btHochrechnung = new Sense.ButtonKeyb();
        this.btEnde = new Sense.ButtonKeyb();
        this.btAnfang = new Sense.ButtonKeyb();
        this.btTastatur = new Sense.ButtonKeyb();
        this.lbWaldort = new Sense.MyLabel();
        this.tbWaldort = new Sense.TextBoxDb();
        this.btVorbelegUeber = new Sense.ButtonKeyb();
        this.btListenkopf1 = new Sense.ButtonKeyb();
        this.btWoNeu = new Sense.ButtonKeyb();
        this.btWaldort = new Sense.ButtonKeyb();
        this.tbLONGITUDE = new Sense.TextBoxDb();
        this.tbLATITUDE = new Sense.TextBoxDb();
        this.lbLONGITUDE = new Sense.MyLabel();
        this.lbLATITUDE = new Sense.MyLabel();
        this.lbRiAbArt = new Sense.MyLabel();
        this.lbRiAb = new Sense.MyLabel();
        this.btHoehenUeber = new Sense.ButtonKeyb();
        this.btHoehenNeu = new Sense.ButtonKeyb();
        this.btSchichtholz = new Sense.ButtonKeyb();
        this.btRundholz = new Sense.ButtonKeyb();
        this.tbVORBEL_N = new Sense.TextBoxDb();
        this.btModellDel = new Sense.ButtonKeyb();
        this.btModell = new Sense.ButtonKeyb();
        this.btAuto = new Sense.ButtonKeyb();
        this.btKopieren = new Sense.ButtonKeyb();
        this.timerLos = new System.Windows.Forms.Timer();
        this.timerPolter = new System.Windows.Forms.Timer();
        this.btListenkopf6 = new Sense.ButtonKeyb();
        this.btListenkopf5 = new Sense.ButtonKeyb();
        this.btListenkopf4 = new Sense.ButtonKeyb();
        this.btListenkopf3 = new Sense.ButtonKeyb();
        this.btListenkopf2 = new Sense.ButtonKeyb();
        this.lbNutz = new Sense.MyLabel();
        this.tbNutz = new Sense.TextBoxDb();
        this.lbKal = new Sense.MyLabel();
        this.tbKal = new Sense.TextBoxDb();
        this.lbRiAbzoKomma = new Sense.MyLabel();
        this.tbRiAbzoKomma = new Sense.TextBoxDb();
        this.lbSuchen = new Sense.MyLabel();
        this.btUebersicht = new Sense.ButtonKeyb();
        this.btSuchen = new Sense.ButtonKeyb();
        this.btUmbuchung = new Sense.ButtonKeyb();
        this.btAutoAus = new Sense.ButtonKeyb();
        this.btAutoEin = new Sense.ButtonKeyb();
        this.tbFav = new Sense.TextBoxDb();
        this.tbHS_Fav = new Sense.TextBoxDb();
        this.tbHA_Fav = new Sense.TextBoxDb();
        this.lbFavoriten = new Sense.MyLabel();
        this.btFavoriten = new Sense.ButtonKeyb();
        this.timerGps = new System.Windows.Forms.Timer();
        this.btPolterUeber = new Sense.ButtonKeyb();
        this.btLosUeber = new Sense.ButtonKeyb();
        this.tbGKL_Fav = new Sense.TextBoxDb();
        this.btFavGklDel = new Sense.ButtonKeyb();
        this.btFavHsDel = new Sense.ButtonKeyb();
        this.btFavHaDel = new Sense.ButtonKeyb();
        this.btDatensicherung = new Sense.ButtonKeyb();
        this.btKluppeEinAus = new Sense.ButtonKeyb();
        this.btKluppeEin = new Sense.ButtonKeyb();
        this.btKluppeAus = new Sense.ButtonKeyb();
        this.tbKluppe = new Sense.TextBoxDb();
        this.SuspendLayout();
        // 
        // lbBemerk
        // 
        this.lbBemerk.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbBemerk.Enabled = false;
        this.lbBemerk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbBemerk.Location = new System.Drawing.Point(18, 155);
        this.lbBemerk.Name = "lbBemerk";
        this.lbBemerk.Size = new System.Drawing.Size(72, 22);
        this.lbBemerk.Style = Sense.MyLabel.LabelSunken.None;
        this.lbBemerk.TabIndex = 84;
        this.lbBemerk.Text = "Bem.";
        this.lbBemerk.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbBemerk.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbBemerk
        // 
        this.tbBemerk.AfterInputField = null;
        this.tbBemerk.AutoNext = true;
        this.tbBemerk.BackColor = System.Drawing.SystemColors.Window;
        this.tbBemerk.Caret = 0;
        this.tbBemerk.ClipboardEnabled = false;
        this.tbBemerk.DbField = null;
        this.tbBemerk.DecimalPlaces = 0;
        this.tbBemerk.FieldPreset = false;
        this.tbBemerk.FieldTest = Sense.TestFlags.None;
        this.tbBemerk.FixedEntry = false;
        this.tbBemerk.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbBemerk.ForeColor = System.Drawing.Color.White;
        this.tbBemerk.Keyboard = null;
        this.tbBemerk.Label = null;
        this.tbBemerk.LengthFieldDecimals = 1;
        this.tbBemerk.Location = new System.Drawing.Point(105, 152);
        this.tbBemerk.Name = "tbBemerk";
        this.tbBemerk.Page = ((uint)(0u));
        this.tbBemerk.Size = new System.Drawing.Size(665, 25);
        this.tbBemerk.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbBemerk.TabIndex = 83;
        this.tbBemerk.TabStop = false;
        this.tbBemerk.ValidateFor = Sense.ValidationType.None;
        this.tbBemerk.Visible = false;
        // 
        // lbFrei2
        // 
        this.lbFrei2.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbFrei2.Enabled = false;
        this.lbFrei2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbFrei2.Location = new System.Drawing.Point(2, 217);
        this.lbFrei2.Name = "lbFrei2";
        this.lbFrei2.Size = new System.Drawing.Size(59, 22);
        this.lbFrei2.Style = Sense.MyLabel.LabelSunken.None;
        this.lbFrei2.TabIndex = 60;
        this.lbFrei2.Text = "Frei2";
        this.lbFrei2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbFrei2.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbFrei2
        // 
        this.tbFrei2.AfterInputField = null;
        this.tbFrei2.AutoNext = true;
        this.tbFrei2.BackColor = System.Drawing.SystemColors.Window;
        this.tbFrei2.Caret = 0;
        this.tbFrei2.ClipboardEnabled = false;
        this.tbFrei2.DbField = null;
        this.tbFrei2.DecimalPlaces = 0;
        this.tbFrei2.FieldPreset = false;
        this.tbFrei2.FieldTest = Sense.TestFlags.None;
        this.tbFrei2.FixedEntry = false;
        this.tbFrei2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbFrei2.ForeColor = System.Drawing.Color.White;
        this.tbFrei2.Keyboard = null;
        this.tbFrei2.Label = null;
        this.tbFrei2.LengthFieldDecimals = 1;
        this.tbFrei2.Location = new System.Drawing.Point(89, 214);
        this.tbFrei2.Name = "tbFrei2";
        this.tbFrei2.Page = ((uint)(0u));
        this.tbFrei2.Size = new System.Drawing.Size(152, 25);
        this.tbFrei2.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbFrei2.TabIndex = 59;
        this.tbFrei2.TabStop = false;
        this.tbFrei2.ValidateFor = Sense.ValidationType.None;
        this.tbFrei2.Visible = false;
        // 
        // lbFrei1
        // 
        this.lbFrei1.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbFrei1.Enabled = false;
        this.lbFrei1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbFrei1.Location = new System.Drawing.Point(268, 186);
        this.lbFrei1.Name = "lbFrei1";
        this.lbFrei1.Size = new System.Drawing.Size(59, 22);
        this.lbFrei1.Style = Sense.MyLabel.LabelSunken.None;
        this.lbFrei1.TabIndex = 62;
        this.lbFrei1.Text = "Frei1";
        this.lbFrei1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbFrei1.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbFrei1
        // 
        this.tbFrei1.AfterInputField = null;
        this.tbFrei1.AutoNext = true;
        this.tbFrei1.BackColor = System.Drawing.SystemColors.Window;
        this.tbFrei1.Caret = 0;
        this.tbFrei1.ClipboardEnabled = false;
        this.tbFrei1.DbField = null;
        this.tbFrei1.DecimalPlaces = 0;
        this.tbFrei1.FieldPreset = false;
        this.tbFrei1.FieldTest = Sense.TestFlags.None;
        this.tbFrei1.FixedEntry = false;
        this.tbFrei1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbFrei1.ForeColor = System.Drawing.Color.White;
        this.tbFrei1.Keyboard = null;
        this.tbFrei1.Label = null;
        this.tbFrei1.LengthFieldDecimals = 1;
        this.tbFrei1.Location = new System.Drawing.Point(355, 183);
        this.tbFrei1.Name = "tbFrei1";
        this.tbFrei1.Page = ((uint)(0u));
        this.tbFrei1.Size = new System.Drawing.Size(152, 25);
        this.tbFrei1.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbFrei1.TabIndex = 61;
        this.tbFrei1.TabStop = false;
        this.tbFrei1.ValidateFor = Sense.ValidationType.None;
        this.tbFrei1.Visible = false;
        // 
        // lbFrei3
        // 
        this.lbFrei3.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbFrei3.Enabled = false;
        this.lbFrei3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbFrei3.Location = new System.Drawing.Point(268, 217);
        this.lbFrei3.Name = "lbFrei3";
        this.lbFrei3.Size = new System.Drawing.Size(59, 22);
        this.lbFrei3.Style = Sense.MyLabel.LabelSunken.None;
        this.lbFrei3.TabIndex = 64;
        this.lbFrei3.Text = "Frei3";
        this.lbFrei3.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbFrei3.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbFrei3
        // 
        this.tbFrei3.AfterInputField = null;
        this.tbFrei3.AutoNext = true;
        this.tbFrei3.BackColor = System.Drawing.SystemColors.Window;
        this.tbFrei3.Caret = 0;
        this.tbFrei3.ClipboardEnabled = false;
        this.tbFrei3.DbField = null;
        this.tbFrei3.DecimalPlaces = 0;
        this.tbFrei3.FieldPreset = false;
        this.tbFrei3.FieldTest = Sense.TestFlags.None;
        this.tbFrei3.FixedEntry = false;
        this.tbFrei3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbFrei3.ForeColor = System.Drawing.Color.White;
        this.tbFrei3.Keyboard = null;
        this.tbFrei3.Label = null;
        this.tbFrei3.LengthFieldDecimals = 1;
        this.tbFrei3.Location = new System.Drawing.Point(355, 214);
        this.tbFrei3.Name = "tbFrei3";
        this.tbFrei3.Page = ((uint)(0u));
        this.tbFrei3.Size = new System.Drawing.Size(152, 25);
        this.tbFrei3.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbFrei3.TabIndex = 63;
        this.tbFrei3.TabStop = false;
        this.tbFrei3.ValidateFor = Sense.ValidationType.None;
        this.tbFrei3.Visible = false;
        // 
        // lbPOLTER
        // 
        this.lbPOLTER.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbPOLTER.Enabled = false;
        this.lbPOLTER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbPOLTER.Location = new System.Drawing.Point(53, 17);
        this.lbPOLTER.Name = "lbPOLTER";
        this.lbPOLTER.Size = new System.Drawing.Size(85, 22);
        this.lbPOLTER.Style = Sense.MyLabel.LabelSunken.None;
        this.lbPOLTER.TabIndex = 82;
        this.lbPOLTER.Text = "PNr";
        this.lbPOLTER.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbPOLTER.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbPOLTER
        // 
        this.tbPOLTER.AfterInputField = null;
        this.tbPOLTER.AutoNext = true;
        this.tbPOLTER.BackColor = System.Drawing.SystemColors.Window;
        this.tbPOLTER.Caret = 0;
        this.tbPOLTER.ClipboardEnabled = false;
        this.tbPOLTER.DbField = null;
        this.tbPOLTER.DecimalPlaces = 0;
        this.tbPOLTER.FieldPreset = false;
        this.tbPOLTER.FieldTest = Sense.TestFlags.None;
        this.tbPOLTER.FixedEntry = false;
        this.tbPOLTER.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbPOLTER.ForeColor = System.Drawing.Color.White;
        this.tbPOLTER.Keyboard = null;
        this.tbPOLTER.Label = null;
        this.tbPOLTER.LengthFieldDecimals = 1;
        this.tbPOLTER.Location = new System.Drawing.Point(56, 86);
        this.tbPOLTER.Name = "tbPOLTER";
        this.tbPOLTER.Page = ((uint)(0u));
        this.tbPOLTER.Size = new System.Drawing.Size(82, 25);
        this.tbPOLTER.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbPOLTER.TabIndex = 81;
        this.tbPOLTER.TabStop = false;
        this.tbPOLTER.ValidateFor = Sense.ValidationType.None;
        this.tbPOLTER.Visible = false;
        // 
        // lbLOS
        // 
        this.lbLOS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbLOS.Enabled = false;
        this.lbLOS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbLOS.Location = new System.Drawing.Point(599, 17);
        this.lbLOS.Name = "lbLOS";
        this.lbLOS.Size = new System.Drawing.Size(48, 22);
        this.lbLOS.Style = Sense.MyLabel.LabelSunken.None;
        this.lbLOS.TabIndex = 78;
        this.lbLOS.Text = "Los";
        this.lbLOS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbLOS.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbLOS
        // 
        this.tbLOS.AfterInputField = null;
        this.tbLOS.AutoNext = true;
        this.tbLOS.BackColor = System.Drawing.SystemColors.Window;
        this.tbLOS.Caret = 0;
        this.tbLOS.ClipboardEnabled = false;
        this.tbLOS.DbField = null;
        this.tbLOS.DecimalPlaces = 0;
        this.tbLOS.FieldPreset = false;
        this.tbLOS.FieldTest = Sense.TestFlags.None;
        this.tbLOS.FixedEntry = false;
        this.tbLOS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbLOS.ForeColor = System.Drawing.Color.White;
        this.tbLOS.Keyboard = null;
        this.tbLOS.Label = null;
        this.tbLOS.LengthFieldDecimals = 1;
        this.tbLOS.Location = new System.Drawing.Point(602, 86);
        this.tbLOS.Name = "tbLOS";
        this.tbLOS.Page = ((uint)(0u));
        this.tbLOS.Size = new System.Drawing.Size(45, 25);
        this.tbLOS.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbLOS.TabIndex = 77;
        this.tbLOS.TabStop = false;
        this.tbLOS.ValidateFor = Sense.ValidationType.None;
        this.tbLOS.Visible = false;
        // 
        // lbFM
        // 
        this.lbFM.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbFM.Enabled = false;
        this.lbFM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbFM.Location = new System.Drawing.Point(526, 17);
        this.lbFM.Name = "lbFM";
        this.lbFM.Size = new System.Drawing.Size(70, 22);
        this.lbFM.Style = Sense.MyLabel.LabelSunken.None;
        this.lbFM.TabIndex = 76;
        this.lbFM.Text = "FM";
        this.lbFM.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbFM.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbFM
        // 
        this.tbFM.AfterInputField = null;
        this.tbFM.AutoNext = true;
        this.tbFM.BackColor = System.Drawing.SystemColors.Window;
        this.tbFM.Caret = 0;
        this.tbFM.ClipboardEnabled = false;
        this.tbFM.DbField = null;
        this.tbFM.DecimalPlaces = 0;
        this.tbFM.Enabled = false;
        this.tbFM.FieldPreset = false;
        this.tbFM.FieldTest = Sense.TestFlags.None;
        this.tbFM.FixedEntry = false;
        this.tbFM.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbFM.ForeColor = System.Drawing.Color.White;
        this.tbFM.Keyboard = null;
        this.tbFM.Label = null;
        this.tbFM.LengthFieldDecimals = 1;
        this.tbFM.Location = new System.Drawing.Point(529, 86);
        this.tbFM.Name = "tbFM";
        this.tbFM.Page = ((uint)(0u));
        this.tbFM.Size = new System.Drawing.Size(67, 25);
        this.tbFM.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbFM.TabIndex = 75;
        this.tbFM.TabStop = false;
        this.tbFM.ValidateFor = Sense.ValidationType.None;
        this.tbFM.Visible = false;
        // 
        // lbSTKL
        // 
        this.lbSTKL.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbSTKL.Enabled = false;
        this.lbSTKL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbSTKL.Location = new System.Drawing.Point(475, 17);
        this.lbSTKL.Name = "lbSTKL";
        this.lbSTKL.Size = new System.Drawing.Size(48, 22);
        this.lbSTKL.Style = Sense.MyLabel.LabelSunken.None;
        this.lbSTKL.TabIndex = 74;
        this.lbSTKL.Text = "Stkl";
        this.lbSTKL.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbSTKL.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbSTKL
        // 
        this.tbSTKL.AfterInputField = null;
        this.tbSTKL.AutoNext = true;
        this.tbSTKL.BackColor = System.Drawing.SystemColors.Window;
        this.tbSTKL.Caret = 0;
        this.tbSTKL.ClipboardEnabled = false;
        this.tbSTKL.DbField = null;
        this.tbSTKL.DecimalPlaces = 0;
        this.tbSTKL.FieldPreset = false;
        this.tbSTKL.FieldTest = Sense.TestFlags.None;
        this.tbSTKL.FixedEntry = false;
        this.tbSTKL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbSTKL.ForeColor = System.Drawing.Color.White;
        this.tbSTKL.Keyboard = null;
        this.tbSTKL.Label = null;
        this.tbSTKL.LengthFieldDecimals = 1;
        this.tbSTKL.Location = new System.Drawing.Point(478, 86);
        this.tbSTKL.Name = "tbSTKL";
        this.tbSTKL.Page = ((uint)(0u));
        this.tbSTKL.Size = new System.Drawing.Size(45, 25);
        this.tbSTKL.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbSTKL.TabIndex = 73;
        this.tbSTKL.TabStop = false;
        this.tbSTKL.ValidateFor = Sense.ValidationType.None;
        this.tbSTKL.Visible = false;
        // 
        // lbGKL
        // 
        this.lbGKL.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbGKL.Enabled = false;
        this.lbGKL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbGKL.Location = new System.Drawing.Point(292, 17);
        this.lbGKL.Name = "lbGKL";
        this.lbGKL.Size = new System.Drawing.Size(48, 22);
        this.lbGKL.Style = Sense.MyLabel.LabelSunken.None;
        this.lbGKL.TabIndex = 72;
        this.lbGKL.Text = "Gkl";
        this.lbGKL.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbGKL.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbGKL
        // 
        this.tbGKL.AfterInputField = null;
        this.tbGKL.AutoNext = true;
        this.tbGKL.BackColor = System.Drawing.SystemColors.Window;
        this.tbGKL.Caret = 0;
        this.tbGKL.ClipboardEnabled = false;
        this.tbGKL.DbField = null;
        this.tbGKL.DecimalPlaces = 0;
        this.tbGKL.FieldPreset = false;
        this.tbGKL.FieldTest = Sense.TestFlags.None;
        this.tbGKL.FixedEntry = false;
        this.tbGKL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbGKL.ForeColor = System.Drawing.Color.White;
        this.tbGKL.Keyboard = null;
        this.tbGKL.Label = null;
        this.tbGKL.LengthFieldDecimals = 1;
        this.tbGKL.Location = new System.Drawing.Point(295, 86);
        this.tbGKL.Name = "tbGKL";
        this.tbGKL.Page = ((uint)(0u));
        this.tbGKL.Size = new System.Drawing.Size(45, 25);
        this.tbGKL.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbGKL.TabIndex = 71;
        this.tbGKL.TabStop = false;
        this.tbGKL.ValidateFor = Sense.ValidationType.None;
        this.tbGKL.Visible = false;
        // 
        // lbHS
        // 
        this.lbHS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbHS.Enabled = false;
        this.lbHS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbHS.Location = new System.Drawing.Point(241, 17);
        this.lbHS.Name = "lbHS";
        this.lbHS.Size = new System.Drawing.Size(48, 22);
        this.lbHS.Style = Sense.MyLabel.LabelSunken.None;
        this.lbHS.TabIndex = 70;
        this.lbHS.Text = "HS";
        this.lbHS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbHS.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbHS
        // 
        this.tbHS.AfterInputField = null;
        this.tbHS.AutoNext = true;
        this.tbHS.BackColor = System.Drawing.SystemColors.Window;
        this.tbHS.Caret = 0;
        this.tbHS.ClipboardEnabled = false;
        this.tbHS.DbField = null;
        this.tbHS.DecimalPlaces = 0;
        this.tbHS.FieldPreset = false;
        this.tbHS.FieldTest = Sense.TestFlags.None;
        this.tbHS.FixedEntry = false;
        this.tbHS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbHS.ForeColor = System.Drawing.Color.White;
        this.tbHS.Keyboard = null;
        this.tbHS.Label = null;
        this.tbHS.LengthFieldDecimals = 1;
        this.tbHS.Location = new System.Drawing.Point(244, 86);
        this.tbHS.Name = "tbHS";
        this.tbHS.Page = ((uint)(0u));
        this.tbHS.Size = new System.Drawing.Size(45, 25);
        this.tbHS.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbHS.TabIndex = 69;
        this.tbHS.TabStop = false;
        this.tbHS.ValidateFor = Sense.ValidationType.None;
        this.tbHS.Visible = false;
        // 
        // lbHA
        // 
        this.lbHA.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbHA.Enabled = false;
        this.lbHA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbHA.Location = new System.Drawing.Point(183, 17);
        this.lbHA.Name = "lbHA";
        this.lbHA.Size = new System.Drawing.Size(48, 22);
        this.lbHA.Style = Sense.MyLabel.LabelSunken.None;
        this.lbHA.TabIndex = 68;
        this.lbHA.Text = "HA";
        this.lbHA.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbHA.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbHA
        // 
        this.tbHA.AfterInputField = null;
        this.tbHA.AutoNext = true;
        this.tbHA.BackColor = System.Drawing.SystemColors.Window;
        this.tbHA.Caret = 0;
        this.tbHA.ClipboardEnabled = false;
        this.tbHA.DbField = null;
        this.tbHA.DecimalPlaces = 0;
        this.tbHA.FieldPreset = false;
        this.tbHA.FieldTest = Sense.TestFlags.None;
        this.tbHA.FixedEntry = false;
        this.tbHA.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbHA.ForeColor = System.Drawing.Color.White;
        this.tbHA.Keyboard = null;
        this.tbHA.Label = null;
        this.tbHA.LengthFieldDecimals = 1;
        this.tbHA.Location = new System.Drawing.Point(186, 86);
        this.tbHA.Name = "tbHA";
        this.tbHA.Page = ((uint)(0u));
        this.tbHA.Size = new System.Drawing.Size(45, 25);
        this.tbHA.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbHA.TabIndex = 67;
        this.tbHA.TabStop = false;
        this.tbHA.ValidateFor = Sense.ValidationType.None;
        this.tbHA.Visible = false;
        // 
        // tbRiAbArt
        // 
        this.tbRiAbArt.AfterInputField = null;
        this.tbRiAbArt.AutoNext = true;
        this.tbRiAbArt.BackColor = System.Drawing.SystemColors.Window;
        this.tbRiAbArt.Caret = 0;
        this.tbRiAbArt.ClipboardEnabled = false;
        this.tbRiAbArt.DbField = null;
        this.tbRiAbArt.DecimalPlaces = 0;
        this.tbRiAbArt.FieldPreset = false;
        this.tbRiAbArt.FieldTest = Sense.TestFlags.None;
        this.tbRiAbArt.FixedEntry = false;
        this.tbRiAbArt.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbRiAbArt.ForeColor = System.Drawing.Color.White;
        this.tbRiAbArt.Keyboard = null;
        this.tbRiAbArt.Label = null;
        this.tbRiAbArt.LengthFieldDecimals = 1;
        this.tbRiAbArt.Location = new System.Drawing.Point(456, 124);
        this.tbRiAbArt.Name = "tbRiAbArt";
        this.tbRiAbArt.Page = ((uint)(0u));
        this.tbRiAbArt.ReadOnly = true;
        this.tbRiAbArt.Size = new System.Drawing.Size(49, 25);
        this.tbRiAbArt.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbRiAbArt.TabIndex = 66;
        this.tbRiAbArt.TabStop = false;
        this.tbRiAbArt.ValidateFor = Sense.ValidationType.None;
        this.tbRiAbArt.Visible = false;
        // 
        // tbRiAb
        // 
        this.tbRiAb.AfterInputField = null;
        this.tbRiAb.AutoNext = true;
        this.tbRiAb.BackColor = System.Drawing.SystemColors.Window;
        this.tbRiAb.Caret = 0;
        this.tbRiAb.ClipboardEnabled = false;
        this.tbRiAb.DbField = null;
        this.tbRiAb.DecimalPlaces = 0;
        this.tbRiAb.FieldPreset = false;
        this.tbRiAb.FieldTest = Sense.TestFlags.None;
        this.tbRiAb.FixedEntry = false;
        this.tbRiAb.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbRiAb.ForeColor = System.Drawing.Color.White;
        this.tbRiAb.Keyboard = null;
        this.tbRiAb.Label = null;
        this.tbRiAb.LengthFieldDecimals = 1;
        this.tbRiAb.Location = new System.Drawing.Point(325, 121);
        this.tbRiAb.Name = "tbRiAb";
        this.tbRiAb.Page = ((uint)(0u));
        this.tbRiAb.Size = new System.Drawing.Size(69, 25);
        this.tbRiAb.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbRiAb.TabIndex = 65;
        this.tbRiAb.TabStop = false;
        this.tbRiAb.ValidateFor = Sense.ValidationType.None;
        this.tbRiAb.Visible = false;
        // 
        // lbENTR
        // 
        this.lbENTR.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbENTR.Enabled = false;
        this.lbENTR.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbENTR.Location = new System.Drawing.Point(144, 124);
        this.lbENTR.Name = "lbENTR";
        this.lbENTR.Size = new System.Drawing.Size(31, 22);
        this.lbENTR.Style = Sense.MyLabel.LabelSunken.None;
        this.lbENTR.TabIndex = 64;
        this.lbENTR.Text = "Entr";
        this.lbENTR.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbENTR.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbENTR
        // 
        this.tbENTR.AfterInputField = null;
        this.tbENTR.AutoNext = true;
        this.tbENTR.BackColor = System.Drawing.SystemColors.Window;
        this.tbENTR.Caret = 0;
        this.tbENTR.ClipboardEnabled = false;
        this.tbENTR.DbField = null;
        this.tbENTR.DecimalPlaces = 0;
        this.tbENTR.FieldPreset = false;
        this.tbENTR.FieldTest = Sense.TestFlags.None;
        this.tbENTR.FixedEntry = false;
        this.tbENTR.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbENTR.ForeColor = System.Drawing.Color.White;
        this.tbENTR.Keyboard = null;
        this.tbENTR.Label = null;
        this.tbENTR.LengthFieldDecimals = 1;
        this.tbENTR.Location = new System.Drawing.Point(181, 121);
        this.tbENTR.Name = "tbENTR";
        this.tbENTR.Page = ((uint)(0u));
        this.tbENTR.Size = new System.Drawing.Size(69, 25);
        this.tbENTR.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbENTR.TabIndex = 63;
        this.tbENTR.TabStop = false;
        this.tbENTR.ValidateFor = Sense.ValidationType.None;
        this.tbENTR.Visible = false;
        // 
        // lbSTUECK
        // 
        this.lbSTUECK.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbSTUECK.Enabled = false;
        this.lbSTUECK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbSTUECK.Location = new System.Drawing.Point(18, 124);
        this.lbSTUECK.Name = "lbSTUECK";
        this.lbSTUECK.Size = new System.Drawing.Size(59, 22);
        this.lbSTUECK.Style = Sense.MyLabel.LabelSunken.None;
        this.lbSTUECK.TabIndex = 62;
        this.lbSTUECK.Text = "Stück";
        this.lbSTUECK.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbSTUECK.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbSTUECK
        // 
        this.tbSTUECK.AfterInputField = null;
        this.tbSTUECK.AutoNext = true;
        this.tbSTUECK.BackColor = System.Drawing.SystemColors.Window;
        this.tbSTUECK.Caret = 0;
        this.tbSTUECK.ClipboardEnabled = false;
        this.tbSTUECK.DbField = null;
        this.tbSTUECK.DecimalPlaces = 0;
        this.tbSTUECK.FieldPreset = false;
        this.tbSTUECK.FieldTest = Sense.TestFlags.None;
        this.tbSTUECK.FixedEntry = false;
        this.tbSTUECK.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbSTUECK.ForeColor = System.Drawing.Color.White;
        this.tbSTUECK.Keyboard = null;
        this.tbSTUECK.Label = null;
        this.tbSTUECK.LengthFieldDecimals = 1;
        this.tbSTUECK.Location = new System.Drawing.Point(83, 121);
        this.tbSTUECK.Name = "tbSTUECK";
        this.tbSTUECK.Page = ((uint)(0u));
        this.tbSTUECK.Size = new System.Drawing.Size(55, 25);
        this.tbSTUECK.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbSTUECK.TabIndex = 61;
        this.tbSTUECK.TabStop = false;
        this.tbSTUECK.ValidateFor = Sense.ValidationType.None;
        this.tbSTUECK.Visible = false;
        // 
        // lbDM
        // 
        this.lbDM.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbDM.Enabled = false;
        this.lbDM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbDM.Location = new System.Drawing.Point(424, 17);
        this.lbDM.Name = "lbDM";
        this.lbDM.Size = new System.Drawing.Size(48, 22);
        this.lbDM.Style = Sense.MyLabel.LabelSunken.None;
        this.lbDM.TabIndex = 60;
        this.lbDM.Text = "DM";
        this.lbDM.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbDM.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbDM
        // 
        this.tbDM.AfterInputField = null;
        this.tbDM.AutoNext = true;
        this.tbDM.BackColor = System.Drawing.SystemColors.Window;
        this.tbDM.Caret = 0;
        this.tbDM.ClipboardEnabled = false;
        this.tbDM.DbField = null;
        this.tbDM.DecimalPlaces = 0;
        this.tbDM.FieldPreset = false;
        this.tbDM.FieldTest = Sense.TestFlags.None;
        this.tbDM.FixedEntry = false;
        this.tbDM.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbDM.ForeColor = System.Drawing.Color.White;
        this.tbDM.Keyboard = null;
        this.tbDM.Label = null;
        this.tbDM.LengthFieldDecimals = 1;
        this.tbDM.Location = new System.Drawing.Point(418, 86);
        this.tbDM.Name = "tbDM";
        this.tbDM.Page = ((uint)(0u));
        this.tbDM.Size = new System.Drawing.Size(54, 25);
        this.tbDM.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbDM.TabIndex = 59;
        this.tbDM.TabStop = false;
        this.tbDM.ValidateFor = Sense.ValidationType.None;
        this.tbDM.Visible = false;
        // 
        // lbLANG
        // 
        this.lbLANG.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbLANG.Enabled = false;
        this.lbLANG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbLANG.Location = new System.Drawing.Point(346, 17);
        this.lbLANG.Name = "lbLANG";
        this.lbLANG.Size = new System.Drawing.Size(72, 22);
        this.lbLANG.Style = Sense.MyLabel.LabelSunken.None;
        this.lbLANG.TabIndex = 58;
        this.lbLANG.Text = "Länge";
        this.lbLANG.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbLANG.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbLANG
        // 
        this.tbLANG.AfterInputField = null;
        this.tbLANG.AutoNext = true;
        this.tbLANG.BackColor = System.Drawing.SystemColors.Window;
        this.tbLANG.Caret = 0;
        this.tbLANG.ClipboardEnabled = false;
        this.tbLANG.DbField = null;
        this.tbLANG.DecimalPlaces = 0;
        this.tbLANG.FieldPreset = false;
        this.tbLANG.FieldTest = Sense.TestFlags.None;
        this.tbLANG.FixedEntry = false;
        this.tbLANG.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbLANG.ForeColor = System.Drawing.Color.White;
        this.tbLANG.Keyboard = null;
        this.tbLANG.Label = null;
        this.tbLANG.LengthFieldDecimals = 1;
        this.tbLANG.Location = new System.Drawing.Point(349, 86);
        this.tbLANG.Name = "tbLANG";
        this.tbLANG.Page = ((uint)(0u));
        this.tbLANG.Size = new System.Drawing.Size(63, 25);
        this.tbLANG.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbLANG.TabIndex = 57;
        this.tbLANG.TabStop = false;
        this.tbLANG.ValidateFor = Sense.ValidationType.None;
        this.tbLANG.Visible = false;
        // 
        // btVorbel
        // 
        this.btVorbel.Active = true;
        this.btVorbel.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btVorbel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btVorbel.Location = new System.Drawing.Point(127, 217);
        this.btVorbel.Name = "btVorbel";
        this.btVorbel.Size = new System.Drawing.Size(74, 35);
        this.btVorbel.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btVorbel.TabIndex = 88;
        this.btVorbel.TabStop = false;
        this.btVorbel.Text = "Vorbel";
        this.btVorbel.Click += new System.EventHandler(this.btVorbel_Click);
        // 
        // btEtc
        // 
        this.btEtc.Active = true;
        this.btEtc.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btEtc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btEtc.Location = new System.Drawing.Point(186, 217);
        this.btEtc.Name = "btEtc";
        this.btEtc.Size = new System.Drawing.Size(74, 35);
        this.btEtc.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btEtc.TabIndex = 87;
        this.btEtc.TabStop = false;
        this.btEtc.Text = "Etc";
        this.btEtc.Click += new System.EventHandler(this.btEtc_Click);
        // 
        // btEval
        // 
        this.btEval.Active = true;
        this.btEval.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btEval.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btEval.Location = new System.Drawing.Point(251, 217);
        this.btEval.Name = "btEval";
        this.btEval.Size = new System.Drawing.Size(84, 44);
        this.btEval.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btEval.TabIndex = 86;
        this.btEval.TabStop = false;
        this.btEval.Text = "Eval";
        this.btEval.Click += new System.EventHandler(this.btEval_Click);
        // 
        // btLosPlus
        // 
        this.btLosPlus.Active = true;
        this.btLosPlus.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btLosPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btLosPlus.Location = new System.Drawing.Point(372, 424);
        this.btLosPlus.Name = "btLosPlus";
        this.btLosPlus.Size = new System.Drawing.Size(68, 35);
        this.btLosPlus.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btLosPlus.TabIndex = 154;
        this.btLosPlus.TabStop = false;
        this.btLosPlus.Text = "P+1";
        this.btLosPlus.Click += new System.EventHandler(this.btLosPlus_Click);
        // 
        // btPolterPlus
        // 
        this.btPolterPlus.Active = true;
        this.btPolterPlus.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btPolterPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btPolterPlus.Location = new System.Drawing.Point(269, 313);
        this.btPolterPlus.Name = "btPolterPlus";
        this.btPolterPlus.Size = new System.Drawing.Size(84, 44);
        this.btPolterPlus.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btPolterPlus.TabIndex = 89;
        this.btPolterPlus.TabStop = false;
        this.btPolterPlus.Text = "P+1";
        this.btPolterPlus.Click += new System.EventHandler(this.btPolterPlus_Click);
        // 
        // btPolterMinus
        // 
        this.btPolterMinus.Active = true;
        this.btPolterMinus.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btPolterMinus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btPolterMinus.Location = new System.Drawing.Point(364, 313);
        this.btPolterMinus.Name = "btPolterMinus";
        this.btPolterMinus.Size = new System.Drawing.Size(84, 44);
        this.btPolterMinus.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btPolterMinus.TabIndex = 90;
        this.btPolterMinus.TabStop = false;
        this.btPolterMinus.Text = "P-1";
        this.btPolterMinus.Click += new System.EventHandler(this.btPolterMinus_Click);
        // 
        // btWoWahl
        // 
        this.btWoWahl.Active = true;
        this.btWoWahl.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btWoWahl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btWoWahl.Location = new System.Drawing.Point(21, 201);
        this.btWoWahl.Name = "btWoWahl";
        this.btWoWahl.Size = new System.Drawing.Size(76, 25);
        this.btWoWahl.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btWoWahl.TabIndex = 91;
        this.btWoWahl.TabStop = false;
        this.btWoWahl.Text = "WO-Übersicht";
        this.btWoWahl.Click += new System.EventHandler(this.btWoWahl_Click);
        // 
        // btLoeschen
        // 
        this.btLoeschen.Active = true;
        this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btLoeschen.Location = new System.Drawing.Point(267, 380);
        this.btLoeschen.Name = "btLoeschen";
        this.btLoeschen.Size = new System.Drawing.Size(68, 35);
        this.btLoeschen.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btLoeschen.TabIndex = 92;
        this.btLoeschen.TabStop = false;
        this.btLoeschen.Text = "Löschen";
        this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
        // 
        // btHochrechnung
        // 
        this.btHochrechnung.Active = true;
        this.btHochrechnung.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btHochrechnung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btHochrechnung.Location = new System.Drawing.Point(360, 380);
        this.btHochrechnung.Name = "btHochrechnung";
        this.btHochrechnung.Size = new System.Drawing.Size(97, 35);
        this.btHochrechnung.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btHochrechnung.TabIndex = 93;
        this.btHochrechnung.TabStop = false;
        this.btHochrechnung.Text = "Hochrechnung";
        this.btHochrechnung.Click += new System.EventHandler(this.btHochrechnung_Click);
        // 
        // btEnde
        // 
        this.btEnde.Active = true;
        this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btEnde.Location = new System.Drawing.Point(563, 347);
        this.btEnde.Name = "btEnde";
        this.btEnde.Size = new System.Drawing.Size(68, 35);
        this.btEnde.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btEnde.TabIndex = 95;
        this.btEnde.TabStop = false;
        this.btEnde.Text = "Ende";
        this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
        // 
        // btAnfang
        // 
        this.btAnfang.Active = true;
        this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btAnfang.Location = new System.Drawing.Point(494, 380);
        this.btAnfang.Name = "btAnfang";
        this.btAnfang.Size = new System.Drawing.Size(68, 35);
        this.btAnfang.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btAnfang.TabIndex = 94;
        this.btAnfang.TabStop = false;
        this.btAnfang.Text = "Anfang";
        this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
        // 
        // btTastatur
        // 
        this.btTastatur.Active = true;
        this.btTastatur.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btTastatur.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btTastatur.Location = new System.Drawing.Point(380, 222);
        this.btTastatur.Name = "btTastatur";
        this.btTastatur.Size = new System.Drawing.Size(68, 35);
        this.btTastatur.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btTastatur.TabIndex = 96;
        this.btTastatur.TabStop = false;
        this.btTastatur.Text = "Tastatur";
        this.btTastatur.Click += new System.EventHandler(this.btTastatur_Click);
        // 
        // lbWaldort
        // 
        this.lbWaldort.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbWaldort.Enabled = false;
        this.lbWaldort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbWaldort.Location = new System.Drawing.Point(657, 201);
        this.lbWaldort.Name = "lbWaldort";
        this.lbWaldort.Size = new System.Drawing.Size(70, 22);
        this.lbWaldort.Style = Sense.MyLabel.LabelSunken.None;
        this.lbWaldort.TabIndex = 153;
        this.lbWaldort.Text = "Waldort";
        this.lbWaldort.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbWaldort.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbWaldort
        // 
        this.tbWaldort.AfterInputField = null;
        this.tbWaldort.AutoNext = true;
        this.tbWaldort.BackColor = System.Drawing.SystemColors.Window;
        this.tbWaldort.Caret = 0;
        this.tbWaldort.ClipboardEnabled = false;
        this.tbWaldort.DbField = null;
        this.tbWaldort.DecimalPlaces = 0;
        this.tbWaldort.Enabled = false;
        this.tbWaldort.FieldPreset = false;
        this.tbWaldort.FieldTest = Sense.TestFlags.None;
        this.tbWaldort.FixedEntry = false;
        this.tbWaldort.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbWaldort.ForeColor = System.Drawing.Color.White;
        this.tbWaldort.Keyboard = null;
        this.tbWaldort.Label = null;
        this.tbWaldort.LengthFieldDecimals = 1;
        this.tbWaldort.Location = new System.Drawing.Point(660, 240);
        this.tbWaldort.Name = "tbWaldort";
        this.tbWaldort.Page = ((uint)(0u));
        this.tbWaldort.Size = new System.Drawing.Size(67, 25);
        this.tbWaldort.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbWaldort.TabIndex = 152;
        this.tbWaldort.TabStop = false;
        this.tbWaldort.ValidateFor = Sense.ValidationType.None;
        this.tbWaldort.Visible = false;
        // 
        // btVorbelegUeber
        // 
        this.btVorbelegUeber.Active = true;
        this.btVorbelegUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btVorbelegUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btVorbelegUeber.Location = new System.Drawing.Point(33, 284);
        this.btVorbelegUeber.Name = "btVorbelegUeber";
        this.btVorbelegUeber.Size = new System.Drawing.Size(93, 23);
        this.btVorbelegUeber.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btVorbelegUeber.TabIndex = 161;
        this.btVorbelegUeber.TabStop = false;
        this.btVorbelegUeber.Text = "Vorbeleg-Über";
        this.btVorbelegUeber.Click += new System.EventHandler(this.btVorbelegUeber_Click);
        // 
        // btListenkopf1
        // 
        this.btListenkopf1.Active = true;
        this.btListenkopf1.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btListenkopf1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btListenkopf1.Location = new System.Drawing.Point(127, 258);
        this.btListenkopf1.Name = "btListenkopf1";
        this.btListenkopf1.Size = new System.Drawing.Size(90, 25);
        this.btListenkopf1.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btListenkopf1.TabIndex = 160;
        this.btListenkopf1.TabStop = false;
        this.btListenkopf1.Text = "Listenkopf1";
        this.btListenkopf1.Click += new System.EventHandler(this.btListenkopf1_Click);
        // 
        // btWoNeu
        // 
        this.btWoNeu.Active = true;
        this.btWoNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btWoNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btWoNeu.Location = new System.Drawing.Point(33, 243);
        this.btWoNeu.Name = "btWoNeu";
        this.btWoNeu.Size = new System.Drawing.Size(84, 23);
        this.btWoNeu.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btWoNeu.TabIndex = 159;
        this.btWoNeu.TabStop = false;
        this.btWoNeu.Text = "WO-Neu";
        this.btWoNeu.Click += new System.EventHandler(this.btWoNeu_Click);
        // 
        // btWaldort
        // 
        this.btWaldort.Active = true;
        this.btWaldort.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btWaldort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btWaldort.Location = new System.Drawing.Point(6, 222);
        this.btWaldort.Name = "btWaldort";
        this.btWaldort.Size = new System.Drawing.Size(91, 24);
        this.btWaldort.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btWaldort.TabIndex = 158;
        this.btWaldort.TabStop = false;
        this.btWaldort.Text = "WO-Anzeige";
        this.btWaldort.Click += new System.EventHandler(this.btWaldort_Click);
        // 
        // tbLONGITUDE
        // 
        this.tbLONGITUDE.AfterInputField = null;
        this.tbLONGITUDE.AutoNext = true;
        this.tbLONGITUDE.BackColor = System.Drawing.SystemColors.Window;
        this.tbLONGITUDE.Caret = 0;
        this.tbLONGITUDE.ClipboardEnabled = false;
        this.tbLONGITUDE.DbField = null;
        this.tbLONGITUDE.DecimalPlaces = 0;
        this.tbLONGITUDE.FieldPreset = false;
        this.tbLONGITUDE.FieldTest = Sense.TestFlags.None;
        this.tbLONGITUDE.FixedEntry = false;
        this.tbLONGITUDE.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
        this.tbLONGITUDE.Keyboard = null;
        this.tbLONGITUDE.Label = null;
        this.tbLONGITUDE.LengthFieldDecimals = 1;
        this.tbLONGITUDE.Location = new System.Drawing.Point(529, 236);
        this.tbLONGITUDE.Name = "tbLONGITUDE";
        this.tbLONGITUDE.Page = ((uint)(0u));
        this.tbLONGITUDE.Size = new System.Drawing.Size(108, 25);
        this.tbLONGITUDE.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbLONGITUDE.TabIndex = 165;
        this.tbLONGITUDE.TabStop = false;
        this.tbLONGITUDE.ValidateFor = Sense.ValidationType.None;
        this.tbLONGITUDE.Visible = false;
        // 
        // tbLATITUDE
        // 
        this.tbLATITUDE.AfterInputField = null;
        this.tbLATITUDE.AutoNext = true;
        this.tbLATITUDE.BackColor = System.Drawing.SystemColors.Window;
        this.tbLATITUDE.Caret = 0;
        this.tbLATITUDE.ClipboardEnabled = false;
        this.tbLATITUDE.DbField = null;
        this.tbLATITUDE.DecimalPlaces = 0;
        this.tbLATITUDE.FieldPreset = false;
        this.tbLATITUDE.FieldTest = Sense.TestFlags.None;
        this.tbLATITUDE.FixedEntry = false;
        this.tbLATITUDE.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbLATITUDE.Keyboard = null;
        this.tbLATITUDE.Label = null;
        this.tbLATITUDE.LengthFieldDecimals = 1;
        this.tbLATITUDE.Location = new System.Drawing.Point(527, 205);
        this.tbLATITUDE.Name = "tbLATITUDE";
        this.tbLATITUDE.Page = ((uint)(0u));
        this.tbLATITUDE.Size = new System.Drawing.Size(104, 25);
        this.tbLATITUDE.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbLATITUDE.TabIndex = 164;
        this.tbLATITUDE.TabStop = false;
        this.tbLATITUDE.ValidateFor = Sense.ValidationType.None;
        this.tbLATITUDE.Visible = false;
        // 
        // lbLONGITUDE
        // 
        this.lbLONGITUDE.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbLONGITUDE.Enabled = false;
        this.lbLONGITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbLONGITUDE.Location = new System.Drawing.Point(472, 240);
        this.lbLONGITUDE.Name = "lbLONGITUDE";
        this.lbLONGITUDE.Size = new System.Drawing.Size(51, 22);
        this.lbLONGITUDE.Style = Sense.MyLabel.LabelSunken.None;
        this.lbLONGITUDE.TabIndex = 162;
        this.lbLONGITUDE.Text = "Länge";
        this.lbLONGITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbLONGITUDE.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // lbLATITUDE
        // 
        this.lbLATITUDE.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbLATITUDE.Enabled = false;
        this.lbLATITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbLATITUDE.Location = new System.Drawing.Point(472, 209);
        this.lbLATITUDE.Name = "lbLATITUDE";
        this.lbLATITUDE.Size = new System.Drawing.Size(49, 22);
        this.lbLATITUDE.Style = Sense.MyLabel.LabelSunken.None;
        this.lbLATITUDE.TabIndex = 163;
        this.lbLATITUDE.Text = "Breite";
        this.lbLATITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbLATITUDE.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // lbRiAbArt
        // 
        this.lbRiAbArt.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbRiAbArt.Enabled = false;
        this.lbRiAbArt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbRiAbArt.Location = new System.Drawing.Point(400, 121);
        this.lbRiAbArt.Name = "lbRiAbArt";
        this.lbRiAbArt.Size = new System.Drawing.Size(44, 22);
        this.lbRiAbArt.Style = Sense.MyLabel.LabelSunken.None;
        this.lbRiAbArt.TabIndex = 167;
        this.lbRiAbArt.Text = "EntrE";
        this.lbRiAbArt.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbRiAbArt.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // lbRiAb
        // 
        this.lbRiAb.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbRiAb.Enabled = false;
        this.lbRiAb.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbRiAb.Location = new System.Drawing.Point(269, 121);
        this.lbRiAb.Name = "lbRiAb";
        this.lbRiAb.Size = new System.Drawing.Size(38, 22);
        this.lbRiAb.Style = Sense.MyLabel.LabelSunken.None;
        this.lbRiAb.TabIndex = 166;
        this.lbRiAb.Text = "EntrN";
        this.lbRiAb.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbRiAb.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // btHoehenUeber
        // 
        this.btHoehenUeber.Active = true;
        this.btHoehenUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btHoehenUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btHoehenUeber.Location = new System.Drawing.Point(21, 380);
        this.btHoehenUeber.Name = "btHoehenUeber";
        this.btHoehenUeber.Size = new System.Drawing.Size(86, 22);
        this.btHoehenUeber.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btHoehenUeber.TabIndex = 173;
        this.btHoehenUeber.TabStop = false;
        this.btHoehenUeber.Text = "Sektions-Über";
        this.btHoehenUeber.Click += new System.EventHandler(this.btHoehenUeber_Click);
        // 
        // btHoehenNeu
        // 
        this.btHoehenNeu.Active = true;
        this.btHoehenNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btHoehenNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btHoehenNeu.Location = new System.Drawing.Point(21, 360);
        this.btHoehenNeu.Name = "btHoehenNeu";
        this.btHoehenNeu.Size = new System.Drawing.Size(86, 22);
        this.btHoehenNeu.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btHoehenNeu.TabIndex = 172;
        this.btHoehenNeu.TabStop = false;
        this.btHoehenNeu.Text = "Sektions-Neu";
        this.btHoehenNeu.Click += new System.EventHandler(this.btHoehenNeu_Click);
        // 
        // btSchichtholz
        // 
        this.btSchichtholz.Active = true;
        this.btSchichtholz.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btSchichtholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btSchichtholz.Location = new System.Drawing.Point(21, 328);
        this.btSchichtholz.Name = "btSchichtholz";
        this.btSchichtholz.Size = new System.Drawing.Size(86, 22);
        this.btSchichtholz.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btSchichtholz.TabIndex = 169;
        this.btSchichtholz.TabStop = false;
        this.btSchichtholz.Text = "Schichtholz";
        this.btSchichtholz.Click += new System.EventHandler(this.btSchichtholz_Click);
        // 
        // btRundholz
        // 
        this.btRundholz.Active = true;
        this.btRundholz.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btRundholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btRundholz.Location = new System.Drawing.Point(21, 309);
        this.btRundholz.Name = "btRundholz";
        this.btRundholz.Size = new System.Drawing.Size(86, 22);
        this.btRundholz.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btRundholz.TabIndex = 168;
        this.btRundholz.TabStop = false;
        this.btRundholz.Text = "Rundholz";
        this.btRundholz.Click += new System.EventHandler(this.btRundholz_Click);
        // 
        // tbVORBEL_N
        // 
        this.tbVORBEL_N.AfterInputField = null;
        this.tbVORBEL_N.AutoNext = true;
        this.tbVORBEL_N.BackColor = System.Drawing.SystemColors.Window;
        this.tbVORBEL_N.Caret = 0;
        this.tbVORBEL_N.ClipboardEnabled = false;
        this.tbVORBEL_N.DbField = null;
        this.tbVORBEL_N.DecimalPlaces = 0;
        this.tbVORBEL_N.FieldPreset = false;
        this.tbVORBEL_N.FieldTest = Sense.TestFlags.None;
        this.tbVORBEL_N.FixedEntry = false;
        this.tbVORBEL_N.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbVORBEL_N.ForeColor = System.Drawing.Color.White;
        this.tbVORBEL_N.Keyboard = null;
        this.tbVORBEL_N.Label = null;
        this.tbVORBEL_N.LengthFieldDecimals = 1;
        this.tbVORBEL_N.Location = new System.Drawing.Point(781, 86);
        this.tbVORBEL_N.Name = "tbVORBEL_N";
        this.tbVORBEL_N.Page = ((uint)(0u));
        this.tbVORBEL_N.Size = new System.Drawing.Size(36, 25);
        this.tbVORBEL_N.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbVORBEL_N.TabIndex = 174;
        this.tbVORBEL_N.TabStop = false;
        this.tbVORBEL_N.ValidateFor = Sense.ValidationType.None;
        this.tbVORBEL_N.Visible = false;
        // 
        // btModellDel
        // 
        this.btModellDel.Active = true;
        this.btModellDel.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btModellDel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btModellDel.Location = new System.Drawing.Point(660, 409);
        this.btModellDel.Name = "btModellDel";
        this.btModellDel.Size = new System.Drawing.Size(68, 35);
        this.btModellDel.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btModellDel.TabIndex = 178;
        this.btModellDel.TabStop = false;
        this.btModellDel.Text = "ModellDel";
        this.btModellDel.Click += new System.EventHandler(this.btModellDel_Click);
        // 
        // btModell
        // 
        this.btModell.Active = true;
        this.btModell.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btModell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btModell.Location = new System.Drawing.Point(659, 368);
        this.btModell.Name = "btModell";
        this.btModell.Size = new System.Drawing.Size(68, 35);
        this.btModell.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btModell.TabIndex = 177;
        this.btModell.TabStop = false;
        this.btModell.Text = "Modell";
        this.btModell.Click += new System.EventHandler(this.btModell_Click);
        // 
        // btAuto
        // 
        this.btAuto.Active = true;
        this.btAuto.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btAuto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btAuto.Location = new System.Drawing.Point(660, 342);
        this.btAuto.Name = "btAuto";
        this.btAuto.Size = new System.Drawing.Size(68, 35);
        this.btAuto.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btAuto.TabIndex = 176;
        this.btAuto.TabStop = false;
        this.btAuto.Text = "Auto";
        this.btAuto.Click += new System.EventHandler(this.btAuto_Click);
        // 
        // btKopieren
        // 
        this.btKopieren.Active = true;
        this.btKopieren.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btKopieren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btKopieren.Location = new System.Drawing.Point(660, 301);
        this.btKopieren.Name = "btKopieren";
        this.btKopieren.Size = new System.Drawing.Size(68, 35);
        this.btKopieren.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btKopieren.TabIndex = 175;
        this.btKopieren.TabStop = false;
        this.btKopieren.Text = "Kopieren";
        this.btKopieren.Click += new System.EventHandler(this.btKopieren_Click);
        // 
        // timerLos
        // 
        this.timerLos.Interval = 100;
        this.timerLos.Tick += new System.EventHandler(this.timerLos_Tick);
        // 
        // timerPolter
        // 
        this.timerPolter.Interval = 100;
        this.timerPolter.Tick += new System.EventHandler(this.timerPolter_Tick);
        // 
        // btListenkopf6
        // 
        this.btListenkopf6.Active = true;
        this.btListenkopf6.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btListenkopf6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btListenkopf6.Location = new System.Drawing.Point(142, 368);
        this.btListenkopf6.Name = "btListenkopf6";
        this.btListenkopf6.Size = new System.Drawing.Size(75, 22);
        this.btListenkopf6.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btListenkopf6.TabIndex = 183;
        this.btListenkopf6.TabStop = false;
        this.btListenkopf6.Text = "Listenkopf6";
        this.btListenkopf6.Click += new System.EventHandler(this.btListenkopf6_Click);
        // 
        // btListenkopf5
        // 
        this.btListenkopf5.Active = true;
        this.btListenkopf5.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btListenkopf5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btListenkopf5.Location = new System.Drawing.Point(142, 343);
        this.btListenkopf5.Name = "btListenkopf5";
        this.btListenkopf5.Size = new System.Drawing.Size(75, 22);
        this.btListenkopf5.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btListenkopf5.TabIndex = 182;
        this.btListenkopf5.TabStop = false;
        this.btListenkopf5.Text = "Listenkopf5";
        this.btListenkopf5.Click += new System.EventHandler(this.btListenkopf5_Click);
        // 
        // btListenkopf4
        // 
        this.btListenkopf4.Active = true;
        this.btListenkopf4.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btListenkopf4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btListenkopf4.Location = new System.Drawing.Point(142, 322);
        this.btListenkopf4.Name = "btListenkopf4";
        this.btListenkopf4.Size = new System.Drawing.Size(75, 22);
        this.btListenkopf4.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btListenkopf4.TabIndex = 181;
        this.btListenkopf4.TabStop = false;
        this.btListenkopf4.Text = "Listenkopf4";
        this.btListenkopf4.Click += new System.EventHandler(this.btListenkopf4_Click);
        // 
        // btListenkopf3
        // 
        this.btListenkopf3.Active = true;
        this.btListenkopf3.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btListenkopf3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btListenkopf3.Location = new System.Drawing.Point(142, 302);
        this.btListenkopf3.Name = "btListenkopf3";
        this.btListenkopf3.Size = new System.Drawing.Size(75, 22);
        this.btListenkopf3.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btListenkopf3.TabIndex = 180;
        this.btListenkopf3.TabStop = false;
        this.btListenkopf3.Text = "Listenkopf3";
        this.btListenkopf3.Click += new System.EventHandler(this.btListenkopf3_Click);
        // 
        // btListenkopf2
        // 
        this.btListenkopf2.Active = true;
        this.btListenkopf2.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btListenkopf2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btListenkopf2.Location = new System.Drawing.Point(142, 281);
        this.btListenkopf2.Name = "btListenkopf2";
        this.btListenkopf2.Size = new System.Drawing.Size(75, 22);
        this.btListenkopf2.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btListenkopf2.TabIndex = 179;
        this.btListenkopf2.TabStop = false;
        this.btListenkopf2.Text = "Listenkopf2";
        this.btListenkopf2.Click += new System.EventHandler(this.btListenkopf2_Click);
        // 
        // lbNutz
        // 
        this.lbNutz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbNutz.Enabled = false;
        this.lbNutz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbNutz.Location = new System.Drawing.Point(712, 18);
        this.lbNutz.Name = "lbNutz";
        this.lbNutz.Size = new System.Drawing.Size(50, 22);
        this.lbNutz.Style = Sense.MyLabel.LabelSunken.None;
        this.lbNutz.TabIndex = 187;
        this.lbNutz.Text = "Nutz";
        this.lbNutz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbNutz.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbNutz
        // 
        this.tbNutz.AfterInputField = null;
        this.tbNutz.AutoNext = true;
        this.tbNutz.BackColor = System.Drawing.SystemColors.Window;
        this.tbNutz.Caret = 0;
        this.tbNutz.ClipboardEnabled = false;
        this.tbNutz.DbField = null;
        this.tbNutz.DecimalPlaces = 0;
        this.tbNutz.FieldPreset = false;
        this.tbNutz.FieldTest = Sense.TestFlags.None;
        this.tbNutz.FixedEntry = false;
        this.tbNutz.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbNutz.ForeColor = System.Drawing.Color.White;
        this.tbNutz.Keyboard = null;
        this.tbNutz.Label = null;
        this.tbNutz.LengthFieldDecimals = 1;
        this.tbNutz.Location = new System.Drawing.Point(715, 86);
        this.tbNutz.Name = "tbNutz";
        this.tbNutz.Page = ((uint)(0u));
        this.tbNutz.Size = new System.Drawing.Size(47, 25);
        this.tbNutz.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbNutz.TabIndex = 186;
        this.tbNutz.TabStop = false;
        this.tbNutz.ValidateFor = Sense.ValidationType.None;
        this.tbNutz.Visible = false;
        // 
        // lbKal
        // 
        this.lbKal.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbKal.Enabled = false;
        this.lbKal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbKal.Location = new System.Drawing.Point(660, 18);
        this.lbKal.Name = "lbKal";
        this.lbKal.Size = new System.Drawing.Size(46, 22);
        this.lbKal.Style = Sense.MyLabel.LabelSunken.None;
        this.lbKal.TabIndex = 185;
        this.lbKal.Text = "Kal";
        this.lbKal.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbKal.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbKal
        // 
        this.tbKal.AfterInputField = null;
        this.tbKal.AutoNext = true;
        this.tbKal.BackColor = System.Drawing.SystemColors.Window;
        this.tbKal.Caret = 0;
        this.tbKal.ClipboardEnabled = false;
        this.tbKal.DbField = null;
        this.tbKal.DecimalPlaces = 0;
        this.tbKal.FieldPreset = false;
        this.tbKal.FieldTest = Sense.TestFlags.None;
        this.tbKal.FixedEntry = false;
        this.tbKal.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbKal.ForeColor = System.Drawing.Color.White;
        this.tbKal.Keyboard = null;
        this.tbKal.Label = null;
        this.tbKal.LengthFieldDecimals = 1;
        this.tbKal.Location = new System.Drawing.Point(660, 86);
        this.tbKal.Name = "tbKal";
        this.tbKal.Page = ((uint)(0u));
        this.tbKal.Size = new System.Drawing.Size(44, 25);
        this.tbKal.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbKal.TabIndex = 184;
        this.tbKal.TabStop = false;
        this.tbKal.ValidateFor = Sense.ValidationType.None;
        this.tbKal.Visible = false;
        // 
        // lbRiAbzoKomma
        // 
        this.lbRiAbzoKomma.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbRiAbzoKomma.Enabled = false;
        this.lbRiAbzoKomma.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbRiAbzoKomma.Location = new System.Drawing.Point(730, 201);
        this.lbRiAbzoKomma.Name = "lbRiAbzoKomma";
        this.lbRiAbzoKomma.Size = new System.Drawing.Size(89, 22);
        this.lbRiAbzoKomma.Style = Sense.MyLabel.LabelSunken.None;
        this.lbRiAbzoKomma.TabIndex = 189;
        this.lbRiAbzoKomma.Text = "RiAbz-oKomma";
        this.lbRiAbzoKomma.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
        this.lbRiAbzoKomma.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // tbRiAbzoKomma
        // 
        this.tbRiAbzoKomma.AfterInputField = null;
        this.tbRiAbzoKomma.AutoNext = true;
        this.tbRiAbzoKomma.BackColor = System.Drawing.SystemColors.Window;
        this.tbRiAbzoKomma.Caret = 0;
        this.tbRiAbzoKomma.ClipboardEnabled = false;
        this.tbRiAbzoKomma.DbField = null;
        this.tbRiAbzoKomma.DecimalPlaces = 0;
        this.tbRiAbzoKomma.Enabled = false;
        this.tbRiAbzoKomma.FieldPreset = false;
        this.tbRiAbzoKomma.FieldTest = Sense.TestFlags.None;
        this.tbRiAbzoKomma.FixedEntry = false;
        this.tbRiAbzoKomma.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbRiAbzoKomma.ForeColor = System.Drawing.Color.White;
        this.tbRiAbzoKomma.Keyboard = null;
        this.tbRiAbzoKomma.Label = null;
        this.tbRiAbzoKomma.LengthFieldDecimals = 1;
        this.tbRiAbzoKomma.Location = new System.Drawing.Point(733, 240);
        this.tbRiAbzoKomma.Name = "tbRiAbzoKomma";
        this.tbRiAbzoKomma.Page = ((uint)(0u));
        this.tbRiAbzoKomma.Size = new System.Drawing.Size(86, 25);
        this.tbRiAbzoKomma.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbRiAbzoKomma.TabIndex = 188;
        this.tbRiAbzoKomma.TabStop = false;
        this.tbRiAbzoKomma.ValidateFor = Sense.ValidationType.None;
        this.tbRiAbzoKomma.Visible = false;
        // 
        // lbSuchen
        // 
        this.lbSuchen.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbSuchen.Enabled = false;
        this.lbSuchen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbSuchen.Location = new System.Drawing.Point(546, 301);
        this.lbSuchen.Name = "lbSuchen";
        this.lbSuchen.Size = new System.Drawing.Size(101, 22);
        this.lbSuchen.Style = Sense.MyLabel.LabelSunken.None;
        this.lbSuchen.TabIndex = 190;
        this.lbSuchen.Text = "*** Suchen ***";
        this.lbSuchen.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // btUebersicht
        // 
        this.btUebersicht.Active = true;
        this.btUebersicht.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btUebersicht.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btUebersicht.Location = new System.Drawing.Point(370, 263);
        this.btUebersicht.Name = "btUebersicht";
        this.btUebersicht.Size = new System.Drawing.Size(78, 23);
        this.btUebersicht.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btUebersicht.TabIndex = 192;
        this.btUebersicht.TabStop = false;
        this.btUebersicht.Text = "Übersicht";
        this.btUebersicht.Click += new System.EventHandler(this.btUebersicht_Click);
        // 
        // btSuchen
        // 
        this.btSuchen.Active = true;
        this.btSuchen.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btSuchen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btSuchen.Location = new System.Drawing.Point(386, 188);
        this.btSuchen.Name = "btSuchen";
        this.btSuchen.Size = new System.Drawing.Size(52, 35);
        this.btSuchen.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btSuchen.TabIndex = 191;
        this.btSuchen.TabStop = false;
        this.btSuchen.Text = "Suchen";
        this.btSuchen.Click += new System.EventHandler(this.btSuchen_Click);
        // 
        // btUmbuchung
        // 
        this.btUmbuchung.Active = true;
        this.btUmbuchung.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btUmbuchung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btUmbuchung.Location = new System.Drawing.Point(370, 284);
        this.btUmbuchung.Name = "btUmbuchung";
        this.btUmbuchung.Size = new System.Drawing.Size(78, 35);
        this.btUmbuchung.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btUmbuchung.TabIndex = 193;
        this.btUmbuchung.TabStop = false;
        this.btUmbuchung.Text = "Umbuchung";
        this.btUmbuchung.Click += new System.EventHandler(this.btUmbuchung_Click);
        // 
        // btAutoAus
        // 
        this.btAutoAus.Active = true;
        this.btAutoAus.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btAutoAus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btAutoAus.Location = new System.Drawing.Point(738, 360);
        this.btAutoAus.Name = "btAutoAus";
        this.btAutoAus.Size = new System.Drawing.Size(81, 35);
        this.btAutoAus.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btAutoAus.TabIndex = 195;
        this.btAutoAus.TabStop = false;
        this.btAutoAus.Text = "Auto aus";
        this.btAutoAus.Click += new System.EventHandler(this.btAutoEinAus_Click);
        // 
        // btAutoEin
        // 
        this.btAutoEin.Active = true;
        this.btAutoEin.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btAutoEin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btAutoEin.Location = new System.Drawing.Point(738, 323);
        this.btAutoEin.Name = "btAutoEin";
        this.btAutoEin.Size = new System.Drawing.Size(81, 35);
        this.btAutoEin.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btAutoEin.TabIndex = 194;
        this.btAutoEin.TabStop = false;
        this.btAutoEin.Text = "Auto ein";
        this.btAutoEin.Click += new System.EventHandler(this.btAutoEinAus_Click);
        // 
        // tbFav
        // 
        this.tbFav.AfterInputField = null;
        this.tbFav.AutoNext = true;
        this.tbFav.BackColor = System.Drawing.SystemColors.Window;
        this.tbFav.Caret = 0;
        this.tbFav.ClipboardEnabled = false;
        this.tbFav.DbField = null;
        this.tbFav.DecimalPlaces = 0;
        this.tbFav.FieldPreset = false;
        this.tbFav.FieldTest = Sense.TestFlags.None;
        this.tbFav.FixedEntry = false;
        this.tbFav.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbFav.ForeColor = System.Drawing.Color.White;
        this.tbFav.Keyboard = null;
        this.tbFav.Label = null;
        this.tbFav.LengthFieldDecimals = 1;
        this.tbFav.Location = new System.Drawing.Point(922, 262);
        this.tbFav.Name = "tbFav";
        this.tbFav.Page = ((uint)(0u));
        this.tbFav.Size = new System.Drawing.Size(45, 25);
        this.tbFav.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbFav.TabIndex = 200;
        this.tbFav.TabStop = false;
        this.tbFav.ValidateFor = Sense.ValidationType.None;
        this.tbFav.Visible = false;
        // 
        // tbHS_Fav
        // 
        this.tbHS_Fav.AfterInputField = null;
        this.tbHS_Fav.AutoNext = true;
        this.tbHS_Fav.BackColor = System.Drawing.SystemColors.Window;
        this.tbHS_Fav.Caret = 0;
        this.tbHS_Fav.ClipboardEnabled = false;
        this.tbHS_Fav.DbField = null;
        this.tbHS_Fav.DecimalPlaces = 0;
        this.tbHS_Fav.Enabled = false;
        this.tbHS_Fav.FieldPreset = false;
        this.tbHS_Fav.FieldTest = Sense.TestFlags.None;
        this.tbHS_Fav.FixedEntry = false;
        this.tbHS_Fav.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbHS_Fav.ForeColor = System.Drawing.Color.White;
        this.tbHS_Fav.Keyboard = null;
        this.tbHS_Fav.Label = null;
        this.tbHS_Fav.LengthFieldDecimals = 1;
        this.tbHS_Fav.Location = new System.Drawing.Point(921, 308);
        this.tbHS_Fav.Name = "tbHS_Fav";
        this.tbHS_Fav.Page = ((uint)(0u));
        this.tbHS_Fav.Size = new System.Drawing.Size(45, 25);
        this.tbHS_Fav.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbHS_Fav.TabIndex = 199;
        this.tbHS_Fav.TabStop = false;
        this.tbHS_Fav.ValidateFor = Sense.ValidationType.None;
        this.tbHS_Fav.Visible = false;
        // 
        // tbHA_Fav
        // 
        this.tbHA_Fav.AfterInputField = null;
        this.tbHA_Fav.AutoNext = true;
        this.tbHA_Fav.BackColor = System.Drawing.SystemColors.Window;
        this.tbHA_Fav.Caret = 0;
        this.tbHA_Fav.ClipboardEnabled = false;
        this.tbHA_Fav.DbField = null;
        this.tbHA_Fav.DecimalPlaces = 0;
        this.tbHA_Fav.Enabled = false;
        this.tbHA_Fav.FieldPreset = false;
        this.tbHA_Fav.FieldTest = Sense.TestFlags.None;
        this.tbHA_Fav.FixedEntry = false;
        this.tbHA_Fav.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbHA_Fav.ForeColor = System.Drawing.Color.White;
        this.tbHA_Fav.Keyboard = null;
        this.tbHA_Fav.Label = null;
        this.tbHA_Fav.LengthFieldDecimals = 1;
        this.tbHA_Fav.Location = new System.Drawing.Point(921, 284);
        this.tbHA_Fav.Name = "tbHA_Fav";
        this.tbHA_Fav.Page = ((uint)(0u));
        this.tbHA_Fav.Size = new System.Drawing.Size(45, 25);
        this.tbHA_Fav.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbHA_Fav.TabIndex = 198;
        this.tbHA_Fav.TabStop = false;
        this.tbHA_Fav.ValidateFor = Sense.ValidationType.None;
        this.tbHA_Fav.Visible = false;
        // 
        // lbFavoriten
        // 
        this.lbFavoriten.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
        this.lbFavoriten.Enabled = false;
        this.lbFavoriten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lbFavoriten.Location = new System.Drawing.Point(815, 280);
        this.lbFavoriten.Name = "lbFavoriten";
        this.lbFavoriten.Size = new System.Drawing.Size(101, 22);
        this.lbFavoriten.Style = Sense.MyLabel.LabelSunken.None;
        this.lbFavoriten.TabIndex = 197;
        this.lbFavoriten.Text = "Favoriten";
        this.lbFavoriten.VistaButtonInflate = new System.Drawing.Size(0, 0);
        // 
        // btFavoriten
        // 
        this.btFavoriten.Active = true;
        this.btFavoriten.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btFavoriten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btFavoriten.Location = new System.Drawing.Point(847, 298);
        this.btFavoriten.Name = "btFavoriten";
        this.btFavoriten.Size = new System.Drawing.Size(68, 35);
        this.btFavoriten.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btFavoriten.TabIndex = 196;
        this.btFavoriten.TabStop = false;
        this.btFavoriten.Text = "Favoriten";
        this.btFavoriten.Click += new System.EventHandler(this.btFavoriten_Click);
        // 
        // timerGps
        // 
        this.timerGps.Tick += new System.EventHandler(this.timerGps_Tick);
        // 
        // btPolterUeber
        // 
        this.btPolterUeber.Active = true;
        this.btPolterUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btPolterUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btPolterUeber.Location = new System.Drawing.Point(145, 432);
        this.btPolterUeber.Name = "btPolterUeber";
        this.btPolterUeber.Size = new System.Drawing.Size(86, 22);
        this.btPolterUeber.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btPolterUeber.TabIndex = 202;
        this.btPolterUeber.TabStop = false;
        this.btPolterUeber.Text = "Polter-Über";
        this.btPolterUeber.Click += new System.EventHandler(this.btPolterUeber_Click);
        // 
        // btLosUeber
        // 
        this.btLosUeber.Active = true;
        this.btLosUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btLosUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btLosUeber.Location = new System.Drawing.Point(145, 407);
        this.btLosUeber.Name = "btLosUeber";
        this.btLosUeber.Size = new System.Drawing.Size(86, 22);
        this.btLosUeber.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btLosUeber.TabIndex = 201;
        this.btLosUeber.TabStop = false;
        this.btLosUeber.Text = "Los-Über";
        this.btLosUeber.Click += new System.EventHandler(this.btLosUeber_Click);
        // 
        // tbGKL_Fav
        // 
        this.tbGKL_Fav.AfterInputField = null;
        this.tbGKL_Fav.AutoNext = true;
        this.tbGKL_Fav.BackColor = System.Drawing.SystemColors.Window;
        this.tbGKL_Fav.Caret = 0;
        this.tbGKL_Fav.ClipboardEnabled = false;
        this.tbGKL_Fav.DbField = null;
        this.tbGKL_Fav.DecimalPlaces = 0;
        this.tbGKL_Fav.Enabled = false;
        this.tbGKL_Fav.FieldPreset = false;
        this.tbGKL_Fav.FieldTest = Sense.TestFlags.None;
        this.tbGKL_Fav.FixedEntry = false;
        this.tbGKL_Fav.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbGKL_Fav.ForeColor = System.Drawing.Color.White;
        this.tbGKL_Fav.Keyboard = null;
        this.tbGKL_Fav.Label = null;
        this.tbGKL_Fav.LengthFieldDecimals = 1;
        this.tbGKL_Fav.Location = new System.Drawing.Point(921, 339);
        this.tbGKL_Fav.Name = "tbGKL_Fav";
        this.tbGKL_Fav.Page = ((uint)(0u));
        this.tbGKL_Fav.Size = new System.Drawing.Size(45, 25);
        this.tbGKL_Fav.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbGKL_Fav.TabIndex = 203;
        this.tbGKL_Fav.TabStop = false;
        this.tbGKL_Fav.ValidateFor = Sense.ValidationType.None;
        this.tbGKL_Fav.Visible = false;
        // 
        // btFavGklDel
        // 
        this.btFavGklDel.Active = true;
        this.btFavGklDel.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btFavGklDel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btFavGklDel.Location = new System.Drawing.Point(834, 419);
        this.btFavGklDel.Name = "btFavGklDel";
        this.btFavGklDel.Size = new System.Drawing.Size(81, 35);
        this.btFavGklDel.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btFavGklDel.TabIndex = 206;
        this.btFavGklDel.TabStop = false;
        this.btFavGklDel.Text = "FavGklDel";
        this.btFavGklDel.Click += new System.EventHandler(this.btFavGklDel_Click);
        // 
        // btFavHsDel
        // 
        this.btFavHsDel.Active = true;
        this.btFavHsDel.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btFavHsDel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btFavHsDel.Location = new System.Drawing.Point(834, 386);
        this.btFavHsDel.Name = "btFavHsDel";
        this.btFavHsDel.Size = new System.Drawing.Size(81, 35);
        this.btFavHsDel.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btFavHsDel.TabIndex = 205;
        this.btFavHsDel.TabStop = false;
        this.btFavHsDel.Text = "FavHsDel";
        this.btFavHsDel.Click += new System.EventHandler(this.btFavHsDel_Click);
        // 
        // btFavHaDel
        // 
        this.btFavHaDel.Active = true;
        this.btFavHaDel.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btFavHaDel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btFavHaDel.Location = new System.Drawing.Point(834, 351);
        this.btFavHaDel.Name = "btFavHaDel";
        this.btFavHaDel.Size = new System.Drawing.Size(81, 35);
        this.btFavHaDel.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btFavHaDel.TabIndex = 204;
        this.btFavHaDel.TabStop = false;
        this.btFavHaDel.Text = "FavHaDel";
        this.btFavHaDel.Click += new System.EventHandler(this.btFavHaDel_Click);
        // 
        // btDatensicherung
        // 
        this.btDatensicherung.Active = true;
        this.btDatensicherung.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btDatensicherung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btDatensicherung.Location = new System.Drawing.Point(449, 335);
        this.btDatensicherung.Name = "btDatensicherung";
        this.btDatensicherung.Size = new System.Drawing.Size(113, 22);
        this.btDatensicherung.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btDatensicherung.TabIndex = 207;
        this.btDatensicherung.TabStop = false;
        this.btDatensicherung.Text = "Datensicherung";
        this.btDatensicherung.Click += new System.EventHandler(this.btDatensicherung_Click);
        // 
        // btKluppeEinAus
        // 
        this.btKluppeEinAus.Active = true;
        this.btKluppeEinAus.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btKluppeEinAus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btKluppeEinAus.Location = new System.Drawing.Point(388, 383);
        this.btKluppeEinAus.Name = "btKluppeEinAus";
        this.btKluppeEinAus.Size = new System.Drawing.Size(82, 35);
        this.btKluppeEinAus.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btKluppeEinAus.TabIndex = 172;
        this.btKluppeEinAus.TabStop = false;
        this.btKluppeEinAus.Text = "Kluppe ein/aus";
        this.btKluppeEinAus.Click += new System.EventHandler(this.btKluppeEinAus_Click);
        // 
        // btKluppeEin
        // 
        this.btKluppeEin.Active = true;
        this.btKluppeEin.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btKluppeEin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btKluppeEin.Location = new System.Drawing.Point(388, 383);
        this.btKluppeEin.Name = "btKluppeEin";
        this.btKluppeEin.Size = new System.Drawing.Size(82, 35);
        this.btKluppeEin.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btKluppeEin.TabIndex = 172;
        this.btKluppeEin.TabStop = false;
        this.btKluppeEin.Text = "Kluppe ein";
        this.btKluppeEin.Click += new System.EventHandler(this.btKluppeEinAus_Click);
        // 
        // btKluppeAus
        // 
        this.btKluppeAus.Active = true;
        this.btKluppeAus.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btKluppeAus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.btKluppeAus.Location = new System.Drawing.Point(388, 383);
        this.btKluppeAus.Name = "btKluppeAus";
        this.btKluppeAus.Size = new System.Drawing.Size(82, 35);
        this.btKluppeAus.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
        this.btKluppeAus.TabIndex = 172;
        this.btKluppeAus.TabStop = false;
        this.btKluppeAus.Text = "Kluppe aus";
        this.btKluppeAus.Click += new System.EventHandler(this.btKluppeEinAus_Click);
        // 
        // tbKluppe
        // 
        this.tbKluppe.AfterInputField = null;
        this.tbKluppe.AutoNext = true;
        this.tbKluppe.BackColor = System.Drawing.SystemColors.Window;
        this.tbKluppe.Caret = 0;
        this.tbKluppe.ClipboardEnabled = true;
        this.tbKluppe.DbField = null;
        this.tbKluppe.DecimalPlaces = 0;
        this.tbKluppe.Enabled = false;
        this.tbKluppe.FieldPreset = false;
        this.tbKluppe.FieldTest = Sense.TestFlags.None;
        this.tbKluppe.FixedEntry = false;
        this.tbKluppe.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
        this.tbKluppe.ForeColor = System.Drawing.Color.White;
        this.tbKluppe.Keyboard = null;
        this.tbKluppe.Label = null;
        this.tbKluppe.LengthFieldDecimals = 1;
        this.tbKluppe.Location = new System.Drawing.Point(866, 310);
        this.tbKluppe.Name = "tbKluppe";
        this.tbKluppe.Page = ((uint)(0u));
        this.tbKluppe.Size = new System.Drawing.Size(67, 25);
        this.tbKluppe.Style = Sense.MyLabel.LabelSunken.Down;
        this.tbKluppe.TabIndex = 150;
        this.tbKluppe.TabStop = false;
        this.tbKluppe.ValidateFor = Sense.ValidationType.None;
        this.tbKluppe.Visible = false;
        // 
        // FormMantel
        // 
        this.ClientSize = new System.Drawing.Size(978, 478);
        this.Controls.Add(this.tbKluppe);
        this.Controls.Add(this.btKluppeEinAus);
        this.Controls.Add(this.btKluppeEin);
        this.Controls.Add(this.btKluppeAus);
        this.Controls.Add(this.btDatensicherung);
        this.Controls.Add(this.btFavGklDel);
        this.Controls.Add(this.btFavHsDel);
        this.Controls.Add(this.btFavHaDel);
        this.Controls.Add(this.tbGKL_Fav);
        this.Controls.Add(this.btPolterUeber);
        this.Controls.Add(this.btLosUeber);
        this.Controls.Add(this.tbFav);
        this.Controls.Add(this.tbHS_Fav);
        this.Controls.Add(this.tbHA_Fav);
        this.Controls.Add(this.lbFavoriten);
        this.Controls.Add(this.btFavoriten);
        this.Controls.Add(this.btAutoAus);
        this.Controls.Add(this.btAutoEin);
        this.Controls.Add(this.btUmbuchung);
        this.Controls.Add(this.btUebersicht);
        this.Controls.Add(this.btSuchen);
        this.Controls.Add(this.lbSuchen);
        this.Controls.Add(this.lbRiAbzoKomma);
        this.Controls.Add(this.tbRiAbzoKomma);
        this.Controls.Add(this.lbNutz);
        this.Controls.Add(this.tbNutz);
        this.Controls.Add(this.lbKal);
        this.Controls.Add(this.tbKal);
        this.Controls.Add(this.btListenkopf6);
        this.Controls.Add(this.btListenkopf5);
        this.Controls.Add(this.btListenkopf4);
        this.Controls.Add(this.btListenkopf3);
        this.Controls.Add(this.btListenkopf2);
        this.Controls.Add(this.btModellDel);
        this.Controls.Add(this.btModell);
        this.Controls.Add(this.btAuto);
        this.Controls.Add(this.btKopieren);
        this.Controls.Add(this.tbVORBEL_N);
        this.Controls.Add(this.btHoehenUeber);
        this.Controls.Add(this.btHoehenNeu);
        this.Controls.Add(this.btSchichtholz);
        this.Controls.Add(this.btRundholz);
        this.Controls.Add(this.lbRiAbArt);
        this.Controls.Add(this.lbRiAb);
        this.Controls.Add(this.tbLONGITUDE);
        this.Controls.Add(this.tbLATITUDE);
        this.Controls.Add(this.lbLONGITUDE);
        this.Controls.Add(this.lbLATITUDE);
        this.Controls.Add(this.btVorbelegUeber);
        this.Controls.Add(this.btListenkopf1);
        this.Controls.Add(this.btWoNeu);
        this.Controls.Add(this.btWaldort);
        this.Controls.Add(this.lbWaldort);
        this.Controls.Add(this.tbWaldort);
        this.Controls.Add(this.btTastatur);
        this.Controls.Add(this.btEnde);
        this.Controls.Add(this.btAnfang);
        this.Controls.Add(this.btHochrechnung);
        this.Controls.Add(this.btLoeschen);
        this.Controls.Add(this.btWoWahl);
        this.Controls.Add(this.btPolterMinus);
        this.Controls.Add(this.btPolterPlus);
        this.Controls.Add(this.btLosPlus);
        this.Controls.Add(this.btVorbel);
        this.Controls.Add(this.btEtc);
        this.Controls.Add(this.btEval);
        this.Controls.Add(this.lbFrei3);
        this.Controls.Add(this.tbFrei3);
        this.Controls.Add(this.lbFrei1);
        this.Controls.Add(this.tbFrei1);
        this.Controls.Add(this.lbFrei2);
        this.Controls.Add(this.tbFrei2);
        this.Controls.Add(this.lbBemerk);
        this.Controls.Add(this.tbBemerk);
        this.Controls.Add(this.lbPOLTER);
        this.Controls.Add(this.tbPOLTER);
        this.Controls.Add(this.lbLOS);
        this.Controls.Add(this.tbLOS);
        this.Controls.Add(this.lbFM);
        this.Controls.Add(this.tbFM);
        this.Controls.Add(this.lbSTKL);
        this.Controls.Add(this.tbSTKL);
        this.Controls.Add(this.lbGKL);
        this.Controls.Add(this.tbGKL);
        this.Controls.Add(this.lbHS);
        this.Controls.Add(this.tbHS);
        this.Controls.Add(this.lbHA);
        this.Controls.Add(this.tbHA);
        this.Controls.Add(this.tbRiAbArt);
        this.Controls.Add(this.tbRiAb);
        this.Controls.Add(this.lbENTR);
        this.Controls.Add(this.tbENTR);
        this.Controls.Add(this.lbSTUECK);
        this.Controls.Add(this.tbSTUECK);
        this.Controls.Add(this.lbDM);
        this.Controls.Add(this.tbDM);
        this.Controls.Add(this.lbLANG);
        this.Controls.Add(this.tbLANG);
        this.Name = "FormMantel";
        this.ResumeLayout(false);

        }
    }
}
