using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Rundholz.Tests
{
	/// <summary>
	/// Runs in the test's own AppDomain (program folder = temp copy of the output): starts the
	/// program through Program.Main on an STA thread with its message loop, runs test steps on
	/// that thread and answers message and choice windows.
	/// </summary>
	public class Sitzung : MarshalByRefObject
	{
		/// <summary>Messages shown (the window's text), in the order they appeared.</summary>
		public static readonly List<string> Meldungen = new List<string>();

		/// <summary>A step's answer to a message (text → result); null = the default button.</summary>
		public static Func<string, DialogResult?> Antwort;

		/// <summary>A step's handling of another modal window (true = handled); else it is cancelled.</summary>
		public static Func<Form, bool> Fenster;

		/// <summary>The messages of the program's start and the form it shows last.</summary>
		public static string[] StartMeldungen;
		public static string StartFormular;

		private Thread ui;
		private Control steuer;
		private readonly ManualResetEvent bereit = new ManualResetEvent(false);
		private Exception startFehler;
		private volatile bool beendet;

		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>Starts the program and waits until it shows FormSelFile and that form's start timer has run.</summary>
		public string Starten()
		{
			ui = new Thread(() =>
			{
				try
				{
					steuer = new Control();
					IntPtr h = steuer.Handle;
					var timer = new System.Windows.Forms.Timer { Interval = 100 };
					timer.Tick += (s, e) => Beantworten();
					timer.Start();
					// The user answers the trial version's notices with "Fortsetzen" or "Abbruch".
					Antwort = t => t.Contains("Demo") ? DialogResult.No : (DialogResult?)null;
					bereit.Set();
					Program.Main(new string[0]);
				}
				catch (Exception e)
				{
					startFehler = e;
				}
				beendet = true;
				bereit.Set();
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
			bereit.WaitOne();
			DateTime ende = DateTime.Now.AddSeconds(120);
			while (DateTime.Now < ende)
			{
				if (beendet)
					return "Programm beendet beim Start: " + startFehler + " Meldungen: " + string.Join(" | ", Meldungen);
				bool fertig = false;
				try
				{
					fertig = (bool)steuer.Invoke((Func<bool>)(() =>
					{
						App app = Globals.theApp;
						if (app == null || app.activeForm == null || app.formSelFile == null || app.formSelFile.timer1.Enabled || app.lDaysLeft == 0) return false;
						if (Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Modal)) return false;
						// Expired trial version, "Abbruch": FormMain; there the user chooses "Listen-Auswahl".
						if (app.activeForm == app.formMain) Hilfe.Klick(app.formMain, "btAuswahl_Click");
						return app.activeForm == app.formSelFile;
					}));
				}
				catch (Exception)
				{
				}
				if (fertig)
				{
					steuer.Invoke((Action)(() =>
					{
						StartMeldungen = Meldungen.ToArray();
						StartFormular = Globals.theApp.activeForm.GetType().Name;
					}));
					return null;
				}
				Thread.Sleep(200);
			}
			return "Start nicht fertig nach 120 s; aktives Formular: " +
			       (Globals.theApp == null || Globals.theApp.activeForm == null ? "keins" : Globals.theApp.activeForm.GetType().Name) +
			       " Meldungen: " + string.Join(" | ", Meldungen);
		}

		/// <summary>
		/// Runs the static method methode of class typ on the program's thread. Returns null or the
		/// error as text (exceptions do not cross the domain boundary safely).
		/// </summary>
		public string Lauf(string typ, string methode)
		{
			if (beendet) return "Programm läuft nicht mehr";
			MethodInfo m = Type.GetType(typ, true).GetMethod(methode, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			string fehler = null;
			IAsyncResult lauf = steuer.BeginInvoke((Action)(() =>
			{
				Meldungen.Clear();
				Antwort = null;
				Fenster = null;
				try
				{
					m.Invoke(null, null);
				}
				catch (TargetInvocationException e)
				{
					fehler = e.InnerException.ToString();
				}
				catch (Exception e)
				{
					fehler = e.ToString();
				}
				Antwort = null;
			}));
			// A hanging step (e.g. a window nobody answered) is reported instead of waited for.
			if (!lauf.AsyncWaitHandle.WaitOne(120000))
				return "Schritt nach 120 s nicht fertig; Meldungen: " + string.Join(" | ", Meldungen);
			return fehler;
		}

		public void Beenden()
		{
			if (beendet) return;
			try
			{
				steuer.BeginInvoke((Action)(() =>
				{
					Antwort = t => DialogResult.OK;
					Globals.theApp.ExitApp();
					Application.ExitThread();
				}));
			}
			catch (Exception)
			{
			}
			ui.Join(20000);
		}

		/// <summary>Lets the message loop run for ms milliseconds (the program's timers tick).</summary>
		public static void Warten(int ms)
		{
			DateTime ende = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < ende)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>Lets the message loop run until bedingung holds (at most ms milliseconds).</summary>
		public static bool WartenBis(Func<bool> bedingung, int ms)
		{
			DateTime ende = DateTime.Now.AddMilliseconds(ms);
			while (!bedingung())
			{
				if (DateTime.Now > ende) return false;
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		/// <summary>Closes open messages and the configuration choice as a user confirms them.</summary>
		private static void Beantworten()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!f.Visible) continue;
				string name = f.GetType().Name;
				if (name == "FormMessage" || name == "MessageBoxForm")
				{
					string text = name == "MessageBoxForm"
						? (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)
						: string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text));
					Meldungen.Add(text);
					List<Button> tasten = Alle(f).OfType<Button>().ToList();
					DialogResult? r = Antwort == null ? null : Antwort(text);
					Button b = r == null ? (f.AcceptButton as Button ?? tasten.FirstOrDefault()) : tasten.FirstOrDefault(t => t.DialogResult == r);
					if (b != null && b.DialogResult != DialogResult.None) f.DialogResult = b.DialogResult;
					else if (b != null) b.PerformClick();
					else f.DialogResult = r ?? DialogResult.OK;
				}
				else if (f is FormDbAuswahl)
				{
					// The file the ini names is preselected.

					Meldungen.Add(f.Text);
					f.GetType().GetMethod("btYes_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
				}
				else if (f.Modal)
				{
					if (Fenster != null && Fenster(f)) continue;
					Meldungen.Add("unerwartetes Fenster " + name);
					f.DialogResult = DialogResult.Cancel;
				}
			}
		}

		private static IEnumerable<Control> Alle(Control c)
		{
			foreach (Control k in c.Controls)
			{
				yield return k;
				foreach (Control u in Alle(k)) yield return u;
			}
		}
	}
}
