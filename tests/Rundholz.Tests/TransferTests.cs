using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Mono.Data.Sqlite;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>Data transfer out and in (DÜ, FormSelFile) by folder, FTP and the Netlogistik web service.</summary>
	[Collection("App")]
	public class TransferTests
	{
		private readonly AppFixture fx;

		public TransferTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// "Listen senden" writes the marked list as XML into both export folders and the Polter photo into
		/// the photo export, and sets DU_STAT/DU_MARK/DU_ANZAHL; after "Löschen", "Listen empfangen" reads
		/// the file back from the import folder with the same rows (the logs too, with and without a
		/// Waldort) and deletes it; a second import of the same list is refused and leaves the file there.
		/// </summary>
		[Fact]
		public void SendenUndEmpfangenUeberOrdner()
		{
			fx.Lauf(typeof(TransferTests), nameof(OrdnerAblauf));
		}

		/// <summary>
		/// With [FTP], "Listen senden" uploads the list and the Polter photo to an FTP server on 127.0.0.1,
		/// and "Kontakte empfangen" fetches the contacts file from there.
		/// </summary>
		[Fact]
		public void SendenUeberFtp()
		{
			fx.Lauf(typeof(TransferTests), nameof(FtpAblauf));
		}

		/// <summary>
		/// FTP errors: "Konfiguration empfangen" from a server without a configuration says so, and an
		/// upload the server refuses (target folder missing) does not count as sent.
		/// </summary>
		[Fact]
		public void FtpFehlerWerdenGemeldet()
		{
			fx.Lauf(typeof(TransferTests), nameof(FtpFehlerAblauf));
		}

		/// <summary>
		/// With an export folder set to the temp folder (shipped ini with [Pfad] Export=Temp, or Export2=Temp) the list
		/// file written there is that export: it stays after "Listen senden" into the folders, by FTP, after an upload the
		/// FTP server refuses and after a web service that does not answer.
		/// </summary>
		[Theory]
		[InlineData("Export=Temp")]
		[InlineData("Export=Export\r\nExport2=Temp")]
		public void ExportImTempOrdnerBleibt(string pfad)
		{
			using (var app = new AppFixture(true, p =>
			{
				string ini = Path.Combine(p, "CALRIRO.Rundholz.ini");
				File.WriteAllText(ini, File.ReadAllText(ini).Replace("Export=Export", pfad), Encoding.UTF8);
			}))
				app.Lauf(typeof(TransferTests), nameof(ExportImTempAblauf));
		}

		/// <summary>
		/// "Listen senden" with [Netlogistik] sends the list (postMRNGHab) and the Polter photo
		/// (postMRNGPolterPicture) to the stand-in web service, started as in the README; after it is
		/// deleted on the device, "Listen empfangen" (getMRNGHab) brings it back with the same rows.
		/// </summary>
		[Fact]
		public void SendenUndEmpfangenUeberWebdienst()
		{
			fx.Lauf(typeof(TransferTests), nameof(WebdienstAblauf));
		}

		/// <summary>
		/// With the configuration's STORA option, a list that "Listen empfangen" reads from the import folder
		/// replaces the list of the same name already there: the data of the file just read stays.
		/// </summary>
		[Fact]
		public void StoraImportErsetztVorhandeneListe()
		{
			using (var stora = new AppFixture(true, p =>
			{
				string konfig = Path.Combine(p, "Konfiguration", "Rundholz.xml");
				File.WriteAllText(konfig, File.ReadAllText(konfig).Replace("</Optionen>", "  <Stora>1</Stora>\n      </Optionen>"), Encoding.UTF8);
			}))
				stora.Lauf(typeof(TransferTests), nameof(StoraAblauf));
		}

		private static void StoraAblauf()
		{
			Assert.True(Globals.theApp.STORA, string.Join(" | ", Sitzung.StartMeldungen));
			foreach (string revier in new[] { "Revier alt", "Revier neu" })
			{
				File.WriteAllText(Path.Combine(Globals.importpath, "5201.xml"),
					"<Liste><Kopfdaten><UUID>{5201}</UUID><LISTE>5201</LISTE><LISTE1>" + revier + "</LISTE1></Kopfdaten></Liste>");
				Listentaste("Übertragung", "Listen empfangen");
				Assert.True(Directory.GetFiles(Globals.importpath, "*.xml").Length == 0, "nicht eingelesen; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			}
			Assert.Equal(new object[] { "Revier neu" }, Hilfe.Sql("SELECT LISTE1 FROM Kopfdaten WHERE LISTE = @p0", "5201").Single());
		}

		private static void OrdnerAblauf()
		{
			App app = Globals.theApp;
			string basis = Path.Combine(Path.GetTempPath(), "RundholzDue" + Guid.NewGuid().ToString("N"));
			string export = Path.Combine(basis, "Export"), import = Path.Combine(basis, "Import"), fotoExport = Path.Combine(basis, "Fotos");
			Directory.CreateDirectory(import);
			string[] alt = { Globals.exportpath, Globals.exportpath2, Globals.importpath, Globals.fotoexportpath };
			Globals.exportpath = export;
			Globals.exportpath2 = Path.Combine(basis, "Export2");
			Globals.importpath = import;
			Globals.fotoexportpath = fotoExport;
			try
			{
				long id = ListeMitPolter("5001", out string foto);
				Staemme(id, "5001");
				List<string> kopf = Zeilen("Kopfdaten", "LISTE", "5001"), polter = Zeilen("Polterdaten", "ID_FILE", id), holz = Zeilen("Holzdaten", "ID_FILE", id);
				// A second list whose log has no forest location (so the file has no Waldortdaten).
				long id2 = ListeMitStamm("5005");
				List<string> holz2 = Zeilen("Holzdaten", "ID_FILE", id2);

				Listentaste("Übertragung", "Listen senden");

				string datei = Directory.GetFiles(export, "5001_*.xml").Single();
				Assert.Equal("5001", Xml(datei).SelectSingleNode("Liste/Kopfdaten/LISTE").InnerText);
				Assert.Equal(1, Xml(datei).SelectNodes("Liste/Polterdaten/Polter").Count);
				Assert.Equal(2, Xml(datei).SelectNodes("Liste/Holzdaten/Holz").Count);
				string datei2 = Directory.GetFiles(export, "5005_*.xml").Single();
				Assert.Null(Xml(datei2).SelectSingleNode("Liste/Waldortdaten"));
				Assert.True(File.Exists(Path.Combine(Globals.exportpath2, Path.GetFileName(datei))));
				Assert.True(File.Exists(Path.Combine(fotoExport, foto)));
				Assert.Empty(Directory.GetFiles(Globals.temppath, "5001_*.xml"));
				object[] stat = Hilfe.Sql("SELECT DU_STAT, DU_MARK, DU_ANZAHL FROM Kopfdaten WHERE identity_id = @p0", id).Single();
				Assert.Equal(new object[] { 1L, "", 1L }, stat.Select(v => v is DBNull ? "" : v));
				Assert.Equal(1L, Hilfe.Sql("SELECT DU_STAT FROM Polterdaten WHERE ID_FILE = @p0", id).Single()[0]);

				// Delete the lists and read them back from the import folder.
				Loeschen("5001");
				Loeschen("5005");
				File.Copy(datei, Path.Combine(import, Path.GetFileName(datei)));
				File.Copy(datei2, Path.Combine(import, Path.GetFileName(datei2)));
				Listentaste("Übertragung", "Listen empfangen");
				Assert.Empty(Directory.GetFiles(import));
				Assert.Equal(holz2, Zeilen("Holzdaten", "ID_FILE", Hilfe.Sql("SELECT identity_id FROM Kopfdaten WHERE LISTE = @p0", "5005").Single()[0]));
				long neu = Convert.ToInt64(Hilfe.Sql("SELECT identity_id FROM Kopfdaten WHERE LISTE = @p0", "5001").Single()[0]);
				Assert.Equal(kopf, Zeilen("Kopfdaten", "LISTE", "5001"));
				Assert.Equal(polter, Zeilen("Polterdaten", "ID_FILE", neu));
				Assert.Equal(holz, Zeilen("Holzdaten", "ID_FILE", neu));
				// The log with a Waldort points to the list's imported Waldort, the other to none.
				Assert.Equal(new[] { "Abt. 12;0", ";1" }, Hilfe.Sql("SELECT w.WO_NAME, h.WO_ID IS NULL FROM Holzdaten h LEFT JOIN Waldortdaten w ON w.identity_id = h.WO_ID AND w.ID_FILE = h.ID_FILE WHERE h.ID_FILE = @p0 ORDER BY h.HNr", neu).Select(z => z[0] + ";" + z[1]));

				// Second import of the same list: refused, the file stays, no further list.
				File.Copy(datei, Path.Combine(import, Path.GetFileName(datei)));
				Listentaste("Übertragung", "Listen empfangen");
				Assert.Contains(Sitzung.Meldungen, m => m.Contains("'5001' existiert bereits"));
				Assert.Single(Directory.GetFiles(import));
				Assert.Single(Hilfe.Sql("SELECT identity_id FROM Kopfdaten WHERE LISTE = @p0", "5001"));
				Assert.Single(Hilfe.Sql("SELECT identity_id FROM Polterdaten WHERE ID_FILE = @p0", neu));
			}
			finally
			{
				Globals.exportpath = alt[0];
				Globals.exportpath2 = alt[1];
				Globals.importpath = alt[2];
				Globals.fotoexportpath = alt[3];
				Directory.Delete(basis, true);
			}
		}

		private static void FtpAblauf()
		{
			MitFtp((basis, wurzel) =>
			{
				long id = ListeMitPolter("5002", out string foto);
				Listentaste("Übertragung", "Listen senden");

				string datei = Directory.GetFiles(Path.Combine(wurzel, "Listen"), "5002_*.xml").SingleOrDefault();
				Assert.True(datei != null, "keine Liste auf dem FTP-Server; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
				Assert.Equal("5002", Xml(datei).SelectSingleNode("Liste/Kopfdaten/LISTE").InnerText);
				Assert.True(File.Exists(Path.Combine(wurzel, foto)));
				Assert.Contains(Sitzung.Meldungen, m => m.Contains("FTP-Upload erfolgreich"));
				Assert.Equal(1L, Hilfe.Sql("SELECT DU_STAT FROM Kopfdaten WHERE identity_id = @p0", id).Single()[0]);

				File.WriteAllText(Path.Combine(wurzel, "Kontakte1.txt"), "Förster Huber;0171 555");
				Globals.pfadKontakteDir = null;
				Globals.ftpKontakteDir = "";
				Globals.kontakte1 = Path.Combine(basis, "Kontakte1.txt");
				Globals.kontakte2 = Globals.kontakte3 = Globals.kontakte4 = Globals.kontakte5 = null;
				Listentaste("Übertragung", "Kontakte empfangen");
				Assert.Equal("Förster Huber;0171 555", File.ReadAllText(Globals.kontakte1));
			});
		}

		private static void FtpFehlerAblauf()
		{
			MitFtp((basis, wurzel) =>
			{
				Globals.pfadKonfigDir = null;
				Globals.ftpKonfigDir = "";
				Listentaste("Übertragung", "Konfiguration empfangen");
				Assert.Contains("Keine Konfiguration am FTP-Server gefunden!", Sitzung.Meldungen);

				// The server refuses to store into a folder that does not exist.
				long id = ListeMitPolter("5004", out string foto);
				Globals.ftpFilesDir = "Fehlt";
				Sitzung.Meldungen.Clear();
				Listentaste("Übertragung", "Listen senden");
				Assert.DoesNotContain(Sitzung.Meldungen, m => m.Contains("erfolgreich"));
				Assert.NotEmpty(Sitzung.Meldungen);
				Assert.Equal(0L, Hilfe.Sql("SELECT DU_STAT FROM Kopfdaten WHERE identity_id = @p0", id).Single()[0]);
				Assert.Empty(Directory.GetFiles(wurzel, "5004_*.xml", SearchOption.AllDirectories));
				Loeschen("5004");
			});
		}

		private static void ExportImTempAblauf()
		{
			string temp = Globals.temppath;
			Assert.True(Globals.exportpath == temp || Globals.exportpath2 == temp, Globals.exportpath + " | " + Globals.exportpath2);
			ListeMitPolter("5101", out _);
			Listentaste("Übertragung", "Listen senden");
			Assert.Single(Directory.GetFiles(temp, "5101_*.xml"));

			MitFtp((basis, wurzel) =>
			{
				ListeMitPolter("5102", out _);
				Listentaste("Übertragung", "Listen senden");
				Assert.Single(Directory.GetFiles(Path.Combine(wurzel, "Listen"), "5102_*.xml"));
				Assert.Single(Directory.GetFiles(temp, "5102_*.xml"));

				long id = ListeMitPolter("5103", out _);
				Globals.ftpFilesDir = "Fehlt";
				Listentaste("Übertragung", "Listen senden");
				Assert.Equal(0L, Hilfe.Sql("SELECT DU_STAT FROM Kopfdaten WHERE identity_id = @p0", id).Single()[0]);
				Assert.Single(Directory.GetFiles(temp, "5103_*.xml"));
				Loeschen("5103");
			});

			// A web service on a port where nothing listens.
			object[] alt = { Globals.bNetlogistikDue, Globals.netlogistikServer };
			try
			{
				Globals.bNetlogistikDue = true;
				Globals.netlogistikServer = "http://127.0.0.1:" + FreierPort() + "/Service.svc";
				long id = ListeMitPolter("5104", out _);
				Sitzung.Meldungen.Clear();
				Listentaste("Übertragung", "Listen senden");
				Assert.DoesNotContain(Sitzung.Meldungen, m => m.Contains("erfolgreich"));
				Assert.Equal(0L, Hilfe.Sql("SELECT DU_STAT FROM Kopfdaten WHERE identity_id = @p0", id).Single()[0]);
				Assert.Single(Directory.GetFiles(temp, "5104_*.xml"));
			}
			finally
			{
				Globals.bNetlogistikDue = (bool)alt[0];
				Globals.netlogistikServer = (string)alt[1];
			}
		}

		/// <summary>
		/// Starts an FTP server (python3-pyftpdlib) on 127.0.0.1 with a folder "Listen", points the
		/// program's [FTP] settings at it, runs ablauf(basis, server root) and restores the settings.
		/// </summary>
		private static void MitFtp(Action<string, string> ablauf)
		{
			string basis = Path.Combine(Path.GetTempPath(), "RundholzFtp" + Guid.NewGuid().ToString("N"));
			string wurzel = Path.Combine(basis, "Server");
			Directory.CreateDirectory(Path.Combine(wurzel, "Listen"));
			int port = FreierPort();
			var log = new StringBuilder();
			var server = new Process
			{
				StartInfo = new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -u due -P geheim -d \"" + wurzel + "\"")
				{
					UseShellExecute = false,
					RedirectStandardError = true,
					RedirectStandardOutput = true
				}
			};
			server.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
			server.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
			server.Start();
			server.BeginErrorReadLine();
			server.BeginOutputReadLine();
			object[] alt = { Globals.bFtpDue, Globals.ftpServer, Globals.ftpPort, Globals.strFtpProtokoll, Globals.ftpUsername, Globals.ftpPassword, Globals.ftpFilesDir, Globals.ftpFotoDir, Globals.ftpPrintDir, Globals.exportpath, Globals.pfadKontakteDir, Globals.ftpKontakteDir, Globals.kontakte1, Globals.kontakte2, Globals.kontakte3, Globals.kontakte4, Globals.kontakte5, Globals.pfadKonfigDir, Globals.ftpKonfigDir };
			try
			{
				WartenAufPort(server, port, log);
				Globals.bFtpDue = true;
				Globals.ftpServer = "127.0.0.1";
				Globals.ftpPort = port;
				Globals.strFtpProtokoll = "FTP";
				Globals.ftpUsername = "due";
				Globals.ftpPassword = "geheim";
				Globals.ftpFilesDir = "Listen";
				Globals.ftpFotoDir = "";
				Globals.ftpPrintDir = null;
				ablauf(basis, wurzel);
			}
			finally
			{
				Globals.bFtpDue = (bool)alt[0];
				Globals.ftpServer = (string)alt[1];
				Globals.ftpPort = (int)alt[2];
				Globals.strFtpProtokoll = (string)alt[3];
				Globals.ftpUsername = (string)alt[4];
				Globals.ftpPassword = (string)alt[5];
				Globals.ftpFilesDir = (string)alt[6];
				Globals.ftpFotoDir = (string)alt[7];
				Globals.ftpPrintDir = (string)alt[8];
				Globals.exportpath = (string)alt[9];
				Globals.pfadKontakteDir = (string)alt[10];
				Globals.ftpKontakteDir = (string)alt[11];
				Globals.kontakte1 = (string)alt[12];
				Globals.kontakte2 = (string)alt[13];
				Globals.kontakte3 = (string)alt[14];
				Globals.kontakte4 = (string)alt[15];
				Globals.kontakte5 = (string)alt[16];
				Globals.pfadKonfigDir = (string)alt[17];
				Globals.ftpKonfigDir = (string)alt[18];
				if (!server.HasExited) server.Kill();
				server.WaitForExit(5000);
				Directory.Delete(basis, true);
			}
		}

		private static void WebdienstAblauf()
		{
			App app = Globals.theApp;
			string basis = Path.Combine(Path.GetTempPath(), "RundholzWeb" + Guid.NewGuid().ToString("N"));
			object[] alt = { Globals.bNetlogistikDue, Globals.netlogistikServer, Globals.netlogistikUsername, Globals.netlogistikPassword };
			string foto = "";
			// Started as the README starts it: mono NetlogistikServer.exe [folder [user password [port]]].
			int port = FreierPort();
			var log = new StringBuilder();
			var server = new Process
			{
				StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetlogistikServer.exe") + "\" \"" + basis + "\" due geheim " + port)
				{
					UseShellExecute = false,
					RedirectStandardError = true,
					RedirectStandardOutput = true
				}
			};
			server.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
			server.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
			server.Start();
			server.BeginErrorReadLine();
			server.BeginOutputReadLine();
			try
			{
				WartenAufPort(server, port, log);
				Globals.bNetlogistikDue = true;
				Globals.netlogistikServer = "http://127.0.0.1:" + port + "/Service.svc";
				Globals.netlogistikUsername = "due";
				Globals.netlogistikPassword = "geheim";
				long id = ListeMitPolter("5003", out foto);
				List<string> kopf = Zeilen("Kopfdaten", "LISTE", "5003"), polter = Zeilen("Polterdaten", "ID_FILE", id);
				string uuid = foto.Split('#')[2];

				Listentaste("Übertragung", "Listen senden");
				Assert.Contains("Netlogistik-Upload erfolgreich abgeschlossen!", Sitzung.Meldungen);
				Assert.Single(Directory.GetFiles(Path.Combine(basis, "Listen")));
				Assert.Equal(1L, Hilfe.Sql("SELECT DU_STAT FROM Kopfdaten WHERE identity_id = @p0", id).Single()[0]);
				// The photo's upload document is made in the background (CreateBilderTask) and goes out
				// with PostBilderTask; the sending thread can get there first.
				string auftrag = Path.Combine(Globals.fotopath, foto + ".xml");
				for (DateTime ende = DateTime.Now.AddSeconds(10); !File.Exists(Path.Combine(Globals.fotopath, foto + ".due")) && DateTime.Now < ende; ) Thread.Sleep(50);
				FormSelFile.PostBilderTask();
				Assert.True(File.Exists(Path.Combine(basis, "Fotos", uuid, foto)));
				Assert.False(File.Exists(auftrag));

				Loeschen("5003");
				Listentaste("Übertragung", "Listen empfangen");
				Assert.Contains("Import abgeschlossen!", Sitzung.Meldungen);
				long neu = Convert.ToInt64(Hilfe.Sql("SELECT identity_id FROM Kopfdaten WHERE LISTE = @p0", "5003").Single()[0]);
				Assert.Equal(kopf, Zeilen("Kopfdaten", "LISTE", "5003"));
				Assert.Equal(polter, Zeilen("Polterdaten", "ID_FILE", neu));
			}
			finally
			{
				Globals.bNetlogistikDue = (bool)alt[0];
				Globals.netlogistikServer = (string)alt[1];
				Globals.netlogistikUsername = (string)alt[2];
				Globals.netlogistikPassword = (string)alt[3];
				// A photo job left behind would be uploaded at the next transfer without the web service.
				File.Delete(Path.Combine(Globals.fotopath, foto + ".xml"));
				if (!server.HasExited) server.Kill();
				server.WaitForExit(5000);
				if (Directory.Exists(basis)) Directory.Delete(basis, true);
			}
		}

		/// <summary>Taps the tab tab of the list screen, then its key labelled taste, as the user does.</summary>
		internal static void Listentaste(string tab, string taste)
		{
			FormSelFile f = Globals.theApp.formSelFile;
			Assert.Same(f, Globals.theApp.activeForm);
			Hilfe.Antippen(f.Controls.OfType<MyButton>().Single(b => b.Visible && b.Name.StartsWith("btTab") && b.Text == tab));
			Hilfe.Antippen(f.Controls.OfType<MyButton>().Single(b => b.Visible && !b.Name.StartsWith("btTab") && b.Text.Replace("\r\n", " ").Trim() == taste));
		}

		/// <summary>Selects list liste in the list screen's grid.</summary>
		internal static void Auswaehlen(string liste)
		{
			MyGrid grid = Hilfe.Feld<MyGrid>(Globals.theApp.formSelFile, "gridFiles");
			grid.ActiveRowIndex = Enumerable.Range(0, grid.Rows.Count).Single(i => grid.Rows[i].StringData.Contains(liste));
		}

		/// <summary>Selects list liste on the list screen and deletes it with the "Löschen" key (confirmed with OK).</summary>
		private static void Loeschen(string liste)
		{
			Auswaehlen(liste);
			Sitzung.Antwort = t => t.Contains("wirklich gelöscht") ? DialogResult.Yes : (DialogResult?)null;
			Listentaste("Liste", "Löschen");
			Sitzung.Antwort = null;
			Assert.Empty(Hilfe.Sql("SELECT identity_id FROM Kopfdaten WHERE LISTE = @p0", liste));
		}

		/// <summary>Types a log FI, L, B, 4,0 m, diameter dm into the Rundholz screen and saves it with Enter.</summary>
		internal static void Stamm(FormHolz holz, string dm)
		{
			foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "L"), ("tbGKL", "B"), ("tbLANG", "4,0"), ("tbDM", dm) })
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, feld), wert);
			// The typed diameter is taken when its field is left (for the log number field, which the
			// next log is not typed into), before Enter saves the log.
			Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, "tbHNr"), "");
			Hilfe.Taste(Hilfe.Feld<TextBoxDb>(holz, "tbHNr"), Keys.Enter);
		}

		/// <summary>New list with one log typed on the Rundholz screen, marked on the list screen for sending all data.</summary>
		private static long ListeMitStamm(string liste)
		{
			App app = Globals.theApp;
			long id = Hilfe.NeueListe(liste);
			Auswaehlen(liste);
			Listentaste("Erfassung", "Rundholz");
			Assert.Same(app.formHolz, app.activeForm);
			Sitzung.Warten(1200);
			Stamm(app.formHolz, "25");
			app.formHolz.btClose_Click(null, EventArgs.Empty);
			Auswaehlen(liste);
			Sitzung.Antwort = t => t.Contains("Art der DÜ") ? DialogResult.Yes : (DialogResult?)null;
			Listentaste("Liste", "DÜ markieren");
			Sitzung.Antwort = null;
			Assert.Equal("A", Hilfe.Sql("SELECT DU_MARK FROM Kopfdaten WHERE identity_id = @p0", id).Single()[0]);
			return id;
		}

		/// <summary>
		/// Two logs of list id entered on the Rundholz screen ("Erfassung", "Rundholz"); the first is
		/// then put in the list's forest location "Abt. 12" (the shipped screen has no key for that).
		/// </summary>
		private static void Staemme(long id, string liste)
		{
			App app = Globals.theApp;
			Auswaehlen(liste);
			Listentaste("Erfassung", "Rundholz");
			FormHolz holz = app.formHolz;
			Assert.Same(holz, app.activeForm);
			Sitzung.Warten(1200);
			foreach (string dm in new[] { "30", "40" }) Stamm(holz, dm);
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Equal(2, Hilfe.Sql("SELECT identity_id FROM Holzdaten WHERE ID_FILE = @p0", id).Count);

			ClassDbDataset wo = app.dsWaldortdaten;
			wo.Reset("ID_FILE = " + id);
			wo.MoveNext();
			wo.ClearFields();
			wo.Field("ID_FILE").lVal = id;
			wo.Field("WO_NAME").strVal = "Abt. 12";
			wo.Field("DU_STAT").lVal = 0;
			wo.SaveDs();
			ClassDbDataset ds = app.dsHolzdaten;
			ds.Reset("ID_FILE = " + id + " AND HNr = 1");
			ds.Read();
			ds.Field("WO_ID").lVal = wo.Identity;
			ds.SaveDs();
			app.SwitchToForm("FormSelFile");
		}
		/// <summary>New list with a Polter and its photo, marked for transfer ("A" = all data).</summary>
		private static long ListeMitPolter(string liste, out string foto)
		{
			App app = Globals.theApp;
			long id = Hilfe.NeueListe(liste);
			string uuid = Guid.NewGuid().ToString("B").ToUpper();
			ClassDbDataset ds = app.dsPolterdaten;
			ds.Reset("ID_FILE = " + id);
			ds.MoveLast();
			ds.MoveNext();
			ds.ClearFields();
			ds.Field("ID_FILE").lVal = id;
			ds.Field("POLTER").lVal = 7;
			ds.Field("POLTER1").strVal = "Weg am Bach";
			ds.Field("FM").lVal = 1234;
			ds.Field("DU_STAT").lVal = 0;
			ds.Field("UUID").strVal = uuid;
			ds.SaveDs();
			foto = liste + "#7#" + uuid + "#01.jpg";
			Directory.CreateDirectory(Path.Combine(Globals.fotopath, liste));
			using (var bild = new System.Drawing.Bitmap(8, 8)) bild.Save(Path.Combine(Globals.fotopath, liste, foto), System.Drawing.Imaging.ImageFormat.Jpeg);
			app.dsKopfdaten.Reset("identity_id = " + id);
			app.dsKopfdaten.Read();
			app.dsKopfdaten.Field("DU_MARK").strVal = "A";
			app.dsKopfdaten.SaveDs();
			app.dsKopfdaten.Reset();
			return id;
		}

		/// <summary>
		/// The rows of a table as text, without identity_id and ID_FILE (given anew on import) and
		/// without the device fields the export leaves out (App.RemoveXmlTags); the folder test checks
		/// WO_ID (a newly given Waldort) itself. Values are trimmed: the import reads a field of spaces
		/// as empty.
		/// </summary>
		private static readonly string[] Ohne = { "identity_id", "ID_FILE", "WO_ID", "DU_MARK", "HNRSET", "HNR_LAST", "HNR_ON", "AUTO_VB", "ABZUG_CM", "ABZUG_PER", "ABZUG_TYPE", "HS_HAUPT", "Schaetz" };

		private static List<string> Zeilen(string tabelle, string spalte, object wert)
		{
			var zeilen = new List<string>();
			using (var con = new SqliteConnection("Data Source=" + Globals.theApp.dbfile + ".sdf;Version=3;Read Only=True;"))
			{
				con.Open();
				using (SqliteCommand cmd = con.CreateCommand())
				{
					cmd.CommandText = "SELECT * FROM " + tabelle + " WHERE " + spalte + " = @w ORDER BY identity_id";
					cmd.Parameters.Add(new SqliteParameter("@w", wert));
					using (SqliteDataReader r = cmd.ExecuteReader())
						while (r.Read())
							zeilen.Add(string.Join(";", Enumerable.Range(0, r.FieldCount).Where(i => !Ohne.Contains(r.GetName(i)))
								.Select(i => r.GetName(i) + "=" + Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.InvariantCulture).Trim())));
				}
			}
			return zeilen;
		}

		private static XmlDocument Xml(string datei)
		{
			var d = new XmlDocument();
			d.Load(datei);
			return d;
		}

		private static int FreierPort()
		{
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		/// <summary>Waits at most 15 s until the server accepts on the port.</summary>

		private static void WartenAufPort(Process server, int port, StringBuilder log)
		{
			DateTime ende = DateTime.Now.AddSeconds(15);
			while (DateTime.Now < ende && !server.HasExited)
			{
				try
				{
					using (var c = new TcpClient())
					{
						c.Connect(IPAddress.Loopback, port);
						return;
					}
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			throw new InvalidOperationException("FTP-Server (python3-pyftpdlib) nicht bereit auf Port " + port + ": " + log);
		}
	}
}
