/*
 * Tests that the section extrapolation mask (FormHoeheBer) keeps a reduction factor typed before
 * the AHL, and that a reduction factor table counts only inside its AHL range. Each fact hands its
 * static step method to the fixture, which runs it on the program's thread. TabelleAblauf adds a
 * table to the in-memory configuration and removes it in finally. The steps read back the
 * Sektionsdaten pile row (ID_TYPE 2) as whole numbers, where a factor of 0,80 reads as 80.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class ReduktionsfaktorTests
	{
		private readonly AppFixture fx;

		public ReduktionsfaktorTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Section measurement: the reduction factor 0,80 is typed before the AHL; it stays, and RM = VOL·RFakt,
		/// FM = RM·UFakt are saved with it.
		/// </summary>
		[Fact]
		public void GetippterReduktionsfaktorBleibt()
		{
			fx.Lauf(typeof(ReduktionsfaktorTests), nameof(Ablauf));
		}

		/// <summary>
		/// FI with a reduction factor table 0,90 for AHL 1,00–3,00 (as Konfiguration writes it): AHL 2,00 gives RFakt
		/// 0,90; AHL changed to 4,00 leaves the table's range and gives the general factor, RM = VOL·0,96, as a new pile.
		/// </summary>
		[Fact]
		public void TabellenfaktorAusserhalbDesBereichs()
		{
			fx.Lauf(typeof(ReduktionsfaktorTests), nameof(TabelleAblauf));
		}

		private static void TabelleAblauf()
		{
			App app = Globals.theApp;
			XmlNode holzdaten = Globals.node_konfig.SelectSingleNode("Daten/Holzdaten");
			XmlDocument doc = holzdaten.OwnerDocument;
			// Builds Reduktionsfaktoren/Tabelle/Reduktionsfaktor under Daten/Holzdaten, with one
			// factor 0,90 valid for AHL 1,00 to 3,00.
			XmlElement tabellen = doc.CreateElement("Reduktionsfaktoren"), tabelle = doc.CreateElement("Tabelle"), faktor = doc.CreateElement("Reduktionsfaktor");
			foreach (var (name, wert) in new[] { ("RedFakt", "0,90"), ("AHLvon", "1,00"), ("AHLbis", "3,00") })
				faktor.AppendChild(doc.CreateElement(name)).InnerText = wert;
			holzdaten.AppendChild(tabellen).AppendChild(tabelle).AppendChild(faktor);
			XmlNode fi = holzdaten.SelectSingleNode("Holzarten/Holzart[Name='FI']");
			// The RedFaktTabelle entry ties FI to the added table; it is kept so that finally can
			// remove it again.
			XmlNode verweis = fi.AppendChild(doc.CreateElement("RedFaktTabelle"));
			verweis.InnerText = "1";
			try
			{
				long idFile = Hilfe.HoehenBisHochrechnung("2705");
				FormHoeheBer ber = app.formHoeheBer;
				foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "IS"), ("tbLANG_v", "12,0"), ("tbAHL", "2,00"), ("tbUFakt", "0,70") })
					Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(ber, feld), wert);
				// AHL 2,00 lies inside 1,00–3,00, so the table's 0.90 fills RFakt.
				Assert.Equal("0.90", Hilfe.Feld<TextBoxDb>(ber, "tbRFakt").Text.Trim());
				TextBoxDb ahl = Hilfe.Feld<TextBoxDb>(ber, "tbAHL");
				// End and four Backspaces delete the four characters of "2,00" before 4,00 is
				// typed and saved with Enter.
				Hilfe.Tippen(ahl, "");
				Hilfe.Taste(ahl, Keys.End);
				for (int i = 0; i < 4; i++) Hilfe.Taste(ahl, Keys.Back);
				Hilfe.TippenEnter(ahl, "4,00");
				Assert.True(Sitzung.WartenBis(() => app.activeForm == app.formSelHoehe, 5000), "aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
				long[] r = Hilfe.Sql("SELECT VOL, RFakt, RM, AHL FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 2", idFile)
					.Single().Select(o => o is DBNull ? 0 : Convert.ToInt64(o)).ToArray();
				// Expects the general factor 96 (0,96), RM rounded half up from VOL, and AHL 400.
				// Example: VOL 250 gives 250·96/100 = 240.
				Assert.Equal(new long[] { 96, (long)((double)r[0] * 96 / 100 + 0.5), 400 }, r.Skip(1));
				Hilfe.Klick(app.formSelHoehe, "btClose_Click");
			}
			finally
			{
				// The removal runs even when an assert fails, so later tests in the shared app see
				// the shipped configuration.
				holzdaten.RemoveChild(tabellen);
				fi.RemoveChild(verweis);
			}
		}

		private static void Ablauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.HoehenBisHochrechnung("8721");
			FormHoeheBer ber = app.formHoeheBer;
			// The reduction factor is typed before the AHL, which is confirmed with Enter.
			foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "IS"), ("tbLANG_v", "12,0"), ("tbRFakt", "0,80"), ("tbUFakt", "0,70") })
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(ber, feld), wert);
			// Enter on the AHL saves the pile; WartenBis runs the message loop for up to 5 s until
			// the section overview is active.
			Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(ber, "tbAHL"), "1,00");
			Assert.True(Sitzung.WartenBis(() => app.activeForm == app.formSelHoehe, 5000), "aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			long[] r = Hilfe.Sql("SELECT VOL, RFakt, RM, UFakt, FM FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 2", idFile)
				.Single().Select(o => o is DBNull ? 0 : Convert.ToInt64(o)).ToArray();
			Assert.Equal(80L, r[1]);
			Assert.True(r[0] > 0);
			// Rounded half up, for example VOL 123 gives 98.4 + 0.5, so RM is 98.
			Assert.Equal((long)((double)r[0] * 80 / 100 + 0.5), r[2]);
			Assert.Equal((long)((double)r[2] * r[3] / 100 + 0.5), r[4]);
			Hilfe.Klick(app.formSelHoehe, "btClose_Click");
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
