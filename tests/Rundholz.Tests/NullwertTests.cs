using System;
using System.Linq;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class NullwertTests
	{
		private readonly AppFixture fx;

		public NullwertTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// A required number left at the proposed 0 is missing: a log (DM), a stacked-wood record (RM) and a
		/// mantle stem (DM) are refused with "Eingabe '…' fehlt!" and not saved; DM 42 at 4,5 m then saves 0,62 fm.
		/// </summary>
		[Fact]
		public void NullImPflichtfeldWirdAbgelehnt()
		{
			fx.Lauf(typeof(NullwertTests), nameof(Ablauf));
		}

		private static void Ablauf()
		{
			App app = Globals.theApp;
			FormHolz holz = ErfassungTests.HolzOeffnen("2701", out long idFile);
			foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "L"), ("tbGKL", "B"), ("tbLANG", "4,0") })
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, feld), wert);
			TextBoxDb dm = Hilfe.Feld<TextBoxDb>(holz, "tbDM");
			Hilfe.Tippen(dm, "");
			Hilfe.Taste(dm, Keys.Enter);
			Assert.Contains("Eingabe 'DM' fehlt!", Sitzung.Meldungen);
			Assert.Empty(Hilfe.Sql("SELECT FM FROM Holzdaten WHERE ID_FILE = @p0", idFile));
			Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "4,5");
			Hilfe.Taste(dm, Keys.End);
			Hilfe.Taste(dm, Keys.Back);
			Hilfe.TippenEnter(dm, "42");
			Assert.Equal(new object[] { 42L, 62L }, Hilfe.Sql("SELECT DM, FM FROM Holzdaten WHERE ID_FILE = @p0", idFile).Single());

			// Stacked wood: Return on the proposed 0,00 rm.
			Sitzung.Meldungen.Clear();
			Hilfe.Klick(holz, "btSchichtholz_Click");
			Assert.Equal(2, holz.idType);
			Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
			Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "IS");
			TextBoxDb rm = Hilfe.Feld<TextBoxDb>(holz, "tbRM");
			Hilfe.Tippen(rm, "");
			Hilfe.Taste(rm, Keys.Enter);
			Assert.Contains("Eingabe 'rm' fehlt!", Sitzung.Meldungen);
			Assert.Empty(Hilfe.Sql("SELECT RM FROM Holzdaten WHERE ID_FILE = @p0 AND ID_TYPE = 2", idFile));
			Hilfe.Klick(holz, "btRundholz_Click");

			// Mantle stem with DM left at 0: not saved, so it does not count in the sample.
			Sitzung.Meldungen.Clear();
			FormMantel mantel = MaskenTests.MantelNeu(holz);
			Hilfe.Tippen(mantel.tbHA, "FI");
			Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(mantel, "tbHS"), "L");
			Hilfe.Tippen(mantel.tbGKL, "B");
			Hilfe.Tippen(mantel.tbLANG, "4,0");
			Hilfe.Tippen(mantel.tbDM, "");
			Hilfe.Taste(mantel.tbDM, Keys.Enter);
			Assert.Contains("Eingabe 'DM' fehlt!", Sitzung.Meldungen);
			Assert.Empty(Hilfe.Sql("SELECT DM FROM Manteldaten WHERE ID_FILE = @p0 AND ID_TYPE = 1", idFile));
			mantel.btClose_Click(null, EventArgs.Empty);
			if (app.activeForm == app.formMantelBer) app.formMantelBer.btClose_Click(null, EventArgs.Empty);
		}
	}
}
