/*
 * Defines the application's styled controls: buttons, labels, on-screen keyboard keys, input
 * fields and a grid. A style number can be given as a plain int or as any of several enums, and
 * StyleValue's implicit conversions turn it into one value. StyleValue.Index clamps that value to
 * the length of a table on ClassAppBase.Aktuell, and each Style setter takes its font and colours
 * from that entry. When no application object exists, the setters only store the number.
 * ButtonKeyb paints itself from its ClassKey where one is set, then lets a parent FormKeyb draw
 * over it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;

namespace Sense
{
	#region Styles

	// The designers write the same style number under different names; each value is the index
	// into the colour and font tables of ClassAppBase (FontSizeButton[i] etc.).
	public enum BtnStyle { Ok = 0, Up = 1, Label = 1, Menu = 2, Tab = 3 }
	public enum MyButtonStyle { Style1 = 1, Style2 = 2, Vista = 0 }
	public enum ButtonKeybStyle { Style1 = 1 }
	public enum MyLabelStyle { Style1 = 1 }
	public enum Style { Normal = 0, Small = 1, ButtonGreen = 2 }

	/// <summary>
	/// Value of the Style property: a style number, assigned as a number or under one of the
	/// enum names the files use.
	/// </summary>
	public struct StyleValue
	{
		/// <summary>
		/// Raw style number; it may be negative or beyond any table, and Index clamps it when the
		/// number is used.
		/// </summary>
		public readonly int Wert;

		public StyleValue(int wert) { Wert = wert; }

		/// <summary>
		/// The conversions to and from int let a Style property take a plain number such as 0 and
		/// be read back as an index.
		/// </summary>
		public static implicit operator StyleValue(int i) { return new StyleValue(i); }
		public static implicit operator int(StyleValue s) { return s.Wert; }
		/// <summary>
		/// Each enum converts through its underlying value, so different names can give the same
		/// style; BtnStyle.Up and BtnStyle.Label both give 1.
		/// </summary>
		public static implicit operator StyleValue(BtnStyle s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(MyButtonStyle s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(ButtonKeybStyle s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(MyLabelStyle s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(Style s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(MyLabel.Styles s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(MyLabel.TypeLabel s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(MyLabel.LabelSunken s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(MyLabel.LabelStyle s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(ButtonKeyb.ButtonStyle s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(ButtonKeyb.TypeStyle s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(TextBoxMasked.TypeStyle s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(ButtonStyle s) { return new StyleValue((int)s); }
		public static implicit operator StyleValue(OutlookControlStyle s) { return new StyleValue((int)s); }

		/// <summary>Index into a table of length n (0 when out of range).</summary>
		internal int Index(int n)
		{
			// An out-of-range style falls back to entry 0 instead of throwing: with n = 3, Wert 2
			// gives 2, while Wert 3 or -1 gives 0.
			return Wert >= 0 && Wert < n ? Wert : 0;
		}
	}

	#endregion

	/// <summary>Button in the application's style; Active shows the selected state (e.g. tabs).</summary>
	public class MyButton : ImageButton, ISupportInitialize
	{
		/// <summary>
		/// Starts true, so a new button paints without the grey veil.
		/// </summary>
		private bool active = true;
		private StyleValue style;

		public MyButton()
		{
			BackColor = Color.Transparent;
		}

		public bool Active
		{
			get { return active; }
			set { active = value; Invalidate(); }
		}

		/// <summary>Style number: sets font and colours from the application's tables.</summary>
		public StyleValue Style
		{
			get { return style; }
			set
			{
				style = value;
				ClassAppBase app = ClassAppBase.Aktuell;
				// Without an application object only the number is stored, and nothing applies the
				// fonts later; the style must be set again once ClassAppBase.Aktuell exists.
				if (app == null) return;
				// The index is clamped to FontSizeButton only, but it also reads the other button
				// tables, so those must be at least as long.
				int i = value.Index(app.FontSizeButton.Length);
				Font = new Font(app.FontGeneral, app.FontSizeButton[i], app.FontStyleButton[i]);
				ForeColor = app.ForeColorButton[i];
				// An empty table entry keeps the current colour, which is Transparent from the
				// constructor.
				if (!app.BackColorButton[i].IsEmpty) BackColor = app.BackColorButton[i];
				if (!app.BackColorPressedButton[i].IsEmpty) PressedBackColor = app.BackColorPressedButton[i];
			}
		}

		// Designer: properties are set between BeginInit and EndInit; redraw afterwards.
		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// An inactive button is dimmed by a grey fill with alpha 90 of 255, drawn over the
			// normal painting.
			if (!active)
				using (Brush b = new SolidBrush(Color.FromArgb(90, Color.Gray)))
					e.Graphics.FillRectangle(b, ClientRectangle);
		}
	}

	/// <summary>Label in the application's style.</summary>
	public class MyLabel : ImageButton, ISupportInitialize
	{
		public enum Styles { Normal = 0, Bold = 1 }
		public enum TypeLabel { Normal = 0, Bold = 1 }
		public enum LabelSunken { None = 0, Down = 2 }
		public enum LabelStyle { Header = 0, Label = 1 }

		private StyleValue style;

		public MyLabel()
		{
			ButtonStyle = ButtonType.OutlookLabel;
			BorderStyle = Resco.Controls.RescoBorderStyle.None;
			BackColor = Color.Transparent;
			TabStop = false;
			// The label can be neither tabbed to nor clicked into focus.
			SetStyle(ControlStyles.Selectable, false);
			// The disabled colour starts equal to ForeColor, so a disabled label does not turn
			// grey.
			base.DisabledForeColor = ForeColor;
		}

		public MyLabel(ClassAppBase app)
			: this()
		{
		}

		/// <summary>
		/// Once DisabledForeColor has been set explicitly, later ForeColor changes no longer
		/// overwrite it.
		/// </summary>
		private bool disabledGesetzt;

		/// <summary>Text colour when disabled; unless set, the normal text colour (disabled labels stay readable).</summary>
		public new Color DisabledForeColor
		{
			get { return base.DisabledForeColor; }
			set { disabledGesetzt = true; base.DisabledForeColor = value; Invalidate(); }
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			// Keeps the disabled colour in step with ForeColor until it has been set explicitly.
			if (!disabledGesetzt) base.DisabledForeColor = ForeColor;
		}

		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		/// <summary>Style number: 0 header, 1 label, 2 light on dark.</summary>
		public StyleValue Style
		{
			get { return style; }
			set
			{
				style = value;
				ClassAppBase app = ClassAppBase.Aktuell;
				if (app == null) return;
				int i = value.Index(app.FontSizeLabel.Length);
				Font = new Font(app.FontGeneral, app.FontSizeLabel[i], app.FontStyleLabel[i]);
				ForeColor = app.ForeColorLabel[i];
				if (!app.BackColorLabel[i].IsEmpty) BackColor = app.BackColorLabel[i];
			}
		}
	}

	/// <summary>
	/// Key of the on-screen keyboard. It takes no focus, so that the input field keeps it.
	/// A key created by the form (Key set) draws itself from the values of its ClassKey.
	/// </summary>
	public class ButtonKeyb : Control, ISupportInitialize
	{
		/// <summary>
		/// Grün, Small and BtnSmall all map to style 1.
		/// </summary>
		public enum ButtonStyle { Smooth = 0, Grün = 1, Small = 1, BtnSmall = 1 }
		public enum TypeStyle { Control = 0 }

		/// <summary>
		/// pressed holds between mouse down and mouse up and swaps the gradient.
		/// </summary>
		private bool pressed, active = true;
		private StyleValue style;
		/// <summary>
		/// Null for a key placed on a form directly; such a key paints from its own BackColor,
		/// ForeColor and Font.
		/// </summary>
		internal ClassKey Key;

		public ButtonKeyb()
		{
			// ResizeRedraw repaints the whole key on resize, because the gradient, image and text
			// are laid out on the full size.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable | ControlStyles.StandardDoubleClick, false);
			TabStop = false;
			BackColor = Color.White;
		}

		public ButtonKeyb(ClassAppBase app)
			: this()
		{
		}

		public DialogResult DialogResult { get; set; }

		public bool Active
		{
			get { return active; }
			set { active = value; Invalidate(); }
		}

		public StyleValue Style
		{
			get { return style; }
			set
			{
				style = value;
				ClassAppBase app = ClassAppBase.Aktuell;
				if (app == null) return;
				int i = value.Index(app.FontSizeButton.Length);
				// Only the text colour comes from the button tables; the key keeps its font.
				ForeColor = app.ForeColorButton[i];
			}
		}

		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); pressed = true; Invalidate(); }
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); pressed = false; Invalidate(); }
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// r is inset by 1 pixel and made 3 pixels smaller, so the border from DrawRectangle,
			// which covers r.Width + 1 pixels, stays inside. For example, a width of 50 gives a
			// border from x = 1 to x = 49. Max(1, …) keeps the size positive on tiny controls.
			Rectangle r = new Rectangle(1, 1, Math.Max(1, Width - 3), Math.Max(1, Height - 3));
			// Uses the key's two colours, or else BackColor and a shade 10% darker.
			Color c1 = Key != null ? Key.BgrColor : BackColor, c2 = Key != null ? Key.BgrColor2 : ControlPaint.Dark(BackColor, 0.1f);
			if (c1.IsEmpty) c1 = Color.White;
			if (c2.IsEmpty) c2 = c1;
			// A pressed or inactive key shows the gradient reversed.
			if (pressed || !active) { Color t = c1; c1 = c2; c2 = t; }
			// The pixels outside r show the parent's background, or black when there is no parent.
			g.Clear(Parent != null ? Parent.BackColor : Color.Black);
			using (var b = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Width + 1, r.Height + 1), c1, c2, LinearGradientMode.Vertical))
				g.FillRectangle(b, r);
			using (var p = new Pen(Color.Gray))
				g.DrawRectangle(p, r);
			// The pressed icon is used only while pressed and only when it exists; otherwise the
			// normal icon is used.
			Image bild = Key == null ? null : pressed && Key.Icon_Pressed != null ? Key.Icon_Pressed : Key.Icon;
			// With FLAG_ICON set, the key shows only its image, and Text is not drawn.
			bool nurBild = Key != null && (Key.Flags & ClassKey.FLAG_ICON) != 0;
			if (bild != null)
			{
				// The image is scaled to at most r.Height - 4 pixels high, keeping its aspect
				// ratio. For example, a 64×32 image with r.Height 24 gets h = 20 and w = 40. An
				// image of height 0 gets width 0.
				int h = Math.Min(bild.Height, r.Height - 4), w = bild.Height > 0 ? bild.Width * h / bild.Height : 0;
				// The image is centred when there is no text or the key is icon-only; otherwise it
				// sits 4 pixels from the left and the text is centred over all of r.
				var ir = nurBild || string.IsNullOrEmpty(Text)
					? new Rectangle(r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h)
					: new Rectangle(r.X + 4, r.Y + (r.Height - h) / 2, w, h);
				g.DrawImage(bild, ir);
			}
			if (!nurBild && !string.IsNullOrEmpty(Text))
			{
				Color fore = Key != null && !Key.TextColor.IsEmpty ? Key.TextColor : ForeColor;
				// A disabled key uses grey text, overriding any key text colour.
				if (!Enabled) fore = SystemColors.GrayText;
				Font font = Key != null && Key.TextFont != null ? Key.TextFont : Font;
				TextRenderer.DrawText(g, Text, font, r, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
			}
			var form = Parent as FormKeyb;
			// Drawn last, so whatever the form paints over its keys appears on top.
			if (form != null) form.TasteUebermalen(this, g);
		}
	}

	/// <summary>Input field with a style and a text colour for the disabled state.</summary>
	public class TextBoxMasked : TouchTextBox
	{
		public enum TypeStyle { Numeric = 0 }

		private StyleValue style;
		private Color disabledForeColor = Color.Empty;

		/// <summary>Style number: font and colours from the application's text box tables.</summary>
		public StyleValue Style
		{
			get { return style; }
			set
			{
				style = value;
				ClassAppBase app = ClassAppBase.Aktuell;
				if (app == null) return;
				int i = value.Index(app.FontSizeTextBox.Length);
				Font = new Font(app.FontGeneral, app.FontSizeTextBox[i], app.FontStyleTextBox[i]);
				ForeColor = app.ForeColorTextBox[i];
				// Only a fully opaque table colour is applied; an entry with alpha below 255,
				// including Color.Empty, keeps the box's current colour.
				if (app.BackColorTextBox[i].A == 255) BackColor = app.BackColorTextBox[i];
			}
		}

		public Color DisabledForeColor
		{
			get { return disabledForeColor; }
			set { disabledForeColor = value; }
		}

		/// <summary>Writes a value as text; TextBoxDb also writes it to the field.</summary>
		public virtual void SetValue(object o)
		{
			// Invariant culture makes 3.5 appear as "3.5" whatever the device locale; null gives
			// empty text.
			Text = o == null ? "" : Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	/// <summary>Grid with the application's prepared styles (header, totals, selection).</summary>
	public class MyGrid : Resco.Controls.SmartGrid.SmartGrid
	{
		/// <summary>
		/// Each of these is also registered in Styles by NeuerStil; the fields give direct access
		/// to them.
		/// </summary>
		public Resco.Controls.SmartGrid.Style SummeStyle, SummeStyle1, SummeStyle2, SummeStyle3, SummeStyle4, LosblattStyle, RedStyle, SelektionStyle;
		/// <summary>true while a double click is being handled.</summary>
		public bool bDblClick;

		public MyGrid()
		{
			ClassAppBase app = ClassAppBase.Aktuell;
			// Without an application object the grid falls back to Tahoma.
			string font = app != null ? app.FontGeneral : "Tahoma";
			HeaderStyle = NeuerStil("HeaderStyle", new Font(font, 10F, FontStyle.Bold), Color.White, Color.Black);
			SummeStyle = NeuerStil("SummeStyle", new Font(font, 10F, FontStyle.Bold), Color.Black, Color.LightGray);
			// The four totals levels grow darker from SummeStyle1 to SummeStyle4, and the last has
			// white text.
			SummeStyle1 = NeuerStil("SummeStyle1", new Font(font, 10F, FontStyle.Bold), Color.Black, Color.FromArgb(255, 235, 205));
			SummeStyle2 = NeuerStil("SummeStyle2", new Font(font, 10F, FontStyle.Bold), Color.Black, Color.FromArgb(255, 222, 173));
			SummeStyle3 = NeuerStil("SummeStyle3", new Font(font, 10F, FontStyle.Bold), Color.Black, Color.FromArgb(244, 164, 96));
			SummeStyle4 = NeuerStil("SummeStyle4", new Font(font, 10F, FontStyle.Bold), Color.White, Color.FromArgb(205, 133, 63));
			LosblattStyle = NeuerStil("LosblattStyle", new Font(font, 10F, FontStyle.Italic), Color.DarkBlue, Color.White);
			RedStyle = NeuerStil("RedStyle", new Font(font, 10F, FontStyle.Regular), Color.Red, Color.White);
			SelektionStyle = NeuerStil("SelektionStyle", new Font(font, 10F, FontStyle.Bold), Color.White, Color.DarkGreen);
		}

		public MyGrid(ClassAppBase app)
			: this()
		{
		}

		/// <summary>
		/// Adds the style to the grid's Styles under name and returns it; each MyGrid construction
		/// adds nine styles this way.
		/// </summary>
		private Resco.Controls.SmartGrid.Style NeuerStil(string name, Font font, Color fore, Color back)
		{
			var s = new Resco.Controls.SmartGrid.Style { Name = name, Font = font, ForeColor = fore, BackColor = back };
			Styles.Add(s);
			return s;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			// While the base handler runs, handlers it calls see bDblClick as true; finally resets
			// it even if a handler throws.
			bDblClick = true;
			try { base.OnDoubleClick(e); }
			finally { bDblClick = false; }
		}
	}
}
