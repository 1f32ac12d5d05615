using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sense
{
	/// <summary>
	/// Eine Taste der Bildschirmtastatur. Lage relativ zur Tastatur (negatives Top = Taste
	/// versteckt). Text1 ist die Beschriftung (Text2 die mit Umschalt), Control der Name des
	/// Steuerelements bzw. Befehls, den die Taste auslöst, Jump das Eingabefeld, in das sie
	/// springt, Index die Stelle in der Werteliste der Tastatur (-1 = keine).
	/// </summary>
	public class ClassKey : ICloneable
	{
		/// <summary>Flag: Taste zeigt nur ihr Bild.</summary>
		public const int FLAG_ICON = 0x2000;
		/// <summary>Flag: Umschalt-Taste.</summary>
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
	/// Bildschirmtastatur: ein Rechteck auf dem Formular mit Tasten. Eine Tastatur mit Werteliste
	/// zeigt auf ihren Werte-Tasten (Index > -1) seitenweise text_array und schreibt beim Drücken
	/// den zugehörigen Wert (value_text_array bzw. value_long_array) in das Feld EditBox.
	/// Die Folgetastatur (next) wird zusammen mit ihr gezeigt.
	/// </summary>
	public class ClassKeyboard
	{
		public ClassKey[] keys;
		public int Left, Top, Width, Height;
		public string[] text_array, value_text_array;
		public long[] value_long_array;
		public string EditBox;
		public int page_length, tot_pages, act_page = 1;
		/// <summary>IndexText der zuletzt gedrückten Taste (-1 = keine).</summary>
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

		/// <summary>Text einer Werte-Taste auf der aktuellen Seite.</summary>
		private string WerteText(ClassKey k)
		{
			if (k.Index < 0 || text_array == null) return k.Text1;
			int i = (Math.Max(act_page, 1) - 1) * page_length + k.Index;
			return i < text_array.Length ? text_array[i] : "";
		}

		/// <summary>Anzeige-Text einer Taste (mit Umschalt Text2).</summary>
		internal string TastenText(ClassKey k)
		{
			if (k.Index > -1) return WerteText(k);
			if (bShift && !string.IsNullOrEmpty(k.Text2) && k.Control == null) return k.Text2;
			return k.Text1;
		}

		/// <summary>Zeigt die Tastatur (und ihre Folgetastaturen) auf dem Formular.</summary>
		internal void Show(FormKeyb form, List<ClassKeyboard> gezeigt)
		{
			if (gezeigt.Contains(this)) return;
			// Die erste Tastatur blendet die Tasten des Formulars aus; sichtbar ist nur, was eine gezeigte Taste platziert.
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

		/// <summary>Blendet die Tasten dieser Tastatur auf dem Formular aus.</summary>
		internal void Hide(FormKeyb form)
		{
			Control[] c;
			if (!tasten.TryGetValue(form, out c)) return;
			foreach (Control t in c)
				if (t != null) t.Visible = false;
		}

		/// <summary>Setzt nur die Texte der Werte-Tasten neu (nach geändertem text_array bzw. act_page).</summary>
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

		/// <summary>Zeichnet die Taste i auf dem Formular neu (Lage, Text, sichtbar).</summary>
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
				// Die Taste nennt inzwischen ein anderes Steuerelement.
				eigene.Visible = false;
				c[i] = null;
			}
			if (c[i] == null) c[i] = form.TasteAnlegen(this, k);
			Control t = c[i];
			if (!form.IsKeyboardShown(this))
			{
				// Eine Taste des Formulars kann die gezeigte Tastatur platzieren: sie bleibt, wie sie ist.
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

		/// <summary>Eine Taste ohne eigenes Steuerelement wurde gedrückt.</summary>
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

		/// <summary>Schreibt den Wert einer Werte-Taste in das Feld EditBox (sonst das aktive Feld).</summary>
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
