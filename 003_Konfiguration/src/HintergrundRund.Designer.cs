namespace Konfiguration {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class HintergrundRund : Form {

        protected override void Dispose(bool disposing) {
            if(disposing && (this.components != null)) {
                this.components.Dispose();
                }
            base.Dispose(disposing);
            }
        private void InitializeComponent() {
            this.cbHintergrundfarbe = new System.Windows.Forms.ComboBox();
            this.lbHintergrundfarbe = new System.Windows.Forms.Label();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbHintergrundfarbe
            // 
            this.cbHintergrundfarbe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbHintergrundfarbe.FormattingEnabled = true;
            this.cbHintergrundfarbe.Location = new System.Drawing.Point(125, 24);
            this.cbHintergrundfarbe.Name = "cbHintergrundfarbe";
            this.cbHintergrundfarbe.Size = new System.Drawing.Size(121, 22);
            this.cbHintergrundfarbe.TabIndex = 16;
            this.cbHintergrundfarbe.SelectedIndexChanged += new System.EventHandler(this.cbHintergrundfarbe_SelectedIndexChanged);
            // 
            // lbHintergrundfarbe
            // 
            this.lbHintergrundfarbe.AutoSize = true;
            this.lbHintergrundfarbe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbHintergrundfarbe.Location = new System.Drawing.Point(15, 27);
            this.lbHintergrundfarbe.Name = "lbHintergrundfarbe";
            this.lbHintergrundfarbe.Size = new System.Drawing.Size(104, 14);
            this.lbHintergrundfarbe.TabIndex = 15;
            this.lbHintergrundfarbe.Text = "Hintergrundfarbe:";
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(143, 263);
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
            this.btAbbruch.Location = new System.Drawing.Point(10, 263);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(115, 44);
            this.btAbbruch.TabIndex = 18;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // HintergrundRund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(270, 319);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.cbHintergrundfarbe);
            this.Controls.Add(this.lbHintergrundfarbe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "HintergrundRund";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rundholz - Hintergrund";
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        private ComboBox cbHintergrundfarbe;

        private Label lbHintergrundfarbe;

        private Button btSpeichern;
        private Button btAbbruch;
        private IContainer components = null;
        }
    }
