// Small working replacement for Resco.Controls.CommonControls (Resco MobileForms Toolkit; commercial,
// not served by any package registry). Own code, only the members that 004 and Sense call:
// TouchTextBox is a TextBox (base of Sense.TextBoxMasked/TextBoxDb), TouchCheckBox a check box
// with a settable box size for use by finger.
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.CommonControls
{
	public class TouchTextBox : TextBox
	{
	}

	public class TouchCheckBox : CheckBox
	{
		Size checkBoxSize;

		/// <summary>Size of the drawn box; empty = normal check box.</summary>
		public Size CheckBoxSize
		{
			get { return checkBoxSize; }
			set { checkBoxSize = value; SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, !value.IsEmpty); Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (checkBoxSize.IsEmpty) { base.OnPaint(e); return; }
			Graphics g = e.Graphics;
			g.Clear(BackColor.A == 0 && Parent != null ? Parent.BackColor : BackColor);
			int s = System.Math.Min(checkBoxSize.Height, ClientSize.Height);
			Rectangle box = new Rectangle(0, (ClientSize.Height - s) / 2, System.Math.Min(checkBoxSize.Width, ClientSize.Width), s);
			ControlPaint.DrawCheckBox(g, box, (Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive));
			if (!string.IsNullOrEmpty(Text))
				TextRenderer.DrawText(g, Text, Font, new Rectangle(box.Right + 4, 0, ClientSize.Width - box.Right - 4, ClientSize.Height), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}
}
