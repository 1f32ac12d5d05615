using System;
using System.Linq;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class HolzTests
	{
		private readonly AppFixture fx;

		public HolzTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Rundholz: enter a log (FI, L, B, 4,0 m, 40 cm) in FormHolz; Enter saves it in Holzdaten
		/// with the volume of the program's cylinder formula (d² · π/4 · L, d without bark deduction).
		/// </summary>
		[Fact]
		public void StammWirdMitVolumenGespeichert()
		{
			fx.Lauf(typeof(HolzTests), nameof(StammAblauf));
		}

		private static void StammAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8002");
			app.formSelFile.btHolzdaten_Click(null, EventArgs.Empty);
			FormHolz holz = app.formHolz;
			Assert.Same(holz, app.activeForm);
			// After one second the mask (timer2) asks for a new Polter if there are logs already.
			Sitzung.Warten(1200);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "L");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbGKL"), "B");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "4,0");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "40");
			holz.btEnter_Click(null, EventArgs.Empty);
			var z = Hilfe.Sql("SELECT HA, HS, LANG, DM, ABZUG_CM, FM, ID_TYPE FROM Holzdaten WHERE ID_FILE = @p0", idFile);
			Assert.True(z.Count == 1, "Holzdaten-Zeilen: " + z.Count + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			object[] r = z[0];
			Assert.Equal("FI", Convert.ToString(r[0]).Trim());
			Assert.Equal(1L, Convert.ToInt64(r[6]));
			Assert.Equal(40L, Convert.ToInt64(r[2]));
			Assert.Equal(40L, Convert.ToInt64(r[3]));
			long d1 = 4000 - Convert.ToInt64(r[4] is DBNull ? 0 : r[4]);
			Assert.Equal((long)((float)d1 * d1 * 3.1416 * 40 / 40000000 + 0.5), Convert.ToInt64(r[5]));
			Assert.True(Convert.ToInt64(r[5]) > 0);
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
