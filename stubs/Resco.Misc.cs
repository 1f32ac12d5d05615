// Kleiner funktionierender Ersatz für Resco.Controls.ProgressBar und den Namensraum Resco.Controls.LayoutPanels
// (Resco MobileForms Toolkit, kommerziell, von keinem Paketverzeichnis angeboten). Eigener Code, nur was
// 004 aufruft: FormInit zeigt den Ladefortschritt mit ProgressBar; FormPolter.cs importiert LayoutPanels,
// benutzt daraus aber nichts.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.ProgressBar
{
	public enum ProgressBarBorderStyle { None = 0, Solid = 1 }

	/// <summary>Fortschrittsbalken in BarColor mit dem Text (z. B. "0%") in der Mitte.</summary>
	public class ProgressBar : Control
	{
		int value, minimum, maximum = 100;
		ProgressBarBorderStyle borderStyle = ProgressBarBorderStyle.Solid;

		public ProgressBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BarColor = SystemColors.Highlight;
		}

		public Color BarColor { get; set; }
		public ProgressBarBorderStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
		public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
		public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
		public int Value
		{
			get { return value; }
			set { this.value = Math.Max(minimum, Math.Min(maximum, value)); Invalidate(); Update(); }
		}

		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			int span = maximum - minimum;
			int w = span <= 0 ? 0 : (int)((long)ClientSize.Width * (value - minimum) / span);
			using (Brush b = new SolidBrush(BarColor)) g.FillRectangle(b, 0, 0, w, ClientSize.Height);
			TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			if (borderStyle != ProgressBarBorderStyle.None) ControlPaint.DrawBorder(g, ClientRectangle, ForeColor, ButtonBorderStyle.Solid);
		}
	}
}

namespace Resco.Controls.LayoutPanels
{
	// Hält nur den Namensraum, den FormPolter.cs importiert.
	internal static class Namensraum
	{
	}
}
