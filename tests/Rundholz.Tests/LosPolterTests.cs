using System;
using System.Linq;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class LosPolterTests
	{
		private readonly AppFixture fx;

		public LosPolterTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>Los-Über → FormSelLos "Neu" → FormKopf in Los mode: the Los is saved in Losdaten and shown in FormSelLos.</summary>
		[Fact]
		public void NeuesLosErscheintInLosUebersicht()
		{
			fx.Lauf(typeof(LosPolterTests), nameof(LosAblauf));
		}

		/// <summary>Polter-Über → FormSelPolter "Neu" → FormPolter: the Polter is saved in Polterdaten and shown in FormSelPolter.</summary>
		[Fact]
		public void NeuerPolterErscheintInPolterUebersicht()
		{
			fx.Lauf(typeof(LosPolterTests), nameof(PolterAblauf));
		}

		private static void LosAblauf()
		{
			App app = Globals.theApp;
			// Each flow uses its own list number, so its Los and Polter rows do not mix with rows
			// from other tests sharing the App collection.
			long idFile = Hilfe.NeueListe("8003");
			app.formSelFile.btLose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelLos, app.activeForm);
			app.formSelLos.btNeu_Click(null, EventArgs.Empty);
			Assert.Same(app.formKopf, app.activeForm);
			Hilfe.Eingabe(app.formKopf.tbLOS, "7");
			app.formKopf.btEnter_Click(null, EventArgs.Empty);
			// Filtering by the new list's ID_FILE counts only the Lose of this list.
			var z = Hilfe.Sql("SELECT LOS FROM Losdaten WHERE ID_FILE = @p0", idFile);
			// If the save was rejected, the failure text shows the active form and the messages
			// the app reported.
			Assert.True(z.Count == 1, "Losdaten-Zeilen: " + z.Count + "; aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Assert.Equal(7L, Convert.ToInt64(z[0][0]));
			Assert.Same(app.formSelLos, app.activeForm);
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelLos, "gridFiles");
			Assert.Contains(Enumerable.Range(0, grid.Rows.Count), i => grid.Rows[i].StringData.Contains("7"));
			// Closing must lead back to FormSelFile, where this flow began.
			app.formSelLos.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void PolterAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8004");
			app.formSelFile.btPolter_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelPolter, app.activeForm);
			app.formSelPolter.btNeu_Click(null, EventArgs.Empty);
			Assert.Same(app.formPolter, app.activeForm);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(app.formPolter, "tbPOLTER"), "12");
			app.formPolter.btEnter_Click(null, EventArgs.Empty);
			// As with Lose, only Polter rows of the new list count, and exactly one is expected.
			var z = Hilfe.Sql("SELECT POLTER FROM Polterdaten WHERE ID_FILE = @p0", idFile);
			Assert.True(z.Count == 1, "Polterdaten-Zeilen: " + z.Count + "; aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Assert.Equal(12L, Convert.ToInt64(z[0][0]));
			Assert.Same(app.formSelPolter, app.activeForm);
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelPolter, "gridFiles");
			Assert.Contains(Enumerable.Range(0, grid.Rows.Count), i => grid.Rows[i].StringData.Contains("12"));
			app.formSelPolter.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
