using System.Windows.Forms;

namespace Konfiguration
{
    /// <summary>
    /// Source of the condition field in the pile data: OK = header data (list), Yes = lot data,
    /// No = the pile's own data, Cancel = cancel.
    /// </summary>
    public class BedingungenPolter : Form
    {
        private Label lbText;
        private Button btKopf;
        private Button btLos;
        private Button btPolter;
        private Button btAbbruch;

        public BedingungenPolter()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void InitializeComponent()
        {
            this.lbText = new System.Windows.Forms.Label();
            this.btKopf = new System.Windows.Forms.Button();
            this.btLos = new System.Windows.Forms.Button();
            this.btPolter = new System.Windows.Forms.Button();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbText.Location = new System.Drawing.Point(12, 12);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(436, 30);
            this.lbText.TabIndex = 0;
            this.lbText.Text = "Bedingungsfeld aus:";
            // 
            // btKopf
            // 
            this.btKopf.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKopf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btKopf.Location = new System.Drawing.Point(12, 50);
            this.btKopf.Name = "btKopf";
            this.btKopf.Size = new System.Drawing.Size(100, 50);
            this.btKopf.TabIndex = 1;
            this.btKopf.Text = "Kopfdaten";
            this.btKopf.UseVisualStyleBackColor = true;
            // 
            // btLos
            // 
            this.btLos.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btLos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLos.Location = new System.Drawing.Point(124, 50);
            this.btLos.Name = "btLos";
            this.btLos.Size = new System.Drawing.Size(100, 50);
            this.btLos.TabIndex = 2;
            this.btLos.Text = "Losdaten";
            this.btLos.UseVisualStyleBackColor = true;
            // 
            // btPolter
            // 
            this.btPolter.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btPolter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btPolter.Location = new System.Drawing.Point(236, 50);
            this.btPolter.Name = "btPolter";
            this.btPolter.Size = new System.Drawing.Size(100, 50);
            this.btPolter.TabIndex = 3;
            this.btPolter.Text = "Polterdaten";
            this.btPolter.UseVisualStyleBackColor = true;
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(348, 50);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(100, 50);
            this.btAbbruch.TabIndex = 4;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            // 
            // BedingungenPolter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(460, 112);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.btKopf);
            this.Controls.Add(this.btLos);
            this.Controls.Add(this.btPolter);
            this.Controls.Add(this.btAbbruch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BedingungenPolter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Bedingung";
            this.ResumeLayout(false);
        }
    }
}
