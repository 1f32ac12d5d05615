using System;
using System.Linq;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class MessTests
	{
		private readonly AppFixture fx;

		public MessTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Mantle measurement: Mantel-Über → FormSelMantel "Neu" → FormMantel, three logs (FI, 4,0 m, 30 cm) typed,
		/// each confirmed with Enter in DM: saved in Manteldaten (ID_TYPE 1) with the cylinder volume less the bark
		/// deduction of their own diameter; FormMantelBer refuses a typed total count below the sample.
		/// </summary>
		[Fact]
		public void MantelStammWirdMitVolumenGespeichert()
		{
			fx.Lauf(typeof(MessTests), nameof(MantelAblauf));
		}

		/// <summary>
		/// Section measurement, SV_zuerst "Höhen": Sektions-Über → FormSelHoehe "Neu" → FormHoehe (section length,
		/// heights A and B in front) → FormHoeheBer (SV-Hochrechnung), whose mask is filled with its keys: from depth,
		/// Polter length and heights the program computes VOL, RM = VOL·RFakt and FM = RM·UFakt; Enter saves the
		/// Polter (Sektionsdaten ID_TYPE 2) and returns to the section overview.
		/// </summary>
		[Fact]
		public void SektionsvermessungRechnetUndSpeichert()
		{
			fx.Lauf(typeof(MessTests), nameof(SektionAblauf));
		}

		/// <summary>
		/// Section pile of list <paramref name="liste"/> (HoehenBisHochrechnung), its mask filled with the keys (FI, IS,
		/// Polter length 12,0, AHL 1,00) and saved with Enter; returns the list's ID_FILE back on the section overview.
		/// </summary>
		internal static long SektionsPolter(string liste)
		{
			App app = Globals.theApp;
			long idFile = Hilfe.HoehenBisHochrechnung(liste);
			FormHoeheBer ber = app.formHoeheBer;
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(ber, "tbHA"));
			Hilfe.Antippen(TastenTests.Taste(ber, "FI"));
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(ber, "tbHS"));
			Hilfe.Antippen(TastenTests.Taste(ber, "IS"));
			TastenTests.MitTasten(ber, Hilfe.Feld<TextBoxDb>(ber, "tbLANG_v"), "12.0");
			TastenTests.MitTasten(ber, Hilfe.Feld<TextBoxDb>(ber, "tbAHL"), "1.00");
			Hilfe.Antippen(TastenTests.Leiste(ber, "btEnter"));
			Assert.True(Sitzung.WartenBis(() => app.activeForm == app.formSelHoehe, 5000), "aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			return idFile;
		}

		private static void SektionAblauf()
		{
			App app = Globals.theApp;
			long idFile = SektionsPolter("8006");
			long[] r = Hilfe.Sql("SELECT AHL, LANG_A, HOHE_A, LANG_B, HOHE_B, VOL_A, VOL_B, VOL, RFakt, RM, UFakt, FM FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 2", idFile)
				.Single().Select(o => o is DBNull ? 0 : Convert.ToInt64(o)).ToArray();
			Assert.Equal((long)((double)r[0] * r[1] * r[2] / 10000 + 0.5), r[5]);
			Assert.Equal((long)((double)r[0] * r[3] * r[4] / 10000 + 0.5), r[6]);
			Assert.Equal(r[5] + r[6], r[7]);
			Assert.Equal((long)((double)r[7] * r[8] / 100 + 0.5), r[9]);
			Assert.Equal((long)((double)r[9] * r[10] / 100 + 0.5), r[11]);
			Assert.Equal(new long[] { 100, 1200, 200, 150 }, new[] { r[0], r[1] + r[3], r[2], r[4] });
			Assert.True(r[11] > 0);
			Hilfe.Klick(app.formSelHoehe, "btClose_Click");
			Assert.Same(app.formSelFile, app.activeForm);
		}

		/// <summary>Replaces the one-digit number shown in tb (End, Backspace) by text and confirms it with Enter.</summary>
		private static void Neu(TextBoxDb tb, string text)
		{
			Hilfe.Taste(tb, System.Windows.Forms.Keys.End);
			Hilfe.Taste(tb, System.Windows.Forms.Keys.Back);
			Hilfe.TippenEnter(tb, text);
		}

		private static void MantelAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8005");
			app.formSelFile.btMantel_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelMantel, app.activeForm);
			// "Polterangaben sofort bearbeiten?" – No: the Polter data are left for later.
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? System.Windows.Forms.DialogResult.No : (System.Windows.Forms.DialogResult?)null;
			app.formSelMantel.btNeu_Click(null, EventArgs.Empty);
			FormMantel mantel = app.formMantel;
			Assert.Same(mantel, app.activeForm);
			// Three equal stems typed into the shipped mantle mask; DM is confirmed with Enter at once.
			for (int i = 0; i < 3; i++)
			{
				Hilfe.Tippen(mantel.tbHA, "FI");
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(mantel, "tbHS"), "L");
				Hilfe.Tippen(mantel.tbGKL, "B");
				Hilfe.Tippen(mantel.tbLANG, "4,0");
				Hilfe.TippenEnter(mantel.tbDM, "30");
			}
			var z = Hilfe.Sql("SELECT LANG, DM, ABZUG_CM, STUECK, FM FROM Manteldaten WHERE ID_FILE = @p0 AND ID_TYPE = 1", idFile);
			Assert.True(z.Count == 3, "Manteldaten-Zeilen: " + z.Count + "; aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			// 30 cm lies above the bark table's rows (0-20 cm): no deduction, FM = π/4·0,30²·4,0 = 0,28.
			Assert.Equal("40 30 0 1 28", string.Join(" ", z[0].Select(o => o is DBNull ? 0 : Convert.ToInt64(o))));
			// Leaving needs the extrapolation: a total typed below the sample (2 < 3) and confirmed with Enter is
			// refused, then FormMantelBer extrapolates the sample to 6 stems.
			mantel.btClose_Click(null, EventArgs.Empty);
			FormMantelBer ber = app.formMantelBer;
			Assert.Same(ber, app.activeForm);
			TextBoxDb ges = Hilfe.Feld<TextBoxDb>(ber, "tbSTUECK_GES");
			Neu(ges, "2");
			Assert.Contains("Gesamtstück muss mindestens so hoch wie Anzahl der vermessenen Stämme sein!", Sitzung.Meldungen);
			Assert.Same(ber, app.activeForm);
			Neu(ges, "6");
			Assert.Same(app.formSelMantel, app.activeForm);
			var p = Hilfe.Sql("SELECT STUECK, STUECK_GES, FM FROM Manteldaten WHERE ID_FILE = @p0 AND ID_TYPE = 3", idFile).Single();
			Assert.Equal(new long[] { 3, 6, 6 * 28 }, p.Select(Convert.ToInt64).ToArray());
			app.formSelMantel.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
