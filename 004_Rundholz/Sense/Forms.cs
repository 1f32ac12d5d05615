using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;

namespace Sense
{
	/// <summary>Base of all the application's screens.</summary>
	public class FormBase : Form
	{
		/// <summary>Call mode: the caller tells the form what it is opened for.</summary>
		public int Hilf;
		/// <summary>The application object (Sense lies in the same assembly as Rundholz.App).</summary>
		public Rundholz.App theApp;
	}

	/// <summary>
	/// Screen with a header (icon, title, close button) and an on-screen keyboard. The keys
	/// type into the active input field or run the command the key names (a control or the
	/// method "Name_Click").
	/// </summary>
	public class FormKeyb : FormBase
	{
		public Panel panelTop;
		public MyLabel lbHeader;
		public PictureBox iconForm;
		public MyButton btEnter;
		protected MyButton btClose;

		private readonly List<ClassKeyboard> gezeigt = new List<ClassKeyboard>();
		private bool bUeberschreiben;

		public FormKeyb()
			: this(ClassAppBase.Aktuell, 0)
		{
		}

		public FormKeyb(ClassAppBase app, int theme)
		{
			theApp = app as Rundholz.App;
			int breite = app != null ? app.iWidth : 600, hoehe = app != null ? app.iHeight : 1024;
			int kopf = app != null ? (int)(app.PanelTopHeight * app.fFactorY) : 50;
			SuspendLayout();
			AutoScaleMode = AutoScaleMode.None;
			StartPosition = FormStartPosition.Manual;
			Location = Point.Empty;
			ClientSize = new Size(breite, hoehe);
			FormBorderStyle = app != null && app.bFullScreen ? FormBorderStyle.None : FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			KeyPreview = true;
			if (app != null)
			{
				BackColor = app.BackColorForm.A == 255 ? app.BackColorForm : SystemColors.Control;
				Text = app.AppText;
				if (app.icon != null) Icon = app.icon;
			}
			panelTop = new Panel { Name = "panelTop", Bounds = new Rectangle(0, 0, breite, kopf), BackColor = app != null && !app.BackColorPanel.IsEmpty ? app.BackColorPanel : Color.Black, Dock = DockStyle.Top };
			iconForm = new PictureBox { Name = "iconForm", Bounds = new Rectangle(4, 4, kopf - 8, kopf - 8), BackgroundImageLayout = ImageLayout.Zoom, BackColor = Color.Transparent };
			lbHeader = new MyLabel { Name = "lbHeader", Bounds = new Rectangle(kopf, 0, breite - 2 * kopf, kopf), TextAlignment = Alignment.MiddleLeft, ForeColor = Color.White, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
			lbHeader.Style = 0;
			btClose = new MyButton { Name = "btClose", Text = "X", Bounds = new Rectangle(breite - kopf, 0, kopf, kopf), ForeColor = Color.White, BorderStyle = Resco.Controls.RescoBorderStyle.None, Visible = false, TabStop = false, Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btClose.Font = new Font(app != null ? app.FontGeneral : "Tahoma", 16F, FontStyle.Bold);
			btClose.Click += (s, e) => btClose_Click(s, e);
			btEnter = new MyButton { Name = "btEnter", Bounds = new Rectangle(0, 0, 1, 1), BorderStyle = Resco.Controls.RescoBorderStyle.None, TabStop = false };
			btEnter.Click += (s, e) => EnterGedrueckt(s, e);
			panelTop.Controls.Add(btClose);
			panelTop.Controls.Add(lbHeader);
			panelTop.Controls.Add(iconForm);
			panelTop.Controls.Add(btEnter);
			Controls.Add(panelTop);
			ResumeLayout(false);
		}

		/// <summary>Shows the header's close button.</summary>
		public bool ShowCloseButton
		{
			get { return btClose.Visible; }
			set
			{
				btClose.Visible = value;
				lbHeader.Width = (value ? btClose.Left : panelTop.Width) - lbHeader.Left;
			}
		}

		/// <summary>Called when the form is opened.</summary>
		public virtual void InitDialog()
		{
			bUeberschreiben = false;
		}

		/// <summary>Answer of a modal dialog (e.g. GPS: 0/1/2).</summary>
		public virtual void ModalAction(int type)
		{
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.CloseReason == CloseReason.UserClosing && ClassAppBase.Aktuell != null)
			{
				// Window's close box: the application remembers the screen and ends.
				e.Cancel = true;
				ClassAppBase.Aktuell.CloseButtonPressed(true);
				ClassAppBase.Aktuell.ExitApp();
			}
		}

		#region Keyboard

		/// <summary>Shows the on-screen keyboard k with its follow-on keyboards; the previous one goes.</summary>
		public void SetKeyboard(ClassKeyboard k)
		{
			if (k != null && gezeigt.Count > 0 && gezeigt[0] == k)
			{
				RefreshKeyboard();
				TastaturGesetzt(k);
				return;
			}
			foreach (ClassKeyboard alt in gezeigt) alt.Hide(this);
			gezeigt.Clear();
			if (k != null) k.Show(this, gezeigt);
			TastaturGesetzt(k);
		}

		internal virtual void TastaturGesetzt(ClassKeyboard k)
		{
		}

		internal bool IsKeyboardShown(ClassKeyboard k)
		{
			return gezeigt.Contains(k);
		}

		/// <summary>Redraws; the value keys of the shown keyboard take over changed choice texts (text_array).</summary>
		public new void Invalidate()
		{
			base.Invalidate();
			foreach (ClassKeyboard k in gezeigt.ToArray()) k.TexteAuffrischen(this);
		}

		internal void RefreshKeyboard()
		{
			foreach (ClassKeyboard k in gezeigt.ToArray())
				for (int i = 0; i < k.keys.Length; i++) k.Refresh(i, this);
		}

		/// <summary>
		/// Control of a key: the form's key of the same name (ButtonKeyb), else a new key
		/// that reports its input to the keyboard.
		/// </summary>
		internal Control TasteAnlegen(ClassKeyboard kb, ClassKey key)
		{
			var eigene = key.Control != null ? FindControl(key.Control) as ButtonKeyb : null;
			if (eigene != null && eigene.Key == null)
			{
				if (eigene.Parent == null) Controls.Add(eigene);
				return eigene;
			}
			var bt = new ButtonKeyb { Key = key, Visible = false };
			if (key.TextFont != null) bt.Font = key.TextFont;
			bt.Click += (s, e) => kb.KeyPressed(this, key);
			Controls.Add(bt);
			return bt;
		}

		/// <summary>
		/// The keyboard lies on the form, and what a form draws on itself over its keys (Paint,
		/// FormStklVerteilung: class names and values) shows on them: key t is drawn over with it.
		/// </summary>
		internal void TasteUebermalen(Control t, Graphics g)
		{
			g.TranslateTransform(-t.Left, -t.Top);
			OnPaint(new PaintEventArgs(g, t.Bounds));
			g.ResetTransform();
		}

		internal Control FindControl(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			Control[] c = Controls.Find(name, true);
			return c.Length > 0 ? c[0] : null;
		}

		/// <summary>The input field the keyboard types into.</summary>
		internal virtual TextBox ActiveTextBox()
		{
			Control c = ActiveControl;
			while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
			return c as TextBox;
		}

		/// <summary>Inserts text at the active field's cursor (in overwrite mode it replaces).</summary>
		internal void TypeText(string text)
		{
			TextBox tb = ActiveTextBox();
			if (tb == null || tb.ReadOnly || !tb.Enabled) return;
			int s = Math.Min(tb.SelectionStart, tb.Text.Length), l = tb.SelectionLength;
			if (s == 0 && text.StartsWith(" ") && tb is TextBoxDb && !((TextBoxDb)tb).FirstSpaceEnabled) return;
			string t = tb.Text;
			if (l == 0 && bUeberschreiben && s < t.Length) l = Math.Min(text.Length, t.Length - s);
			t = t.Remove(s, l).Insert(s, text);
			if (tb.MaxLength > 0 && t.Length > tb.MaxLength) return;
			tb.Text = t;
			tb.SelectionStart = s + text.Length;
			tb.SelectionLength = 0;
			var db = tb as TextBoxDb;
			if (db != null) db.Getippt();
		}

		internal void FocusControl(string name)
		{
			Control c = FindControl(name);
			if (c != null && c.Visible && c.Enabled) c.Focus();
		}

		/// <summary>
		/// Runs a key's command: an input field of this name gets the key's text, another
		/// control is clicked, else a built-in function or the form's method name + "_Click"
		/// runs. false if nothing fits.
		/// </summary>
		internal bool Befehl(string name, string text)
		{
			var e = EventArgs.Empty;
			Control c = FindControl(name);
			if (c == null && name.EndsWith("_Fav")) c = FindControl(name.Substring(0, name.Length - 4)) as TextBox;
			if (c is TextBox)
			{
				var db = c as TextBoxDb;
				if (db != null && !string.IsNullOrEmpty(text)) { db.Focus(); db.SetValue(text); db.AfterInput(); }
				else c.Focus();
				return true;
			}
			if (c != null && !(c is ButtonKeyb && ((ButtonKeyb)c).Key != null))
			{
				if (c.Enabled) InvokeOnClick(c, e);
				return true;
			}
			switch (name)
			{
				case "btClose": btClose_Click(this, e); return true;
				case "btEnter": EnterGedrueckt(this, e); return true;
				case "btDel": btDel_Click(this, e); return true;
				case "btLeft": btLeft_Click(this, e); return true;
				case "btRight": btRight_Click(this, e); return true;
				case "btUp": btUp_Click(this, e); return true;
				case "btDown": btDown_Click(this, e); return true;
				case "btInsert": bUeberschreiben = !bUeberschreiben; return true;
				case "btMin": WindowState = FormWindowState.Minimized; return true;
				case "btTab": SelectNextControl(ActiveControl, true, true, true, true); return true;
				case "btAnfang":
				case "btEnde":
					TextBox tb = ActiveTextBox();
					if (tb != null) { tb.SelectionStart = name == "btAnfang" ? 0 : tb.Text.Length; tb.SelectionLength = 0; }
					return true;
			}
			MethodInfo m = GetType().GetMethod(name + "_Click", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null);
			if (m == null) return false;
			m.Invoke(this, new object[] { this, e });
			return true;
		}

		#endregion

		/// <summary>Battery charge in percent (100 without a battery).</summary>
		public int GetBatteryPercent()
		{
			try
			{
				float akku = SystemInformation.PowerStatus.BatteryLifePercent;
				if (akku >= 0 && akku <= 1) return (int)Math.Round(akku * 100);
			}
			catch (Exception)
			{
			}
			return 100;
		}

		#region Key commands

		/// <summary>Close: back to the previous form.</summary>
		public virtual void btClose_Click(object sender, EventArgs e)
		{
			if (ClassAppBase.Aktuell != null && ClassAppBase.Aktuell.oldForm != null && ClassAppBase.Aktuell.oldForm != this)
				ClassAppBase.Aktuell.SwitchToForm(ClassAppBase.Aktuell.oldForm);
		}

		public virtual void btEnter_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Enter (key, key bar): the active field first hands over its typed text, as the handlers
		/// read the fields; its Calc runs where the handler takes the focus (Focus() below). A caliper
		/// reading is read first (its field's Calc); the form's Enter follows where it allows it (bCanPressEnter).
		/// </summary>
		internal void EnterGedrueckt(object sender, EventArgs e)
		{
			var tb = ActiveTextBox() as TextBoxDb;
			var fi = tb as TextBoxFi;
			if (fi != null && fi.KluppeAktiv && fi.KluppeField != null && fi.KluppeField.Enabled)
			{
				fi.KluppeField.AfterInput();
				if (!fi.KluppeField.bCanPressEnter) return;
			}
			if (tb != null) tb.TextUebergeben();
			btEnter_Click(sender, e);
		}

		/// <summary>
		/// The form takes the focus: on the device the active field loses it and finishes its input (text and
		/// Calc), which the forms' handlers rely on when they call Focus() before reading the fields; a focused
		/// child keeps the focus under WinForms, so the field is finished here.
		/// </summary>
		public new bool Focus()
		{
			var tb = ActiveTextBox() as TextBoxDb;
			if (tb != null) tb.Abschliessen();
			return base.Focus();
		}

		/// <summary>Deletes the selection or else the character before the cursor.</summary>
		protected virtual void btDel_Click(object sender, EventArgs e)
		{
			TextBox tb = ActiveTextBox();
			if (tb == null || tb.ReadOnly || !tb.Enabled) return;
			int s = Math.Min(tb.SelectionStart, tb.Text.Length), l = tb.SelectionLength;
			if (l == 0 && s > 0) { s--; l = 1; }
			if (l == 0) return;
			tb.Text = tb.Text.Remove(s, l);
			tb.SelectionStart = s;
			var db = tb as TextBoxDb;
			if (db != null) db.Getippt();
		}

		public virtual void btLeft_Click(object sender, EventArgs e)
		{
			TextBox tb = ActiveTextBox();
			if (tb != null) { tb.SelectionStart = Math.Max(0, tb.SelectionStart - 1); tb.SelectionLength = 0; }
		}

		public virtual void btRight_Click(object sender, EventArgs e)
		{
			TextBox tb = ActiveTextBox();
			if (tb != null) { tb.SelectionStart = Math.Min(tb.Text.Length, tb.SelectionStart + tb.SelectionLength + 1); tb.SelectionLength = 0; }
		}

		public virtual void btUp_Click(object sender, EventArgs e)
		{
			SelectNextControl(ActiveControl, false, true, true, true);
		}

		public virtual void btDown_Click(object sender, EventArgs e)
		{
			SelectNextControl(ActiveControl, true, true, true, true);
		}

		#endregion
	}

	/// <summary>
	/// Input screen: input fields (TextBoxDb) bound to the fields of a record, shown page
	/// by page (Page as a bit mask), checked before saving.
	/// </summary>
	public class FormDb : FormKeyb
	{
		public ClassDbDataset Dataset;
		public TextBoxDb CentralField, ActField, LastFocused;
		/// <summary>The form's keyboard (for fields without their own) and the one now shown.</summary>
		public ClassKeyboard Keyboard, ActKeyboard;
		/// <summary>Shown page (the page's bit; TextBoxDb.Page holds the field's pages).</summary>
		public uint Page = 1;
		public bool bChanged, AutoNextPlane = true, SetNextEmptyField;
		/// <summary>Clock in the header: 2 = date, 1 = time, 3 = both.</summary>
		public int iDateTimeVisible = 3;
		public Label lbDateTime;
		public ProgressBar progressBar1;
		public MyButton btMin;
		/// <summary>Base of lbDateTime.Left and progressBar1.Left.</summary>
		public int iLeft1, iLeft2;

		private readonly Timer timerUhr = new Timer { Interval = 1000 };

		public FormDb()
			: this(ClassAppBase.Aktuell, 0)
		{
		}

		public FormDb(ClassAppBase app, int theme)
			: base(app, theme)
		{
			int kopf = panelTop.Height, rechts = btClose.Left;
			btMin = new MyButton { Name = "btMin", Text = "_", Bounds = new Rectangle(rechts - kopf, 0, kopf, kopf), ForeColor = Color.White, BorderStyle = Resco.Controls.RescoBorderStyle.None, TabStop = false, Visible = false, Font = btClose.Font, Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btMin.Click += (s, e) => WindowState = FormWindowState.Minimized;
			progressBar1 = new ProgressBar { Name = "progressBar1", Bounds = new Rectangle(rechts - kopf - 60, kopf / 3, 50, kopf / 3), Maximum = 100, Value = 100, Anchor = AnchorStyles.Top | AnchorStyles.Right };
			lbDateTime = new Label { Name = "lbDateTime", Bounds = new Rectangle(progressBar1.Left - 130, 0, 125, kopf), ForeColor = Color.White, BackColor = Color.Transparent, TextAlign = ContentAlignment.MiddleRight, Anchor = AnchorStyles.Top | AnchorStyles.Right, Font = new Font(app != null ? app.FontGeneral : "Tahoma", 10F, FontStyle.Bold) };
			iLeft1 = lbDateTime.Left;
			iLeft2 = progressBar1.Left;
			panelTop.Controls.Add(btMin);
			panelTop.Controls.Add(progressBar1);
			panelTop.Controls.Add(lbDateTime);
			lbDateTime.BringToFront();
			timerUhr.Tick += (s, e) => KopfAktualisieren();
			timerUhr.Start();
			KopfAktualisieren();
		}

		/// <summary>Time/date and battery level in the header.</summary>
		private void KopfAktualisieren()
		{
			DateTime jetzt = DateTime.Now;
			string s = "";
			if ((iDateTimeVisible & 2) != 0) s = jetzt.ToString("dd.MM.yyyy");
			if ((iDateTimeVisible & 1) != 0) s = (s + " " + jetzt.ToString("HH:mm")).Trim();
			lbDateTime.Text = s;
			progressBar1.Value = GetBatteryPercent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) timerUhr.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>Edit buffer of field name in the form's record.</summary>
		public ClassDbField Field(string name)
		{
			return Dataset.Field(name);
		}

		internal override void TastaturGesetzt(ClassKeyboard k)
		{
			ActKeyboard = k;
		}

		internal override TextBox ActiveTextBox()
		{
			return base.ActiveTextBox() ?? (ActField != null && ActField.Visible ? ActField : null);
		}

		/// <summary>All input fields of the form, also in nested containers.</summary>
		internal List<TextBoxDb> Felder()
		{
			var l = new List<TextBoxDb>();
			Sammeln(this, l);
			return l;
		}

		private static void Sammeln(Control c, List<TextBoxDb> l)
		{
			foreach (Control k in c.Controls)
			{
				if (k is TextBoxDb) l.Add((TextBoxDb)k);
				else if (k.HasChildren) Sammeln(k, l);
			}
		}

		/// <summary>An input field got the focus.</summary>
		internal void FeldBetreten(TextBoxDb tb)
		{
			ActField = tb;
			LastFocused = tb;
			// A field without a keyboard of its own uses the form's.
			ClassKeyboard k = tb.Keyboard ?? Keyboard;
			if (k != null) ShowPageEx(k);
			FieldEntered(tb.DbField != null ? tb.DbField.Name : tb.Name);
		}

		#region Pages and values

		/// <summary>
		/// Shows the page of field tb (before it takes the focus): a field of another page makes its
		/// page the shown one, except the page 0x8000 of the fields the configuration placed nowhere.
		/// </summary>
		internal void SeiteWaehlen(TextBoxDb tb)
		{
			if (tb.Page != 0 && tb.Page != 0x8000 && (tb.Page & Page) == 0) Page = tb.Page;
			ShowPage();
		}

		/// <summary>Shows the fields (and their labels) whose page mask holds the page Page.</summary>
		public virtual void ShowPage()
		{
			foreach (TextBoxDb tb in Felder())
			{
				if (tb.Page == 0) continue;
				bool sichtbar = (tb.Page & Page) != 0;
				tb.Visible = sichtbar;
				if (tb.Label != null) tb.Label.Visible = sichtbar;
			}
		}

		/// <summary>Shows the entered field's keyboard (forms add the field's key texts here).</summary>
		public virtual void ShowPageEx(ClassKeyboard keyb)
		{
			SetKeyboard(keyb);
		}

		/// <summary>Reads the current record into the buffer and fills the fields.</summary>
		public virtual void Read()
		{
			if (Dataset != null) Dataset.Read();
			FillEdit();
		}

		/// <summary>Shows the bound fields' values in the input fields.</summary>
		public void FillEdit()
		{
			foreach (TextBoxDb tb in Felder()) tb.Anzeigen();
			bChanged = false;
		}

		/// <summary>Clears the buffer (new record) and the fields.</summary>
		public void ClearFields()
		{
			if (Dataset != null) Dataset.ClearFields();
			FillEdit();
		}

		/// <summary>Checks (Test) and saves the record; false with the focus on the faulty field.</summary>
		public bool SaveDs()
		{
			foreach (TextBoxDb tb in Felder()) tb.Uebernehmen();
			TextBoxDb fehler = Test();
			if (fehler != null)
			{
				if (fehler.Visible && fehler.Enabled) fehler.Focus();
				return false;
			}
			if (Dataset != null) Dataset.SaveDs();
			bChanged = false;
			return true;
		}

		/// <summary>Adds a control made in code to the form.</summary>
		public void AddView(Control c)
		{
			if (!Controls.Contains(c)) Controls.Add(c);
			if (c is TextBoxDb && ((TextBoxDb)c).ParentDialog == null) ((TextBoxDb)c).ParentDialog = this;
		}

		/// <summary>Fits a control's place and font to the screen size.</summary>
		public void ResizeControl(Control c)
		{
			ClassAppBase app = ClassAppBase.Aktuell;
			if (app == null) return;
			c.Bounds = new Rectangle((int)(c.Left * app.fFactorX), (int)(c.Top * app.fFactorY), (int)(c.Width * app.fFactorX), (int)(c.Height * app.fFactorY));
			if (app.fFactorFont != 1) c.Font = new Font(c.Font.FontFamily, c.Font.Size * app.fFactorFont, c.Font.Style);
		}

		#endregion

		#region Hooks

		/// <summary>After input in the field lastfield (field name): computes dependent values.</summary>
		public virtual void Calc(string lastfield)
		{
		}

		/// <summary>The field lastfield (field name) was entered.</summary>
		public virtual void FieldEntered(string lastfield)
		{
		}

		/// <summary>
		/// Plausibility check before saving; returns the faulty field (null = all right). Only the
		/// form knows the check rules (FieldTest); the base lets everything pass.
		/// </summary>
		protected virtual TextBoxDb Test()
		{
			return null;
		}

		/// <summary>
		/// Key bar "down": the next record or page of forms that step through them (FormHolz,
		/// FormMantel: logs; FormKopf, FormPolter, FormHoeheBer: pages); the base goes to the next field.
		/// </summary>
		public virtual void MoveNext()
		{
			base.btDown_Click(this, EventArgs.Empty);
		}

		/// <summary>Key bar "up": the previous record or page; the base goes to the previous field.</summary>
		public virtual void MovePrev()
		{
			base.btUp_Click(this, EventArgs.Empty);
		}

		public override void btUp_Click(object sender, EventArgs e)
		{
			MovePrev();
		}

		public override void btDown_Click(object sender, EventArgs e)
		{
			MoveNext();
		}

		/// <summary>Letter keyboard for the active field.</summary>
		public virtual void SetAlphaKeyboard()
		{
			if (Keyboard != null) SetKeyboard(Keyboard);
		}

		/// <summary>Enter: finishes the input in the active field and goes to the next field.</summary>

		public override void btEnter_Click(object sender, EventArgs e)
		{
			TextBoxDb tb = ActiveTextBox() as TextBoxDb ?? ActField;
			if (tb != null) tb.AfterInput();
		}

		#endregion
	}
}
