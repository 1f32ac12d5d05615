/*
 * Checks that each saved log gets the bark deduction of its own diameter. Three logs are typed
 * into FormHolz one after another, read back from Holzdaten in insertion order, and compared with
 * the expected length, diameter, deduction and rounded volume.
 */
using System;
using System.Linq;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class RindenabzugTests
	{
		private readonly AppFixture fx;

		public RindenabzugTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Rundholz: logs of 14, 30 and 42 cm typed one after another and saved with Enter; each gets the
		/// cylinder volume π/4·d²·L with the bark deduction of its own diameter (shipped bark table:
		/// 0-20 cm 1 cm, none above).
		/// </summary>
		[Fact]
		public void VolumenMitRindenabzugDesEigenenDurchmessers()
		{
			fx.Lauf(typeof(RindenabzugTests), nameof(Ablauf));
		}

		private static void Ablauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8720");
			app.formSelFile.btHolzdaten_Click(null, EventArgs.Empty);
			FormHolz holz = app.formHolz;
			Assert.Same(holz, app.activeForm);
			Sitzung.Warten(1200);
			// Each tuple holds length in decimetres, diameter in cm and deduction in units where
			// 100 is 1 cm; only the 14 cm log falls in the 0-20 cm row.
			var staemme = new[] { (45L, 42L, 0L), (40L, 30L, 0L), (40L, 14L, 100L) };
			foreach (var (lang, dm, abzug) in staemme)
			{
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "L");
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, "tbGKL"), "B");
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), (lang / 10.0).ToString("0.0"));
				Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), dm.ToString());
			}
			// Ordering by identity_id matches rows to the tuples in typing order.
			var z = Hilfe.Sql("SELECT LANG, DM, ABZUG_CM, FM FROM Holzdaten WHERE ID_FILE = @p0 ORDER BY identity_id", idFile);
			Assert.True(z.Count == 3, "Holzdaten-Zeilen: " + z.Count + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			for (int i = 0; i < 3; i++)
			{
				var (lang, dm, abzug) = staemme[i];
				// The diameter is scaled by 100 so the deduction subtracts directly, e.g. 14 cm
				// gives 1400 - 100 = 1300.
				long d1 = dm * 100 - abzug;
				// For 42 cm at 4,5 m: π/4·4200²·45/1e7 = 62.3, rounded to 62.
				Assert.Equal(new[] { lang, dm, abzug, (long)(Math.PI / 4 * d1 * d1 * lang / 1e7 + 0.5) },
					z[i].Select(o => o is DBNull ? 0 : Convert.ToInt64(o)).ToArray());
			}
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
