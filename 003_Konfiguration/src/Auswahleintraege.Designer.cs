namespace Konfiguration
{
    partial class Auswahleintraege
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
            this.btSpeichern = new System.Windows.Forms.Button();
            this.btNeueTaste = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.tbKurztext = new MyTextBox();
            this.tbLangtext = new MyTextBox();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnNummer = new Resco.Controls.SmartGrid.Column();
            this.columnKurztext = new Resco.Controls.SmartGrid.Column();
            this.columnLangtext = new Resco.Controls.SmartGrid.Column();
            this.columnBedingung = new Resco.Controls.SmartGrid.Column();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.cbFeld = new System.Windows.Forms.ComboBox();
            this.lbKopf = new System.Windows.Forms.Label();
            this.btVerschieben = new System.Windows.Forms.Button();
            this.btTastatur = new System.Windows.Forms.Button();
            this.cbTastatur = new System.Windows.Forms.ComboBox();
            this.btZuletzt = new System.Windows.Forms.Button();
            this.lbTastatur = new System.Windows.Forms.Label();
            this.lbBedingung = new System.Windows.Forms.Label();
            this.checkBedingung = new System.Windows.Forms.CheckBox();
            this.cbBedingung = new System.Windows.Forms.ComboBox();
            this.cbReferenz = new System.Windows.Forms.ComboBox();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(847, 600);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 7;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // btNeueTaste
            // 
            this.btNeueTaste.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueTaste.Location = new System.Drawing.Point(28, 600);
            this.btNeueTaste.Name = "btNeueTaste";
            this.btNeueTaste.Size = new System.Drawing.Size(100, 50);
            this.btNeueTaste.TabIndex = 1;
            this.btNeueTaste.Text = "Neuer Eintrag";
            this.btNeueTaste.UseVisualStyleBackColor = true;
            this.btNeueTaste.Click += new System.EventHandler(this.btNeueTaste_Click);
            // 
            // btLeeren
            // 
            this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLeeren.Location = new System.Drawing.Point(138, 600);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new System.Drawing.Size(100, 50);
            this.btLeeren.TabIndex = 2;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
            // 
            // btTastatur
            // 
            this.btTastatur.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btTastatur.Location = new System.Drawing.Point(248, 600);
            this.btTastatur.Name = "btTastatur";
            this.btTastatur.Size = new System.Drawing.Size(120, 50);
            this.btTastatur.TabIndex = 3;
            this.btTastatur.Text = "Tastatur-Anwahl hinzufügen";
            this.btTastatur.UseVisualStyleBackColor = true;
            this.btTastatur.Click += new System.EventHandler(this.btTastatur_Click);
            // 
            // btZuletzt
            // 
            this.btZuletzt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btZuletzt.Location = new System.Drawing.Point(378, 600);
            this.btZuletzt.Name = "btZuletzt";
            this.btZuletzt.Size = new System.Drawing.Size(150, 50);
            this.btZuletzt.TabIndex = 4;
            this.btZuletzt.Text = "< zuletzt verwendet >";
            this.btZuletzt.UseVisualStyleBackColor = true;
            this.btZuletzt.Click += new System.EventHandler(this.btZuletzt_Click);
            // 
            // btVerschieben
            // 
            this.btVerschieben.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btVerschieben.Location = new System.Drawing.Point(538, 600);
            this.btVerschieben.Name = "btVerschieben";
            this.btVerschieben.Size = new System.Drawing.Size(100, 50);
            this.btVerschieben.TabIndex = 5;
            this.btVerschieben.Text = "Einträge verschieben";
            this.btVerschieben.UseVisualStyleBackColor = true;
            this.btVerschieben.Click += new System.EventHandler(this.btVerschieben_Click);
            // 
            // tbKurztext
            // 
            this.tbKurztext.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbKurztext.Location = new System.Drawing.Point(403, 398);
            this.tbKurztext.Name = "tbKurztext";
            this.tbKurztext.Size = new System.Drawing.Size(100, 22);
            this.tbKurztext.TabIndex = 46;
            this.tbKurztext.TextChanged += new System.EventHandler(this.tbKurztext_TextChanged);
            this.tbKurztext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbKurztext_KeyDown);
            // 
            // tbLangtext
            // 
            this.tbLangtext.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLangtext.Location = new System.Drawing.Point(403, 398);
            this.tbLangtext.Name = "tbLangtext";
            this.tbLangtext.Size = new System.Drawing.Size(100, 22);
            this.tbLangtext.TabIndex = 46;
            this.tbLangtext.TextChanged += new System.EventHandler(this.tbKurztext_TextChanged);
            this.tbLangtext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLangtext_KeyDown);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnNummer);
            this.grid.Columns.Add(this.columnKurztext);
            this.grid.Columns.Add(this.columnLangtext);
            this.grid.Columns.Add(this.columnBedingung);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.tbLangtext);
            this.grid.Controls.Add(this.tbKurztext);
            this.grid.Controls.Add(this.cbReferenz);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(28, 71);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(917, 507);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 15;
            this.grid.DelayLoad = true;
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            // 
            // columnNummer
            // 
            this.columnNummer.Alignment = ((Resco.Controls.SmartGrid.Alignment)(0));
            this.columnNummer.HeaderText = "Nummer";
            this.columnNummer.Name = "columnNummer";
            this.columnNummer.Width = 80;
            // 
            // columnKurztext
            // 
            this.columnKurztext.Alignment = ((Resco.Controls.SmartGrid.Alignment)(2));
            this.columnKurztext.CellEdit = ((Resco.Controls.SmartGrid.CellEditType)(3));
            this.columnKurztext.CellEditCustomControl = this.tbKurztext;
            this.columnKurztext.CustomizeCells = true;
            this.columnKurztext.EditMode = ((Resco.Controls.SmartGrid.EditMode)(2));
            this.columnKurztext.HeaderText = "Wert";
            this.columnKurztext.Name = "columnKurztext";
            this.columnKurztext.Width = 350;
            // 
            // columnLangtext
            // 
            this.columnLangtext.Alignment = ((Resco.Controls.SmartGrid.Alignment)(2));
            this.columnLangtext.CellEdit = ((Resco.Controls.SmartGrid.CellEditType)(3));
            this.columnLangtext.CellEditCustomControl = this.tbLangtext;
            this.columnLangtext.CustomizeCells = true;
            this.columnLangtext.EditMode = ((Resco.Controls.SmartGrid.EditMode)(2));
            this.columnLangtext.HeaderText = "Auswahl-Anzeige";
            this.columnLangtext.Name = "columnLangtext";
            this.columnLangtext.Width = 350;
            // 
            // columnBedingung
            // 
            this.columnBedingung.Alignment = ((Resco.Controls.SmartGrid.Alignment)(2));
            this.columnBedingung.CellEdit = ((Resco.Controls.SmartGrid.CellEditType)(3));
            this.columnBedingung.CellEditCustomControl = this.cbReferenz;
            this.columnBedingung.CustomizeCells = true;
            this.columnBedingung.EditMode = ((Resco.Controls.SmartGrid.EditMode)(2));
            this.columnBedingung.HeaderText = "Bedingung";
            this.columnBedingung.Name = "columnBedingung";
            this.columnBedingung.Width = 200;
            // 
            // cbReferenz
            // 
            this.cbReferenz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbReferenz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbReferenz.FormattingEnabled = true;
            this.cbReferenz.Location = new System.Drawing.Point(830, 414);
            this.cbReferenz.Name = "cbSchriftfarbe";
            this.cbReferenz.Size = new System.Drawing.Size(75, 22);
            this.cbReferenz.TabIndex = 37;
            this.cbReferenz.SelectedIndexChanged += new System.EventHandler(this.cbReferenz_SelectedIndexChanged);
            this.cbReferenz.TextChanged += new System.EventHandler(this.cbReferenz_TextChanged);
            this.cbReferenz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbReferenz_KeyDown);
            this.cbReferenz.Enter += new System.EventHandler(this.cbReferenz_Enter);
            this.cbReferenz.Leave += new System.EventHandler(this.cbReferenz_Leave);
            this.cbReferenz.MouseHover += new System.EventHandler(this.cbReferenz_MouseHover);
            this.cbReferenz.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cbReferenz_MouseHover);
            // 
            // columnLoeschen
            // 
            this.columnLoeschen.Alignment = ((Resco.Controls.SmartGrid.Alignment)(0));
            this.columnLoeschen.AlternatingStyle = "style1";
            this.columnLoeschen.CustomizeCells = true;
            this.columnLoeschen.ImageMember = "0";
            this.columnLoeschen.Name = "columnLoeschen";
            this.columnLoeschen.SelectionStyle = "style1";
            this.columnLoeschen.Style = "style1";
            this.columnLoeschen.Width = 30;
            // 
            // columnUp
            // 
            this.columnUp.Alignment = ((Resco.Controls.SmartGrid.Alignment)(0));
            this.columnUp.AlternatingStyle = "style1";
            this.columnUp.CustomizeCells = true;
            this.columnUp.ImageMember = "0";
            this.columnUp.Name = "columnUp";
            this.columnUp.SelectionStyle = "style1";
            this.columnUp.Style = "style1";
            this.columnUp.Width = 30;
            // 
            // columnDown
            // 
            this.columnDown.Alignment = ((Resco.Controls.SmartGrid.Alignment)(0));
            this.columnDown.AlternatingStyle = "style1";
            this.columnDown.CustomizeCells = true;
            this.columnDown.ImageMember = "0";
            this.columnDown.Name = "columnDown";
            this.columnDown.SelectionStyle = "style1";
            this.columnDown.Style = "style1";
            this.columnDown.Width = 30;
            // 
            // style1
            // 
            this.style1.BackColor = System.Drawing.Color.DimGray;
            this.style1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.style1.ForeColor = System.Drawing.Color.White;
            this.style1.ImagePosition = ((Resco.Controls.SmartGrid.ImagePosition)(4));
            this.style1.Name = "style1";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(737, 600);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(100, 50);
            this.btAbbruch.TabIndex = 6;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // cbFeld
            // 
            this.cbFeld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbFeld.FormattingEnabled = true;
            this.cbFeld.Location = new System.Drawing.Point(70, 24);
            this.cbFeld.Name = "cbFeld";
            this.cbFeld.Size = new System.Drawing.Size(250, 22);
            this.cbFeld.TabIndex = 32;
            this.cbFeld.SelectedIndexChanged += new System.EventHandler(this.cbFeld_SelectedIndexChanged);
            // 
            // lbKopf
            // 
            this.lbKopf.AutoSize = true;
            this.lbKopf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbKopf.Location = new System.Drawing.Point(25, 27);
            this.lbKopf.Name = "lbKopf";
            this.lbKopf.Size = new System.Drawing.Size(33, 14);
            this.lbKopf.TabIndex = 31;
            this.lbKopf.Text = "Feld:";
            // 
            // checkBedingung
            // 
            this.checkBedingung.Location = new System.Drawing.Point(600, 22);
            this.checkBedingung.Name = "checkKontakt";
            this.checkBedingung.Size = new System.Drawing.Size(28, 24);
            this.checkBedingung.TabIndex = 45;
            this.checkBedingung.UseVisualStyleBackColor = true;
            this.checkBedingung.CheckedChanged += new System.EventHandler(this.checkBedingung_CheckedChanged);
            this.checkBedingung.MouseHover += new System.EventHandler(this.cbReferenz_MouseHover);
            this.checkBedingung.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cbReferenz_MouseHover);
            // 
            // lbTastatur
            // 
            this.lbTastatur.AutoSize = true;
            this.lbTastatur.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTastatur.Location = new System.Drawing.Point(350, 27);
            this.lbTastatur.Name = "lbTastatur";
            this.lbTastatur.Size = new System.Drawing.Size(64, 14);
            this.lbTastatur.TabIndex = 44;
            this.lbTastatur.Text = "Tastatur:";
            // 
            // cbTastatur
            // 
            this.cbTastatur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTastatur.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbTastatur.FormattingEnabled = true;
            this.cbTastatur.Location = new System.Drawing.Point(420, 24);
            this.cbTastatur.Name = "cbTastatur";
            this.cbTastatur.Size = new System.Drawing.Size(150, 22);
            this.cbTastatur.TabIndex = 32;
            this.cbTastatur.SelectedIndexChanged += new System.EventHandler(this.cbTastatur_SelectedIndexChanged);
            // 
            // lbBedingung
            // 
            this.lbBedingung.AutoSize = true;
            this.lbBedingung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbBedingung.Location = new System.Drawing.Point(628, 27);
            this.lbBedingung.Name = "lbBedingung";
            this.lbBedingung.Size = new System.Drawing.Size(64, 14);
            this.lbBedingung.TabIndex = 44;
            this.lbBedingung.Text = "Bedingung:";
            this.lbBedingung.MouseHover += new System.EventHandler(this.cbReferenz_MouseHover);
            this.lbBedingung.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cbReferenz_MouseHover);
            // 
            // cbBedingung
            // 
            this.cbBedingung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBedingung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbBedingung.FormattingEnabled = true;
            this.cbBedingung.Location = new System.Drawing.Point(700, 24);
            this.cbBedingung.Name = "cbBedingung";
            this.cbBedingung.Size = new System.Drawing.Size(245, 22);
            this.cbBedingung.TabIndex = 32;
            this.cbBedingung.SelectedIndexChanged += new System.EventHandler(this.cbBedingung_SelectedIndexChanged);
            // 
            // Auswahleintraege
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.cbBedingung);
            this.Controls.Add(this.checkBedingung);
            this.Controls.Add(this.lbTastatur);
            this.Controls.Add(this.cbTastatur);
            this.Controls.Add(this.lbBedingung);
            this.Controls.Add(this.cbFeld);
            this.Controls.Add(this.lbKopf);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.btVerschieben);
            this.Controls.Add(this.btZuletzt);
            this.Controls.Add(this.btTastatur);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeueTaste);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Auswahleintraege";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Auswahleintraege";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btSpeichern;
        private System.Windows.Forms.Button btNeueTaste;
        private System.Windows.Forms.Button btLeeren;
        private MyTextBox tbKurztext;
        private MyTextBox tbLangtext;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnNummer;
        private Resco.Controls.SmartGrid.Column columnLangtext;
        private Resco.Controls.SmartGrid.Column columnBedingung;
        private Resco.Controls.SmartGrid.Column columnKurztext;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private System.Windows.Forms.Button btAbbruch;
        private Resco.Controls.SmartGrid.Style style1;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;
        private System.Windows.Forms.ComboBox cbFeld;
        private System.Windows.Forms.Label lbKopf;
        private System.Windows.Forms.Button btVerschieben;
        private System.Windows.Forms.Button btTastatur;
        private System.Windows.Forms.ComboBox cbTastatur;
        private System.Windows.Forms.Button btZuletzt;
        private System.Windows.Forms.Label lbTastatur;
        private System.Windows.Forms.Label lbBedingung;
        private System.Windows.Forms.CheckBox checkBedingung;
        private System.Windows.Forms.ComboBox cbBedingung;
        private System.Windows.Forms.ComboBox cbReferenz;
    }
}
