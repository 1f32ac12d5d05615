using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class StartTests
	{
		private readonly AppFixture fx;

		public StartTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>Start on the shipped settings: a new SQLite database in the layout of CheckDb, first form FormSelFile.</summary>
		[Fact]
		public void StartErreichtListenauswahl()
		{
			Assert.Null(fx.StartFehler);
			fx.Lauf(typeof(StartTests), nameof(StartAblauf));
		}

		/// <summary>Without an ini the start ends with the message "Die INI-Datei fehlt!" and makes no database.</summary>
		[Fact]
		public void OhneIniStopptDerStartMitMeldung()
		{
			using (var ohneIni = new AppFixture(false))
			{
				Assert.StartsWith("Programm beendet beim Start", ohneIni.StartFehler);
				Assert.Contains("Die INI-Datei fehlt!", ohneIni.StartFehler);
				Assert.Empty(Directory.GetFiles(ohneIni.Ordner, "*.sdf", SearchOption.AllDirectories));
			}
		}

		/// <summary>
		/// Funktionen → "Daten sichern" (App.Sichern), delete a list in the Listen-Auswahl, Funktionen →
		/// "Daten wiederherstellen" (FormRestore, the manual backup): the list is back.
		/// </summary>
		[Fact]
		public void DatensicherungStelltListeWiederHer()
		{
			fx.Lauf(typeof(StartTests), nameof(SicherungAblauf));
		}

		/// <summary>
		/// Funktionen: Sounds, 10-er Signal and Kubatur in Listen-Auswahl write their value to the XML file
		/// (the shipped configuration shows only "Töne"; the other two keys through their handlers).
		/// </summary>
		[Fact]
		public void FunktionsSchalterSpeichernXml()
		{
			fx.Lauf(typeof(StartTests), nameof(SchalterAblauf));
		}

		/// <summary>
		/// [Allgemein] Daten-Konvertierung: a list with two logs, then a start with a good UPDATE and a malformed line →
		/// the data come back from the backup copy (moved meanwhile to the backup folder), the file is gone; a clean file converts.
		/// </summary>
		[Fact]
		public void KonvertierungBeimStart()
		{
			// The list is made in a program of its own, so that no other test's open screen is restored at the next start.
			using (var erst = new AppFixture())
			{
				erst.Lauf(typeof(StartTests), nameof(ListeMitZweiStaemmen));
				foreach (var (zeilen, pruefen) in new[] { ("UPDATE Holzdaten SET DM = 99\r\nUPDATE Holzdaten SET\r\n", nameof(KonvertierungZurueck)), ("UPDATE Holzdaten SET DM = 99\r\n", nameof(KonvertierungFertig)) })
					using (var neu = new AppFixture(true, p =>
					{
						File.Copy(Path.Combine(erst.Ordner, "Programm", "Rundholz.sdf"), Path.Combine(p, "Rundholz.sdf"));
						File.WriteAllText(Path.Combine(p, "Konvert.sql"), zeilen);
						string ini = Path.Combine(p, "CALRIRO.Rundholz.ini");
						File.WriteAllText(ini, File.ReadAllText(ini).Replace("[Allgemein]", "[Allgemein]\r\nDaten-Konvertierung=" + Path.Combine(p, "Konvert.sql")), Encoding.UTF8);
					}))
						neu.Lauf(typeof(StartTests), pruefen);
			}
		}

		/// <summary>
		/// [Pfad] Tpk-Auswahl names an empty folder: the map package choice (GeoViewer) shows no package, OK closes it,
		/// the start goes on and the GeoViewer.ini stays as it was.
		/// </summary>
		[Fact]
		public void TpkAuswahlOhneKartenpaketStartet()
		{
			using (var karte = new AppFixture(true, p =>
			{
				Directory.CreateDirectory(Path.Combine(p, "Karten"));
				File.WriteAllText(Path.Combine(p, "GeoViewer.ini"), GeoViewerIni);
				string ini = Path.Combine(p, "CALRIRO.Rundholz.ini");
				File.WriteAllText(ini, File.ReadAllText(ini).Replace("[Pfad]", "[Pfad]\r\nTpk-Auswahl=Karten"), Encoding.UTF8);
			}))
				karte.Lauf(typeof(StartTests), nameof(KartenpaketUnveraendert));
		}

		private const string GeoViewerIni = "[Maps]\r\ntpk=Karte.tpk\r\n";

		private static void KartenpaketUnveraendert()
		{
			Assert.Contains("GeoViewer", Sitzung.StartMeldungen);
			Assert.Equal(GeoViewerIni, File.ReadAllText(Globals.geoviewerini));
		}

		/// <summary>[Pfad] Tpk-Auswahl names a folder that does not exist: the start reports it and goes on.</summary>
		[Fact]
		public void TpkAuswahlOhneOrdnerMeldet()
		{
			using (var karte = new AppFixture(true, p =>
			{
				File.WriteAllText(Path.Combine(p, "GeoViewer.ini"), GeoViewerIni);
				string ini = Path.Combine(p, "CALRIRO.Rundholz.ini");
				File.WriteAllText(ini, File.ReadAllText(ini).Replace("[Pfad]", "[Pfad]\r\nTpk-Auswahl=Karten"), Encoding.UTF8);
			}))
				karte.Lauf(typeof(StartTests), nameof(KartenordnerGemeldet));
		}

		private static void KartenordnerGemeldet()
		{
			Assert.Contains(Sitzung.StartMeldungen, m => m.Contains("Zugriff auf Verzeichnis") && m.Contains("Karten"));
			Assert.Equal(GeoViewerIni, File.ReadAllText(Globals.geoviewerini));
		}

		private static void ListeMitZweiStaemmen()
		{
			FormHolz holz = ErfassungTests.HolzOeffnen("8502", out _);
			ErfassungTests.Stamm(holz, "4,0", "40");
			ErfassungTests.Stamm(holz, "4,0", "30");
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Equal(new long[] { 40, 30 }, Durchmesser());
		}

		private static void KonvertierungZurueck()
		{
			Assert.Contains("Fehler bei Datenbank-Konvertierung, ursprüngliche Daten wurden wiederhergestellt!", Sitzung.StartMeldungen);
			Assert.Equal(new long[] { 40, 30 }, Durchmesser());
			Assert.False(File.Exists(Path.Combine(Globals.programpath, "Konvert.sql")));
		}

		private static void KonvertierungFertig()
		{
			Assert.Contains("Datenbank erfolgreich konvertiert.", Sitzung.StartMeldungen);
			Assert.Equal(new long[] { 99, 99 }, Durchmesser());
			Assert.False(File.Exists(Path.Combine(Globals.programpath, "Konvert.sql")));
		}

		/// <summary>Diameters of the logs of list 8502, in the order entered.</summary>
		private static long[] Durchmesser()
		{
			return Hilfe.Sql("SELECT h.DM FROM Holzdaten h JOIN Kopfdaten k ON h.ID_FILE = k.identity_id WHERE k.LISTE = '8502' ORDER BY h.HNr")
				.Select(z => Convert.ToInt64(z[0])).ToArray();
		}

		private static void SicherungAblauf()
		{
			App app = Globals.theApp;
			Hilfe.NeueListe("8501");
			Funktionen();
			Assert.True(Hilfe.Feld<MyButton>(app.formFmenu, "btBackup").Visible);
			Sitzung.Antwort = t => DialogResult.Yes;
			Hilfe.Klick(app.formFmenu, "btBackup_Click");
			Assert.Contains(Sitzung.Meldungen, m => m.Contains("Datensicherung ist abgeschlossen"));

			// Select the list in the Listen-Auswahl and delete it
			app.formFmenu.btClose_Click(null, EventArgs.Empty);
			Hilfe.Klick(app.formMain, "btAuswahl_Click");
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			grid.ActiveRowIndex = Enumerable.Range(0, grid.Rows.Count).First(i => grid.Rows[i].StringData.Contains("8501"));
			Hilfe.Klick(app.formSelFile, "btLoeschen_Click");
			Assert.Empty(Hilfe.Sql("SELECT * FROM Kopfdaten WHERE LISTE = '8501'"));

			// Restore: choose the manual backup in FormRestore and confirm
			Funktionen();
			string gewaehlt = null;
			Sitzung.Fenster = f =>
			{
				if (!(f is FormRestore)) return false;
				Sitzung.Fenster = null;
				ListBox lb = Hilfe.Feld<ListBox>(f, "lbDateien");
				lb.SelectedIndex = lb.Items.Cast<string>().ToList().FindIndex(d => d.EndsWith("_Manu" + Globals.dbext));
				gewaehlt = (string)lb.SelectedItem;
				f.BeginInvoke((Action)(() => Hilfe.Klick(f, "btOk_Click")));
				return true;
			};
			Hilfe.Klick(app.formFmenu, "btRestore_Click");
			Assert.NotNull(gewaehlt);
			Assert.Contains(Sitzung.Meldungen, m => m.Contains(gewaehlt));
			Assert.Contains(Sitzung.Meldungen, m => m.Contains("Datenwiederherstellung ist abgeschlossen"));
			Assert.Single(Hilfe.Sql("SELECT * FROM Kopfdaten WHERE LISTE = '8501'"));
			app.formFmenu.btClose_Click(null, EventArgs.Empty);
			Hilfe.Klick(app.formMain, "btAuswahl_Click");
			Assert.Same(app.formSelFile, app.activeForm);
			Assert.Contains(Enumerable.Range(0, grid.Rows.Count), i => grid.Rows[i].StringData.Contains("8501"));
		}

		private static void SchalterAblauf()
		{
			App app = Globals.theApp;
			Funktionen();
			Assert.True(Hilfe.Feld<MyButton>(app.formFmenu, "btPiepser").Visible);
			// Switch and back again: both values are in the file afterwards
			foreach (bool zurueck in new[] { false, true })
			{
				Schalter("btPiepser_Click", "Daten/Einstellungen/Sounds", zurueck ? "Ein" : "Aus");
				Assert.Equal(zurueck, app.Sounds);
				Schalter("bt10er_Click", "Daten/Holzdaten/Optionen/Zehner", zurueck ? "0" : "1");
				Assert.Equal(zurueck ? 0 : 1, app.i10er);
				Schalter("btSummeListe_Click", "Daten/Einstellungen/KubaturListenauswahl", zurueck ? "Nein" : "Ja");
				Assert.Equal(!zurueck, app.bKubaturListenauswahl);
			}
			app.formFmenu.btClose_Click(null, EventArgs.Empty);
			Hilfe.Klick(app.formMain, "btAuswahl_Click");
		}

		/// <summary>Presses the key and chooses "Ein"/"JA" or "Aus"/"NEIN" in the question; the saved file holds wert.</summary>
		private static void Schalter(string taste, string pfad, string wert)
		{
			Sitzung.Antwort = t => wert == "Aus" || wert == "0" || wert == "Nein" ? DialogResult.No : DialogResult.Yes;
			Hilfe.Klick(Globals.theApp.formFmenu, taste);
			var doc = new XmlDocument();
			doc.Load(Globals.konfigoberflaeche);
			Assert.Equal(wert, doc.DocumentElement.SelectSingleNode(pfad).InnerText);
		}

		/// <summary>Closes the Listen-Auswahl → main menu → Funktionen.</summary>
		private static void Funktionen()
		{
			App app = Globals.theApp;
			app.formSelFile.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formMain, app.activeForm);
			app.formMain.btEinstellungen_Click(null, EventArgs.Empty);
			Assert.Same(app.formFmenu, app.activeForm);
		}

		private static void StartAblauf()
		{
			App app = Globals.theApp;
			Assert.Equal("FormSelFile", Sitzung.StartFormular);
			Assert.True(File.Exists(app.dbfile + ".sdf"));
			Assert.StartsWith(Path.GetDirectoryName(typeof(App).Assembly.Location), app.dbfile);
			Assert.Equal(Sense.ClassAppBase.GetSwVersion().Substring(6, 4), app.ReadKonfig("VERSION").Substring(6, 4));
			// New database reported, trial version checked (notice answered with "Fortsetzen").

			Assert.Contains(Sitzung.StartMeldungen, m => m.StartsWith("Keine Datenbank gefunden"));
			Assert.Contains(Sitzung.StartMeldungen, m => m.Contains("Demo"));
		}
	}
}
