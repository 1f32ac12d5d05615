using System;
using System.IO;
using System.Linq;
using System.Text;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("App")]
	public class AusdruckTests
	{
		private readonly AppFixture fx;

		public AusdruckTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>Setting Ausdruck-Drucker "RTF-Datei": Vorschau/Ausdruck → print menu with Aufnahmeliste writes &lt;Liste&gt;.rtf into the print folder.</summary>
		[Fact]
		public void AufnahmelisteAlsRtf()
		{
			fx.Lauf(typeof(AusdruckTests), nameof(RtfAblauf));
		}

		/// <summary>Setting Ausdruck-Drucker "PDF-Datei": the same list as &lt;Liste&gt;.pdf (PrintCE stand-in).</summary>
		[Fact]
		public void AufnahmelisteAlsPdf()
		{
			fx.Lauf(typeof(AusdruckTests), nameof(PdfAblauf));
		}

		/// <summary>
		/// Mantle mask: two stems typed, the key "Ausdruck" opens the criteria page, whose "Polter von" offers the
		/// list's pile; Enter → Vorschau → Ausdruck → Aufnahmeliste → Drucken writes the mantle stems into &lt;Liste&gt;.pdf.
		/// </summary>
		[Fact]
		public void MantelAusdruckUeberAusdruckTaste()
		{
			fx.Lauf(typeof(AusdruckTests), nameof(MantelAblauf));
		}

		/// <summary>
		/// Section pile (SV-Hochrechnung, AHL 1,00 m), then list selection → Vorschau/Ausdruck → filter "Länge" from 1
		/// → Vorschau → Ausdruck → Aufnahmeliste, "Polterdaten drucken?" Ja → Drucken: the pile list has the section
		/// part, as the list without the pile data has it.
		/// </summary>
		[Fact]
		public void PolterAufnahmelisteMitLaengenfilterHatSektionen()
		{
			fx.Lauf(typeof(AusdruckTests), nameof(SektionPolterAblauf));
		}

		private static void SektionPolterAblauf()
		{
			App app = Globals.theApp;
			long idFile = MessTests.SektionsPolter("2703");
			Assert.Single(Hilfe.Sql("SELECT AHL FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 2 AND AHL = 100", idFile));
			Hilfe.Klick(app.formSelHoehe, "btClose_Click");

			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			grid.ActiveRowIndex = Enumerable.Range(0, grid.Rows.Count).First(i => grid.Rows[i].StringData.Contains("2703"));
			app.formSelFile.btAusdruck_Click(null, EventArgs.Empty);
			FormEinstellungen krit = app.formEinstellungen;
			Assert.Same(krit, app.activeForm);
			Hilfe.Tippen(krit.tbLAENGE_VON, "1");
			Hilfe.Taste(krit.ActiveControl, System.Windows.Forms.Keys.Enter);
			Assert.True(app.activeForm == app.formEvalDisp, "keine Vorschau; aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			MaskenTests.Antippen(app.formEvalDisp, "Ausdruck");
			FormAusdrMenu menu = app.formAusdrMenu;
			Assert.Same(menu, app.activeForm);
			Globals.node_konfig.SelectSingleNode("Daten/Einstellungen/Ausdruck-Drucker").InnerText = "PDF-Datei";
			// The menu keeps its marks from earlier prints; the question comes when Aufnahmeliste gets marked.
			if (menu.bAufnahmeliste) MaskenTests.Antippen(menu, "Aufnahmeliste");
			Sitzung.Antwort = t => t.Contains("Polterdaten drucken") ? System.Windows.Forms.DialogResult.Yes : (System.Windows.Forms.DialogResult?)null;
			MaskenTests.Antippen(menu, "Aufnahmeliste");
			Assert.Contains("Polterdaten drucken?", Sitzung.Meldungen);
			Assert.Contains("AufnahmelisteSektionsvermessung:", PdfText(menu, "2703"));
		}

		private static void MantelAblauf()
		{
			App app = Globals.theApp;
			FormMantel mantel = MaskenTests.MantelNeu(ErfassungTests.HolzOeffnen("2702", out long idFile));
			foreach (string dm in new[] { "30", "40" })
			{
				Hilfe.Tippen(mantel.tbHA, "FI");
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(mantel, "tbHS"), "L");
				Hilfe.Tippen(mantel.tbGKL, "B");
				Hilfe.Tippen(mantel.tbLANG, "4,0");
				Hilfe.TippenEnter(mantel.tbDM, dm);
			}
			object[] polter = Hilfe.Sql("SELECT DISTINCT POLTER FROM Manteldaten WHERE ID_FILE = @p0 AND ID_TYPE = 1", idFile).Single();
			// The key leaves the mask only after the extrapolation (2 stems in all), then the stems are opened again.
			MaskenTests.Antippen(mantel, "Ausdruck");
			Assert.Same(app.formMantelBer, app.activeForm);
			Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(app.formMantelBer, "tbSTUECK_GES"), "2");
			Assert.Same(app.formSelMantel, app.activeForm);
			MaskenTests.Antippen(app.formSelMantel, "Öffnen");
			Assert.Same(mantel, app.activeForm);
			MaskenTests.Antippen(mantel, "Ausdruck");
			FormEinstellungen krit = app.formEinstellungen;
			Assert.True(app.activeForm == krit, "keine Kriterien; aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Hilfe.Antippen(krit.tbPOLTER_VON);
			MaskenTests.Antippen(krit, polter[0].ToString());
			Assert.Equal(polter[0], krit.tbPOLTER_VON.DbField.lVal);
			Hilfe.Taste(krit.ActiveControl, System.Windows.Forms.Keys.Enter);
			Assert.True(app.activeForm == app.formEvalDisp, "keine Vorschau; aktiv: " + app.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			MaskenTests.Antippen(app.formEvalDisp, "Ausdruck");
			FormAusdrMenu menu = app.formAusdrMenu;
			Assert.Same(menu, app.activeForm);
			// The menu keeps its marks from earlier prints: Aufnahmeliste is tapped when it is not marked.
			if (!menu.bAufnahmeliste) MaskenTests.Antippen(menu, "Aufnahmeliste");
			// The shipped printer setting (other tests switch it to RTF).
			Globals.node_konfig.SelectSingleNode("Daten/Einstellungen/Ausdruck-Drucker").InnerText = "PDF-Datei";
			string text = PdfText(menu, "2702");
			Assert.Contains("AufnahmelisteMantelvermessung:", text);
			Assert.Contains("SummeProbestämme:0.78FM2Stk", text);
		}

		/// <summary>"Drucken" in the print menu; returns the text of &lt;liste&gt;.pdf in the print folder, without spaces.</summary>
		private static string PdfText(FormAusdrMenu menu, string liste)
		{
			string datei = Path.Combine(Globals.ausdruckpath, liste + ".pdf");
			File.Delete(datei);
			MaskenTests.Antippen(menu, "Drucken");
			Assert.True(File.Exists(datei), datei + " fehlt; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			using (var pdf = UglyToad.PdfPig.PdfDocument.Open(datei))
			{
				return string.Join("\n", pdf.GetPages().Select(p => p.Text)).Replace(" ", "");
			}
		}

		private static void RtfAblauf()
		{
			string summe;
			string datei = Drucken("6101", "RTF-Datei", ".rtf", out summe);
			string text = File.ReadAllText(datei, Encoding.ASCII);
			Assert.StartsWith("{\\rtf1", text);
			Assert.Contains("6101", text);
			Assert.Contains(summe, text);
		}

		private static void PdfAblauf()
		{
			string summe;
			string datei = Drucken("6102", "PDF-Datei", ".pdf", out summe);
			using (var pdf = UglyToad.PdfPig.PdfDocument.Open(datei))
			{
				string text = string.Join("\n", pdf.GetPages().Select(p => p.Text));
				Assert.Contains("6102", text);
				Assert.Contains(summe.Replace(" ", ""), text.Replace(" ", ""));
			}
		}

		/// <summary>
		/// New list with two logs (FormHolz), then list selection → Vorschau/Ausdruck → Filter (Enter)
		/// → Vorschau → Ausdruck → print menu (Aufnahmeliste on) → Drucken. Returns the file in the
		/// print folder and the Rundholz total in FM as the printout writes it.
		/// </summary>
		private static string Drucken(string liste, string drucker, string endung, out string summe)
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe(liste);
			app.formSelFile.btHolzdaten_Click(null, EventArgs.Empty);
			FormHolz holz = app.formHolz;
			foreach (string dm in new[] { "40", "32" })
			{
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "L");
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbGKL"), "B");
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "4,0");
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), dm);
				holz.btEnter_Click(null, EventArgs.Empty);
			}
			holz.btClose_Click(null, EventArgs.Empty);
			long fm = Hilfe.Sql("SELECT FM FROM Holzdaten WHERE ID_FILE = @p0", idFile).Sum(z => Convert.ToInt64(z[0]));
			Assert.True(fm > 0, "keine Stämme gespeichert; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			summe = string.Format("{0,4:0.00}", fm / 100.0);

			Globals.node_konfig.SelectSingleNode("Daten/Einstellungen/Ausdruck-Drucker").InnerText = drucker;
			app.SwitchToForm("FormSelFile");
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			grid.ActiveRowIndex = Enumerable.Range(0, grid.Rows.Count).First(i => grid.Rows[i].StringData.Contains(liste));
			app.formSelFile.btAusdruck_Click(null, EventArgs.Empty);
			Assert.Same(app.formEinstellungen, app.activeForm);
			app.formEinstellungen.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formEvalDisp, app.activeForm);
			Hilfe.Klick(app.formEvalDisp, "btAusdruck_Click");
			FormAusdrMenu menu = app.formAusdrMenu;
			Assert.Same(menu, app.activeForm);
			Hilfe.Klick(menu, "btAufnahmeliste_Click");
			string datei = Path.Combine(Globals.ausdruckpath, liste + endung);
			File.Delete(datei);
			Hilfe.Klick(menu, "btAusdruck_Click");
			Assert.True(File.Exists(datei), datei + " fehlt; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Assert.Contains("Ausdruck fertiggestellt.", Sitzung.Meldungen);
			return datei;
		}
	}
}
