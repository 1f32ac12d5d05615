using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sense
{
	/// <summary>
	/// A key of the on-screen keyboard. Its position is relative to the keyboard (negative Top =
	/// key hidden). Text1 is the caption (Text2 the one with shift), Control the name of the
	/// control or command the key triggers, Jump the input field it jumps to, Index the position
	/// in the keyboard's value list (-1 = none).
	/// </summary>
	public class ClassKey : ICloneable
	{
		/// <summary>Flag: the key shows only its image.</summary>
		public const int FLAG_ICON = 0x2000;
		/// <summary>Flag: shift key.</summary>
		public const int FLAG_SHIFT = 0x4000;

		public int Left, Top, Width, Height;
		public string Text1, Text2, Control, Jump;
		public int Flags;
		public int Index = -1;
		public int IndexText = -1;
		public Font TextFont;
		public Color TextColor = Color.Black, BgrColor = Color.White, BgrColor2 = Color.LightGray;
		public Bitmap Icon, Icon_Pressed;

		public ClassKey(int left, int top, int width, int height, int index, int flags)
		{
			Left = left; Top = top; Width = width; Height = height;
			Index = index; Flags = flags;
		}

		public ClassKey(int left, int top, int width, int height, int index, int flags, Font font, Color textColor, Color bgrColor, Color bgrColor2)
			: this(left, top, width, height, index, flags)
		{
			TextFont = font; TextColor = textColor; BgrColor = bgrColor; BgrColor2 = bgrColor2;
		}

		public ClassKey(int left, int top, int width, int height, string text1, string text2, int flags, params Bitmap[] icons)
			: this(left, top, width, height, -1, flags)
		{
			Text1 = text1; Text2 = text2;
			SetIcons(icons);
		}

		public ClassKey(int left, int top, int width, int height, string text1, string text2, int flags, Font font, Color textColor, Color bgrColor, Color bgrColor2, params Bitmap[] icons)
			: this(left, top, width, height, -1, flags, font, textColor, bgrColor, bgrColor2)
		{
			Text1 = text1; Text2 = text2;
			SetIcons(icons);
		}

		public ClassKey(int left, int top, int width, int height, string text, string control, string jump, int flags, params Bitmap[] icons)
			: this(left, top, width, height, -1, flags)
		{
			Text1 = text; Control = control; Jump = jump;
			SetIcons(icons);
		}

		public ClassKey(int left, int top, int width, int height, string text, string control, string jump, int flags, Font font, Color textColor, Color bgrColor, Color bgrColor2, params Bitmap[] icons)
			: this(left, top, width, height, -1, flags, font, textColor, bgrColor, bgrColor2)
		{
			Text1 = text; Control = control; Jump = jump;
			SetIcons(icons);
		}

		private void SetIcons(Bitmap[] icons)
		{
			if (icons == null || icons.Length == 0) return;
			Icon = icons[0];
			Icon_Pressed = icons.Length > 1 ? icons[1] : icons[0];
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// On-screen keyboard: a rectangle with keys on the form. A keyboard with a value list shows
	/// text_array page by page on its value keys (Index > -1) and, when one is pressed, writes the
	/// matching value (value_text_array or value_long_array) into the field EditBox.
	/// The following keyboard (next) is shown together with it.
	/// </summary>
	public class ClassKeyboard
	{
		public ClassKey[] keys;
		public int Left, Top, Width, Height;
		public string[] text_array, value_text_array;
		public long[] value_long_array;
		public string EditBox;
		public int page_length, tot_pages, act_page = 1;
		/// <summary>IndexText of the key pressed last (-1 = none).</summary>
		public int IndexText = -1;
		public ClassKeyboard Next;
		public bool bShift;

		private readonly ClassAppBase app;
		private readonly Dictionary<FormKeyb, Control[]> tasten = new Dictionary<FormKeyb, Control[]>();

		public ClassKeyboard(ClassAppBase app, float left, float top, float width, float height, ClassKey[] keys, ClassKeyboard next)
		{
			this.app = app;
			Left = (int)left; Top = (int)top; Width = (int)width; Height = (int)height;
			this.keys = keys ?? new ClassKey[0];
			Next = next;
		}

		public ClassKeyboard(ClassAppBase app, float left, float top, float width, float height, ClassKey[] keys, Array texts, Array values, string editBox, int pageLength, int totPages, ClassKeyboard next)
			: this(app, left, top, width, height, keys, next)
		{
			text_array = texts as string[];
			value_text_array = values as string[];
			value_long_array = values as long[];
			EditBox = editBox;
			page_length = pageLength;
			tot_pages = totPages;
		}

		/// <summary>Text of a value key on the current page.</summary>
		private string WerteText(ClassKey k)
		{
			if (k.Index < 0 || text_array == null) return k.Text1;
			int i = (Math.Max(act_page, 1) - 1) * page_length + k.Index;
			return i < text_array.Length ? text_array[i] : "";
		}

		/// <summary>Shown text of a key (Text2 with shift).</summary>
		internal string TastenText(ClassKey k)
		{
			if (k.Index > -1) return WerteText(k);
			if (bShift && !string.IsNullOrEmpty(k.Text2) && k.Control == null) return k.Text2;
			return k.Text1;
		}

		/// <summary>Shows the keyboard (and the keyboards following it) on the form.</summary>
		internal void Show(FormKeyb form, List<ClassKeyboard> gezeigt)
		{
			if (gezeigt.Contains(this)) return;
			// The first keyboard hides the form's keys; only what a shown key places stays visible.
			if (gezeigt.Count == 0) FormTastenAusblenden(form);
			gezeigt.Add(this);
			for (int i = 0; i < keys.Length; i++) Refresh(i, form);
			if (Next != null) Next.Show(form, gezeigt);
		}

		private static void FormTastenAusblenden(Control c)
		{
			foreach (Control t in c.Controls)
			{
				var bt = t as ButtonKeyb;
				if (bt == null) FormTastenAusblenden(t);
				else if (bt.Key == null) bt.Visible = false;
			}
		}

		/// <summary>Hides this keyboard's keys on the form.</summary>
		internal void Hide(FormKeyb form)
		{
			Control[] c;
			if (!tasten.TryGetValue(form, out c)) return;
			foreach (Control t in c)
				if (t != null) t.Visible = false;
		}

		/// <summary>Resets only the texts of the value keys (after text_array or act_page changed).</summary>
		internal void TexteAuffrischen(FormKeyb form)
		{
			Control[] c;
			if (!tasten.TryGetValue(form, out c)) return;
			for (int i = 0; i < c.Length && i < keys.Length; i++)
			{
				var bt = c[i] as ButtonKeyb;
				if (bt != null && keys[i] != null && bt.Key == keys[i] && keys[i].Index > -1 && (keys[i].Flags & ClassKey.FLAG_ICON) == 0)
					bt.Text = TastenText(keys[i]) ?? "";
			}
		}

		/// <summary>Redraws the key i on the form (position, text, visibility).</summary>
		public void Refresh(int i, FormKeyb form)
		{
			if (form == null || i < 0 || i >= keys.Length || keys[i] == null) return;
			Control[] c;
			if (!tasten.TryGetValue(form, out c) || c.Length != keys.Length)
			{
				var neu = new Control[keys.Length];
				if (c != null) Array.Copy(c, neu, Math.Min(c.Length, neu.Length));
				tasten[form] = c = neu;
			}
			ClassKey k = keys[i];
			var eigene = c[i] as ButtonKeyb;
			if (eigene != null && eigene.Key == null && eigene.Name != k.Control)
			{
				// The key now names another control.
				eigene.Visible = false;
				c[i] = null;
			}
			if (c[i] == null) c[i] = form.TasteAnlegen(this, k);
			Control t = c[i];
			if (!form.IsKeyboardShown(this))
			{
				// The shown keyboard may place a key of the form: such a key stays as it is.
				if (!(t is ButtonKeyb) || ((ButtonKeyb)t).Key != null) t.Visible = false;
				return;
			}
			float fx = app != null ? app.fFactorX : 1, fy = app != null ? app.fFactorY : 1;
			t.Bounds = new Rectangle((int)((Left + k.Left) * fx), (int)((Top + Math.Abs(k.Top)) * fy), (int)(k.Width * fx), (int)(k.Height * fy));
			var bt = t as ButtonKeyb;
			if (bt != null && bt.Key == k)
				bt.Text = (k.Flags & ClassKey.FLAG_ICON) != 0 ? "" : TastenText(k) ?? "";
			else if (bt != null && !string.IsNullOrEmpty(k.Text1))
				bt.Text = TastenText(k);
			t.Invalidate();
			t.Visible = k.Top >= 0 && k.Width > 0 && k.Height > 0;
			if (!t.Visible) return;
			t.BringToFront();
			// The keyboard lies on the form: an input field the form lays over a key stays in front of it.
			foreach (Control feld in form.Controls)
				if (feld is TextBox && feld.Visible && feld.Bounds.IntersectsWith(t.Bounds)) feld.BringToFront();
		}

		/// <summary>A key without its own control was pressed.</summary>
		internal void KeyPressed(FormKeyb form, ClassKey k)
		{
			if (app != null) app.PlayKeyboard();
			IndexText = k.IndexText;
			if (k.Index > -1)
			{
				WertEintragen(form, k);
				return;
			}
			if (k.Control == "page_up" || k.Control == "page_down")
			{
				act_page += k.Control == "page_up" ? -1 : 1;
				if (act_page < 1) act_page = Math.Max(tot_pages, 1);
				if (act_page > Math.Max(tot_pages, 1)) act_page = 1;
				for (int i = 0; i < keys.Length; i++)
					if (keys[i] != null && keys[i].Index > -1) Refresh(i, form);
				return;
			}
			if ((k.Flags & ClassKey.FLAG_SHIFT) != 0 || k.Control == "btShift")
			{
				bShift = !bShift;
				form.RefreshKeyboard();
				return;
			}
			if (k.Control != null && form.Befehl(k.Control, TastenText(k))) { }
			else if (k.Control == null && string.IsNullOrEmpty(k.Jump))
			{
				string text = TastenText(k);
				if (!string.IsNullOrEmpty(text)) form.TypeText(text);
				if (bShift) { bShift = false; form.RefreshKeyboard(); }
			}
			if (!string.IsNullOrEmpty(k.Jump)) form.FocusControl(k.Jump);
		}

		/// <summary>Writes the value of a value key into the field EditBox (else into the active field).</summary>
		private void WertEintragen(FormKeyb form, ClassKey k)
		{
			int i = (Math.Max(act_page, 1) - 1) * page_length + k.Index;
			object wert = null;
			if (value_long_array != null && i < value_long_array.Length) wert = value_long_array[i];
			else if (value_text_array != null && i < value_text_array.Length) wert = value_text_array[i];
			else if (text_array != null && i < text_array.Length) wert = text_array[i];
			else if (text_array == null && value_text_array == null && value_long_array == null) wert = k.Text1;
			if (wert == null || wert is string && ((string)wert).Trim().Length == 0) return;
			Control c = EditBox != null ? form.FindControl(EditBox) : null;
			var tb = c as TextBoxDb ?? form.ActiveTextBox() as TextBoxDb;
			if (tb == null)
			{
				form.TypeText(wert.ToString());
				return;
			}
			tb.SetValue(wert);
			tb.AfterInput();
			// A value picked for the last field of the page: the form's own keyboard comes back
			// (FormHoeheBer: the SZE keyboard with its FOM key).
			var db = form as FormDb;
			if (db != null && db.ActField == tb && tb.GetAfterInputField() == tb && db.Keyboard != null) db.SetKeyboard(db.Keyboard);
		}
	}
}
