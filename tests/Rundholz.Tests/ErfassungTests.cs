/*
 * Drives the Rundholz program's input screens end to end, with no user. Each [Fact] passes only
 * the type and the name of a private static flow method to the shared AppFixture. The fixture runs
 * that method inside the program started in its own AppDomain, so the flow works on Globals.theApp
 * and the program's own database, and a failure comes back as a message that is thrown again. The
 * flows open lists with HolzOeffnen or Hilfe.NeueListe, type logs with Stamm, press buttons by
 * handler name through Hilfe.Klick and check tables with Hilfe.Sql. Sitzung.Antwort answers the
 * program's questions, and Sitzung.Meldungen collects the messages it shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>Input runs from FormSelFile and FormHolz: totals, required fields, deleting, choices, overview.</summary>
	[Collection("App")]
	public class ErfassungTests
	{
		/// <summary>
		/// One program instance for the whole "App" collection, which runs without test
		/// parallelization. Database, configuration and open forms carry over from test to test,
		/// which is why every flow uses its own list number and most flows end back on FormSelFile.
		/// </summary>
		private readonly AppFixture fx;

		public ErfassungTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>List with two logs: Holzdaten has both rows, the list total (FormEvalDisp) shows their solid cubic metres and count.</summary>
		[Fact]
		public void ZweiStaemmeGebenListensumme()
		{
			// Only the type and the method name cross into the program's AppDomain, so each flow
			// has to be static and take no parameters.
			fx.Lauf(typeof(ErfassungTests), nameof(SummeAblauf));
		}

		/// <summary>FormKopf: with the required field Revier (check "frei") left empty, Enter does not save.</summary>
		[Fact]
		public void LeeresPflichtfeldWirdAbgelehnt()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(PflichtfeldAblauf));
		}

		/// <summary>Deleting a list: first a backup "_Auto_Liste", then the list's header and log data are gone.</summary>
		[Fact]
		public void ListeLoeschenMitSicherung()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(LoeschenAblauf));
		}

		/// <summary>FormHolz: deleting a log, switching Rundholz/Schichtholz, the 10er-Signal switch and the automatic preset.</summary>
		[Fact]
		public void HolzLoeschenWechselUndSchalter()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(HolzTastenAblauf));
		}

		/// <summary>FormHolz: deleting a log keeps its Polter while the following log still lies in it.</summary>
		[Fact]
		public void HolzLoeschenBehaeltBelegtenPolter()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(PolterBelegtAblauf));
		}

		/// <summary>Klammerstamm with three pieces: a fourth piece inserted after the third and left without a diameter is removed on closing.</summary>
		[Fact]
		public void LeeresViertesStueckWirdEntfernt()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(ViertesStueckAblauf));
		}

		/// <summary>NF-Übersicht → Neu → FormNf, Vorbeleg-Über → Neu → FormVorbel, WO-Übersicht → Neu → FormWaldort: saved and shown.</summary>
		[Fact]
		public void AuswahlEditorenSpeichern()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(EditorenAblauf));
		}

		/// <summary>FormHolz Übersicht → filter (FormEinstellungen 19) → FormUebersicht shows the list's logs.</summary>
		[Fact]
		public void UebersichtZeigtStaemme()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(UebersichtAblauf));
		}

		/// <summary>FormHolz: Suchen finds the log with the typed diameter; Klammerstamm saves the head piece and the following piece.</summary>
		[Fact]
		public void SuchenUndKlammerstamm()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(SuchenKlammerAblauf));
		}

		/// <summary>Schichtholz: FI/IS with 10 rm, the conversion factor comes from the wood assortment, FM = RM × UFakt.</summary>
		[Fact]
		public void SchichtholzMitUmrechnungsfaktor()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(SchichtholzAblauf));
		}

		/// <summary>DÜ-Markieren sets DU_MARK "A" (all); Liste-Modell makes the model list with the marked list's header.</summary>
		[Fact]
		public void DueMarkierenUndListeModell()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(MarkModellAblauf));
		}

		/// <summary>FormHolz: new Los and new Polter on saving (question answered "Nein"), Polter +1/−1, resetting favourites and opening them again.</summary>
		[Fact]
		public void LosPolterNeuUndFavoriten()
		{
			fx.Lauf(typeof(ErfassungTests), nameof(LosPolterFavAblauf));
		}

		/// <summary>New list liste, its Rundholz screen opened with the list screen's keys "Erfassung", "Rundholz".</summary>
		internal static FormHolz HolzOeffnen(string liste, out long idFile)
		{
			// Used by other test classes as well; the list's number is also the text the grid row
			// is found by.
			App app = Globals.theApp;
			// The returned id is the list's Kopfdaten identity_id, which is also the ID_FILE of
			// its Holzdaten, Polterdaten and Losdaten rows.
			idFile = Hilfe.NeueListe(liste);
			TransferTests.Auswaehlen(liste);
			TransferTests.Listentaste("Erfassung", "Rundholz");
			Assert.Same(app.formHolz, app.activeForm);
			// Gives the freshly opened screen 1200 ms before the caller starts typing into it.
			Sitzung.Warten(1200);
			return app.formHolz;
		}

		/// <summary>
		/// Types one log with fixed species FI, grade L and class B, then saves it with Enter.
		/// Lengths are typed with a decimal comma; as SuchenKlammerAblauf checks, "5,0" is stored
		/// as LANG 50.
		/// </summary>
		internal static void Stamm(FormHolz holz, string lang, string dm)
		{
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "L");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbGKL"), "B");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), lang);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), dm);
			holz.btEnter_Click(null, EventArgs.Empty);
		}

		/// <summary>
		/// Suffix for assertion messages: the active form and all collected messages joined with "
		/// | ", so a failed check shows where the program stood.
		/// </summary>
		private static string Meldungen()
		{
			return "; aktiv: " + Globals.theApp.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen);
		}

		private static void SummeAblauf()
		{
			App app = Globals.theApp;
			long idFile;
			FormHolz holz = HolzOeffnen("8100", out idFile);
			Stamm(holz, "4,0", "40");
			// Second log: the diameter is typed and saved with Enter at once (without leaving the field).
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "5,0");
			TextBoxDb dm = Hilfe.Feld<TextBoxDb>(holz, "tbDM");
			dm.Focus();
			dm.Text = "30";
			holz.btEnter_Click(dm, EventArgs.Empty);
			// ORDER BY identity_id makes z[1] the second, directly typed log.
			var z = Hilfe.Sql("SELECT FM FROM Holzdaten WHERE ID_FILE = @p0 ORDER BY identity_id", idFile);
			Assert.True(z.Count == 2, "Holzdaten-Zeilen: " + z.Count + Meldungen());
			Assert.True(Convert.ToDouble(z[1][0]) > 0, "FM des getippten Stamms");
			// FM is stored in hundredths of a solid cubic metre, so the list total is this sum
			// divided by 100. For example, rows of 50 and 35 would give 0.85, compared to six
			// decimals.
			double fm = z.Sum(r => Convert.ToDouble(r[0]));
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
			app.formSelFile.btSumme_Click(null, EventArgs.Empty);
			Assert.Same(app.formEvalDisp, app.activeForm);
			Assert.Equal(2L, app.formEvalDisp.lStkRund);
			Assert.Equal(fm / 100, app.formEvalDisp.dFmRund, 6);
			app.formEvalDisp.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void PflichtfeldAblauf()
		{
			App app = Globals.theApp;
			app.formSelFile.btNeu_Click(null, EventArgs.Empty);
			Assert.Same(app.formKopf, app.activeForm);
			// Only the list number is typed and Revier is left empty, so Enter must keep FormKopf
			// open, show a message and write no Kopfdaten row.
			Hilfe.TippenEnter(app.formKopf.tbLISTE, "8101");
			Assert.Same(app.formKopf, app.activeForm);
			Assert.True(Sitzung.Meldungen.Count > 0, "keine Meldung" + Meldungen());
			Assert.Empty(Hilfe.Sql("SELECT identity_id FROM Kopfdaten WHERE LISTE = '8101'"));
			app.formKopf.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
			// Checked again after closing, so that closing does not save the incomplete header
			// either.
			Assert.Empty(Hilfe.Sql("SELECT identity_id FROM Kopfdaten WHERE LISTE = '8101'"));
		}

		private static void LoeschenAblauf()
		{
			App app = Globals.theApp;
			long idFile;
			FormHolz holz = HolzOeffnen("8102", out idFile);
			Stamm(holz, "4,0", "40");
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Single(Hilfe.Sql("SELECT FM FROM Holzdaten WHERE ID_FILE = @p0", idFile));
			// Snapshot of the backup file names, so that the new backup can be told apart from
			// those of earlier tests.
			string[] vorher = Sicherungen();
			// Every question is answered Yes, including the confirmation of the deletion.
			Sitzung.Antwort = t => DialogResult.Yes;
			Hilfe.Klick(app.formSelFile, "btLoeschen_Click");
			Assert.Empty(Hilfe.Sql("SELECT identity_id FROM Kopfdaten WHERE identity_id = @p0", idFile));
			Assert.Empty(Hilfe.Sql("SELECT FM FROM Holzdaten WHERE ID_FILE = @p0", idFile));
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			Assert.DoesNotContain(Enumerable.Range(0, grid.Rows.Count), i => grid.Rows[i].StringData.Contains("8102"));
			// Polls for up to 10000 ms instead of checking once, until a file name appears that
			// was not there before the deletion.
			Assert.True(Sitzung.WartenBis(() => Sicherungen().Except(vorher).Any(), 10000), "keine Sicherung _Auto_Liste" + Meldungen());
		}

		private static string[] Sicherungen()
		{
			// Folders that do not exist are skipped. Only file names are returned, so Except
			// compares by name.
			return new[] { Globals.temppath, Globals.backuppath }.Where(Directory.Exists)
				.SelectMany(d => Directory.GetFiles(d, "*_Auto_Liste*")).Select(Path.GetFileName).ToArray();
		}

		private static void HolzTastenAblauf()
		{
			App app = Globals.theApp;
			long idFile;
			FormHolz holz = HolzOeffnen("8103", out idFile);
			Stamm(holz, "4,0", "40");
			Stamm(holz, "3,0", "25");
			Assert.Equal(2, Hilfe.Sql("SELECT FM FROM Holzdaten WHERE ID_FILE = @p0", idFile).Count);
			// Löschen deletes the log shown: back to the last one, then delete.
			holz.MovePrev();
			Sitzung.Antwort = t => DialogResult.Yes;
			Hilfe.Klick(holz, "btLoeschen_Click");
			Assert.True(Hilfe.Sql("SELECT FM FROM Holzdaten WHERE ID_FILE = @p0", idFile).Count == 1, "nicht gelöscht" + Meldungen());

			// Switch to Schichtholz and back.
			Hilfe.Klick(holz, "btSchichtholz_Click");
			// idType 2 is Schichtholz and 1 is Rundholz, as the switch back shows.
			Assert.Equal(2, holz.idType);
			Hilfe.Klick(holz, "btRundholz_Click");
			Assert.Equal(1, holz.idType);

			// 10er-Signal: "Ein" switches it on, "Aus" off again.
			Sitzung.Antwort = t => DialogResult.Yes;
			// The same button asks a question: Yes sets app.i10er to 1 and No sets it to 0.
			Hilfe.Klick(holz, "bt10er_Click");
			Assert.Equal(1, app.i10er);
			Sitzung.Antwort = t => DialogResult.No;
			Hilfe.Klick(holz, "bt10er_Click");
			Assert.Equal(0, app.i10er);

			// Automatic preset: Kopfdaten AUTO_VB toggles.
			long vorher = Convert.ToInt64(Hilfe.Sql("SELECT IFNULL(AUTO_VB, 0) FROM Kopfdaten WHERE identity_id = @p0", idFile)[0][0]);
			Hilfe.Klick(holz, "btAutoEinAus_Click");
			Assert.Equal(1 - vorher, Convert.ToInt64(Hilfe.Sql("SELECT AUTO_VB FROM Kopfdaten WHERE identity_id = @p0", idFile)[0][0]));
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void LosPolterFavAblauf()
		{
			App app = Globals.theApp;
			long idFile;
			FormHolz holz = HolzOeffnen("8150", out idFile);
			// Every question is answered No, yet as the asserts below check, the Los and Polter
			// rows are still written when the log is saved.
			Sitzung.Antwort = t => DialogResult.No;
			Hilfe.Eingabe(holz.tbLOS, "5");
			Hilfe.Eingabe(holz.tbPOLTER, "3");
			Stamm(holz, "4,0", "40");
			Assert.Contains(Sitzung.Meldungen, m => m.Contains("Neues Los"));
			Assert.Contains(Sitzung.Meldungen, m => m.Contains("Neuer Polter"));
			var z = Hilfe.Sql("SELECT LOS, POLTER FROM Holzdaten WHERE ID_FILE = @p0", idFile);
			Assert.True(z.Count == 1, "Holzdaten-Zeilen: " + z.Count + Meldungen());
			// Both columns are converted to long, because the database may return other numeric
			// types, and compared in the order LOS, POLTER.
			Assert.Equal(new object[] { 5L, 3L }, z[0].Select(Convert.ToInt64).Cast<object>().ToArray());
			Assert.Equal(5L, Convert.ToInt64(Hilfe.Sql("SELECT LOS FROM Losdaten WHERE ID_FILE = @p0", idFile).Single()[0]));
			Assert.Equal(3L, Convert.ToInt64(Hilfe.Sql("SELECT POLTER FROM Polterdaten WHERE ID_FILE = @p0", idFile).Single()[0]));

			// P+1 gives the next free Polter after the last one made, P-1 counts back.
			Hilfe.Klick(holz, "btPolterPlus_Click");
			// With Polter 3 the last one made, P+1 gives 4 and P-1 goes back to 3.
			Assert.Equal(4L, holz.Field("POLTER").lVal);
			Hilfe.Klick(holz, "btPolterMinus_Click");
			Assert.Equal(3L, holz.Field("POLTER").lVal);

			// Resetting the tree species favourites: the keyboard is filled anew from the configuration's species.
			Hilfe.Klick(holz, "btFavoriten_Click");
			Sitzung.Antwort = t => DialogResult.Yes;
			Hilfe.Klick(holz, "btFavHaDel_Click");
			// After the reset, the first species favourite is FI.
			Assert.Equal("FI", Globals.tcHA_Haupt[0]);
			// Two closes are needed to get from the favourites page back to the list screen.
			holz.btClose_Click(null, EventArgs.Empty);
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
			app.formSelFile.btHolzdaten_Click(null, EventArgs.Empty);
			// Reopening brings back the same FormHolz instance.
			Assert.Same(holz, app.activeForm);
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void SuchenKlammerAblauf()
		{
			App app = Globals.theApp;
			long idFile;
			FormHolz holz = HolzOeffnen("8106", out idFile);
			Stamm(holz, "4,0", "40");
			Stamm(holz, "5,0", "30");
			Stamm(holz, "3,0", "20");
			// Suchen puts the form into search mode. The diameter typed next is the search value,
			// and Enter runs the search instead of saving.
			Hilfe.Klick(holz, "btSuchen_Click");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "30");
			// Only the question containing "gefunden" is answered, with No. A null answer leaves
			// every other question to the session's default handling.
			Sitzung.Antwort = t => t.Contains("gefunden") ? DialogResult.No : (DialogResult?)null;
			holz.btEnter_Click(null, EventArgs.Empty);
			Assert.True(Sitzung.Meldungen.Any(m => m.Contains("gefunden")), "nichts gefunden" + Meldungen());
			Assert.Equal(30L, holz.Field("DM").lVal);
			// The found record is the second log: DM 30 and length "5,0" stored as 50. The search
			// mode is off afterwards.
			Assert.Equal(50L, holz.Field("LANG").lVal);
			Assert.False(Hilfe.Feld<bool>(holz, "bSuche"));
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);

			// Klammerstamm: the head piece with the key instead of Enter, then the following piece.
			holz = HolzOeffnen("8107", out idFile);
			// No automatic answers for the Klammerstamm flow.
			Sitzung.Antwort = null;
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "L");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbGKL"), "B");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "4,0");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "40");
			// The Klammerstamm key saves the typed head piece as piece 1 instead of Enter.
			Hilfe.Klick(holz, "btKlst_Click");
			var z = Hilfe.Sql("SELECT KLST_N, KLST_A FROM Holzdaten WHERE ID_FILE = @p0 ORDER BY identity_id", idFile);
			Assert.True(z.Count == 1, "Kopfstück: " + z.Count + Meldungen());
			Assert.Equal(1L, Convert.ToInt64(z[0][0]));
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "3,0");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "30");
			holz.btEnter_Click(null, EventArgs.Empty);
			z = Hilfe.Sql("SELECT KLST_N, KLST_A, HA FROM Holzdaten WHERE ID_FILE = @p0 ORDER BY identity_id", idFile);
			Assert.True(z.Count == 2, "Stücke: " + z.Count + Meldungen());
			// The following piece gets species FI although it was not typed again. KLST_A marks
			// the head piece "K" and the following piece "F".
			Assert.Equal("FI", Convert.ToString(z[1][2]).Trim());
			Assert.Equal("K", Convert.ToString(z[0][1]).Trim());
			Assert.Equal("F", Convert.ToString(z[1][1]).Trim());
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
			// Closing must not add or remove pieces: two rows remain.
			Assert.Equal(2, Hilfe.Sql("SELECT KLST_N FROM Holzdaten WHERE ID_FILE = @p0", idFile).Count);
		}

		private static void SchichtholzAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8108");
			// The Schichtholz key opens the same FormHolz in type 2.
			app.formSelFile.btSchichtholz_Click(null, EventArgs.Empty);
			FormHolz holz = app.formHolz;
			Assert.Same(holz, app.activeForm);
			Assert.Equal(2, holz.idType);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "IS");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbRM"), "10,0");
			holz.btEnter_Click(null, EventArgs.Empty);
			var z = Hilfe.Sql("SELECT RM, UFakt, FM, ID_TYPE FROM Holzdaten WHERE ID_FILE = @p0", idFile);
			Assert.True(z.Count == 1, "Holzdaten-Zeilen: " + z.Count + Meldungen());
			long rm = Convert.ToInt64(z[0][0]), ufakt = Convert.ToInt64(z[0][1]);
			// The conversion factor 70 comes from the assortment FI/IS, not from the input.
			Assert.Equal(70L, ufakt);
			Assert.Equal(2L, Convert.ToInt64(z[0][3]));
			// FM is rounded half up: for RM 100 and UFakt 70 this gives 100 × 70 / 100 + 0.5 =
			// 70.5, cut to 70.
			Assert.Equal((long)((float)rm * ufakt / 100.0f + 0.5), Convert.ToInt64(z[0][2]));
			// Schichtholz lies in a Polter: the new Polter is then entered in FormPolter.
			Assert.True(Sitzung.WartenBis(() => app.activeForm == app.formPolter, 5000), "kein FormPolter" + Meldungen());
			app.formPolter.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(holz, app.activeForm);
			Assert.Single(Hilfe.Sql("SELECT POLTER FROM Polterdaten WHERE ID_FILE = @p0", idFile));
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void MarkModellAblauf()
		{
			App app = Globals.theApp;
			long idFile;
			FormHolz holz = HolzOeffnen("8109", out idFile);
			Stamm(holz, "4,0", "40");
			holz.btClose_Click(null, EventArgs.Empty);
			// Asked for the kind of transfer: "Alle".
			Sitzung.Antwort = t => DialogResult.Yes;
			Hilfe.Klick(app.formSelFile, "btDueMark_Click");
			Assert.Equal("A", Convert.ToString(Hilfe.Sql("SELECT DU_MARK FROM Kopfdaten WHERE identity_id = @p0", idFile).Single()[0]).Trim());

			// Preset the model with the marked list's data.
			string modell = app.GetKonfigString("Listenauswahl", "MODELL");
			Hilfe.Klick(app.formSelFile, "btModell_Click");
			var z = Hilfe.Sql("SELECT identity_id, LISTE1, DU_MARK FROM Kopfdaten WHERE LISTE = @p0", modell);
			Assert.True(z.Count == 1, "Modell-Listen: " + z.Count + Meldungen());
			// The model takes over the marked list's header text but not its transfer mark.
			Assert.Equal("Revier 8109", Convert.ToString(z[0][1]));
			Assert.Equal("", Convert.ToString(z[0][2]).Trim());

			// Delete the model list again, so that new lists do not ask about it.
			app.SwitchToForm("FormSelFile");
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelFile, "gridFiles");
			// Single also checks that exactly one grid row holds the model list.
			grid.ActiveRowIndex = Enumerable.Range(0, grid.Rows.Count).Single(i => grid.Rows[i].StringData.Contains(modell));
			// The deletion is confirmed by the Yes answer still set above.
			Hilfe.Klick(app.formSelFile, "btLoeschen_Click");
			Assert.Empty(Hilfe.Sql("SELECT identity_id FROM Kopfdaten WHERE LISTE = @p0", modell));
		}

		private static void PolterBelegtAblauf()
		{
			App app = Globals.theApp;
			long idFile;
			FormHolz holz = HolzOeffnen("8111", out idFile);
			Sitzung.Antwort = t => DialogResult.No;
			Hilfe.Eingabe(holz.tbLOS, "5");
			Hilfe.Eingabe(holz.tbPOLTER, "3");
			Stamm(holz, "4,0", "40");
			Stamm(holz, "3,0", "25");
			// Both logs were saved into Polter 3.
			Assert.Equal(new[] { 3L, 3L }, Hilfe.Sql("SELECT POLTER FROM Holzdaten WHERE ID_FILE = @p0 ORDER BY identity_id", idFile).Select(r => Convert.ToInt64(r[0])));
			// The first log is deleted; the second one still lies in Polter 3.
			holz.MovePrev();
			holz.MovePrev();
			Assert.Equal(40L, holz.Field("DM").lVal);
			Sitzung.Antwort = t => DialogResult.Yes;
			Hilfe.Klick(holz, "btLoeschen_Click");
			Assert.True(Hilfe.Sql("SELECT DM FROM Holzdaten WHERE ID_FILE = @p0", idFile).Count == 1, "nicht gelöscht" + Meldungen());
			// The Polterdaten row for Polter 3 stays, because the second log still lies in it.
			Assert.Equal(3L, Convert.ToInt64(Hilfe.Sql("SELECT POLTER FROM Polterdaten WHERE ID_FILE = @p0", idFile).Single()[0]));
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void ViertesStueckAblauf()
		{
			App app = Globals.theApp;
			long idFile;
			FormHolz holz = HolzOeffnen("8112", out idFile);
			Sitzung.Antwort = null;
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHA"), "FI");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbHS"), "L");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbGKL"), "B");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), "4,0");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "40");
			// Each key press saves the current piece and starts the next piece of the same stem.
			// Enter then saves the third piece as the stem's last.
			Hilfe.Klick(holz, "btKlst_Click");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "30");
			Hilfe.Klick(holz, "btKlst_Click");
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, "tbDM"), "20");
			holz.btEnter_Click(null, EventArgs.Empty);
			Stamm(holz, "5,0", "35");
			// The ordinary log saved after the stem has no piece number, which IFNULL turns into
			// 0.
			Assert.Equal(new[] { 1L, 2L, 3L, 0L }, Hilfe.Sql("SELECT IFNULL(KLST_N, 0) FROM Holzdaten WHERE ID_FILE = @p0 ORDER BY identity_id", idFile).Select(r => Convert.ToInt64(r[0])));
			// Back on the third piece, the key inserts a fourth piece after it; it is left without a diameter.
			holz.MovePrev();
			holz.MovePrev();
			Assert.Equal(20L, holz.Field("DM").lVal);
			// Only the question about a following piece is answered Yes.
			Sitzung.Antwort = t => t.Contains("Folgestück") ? DialogResult.Yes : (DialogResult?)null;
			Hilfe.Klick(holz, "btKlst_Click");
			// The inserted piece gets number 4 and no diameter is typed into it.
			Assert.Equal(4L, holz.Field("KLST_N").lVal);
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
			// After closing, the diameters keep their order and the empty fourth piece is gone.
			// The values are compared as strings.
			Assert.Equal(new[] { "40", "30", "20", "35" }, Hilfe.Sql("SELECT DM FROM Holzdaten WHERE ID_FILE = @p0 ORDER BY identity_id", idFile)
				.Select(r => Convert.ToString(r[0])));
		}

		private static void EditorenAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8104");

			app.formSelFile.btNummernfolgen_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelNf, app.activeForm);
			app.formSelNf.btNeu_Click(null, EventArgs.Empty);
			Assert.Same(app.formNf, app.activeForm);
			app.formNf.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelNf, app.activeForm);
			// Enter with no input saves the first number sequence, numbered 1.
			Assert.Equal(1L, Convert.ToInt64(Hilfe.Sql("SELECT NF FROM NF_Daten WHERE ID_FILE = @p0", idFile).Single()[0]));
			// The overview grid shows just the one new sequence.
			Assert.Equal(1, app.formSelNf.gridFiles.Rows.Count);
			app.formSelNf.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);

			app.formSelFile.btVorbel_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelVorbel, app.activeForm);
			app.formSelVorbel.btNeu_Click(null, EventArgs.Empty);
			Assert.Same(app.formVorbel, app.activeForm);
			Hilfe.Eingabe(app.formVorbel.tbHA, "FI");
			app.formVorbel.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelVorbel, app.activeForm);
			Assert.Equal("FI", Convert.ToString(Hilfe.Sql("SELECT HA FROM Vorbeldaten WHERE ID_FILE = @p0", idFile).Single()[0]).Trim());
			Assert.Equal(1, Hilfe.Feld<MyGrid>(app.formSelVorbel, "gridFiles").Rows.Count);
			app.formSelVorbel.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);

			app.formSelFile.btWaldorte_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelWaldort, app.activeForm);
			app.formSelWaldort.btNeu_Click(null, EventArgs.Empty);
			Assert.Same(app.formWaldort, app.activeForm);
			Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(app.formWaldort, "tbWO1"), "12a");
			app.formWaldort.btEnter_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelWaldort, app.activeForm);
			// The forest site is stored with its number as typed, "12a", and the overview grid
			// shows it.
			Assert.Equal("12a", Convert.ToString(Hilfe.Sql("SELECT WO1 FROM Waldortdaten WHERE ID_FILE = @p0", idFile).Single()[0]).Trim());
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formSelWaldort, "gridFiles");
			Assert.Contains(Enumerable.Range(0, grid.Rows.Count), i => grid.Rows[i].StringData.Contains("12a"));
			app.formSelWaldort.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void UebersichtAblauf()
		{
			App app = Globals.theApp;
			long idFile;
			FormHolz holz = HolzOeffnen("8105", out idFile);
			Stamm(holz, "4,0", "40");
			Stamm(holz, "5,0", "30");
			// The overview opens the filter page first. Enter with its presets shows both logs of
			// the list.
			holz.btUebersicht_Click(null, EventArgs.Empty);
			Assert.Same(app.formEinstellungen, app.activeForm);
			app.formEinstellungen.btEnter_Click(null, EventArgs.Empty);
			Assert.True(app.activeForm == app.formUebersicht, "keine Übersicht" + Meldungen());
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formUebersicht, "myGrid1");
			Assert.Equal(2, grid.Rows.Count);
			// ESC goes back to the filter, a second ESC to the log input.

			app.formUebersicht.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formEinstellungen, app.activeForm);
			app.formEinstellungen.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formHolz, app.activeForm);
			holz.btClose_Click(null, EventArgs.Empty);
			Assert.Same(app.formSelFile, app.activeForm);
		}
	}
}
