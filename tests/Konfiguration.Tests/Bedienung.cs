using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.SmartGrid;

namespace Konfiguration.Tests
{
    /// <summary>
    /// Konfiguration as a user runs it: Program.Init on a copy of the shipped ini and XML, then MainForm in
    /// the program's own message loop (as Program.Main shows it) on an STA thread. The test is the user on
    /// its own thread: it taps, types and presses keys through the message queue (XplatUI.PostMessage), so
    /// the menu's modal editors and their dialogs run in the program's loops as they do for a user.
    /// </summary>
    internal sealed class Bedienung : IDisposable
    {
        private readonly Thread ui;
        private readonly ManualResetEvent bereit = new ManualResetEvent(false);
        private Exception fehler;

        public Bedienung()
        {
            ui = new Thread(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    string dir = Path.Combine(Path.GetTempPath(), "KonfigTest" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(Path.Combine(dir, "Konfiguration"));
                    string quelle = AppDomain.CurrentDomain.BaseDirectory;
                    File.Copy(Path.Combine(quelle, "CALRIRO.Rundholz.ini"), Path.Combine(dir, "CALRIRO.Rundholz.ini"));
                    File.Copy(Path.Combine(quelle, "Konfiguration", "Rundholz.xml"), Path.Combine(dir, "Konfiguration", "Rundholz.xml"));
                    Program.Init(dir);
                    // an exception in the program's loop is kept for the test (Mono would close every window)
                    Application.ThreadException += (s, e) => fehler = e.Exception;
                    Program.mainform = new MainForm();
                    Program.mainform.Load += delegate { bereit.Set(); };
                    Application.Run(Program.mainform);
                }
                catch (Exception e)
                {
                    fehler = e;
                }
                bereit.Set();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            bereit.WaitOne();
            Warten(300);
        }

        /// <summary>A control or field of a form, as the screen shows it.</summary>
        public static T Feld<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Runs f on the program's thread (as the screen shows it); fails if an exception came up in the program.</summary>
        public T Auf<T>(Func<T> f)
        {
            T t = (T)Program.mainform.Invoke(f);
            if (fehler != null)
                throw new InvalidOperationException("Ausnahme in Konfiguration", fehler);
            return t;
        }

        public void Auf(Action a)
        {
            Auf<object>(() => { a(); return null; });
        }

        /// <summary>Waits until a visible form of type T is open and returns it.</summary>
        public T Fenster<T>() where T : Form
        {
            for (int i = 0; i < 100; i++)
            {
                T f = Auf(() => Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible));
                if (f != null)
                {
                    Warten(300);
                    return f;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException(typeof(T).Name + " erscheint nicht");
        }

        /// <summary>Opens a menu entry by tapping the menu bar and each dropdown along the path.</summary>
        public void Menue(params string[] pfad)
        {
            MenuStrip leiste = Auf(() => Program.mainform.MainMenuStrip ?? Program.mainform.Controls.OfType<MenuStrip>().First());
            ToolStrip strip = leiste;
            foreach (string text in pfad)
            {
                ToolStrip s = strip;
                ToolStripMenuItem item = Auf(() => s.Items.OfType<ToolStripMenuItem>().First(i => i.Text == text));
                Antippen(s, Auf(() => new Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2)));
                strip = Auf(() => item.HasDropDownItems ? item.DropDown : null);
            }
        }

        /// <summary>Taps a cell of the grid (row -1 is the heading).</summary>
        public void Antippen(SmartGrid grid, int row, int column)
        {
            Rectangle r = Auf(() => (Rectangle)typeof(SmartGrid).GetMethod("CellBounds", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { row, column }));
            Antippen(grid, new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
        }

        /// <summary>Taps c with the mouse (move there, left button down and up), in its middle or at p.</summary>
        public void Antippen(Control c, Point? p = null)
        {
            int punkt = Auf(() => p.HasValue ? p.Value.X | (p.Value.Y << 16) : c.Width / 2 | (c.Height / 2 << 16));
            Post(c, 0x200, 0, punkt);
            Post(c, 0x201, 1, punkt);
            Post(c, 0x202, 0, punkt);
            Warten(300);
        }

        /// <summary>Presses a cell of the grid long (a tablet gives the right button for it): right button down and up.</summary>
        public void Halten(SmartGrid grid, int row, int column)
        {
            Rectangle r = Auf(() => (Rectangle)typeof(SmartGrid).GetMethod("CellBounds", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { row, column }));
            int punkt = r.X + r.Width / 2 | (r.Y + r.Height / 2 << 16);
            Post(grid, 0x200, 0, punkt);
            Post(grid, 0x204, 2, punkt);
            Post(grid, 0x205, 0, punkt);
            Warten(300);
        }

        /// <summary>Types text into the focused control c: one WM_CHAR a character through the message loop.</summary>
        public void Tippen(Control c, string text)
        {
            foreach (char ch in text) Post(c, 0x102, ch, 0);
            Warten(200);
        }

        /// <summary>Presses key in the focused control c: WM_KEYDOWN/WM_KEYUP through the message loop.</summary>
        public void Taste(Control c, Keys key)
        {
            Post(c, 0x100, (int)key, 0);
            Post(c, 0x101, (int)key, 0);
            Warten(300);
        }

        /// <summary>Lets the program run ms milliseconds; fails if an exception came up in it.</summary>
        public void Warten(int ms)
        {
            Thread.Sleep(ms);
            if (fehler != null)
                throw new InvalidOperationException("Ausnahme in Konfiguration", fehler);
        }

        /// <summary>Waits for the program's message box, taps its button (Mono: "OK", "Yes", "No") and returns its text.</summary>
        public string Meldung(string knopf)
        {
            for (int i = 0; i < 100; i++)
            {
                Form box = Auf(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible));
                if (box != null)
                {
                    Warten(300);
                    string text = Auf(() => (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    Antippen(Auf(() => box.Controls.OfType<Button>().First(x => x.Text == knopf)));
                    return text;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("keine Meldung");
        }

        /// <summary>Reads a value from the configuration file as saved.</summary>
        public string Lies(string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Globals.konfigoberflaeche);
            XmlNode n = doc.SelectSingleNode("Konfiguration/" + xpath);
            return n == null ? null : n.InnerText;
        }

        private void Post(Control c, int msg, int wParam, int lParam)
        {
            Auf(() =>
            {
                Assembly swf = typeof(Control).Assembly;
                Type xplat = swf.GetType("System.Windows.Forms.XplatUI");
                Type msgTyp = swf.GetType("System.Windows.Forms.Msg");
                MethodInfo post = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new[] { typeof(IntPtr), msgTyp, typeof(IntPtr), typeof(IntPtr) }, null);
                post.Invoke(null, new object[] { c.Handle, Enum.ToObject(msgTyp, msg), (IntPtr)wParam, (IntPtr)lParam });
            });
        }

        public void Dispose()
        {
            if (ui.IsAlive)
            {
                try
                {
                    Program.mainform.BeginInvoke((Action)(() =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            if (f.Modal) f.DialogResult = DialogResult.Cancel;
                        Application.ExitThread();
                    }));
                }
                catch (Exception)
                {
                }
                ui.Join(10000);
            }
        }
    }
}
