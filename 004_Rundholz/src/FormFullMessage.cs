using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
    /// <summary>
    /// Message over the active form while a longer job runs (backup ...).
    /// Not modal: the caller works on and closes it with HideFullMessage.
    /// </summary>
    public class FormFullMessage : Form
    {
        private ClassAppBase app;
        private Label lbText;

        public FormFullMessage(ClassAppBase app)
        {
            this.app = app;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbText.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lbText.ForeColor = System.Drawing.Color.White;
            this.lbText.Name = "lbText";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormFullMessage
            // 
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(600, 200);
            this.Controls.Add(this.lbText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFullMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the text over owner (without owner in the middle of the screen).
        /// </summary>
        public void Show(Form owner, string text)
        {
            lbText.Text = text;
            Rectangle r = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            Size = new Size(r.Width, System.Math.Min(r.Height, 200));
            Location = new Point(r.Left, r.Top + (r.Height - Height) / 2);
            TopMost = true;
            Show();
            Refresh();
        }

        public void HideFullMessage()
        {
            Hide();
            Dispose();
        }
    }
}
