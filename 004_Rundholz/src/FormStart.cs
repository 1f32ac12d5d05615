/*
 * Borderless, centered splash form, not shown in the taskbar, whose single label fills the window
 * with white bold start text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Rundholz
{
    /// <summary>
    /// Splash screen while the settings are read (before FormInit); label1 shows the start text.
    /// </summary>
    public class FormStart : Form
    {
        public Label label1;

        public FormStart()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.label1.Text = "Mobile Rundholz-NG wird gestartet...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormStart
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0xD0, 0x73, 0x2E);
            this.ClientSize = new System.Drawing.Size(400, 150);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormStart";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mobile Rundholz-NG";
            this.ResumeLayout(false);
        }
    }
}
