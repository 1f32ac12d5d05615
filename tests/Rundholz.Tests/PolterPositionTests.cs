using System;
using System.Linq;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class PolterPositionTests
	{
		private readonly AppFixture fx;

		public PolterPositionTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Polter-Über → Neu: position 50.1234 N / 8.5678 E (below 10° longitude) typed, Enter saves the Polter
		/// with it (the decimal degree check "dd.dddddd" lets 08.567800 pass).
		/// </summary>
		[Fact]
		public void PolterUnterZehnGradLaengeWirdGespeichert()
		{
			fx.Lauf(typeof(PolterPositionTests), nameof(Ablauf));
		}

		private static void Ablauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8724");
			app.formSelFile.btPolter_Click(null, EventArgs.Empty);
			app.formSelPolter.btNeu_Click(null, EventArgs.Empty);
			FormPolter polter = app.formPolter;
			Assert.Same(polter, app.activeForm);
			// The shipped pile page has the fields GPS-Breite and GPS-Länge.
			Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(polter, "tbPOLTER"), "21");
			Hilfe.Tippen(polter.tbLATITUDE, "50 07 24.24");
			Hilfe.TippenEnter(polter.tbLONGITUDE, "08 34 04.08");
			var z = Hilfe.Sql("SELECT POLTER, LATITUDE, LONGITUDE FROM Polterdaten WHERE ID_FILE = @p0", idFile);
			Assert.True(z.Count == 1, "Polterdaten-Zeilen: " + z.Count + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Assert.Equal(new[] { "21", "50 07 24.24", "08 34 04.08" }, z[0].Select(o => Convert.ToString(o).Trim()).ToArray());
			Assert.Same(app.formSelPolter, app.activeForm);
			app.formSelPolter.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
