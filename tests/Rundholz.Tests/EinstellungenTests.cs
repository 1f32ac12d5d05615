/*
 * Runs each settings, transfer, licence and price flow through the shared App fixture and checks
 * its result against the database, the config and the active form. Each [Fact] only passes a
 * static flow method by name to fx.Lauf. The flows drive masks by calling their click handlers
 * directly and set fields through Hilfe. ListeMitStaemmen is the shared setup: it opens FormHolz
 * and enters logs, and returns the mask that the flow continues from.
 */
using System;
using System.Linq;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>FormEinstellungen in its modes, and prices, each from the masks that open them.</summary>
	[Collection("App")]
	public class EinstellungenTests
	{
		/// <summary>
		/// Shared fixture, passed in by xUnit for the "App" collection, so every test in the
		/// collection drives the same App instance.
		/// </summary>
		private readonly AppFixture fx;

		public EinstellungenTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>FormHolz "Übersicht" → filter (Hilf 19) HA = KI: FormUebersicht lists only the pine log.</summary>
		[Fact]
		public void UebersichtsFilterBegrenztListe()
		{
			fx.Lauf(typeof(EinstellungenTests), nameof(FilterAblauf));
		}

		/// <summary>FormHolz "Umbuchung" (Hilf 4): changing HNr 2 to 3 to Los 7 moves exactly these logs.</summary>
		[Fact]
		public void UmbuchungVerschiebtStaemme()
		{
			fx.Lauf(typeof(EinstellungenTests), nameof(UmbuchungAblauf));
		}

		/// <summary>Functions menu "Aktivieren" (Hilf 5): a wrong key is refused with "Lizenz ungültig!", LIC3 stays.</summary>
		[Fact]
		public void FalscheLizenzWirdAbgewiesen()
		{
			fx.Lauf(typeof(EinstellungenTests), nameof(LizenzAblauf));
		}

		/// <summary>Vorschau → Preiseingabe (FormPreise): the typed price is in the list's Preisdaten.</summary>
		[Fact]
		public void PreisWirdGespeichert()
		{
			fx.Lauf(typeof(EinstellungenTests), nameof(PreisAblauf));
		}

		/// <summary>
		/// With a list name it creates that list first; with null it keeps the list already
		/// selected. It enters one log per species given, each with sort L, class B, length 4,0 and
		/// diameter 40.
		/// </summary>
		private static FormHolz ListeMitStaemmen(string liste, params string[] holzarten)
		{
			App app = Globals.theApp;
			if (liste != null) Hilfe.NeueListe(liste);
			app.formSelFile.btHolzdaten_Click(null, EventArgs.Empty);
			FormHolz holz = app.formHolz;
			// Confirms the Holzdaten key actually switched to FormHolz before any field is typed
			// into.
			Assert.Same(holz, app.activeForm);
			Sitzung.Warten(1200);
			// Duplicate species are allowed: ("FI", "KI", "FI") gives three logs.
			foreach (string ha in holzarten)
			{
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), ha);
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "L");
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbGKL"), "B");
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "4,0");
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "40");
				holz.btEnter_Click(null, EventArgs.Empty);
			}
			return holz;
		}

		private static void FilterAblauf()
		{
			App app = Globals.theApp;
			// Three logs, and only the middle one is KI, so the KI filter must leave exactly one
			// row.
			FormHolz holz = ListeMitStaemmen("8301", "FI", "KI", "FI");
			holz.btUebersicht_Click(null, EventArgs.Empty);
			FormEinstellungen einst = app.formEinstellungen;
			Assert.Same(einst, app.activeForm);
			// Hilf 19 is the mode the Übersicht key puts FormEinstellungen in.
			Assert.Equal(19, einst.Hilf);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(einst, "tbHA"), "KI");
			einst.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formUebersicht, app.activeForm);
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formUebersicht, "myGrid1");
			// The failure text carries the row count and the session messages, to show why the
			// filter did not narrow the list.
			Assert.True(grid.Rows.Count == 1, "Zeilen: " + grid.Rows.Count + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			// The row shows the input rows' fields (here the HNr) of the filtered log.

			long id = Hilfe.Feld<System.Collections.Generic.List<long>>(app.formUebersicht, "identities")[0];
			// Reads the first id in the overview's identities list back from Holzdaten and checks
			// it is the KI log.
			Assert.Equal("KI", Convert.ToString(Hilfe.Sql("SELECT HA FROM Holzdaten WHERE identity_id = @p0", id)[0][0]).Trim());
			app.formUebersicht.btClose_Click(null, EventArgs.Empty);
		}

		private static void UmbuchungAblauf()
		{
			App app = Globals.theApp;
			// The list id is kept so the final query sees only this list's logs.
			long idFile = Hilfe.NeueListe("8302");
			app.formSelFile.btLose_Click(null, EventArgs.Empty);
			// Creates Los 7 before any logs are entered, so that key 7 exists in the transfer
			// mask.
			app.formSelLos.btNeu_Click(null, EventArgs.Empty);
			Hilfe.Eingabe(app.formKopf.tbLOS, "7");
			app.formKopf.btEnter_Click(null, EventArgs.Empty);
			app.formSelLos.btClose_Click(null, EventArgs.Empty);
			// Passes null so the logs go into list 8302, which is still selected after the lot was
			// created.
			FormHolz holz = ListeMitStaemmen(null, "FI", "FI", "FI");
			holz.btUmbuchung_Click(null, EventArgs.Empty);
			FormEinstellungen einst = app.formEinstellungen;
			Assert.Same(einst, app.activeForm);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(einst, "tbUmbuchHnrVon"), "2");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(einst, "tbUmbuchHnrBis"), "3");
			// "Ändern auf" Los: the field shows with the lot field of the mask; its keys list the lots.
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(einst, "tbUmbuchLosBis"));
			Hilfe.Antippen(TastenTests.Taste(einst, "7"));
			einst.btEnter_Click(null, EventArgs.Empty);
			// Three logs get HNr 1 to 3; the range 2 to 3 covers two of them.
			Assert.Contains("2 Holzdaten umgebucht!", Sitzung.Meldungen);
			var z = Hilfe.Sql("SELECT HNr, LOS FROM Holzdaten WHERE ID_FILE = @p0 ORDER BY HNr", idFile);
			// Log 1 keeps an empty LOS and logs 2 and 3 now carry 7, giving "1:,2:7,3:7".
			Assert.Equal("1:,2:7,3:7", string.Join(",", z.Select(r => r[0] + ":" + r[1])));
			// After the transfer the mask stays open; only its Close returns to FormHolz.
			Assert.Same(einst, app.activeForm);
			einst.btClose_Click(null, EventArgs.Empty);
			Assert.Same(holz, app.activeForm);
		}

		private static void LizenzAblauf()
		{
			App app = Globals.theApp;
			// The stored LIC3 value is read first, so the refusal can be shown to leave it as it
			// was.
			string lic3 = app.ReadKonfig("LIC3");
			app.SwitchToForm("FormMain");
			app.formMain.btEinstellungen_Click(null, EventArgs.Empty);
			app.formFmenu.btAktivieren_Click(null, EventArgs.Empty);
			FormEinstellungen einst = app.formEinstellungen;
			Assert.Same(einst, app.activeForm);
			TextBoxDb tb = Hilfe.Feld<TextBoxDb>(einst, "tbPRODUCTKEY");
			Assert.True(tb.Enabled && tb.Visible, "Schlüsselfeld gesperrt");
			// "ABCD1234" plus Enter must be rejected.
			Hilfe.TippenEnter(tb, "ABCD1234");
			Assert.Contains("Lizenz ungültig!", Sitzung.Meldungen);
			Assert.Equal(lic3, app.ReadKonfig("LIC3"));
			Assert.Same(einst, app.activeForm);
			einst.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formFmenu, app.activeForm);
			// Leaves the app on the list screen, where the other flows start with formSelFile
			// clicks.
			app.SwitchToForm("FormSelFile");
		}

		private static void PreisAblauf()
		{
			App app = Globals.theApp;
			FormHolz holz = ListeMitStaemmen("8303", "FI");
			// Read while the list is still open in FormHolz, for the Preisdaten query below.
			long idFile = app.id_File.Value;
			holz.btClose_Click(null, EventArgs.Empty);
			app.SwitchToForm("FormSelFile");
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			// Selects the grid row whose text contains "8303"; First throws if no such row exists.
			grid.ActiveRowIndex = Enumerable.Range(0, grid.Rows.Count).First(i => grid.Rows[i].StringData.Contains("8303"));
			app.formSelFile.btAusdruck_Click(null, EventArgs.Empty);
			Assert.Same(app.formEinstellungen, app.activeForm);
			app.formEinstellungen.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formEvalDisp, app.activeForm);
			app.formEvalDisp.btPreiseingabe_Click(null, EventArgs.Empty);
			Assert.Same(app.formPreise, app.activeForm);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(app.formPreise, "tbPreis"), "85,50");
			app.formPreise.btEnter_Click(null, EventArgs.Empty);
			var z = Hilfe.Sql("SELECT HA, Preis FROM Preisdaten WHERE ID_FILE = @p0", idFile);
			Assert.True(z.Count == 1, "Preisdaten-Zeilen: " + z.Count + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			Assert.Equal("FI", Convert.ToString(z[0][0]).Trim());
			// "85,50" is stored as 8550, i.e. hundredths.
			Assert.Equal(8550L, Convert.ToInt64(z[0][1]));
			Assert.Contains("Preise sind vollständig!", Sitzung.Meldungen);
			Assert.Same(app.formEvalDisp, app.activeForm);
		}
	}
}
