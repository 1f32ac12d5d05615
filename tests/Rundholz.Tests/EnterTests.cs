/*
 * Checks values typed into a field and confirmed with Enter in the same step, the way a user
 * enters them: an invoice number, letterhead lines and section heights. Ausdruckmenue builds a
 * list with one priced FI log and opens the print menu, which the first two flows continue from.
 * Each flow then checks the stored value in Kopfdaten, the XML config or Sektionsdaten. The
 * invoice flow also prints to an RTF file and checks it. The letterhead flow restores the old
 * config lines in a finally block whatever the outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>Values typed into a field and confirmed at once with Enter, as the user does.</summary>
	[Collection("App")]
	public class EnterTests
	{
		/// <summary>
		/// Shared App fixture that xUnit hands to every test in the "App" collection.
		/// </summary>
		private readonly AppFixture fx;

		public EnterTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>Print menu → invoice number: "RE-17" + Enter is stored in Kopfdaten.RECHNUNG and printed on the invoice.</summary>
		[Fact]
		public void RechnungsnummerWirdGespeichertUndGedruckt()
		{
			fx.Lauf(typeof(EnterTests), nameof(RechnungsnummerAblauf));
		}

		/// <summary>Print menu → change letterhead: a long first line is kept whole, the last line typed before Enter is saved.</summary>
		[Fact]
		public void FirmenkopfWirdGanzGespeichert()
		{
			fx.Lauf(typeof(EnterTests), nameof(FirmenkopfAblauf));
		}

		/// <summary>Section measurement: each height typed into FormHoehe and confirmed with Enter is saved.</summary>
		[Fact]
		public void SektionshoehenWerdenMitEnterGespeichert()
		{
			fx.Lauf(typeof(EnterTests), nameof(HoehenAblauf));
		}

		/// <summary>New list with one log and its price, then Vorschau/Ausdruck → print menu.</summary>
		private static FormAusdrMenu Ausdruckmenue(string liste)
		{
			App app = Globals.theApp;
			Hilfe.NeueListe(liste);
			app.formSelFile.btHolzdaten_Click(null, EventArgs.Empty);
			FormHolz holz = app.formHolz;
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "L");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbGKL"), "B");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "4,0");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "40");
			holz.btEnter_Click(null, EventArgs.Empty);
			holz.btClose_Click(null, EventArgs.Empty);
			app.SwitchToForm("FormSelFile");
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			// Picks the new list in the file grid, because btAusdruck acts on the active row.
			grid.ActiveRowIndex = Enumerable.Range(0, grid.Rows.Count).First(i => grid.Rows[i].StringData.Contains(liste));
			app.formSelFile.btAusdruck_Click(null, EventArgs.Empty);
			app.formEinstellungen.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formEvalDisp, app.activeForm);
			app.formEvalDisp.btPreiseingabe_Click(null, EventArgs.Empty);
			// Unlike PreisAblauf, the price is confirmed by the Enter key itself, not by the
			// mask's Enter button.
			Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(app.formPreise, "tbPreis"), "85,50");
			Assert.Same(app.formEvalDisp, app.activeForm);
			// Hilfe.Klick calls the handler by name.
			Hilfe.Klick(app.formEvalDisp, "btAusdruck_Click");
			Assert.Same(app.formAusdrMenu, app.activeForm);
			return app.formAusdrMenu;
		}

		private static void RechnungsnummerAblauf()
		{
			App app = Globals.theApp;
			FormAusdrMenu menu = Ausdruckmenue("8701");
			Hilfe.Klick(menu, "btRechnungsnummer_Click");
			Assert.Same(app.formEinstellungen, app.activeForm);
			Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(app.formEinstellungen, "tbZeile1"), "RE-17");
			Assert.Same(menu, app.activeForm);
			Assert.Equal("RE-17", Convert.ToString(Hilfe.Sql("SELECT RECHNUNG FROM Kopfdaten WHERE LISTE = @p0", "8701").Single()[0]).Trim());
			// Switches the print target to an RTF file so the invoice can be read back from disk.
			Globals.node_konfig.SelectSingleNode("Daten/Einstellungen/Ausdruck-Drucker").InnerText = "RTF-Datei";
			Hilfe.Klick(menu, "btRechnung_Click");
			string datei = Path.Combine(Globals.ausdruckpath, "8701_RE.rtf");
			// Removes any file left by an earlier run, so the Exists check proves that this print
			// wrote it.
			File.Delete(datei);
			Hilfe.Klick(menu, "btAusdruck_Click");
			Assert.True(File.Exists(datei), datei + " fehlt; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Assert.Contains("Rechnung Nr.: RE-17", File.ReadAllText(datei, Encoding.ASCII));
		}

		private static void FirmenkopfAblauf()
		{
			App app = Globals.theApp;
			FormAusdrMenu menu = Ausdruckmenue("8702");
			System.Xml.XmlNode kopf = Globals.node_konfig.SelectSingleNode("Ausdruck/Firmenkopf");
			// Saves Text1 to Text5 so the finally block can put them back and write the config
			// again.
			string[] alt = Enumerable.Range(1, 5).Select(i => kopf.SelectSingleNode("Text" + i).InnerText).ToArray();
			try
			{
				Hilfe.Klick(menu, "btFirmenkopfAendern_Click");
				FormEinstellungen einst = app.formEinstellungen;
				Assert.Same(einst, app.activeForm);
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(einst, "tbZeile1"), "Forstbetrieb Muster GmbH");
				Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(einst, "tbZeile5"), "Tel. 08041 123");
				Assert.Same(menu, app.activeForm);
				Assert.Equal("Forstbetrieb Muster GmbH", kopf.SelectSingleNode("Text1").InnerText);
				Assert.Equal("Tel. 08041 123", kopf.SelectSingleNode("Text5").InnerText);
			}
			finally
			{
				for (int i = 0; i < 5; i++) kopf.SelectSingleNode("Text" + (i + 1)).InnerText = alt[i];
				Globals.SaveXml();
			}
		}

		private static void HoehenAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8703");
			app.formSelFile.btHoehen_Click(null, EventArgs.Empty);
			// Answers dialogs by their text: No to "Polterangaben", Yes to "hinten", and no answer
			// to anything else.
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? System.Windows.Forms.DialogResult.No
				: t.Contains("hinten") ? System.Windows.Forms.DialogResult.Yes : (System.Windows.Forms.DialogResult?)null;
			app.formSelHoehe.btNeu_Click(null, EventArgs.Empty);
			// Shipped SV_zuerst "Höhen": section length, two heights of A front, Enter alone ends A, one height of B front.
			FormHoehe hoehe = app.formHoehe;
			Assert.Same(hoehe, app.activeForm);
			TextBoxDb tb = Hilfe.Feld<TextBoxDb>(hoehe, "tbHOEHE");
			Hilfe.TippenEnter(Hilfe.Feld<TextBoxDb>(hoehe, "tbSEKT_LANG"), "4,0");
			Hilfe.TippenEnter(tb, "1,8");
			Hilfe.TippenEnter(tb, "1,8");
			// A key press with no text typed.
			Hilfe.Taste(tb, System.Windows.Forms.Keys.Enter);
			Hilfe.TippenEnter(tb, "1,8");
			var z = Hilfe.Sql("SELECT HOEHE, SEKT_LANG FROM Sektionsdaten WHERE ID_FILE = @p0 AND ID_TYPE = 1", idFile);
			// Three heights of "1,8" must each be stored as 180.
			Assert.True(z.Count == 3 && z.All(r => Convert.ToInt64(r[0]) == 180), "Höhen: " + string.Join(",", z.Select(r => r[0])) + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			// Section length "4,0" is stored as 40.
			Assert.Equal(40L, Convert.ToInt64(z[0][1]));
			// After B front the extrapolation opens FormHoeheBer.
			Assert.Same(app.formHoeheBer, app.activeForm);
		}
	}
}
