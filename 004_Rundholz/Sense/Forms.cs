using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;

namespace Sense
{
	/// <summary>Basis aller Bildschirme der Anwendung.</summary>
	public class FormBase : Form
	{
		/// <summary>Aufrufart: der Aufrufer teilt dem Formular mit, wozu es geöffnet wird.</summary>
		public int Hilf;
		/// <summary>Das Anwendungsobjekt (Sense liegt in derselben Assembly wie Rundholz.App).</summary>
		public Rundholz.App theApp;
	}

	/// <summary>
	/// Bildschirm mit Kopfzeile (Symbol, Titel, Schließen-Taste) und Bildschirmtastatur.
	/// Die Tasten der Tastatur schreiben in das aktive Eingabefeld oder lösen den Befehl
	/// (Steuerelement bzw. Methode "Name_Click") aus, den die Taste nennt.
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

		/// <summary>Schließen-Taste der Kopfzeile zeigen.</summary>
		public bool ShowCloseButton
		{
			get { return btClose.Visible; }
			set
			{
				btClose.Visible = value;
				lbHeader.Width = (value ? btClose.Left : panelTop.Width) - lbHeader.Left;
			}
		}

		/// <summary>Wird beim Öffnen des Formulars gerufen.</summary>
		public virtual void InitDialog()
		{
			bUeberschreiben = false;
		}

		/// <summary>Rückmeldung eines modalen Dialogs (z.B. GPS: 0/1/2).</summary>
		public virtual void ModalAction(int type)
		{
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.CloseReason == CloseReason.UserClosing && ClassAppBase.Aktuell != null)
			{
				// Fensterkreuz: die Anwendung merkt sich den Bildschirm und endet.
				e.Cancel = true;
				ClassAppBase.Aktuell.CloseButtonPressed(true);
				ClassAppBase.Aktuell.ExitApp();
			}
		}

		#region Tastatur

		/// <summary>Zeigt die Bildschirmtastatur k samt Folgetastaturen; die bisherige verschwindet.</summary>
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

		/// <summary>Neu zeichnen; die Werte-Tasten der gezeigten Tastatur übernehmen dabei geänderte Auswahltexte (text_array).</summary>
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
		/// Steuerelement einer Taste: eine Taste des Formulars gleichen Namens (ButtonKeyb),
		/// sonst eine neue Taste, die ihre Eingabe an die Tastatur meldet.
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

		/// <summary>Das Eingabefeld, in das die Tastatur schreibt.</summary>
		internal virtual TextBox ActiveTextBox()
		{
			Control c = ActiveControl;
			while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
			return c as TextBox;
		}

		/// <summary>Fügt Text an der Schreibmarke des aktiven Feldes ein (im Überschreibmodus ersetzt er).</summary>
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
		/// Führt den Befehl einer Taste aus: ein Eingabefeld dieses Namens bekommt den
		/// Tastentext, ein anderes Steuerelement wird geklickt, sonst eine eingebaute Funktion
		/// oder die Methode name + "_Click" des Formulars. false, wenn nichts passt.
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

		/// <summary>Ladezustand des Akkus in Prozent (ohne Akku 100).</summary>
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

		#region Tasten-Befehle

		/// <summary>Schließen: zurück zum vorigen Formular.</summary>
		public virtual void btClose_Click(object sender, EventArgs e)
		{
			if (ClassAppBase.Aktuell != null && ClassAppBase.Aktuell.oldForm != null && ClassAppBase.Aktuell.oldForm != this)
				ClassAppBase.Aktuell.SwitchToForm(ClassAppBase.Aktuell.oldForm);
		}

		public virtual void btEnter_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Enter (Taste, Tastenleiste): das aktive Feld übergibt zuerst seinen getippten Text, denn die
		/// Handler lesen die Felder; its Calc runs where the handler takes the focus (Focus() below).
		/// </summary>
		internal void EnterGedrueckt(object sender, EventArgs e)
		{
			var tb = ActiveTextBox() as TextBoxDb;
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

		/// <summary>Löscht die Auswahl bzw. das Zeichen vor der Schreibmarke.</summary>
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
	/// Erfassungs-Bildschirm: Eingabefelder (TextBoxDb) an die Felder eines Datensatzes
	/// gebunden, seitenweise gezeigt (Page als Bitmaske), mit Prüfung vor dem Speichern.
	/// </summary>
	public class FormDb : FormKeyb
	{
		public ClassDbDataset Dataset;
		public TextBoxDb CentralField, ActField, LastFocused;
		/// <summary>Tastatur des Formulars (für Felder ohne eigene) und die gerade gezeigte.</summary>
		public ClassKeyboard Keyboard, ActKeyboard;
		/// <summary>Gezeigte Seite (Bit der Seite; TextBoxDb.Page enthält die Seiten des Feldes).</summary>
		public uint Page = 1;
		public bool bChanged, AutoNextPlane = true, SetNextEmptyField;
		/// <summary>Uhr in der Kopfzeile: 2 = Datum, 1 = Zeit, 3 = beides.</summary>
		public int iDateTimeVisible = 3;
		public Label lbDateTime;
		public ProgressBar progressBar1;
		public MyButton btMin;
		/// <summary>Grundlage von lbDateTime.Left und progressBar1.Left.</summary>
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

		/// <summary>Uhrzeit/Datum und Akkustand der Kopfzeile.</summary>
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

		/// <summary>Bearbeitungspuffer des Feldes name im Datensatz des Formulars.</summary>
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

		/// <summary>Alle Eingabefelder des Formulars, auch in Unter-Containern.</summary>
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

		/// <summary>Ein Eingabefeld hat den Fokus bekommen.</summary>
		internal void FeldBetreten(TextBoxDb tb)
		{
			ActField = tb;
			LastFocused = tb;
			// Ein Feld ohne eigene Tastatur nutzt die Tastatur des Formulars.
			ClassKeyboard k = tb.Keyboard ?? Keyboard;
			if (k != null) ShowPageEx(k);
			FieldEntered(tb.DbField != null ? tb.DbField.Name : tb.Name);
		}

		#region Seiten und Werte

		/// <summary>
		/// Shows the page of field tb (before it takes the focus): a field of another page makes its
		/// page the shown one, except the page 0x8000 of the fields the configuration placed nowhere.
		/// </summary>
		internal void SeiteWaehlen(TextBoxDb tb)
		{
			if (tb.Page != 0 && tb.Page != 0x8000 && (tb.Page & Page) == 0) Page = tb.Page;
			ShowPage();
		}

		/// <summary>Zeigt die Felder (und ihre Beschriftungen), deren Seitenmaske die Seite Page enthält.</summary>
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

		/// <summary>Zeigt die Tastatur des betretenen Feldes (Formulare ergänzen hier Tastentexte zum Feld).</summary>
		public virtual void ShowPageEx(ClassKeyboard keyb)
		{
			SetKeyboard(keyb);
		}

		/// <summary>Aktuellen Datensatz in den Puffer lesen und die Felder füllen.</summary>
		public virtual void Read()
		{
			if (Dataset != null) Dataset.Read();
			FillEdit();
		}

		/// <summary>Zeigt die Werte der gebundenen Felder in den Eingabefeldern.</summary>
		public void FillEdit()
		{
			foreach (TextBoxDb tb in Felder()) tb.Anzeigen();
			bChanged = false;
		}

		/// <summary>Puffer leeren (neuer Datensatz) und die Felder leeren.</summary>
		public void ClearFields()
		{
			if (Dataset != null) Dataset.ClearFields();
			FillEdit();
		}

		/// <summary>Prüft (Test) und speichert den Datensatz; false mit Fokus auf dem fehlerhaften Feld.</summary>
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

		/// <summary>Fügt ein im Code erzeugtes Steuerelement dem Formular hinzu.</summary>
		public void AddView(Control c)
		{
			if (!Controls.Contains(c)) Controls.Add(c);
			if (c is TextBoxDb && ((TextBoxDb)c).ParentDialog == null) ((TextBoxDb)c).ParentDialog = this;
		}

		/// <summary>Passt Lage und Schrift eines Steuerelements an die Bildschirmgröße an.</summary>
		public void ResizeControl(Control c)
		{
			ClassAppBase app = ClassAppBase.Aktuell;
			if (app == null) return;
			c.Bounds = new Rectangle((int)(c.Left * app.fFactorX), (int)(c.Top * app.fFactorY), (int)(c.Width * app.fFactorX), (int)(c.Height * app.fFactorY));
			if (app.fFactorFont != 1) c.Font = new Font(c.Font.FontFamily, c.Font.Size * app.fFactorFont, c.Font.Style);
		}

		#endregion

		#region Einhängepunkte

		/// <summary>Nach der Eingabe in das Feld lastfield (Feldname): abhängige Werte rechnen.</summary>
		public virtual void Calc(string lastfield)
		{
		}

		/// <summary>Das Feld lastfield (Feldname) wurde betreten.</summary>
		public virtual void FieldEntered(string lastfield)
		{
		}

		/// <summary>
		/// Plausibilitätsprüfung vor dem Speichern; gibt das fehlerhafte Feld zurück (null = in
		/// Ordnung). Die Prüfregeln (FieldTest) kennt nur das Formular, die Basis lässt alles zu.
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

		/// <summary>Buchstaben-Tastatur für das aktive Feld.</summary>
		public virtual void SetAlphaKeyboard()
		{
			if (Keyboard != null) SetKeyboard(Keyboard);
		}

		/// <summary>Enter: Eingabe im aktiven Feld abschließen und zum nächsten Feld.</summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			TextBoxDb tb = ActiveTextBox() as TextBoxDb ?? ActField;
			if (tb != null) tb.AfterInput();
		}

		#endregion
	}
}
