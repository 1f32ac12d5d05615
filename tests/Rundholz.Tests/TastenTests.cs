using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>Jobs reached from the keys and fields the shipped settings put on screen, tapped as the user does.</summary>
	[Collection("App")]
	public class TastenTests
	{
		private readonly AppFixture fx;

		public TastenTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>List screen, tab "Ausdruck": Vorschau/Ausdruck opens the print filter, Stammzahl the SZE overview, Ausdruck-Serie prints the marked list.</summary>
		[Fact]
		public void AusdruckReiterDruckt()
		{
			fx.Lauf(typeof(TastenTests), nameof(AusdruckAblauf));
		}

		/// <summary>List head: search text in "Suche", magnifier → FormKontakte with the shipped contacts; Enter fills "Käufer", which is saved.</summary>
		[Fact]
		public void KontaktFuelltKaeufer()
		{
			fx.Lauf(typeof(TastenTests), nameof(KontaktAblauf));
		}

		/// <summary>Number sequence: NF overview "Neu" makes sequence 1; in Rundholz the NF field's key "1" picks it, and the log is saved with NF 1.</summary>
		[Fact]
		public void NummernfolgeInDerErfassung()
		{
			fx.Lauf(typeof(TastenTests), nameof(NummernfolgeAblauf));
		}

		/// <summary>Preset overview "Neu Rund": the preset page's key "FI" fills the species, Enter saves the preset.</summary>
		[Fact]
		public void VorbelegungMitTasten()
		{
			fx.Lauf(typeof(TastenTests), nameof(VorbelegungAblauf));
		}

		/// <summary>Forest location overview: its "Neu" key shows and opens the forest location page, where Enter saves it.</summary>
		[Fact]
		public void WaldortNeu()
		{
			fx.Lauf(typeof(TastenTests), nameof(WaldortAblauf));
		}

		/// <summary>GPS "Bedarf" (Funktionen → GPS), location from the sensor stand-in: tapping the pile page's GPS-Breite field opens the GPS page, OK takes the position.</summary>
		[Fact]
		public void GpsFeldImPolter()
		{
			fx.Lauf(typeof(TastenTests), nameof(GpsAblauf));
		}

		/// <summary>
		/// Mantle measurement from the Rundholz keys (Etc → Mantel neu): species, sort and grade from their keys, length and
		/// diameter from the digit keys; Enter saves the stem, the key "Hochrechnung" opens MV-Hochrechnung, whose Enter
		/// saves the head.
		/// </summary>
		[Fact]
		public void MantelMitTasten()
		{
			fx.Lauf(typeof(TastenTests), nameof(MantelAblauf));
		}

		/// <summary>
		/// Counting logs by hand (README): Ausdruck tab → Stammzahl → Neu → keys FI and FOM → FormFom, a photo from the camera; "Zählen" finds no
		/// log (detection stand-in) and, with the ini's Volumenberechnung-Modus, keeps the photo open; a tap on it marks a log,
		/// "Zählen" again takes the count over.
		/// </summary>
		[Fact]
		public void StaemmeVonHandZaehlen()
		{
			fx.Lauf(typeof(TastenTests), nameof(ZaehlenAblauf));
		}

		private static IEnumerable<Control> Alle(Control c)
		{
			foreach (Control k in c.Controls)
			{
				yield return k;
				foreach (Control u in Alle(k)) yield return u;
			}
		}

		/// <summary>The shown key of form f that triggers the control name (e.g. "btEnter" of the key bar).</summary>
		internal static Control Leiste(Control f, string name)
		{
			FieldInfo key = typeof(ButtonKeyb).GetField("Key", BindingFlags.Instance | BindingFlags.NonPublic);
			return Alle(f).First(c => c is ButtonKeyb && c.Visible && key.GetValue(c) is ClassKey k && k.Control == name);
		}

		/// <summary>The shown key of form f labelled text.</summary>
		internal static Control Taste(Control f, string text)
		{
			return Alle(f).First(c => c is ButtonKeyb && c.Visible && c.Text.Replace("\r\n", " ").Trim() == text);
		}

		/// <summary>Taps field tb of form f, clears it with the key bar's delete key (one character a tap) and taps the keys of wert.</summary>
		internal static void MitTasten(Control f, TextBoxDb tb, string wert)
		{
			Hilfe.Antippen(tb);
			for (int i = tb.Text.Length; i > 0; i--) Hilfe.Antippen(Leiste(f, "btDel"));
			foreach (char ch in wert) Hilfe.Antippen(Taste(f, ch.ToString()));
		}

		private static string Meldungen()
		{
			return "; aktiv: " + Globals.theApp.activeForm + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen);
		}

		private static void AusdruckAblauf()
		{
			App app = Globals.theApp;
			Hilfe.NeueListe("8801");
			FormSelFile sel = app.formSelFile;
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btTab3"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btAusdruck"));
			Assert.Same(app.formEinstellungen, app.activeForm);
			Hilfe.Antippen(Leiste(app.formEinstellungen, "btClose"));
			Assert.Same(sel, app.activeForm);
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btStammzahl"));
			Assert.Same(app.formSelStammzahl, app.activeForm);
			Hilfe.Antippen(Leiste(app.formSelStammzahl, "btClose"));
			Assert.Same(sel, app.activeForm);
			// Series: the current list is marked; Enter opens the print menu, Drucken writes it.
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btAusdruckAuswahl"));
			Hilfe.Antippen(Leiste(sel, "btEnter"));
			FormAusdrMenu menu = app.formAusdrMenu;
			Assert.True(app.activeForm == menu, "kein Ausdruckmenü" + Meldungen());
			string[] vorher = Directory.GetFiles(Globals.ausdruckpath, "8801.*");
			foreach (string f in vorher) File.Delete(f);
			Hilfe.Antippen(Hilfe.Feld<MyButton>(menu, "btAusdruck"));
			Assert.Contains("Ausdruck fertiggestellt.", Sitzung.Meldungen);
			Assert.Single(Directory.GetFiles(Globals.ausdruckpath, "8801.*"));
			Hilfe.Antippen(Leiste(menu, "btClose"));
		}

		private static void KontaktAblauf()
		{
			App app = Globals.theApp;
			app.SwitchToForm("FormSelFile");
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btTab1"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btNeu"));
			FormKopf kopf = app.formKopf;
			Assert.Same(kopf, app.activeForm);
			Hilfe.Tippen(kopf.tbLISTE, "8802");
			Hilfe.Tippen(kopf.tbLISTE1, "Nord");
			Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(kopf, "tbSuche1"), "Berg");
			Hilfe.Antippen(Hilfe.Feld<MyButton>(kopf, "btSuche1"));
			Assert.True(app.activeForm == app.formKontakte, "keine Kontaktauswahl" + Meldungen());
			MyGrid grid = Hilfe.Feld<MyGrid>(app.formKontakte, "gridPrev");
			Assert.Equal(1, grid.Rows.Count);
			Hilfe.Antippen(Leiste(app.formKontakte, "btEnter"));
			Assert.Same(kopf, app.activeForm);
			Assert.Equal("Forstbetrieb Berg", kopf.tbLISTE2.Text.Trim());
			Hilfe.Antippen(Leiste(kopf, "btEnter"));
			Assert.True(app.activeForm == app.formSelFile, "Liste nicht gespeichert" + Meldungen());
			Assert.Equal("Forstbetrieb Berg", Convert.ToString(Hilfe.Sql("SELECT LISTE2 FROM Kopfdaten WHERE LISTE = @p0", "8802").Single()[0]).Trim());
		}

		private static void NummernfolgeAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8803");
			FormSelFile sel = app.formSelFile;
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btTab2"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btNummernfolgen"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelNf, "btNeu"));
			Assert.Same(app.formNf, app.activeForm);
			Hilfe.Antippen(Leiste(app.formNf, "btEnter"));
			Assert.Same(app.formSelNf, app.activeForm);
			Hilfe.Antippen(Leiste(app.formSelNf, "btClose"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btHolzdaten"));
			FormHolz holz = app.formHolz;
			Assert.Same(holz, app.activeForm);
			Sitzung.Warten(1200);
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(holz, "tbNF"));
			Hilfe.Antippen(Taste(holz, "1"));
			Assert.Equal("1", Hilfe.Feld<TextBoxDb>(holz, "tbNF").Text.Trim());
			foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "L"), ("tbGKL", "B"), ("tbLANG", "4,0"), ("tbDM", "40") })
				Hilfe.Eingabe(Hilfe.Feld<TextBoxDb>(holz, feld), wert);
			holz.btEnter_Click(null, EventArgs.Empty);
			var z = Hilfe.Sql("SELECT NF, HNr FROM Holzdaten WHERE ID_FILE = @p0", idFile);
			Assert.True(z.Count == 1, "Stämme: " + z.Count + Meldungen());
			Assert.Equal(new long[] { 1, 1 }, z[0].Select(Convert.ToInt64).ToArray());
			holz.btClose_Click(null, EventArgs.Empty);
		}

		private static void VorbelegungAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8804");
			FormSelFile sel = app.formSelFile;
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btTab2"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btVorbel"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelVorbel, "btNeu"));
			FormVorbel vorbel = app.formVorbel;
			Assert.Same(vorbel, app.activeForm);
			Hilfe.Antippen(vorbel.tbHA);
			Hilfe.Antippen(Taste(vorbel, "FI"));
			Assert.Equal("FI", vorbel.tbHA.Text.Trim());
			Hilfe.Antippen(Leiste(vorbel, "btEnter"));
			Assert.True(app.activeForm == app.formSelVorbel, "Vorbelegung nicht gespeichert" + Meldungen());
			Assert.Equal("FI", Convert.ToString(Hilfe.Sql("SELECT HA FROM Vorbeldaten WHERE ID_FILE = @p0", idFile).Single()[0]).Trim());
			Hilfe.Antippen(Leiste(app.formSelVorbel, "btClose"));
		}

		private static void WaldortAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8805");
			FormSelFile sel = app.formSelFile;
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btTab2"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(sel, "btWaldorte"));
			MyButton neu = Hilfe.Feld<MyButton>(app.formSelWaldort, "btNeu");
			Assert.True(neu.Visible && neu.Bottom <= app.formSelWaldort.ClientSize.Height, "Neu nicht auf dem Bildschirm: " + neu.Bounds);
			Hilfe.Antippen(neu);
			Assert.Same(app.formWaldort, app.activeForm);
			TextBoxDb wo1 = Hilfe.Feld<TextBoxDb>(app.formWaldort, "tbWO1");
			Hilfe.Tippen(wo1, "12a");
			Hilfe.Antippen(Leiste(app.formWaldort, "btEnter"));
			Assert.True(app.activeForm == app.formSelWaldort, "Waldort nicht gespeichert" + Meldungen());
			Assert.Equal("12a", Convert.ToString(Hilfe.Sql("SELECT WO1 FROM Waldortdaten WHERE ID_FILE = @p0", idFile).Single()[0]).Trim());
			Hilfe.Antippen(Leiste(app.formSelWaldort, "btClose"));
		}

		/// <summary>Taps the GPS key of the functions menu (from the list screen and back) and answers the mode question with antwort.</summary>
		private static void GpsModus(DialogResult antwort)
		{
			App app = Globals.theApp;
			Hilfe.Antippen(Leiste(app.formSelFile, "btClose"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formMain, "btEinstellungen"));
			Sitzung.Antwort = t => t.Contains("GPS-Empfang") ? antwort : (DialogResult?)null;
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formFmenu, "btGPS"));
			Hilfe.Antippen(Leiste(app.formFmenu, "btClose"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formMain, "btAuswahl"));
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void GpsAblauf()
		{
			App app = Globals.theApp;
			Environment.SetEnvironmentVariable("MRNG_STANDORT", "48.137;11.575");
			try
			{
				Hilfe.NeueListe("8806");
				GpsModus(DialogResult.No);
				Assert.Equal(2, app.iGPS);
				Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btTab2"));
				Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btPolter"));
				Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelPolter, "btNeu"));
				Assert.Same(app.formPolter, app.activeForm);
				// The GPS page is modal: it is left open until it shows the position, then OK is pressed.
				Sitzung.Fenster = f => f is FormGps && (!Hilfe.Feld<Label>(f, "lbText").Text.Contains("48 08") || Druecke(Hilfe.Feld<MyButton>(f, "btYes")));
				Hilfe.Antippen(app.formPolter.tbLATITUDE);
				Assert.True(Sitzung.WartenBis(() => app.formGps == null, 10000), "GPS-Seite nicht geschlossen" + Meldungen());
				Assert.Equal("48 08 13.20", app.formPolter.tbLATITUDE.DbField.GetFormatedValue());
				Assert.Equal("11 34 30.00", app.formPolter.tbLONGITUDE.DbField.GetFormatedValue());
				Hilfe.Antippen(Leiste(app.formPolter, "btClose"));
				app.SwitchToForm("FormSelFile");
			}
			finally
			{
				Environment.SetEnvironmentVariable("MRNG_STANDORT", null);
				app.SwitchToForm("FormSelFile");
				GpsModus(DialogResult.Cancel);
			}
		}

		/// <summary>Presses button b without running a nested message loop (for use inside a modal page's handler).</summary>
		private static bool Druecke(MyButton b)
		{
			b.PerformClick();
			return true;
		}

		private static void MantelAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8807");
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btTab2"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btHolzdaten"));
			Sitzung.Warten(1200);
			Hilfe.Antippen(Taste(app.formHolz, "Etc"));
			Hilfe.Antippen(Taste(app.formHolz, "Mantel neu"));
			FormMantel mantel = app.formMantel;
			Assert.Same(mantel, app.activeForm);
			foreach (var (feld, wert) in new[] { (mantel.tbHA, "FI"), (Hilfe.Feld<TextBoxDb>(mantel, "tbHS"), "L"), (mantel.tbGKL, "B") })
			{
				Hilfe.Antippen(feld);
				Hilfe.Antippen(Taste(mantel, wert));
			}
			MitTasten(mantel, mantel.tbLANG, "4.0");
			MitTasten(mantel, mantel.tbDM, "40");
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? DialogResult.No : (DialogResult?)null;
			Hilfe.Antippen(Leiste(mantel, "btEnter"));
			var z = Hilfe.Sql("SELECT HA, LANG, DM, FM FROM Manteldaten WHERE ID_FILE = @p0 AND ID_TYPE = 1", idFile);
			Assert.True(z.Count == 1, "Stämme: " + z.Count + Meldungen());
			Assert.Equal("FI 40 40", Convert.ToString(z[0][0]).Trim() + " " + z[0][1] + " " + z[0][2]);
			Assert.True(Convert.ToInt64(z[0][3]) > 0);
			Hilfe.Antippen(Taste(mantel, "Hochrechnung"));
			FormMantelBer ber = app.formMantelBer;
			Assert.Same(ber, app.activeForm);
			Taste(ber, "7");
			Hilfe.Antippen(Leiste(ber, "btEnter"));
			Assert.True(app.activeForm == app.formSelMantel, "MV-Hochrechnung nicht abgeschlossen" + Meldungen());
			Assert.Single(Hilfe.Sql("SELECT STUECK_GES FROM Manteldaten WHERE ID_FILE = @p0 AND ID_TYPE = 3", idFile));
			Hilfe.Antippen(Leiste(app.formSelMantel, "btClose"));
		}

		private static void ZaehlenAblauf()
		{
			App app = Globals.theApp;
			string bild = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kamera.png");
			using (var b = new System.Drawing.Bitmap(640, 480))
				b.Save(bild, System.Drawing.Imaging.ImageFormat.Png);
			Environment.SetEnvironmentVariable("MRNG_KAMERA_BILD", bild);
			Hilfe.NeueListe("8808");
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btTab3"));
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelFile, "btStammzahl"));
			Sitzung.Antwort = t => t.Contains("Polterangaben") || t.Contains("Galerie") ? DialogResult.No : (DialogResult?)null;
			Hilfe.Antippen(Hilfe.Feld<MyButton>(app.formSelStammzahl, "btNeu"));
			FormHoeheBer ber = app.formHoeheBer;
			Assert.Same(ber, app.activeForm);
			// The SZE keyboard: the species key, then the FOM key (past the trial notice) opens photo counting.
			Hilfe.Antippen(Taste(ber, "FI"));
			Assert.Equal("FI", Hilfe.Feld<TextBoxDb>(ber, "tbHA").Text.Trim());
			Hilfe.Antippen(Taste(ber, "FOM"));
			FormFom fom = app.formFom;
			Assert.True(Sitzung.WartenBis(() => app.activeForm == fom, 5000), "FormFom nicht offen" + Meldungen());
			Hilfe.Antippen(Hilfe.Feld<MyButton>(fom, "btImport"));
			Assert.Same(app.formFoto, app.activeForm);
			Sitzung.Warten(600);
			Hilfe.Antippen(Leiste(app.formFoto, "btEnter"));
			Hilfe.Antippen(Leiste(app.formFoto, "btClose"));
			Assert.Same(fom, app.activeForm);
			Sitzung.Warten(300);
			Func<Stammzahlerfassung.PhotoClipperCanvasView> foto = () => Hilfe.Feld<List<Stammzahlerfassung.PhotoClipperCanvasView>>(fom, "photos").Single();
			var vorher = foto();
			Hilfe.Antippen(Hilfe.Feld<MyButton>(fom, "btFom"));
			// After the detection FormFom shows the photo again (reloaded), now taking marks. The detection's worker
			// disposes the old photo's bitmap before the reload, so only the reloaded photo is read.
			Func<bool> markierbar = () => foto() != vorher && foto().CanMarkLogs && foto().bitmap.Width > 0;
			Assert.True(Sitzung.WartenBis(markierbar, 5000), "kein Markiermodus" + Meldungen());
			Sitzung.Warten(1000);
			Assert.True(markierbar());
			Assert.Same(fom, app.activeForm);
			Hilfe.Antippen(foto());
			Assert.Single(foto().logMarks.Circles);
			Hilfe.Antippen(Hilfe.Feld<MyButton>(fom, "btFom"));
			Assert.True(Sitzung.WartenBis(() => app.activeForm == ber, 5000), "zurück zu FormHoeheBer" + Meldungen());
			Sitzung.Warten(1000);
			Assert.Equal("1", Hilfe.Feld<TextBoxDb>(ber, "tbSTUECK").Text.Trim());
		}
	}
}
