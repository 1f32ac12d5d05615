using System.IO;
using Mono.Data.Sqlite;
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

		private static void StartAblauf()
		{
			App app = Globals.theApp;
			Assert.Same(app.formSelFile, app.activeForm);
			Assert.True(app.formSelFile.Visible);
			Assert.True(File.Exists(app.dbfile + ".sdf"));
			Assert.StartsWith(Path.GetDirectoryName(typeof(App).Assembly.Location), app.dbfile);
			Assert.Equal(Sense.ClassAppBase.GetSwVersion().Substring(6, 4), app.ReadKonfig("VERSION").Substring(6, 4));
			// Neue Datenbank gemeldet, Testversion geprüft (Hinweis mit "Fortsetzen" beantwortet).
			Assert.Contains(Sitzung.StartMeldungen, m => m.StartsWith("Keine Datenbank gefunden"));
			Assert.Contains(Sitzung.StartMeldungen, m => m.Contains("Demo"));
		}
	}
}
