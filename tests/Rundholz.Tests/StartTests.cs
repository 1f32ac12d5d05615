using System.IO;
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

		/// <summary>Start auf den mitgelieferten Einstellungen: neue SQLite-Datenbank im Layout von CheckDb, erstes Formular FormSelFile.</summary>
		[Fact]
		public void StartErreichtListenauswahl()
		{
			Assert.Null(fx.StartFehler);
			fx.Lauf(typeof(StartTests), nameof(StartAblauf));
		}

		/// <summary>Ohne ini endet der Start mit der Meldung "Die INI-Datei fehlt!" und legt keine Datenbank an.</summary>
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

		private static void StartAblauf()
		{
			App app = Globals.theApp;
			Assert.Equal("FormSelFile", Sitzung.StartFormular);
			Assert.True(File.Exists(app.dbfile + ".sdf"));
			Assert.StartsWith(Path.GetDirectoryName(typeof(App).Assembly.Location), app.dbfile);
			Assert.Equal(Sense.ClassAppBase.GetSwVersion().Substring(6, 4), app.ReadKonfig("VERSION").Substring(6, 4));
			// Neue Datenbank gemeldet, Testversion geprüft (Hinweis mit "Fortsetzen" beantwortet).
			Assert.Contains(Sitzung.StartMeldungen, m => m.StartsWith("Keine Datenbank gefunden"));
			Assert.Contains(Sitzung.StartMeldungen, m => m.Contains("Demo"));
		}
	}
}
