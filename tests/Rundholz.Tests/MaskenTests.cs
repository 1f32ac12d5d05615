using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>Entry masks: page, keyboard and fixed key bar on opening, stepping with the key bar.</summary>
	[Collection("App")]
	public class MaskenTests
	{
		private readonly AppFixture fx;

		public MaskenTests(AppFixture fx)
		{
			this.fx = fx;
		}

		/// <summary>FormHolz: three logs typed in; the key bar's arrow keys step back through them and forward again.</summary>
		[Fact]
		public void PfeiltastenBlaetternDurchStaemme()
		{
			fx.Lauf(typeof(MaskenTests), nameof(BlaetternAblauf));
		}

		/// <summary>Pile "Neu": the pile page opens with its keyboard and fixed keys; typing and the bar's Enter save the pile.</summary>
		[Fact]
		public void PolterseiteMitTastaturUndFestenTasten()
		{
			fx.Lauf(typeof(MaskenTests), nameof(PolterAblauf));
		}

		/// <summary>Etc → Mantel → Neu: the mantle mask shows its fields and the key bar on the first opening.</summary>
		[Fact]
		public void MantelmaskeZeigtFelder()
		{
			fx.Lauf(typeof(MaskenTests), nameof(MantelAblauf));
		}

		/// <summary>
		/// Caliper (Kluppe) in the Rundholz and the mantle mask: HS picked, key "Kluppe" → OK; each reading the caliper
		/// types with Enter fills HA, GKL, length and DM and saves the log, one with an HA code above the list saves
		/// nothing; "Kluppe" again switches it off and typing goes to DM.
		/// </summary>
		[Fact]
		public void KluppeSpeichertStaemme()
		{
			fx.Lauf(typeof(MaskenTests), nameof(KluppeAblauf));
		}

		/// <summary>
		/// A tap that enters a field selects its text, so typing replaces it: after a saved log, Länge and DM tapped and
		/// typed over save 3.5 m and DM 20; a second tap into the focused field places the caret, and typing inserts there.
		/// </summary>
		[Fact]
		public void AntippenErsetztFeldtext()
		{
			fx.Lauf(typeof(MaskenTests), nameof(ErsetzenAblauf));
		}

		/// <summary>
		/// A Rundholz input line set to Grid 0 (captions above the boxes) while no line has a preview grid: the screen
		/// opens and the caption Durchmesser stands above its box.
		/// </summary>
		[Fact]
		public void GridNullOhneVorschauGrid()
		{
			fx.Lauf(typeof(MaskenTests), nameof(GridNullAblauf));
		}

		private static void GridNullAblauf()
		{
			XmlNode grid = Globals.node_konfig.SelectSingleNode("Oberflaeche/Rundholz/Eingabezeilen/Zeile[Position='2']/Grid");
			grid.InnerText = "0";
			try
			{
				FormHolz holz = ErfassungTests.HolzOeffnen("8906", out _);
				MyLabel lb = Hilfe.Feld<MyLabel>(holz, "lbDM");
				TextBoxDb dm = Hilfe.Feld<TextBoxDb>(holz, "tbDM");
				Assert.True(lb.Height > 0 && lb.Bottom <= dm.Top, "Beschriftung " + lb.Bounds + ", Feld " + dm.Bounds);
				Hilfe.Antippen(Leistentaste(holz, "btClose"));
				Assert.Same(Globals.theApp.formSelFile, Globals.theApp.activeForm);
			}
			finally
			{
				grid.InnerText = "nein";
			}
		}

		private static void ErsetzenAblauf()
		{
			FormHolz holz = ErfassungTests.HolzOeffnen("8905", out long idFile);
			TextBoxDb lang = Hilfe.Feld<TextBoxDb>(holz, "tbLANG"), dm = Hilfe.Feld<TextBoxDb>(holz, "tbDM");
			foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "L"), ("tbGKL", "B"), ("tbLANG", "4.0") })
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, feld), wert);
			Hilfe.TippenEnter(dm, "30");
			Hilfe.Antippen(lang);
			Hilfe.Tippen(lang, "3.5");
			Hilfe.Antippen(dm);
			Hilfe.Tippen(dm, "20");
			Hilfe.Taste(dm, Keys.Enter);
			Assert.Equal(new[] { "40 30", "35 20" }, Hilfe.Sql("SELECT LANG, DM FROM Holzdaten WHERE ID_FILE = @p0 ORDER BY identity_id", idFile)
				.Select(r => r[0] + " " + r[1]));
			// DM has the focus again, its 0 selected: a further tap places the caret.
			Hilfe.Antippen(dm);
			Hilfe.Tippen(dm, "1");
			Assert.Equal("01", dm.Text.Trim());
		}

		private static void BlaetternAblauf()
		{
			App app = Globals.theApp;
			Hilfe.NeueListe("8901");
			Antippen(app.formSelFile, "Erfassung");
			Antippen(app.formSelFile, "Rundholz");
			FormHolz holz = app.formHolz;
			Assert.Same(holz, app.activeForm);
			Sitzung.Warten(1200);
			TextBoxDb dm = Hilfe.Feld<TextBoxDb>(holz, "tbDM");
			foreach (var (feld, wert) in new[] { ("tbHA", "FI"), ("tbHS", "L"), ("tbGKL", "B"), ("tbLANG", "4.0") })
				Hilfe.Tippen(Hilfe.Feld<TextBoxDb>(holz, feld), wert);
			foreach (string d in new[] { "30", "35", "40" })
			{
				Hilfe.Tippen(dm, d);
				Hilfe.Antippen(Leistentaste(holz, "btEnter"));
			}
			Assert.Equal(3, Hilfe.Sql("SELECT * FROM Holzdaten WHERE ID_FILE = @p0", app.id_File).Count);
			Hilfe.Antippen(Leistentaste(holz, "btUp"));
			Assert.Equal("40", dm.Text.Trim());
			Hilfe.Antippen(Leistentaste(holz, "btUp"));
			Assert.Equal("35", dm.Text.Trim());
			Hilfe.Antippen(Leistentaste(holz, "btDown"));
			Assert.Equal("40", dm.Text.Trim());
			Hilfe.Antippen(Leistentaste(holz, "btDown"));
			Assert.Equal("4", Hilfe.Feld<TextBoxDb>(holz, "tbHNr").Text.Trim());
			Hilfe.Antippen(Leistentaste(holz, "btClose"));
			Assert.Same(app.formSelFile, app.activeForm);
		}

		private static void PolterAblauf()
		{
			App app = Globals.theApp;
			long idFile = Hilfe.NeueListe("8902");
			Antippen(app.formSelFile, "Erfassung");
			Antippen(app.formSelFile, "Polter");
			Antippen(app.formSelPolter, "Neu");
			FormPolter polter = app.formPolter;
			Assert.Same(polter, app.activeForm);
			TextBoxDb tb = Hilfe.Feld<TextBoxDb>(polter, "tbPOLTER");
			Assert.True(tb.Focused, "Polterfeld ohne Fokus");
			Assert.True(Leistentaste(polter, "btClose").Visible, "ESC fehlt");
			Assert.Contains(Tasten(polter), t => t.Text == "q");
			Hilfe.Tippen(tb, "7");
			Hilfe.Antippen(Leistentaste(polter, "btEnter"));
			Assert.Same(app.formSelPolter, app.activeForm);
			Assert.Equal(7L, Convert.ToInt64(Hilfe.Sql("SELECT POLTER FROM Polterdaten WHERE ID_FILE = @p0", idFile).Single()[0]));
			app.formSelPolter.btClose_Click(null, EventArgs.Empty);
		}

		private static void MantelAblauf()
		{
			App app = Globals.theApp;
			FormMantel mantel = MantelNeu(ErfassungTests.HolzOeffnen("8903", out _));
			// The shipped mantle mask: Polter, species, sort, grade, length, diameter and volume.
			foreach (string feld in new[] { "tbPOLTER", "tbHA", "tbHS", "tbGKL", "tbLANG", "tbDM", "tbFM" })
				Assert.True(Hilfe.Feld<TextBoxDb>(mantel, feld).Visible, feld + " nicht gezeigt");
			Assert.True(Leistentaste(mantel, "btClose").Visible, "ESC fehlt");
			Hilfe.Antippen(Leistentaste(mantel, "btClose"));
			if (app.activeForm == app.formMantelBer) app.formMantelBer.btClose_Click(null, EventArgs.Empty);
		}

		private static void KluppeAblauf()
		{
			App app = Globals.theApp;
			Kluppe(ErfassungTests.HolzOeffnen("8904", out long idFile), "1;2;4.0;30", "9;2;4.0;30", "SELECT HA, GKL, LANG, DM, FM FROM Holzdaten WHERE ID_FILE = @p0", idFile);
			Antippen(app.formHolz, "Etc");
			Antippen(app.formHolz, "Mantel neu");
			Assert.Same(app.formMantel, app.activeForm);
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? DialogResult.No : (DialogResult?)null;
			// The mantle mask reads the caliper's short form: H and Q blocks with the key's number, length, diameter.
			Kluppe(app.formMantel, "H 1 Q 2 04.030", "H 9 Q 2 04.030", "SELECT HA, GKL, LANG, DM, FM FROM Manteldaten WHERE ID_FILE = @p0 AND ID_TYPE = 1", idFile);
		}

		/// <summary>A new mantle sample from the Rundholz screen: keys "Etc", "Mantel", "Neu", the pile data left for later.</summary>
		internal static FormMantel MantelNeu(FormHolz holz)
		{
			App app = Globals.theApp;
			Antippen(holz, "Etc");
			Antippen(holz, "Mantel");
			Assert.Same(app.formSelMantel, app.activeForm);
			Sitzung.Antwort = t => t.Contains("Polterangaben") ? DialogResult.No : (DialogResult?)null;
			Antippen(app.formSelMantel, "Neu");
			Assert.Same(app.formMantel, app.activeForm);
			return app.formMantel;
		}

		/// <summary>Caliper in mask f: two readings save two logs, a reading with a wrong HA code none; switched off, DM takes the typing.</summary>
		private static void Kluppe(FormDb f, string messung, string falsch, string sql, long idFile)
		{
			TextBoxDb dm = Hilfe.Feld<TextBoxDb>(f, "tbDM");
			Sitzung.Meldungen.Clear();
			Hilfe.Antippen(Hilfe.Feld<TextBoxDb>(f, "tbHS"));
			Antippen(f, "L");
			// DM brings back the mask's keyboard with the key "Kluppe".
			Hilfe.Antippen(dm);
			Antippen(f, "Kluppe");
			Assert.Contains("Kluppen-Modus aktiviert!", Sitzung.Meldungen);
			// The caliper types into the field that has the focus.
			Assert.True(dm.Focused, "DM ohne Fokus");
			Hilfe.TippenEnter(dm, messung);
			Hilfe.TippenEnter(dm, messung);
			var z = Hilfe.Sql(sql, idFile);
			Assert.True(z.Count == 2, "Stämme: " + z.Count + "; Meldungen: " + string.Join(" | ", Sitzung.Meldungen));
			// FI and C are the shipped first species and second class; FM = π/4·0,30²·4,0 = 0,28.
			foreach (object[] r in z) Assert.Equal("FI C 40 30 28", string.Join(" ", r.Select(o => Convert.ToString(o).Trim())));
			Hilfe.TippenEnter(dm, falsch);
			Assert.Contains("Übertragene 'HA' unzulässig!", Sitzung.Meldungen);
			Assert.Equal(2, Hilfe.Sql(sql, idFile).Count);
			Antippen(f, "Kluppe");
			Assert.Contains("Kluppen-Modus ausgeschaltet!", Sitzung.Meldungen);
			Hilfe.Tippen(dm, "35");
			Assert.Equal("35", dm.Text.Trim());
		}

		/// <summary>The visible keys and buttons of the form.</summary>
		internal static Control[] Tasten(Control c)
		{
			return c.Controls.Cast<Control>().SelectMany(k => (k is ButtonKeyb || k is MyButton) && k.Visible ? new[] { k } : Tasten(k)).ToArray();
		}

		/// <summary>Taps the visible key or button with this caption.</summary>
		internal static void Antippen(Control form, string text)
		{
			Control t = Tasten(form).FirstOrDefault(k => k.Text.Trim() == text);
			Assert.True(t != null, "keine Taste \"" + text + "\" auf " + form.GetType().Name);
			Hilfe.Antippen(t);
		}

		/// <summary>The key of the fixed key bar with this command (btUp, btDown, btEnter, btClose).</summary>
		private static Control Leistentaste(Control form, string befehl)
		{
			return Tasten(form).OfType<ButtonKeyb>().First(k => Hilfe.Feld<ClassKey>(k, "Key")?.Control == befehl);
		}

		/// <summary>true when dark lettering shows on the control.</summary>
		internal static bool ZeigtSchrift(Control c)
		{
			using (var b = new Bitmap(c.Width, c.Height))
			{
				c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
				int n = 0;
				for (int x = 0; x < b.Width; x++)
					for (int y = 0; y < b.Height; y++)
					{
						Color p = b.GetPixel(x, y);
						if (p.R < 60 && p.G < 60 && p.B < 60) n++;
					}
				return n > 20;
			}
		}
	}
}
