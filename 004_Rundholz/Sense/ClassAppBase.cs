using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Sense
{
	/// <summary>
	/// Base of the application object: screen scaling, colours and fonts of the user interface,
	/// message boxes, form switching, file helpers and lenient number conversion.
	/// Rundholz.App derives from it through ClassDbAppBase.
	/// </summary>
	public class ClassAppBase
	{
		/// <summary>
		/// Screen orientation. The files spell the same value in different ways, so each value
		/// carries all spellings.
		/// </summary>
		public enum Orientation
		{
			Portrait = 0, portrait = 0, hochformat = 0, eOrientationPortrait = 0, Vert = 0,
			Landscape = 1, landscape = 1, LANDSCAPE = 1, Hori = 1, HORIZONTAL = 1, Horizontal = 1,
			Querformat = 1, querformat = 1, Panorama = 1,
			LandscapeRev = 1
		}

		public static string AppName = "Sense";
		public string apptext = "", AppText = "";
		public Icon icon;
		public bool bShowHeaderIcon = true;
		public bool multistart;
		public bool Sounds = true;
		public string start_logo, start_back;

		// Screen and scaling
		public int iWidth = 600, iHeight = 1024;
		public float iDefaultWidth = 600, iDefaultHeight = 1024;
		public float fFactorX = 1, fFactorY = 1, fFactorFont = 1;
		public int PanelTopHeight = 50;
		public int GridRowHeight = 40;
		public Orientation orientation = Orientation.Portrait;
		public bool bFullScreen;

		// Colours and fonts, one entry per style number
		public string FontGeneral = "Tahoma", FontFixed = "Lucida Console";
		public Color BackColorForm = Color.White, BackColorPanel = Color.Black, BackColorKey = Color.FromArgb(0x29, 0x31, 0x33), BackColorTab = Color.Gray;
		public float[] FontSizeButton = Fill(8, 12f), FontSizeLabel = Fill(8, 12f), FontSizeTextBox = Fill(8, 14f);
		public FontStyle[] FontStyleButton = Fill(8, FontStyle.Bold), FontStyleLabel = Fill(8, FontStyle.Bold), FontStyleTextBox = Fill(8, FontStyle.Bold);
		public Color[] ForeColorButton = Fill(8, Color.Black), BackColorButton = Fill(8, Color.Transparent),
			BackColorFocusedButton = Fill(8, Color.Transparent), BackColorPressedButton = Fill(8, Color.DimGray),
			ForeColorLabel = Fill(8, Color.Black), BackColorLabel = Fill(8, Color.Transparent),
			ForeColorTextBox = Fill(8, Color.Black), BackColorTextBox = Fill(8, Color.White),
			SelectionBackColorTextBox = Fill(8, Color.DarkGreen), SelectionForeColorTextBox = Fill(8, Color.White),
			DisabledBackColorTextBox = Fill(8, Color.LightGray), DisabledForeColorTextBox = Fill(8, Color.Black);
		public float FontSizeListViewHeader = 12f, FontSizeListViewItem = 12f;
		public FontStyle FontStyleListViewHeader = FontStyle.Bold, FontStyleListViewItem = FontStyle.Bold;
		public Color BackColorListViewHeader = Color.Black, ForeColorListViewHeader = Color.White, ForeColorListViewItem = Color.Black,
			BackColorListViewItem = Color.White, BackColorFocusedListViewItem = Color.DarkGreen, ForeColorFocusedListViewItem = Color.White;

		// Form switching
		public FormBase oldForm;
		public FormKeyb activeForm;

		/// <summary>Trial days; -1 = full version. Stays 0 until the licence check sets it.</summary>
		public long lDaysLeft;

		/// <summary>The application object, for controls that are created without it (designer).</summary>
		internal static ClassAppBase Aktuell;

		public ClassAppBase()
		{
			Aktuell = this;
		}

		private static T[] Fill<T>(int n, T v)
		{
			var a = new T[n];
			for (int i = 0; i < n; i++) a[i] = v;
			return a;
		}

		#region Start and end

		/// <summary>
		/// Sets up the application: orientation and scale from the screen size (iWidth/iHeight
		/// against the design size iDefaultWidth/iDefaultHeight), then the layout (colours/fonts).
		/// </summary>
		public virtual bool InitApp()
		{
			orientation = iWidth > iHeight ? Orientation.Landscape : Orientation.Portrait;
			if (iDefaultWidth > 0) fFactorX = iWidth / iDefaultWidth;
			if (iDefaultHeight > 0) fFactorY = iHeight / iDefaultHeight;
			SetLayout();
			return true;
		}

		/// <summary>Sets the layout; App reads colours and fonts from the configuration here.</summary>
		protected virtual void SetLayout()
		{
		}

		/// <summary>Ends the program: closes the forms and leaves the message loop.</summary>
		public virtual void ExitApp()
		{
			activeForm = null;
			Application.Exit();
		}

		/// <summary>Called when a form is closed through its window.</summary>
		public virtual void CloseButtonPressed(bool userclosing)
		{
		}

		/// <summary>
		/// Switches to the form form: the active one becomes the old one and is hidden, the new one
		/// is shown and initialised (InitDialog runs on the visible form so that it can set the
		/// focus). null ends the program.
		/// </summary>
		public virtual void SwitchToForm(FormBase form)
		{
			FormKeyb old = activeForm;
			if (form == null)
			{
				if (old != null) old.Hide();
				ExitApp();
				return;
			}
			if (old != form) oldForm = old;
			activeForm = form as FormKeyb;
			// Every screen fills the configured size (the designer sets its design size).
			if (bFullScreen) form.WindowState = FormWindowState.Maximized;
			else
			{
				form.Location = Point.Empty;
				form.ClientSize = new Size(iWidth, iHeight);
			}
			form.Show();
			form.BringToFront();
			form.Activate();
			if (old != null && old != form) old.Hide();
			if (activeForm != null && activeForm == form) activeForm.InitDialog();
		}

		#endregion

		#region Texts, colours, fonts

		/// <summary>Text from the configuration; the base has no translations and returns the default text.</summary>
		public virtual string GetKonfigString(string section, string text)
		{
			return text;
		}

		/// <summary>
		/// Colour from a configuration text: colour name ("Black", "LightOrange"), "#rrggbb",
		/// "#aarrggbb" or "r,g,b". Empty or unknown text gives Color.Empty.
		/// </summary>
		public static Color GetColor(string s)
		{
			if (string.IsNullOrEmpty(s)) return Color.Empty;
			s = s.Trim();
			if (s.Equals("LightOrange", StringComparison.OrdinalIgnoreCase)) return Color.FromArgb(255, 200, 120);
			if (s.StartsWith("#"))
			{
				uint v;
				if (uint.TryParse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
					return s.Length <= 7 ? Color.FromArgb((int)(0xFF000000 | v)) : Color.FromArgb((int)v);
				return Color.Empty;
			}
			string[] rgb = s.Split(',');
			if (rgb.Length == 3)
			{
				int r, g, b;
				if (int.TryParse(rgb[0], out r) && int.TryParse(rgb[1], out g) && int.TryParse(rgb[2], out b))
					return Color.FromArgb(r & 255, g & 255, b & 255);
			}
			Color c = Color.FromName(s);
			return c.IsKnownColor ? c : Color.Empty;
		}

		public FontStyle GetFontStyle(string s)
		{
			FontStyle fs = FontStyle.Regular;
			if (string.IsNullOrEmpty(s)) return fs;
			foreach (string t in s.Split(',', ' ', '|'))
			{
				FontStyle x;
				if (t.Length > 0 && Enum.TryParse(t.Trim(), true, out x)) fs |= x;
			}
			return fs;
		}

		/// <summary>Font size scaled to the screen.</summary>
		public float GetFontSize(float f)
		{
			float size = f * fFactorFont;
			return size > 1 ? size : 1;
		}

		/// <summary>Index of the text s in the list a (leading and trailing spaces do not count), else -1.</summary>
		public int TextOffset(string[] a, string s)
		{
			if (a == null || s == null) return -1;
			s = s.Trim();
			for (int i = 0; i < a.Length; i++)
				if (a[i] != null && a[i].Trim() == s) return i;
			return -1;
		}

		#endregion

		#region Numbers

		/// <summary>Converts text, a number or null to double; invalid input gives 0. Decimal point or comma.</summary>
		public double ConvertToDouble(object o)
		{
			if (o == null || o is DBNull) return 0;
			if (o is IConvertible && !(o is string))
			{
				try { return Convert.ToDouble(o, CultureInfo.InvariantCulture); }
				catch (Exception) { return 0; }
			}
			string s = o.ToString().Trim().Replace(',', '.');
			double d;
			return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		public long ConvertToLong(object o)
		{
			if (o == null || o is DBNull) return 0;
			if (o is string)
			{
				long l;
				string s = ((string)o).Trim();
				if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
				return (long)ConvertToDouble(s);
			}
			double d = ConvertToDouble(o);
			if (d > long.MaxValue || d < long.MinValue) return 0;
			return o is float || o is double || o is decimal ? (long)d : Convert.ToInt64(o, CultureInfo.InvariantCulture);
		}

		public int ConvertToInt(object o)
		{
			long l = ConvertToLong(o);
			return l > int.MaxValue || l < int.MinValue ? 0 : (int)l;
		}

		#endregion

		#region Messages

		public void ShowMessageOk(string text)
		{
			ShowMessageOk(text, apptext);
		}

		public void ShowMessageOk(string text, string caption)
		{
			FormMessage.Zeigen(this, text, caption, new[] { GetKonfigString("Allgemein", "OK") }, new[] { DialogResult.OK }, 1);
		}

		public DialogResult ShowMessageYesNo(string text)
		{
			return ShowMessageYesNo(text, GetKonfigString("Allgemein", "JA"), GetKonfigString("Allgemein", "NEIN"));
		}

		/// <summary>Question with two buttons, default "Ja".</summary>
		public DialogResult ShowMessageYesNo(string text, string yes, string no)
		{
			return FormMessage.Zeigen(this, text, apptext, new[] { yes, no }, new[] { DialogResult.Yes, DialogResult.No }, 1);
		}

		public DialogResult ShowMessageYesNo1(string text)
		{
			return ShowMessageYesNo1(text, GetKonfigString("Allgemein", "JA"), GetKonfigString("Allgemein", "NEIN"));
		}

		/// <summary>Question with two buttons, default "Nein".</summary>
		public DialogResult ShowMessageYesNo1(string text, string yes, string no)
		{
			return FormMessage.Zeigen(this, text, apptext, new[] { yes, no }, new[] { DialogResult.Yes, DialogResult.No }, 2);
		}

		public DialogResult ShowMessageYesNo2(string text)
		{
			return ShowMessageYesNo2(text, GetKonfigString("Allgemein", "OK"), GetKonfigString("Allgemein", "Abbruch"));
		}

		/// <summary>Question with two buttons and no default.</summary>
		public DialogResult ShowMessageYesNo2(string text, string yes, string no)
		{
			return FormMessage.Zeigen(this, text, apptext, new[] { yes, no }, new[] { DialogResult.Yes, DialogResult.No }, 0);
		}

		/// <summary>Three buttons: Yes, No, Cancel; aktiv = default button (1..3, 0 = none).</summary>
		public DialogResult ShowMessage3Buttons(string text, string b1, string b2, string b3, int aktiv)
		{
			return FormMessage.Zeigen(this, text, apptext, new[] { b1, b2, b3 }, new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, aktiv);
		}

		/// <summary>Four buttons: Yes, No, Ignore, Cancel; aktiv = default button (1..4, 0 = none).</summary>
		public DialogResult ShowMessage4Buttons(string text, string b1, string b2, string b3, string b4, int aktiv)
		{
			return FormMessage.Zeigen(this, text, apptext, new[] { b1, b2, b3, b4 }, new[] { DialogResult.Yes, DialogResult.No, DialogResult.Ignore, DialogResult.Cancel }, aktiv);
		}

		public void ShowWaitCursor()
		{
			ShowWaitCursor(true, null);
		}

		public void ShowWaitCursor(bool on)
		{
			ShowWaitCursor(on, null);
		}

		/// <summary>Wait cursor on/off; a text is shown in the header of the active form meanwhile.</summary>
		public void ShowWaitCursor(bool on, string text)
		{
			Application.UseWaitCursor = on;
			Cursor.Current = on ? Cursors.WaitCursor : Cursors.Default;
			if (on && text != null && activeForm != null && activeForm.lbHeader != null)
			{
				activeForm.lbHeader.Text = text;
				activeForm.lbHeader.Refresh();
			}
		}

		#endregion

		#region Sounds

		public void PlayHard()
		{
			Play(System.Media.SystemSounds.Exclamation);
		}

		public void PlaySoft()
		{
			Play(System.Media.SystemSounds.Asterisk);
		}

		/// <summary>Key click, only when sounds are on.</summary>
		public void PlayKeyboard()
		{
			if (Sounds) Play(System.Media.SystemSounds.Beep);
		}

		/// <summary>System sound; silent without Windows sound output (Linux/Mono).</summary>
		private static void Play(System.Media.SystemSound sound)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
			try { sound.Play(); }
			catch (Exception) { }
		}

		#endregion

		#region Files and version

		public static void FileCopy(string src, string dst)
		{
			FileCopy(src, dst, false);
		}

		/// <summary>Copies a file; the target folder is created.</summary>
		public static void FileCopy(string src, string dst, bool overwrite)
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(dst));
			if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
			// as on Windows, copying a file onto itself is an error (Mono would empty it otherwise)
			if (string.Equals(Path.GetFullPath(src), Path.GetFullPath(dst), StringComparison.OrdinalIgnoreCase))
				throw new IOException("Quelle und Ziel sind dieselbe Datei: " + dst);
			File.Copy(src, dst, overwrite);
		}

		/// <summary>Moves a file; an existing target is replaced.</summary>
		public static void FileMove(string src, string dst)
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(dst));
			if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
			if (File.Exists(dst)) File.Delete(dst);
			File.Move(src, dst);
		}

		/// <summary>
		/// Program version "Vpppp.dddd": characters 0-4 = registry subkey of the version,
		/// characters 6-9 = database layout (last 0035, see App.CheckDb).
		/// </summary>
		public static string GetSwVersion()
		{
			return "V0001.0035";
		}

		public string GetAssemblyVersion()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		#endregion
	}
}
