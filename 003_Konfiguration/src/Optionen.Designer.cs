namespace Konfiguration
{
    partial class Optionen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbVollbild = new System.Windows.Forms.Label();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.checkBenutzerfuerung = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkAuto = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkHolznummer = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbKoordinaten = new System.Windows.Forms.ComboBox();
            this.cbPolter = new System.Windows.Forms.ComboBox();
            this.cbLos = new System.Windows.Forms.ComboBox();
            this.checkZehner = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbSektion = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkPolterNeu = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.checkStklVerteilung = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbPosition = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbStichprobenumfang = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbTastatur = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.checkPolterScannen = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.checkListenScannen = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbReduktionsfaktor = new MyTextBox(this.components);
            this.tbHoeheBis = new MyTextBox(this.components);
            this.tbHoeheVon = new MyTextBox(this.components);
            this.tbLgBis = new MyTextBox(this.components);
            this.tbLgVon = new MyTextBox(this.components);
            this.tbDmBis = new MyTextBox(this.components);
            this.tbDmVon = new MyTextBox(this.components);
            this.SuspendLayout();
            // 
            // lbVollbild
            // 
            this.lbVollbild.AutoSize = true;
            this.lbVollbild.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbVollbild.Location = new System.Drawing.Point(13, 19);
            this.lbVollbild.Name = "lbVollbild";
            this.lbVollbild.Size = new System.Drawing.Size(200, 14);
            this.lbVollbild.TabIndex = 15;
            this.lbVollbild.Text = "Listen-Neuanlage: Benutzerführung";
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(345, 665);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(115, 44);
            this.btSpeichern.TabIndex = 17;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(224, 665);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(115, 44);
            this.btAbbruch.TabIndex = 18;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // checkBenutzerfuerung
            // 
            this.checkBenutzerfuerung.Location = new System.Drawing.Point(444, 15);
            this.checkBenutzerfuerung.Name = "checkBenutzerfuerung";
            this.checkBenutzerfuerung.Size = new System.Drawing.Size(15, 24);
            this.checkBenutzerfuerung.TabIndex = 34;
            this.checkBenutzerfuerung.UseVisualStyleBackColor = true;
            this.checkBenutzerfuerung.CheckedChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 14);
            this.label1.TabIndex = 35;
            this.label1.Text = "Holzdaten: Losdaten sofort bearbeiten";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(12, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 14);
            this.label2.TabIndex = 37;
            this.label2.Text = "Holzdaten: Polterdaten sofort bearbeiten";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 319);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(426, 14);
            this.label3.TabIndex = 37;
            this.label3.Text = "Vorbelegung: anhand HA, HS, Gkl, Stkl und Länge automatisch übernehmen";
            // 
            // checkAuto
            // 
            this.checkAuto.Location = new System.Drawing.Point(444, 315);
            this.checkAuto.Name = "checkAuto";
            this.checkAuto.Size = new System.Drawing.Size(15, 24);
            this.checkAuto.TabIndex = 59;
            this.checkAuto.UseVisualStyleBackColor = true;
            this.checkAuto.CheckedChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(12, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(365, 14);
            this.label4.TabIndex = 39;
            this.label4.Text = "Holzdaten: Warnung bei Durchmesser kleiner            oder größer";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(12, 183);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(364, 14);
            this.label5.TabIndex = 40;
            this.label5.Text = "Holzdaten: Warnung bei Länge kleiner                     oder größer";
            // 
            // checkHolznummer
            // 
            this.checkHolznummer.Location = new System.Drawing.Point(444, 113);
            this.checkHolznummer.Name = "checkHolznummer";
            this.checkHolznummer.Size = new System.Drawing.Size(15, 24);
            this.checkHolznummer.TabIndex = 46;
            this.checkHolznummer.UseVisualStyleBackColor = true;
            this.checkHolznummer.CheckedChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(12, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(257, 14);
            this.label6.TabIndex = 45;
            this.label6.Text = "Holzdaten: Prüfung auf doppelte Holznummer";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(12, 352);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(166, 14);
            this.label7.TabIndex = 47;
            this.label7.Text = "Koordinaten: Format-Prüfung";
            // 
            // cbKoordinaten
            // 
            this.cbKoordinaten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKoordinaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbKoordinaten.FormattingEnabled = true;
            this.cbKoordinaten.Location = new System.Drawing.Point(338, 348);
            this.cbKoordinaten.Name = "cbKoordinaten";
            this.cbKoordinaten.Size = new System.Drawing.Size(121, 23);
            this.cbKoordinaten.TabIndex = 60;
            this.cbKoordinaten.SelectedIndexChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // cbPolter
            // 
            this.cbPolter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPolter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbPolter.FormattingEnabled = true;
            this.cbPolter.Location = new System.Drawing.Point(338, 80);
            this.cbPolter.Name = "cbPolter";
            this.cbPolter.Size = new System.Drawing.Size(121, 23);
            this.cbPolter.TabIndex = 53;
            this.cbPolter.SelectedIndexChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // cbLos
            // 
            this.cbLos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbLos.FormattingEnabled = true;
            this.cbLos.Location = new System.Drawing.Point(339, 47);
            this.cbLos.Name = "cbLos";
            this.cbLos.Size = new System.Drawing.Size(121, 23);
            this.cbLos.TabIndex = 54;
            this.cbLos.SelectedIndexChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // checkZehner
            // 
            this.checkZehner.Location = new System.Drawing.Point(444, 212);
            this.checkZehner.Name = "checkZehner";
            this.checkZehner.Size = new System.Drawing.Size(15, 24);
            this.checkZehner.TabIndex = 56;
            this.checkZehner.UseVisualStyleBackColor = true;
            this.checkZehner.CheckedChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(12, 216);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(133, 14);
            this.label10.TabIndex = 55;
            this.label10.Text = "Holzdaten: 10-er Signal";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(12, 284);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(370, 14);
            this.label8.TabIndex = 57;
            this.label8.Text = "Höhen: Warnung bei Höhe kleiner                           oder größer ";
            // 
            // cbSektion
            // 
            this.cbSektion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSektion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSektion.FormattingEnabled = true;
            this.cbSektion.Location = new System.Drawing.Point(338, 384);
            this.cbSektion.Name = "cbSektion";
            this.cbSektion.Size = new System.Drawing.Size(121, 23);
            this.cbSektion.TabIndex = 62;
            this.cbSektion.SelectedIndexChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(12, 388);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(199, 14);
            this.label9.TabIndex = 61;
            this.label9.Text = "Sektionsvermessung: zuerst öffnen";
            // 
            // checkPolterNeu
            // 
            this.checkPolterNeu.Location = new System.Drawing.Point(444, 244);
            this.checkPolterNeu.Name = "checkPolterNeu";
            this.checkPolterNeu.Size = new System.Drawing.Size(15, 24);
            this.checkPolterNeu.TabIndex = 64;
            this.checkPolterNeu.UseVisualStyleBackColor = true;
            this.checkPolterNeu.CheckedChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new System.Drawing.Point(12, 248);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(171, 14);
            this.label11.TabIndex = 63;
            this.label11.Text = "Holzdaten: Frage neuer Polter";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(12, 421);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(218, 14);
            this.label12.TabIndex = 65;
            this.label12.Text = "Sektionsvermessung: Reduktionsfaktor";
            // 
            // checkStklVerteilung
            // 
            this.checkStklVerteilung.Location = new System.Drawing.Point(444, 448);
            this.checkStklVerteilung.Name = "checkStklVerteilung";
            this.checkStklVerteilung.Size = new System.Drawing.Size(15, 24);
            this.checkStklVerteilung.TabIndex = 68;
            this.checkStklVerteilung.UseVisualStyleBackColor = true;
            this.checkStklVerteilung.CheckedChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.Location = new System.Drawing.Point(12, 452);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(206, 14);
            this.label13.TabIndex = 67;
            this.label13.Text = "Sektionsvermessung: Stkl-Verteilung";
            // 
            // cbPosition
            // 
            this.cbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbPosition.FormattingEnabled = true;
            this.cbPosition.Location = new System.Drawing.Point(337, 481);
            this.cbPosition.Name = "cbPosition";
            this.cbPosition.Size = new System.Drawing.Size(121, 23);
            this.cbPosition.TabIndex = 70;
            this.cbPosition.SelectedIndexChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.Location = new System.Drawing.Point(12, 485);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(238, 14);
            this.label14.TabIndex = 69;
            this.label14.Text = "Vorbelegung zuletzt verwendete Position:";
            // 
            // cbStichprobenumfang
            // 
            this.cbStichprobenumfang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStichprobenumfang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbStichprobenumfang.FormattingEnabled = true;
            this.cbStichprobenumfang.Location = new System.Drawing.Point(338, 517);
            this.cbStichprobenumfang.Name = "cbStichprobenumfang";
            this.cbStichprobenumfang.Size = new System.Drawing.Size(121, 23);
            this.cbStichprobenumfang.TabIndex = 72;
            this.cbStichprobenumfang.SelectedIndexChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(13, 521);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(270, 14);
            this.label15.TabIndex = 71;
            this.label15.Text = "Mantelvermessung: Prüfung Stichprobenumfang";
            // 
            // cbTastatur
            // 
            this.cbTastatur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTastatur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbTastatur.FormattingEnabled = true;
            this.cbTastatur.Location = new System.Drawing.Point(338, 553);
            this.cbTastatur.Name = "cbTastatur";
            this.cbTastatur.Size = new System.Drawing.Size(121, 23);
            this.cbTastatur.TabIndex = 74;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.Location = new System.Drawing.Point(13, 557);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 14);
            this.label16.TabIndex = 73;
            this.label16.Text = "Tastatur:";
            // 
            // checkPolterScannen
            // 
            this.checkPolterScannen.Location = new System.Drawing.Point(444, 589);
            this.checkPolterScannen.Name = "checkPolterScannen";
            this.checkPolterScannen.Size = new System.Drawing.Size(15, 24);
            this.checkPolterScannen.TabIndex = 74;
            this.checkPolterScannen.UseVisualStyleBackColor = true;
            this.checkPolterScannen.CheckedChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label17.Location = new System.Drawing.Point(13, 593);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 14);
            this.label17.TabIndex = 75;
            this.label17.Text = "Scannen von Polternummern:";
            // 
            // checkListenScannen
            // 
            this.checkListenScannen.Location = new System.Drawing.Point(444, 625);
            this.checkListenScannen.Name = "checkListenScannen";
            this.checkListenScannen.Size = new System.Drawing.Size(15, 24);
            this.checkListenScannen.TabIndex = 77;
            this.checkListenScannen.UseVisualStyleBackColor = true;
            this.checkListenScannen.CheckedChanged += new System.EventHandler(this.checkBenutzerfuerung_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.Location = new System.Drawing.Point(13, 629);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 14);
            this.label18.TabIndex = 76;
            this.label18.Text = "Scannen von Listennummern:";
            // 
            // tbReduktionsfaktor
            // 
            this.tbReduktionsfaktor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbReduktionsfaktor.Location = new System.Drawing.Point(384, 417);
            this.tbReduktionsfaktor.Name = "tbReduktionsfaktor";
            this.tbReduktionsfaktor.Size = new System.Drawing.Size(37, 21);
            this.tbReduktionsfaktor.TabIndex = 66;
            this.tbReduktionsfaktor.Text = "22,5";
            this.tbReduktionsfaktor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbReduktionsfaktor.TextChanged += new System.EventHandler(this.tbDmVon_TextChanged);
            this.tbReduktionsfaktor.Leave += new System.EventHandler(this.tbReduktionsfaktor_Leave);
            // 
            // tbHoeheBis
            // 
            this.tbHoeheBis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbHoeheBis.Location = new System.Drawing.Point(384, 280);
            this.tbHoeheBis.Name = "tbHoeheBis";
            this.tbHoeheBis.Size = new System.Drawing.Size(37, 21);
            this.tbHoeheBis.TabIndex = 58;
            this.tbHoeheBis.Text = "22,5";
            this.tbHoeheBis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHoeheBis.TextChanged += new System.EventHandler(this.tbDmVon_TextChanged);
            this.tbHoeheBis.Leave += new System.EventHandler(this.tbHoeheBis_Leave);
            // 
            // tbHoeheVon
            // 
            this.tbHoeheVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbHoeheVon.Location = new System.Drawing.Point(270, 280);
            this.tbHoeheVon.Name = "tbHoeheVon";
            this.tbHoeheVon.Size = new System.Drawing.Size(37, 21);
            this.tbHoeheVon.TabIndex = 57;
            this.tbHoeheVon.Text = "1,5";
            this.tbHoeheVon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHoeheVon.TextChanged += new System.EventHandler(this.tbDmVon_TextChanged);
            this.tbHoeheVon.Leave += new System.EventHandler(this.tbHoeheVon_Leave);
            // 
            // tbLgBis
            // 
            this.tbLgBis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLgBis.Location = new System.Drawing.Point(383, 179);
            this.tbLgBis.Name = "tbLgBis";
            this.tbLgBis.Size = new System.Drawing.Size(37, 21);
            this.tbLgBis.TabIndex = 44;
            this.tbLgBis.Text = "22,5";
            this.tbLgBis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLgBis.TextChanged += new System.EventHandler(this.tbDmVon_TextChanged);
            this.tbLgBis.Leave += new System.EventHandler(this.tbLgBis_Leave);
            // 
            // tbLgVon
            // 
            this.tbLgVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLgVon.Location = new System.Drawing.Point(269, 179);
            this.tbLgVon.Name = "tbLgVon";
            this.tbLgVon.Size = new System.Drawing.Size(37, 21);
            this.tbLgVon.TabIndex = 43;
            this.tbLgVon.Text = "1,5";
            this.tbLgVon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLgVon.TextChanged += new System.EventHandler(this.tbDmVon_TextChanged);
            this.tbLgVon.Leave += new System.EventHandler(this.tbLgVon_Leave);
            // 
            // tbDmBis
            // 
            this.tbDmBis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDmBis.Location = new System.Drawing.Point(383, 146);
            this.tbDmBis.Name = "tbDmBis";
            this.tbDmBis.Size = new System.Drawing.Size(37, 21);
            this.tbDmBis.TabIndex = 42;
            this.tbDmBis.Text = "23";
            this.tbDmBis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDmBis.TextChanged += new System.EventHandler(this.tbDmVon_TextChanged);
            // 
            // tbDmVon
            // 
            this.tbDmVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDmVon.Location = new System.Drawing.Point(269, 146);
            this.tbDmVon.Name = "tbDmVon";
            this.tbDmVon.Size = new System.Drawing.Size(37, 21);
            this.tbDmVon.TabIndex = 41;
            this.tbDmVon.Text = "23";
            this.tbDmVon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDmVon.TextChanged += new System.EventHandler(this.tbDmVon_TextChanged);
            // 
            // Optionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(480, 399);
            this.Controls.Add(this.cbTastatur);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cbStichprobenumfang);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cbPosition);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.checkStklVerteilung);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbReduktionsfaktor);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.checkPolterNeu);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbSektion);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbHoeheBis);
            this.Controls.Add(this.tbHoeheVon);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.checkZehner);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbLos);
            this.Controls.Add(this.cbPolter);
            this.Controls.Add(this.cbKoordinaten);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkHolznummer);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbLgBis);
            this.Controls.Add(this.tbLgVon);
            this.Controls.Add(this.tbDmBis);
            this.Controls.Add(this.tbDmVon);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkAuto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBenutzerfuerung);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.checkPolterScannen);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.checkListenScannen);
            this.Controls.Add(this.lbVollbild);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Optionen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Optionen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbVollbild;
        private System.Windows.Forms.Button btSpeichern;
        private System.Windows.Forms.Button btAbbruch;
        private System.Windows.Forms.CheckBox checkBenutzerfuerung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkAuto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private MyTextBox tbDmVon;
        private MyTextBox tbDmBis;
        private MyTextBox tbLgVon;
        private MyTextBox tbLgBis;
        private System.Windows.Forms.CheckBox checkHolznummer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbKoordinaten;
        private System.Windows.Forms.ComboBox cbPolter;
        private System.Windows.Forms.ComboBox cbLos;
        private System.Windows.Forms.CheckBox checkZehner;
        private System.Windows.Forms.Label label10;
        private MyTextBox tbHoeheBis;
        private MyTextBox tbHoeheVon;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbSektion;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkPolterNeu;
        private System.Windows.Forms.Label label11;
        private MyTextBox tbReduktionsfaktor;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkStklVerteilung;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbPosition;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbStichprobenumfang;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbTastatur;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkPolterScannen;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox checkListenScannen;
        private System.Windows.Forms.Label label18;
    }
}
