namespace Konfiguration
{
    partial class AuswahlTopleiste
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btSpeichern = new System.Windows.Forms.Button();
            this.cbSchliessen = new System.Windows.Forms.CheckBox();
            this.lbSchliessen = new System.Windows.Forms.Label();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(159, 122);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(115, 44);
            this.btSpeichern.TabIndex = 2;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // cbSchliessen
            // 
            this.cbSchliessen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSchliessen.Location = new System.Drawing.Point(198, 38);
            this.cbSchliessen.Name = "cbSchliessen";
            this.cbSchliessen.Size = new System.Drawing.Size(57, 22);
            this.cbSchliessen.TabIndex = 31;
            this.cbSchliessen.CheckedChanged += new System.EventHandler(this.cbSchliessen_CheckedChanged);
            // 
            // lbSchliessen
            // 
            this.lbSchliessen.AutoSize = true;
            this.lbSchliessen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSchliessen.Location = new System.Drawing.Point(21, 41);
            this.lbSchliessen.Name = "lbSchliessen";
            this.lbSchliessen.Size = new System.Drawing.Size(106, 14);
            this.lbSchliessen.TabIndex = 30;
            this.lbSchliessen.Text = "Anzeige Schließen";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(28, 122);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(115, 44);
            this.btAbbruch.TabIndex = 16;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // AuswahlTopleiste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(310, 195);
            this.Controls.Add(this.cbSchliessen);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.lbSchliessen);
            this.Controls.Add(this.btSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "AuswahlTopleiste";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Auswahl - Topleiste";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btSpeichern;
        private System.Windows.Forms.CheckBox cbSchliessen;
        private System.Windows.Forms.Label lbSchliessen;
        private System.Windows.Forms.Button btAbbruch;
    }
}
