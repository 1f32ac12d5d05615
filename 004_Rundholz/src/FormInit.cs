/*
 * Shows a startup screen with a title, three wood images, a background area, a logo box, a status
 * label and a progress bar. InitializeComponent creates the controls with fixed designer values.
 * The constructor then overwrites their bounds and fonts, scaled by the app's factors, for
 * landscape or portrait. Callers report progress through the public label and Inc.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.ProgressBar;
using ProgressBar = Resco.Controls.ProgressBar.ProgressBar;

namespace Rundholz
{
	public class FormInit : Form
	{
		private IContainer components = null;

		/// <summary>
		/// Public, so code outside the form can set the bar's range and text while startup work
		/// runs.
		/// </summary>
		public ProgressBar progressBar1;

		public Label lbProgress;

		private Sense.MyLabel lbSfo;

		private PictureBox pictureBoxIxrira;

		public PictureBox pictureBoxHolz1;

		public PictureBox pictureBoxHolz2;

		public PictureBox pictureBoxHolz3;

		public PictureBox pictureBoxLogo;

		public PictureBox pictureBoxBack;

		public FormInit(App app)
		{
			// Must run first, because every later line reads or changes controls that this call
			// creates.
			this.InitializeComponent();
			// Replaces the designer title with a configured string, passing the designer text as
			// the second argument.
			this.lbSfo.Text = Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG");
			base.Size = new Size(app.iWidth, app.iHeight);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.pictureBoxIxrira.Image = Properties.Resources.Ixrira;
			this.pictureBoxHolz1.Image = Properties.Resources.Schichtholz;
			this.pictureBoxHolz2.Image = Properties.Resources.Rundholz;
			this.pictureBoxHolz3.Image = Properties.Resources.Sektionsvermessung;
			// The landscape layout uses a reference width of 1024, the width of pictureBoxBack.
			// The portrait layout uses 600. Each value is multiplied by the app's factor and
			// truncated to int.
			if (app.orientation == Sense.ClassAppBase.Orientation.Landscape)
			{
				// Example: with fFactorX 0.5, 739 gives x = 369 (369.5 truncated) and 280 gives a
				// width of 140.
				this.pictureBoxIxrira.Bounds = new Rectangle((int)(app.fFactorX * 739f), (int)(app.fFactorY * 5f), (int)(app.fFactorX * 280f), (int)(app.fFactorY * 67f));
				this.lbSfo.Bounds = new Rectangle((int)(app.fFactorX * 10f), (int)(app.fFactorY * 10f), (int)(app.fFactorX * 700f), (int)(app.fFactorY * 50f));
				this.pictureBoxHolz1.Bounds = new Rectangle((int)(app.fFactorX * 106f), (int)(app.fFactorY * 200f), (int)(app.fFactorX * 200f), (int)(app.fFactorY * 200f));
				this.pictureBoxHolz2.Bounds = new Rectangle((int)(app.fFactorX * 412f), (int)(app.fFactorY * 200f), (int)(app.fFactorX * 200f), (int)(app.fFactorY * 200f));
				this.pictureBoxHolz3.Bounds = new Rectangle((int)(app.fFactorX * 718f), (int)(app.fFactorY * 200f), (int)(app.fFactorX * 200f), (int)(app.fFactorY * 200f));
				this.pictureBoxBack.Bounds = new Rectangle((int)(app.fFactorX * 0f), (int)(app.fFactorY * 100f), (int)(app.fFactorX * 1024f), (int)(app.fFactorY * 400f));
				// In landscape the logo box has exactly the same bounds as pictureBoxHolz2.
				this.pictureBoxLogo.Bounds = new Rectangle((int)(app.fFactorX * 412f), (int)(app.fFactorY * 200f), (int)(app.fFactorX * 200f), (int)(app.fFactorY * 200f));
				this.lbProgress.Bounds = new Rectangle((int)(app.fFactorX * 600f), (int)(app.fFactorY * 506f), (int)(app.fFactorX * 400f), (int)(app.fFactorY * 30f));
				this.progressBar1.Bounds = new Rectangle((int)(app.fFactorX * 600f), (int)(app.fFactorY * 536f), (int)(app.fFactorX * 400f), (int)(app.fFactorY * 40f));
				this.lbSfo.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			}
			else
			{
				this.pictureBoxIxrira.Bounds = new Rectangle((int)(app.fFactorX * 5f), (int)(app.fFactorY * 5f), (int)(app.fFactorX * 280f), (int)(app.fFactorY * 67f));
				this.lbSfo.Bounds = new Rectangle((int)(app.fFactorX * 0f), (int)(app.fFactorY * 100f), (int)(app.fFactorX * 600f), (int)(app.fFactorY * 200f));
				this.pictureBoxHolz1.Bounds = new Rectangle((int)(app.fFactorX * 35f), (int)(app.fFactorY * 500f), (int)(app.fFactorX * 150f), (int)(app.fFactorY * 150f));
				this.pictureBoxHolz2.Bounds = new Rectangle((int)(app.fFactorX * 225f), (int)(app.fFactorY * 500f), (int)(app.fFactorX * 150f), (int)(app.fFactorY * 150f));
				this.pictureBoxHolz3.Bounds = new Rectangle((int)(app.fFactorX * 415f), (int)(app.fFactorY * 500f), (int)(app.fFactorX * 150f), (int)(app.fFactorY * 150f));
				this.pictureBoxBack.Bounds = new Rectangle((int)(app.fFactorX * 0f), (int)(app.fFactorY * 270f), (int)(app.fFactorX * 600f), (int)(app.fFactorY * 630f));
				this.pictureBoxLogo.Bounds = new Rectangle((int)(app.fFactorX * 175f), (int)(app.fFactorY * 450f), (int)(app.fFactorX * 250f), (int)(app.fFactorY * 250f));
				this.lbProgress.Bounds = new Rectangle((int)(app.fFactorX * 30f), (int)(app.fFactorY * 924f), (int)(app.fFactorX * 540f), (int)(app.fFactorY * 40f));
				this.progressBar1.Bounds = new Rectangle((int)(app.fFactorX * 30f), (int)(app.fFactorY * 964f), (int)(app.fFactorX * 540f), (int)(app.fFactorY * 50f));
				this.lbSfo.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
			}
			// Font sizes scale like the bounds. For example, fFactorFont 1.5 makes the title 45 pt
			// and the status label 22.5 pt.
			this.lbSfo.Font = new Font(app.FontGeneral, 30f * app.fFactorFont, FontStyle.Bold);
			this.lbProgress.Font = new Font(app.FontGeneral, 15f * app.fFactorFont, FontStyle.Regular);
			// Clears the designer placeholder text "myLabel1" before any progress is shown.
			this.lbProgress.Text = "";
			this.progressBar1.BorderStyle = ProgressBarBorderStyle.None;
			base.Icon = app.icon;
		}

		/// <summary>
		/// Advances the bar by one step. The caller must have set a Maximum large enough for the
		/// steps it makes.
		/// </summary>
		public void Inc()
		{
			this.progressBar1.Value++;
			// Handles pending window messages so the bar repaints while the caller keeps the UI
			// thread busy.
			System.Windows.Forms.Application.DoEvents();
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit Dispose, not from the
			// finalizer path.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pictureBoxIxrira = new PictureBox();
			this.pictureBoxHolz1 = new PictureBox();
			this.pictureBoxHolz2 = new PictureBox();
			this.pictureBoxHolz3 = new PictureBox();
			this.pictureBoxLogo = new PictureBox();
			this.pictureBoxBack = new PictureBox();
			this.progressBar1 = new ProgressBar();
			this.lbSfo = new Sense.MyLabel();
			this.lbProgress = new Label();
			base.SuspendLayout();
			this.pictureBoxIxrira.Location = new Point(12, 12);
			this.pictureBoxIxrira.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxIxrira.Name = "pictureBoxIxrira";
			this.pictureBoxIxrira.Size = new Size(684, 497);
			this.pictureBoxIxrira.TabIndex = 13;
			this.pictureBoxIxrira.TabStop = false;
			this.pictureBoxHolz1.Location = new Point(12, 12);
			this.pictureBoxHolz1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxHolz1.Name = "pictureBoxHolz1";
			this.pictureBoxHolz1.Size = new Size(684, 497);
			this.pictureBoxHolz1.TabIndex = 13;
			this.pictureBoxHolz1.TabStop = false;
			this.pictureBoxHolz2.Location = new Point(12, 12);
			this.pictureBoxHolz2.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxHolz2.Name = "pictureBoxHolz2";
			this.pictureBoxHolz2.Size = new Size(684, 497);
			this.pictureBoxHolz2.TabIndex = 13;
			this.pictureBoxHolz2.TabStop = false;
			this.pictureBoxHolz3.Location = new Point(12, 12);
			this.pictureBoxHolz3.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxHolz3.Name = "pictureBoxHolz3";
			this.pictureBoxHolz3.Size = new Size(684, 497);
			this.pictureBoxHolz3.TabIndex = 13;
			this.pictureBoxHolz3.TabStop = false;
			this.pictureBoxLogo.Location = new Point(12, 12);
			this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new Size(684, 497);
			this.pictureBoxLogo.TabIndex = 13;
			this.pictureBoxLogo.TabStop = false;
			this.pictureBoxBack.Location = new Point(12, 12);
			this.pictureBoxBack.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxBack.Name = "pictureBoxBack";
			this.pictureBoxBack.Size = new Size(684, 497);
			this.pictureBoxBack.TabIndex = 13;
			this.pictureBoxBack.TabStop = false;
			this.progressBar1.Location = new Point(383, 443);
			this.progressBar1.BarColor = Color.FromArgb(81, 87, 89);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(235, 36);
			this.progressBar1.TabIndex = 0;
			this.progressBar1.Text = "0%";
			this.lbSfo.Font = new Font("Tahoma", 16f, FontStyle.Bold);
			this.lbSfo.PressedForeColor = Color.White;
			this.lbSfo.DisabledForeColor = Color.White;
			this.lbSfo.ForeColor = Color.White;
			this.lbSfo.Location = new Point(44, 35);
			this.lbSfo.Name = "lbSfo";
			this.lbSfo.Size = new Size(444, 33);
			this.lbSfo.TabIndex = 2;
			this.lbSfo.Text = "Mobile Rundholz-NG";
			this.lbProgress.Font = new Font("Tahoma", 12f, FontStyle.Bold);
			this.lbProgress.ForeColor = Color.White;
			this.lbProgress.Location = new Point(383, 416);
			this.lbProgress.Name = "lbProgress";
			this.lbProgress.Size = new Size(235, 21);
			this.lbProgress.TabIndex = 1;
			this.lbProgress.Text = "myLabel1";
			base.BackColor = Color.FromArgb(208, 115, 46);
			base.ClientSize = new Size(671, 500);
			base.Controls.Add(this.pictureBoxIxrira);
			base.Controls.Add(this.pictureBoxHolz1);
			base.Controls.Add(this.pictureBoxHolz2);
			base.Controls.Add(this.pictureBoxHolz3);
			base.Controls.Add(this.pictureBoxLogo);
			base.Controls.Add(this.pictureBoxBack);
			base.Controls.Add(this.lbSfo);
			base.Controls.Add(this.lbProgress);
			base.Controls.Add(this.progressBar1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "FormInit";
			base.ResumeLayout(false);
		}
	}
}
