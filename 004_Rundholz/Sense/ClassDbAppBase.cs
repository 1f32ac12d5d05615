using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace Sense
{
	/// <summary>
	/// Application base with the database (SQLite file dbfile + ".sdf") and licence values.
	/// Stand-in: the licence keys (region Licence) match no key; see the note there.
	/// </summary>
	public class ClassDbAppBase : ClassAppBase
	{
		/// <summary>Path of the database without extension.</summary>
		public string dbfile;
		public string strDbAuswahl, strDbAuswahlIni, strKonfigAuswahl, strKonfigAuswahlIni, strTpkAuswahl, strTpkAuswahlIni;
		public string strGisExe, strGisParameter, konvertierung, inidatei_orig, ftpPasswordInHash;

		/// <summary>Hardware id of the device (stored as LIC2).</summary>
		public static string SerialNumber = GetSerialNumber();
		/// <summary>The device maker's serial number; null when the device reports none.</summary>
		public static string MySerialNumber;

		#region Start

		/// <summary>Sets the layout and opens the database; a missing file is created.</summary>
		public override bool InitApp()
		{
			if (!base.InitApp()) return false;
			try
			{
				OpenConnection();
			}
			catch (Exception ex)
			{
				MessageBoxAttention.Show(ex.Message, apptext);
				return false;
			}
			return true;
		}

		public override void ExitApp()
		{
			CloseConnection();
			base.ExitApp();
		}

		public void OpenConnection()
		{
			if (GlobalsDb.connection != null) return;
			string file = dbfile + ".sdf";
			string dir = Path.GetDirectoryName(Path.GetFullPath(file));
			if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
			var con = new SqliteConnection("Data Source=" + file + ";Version=3;");
			con.Open();
			GlobalsDb.connection = con;
		}

		public void CloseConnection()
		{
			if (GlobalsDb.connection == null) return;
			GlobalsDb.connection.Close();
			GlobalsDb.connection.Dispose();
			GlobalsDb.connection = null;
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		#endregion

		#region SQL

		/// <summary>
		/// Runs a statement; false on error. Statements in SQL Server Compact form are translated
		/// for SQLite here: sp_rename renames the table, SET IDENTITY_INSERT is skipped (SQLite
		/// accepts given key values), ALTER COLUMN identity_id IDENTITY (n, 1) sets the counter,
		/// other ALTER COLUMN (type changes) are skipped, as SQLite does not enforce column types.
		/// </summary>
		public bool ExecuteSqlCommand(string sql)
		{
			try
			{
				Match m = Regex.Match(sql, @"^\s*sp_rename\s+'([^']+)'\s*,\s*'([^']+)'\s*$", RegexOptions.IgnoreCase);
				if (m.Success)
					return Ausfuehren("ALTER TABLE " + GlobalsDb.Name(m.Groups[1].Value) + " RENAME TO " + GlobalsDb.Name(m.Groups[2].Value));
				if (Regex.IsMatch(sql, @"^\s*SET\s+IDENTITY_INSERT\s", RegexOptions.IgnoreCase))
					return true;
				m = Regex.Match(sql, @"^\s*ALTER\s+TABLE\s+(\w+)\s+ALTER\s+COLUMN\s+identity_id\s+IDENTITY\s*\(\s*(\d+)\s*,\s*1\s*\)\s*$", RegexOptions.IgnoreCase);
				if (m.Success)
				{
					long seq = long.Parse(m.Groups[2].Value) - 1;
					Ausfuehren("DELETE FROM sqlite_sequence WHERE name = @p0", m.Groups[1].Value);
					return Ausfuehren("INSERT INTO sqlite_sequence (name, seq) VALUES (@p0, @p1)", m.Groups[1].Value, seq);
				}
				if (Regex.IsMatch(sql, @"^\s*ALTER\s+TABLE\s+\w+\s+ALTER\s+COLUMN\s", RegexOptions.IgnoreCase))
					return true;
				return Ausfuehren(sql);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("ExecuteSqlCommand: " + ex.Message + " (" + sql + ")");
				return false;
			}
		}

		private static bool Ausfuehren(string sql, params object[] werte)
		{
			using (SqliteCommand cmd = GlobalsDb.Command(sql, werte))
				cmd.ExecuteNonQuery();
			return true;
		}

		/// <summary>Adds a column of the given SQL type to the table.</summary>
		public void AddColumn(string table, string column, string sqlType)
		{
			ExecuteSqlCommand("ALTER TABLE " + GlobalsDb.Name(table) + " ADD COLUMN " + GlobalsDb.Name(column) + " " + sqlType);
		}

		#endregion

		#region Licence

		/// <summary>
		/// Hardware id: made from the computer name and the system's machine id, in the form of a
		/// GUID (36 characters).
		/// </summary>
		public static string GetSerialNumber()
		{
			string basis = Environment.MachineName;
			try
			{
				if (File.Exists("/etc/machine-id")) basis += File.ReadAllText("/etc/machine-id").Trim();
				else
				{
					object guid = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", null);
					if (guid != null) basis += guid.ToString();
				}
			}
			catch (Exception)
			{
			}
			using (var md5 = MD5.Create())
				return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(basis))).ToString().ToUpperInvariant();
		}

		// Stand-in for the maker's licence-key algorithm, which is not part of this source: the keys
		// below are derived from a random value made once per program run, so no typed or stored key
		// can match them. The licence entry refuses every key and the program stays a demo; within
		// one run the keys stay the same (CheckLicense, registry copy, deactivation marker).
		private static readonly string Zufall = Guid.NewGuid().ToString("N");

		/// <summary>Full version key for AppName and SerialNumber.</summary>
		public static string GetLicenseKey()
		{
			return Schluessel("K", AppName, SerialNumber);
		}

		/// <summary>Key derived for a suffix (e.g. "0" = deactivation).</summary>
		public static string GetLicenseKey(string zusatz)
		{
			return Schluessel("K" + zusatz, AppName, SerialNumber);
		}

		/// <summary>Key from the device serial number; only of use when MySerialNumber is set.</summary>
		public static string GetLicenseKeyAlgiz()
		{
			return Schluessel("A", AppName, MySerialNumber);
		}

		/// <summary>Four groups of four upper-case characters (19 characters, field length of LIC3).</summary>
		private static string Schluessel(string art, string name, string nummer)
		{
			const string zeichen = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
			byte[] h;
			using (var sha = SHA256.Create())
				h = sha.ComputeHash(Encoding.UTF8.GetBytes(art + "|" + name + "|" + nummer + "|" + Zufall));
			var sb = new StringBuilder();
			for (int i = 0; i < 16; i++)
			{
				if (i > 0 && i % 4 == 0) sb.Append('-');
				sb.Append(zeichen[h[i] % zeichen.Length]);
			}
			return sb.ToString();
		}

		#endregion
	}

	/// <summary>Notice box with an OK button, usable before the configuration is loaded.</summary>
	public static class MessageBoxAttention
	{
		public static void Show(string text, string caption)
		{
			FormMessage.Zeigen(null, text, caption, new[] { "OK" }, new[] { DialogResult.OK }, 1);
		}
	}

	/// <summary>Question with the buttons OK and Abbruch, usable before the configuration is loaded.</summary>
	public static class MessageBoxQuestion
	{
		public static DialogResult Show(string text, string caption)
		{
			return FormMessage.Zeigen(null, text, caption, new[] { "OK", "Abbruch" }, new[] { DialogResult.OK, DialogResult.Cancel }, 1);
		}
	}

	/// <summary>
	/// Message box for the touch screen: text and up to four large buttons, each with its
	/// DialogResult.
	/// </summary>
	internal class FormMessage : Form
	{
		private FormMessage(ClassAppBase app, string text, string caption, string[] tasten, DialogResult[] ergebnisse, int aktiv)
		{
			Text = caption ?? "";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = false;
			MaximizeBox = false;
			ControlBox = false;
			TopMost = true;
			ShowInTaskbar = false;
			BackColor = app != null && app.BackColorForm.A == 255 ? app.BackColorForm : Color.White;
			string font = app != null ? app.FontGeneral : "Tahoma";
			int breite = Math.Max(420, 130 * tasten.Length + 20);
			var lb = new Label
			{
				Text = text ?? "",
				Font = new Font(font, 14F, FontStyle.Bold),
				Location = new Point(10, 10),
				Size = new Size(breite - 20, 10),
				TextAlign = ContentAlignment.MiddleCenter,
				ForeColor = Color.Black,
				BackColor = Color.Transparent
			};
			using (Graphics g = lb.CreateGraphics())
				lb.Height = Math.Max(60, (int)g.MeasureString(lb.Text, lb.Font, lb.Width).Height + 20);
			Controls.Add(lb);
			int w = (breite - 10) / tasten.Length - 10;
			for (int i = 0; i < tasten.Length; i++)
			{
				var bt = new Button
				{
					Text = tasten[i] ?? "",
					DialogResult = ergebnisse[i],
					Font = new Font(font, 13F, FontStyle.Bold),
					Location = new Point(10 + i * (w + 10), lb.Bottom + 10),
					Size = new Size(w, 60),
					BackColor = Color.White,
					FlatStyle = FlatStyle.Flat
				};
				Controls.Add(bt);
				if (i + 1 == aktiv) AcceptButton = bt;
				if (ergebnisse[i] == DialogResult.Cancel || ergebnisse[i] == DialogResult.No && CancelButton == null) CancelButton = bt;
			}
			ClientSize = new Size(breite, lb.Bottom + 90);
		}

		internal static DialogResult Zeigen(ClassAppBase app, string text, string caption, string[] tasten, DialogResult[] ergebnisse, int aktiv)
		{
			bool warte = Application.UseWaitCursor;
			Application.UseWaitCursor = false;
			Cursor.Current = Cursors.Default;
			using (var f = new FormMessage(app, text, caption, tasten, ergebnisse, aktiv))
			{
				if (f.AcceptButton == null) f.ActiveControl = null;
				else f.ActiveControl = (Control)f.AcceptButton;
				// The field that had the focus gets it again: Mono hands it to no control when the box closes.
				Control feld = app != null && app.activeForm != null && app.activeForm.ContainsFocus ? app.activeForm.ActiveControl : null;
				DialogResult r = f.ShowDialog();
				if (feld != null && feld.CanFocus && !feld.ContainsFocus) feld.Focus();
				Application.UseWaitCursor = warte;
				return r == DialogResult.None ? ergebnisse[ergebnisse.Length - 1] : r;
			}
		}
	}
}
