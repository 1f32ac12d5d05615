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
		/// Mantelvermessung: Mantel-Über → FormSelMantel "Neu" → FormMantel, ein Stamm (FI, 4,0 m, 40 cm):
		/// Enter speichert ihn in Manteldaten (ID_TYPE 1) mit dem Walzenvolumen der Formel des Programms.
		/// </summary>
		[Fact]
		public void MantelStammWirdMitVolumenGespeichert()
		{
			fx.Lauf(typeof(MessTests), nameof(MantelAblauf));
		}

		/// <summary>
		/// Sektionsvermessung, SV_zuerst "Höhen": Sektions-Über → FormSelHoehe "Neu" → FormHoehe (Sektionslänge, Höhen
		/// A und B vorne) → FormHoeheBer (SV-Hochrechnung), dessen Maske mit ihren Tasten gefüllt wird: aus Tiefe,
		/// Polterlänge und Höhen rechnet das Programm VOL, RM = VOL·RFakt und FM = RM·UFakt; Enter speichert den
		/// Polter (Sektionsdaten ID_TYPE 2) und führt zurück zur Sektionsauswahl.
		/// </summary>
		[Fact]
		public void SektionsvermessungRechnetUndSpeichert()
		{
			fx.Lauf(typeof(MessTests), nameof(SektionAblauf));
		}

		private static void SektionAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8006");
			app.formSelFile.btHoehen_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelHoehe, app.activeForm);
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? System.Windows.Forms.DialogResult.No
				: t.Contains("hinten") ? System.Windows.Forms.DialogResult.Yes : (System.Windows.Forms.DialogResult?)null;
			app.formSelHoehe.btNeu_Click(null, EventArgs.Empty);
			FormHoehe hoehe = app.formHoehe;
			Assert.Same(hoehe, app.activeForm);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(hoehe, "tbSEKT_LANG"), "4,0");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(hoehe, "tbHOEHE"), "2,00");
			hoehe.btEnter_Click(null, EventArgs.Empty);
			hoehe.btEnter_Click(null, EventArgs.Empty);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(hoehe, "tbHOEHE"), "1,50");
			hoehe.btEnter_Click(null, EventArgs.Empty);
			FormHoeheBer ber = app.formHoeheBer;
			Assert.True(app.activeForm == ber, "aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(ber, "tbHA"));
			Hilfe.Antippen(TastenTests.Taste(ber, "FI"));
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(ber, "tbHS"));
			Hilfe.Antippen(TastenTests.Taste(ber, "IS"));
			TastenTests.MitTasten(ber, Hilfe.Feld<TextBoxDb>(ber, "tbLANG_v"), "12.0");
			TastenTests.MitTasten(ber, Hilfe.Feld<TextBoxDb>(ber, "tbAHL"), "1.00");
			// Leaving the field hands the typed value over (typed text and Enter at once: issue 17).
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(ber, "tbRFakt"));
			Hilfe.Antippen(TastenTests.Leiste(ber, "btEnter"));
			Assert.True(Sitzung.WartenBis(() => app.activeForm == app.formSelHoehe, 5000), "aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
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

		private static void MantelAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8005");
			app.formSelFile.btMantel_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelMantel, app.activeForm);
			// "Polterangaben sofort bearbeiten?" – Nein: die Polterdaten bleiben für später.
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? System.Windows.Forms.DialogResult.No : (System.Windows.Forms.DialogResult?)null;
			app.formSelMantel.btNeu_Click(null, EventArgs.Empty);
			FormMantel mantel = app.formMantel;
			Assert.Same(mantel, app.activeForm);
			Hilfe.Eingabe(mantel.tbHA, "FI");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(mantel, "tbHS"), "L");
			Hilfe.Eingabe(mantel.tbGKL, "B");
			Hilfe.Eingabe(mantel.tbLANG, "4,0");
			Hilfe.Eingabe(mantel.tbDM, "40");
			mantel.btEnter_Click(null, EventArgs.Empty);
			var z = Hilfe.Sql("SELECT LANG, DM, ABZUG_CM, STUECK, FM FROM Manteldaten WHERE ID_FILE = @p0 AND ID_TYPE = 1", idFile);
			Assert.True(z.Count == 1, "Manteldaten-Zeilen: " + z.Count + "; aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			object[] r = z[0];
			Assert.Equal(40L, Convert.ToInt64(r[0]));
			Assert.Equal(40L, Convert.ToInt64(r[1]));
			long d1 = 4000 - Convert.ToInt64(r[2] is DBNull ? 0 : r[2]);
			long stueck = Convert.ToInt64(r[3]);
			Assert.True(stueck >= 1);
			Assert.Equal((long)((float)d1 * d1 * 3.1416 * 40 / 40000000.0 + 0.5) * stueck, Convert.ToInt64(r[4]));
			// Verlassen erst nach Hochrechnung: FormMantelBer rechnet die Stichprobe auf 5 Stämme hoch.
			mantel.btClose_Click(null, EventArgs.Empty);
			FormMantelBer ber = app.formMantelBer;
			Assert.Same(ber, app.activeForm);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(ber, "tbSTUECK_GES"), "5");
			ber.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelMantel, app.activeForm);
			var p = Hilfe.Sql("SELECT STUECK, STUECK_GES, FM FROM Manteldaten WHERE ID_FILE = @p0 AND ID_TYPE = 3", idFile).Single();
			Assert.Equal(new long[] { stueck, 5, 5 * Convert.ToInt64(r[4]) / stueck }, p.Select(Convert.ToInt64).ToArray());
			app.formSelMantel.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
