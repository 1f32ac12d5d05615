namespace Konfiguration {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Topleiste : Form {

        protected override void Dispose(bool disposing) {
            if(disposing && (this.components != null)) {
                this.components.Dispose();
                }
            base.Dispose(disposing);
            }
        private void InitializeComponent() {
            this.btSpeichern = new System.Windows.Forms.Button();
            this.cbMinimieren = new System.Windows.Forms.CheckBox();
            this.lbMinimieren = new System.Windows.Forms.Label();
            this.cbAkku = new System.Windows.Forms.CheckBox();
            this.lbAkku = new System.Windows.Forms.Label();
            this.cbDatum = new System.Windows.Forms.CheckBox();
            this.lbDatum = new System.Windows.Forms.Label();
            this.cbListenname = new System.Windows.Forms.CheckBox();
            this.lbListenname = new System.Windows.Forms.Label();
            this.cbMaskenname = new System.Windows.Forms.CheckBox();
            this.lbMaskenname = new System.Windows.Forms.Label();
            this.cbIcon = new System.Windows.Forms.CheckBox();
            this.lbIcon = new System.Windows.Forms.Label();
            this.cbAnzeige = new System.Windows.Forms.CheckBox();
            this.lbAnzeige = new System.Windows.Forms.Label();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.cbZeit = new System.Windows.Forms.CheckBox();
            this.lbZeit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(155, 342);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(115, 44);
            this.btSpeichern.TabIndex = 2;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // cbMinimieren
            // 
            this.cbMinimieren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbMinimieren.Location = new System.Drawing.Point(196, 274);
            this.cbMinimieren.Name = "cbMinimieren";
            this.cbMinimieren.Size = new System.Drawing.Size(57, 22);
            this.cbMinimieren.TabIndex = 31;
            this.cbMinimieren.CheckedChanged += new System.EventHandler(this.cbMinimieren_CheckedChanged);
            // 
            // lbMinimieren
            // 
            this.lbMinimieren.AutoSize = true;
            this.lbMinimieren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMinimieren.Location = new System.Drawing.Point(19, 277);
            this.lbMinimieren.Name = "lbMinimieren";
            this.lbMinimieren.Size = new System.Drawing.Size(115, 14);
            this.lbMinimieren.TabIndex = 30;
            this.lbMinimieren.Text = "Anzeige Minimieren:";
            // 
            // cbAkku
            // 
            this.cbAkku.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbAkku.Location = new System.Drawing.Point(196, 238);
            this.cbAkku.Name = "cbAkku";
            this.cbAkku.CheckedChanged += new System.EventHandler(this.cbAnzeige_SelectedIndexChanged);
            this.cbAkku.Size = new System.Drawing.Size(57, 22);
            this.cbAkku.TabIndex = 29;
            // 
            // lbAkku
            // 
            this.lbAkku.AutoSize = true;
            this.lbAkku.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAkku.Location = new System.Drawing.Point(19, 241);
            this.lbAkku.Name = "lbAkku";
            this.lbAkku.Size = new System.Drawing.Size(85, 14);
            this.lbAkku.TabIndex = 28;
            this.lbAkku.Text = "Anzeige Akku:";
            // 
            // cbDatum
            // 
            this.cbDatum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbDatum.Location = new System.Drawing.Point(196, 166);
            this.cbDatum.Name = "cbDatum";
            this.cbDatum.CheckedChanged += new System.EventHandler(this.cbAnzeige_SelectedIndexChanged);
            this.cbDatum.Size = new System.Drawing.Size(57, 22);
            this.cbDatum.TabIndex = 25;
            // 
            // lbDatum
            // 
            this.lbDatum.AutoSize = true;
            this.lbDatum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDatum.Location = new System.Drawing.Point(19, 169);
            this.lbDatum.Name = "lbDatum";
            this.lbDatum.Size = new System.Drawing.Size(94, 14);
            this.lbDatum.TabIndex = 24;
            this.lbDatum.Text = "Anzeige Datum:";
            // 
            // cbListenname
            // 
            this.cbListenname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbListenname.Location = new System.Drawing.Point(196, 130);
            this.cbListenname.Name = "cbListenname";
            this.cbListenname.CheckedChanged += new System.EventHandler(this.cbAnzeige_SelectedIndexChanged);
            this.cbListenname.Size = new System.Drawing.Size(57, 22);
            this.cbListenname.TabIndex = 23;
            // 
            // lbListenname
            // 
            this.lbListenname.AutoSize = true;
            this.lbListenname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbListenname.Location = new System.Drawing.Point(19, 133);
            this.lbListenname.Name = "lbListenname";
            this.lbListenname.Size = new System.Drawing.Size(120, 14);
            this.lbListenname.TabIndex = 22;
            this.lbListenname.Text = "Anzeige Listenname:";
            // 
            // cbMaskenname
            // 
            this.cbMaskenname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbMaskenname.Location = new System.Drawing.Point(196, 94);
            this.cbMaskenname.Name = "cbMaskenname";
            this.cbMaskenname.CheckedChanged += new System.EventHandler(this.cbAnzeige_SelectedIndexChanged);
            this.cbMaskenname.Size = new System.Drawing.Size(57, 22);
            this.cbMaskenname.TabIndex = 21;
            // 
            // lbMaskenname
            // 
            this.lbMaskenname.AutoSize = true;
            this.lbMaskenname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMaskenname.Location = new System.Drawing.Point(19, 97);
            this.lbMaskenname.Name = "lbMaskenname";
            this.lbMaskenname.Size = new System.Drawing.Size(128, 14);
            this.lbMaskenname.TabIndex = 20;
            this.lbMaskenname.Text = "Anzeige Maskenname:";
            // 
            // cbIcon
            // 
            this.cbIcon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbIcon.Location = new System.Drawing.Point(196, 58);
            this.cbIcon.Name = "cbIcon";
            this.cbIcon.CheckedChanged += new System.EventHandler(this.cbAnzeige_SelectedIndexChanged);
            this.cbIcon.Size = new System.Drawing.Size(57, 22);
            this.cbIcon.TabIndex = 19;
            // 
            // lbIcon
            // 
            this.lbIcon.AutoSize = true;
            this.lbIcon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbIcon.Location = new System.Drawing.Point(19, 61);
            this.lbIcon.Name = "lbIcon";
            this.lbIcon.Size = new System.Drawing.Size(82, 14);
            this.lbIcon.TabIndex = 18;
            this.lbIcon.Text = "Anzeige Icon:";
            // 
            // cbAnzeige
            // 
            this.cbAnzeige.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbAnzeige.Location = new System.Drawing.Point(196, 22);
            this.cbAnzeige.Name = "cbAnzeige";
            this.cbAnzeige.CheckedChanged += new System.EventHandler(this.cbAnzeige_SelectedIndexChanged);
            this.cbAnzeige.Size = new System.Drawing.Size(57, 22);
            this.cbAnzeige.TabIndex = 17;
            // 
            // lbAnzeige
            // 
            this.lbAnzeige.AutoSize = true;
            this.lbAnzeige.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAnzeige.Location = new System.Drawing.Point(19, 25);
            this.lbAnzeige.Name = "lbAnzeige";
            this.lbAnzeige.Size = new System.Drawing.Size(116, 14);
            this.lbAnzeige.TabIndex = 16;
            this.lbAnzeige.Text = "Anzeige Top-Leiste:";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(24, 342);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(115, 44);
            this.btAbbruch.TabIndex = 16;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // cbZeit
            // 
            this.cbZeit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbZeit.Location = new System.Drawing.Point(196, 202);
            this.cbZeit.Name = "cbZeit";
            this.cbZeit.CheckedChanged += new System.EventHandler(this.cbAnzeige_SelectedIndexChanged);
            this.cbZeit.Size = new System.Drawing.Size(57, 22);
            this.cbZeit.TabIndex = 33;
            // 
            // lbZeit
            // 
            this.lbZeit.AutoSize = true;
            this.lbZeit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbZeit.Location = new System.Drawing.Point(19, 205);
            this.lbZeit.Name = "lbZeit";
            this.lbZeit.Size = new System.Drawing.Size(79, 14);
            this.lbZeit.TabIndex = 32;
            this.lbZeit.Text = "Anzeige Zeit:";
            // 
            // Topleiste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(310, 398);
            this.Controls.Add(this.cbZeit);
            this.Controls.Add(this.lbZeit);
            this.Controls.Add(this.cbMinimieren);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.lbMinimieren);
            this.Controls.Add(this.cbAkku);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.lbAkku);
            this.Controls.Add(this.cbListenname);
            this.Controls.Add(this.cbDatum);
            this.Controls.Add(this.lbAnzeige);
            this.Controls.Add(this.lbDatum);
            this.Controls.Add(this.cbAnzeige);
            this.Controls.Add(this.lbIcon);
            this.Controls.Add(this.lbListenname);
            this.Controls.Add(this.cbIcon);
            this.Controls.Add(this.cbMaskenname);
            this.Controls.Add(this.lbMaskenname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Topleiste";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rundholz - Allgemein";
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        private Button btSpeichern;

        private CheckBox cbMinimieren;

        private Label lbMinimieren;

        private CheckBox cbAkku;

        private Label lbAkku;

        private CheckBox cbDatum;

        private Label lbDatum;

        private CheckBox cbListenname;

        private Label lbListenname;

        private CheckBox cbMaskenname;

        private Label lbMaskenname;

        private CheckBox cbIcon;

        private Label lbIcon;

        private CheckBox cbAnzeige;

        private Label lbAnzeige;
        private Button btAbbruch;
        private CheckBox cbZeit;
        private Label lbZeit;
        private IContainer components = null;
        }
    }
