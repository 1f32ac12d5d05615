// Small working replacement for Resco.Controls.ProgressBar and the namespace Resco.Controls.LayoutPanels
// (Resco MobileForms Toolkit; commercial, not served by any package registry). Own code, only what
// 004 calls: FormInit shows the loading progress with ProgressBar; FormPolter.cs imports LayoutPanels
// but uses nothing from it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.ProgressBar
{
	public enum ProgressBarBorderStyle { None = 0, Solid = 1 }

	/// <summary>Progress bar in BarColor with the text (e.g. "0%") in the middle.</summary>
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
	// Only holds the namespace that FormPolter.cs imports.
	internal static class Namensraum
	{
	}
}
