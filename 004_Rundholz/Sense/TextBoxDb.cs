using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sense
{
	/// <summary>
	/// Input field bound to a field (ClassDbField): shows its value, writes the input back,
	/// belongs to pages (Page as a bit mask), has its keyboard, label and next field. After
	/// the input (AfterInput) the form computes (Calc) and the focus goes to the next field.
	/// </summary>
	public class TextBoxDb : TextBoxMasked
	{
		public uint Page;
		private ClassDbField dbField;
		public ClassKeyboard Keyboard;
		public MyLabel Label;
		public TextBoxDb AfterInputField;
		public bool AutoNext, ClipboardEnabled, FixedEntry, FieldPreset, PointInput, bCanPressEnter;
		public int Caret, DecimalPlaces, LengthFieldDecimals;
		public TestFlags FieldTest;
		public ValidationType ValidateFor;
		public bool CanAfterInput = true;
		/// <summary>false: a leading space is not taken.</summary>
		public bool FirstSpaceEnabled = true;
		public FormDb ParentDialog;
		/// <summary>Number given by SetProperties; orders fields of equal TabIndex (see Vor).</summary>
		public int Order;

		private bool geaendert;
		/// <summary>Text handed over by Enter whose Calc is still due (when the field is left or the form takes the focus).</summary>
		private bool calcOffen;
		/// <summary>The left button went down on the field while it had no focus (see WndProc).</summary>
		private bool tippBetritt;

		public TextBoxDb()
		{
			ShortcutsEnabled = true;
		}

		public TextBoxDb(ClassAppBase app, FormDb parent)
			: this()
		{
			ParentDialog = parent;
		}

		/// <summary>The bound field; the input is as long as the field bound last.</summary>
		public ClassDbField DbField
		{
			get { return dbField; }
			set
			{
				dbField = value;
				if (value != null && value.Length > 0) MaxLength = value.Length;
			}
		}

		/// <summary>The bound field.</summary>
		public ClassDbField LinkedField
		{
			get { return DbField; }
		}

		public string CurrentText
		{
			get { return Text; }
			set { Text = value; geaendert = true; }
		}

		private FormDb Formular
		{
			get { return ParentDialog ?? FindForm() as FormDb; }
		}

		public void SetProperties(ClassDbField field, long page, ClassKeyboard keyboard, MyLabel label, TextBoxDb next)
		{
			SetProperties(field, page, keyboard, label, next, 0);
		}

		/// <summary>Binds the field: data field, page mask, keyboard, label, next field and input order.</summary>
		public void SetProperties(ClassDbField field, long page, ClassKeyboard keyboard, MyLabel label, TextBoxDb next, int order)
		{
			DbField = field;
			Page = (uint)page;
			Keyboard = keyboard;
			Label = label;
			AfterInputField = next;
			Order = order;
			if (field != null) ValidateFor = field.Type;
		}

		/// <summary>
		/// Writes a value to the field and the display. Integers go into lVal unchanged (so with
		/// decimal places already scaled); decimal numbers and texts are parsed.
		/// </summary>
		public override void SetValue(object o)
		{
			if (DbField == null)
			{
				base.SetValue(o);
				return;
			}
			if (o == null) DbField.lVal = null;
			else if (o is long || o is int || o is short || o is byte || o is uint) DbField.lVal = Convert.ToInt64(o);
			else if (DbField.IsNumeric && (o is double || o is float || o is decimal))
				DbField.lVal = (long)Math.Round(Convert.ToDecimal(o) * (decimal)Math.Pow(10, DbField.After), MidpointRounding.AwayFromZero);
			else DbField.strVal = Convert.ToString(o, CultureInfo.InvariantCulture);
			Anzeigen();
		}

		/// <summary>Shows the field's value.</summary>
		internal void Anzeigen()
		{
			if (DbField == null) return;
			Text = DbField.GetNoSpacesValue();
			geaendert = calcOffen = false;
		}

		/// <summary>Writes the typed text to the field if it was changed.</summary>
		internal void Uebernehmen()
		{
			if (!geaendert || DbField == null) return;
			geaendert = false;
			DbField.strVal = Text.Trim().Length == 0 ? null : DbField.IsNumeric ? Text : Text.TrimEnd();
			Text = DbField.GetNoSpacesValue();
			FormDb f = Formular;
			if (f != null) f.bChanged = true;
		}

		/// <summary>The keyboard typed into the field; with AutoNext a full field goes on to the next.</summary>
		internal void Getippt()
		{
			geaendert = true;
			if (AutoNext && DbField != null && DbField.Length > 0 && Text.Length >= DbField.Length && SelectionStart >= Text.Length)
				AfterInput();
		}

		/// <summary>Finishes the input: takes the value, lets the form compute, goes to the next field.</summary>
		public void AfterInput()
		{
			geaendert = geaendert || DbField != null && Text != DbField.GetNoSpacesValue();
			calcOffen = false;
			Uebernehmen();
			FormDb f = Formular;
			if (f == null || !CanAfterInput) return;
			f.Calc(DbField != null ? DbField.Name : Name);
			if (f.ActField != this && f.ActiveControl != this) return;
			TextBoxDb next = GetAfterInputField();
			if (next != null && next != this) next.Focus();
		}

		/// <summary>Next field: AfterInputField, else the next visible field of the page in tab order (the last one: itself).</summary>
		public TextBoxDb GetAfterInputField()
		{
			if (AfterInputField != null) return AfterInputField;
			FormDb f = Formular;
			if (f == null) return null;
			TextBoxDb best = null;
			foreach (TextBoxDb tb in f.Felder())
			{
				if (tb == this || !tb.Visible || !tb.Enabled || tb.ReadOnly || (Page != 0 && (tb.Page & Page) == 0)) continue;
				if (Vor(this, tb) && (best == null || Vor(tb, best))) best = tb;
			}
			// The last field follows itself: the forms' GPS code tests for that and uses the result unchecked.
			return best ?? this;
		}

		/// <summary>
		/// The forms set TabIndex in the configured order of their fields (FormKopf.Konfig, FormHolz, FormMantel,
		/// FormHoeheBer, FormEinstellungen's filter rows); the number from SetProperties, shared by many fields
		/// (FormKopf gives 6 to every LISTEn), only breaks ties.
		/// </summary>
		private static bool Vor(TextBoxDb a, TextBoxDb b)
		{
			return a.TabIndex != b.TabIndex ? a.TabIndex < b.TabIndex : a.Order < b.Order;
		}

		/// <summary>
		/// Gives the field the focus, also when it is not shown yet: Windows CE focuses a hidden field,
		/// and the forms rely on it (they focus a field before its page shows, FormPolter.ShowFocused,
		/// or let the focused field bring up page and keyboard, FormMantel.InitDialog). Here the form
		/// first shows the field's page; a field still hidden is entered without the real focus.
		/// </summary>
		public new bool Focus()
		{
			FormDb f = Formular;
			if (CanFocus || !Enabled || f == null || !f.Visible) return base.Focus();
			f.SeiteWaehlen(this);
			if (CanFocus) return base.Focus();
			f.ActiveControl = null;
			f.FeldBetreten(this);
			return true;
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			SelectAll();
			FormDb f = Formular;
			if (f != null) f.FeldBetreten(this);
		}

		/// <summary>
		/// The tap that enters the field (left button down and up) leaves its text selected as OnEnter does, where
		/// the text box would place the caret; a further tap into the focused field places it.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x201) tippBetritt = !Focused;
			base.WndProc(ref m);
			if (tippBetritt && (m.Msg == 0x201 || m.Msg == 0x202) && Focused) SelectAll();
		}

		/// <summary>
		/// Takes the typed text into the field and lets the form compute with it, as when the field is
		/// left (also when the form takes the focus, FormKeyb.Focus).
		/// </summary>
		internal void Abschliessen()
		{
			bool neu = (geaendert || calcOffen) && DbField != null;
			calcOffen = false;
			Uebernehmen();
			FormDb f = Formular;
			if (neu && f != null && CanAfterInput) f.Calc(DbField.Name);
		}

		/// <summary>
		/// Enter: the typed text goes into the field before the form's handler reads it; its Calc follows where
		/// the handler takes the focus from the field (Focus(), as FormStklVerteilung decides by the keyboard shown).
		/// </summary>
		internal void TextUebergeben()
		{
			calcOffen |= geaendert && DbField != null;
			Uebernehmen();
		}

		protected override void OnLeave(EventArgs e)
		{
			Abschliessen();
			base.OnLeave(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (Focused) geaendert = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == ' ' && !FirstSpaceEnabled && SelectionStart == 0) e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter && !e.Handled)
			{
				e.Handled = e.SuppressKeyPress = true;
				FormDb f = Formular;
				if (f != null) f.EnterGedrueckt(this, EventArgs.Empty);
				else AfterInput();
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (!DisabledForeColor.IsEmpty && !Enabled) ForeColor = DisabledForeColor;
		}
	}

	/// <summary>
	/// Input field for the caliper (Kluppe), which types its reading like a keyboard: with KluppeAktiv what is typed
	/// goes into the caliper field KluppeField, whose Enter lets the form read it (FormKeyb.EnterGedrueckt).
	/// </summary>

	public class TextBoxFi : TextBoxDb
	{
		public bool KluppeAktiv;
		public TextBoxDb KluppeField;

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (KluppeAktiv && KluppeField != null && !char.IsControl(e.KeyChar))
			{
				// The form's Calc disables the caliper field after each reading: a new reading starts empty.
				if (!KluppeField.Enabled) KluppeField.Text = "";
				KluppeField.Enabled = true;
				KluppeField.CurrentText = KluppeField.Text + e.KeyChar;
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		public void SetProperties(ClassDbField field, long page, ClassKeyboard keyboard, MyLabel label, TextBoxDb next, TextBoxDb kluppeField, int order)
		{
			SetProperties(field, page, keyboard, label, next, order);
			KluppeField = kluppeField;
		}
	}
}
