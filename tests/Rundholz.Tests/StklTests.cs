using System;
using System.Linq;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class StklTests
	{
		private readonly AppFixture fx;

		public StklTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>
		/// Section measurement "Höhen zuerst" with the strength-class distribution (shipped: SV_zuerst "Höhen", wood
		/// assortment IS with StklVert "Ja"; Funktionen → Stkl-Verteilung: Ein): heights in FormHoehe, lengths in FormHoeheBer,
		/// then percentages per strength class in FormStklVerteilung. 90 % are refused, 100 % saved (RM/FM in proportion);
		/// FormSelHoehe then lists the measurement.
		/// </summary>
		[Fact]
		public void StklVerteilungNurMitHundertProzent()
		{
			fx.Lauf(typeof(StklTests), nameof(StklAblauf));
		}

		/// <summary>
		/// Mantel choice: Neu makes a measurement, Öffnen shows it in FormMantel (also after a restart through
		/// RestoreDialog), Löschen removes it.
		/// </summary>
		[Fact]
		public void MantelAuswahlOeffnenNeustartLoeschen()
		{
			fx.Lauf(typeof(StklTests), nameof(MantelAuswahlAblauf));
		}

		private static void StklAblauf()
		{
			App app = Globals.theApp;
			try
			{
				// Shipped: SV_zuerst "Höhen", IS with StklVert "Ja"; the distribution is switched on in the functions menu.
				StklSchalter(DialogResult.Yes);
				long idFile = Hilfe.HoehenBisHochrechnung("8201");
				Sitzung.Antwort = t => t.Contains("Polterangaben") || t.Contains("Stärkeklassenverteilung") ? DialogResult.No
					: t.Contains("hinten") ? DialogResult.Yes : (DialogResult?)null;
				FormHoeheBer ber = app.formHoeheBer;
				foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "IS"), ("tbLANG_v", "6,00"), ("tbAHL", "1,00"), ("tbRFakt", "0,80"), ("tbUFakt", "0,70") })
					Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(ber, feld), wert);
				ber.btEnter_Click(null, EventArgs.Empty);
				FormStklVerteilung stkl = app.formStklVerteilung;
				Assert.True(Sitzung.WartenBis(() => app.activeForm == stkl, 5000), "aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
				long[] kopf = Hilfe.Sql("SELECT AHL, LANG_A, HOHE_A, VOL_A, RM, FM FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 2", idFile)
					.Single().Select(Convert.ToInt64).ToArray();
				// 1,00 · 4,00 m · 2,00 m = 8,00 m³
				Assert.Equal(new long[] { 100, 400, 200, 800 }, kopf.Take(4).ToArray());
				TextBoxDb proz = Hilfe.Feld<TextBoxDb>(stkl, "tbProzent");
				// The class keys show the names the form draws over its keyboard.
				Assert.True(MaskenTests.ZeigtSchrift(Hilfe.Feld<ButtonKeyb>(stkl, "btStkl01")), "S1 ohne Beschriftung");
				foreach (var (taste, wert) in new[] { ("btStkl01", "30"), ("btStkl02", "60") })
				{
					Taste(stkl, taste);
					Hilfe.TippenEnter(proz, wert);
				}
				// Enter after a class's percentage only ends that entry; the total is checked by "Hochrechnung".
				Assert.DoesNotContain(Sitzung.Meldungen, m => m.Contains("Summe"));
				// The input box lies in front of the key, not under it.
				Assert.True(stkl.Controls.GetChildIndex(proz) < stkl.Controls.GetChildIndex(Hilfe.Feld<ButtonKeyb>(stkl, "btStkl02")), "Eingabefeld verdeckt");
				Hilfe.Antippen(TastenTests.Taste(stkl, "Hochrechnung"));
				Assert.Same(stkl, app.activeForm);
				Assert.Contains(Sitzung.Meldungen, m => m.Contains("90.00"));
				Assert.Empty(Hilfe.Sql("SELECT * FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 3", idFile));
				// Class 1 only tapped (no input) keeps its 30 %
				Taste(stkl, "btStkl01");
				Taste(stkl, "btStkl02");
				Hilfe.TippenEnter(proz, "70");
				Hilfe.Antippen(TastenTests.Taste(stkl, "Hochrechnung"));
				Assert.Same(app.formSelHoehe, app.activeForm);
				var z = Hilfe.Sql("SELECT STKL, PROZENT, RM, FM FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 3 ORDER BY STKL", idFile);
				Assert.Equal(new[] { "S1", "S2" }, z.Select(r => ((string)r[0]).Trim()).ToArray());
				Assert.Equal(new long[] { 3000, 7000 }, z.Select(r => Convert.ToInt64(r[1])).ToArray());
				Assert.Equal(new[] { Math.Round(kopf[4] * 0.3), Math.Round(kopf[4] * 0.7) }, z.Select(r => Convert.ToDouble(r[2])).ToArray());
				Assert.Equal(new[] { Math.Round(kopf[5] * 0.3), Math.Round(kopf[5] * 0.7) }, z.Select(r => Convert.ToDouble(r[3])).ToArray());
				// The measurement is in the list of section measurements
				Assert.Equal(1, Hilfe.Feld<MyGrid>(app.formSelHoehe, "gridFiles").Rows.Count);
				Hilfe.Klick(app.formSelHoehe, "btClose_Click");
				Assert.Same(app.formSelFile, app.activeForm);
			}
			finally
			{
				StklSchalter(DialogResult.No);
			}
		}

		/// <summary>Functions menu, key "Stkl-Verteilung": Yes switches it on, No off.</summary>
		private static void StklSchalter(DialogResult antwort)
		{
			App app = Globals.theApp;
			app.SwitchToForm("FormFmenu");
			Sitzung.Antwort = t => t.Contains("Stkl-Verteilung") ? antwort : (DialogResult?)null;
			Hilfe.Klick(app.formFmenu, "btStklVerteilung_Click");
			Assert.Equal(antwort == DialogResult.Yes ? 1 : 0, app.iSV_stkl);
			app.SwitchToForm("FormSelFile");
		}

		/// <summary>Taps the strength-class key name.</summary>
		private static void Taste(FormStklVerteilung stkl, string name)
		{
			Hilfe.Antippen(Hilfe.Feld<ButtonKeyb>(stkl, name));
		}

		private static void MantelAuswahlAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8202");
			app.formSelFile.btMantel_Click(null, EventArgs.Empty);
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? DialogResult.No : (DialogResult?)null;
			app.formSelMantel.btNeu_Click(null, EventArgs.Empty);
			FormMantel mantel = app.formMantel;
			long polter = (long)app.lPolter;
			foreach (var (tb, wert) in new[] { (mantel.tbHA, "FI"), (Hilfe.Feld<TextBoxDb>(mantel, "tbHS"), "L"), (mantel.tbGKL, "B"), (mantel.tbLANG, "4,0"), (mantel.tbDM, "30") })
				Hilfe.Eingabe(tb, wert);
			mantel.btEnter_Click(null, EventArgs.Empty);
			mantel.btClose_Click(null, EventArgs.Empty);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(app.formMantelBer, "tbSTUECK_GES"), "2");
			app.formMantelBer.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelMantel, app.activeForm);
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelMantel, "gridFiles");
			Assert.Equal(1, grid.Rows.Count);
			// Öffnen: FormMantel shows the Polter's saved log
			app.lPolter = -1;
			grid.ActiveRowIndex = 0;
			app.formSelMantel.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(mantel, app.activeForm);
			Assert.Equal(polter, (long)app.lPolter);
			// Restart: on exit the program remembers FormMantel and the Polter; on start RestoreDialog
			// opens both again.
			var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			app.CloseButtonPressed(false);
			typeof(App).GetField("bClosing", flags).SetValue(app, false);
			Assert.Equal("FormMantel", app.ReadKonfig("ACTIVE_FORM"));
			app.SwitchToForm("FormSelFile");
			app.lPolter = -1;
			typeof(App).GetMethod("RestoreDialog", flags).Invoke(app, null);
			Assert.Same(mantel, app.activeForm);
			Assert.Equal(polter, (long)app.lPolter);
			mantel.MovePrev();
			Assert.Equal("30", mantel.tbDM.Text.Trim());
			mantel.btClose_Click(null, EventArgs.Empty);
			if (app.activeForm == app.formMantelBer) app.formMantelBer.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelMantel, app.activeForm);
			// Löschen after the question: all the Polter's rows are gone, the list is empty

			Sitzung.Antwort = t => t.Contains("löschen") ? DialogResult.Yes : (DialogResult?)null;
			grid.ActiveRowIndex = 0;
			Hilfe.Klick(app.formSelMantel, "btLoeschen_Click");
			Assert.Empty(Hilfe.Sql("SELECT * FROM Manteldaten WHERE ID_FILE = @p0", idFile));
			Assert.Equal(0, grid.Rows.Count);
			app.formSelMantel.btClose_Click(null, EventArgs.Empty);
		}
	}
}
